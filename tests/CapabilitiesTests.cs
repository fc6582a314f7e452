/*
 * Checks video capability queries two ways: on capabilities that Recorder gets from a camera and
 * that GetObject wraps, and on a C# implementation that the Java side calls back into. The camera
 * is opened with 1280x720 and 1920x1080. It is expected to report SDR only, FHD and HD, and the
 * highest quality fitting a size. Empty capabilities, unsupported ranges and sizes that are too
 * small give empty or null results. Wrapping a handle of another class must throw, and callbacks
 * must leave the local reference count unchanged.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.Util;
using AndroidX.Camera.Core;
using AndroidX.Camera.Video;
using StandIn;
using Xunit;

namespace Tests {

	public class CapabilitiesTests {
		/// <summary>
		/// Each call opens a new camera and wraps the returned local reference with
		/// TransferLocalRef, so the wrapper takes over that reference.
		/// </summary>
		static IVideoCapabilities CameraCapabilities () =>
			Java.Lang.Object.GetObject<IVideoCapabilities> (Recorder.GetVideoCapabilities (Camera.Open (new [] { (1280, 720), (1920, 1080) })), JniHandleOwnership.TransferLocalRef);

		/// <summary>A caller's own capabilities, which the Java side calls back.</summary>
		sealed class MyCapabilities : Java.Lang.Object, IVideoCapabilities {
			/// <summary>
			/// Records each dynamic range passed to GetSupportedQualities, in call order, so a test
			/// can see which queries crossed back from Java.
			/// </summary>
			public readonly List<DynamicRange> Asked = new ();

			public ICollection<DynamicRange> SupportedDynamicRanges => new [] { DynamicRange.Sdr };

			public IList<Quality> GetSupportedQualities (DynamicRange dynamicRange)
			{
				Asked.Add (dynamicRange);
				return new [] { Quality.Sd, Quality.Uhd };
			}

			public bool IsQualitySupported (Quality quality, DynamicRange dynamicRange) => false;
		}

		[Fact]
		public void CameraCapabilitiesAnswerThroughTheInvoker ()
		{
			var capabilities = CameraCapabilities ();
			Assert.Equal (new [] { DynamicRange.Sdr }, capabilities.SupportedDynamicRanges);
			Assert.Equal (new [] { Quality.Fhd, Quality.Hd }, capabilities.GetSupportedQualities (DynamicRange.Sdr));
			Assert.True (capabilities.IsQualitySupported (Quality.Hd, DynamicRange.Sdr));
			// 1600x900 lies between HD (1280x720) and FHD (1920x1080). HD is expected because it
			// is the highest supported quality whose size fits within 1600x900.
			Assert.Same (Quality.Hd, capabilities.FindHighestSupportedQualityFor (new Size (1600, 900), DynamicRange.Sdr));
		}

		[Fact]
		public void EmptyUnsupportedRangesAndTooSmallSizesGiveNothing ()
		{
			Assert.Empty (IVideoCapabilities.Empty.SupportedDynamicRanges);
			Assert.Empty (IVideoCapabilities.Empty.GetSupportedQualities (DynamicRange.Sdr));
			var capabilities = CameraCapabilities ();
			Assert.Empty (capabilities.GetSupportedQualities (DynamicRange.Hlg10Bit));
			Assert.False (capabilities.IsQualitySupported (Quality.Hd, DynamicRange.Hlg10Bit));
			// 1024x600 is smaller than 1280x720, the smallest size this camera supports, so no
			// quality fits and null is expected.
			Assert.Null (capabilities.FindHighestSupportedQualityFor (new Size (1024, 600), DynamicRange.Sdr));
		}

		[Fact]
		public void WrappingAnObjectThatIsNoVideoCapabilitiesIsRefused ()
		{
			// The handle belongs to a Quality, which does not implement the interface.
			// DoNotTransfer leaves that reference with Quality.Fhd's peer.
			Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IVideoCapabilities> (Quality.Fhd.Handle, JniHandleOwnership.DoNotTransfer));
		}

		[Fact]
		public void TheJavaSideCallsBackIntoTheCallersOwnCapabilities ()
		{
			var mine = new MyCapabilities ();
			// Taken before the callbacks and compared at the end, so any local reference leaked
			// while Java calls into MyCapabilities fails the test.
			int locals = JNIEnv.LocalReferenceCount;
			var map = QualitySelector.GetQualityToResolutionMap (mine, DynamicRange.Hlg10Bit);
			Assert.Equal (new [] { Quality.Sd, Quality.Uhd }, map.Keys);
			// MyCapabilities supplies only qualities, no sizes, yet UHD is expected to map to
			// 3840x2160.
			Assert.Equal ("3840x2160", map [Quality.Uhd].ToString ());
			Assert.Same (Quality.Sd, ((IVideoCapabilities) mine).FindHighestSupportedQualityFor (new Size (1920, 1080), DynamicRange.Sdr));
			// HLG10 comes from the map call and SDR from FindHighestSupportedQualityFor, so each
			// query reached the C# object exactly once.
			Assert.Equal (new [] { DynamicRange.Hlg10Bit, DynamicRange.Sdr }, mine.Asked);
			Assert.Equal (locals, JNIEnv.LocalReferenceCount);
		}

		[Fact]
		public void TheCamerasCapabilitiesMapEachQualityToItsSize ()
		{
			var map = QualitySelector.GetQualityToResolutionMap (CameraCapabilities (), DynamicRange.Sdr);
			Assert.Equal (2, map.Count);
			// Two entries are expected, matching the two sizes the camera was opened with, and FHD
			// maps to 1920x1080.
			Assert.Equal ((1920, 1080), (map [Quality.Fhd].Width, map [Quality.Fhd].Height));
		}
	}
}
