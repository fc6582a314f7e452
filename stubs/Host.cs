/*
 * Stand-in for the host part of an app that these bindings leave to others: a camera device
 * opened from the video sizes it records, and a recorder that gives its video capabilities,
 * makes output options as the Java builders would and starts recordings. Each call that makes a
 * Java object hands back a local reference, which the app wraps with Java.Lang.Object.GetObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using StandIn.Jvm;

namespace StandIn {

	public static class Camera {
		/// <summary>A camera that records the given sizes, in SDR and, with hdr, also in HLG 10-bit.</summary>
		public static global::AndroidX.Camera.Core.ICameraInfo Open (IEnumerable<(int width, int height)> videoSizes, bool hdr = false)
		{
			var ranges = JavaClass.ForName ("androidx/camera/core/DynamicRange").Fields.Values.Take (hdr ? 2 : 1).Cast<JavaObject> ();
			var qualities = JavaLibrary.Qualities.Where (q => videoSizes.Contains ((q.Width, q.Height)));
			var camera = new CameraObject ("standin/CameraInfo", qualities, ranges);
			return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Core.ICameraInfo> (JNIEnv.NewReference (camera, false), JniHandleOwnership.TransferLocalRef);
		}
	}

	public static class Recorder {
		public static IntPtr GetVideoCapabilities (global::AndroidX.Camera.Core.ICameraInfo cameraInfo)
		{
			var camera = (CameraObject) JNIEnv.Target (cameraInfo.Handle);
			return JNIEnv.NewReference (new CameraObject ("standin/CameraVideoCapabilities", camera.Qualities, camera.DynamicRanges), false);
		}

		static object Target (global::Java.Lang.Object value) => value == null ? null : JNIEnv.Target (value.Handle);

		static IntPtr Options (string className, long durationLimitMillis, long fileSizeLimit, global::Android.Locations.Location location, params (string key, object value) [] values)
		{
			var options = new OutputOptionsObject (JavaLibrary.Video + className);
			options.Values ["getDurationLimitMillis.()J"] = durationLimitMillis;
			options.Values ["getFileSizeLimit.()J"] = fileSizeLimit;
			options.Values ["getLocation.()Landroid/location/Location;"] = Target (location);
			foreach (var (key, value) in values)
				options.Values [key] = value;
			return JNIEnv.NewReference (options, false);
		}

		public static IntPtr NewFileOutputOptions (global::Java.IO.File file, long durationLimitMillis = 0, long fileSizeLimit = 0, global::Android.Locations.Location location = null) =>
			Options ("FileOutputOptions", durationLimitMillis, fileSizeLimit, location, ("getFile.()Ljava/io/File;", Target (file)));

		public static IntPtr NewFileDescriptorOutputOptions (global::Android.OS.ParcelFileDescriptor parcelFileDescriptor, long durationLimitMillis = 0, long fileSizeLimit = 0, global::Android.Locations.Location location = null) =>
			Options ("FileDescriptorOutputOptions", durationLimitMillis, fileSizeLimit, location, ("getParcelFileDescriptor.()Landroid/os/ParcelFileDescriptor;", Target (parcelFileDescriptor)));

		/// <summary>Options without content values get MediaStoreOutputOptions.EMPTY_CONTENT_VALUES.</summary>
		public static IntPtr NewMediaStoreOutputOptions (global::Android.Content.ContentResolver contentResolver, global::Android.Net.Uri collectionUri, global::Android.Content.ContentValues contentValues = null, long durationLimitMillis = 0, long fileSizeLimit = 0, global::Android.Locations.Location location = null)
		{
			var emptyContentValues = JavaClass.ForName (JavaLibrary.Video + "MediaStoreOutputOptions").Fields ["EMPTY_CONTENT_VALUES.Landroid/content/ContentValues;"];
			return Options ("MediaStoreOutputOptions", durationLimitMillis, fileSizeLimit, location, ("getContentResolver.()Landroid/content/ContentResolver;", Target (contentResolver)), ("getCollectionUri.()Landroid/net/Uri;", Target (collectionUri)), ("getContentValues.()Landroid/content/ContentValues;", Target (contentValues) ?? emptyContentValues));
		}

		public static IntPtr Start (global::Java.Lang.Object outputOptions, bool persistent = false) =>
			JNIEnv.NewReference (new RecordingObject ((OutputOptionsObject) Target (outputOptions), persistent), false);
	}
}
