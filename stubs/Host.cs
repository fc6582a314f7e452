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

		static IntPtr Options (string className, long durationLimitMillis, long fileSizeLimit, global::Android.Locations.Location location, params (string key, global::Java.Lang.Object value) [] values)
		{
			var options = new OutputOptionsObject (JavaLibrary.Video + className);
			options.Values ["getDurationLimitMillis.()J"] = durationLimitMillis;
			options.Values ["getFileSizeLimit.()J"] = fileSizeLimit;
			foreach (var (key, value) in values.Append (("getLocation.()Landroid/location/Location;", location)))
				options.Values [key] = value == null ? null : JNIEnv.Target (value.Handle);
			return JNIEnv.NewReference (options, false);
		}

		public static IntPtr NewFileOutputOptions (global::Java.IO.File file, long durationLimitMillis = 0, long fileSizeLimit = 0, global::Android.Locations.Location location = null) =>
			Options ("FileOutputOptions", durationLimitMillis, fileSizeLimit, location, ("getFile.()Ljava/io/File;", file));

		public static IntPtr NewFileDescriptorOutputOptions (global::Android.OS.ParcelFileDescriptor parcelFileDescriptor, long durationLimitMillis = 0, long fileSizeLimit = 0, global::Android.Locations.Location location = null) =>
			Options ("FileDescriptorOutputOptions", durationLimitMillis, fileSizeLimit, location, ("getParcelFileDescriptor.()Landroid/os/ParcelFileDescriptor;", parcelFileDescriptor));

		/// <summary>Options without content values get MediaStoreOutputOptions.EMPTY_CONTENT_VALUES.</summary>
		public static IntPtr NewMediaStoreOutputOptions (global::Android.Content.ContentResolver contentResolver, global::Android.Net.Uri collectionUri, global::Android.Content.ContentValues contentValues = null, long durationLimitMillis = 0, long fileSizeLimit = 0, global::Android.Locations.Location location = null)
		{
			var handle = Options ("MediaStoreOutputOptions", durationLimitMillis, fileSizeLimit, location, ("getContentResolver.()Landroid/content/ContentResolver;", contentResolver), ("getCollectionUri.()Landroid/net/Uri;", collectionUri), ("getContentValues.()Landroid/content/ContentValues;", contentValues));
			if (contentValues == null)
				((OutputOptionsObject) JNIEnv.Target (handle)).Values ["getContentValues.()Landroid/content/ContentValues;"] = JavaClass.ForName (JavaLibrary.Video + "MediaStoreOutputOptions").Fields ["EMPTY_CONTENT_VALUES.Landroid/content/ContentValues;"];
			return handle;
		}

		public static IntPtr Start (global::Java.Lang.Object outputOptions, bool persistent = false) =>
			JNIEnv.NewReference (new RecordingObject ((OutputOptionsObject) JNIEnv.Target (outputOptions.Handle), persistent), false);
	}
}
