/*
 * Checks the output option wrappers made by Recorder's factory methods, and the Recording
 * lifecycle. Each factory returns a local reference that Wrap takes over. The tests read back
 * file, descriptor, media store values, limits and location, including through the OutputOptions
 * base class and by wrapping the same object again as FileOutputOptions. Recording tests go
 * through pause, mute, resume and stop. After stop or close they expect InvalidOperationException,
 * while a second close is accepted.
 */
using System;
using Android.Content;
using Android.Locations;
using Android.Runtime;
using AndroidX.Camera.Video;
using StandIn;
using Xunit;

namespace Tests {

	public class OutputTests {
		/// <summary>
		/// TransferLocalRef hands the handle's local reference to GetObject. Each call therefore
		/// needs a fresh local reference, which is why the re-wrap below makes one with
		/// ToLocalJniHandle.
		/// </summary>
		static T Wrap<T> (IntPtr handle) where T : class, IJavaObject => Java.Lang.Object.GetObject<T> (handle, JniHandleOwnership.TransferLocalRef);

		[Fact]
		public void FileOptionsReadBackAlsoThroughTheAbstractClass ()
		{
			var file = new Java.IO.File ("/sdcard/clip.mp4");
			var location = new Location ("gps");
			// The duration limit is 5000 ms and the size limit is 1 << 20 = 1048576 bytes.
			var options = Wrap<OutputOptions> (Recorder.NewFileOutputOptions (file, 5000, 1 << 20, location));
			Assert.Equal ((5000L, 1L << 20), (options.DurationLimitMillis, options.FileSizeLimit));
			Assert.Same (location, options.Location);
			// The same Java object is wrapped as FileOutputOptions to reach File, which
			// OutputOptions does not expose. DurationLimitMillis reads 5000 through either
			// wrapper.
			var fileOptions = Wrap<FileOutputOptions> (JNIEnv.ToLocalJniHandle (options));
			Assert.Same (file, fileOptions.File);
			Assert.Equal (5000L, fileOptions.DurationLimitMillis);
		}

		[Fact]
		public void DescriptorOptionsGiveTheirDescriptorAndDefaults ()
		{
			var descriptor = new Android.OS.ParcelFileDescriptor (7);
			var options = Wrap<FileDescriptorOutputOptions> (Recorder.NewFileDescriptorOutputOptions (descriptor));
			Assert.Same (descriptor, options.ParcelFileDescriptor);
			// The descriptor factory takes no limits or location, so zero limits and a null
			// location are expected.
			Assert.Equal ((0L, 0L), (options.DurationLimitMillis, options.FileSizeLimit));
			Assert.Null (options.Location);
		}

		[Fact]
		public void MediaStoreOptionsGiveTheirValuesOrTheEmptyOnes ()
		{
			var resolver = new ContentResolver ();
			var uri = Android.Net.Uri.Parse ("content://media/external/video/media");
			var values = new ContentValues ();
			var options = Wrap<MediaStoreOutputOptions> (Recorder.NewMediaStoreOutputOptions (resolver, uri, values));
			Assert.Same (resolver, options.ContentResolver);
			Assert.Same (uri, options.CollectionUri);
			Assert.Same (values, options.ContentValues);
			var plain = Wrap<MediaStoreOutputOptions> (Recorder.NewMediaStoreOutputOptions (resolver, uri));
			// Without values, the options are expected to hold the shared EmptyContentValues
			// instance, checked by reference.
			Assert.Same (MediaStoreOutputOptions.EmptyContentValues, plain.ContentValues);
		}

		/// <summary>
		/// Wraps file options for one path, then wraps the recording started with them. The
		/// persistent argument should come back as IsPersistent.
		/// </summary>
		static Recording Start (bool persistent) =>
			Wrap<Recording> (Recorder.Start (Wrap<FileOutputOptions> (Recorder.NewFileOutputOptions (new Java.IO.File ("/sdcard/a.mp4"))), persistent));

		[Fact]
		public void ARecordingPausesMutesResumesAndStops ()
		{
			var recording = Start (true);
			Assert.True (recording.IsPersistent);
			recording.Pause ();
			recording.Mute (true);
			// ToString lists every active state, so pausing and muting both show.
			Assert.Equal ("Recording[paused, muted]", recording.ToString ());
			recording.Resume ();
			recording.Mute (false);
			Assert.Equal ("Recording[recording]", recording.ToString ());
			Assert.False (recording.IsClosed);
			recording.Stop ();
			Assert.True (recording.IsClosed);
			Assert.Throws<InvalidOperationException> (() => recording.Pause ());
			Assert.Throws<InvalidOperationException> (() => recording.Mute (true));
			// Close after Stop does not throw, and the recording stays closed.
			recording.Close ();
			Assert.True (recording.IsClosed);
		}

		[Fact]
		public void ClosingARecordingStopsIt ()
		{
			var recording = Start (false);
			Assert.False (recording.IsPersistent);
			// Close alone, without Stop, is expected to end the recording, so Resume then throws.
			recording.Close ();
			Assert.True (recording.IsClosed);
			Assert.Throws<InvalidOperationException> (() => recording.Resume ());
		}
	}
}
