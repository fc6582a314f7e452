// Does the host's part with the stand-ins of stubs/ and calls each public call of src/.
using System;
using System.Linq;
using Android.Runtime;
using AndroidX.Camera.Core;
using AndroidX.Camera.Video;
using Java.Lang;
using StandIn;

static class Program {
	/// <summary>
	/// Runs top to bottom with no input; each line prints what a binding call returns, so the
	/// console output is the whole result.
	/// </summary>
	static void Main ()
	{
		Console.WriteLine ("Quality levels: " + string.Join (", ", new [] { Quality.Fhd, Quality.Hd, Quality.Highest, Quality.Lowest, Quality.Sd, Quality.Uhd }.Select (q => q.ToString ())));

		// Opens a camera whose sizes match FHD (1920x1080) and HD (1280x720) only; without hdr it
		// gets the SDR range alone, so every later query sees FHD and HD in SDR.
		var camera = Camera.Open (new [] { (1280, 720), (1920, 1080) });
		Console.WriteLine ("Supported qualities: " + string.Join (", ", QualitySelector.GetSupportedQualities (camera)));
		// UHD prints False, since the camera lacks it; HIGHEST prints True because it resolves to
		// the camera's first quality, FHD.
		Console.WriteLine ($"UHD supported: {QualitySelector.IsQualitySupported (camera, Quality.Uhd)}, HIGHEST supported: {QualitySelector.IsQualitySupported (camera, Quality.Highest)}");
		// UHD has no resolution here, so GetResolution gives null and the null-conditional falls
		// back to "none"; FHD prints 1920x1080.
		Console.WriteLine ($"Resolution of FHD: {QualitySelector.GetResolution (camera, Quality.Fhd)}, of UHD: {QualitySelector.GetResolution (camera, Quality.Uhd)?.ToString () ?? "none"}");
		Console.WriteLine ("Selector: " + QualitySelector.FromOrderedList (new [] { Quality.Fhd, Quality.Hd }, FallbackStrategy.HigherQualityOrLowerThan (Quality.Sd)));
		Console.WriteLine ("Selector: " + QualitySelector.From (Quality.Uhd, FallbackStrategy.LowerQualityThan (Quality.Uhd)));
		Console.WriteLine ($"Selectors: {QualitySelector.From (Quality.Hd)}, {QualitySelector.FromOrderedList (new [] { Quality.Sd })}");
		Console.WriteLine ("Fallback strategies: " + string.Join (", ", FallbackStrategy.HigherQualityOrLowerThan (Quality.Sd), FallbackStrategy.HigherQualityThan (Quality.Sd), FallbackStrategy.LowerQualityOrHigherThan (Quality.Fhd), FallbackStrategy.LowerQualityThan (Quality.Fhd)));

		// Recorder hands back a local reference; GetObject with TransferLocalRef wraps it and
		// releases that reference.
		var capabilities = Java.Lang.Object.GetObject<IVideoCapabilities> (Recorder.GetVideoCapabilities (camera), JniHandleOwnership.TransferLocalRef);
		Console.WriteLine ("Dynamic ranges: " + string.Join (", ", capabilities.SupportedDynamicRanges));
		Console.WriteLine ("Qualities in SDR: " + string.Join (", ", capabilities.GetSupportedQualities (DynamicRange.Sdr)));
		// The camera has no HLG 10-bit range, so the list is empty, the joined string has length 0
		// and "none" is printed instead.
		Console.WriteLine ("Qualities in HLG 10-bit: " + (string.Join (", ", capabilities.GetSupportedQualities (DynamicRange.Hlg10Bit)) is var hdr && hdr.Length > 0 ? hdr : "none"));
		Console.WriteLine ($"FHD supported in SDR: {capabilities.IsQualitySupported (Quality.Fhd, DynamicRange.Sdr)}; ranges of Empty: {IVideoCapabilities.Empty.SupportedDynamicRanges.Count}");
		// Qualities are tried highest first: UHD is not supported, FHD at 1920x1080 is wider than
		// 1600, and HD at 1280x720 fits, so HD is printed.
		Console.WriteLine ("Highest quality for 1600x900: " + capabilities.FindHighestSupportedQualityFor (new Android.Util.Size (1600, 900), DynamicRange.Sdr));
		// Only levels with a size appear, here FHD=1920x1080 and HD=1280x720; HIGHEST and LOWEST
		// are left out.
		Console.WriteLine ("Quality to resolution: " + string.Join (", ", QualitySelector.GetQualityToResolutionMap (capabilities, DynamicRange.Sdr).Select (e => $"{e.Key}={e.Value}")));

		// Sets a 5000 ms duration limit and a location; the file size limit stays at its default
		// 0.
		var fileOptions = Java.Lang.Object.GetObject<FileOutputOptions> (Recorder.NewFileOutputOptions (new Java.IO.File ("/sdcard/Movies/clip.mp4"), 5000, location: new Android.Locations.Location ("gps")), JniHandleOwnership.TransferLocalRef);
		Console.WriteLine ($"File options: file={fileOptions.File}, duration limit={fileOptions.DurationLimitMillis} ms, size limit={fileOptions.FileSizeLimit}, location={fileOptions.Location}");
		// No content values are passed, so the options carry
		// MediaStoreOutputOptions.EMPTY_CONTENT_VALUES, which the last check on the next line
		// compares against.
		var mediaStoreOptions = Java.Lang.Object.GetObject<MediaStoreOutputOptions> (Recorder.NewMediaStoreOutputOptions (new Android.Content.ContentResolver (), Android.Net.Uri.Parse ("content://media/external/video/media")), JniHandleOwnership.TransferLocalRef);
		Console.WriteLine ($"MediaStore options: resolver={mediaStoreOptions.ContentResolver}, uri={mediaStoreOptions.CollectionUri}, values={mediaStoreOptions.ContentValues}, empty values: {mediaStoreOptions.ContentValues == MediaStoreOutputOptions.EmptyContentValues}");
		var descriptorOptions = Java.Lang.Object.GetObject<FileDescriptorOutputOptions> (Recorder.NewFileDescriptorOutputOptions (new Android.OS.ParcelFileDescriptor (42)), JniHandleOwnership.TransferLocalRef);
		// No location was given for these options, so it reads back null and prints "none".
		Console.WriteLine ($"Descriptor options: {descriptorOptions.ParcelFileDescriptor}, location={descriptorOptions.Location?.ToString () ?? "none"}");

		// Starts a non-persistent recording on the file options made above.
		var recording = Java.Lang.Object.GetObject<Recording> (Recorder.Start (fileOptions), JniHandleOwnership.TransferLocalRef);
		Console.WriteLine ($"Started: {recording}, persistent: {recording.IsPersistent}, closed: {recording.IsClosed}");
		// Pause and mute are accepted only while the recording is not stopped; called after Stop
		// they throw InvalidOperationException.
		recording.Pause ();
		recording.Mute (true);
		Console.WriteLine ($"Paused and muted: {recording}");
		// Resume clears only the pause, so the recording prints as still muted.
		recording.Resume ();
		Console.WriteLine ($"Resumed: {recording}");
		recording.Stop ();
		Console.WriteLine ($"Stopped: {recording}, closed: {recording.IsClosed}");
		// Close after Stop runs stop again, which does not check the state and so does not throw.
		recording.Close ();
		// The file options are read through the OutputOptions base getters; the size limit prints
		// 1048576 (1 << 20) and the duration limit its default 0.
		var asOutputOptions = Java.Lang.Object.GetObject<OutputOptions> (Recorder.NewFileOutputOptions (new Java.IO.File ("/sdcard/Movies/other.mp4"), fileSizeLimit: 1 << 20), JniHandleOwnership.TransferLocalRef);
		Console.WriteLine ($"Read as OutputOptions: size limit={asOutputOptions.FileSizeLimit}, duration limit={asOutputOptions.DurationLimitMillis}");
	}
}
