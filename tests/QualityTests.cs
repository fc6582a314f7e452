/*
 * Checks Quality levels, fallback strategies, quality selectors and the selector's camera queries.
 * The shared camera's qualities are expected highest first: FHD, HD, SD. Highest and Lowest are
 * expected to resolve to the camera's largest and smallest sizes. Several tests compare the local
 * reference count before and after to catch leaked references. Wrapping an existing handle must
 * return the same peer. Selector text shows the preferred qualities in the given order and the
 * fallback, or "none", and null or empty input throws.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using AndroidX.Camera.Core;
using AndroidX.Camera.Video;
using StandIn;
using Xunit;

// The stand-in JVM's handle table is one for the process, as a JVM is.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Tests {

	public class QualityTests {
		/// <summary>
		/// Shared by the class's tests. Its sizes are given out of order, so the highest-first
		/// order of the results cannot come from the input.
		/// </summary>
		static readonly ICameraInfo camera = Camera.Open (new [] { (720, 480), (1920, 1080), (1280, 720) });

		[Fact]
		public void EachQualityPropertyGivesItsOwnLevelAsOnePeer ()
		{
			int locals = JNIEnv.LocalReferenceCount;
			Assert.Equal (new [] { "FHD", "HD", "HIGHEST", "LOWEST", "SD", "UHD" },
				Array.ConvertAll (new [] { Quality.Fhd, Quality.Hd, Quality.Highest, Quality.Lowest, Quality.Sd, Quality.Uhd }, q => q.ToString ()));
			// Repeated reads give the same instance, one peer per level.
			Assert.Same (Quality.Fhd, Quality.Fhd);
			// Reading all six properties must leave no local reference behind.
			Assert.Equal (locals, JNIEnv.LocalReferenceCount);
		}

		[Fact]
		public void GetObjectReturnsTheExistingPeerAndReleasesATransferredReference ()
		{
			int locals = JNIEnv.LocalReferenceCount;
			// ToLocalJniHandle makes a new local reference. GetObject with TransferLocalRef must
			// release it, even though it returns the existing peer rather than a new wrapper.
			IntPtr handle = JNIEnv.ToLocalJniHandle (Quality.Hd);
			Assert.Same (Quality.Hd, Java.Lang.Object.GetObject<Quality> (handle, JniHandleOwnership.TransferLocalRef));
			Assert.Equal (locals, JNIEnv.LocalReferenceCount);
			// A zero handle gives null instead of throwing.
			Assert.Null (Java.Lang.Object.GetObject<Quality> (IntPtr.Zero, JniHandleOwnership.TransferLocalRef));
		}

		[Fact]
		public void FallbackStrategiesShowTheirRuleAndQuality ()
		{
			Assert.Equal ("FallbackStrategy.higherQualityOrLowerThan(SD)", FallbackStrategy.HigherQualityOrLowerThan (Quality.Sd).ToString ());
			Assert.Equal ("FallbackStrategy.higherQualityThan(HD)", FallbackStrategy.HigherQualityThan (Quality.Hd).ToString ());
			Assert.Equal ("FallbackStrategy.lowerQualityOrHigherThan(FHD)", FallbackStrategy.LowerQualityOrHigherThan (Quality.Fhd).ToString ());
			Assert.Equal ("FallbackStrategy.lowerQualityThan(UHD)", FallbackStrategy.LowerQualityThan (Quality.Uhd).ToString ());
		}

		[Fact]
		public void SelectorsKeepTheQualitiesInOrderAndTheFallback ()
		{
			var fallback = FallbackStrategy.LowerQualityThan (Quality.Fhd);
			Assert.Equal ("QualitySelector{preferredQualities=[UHD], fallbackStrategy=none}", QualitySelector.From (Quality.Uhd).ToString ());
			Assert.Equal ("QualitySelector{preferredQualities=[UHD], fallbackStrategy=FallbackStrategy.lowerQualityThan(FHD)}", QualitySelector.From (Quality.Uhd, fallback).ToString ());
			// Taken just around FromOrderedList, which passes a C# array or List to Java, so each
			// form must release what it creates.
			int locals = JNIEnv.LocalReferenceCount;
			Assert.Equal ("QualitySelector{preferredQualities=[SD, FHD], fallbackStrategy=none}", QualitySelector.FromOrderedList (new [] { Quality.Sd, Quality.Fhd }).ToString ());
			Assert.Equal ("QualitySelector{preferredQualities=[FHD, HD], fallbackStrategy=FallbackStrategy.lowerQualityThan(FHD)}", QualitySelector.FromOrderedList (new List<Quality> { Quality.Fhd, Quality.Hd }, fallback).ToString ());
			Assert.Equal (locals, JNIEnv.LocalReferenceCount);
		}

		[Fact]
		public void SelectorsRefuseANullQualityAndAnEmptyList ()
		{
			Assert.Throws<ArgumentNullException> (() => QualitySelector.From (null));
			Assert.Throws<ArgumentNullException> (() => QualitySelector.FromOrderedList (null, null));
			// A null list throws ArgumentNullException even when the fallback is also null. An
			// empty array throws ArgumentException instead.
			Assert.Throws<ArgumentException> (() => QualitySelector.FromOrderedList (new Quality [0]));
		}

		[Fact]
		public void CameraQueriesAnswerFromTheCameraHighestFirst ()
		{
			// Expected in descending order although the camera was opened with its sizes
			// unordered.
			Assert.Equal (new [] { Quality.Fhd, Quality.Hd, Quality.Sd }, QualitySelector.GetSupportedQualities (camera));
			Assert.True (QualitySelector.IsQualitySupported (camera, Quality.Hd));
			Assert.False (QualitySelector.IsQualitySupported (camera, Quality.Uhd));
			var size = QualitySelector.GetResolution (camera, Quality.Hd);
			Assert.Equal ((1280, 720), (size.Width, size.Height));
		}

		[Fact]
		public void HighestAndLowestStandForTheCamerasOwnLevelsAndUnsupportedHasNoSize ()
		{
			Assert.Equal ("1920x1080", QualitySelector.GetResolution (camera, Quality.Highest).ToString ());
			Assert.Equal ("720x480", QualitySelector.GetResolution (camera, Quality.Lowest).ToString ());
			// An unsupported level gives a null size rather than an exception.
			Assert.Null (QualitySelector.GetResolution (camera, Quality.Uhd));
			// 640x480 is smaller than SD's 720x480, so this camera supports no level: the list is
			// empty, Highest is unsupported and Lowest has no size.
			var none = Camera.Open (new [] { (640, 480) });
			Assert.Empty (QualitySelector.GetSupportedQualities (none));
			Assert.False (QualitySelector.IsQualitySupported (none, Quality.Highest));
			Assert.Null (QualitySelector.GetResolution (none, Quality.Lowest));
		}

		/// <summary>
		/// Implements ICameraInfo without deriving from Java.Lang.Object, with a zero handle and a
		/// default peer reference.
		/// </summary>
		sealed class NotJavaCameraInfo : ICameraInfo {
			public IntPtr Handle => IntPtr.Zero;
			public Java.Interop.JniObjectReference PeerReference => default;
			public void Dispose () {}
		}

		[Fact]
		public void ACameraInfoThatIsNoJavaObjectIsRefusedByTheCast ()
		{
			// This object is not a Java object, so the query is expected to fail with
			// InvalidCastException rather than run on its zero handle.
			Assert.Throws<InvalidCastException> (() => QualitySelector.GetSupportedQualities (new NotJavaCameraInfo ()));
		}
	}
}
