/*
 * Builds Java QualitySelector objects and runs its static queries over JNI. The factories take one
 * quality or an ordered list, optionally with a fallback strategy, and the queries report which
 * qualities a camera supports and which resolution each maps to. Every method packs its arguments
 * into a stack-allocated JNI argument array, calls the Java static method named by its __id
 * string, converts the returned local reference to a managed object, and keeps its managed
 * arguments alive until the call returns. There is no public constructor, so outside callers get
 * instances only from the factories.
 */
using System;
using Android.Runtime;
using Android.Util;
using AndroidX.Camera.Core;
using Java.Interop;

namespace AndroidX.Camera.Video {

	[global::Android.Runtime.Register ("androidx/camera/video/QualitySelector", DoNotGenerateAcw=true)]
	public sealed class QualitySelector : global::Java.Lang.Object
	{
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java handle under the given ownership; being internal, it is not
		/// reachable by outside callers.
		/// </summary>
		internal QualitySelector (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::Android.Runtime.Register ("from", "(Landroidx/camera/video/Quality;)Landroidx/camera/video/QualitySelector;", "")]
		public static unsafe global::AndroidX.Camera.Video.QualitySelector From (global::AndroidX.Camera.Video.Quality quality)
		{
			// The key is the method name, a dot, then the JNI signature: one Quality reference in,
			// a QualitySelector reference out; it must match the Java method exactly or the method
			// lookup fails.
			const string __id = "from.(Landroidx/camera/video/Quality;)Landroidx/camera/video/QualitySelector;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null quality is handed to Java as a null reference rather than being rejected
				// here.
				__args [0] = new JniArgumentValue ((quality == null) ? IntPtr.Zero : quality.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef makes the returned wrapper take ownership of the local
				// reference, so nothing here deletes it separately.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.QualitySelector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed quality reachable until the Java call has returned, so garbage
				// collection cannot release its handle mid-call.
				global::System.GC.KeepAlive (quality);
			}
		}

		[global::Android.Runtime.Register ("from", "(Landroidx/camera/video/Quality;Landroidx/camera/video/FallbackStrategy;)Landroidx/camera/video/QualitySelector;", "")]
		public static unsafe global::AndroidX.Camera.Video.QualitySelector From (global::AndroidX.Camera.Video.Quality quality, global::AndroidX.Camera.Video.FallbackStrategy fallbackStrategy)
		{
			const string __id = "from.(Landroidx/camera/video/Quality;Landroidx/camera/video/FallbackStrategy;)Landroidx/camera/video/QualitySelector;";
			try {
				// Two slots, filled in Java parameter order: index 0 holds the quality and index 1
				// the fallback strategy.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((quality == null) ? IntPtr.Zero : quality.Handle);
				__args [1] = new JniArgumentValue ((fallbackStrategy == null) ? IntPtr.Zero : fallbackStrategy.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.QualitySelector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (quality);
				global::System.GC.KeepAlive (fallbackStrategy);
			}
		}

		[global::Android.Runtime.Register ("fromOrderedList", "(Ljava/util/List;)Landroidx/camera/video/QualitySelector;", "")]
		public static unsafe global::AndroidX.Camera.Video.QualitySelector FromOrderedList (global::System.Collections.Generic.IList<global::AndroidX.Camera.Video.Quality> qualities)
		{
			const string __id = "fromOrderedList.(Ljava/util/List;)Landroidx/camera/video/QualitySelector;";
			// Converts the managed list to a Java list and returns a local reference to it; this
			// runs before the try, since there is nothing to delete if it throws.
			IntPtr native_qualities = global::Android.Runtime.JavaList<global::AndroidX.Camera.Video.Quality>.ToLocalJniHandle (qualities);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_qualities);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.QualitySelector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting this local reference frees only this method's handle to the Java list,
				// not any reference the Java side keeps.
				JNIEnv.DeleteLocalRef (native_qualities);
				global::System.GC.KeepAlive (qualities);
			}
		}

		[global::Android.Runtime.Register ("fromOrderedList", "(Ljava/util/List;Landroidx/camera/video/FallbackStrategy;)Landroidx/camera/video/QualitySelector;", "")]
		public static unsafe global::AndroidX.Camera.Video.QualitySelector FromOrderedList (global::System.Collections.Generic.IList<global::AndroidX.Camera.Video.Quality> qualities, global::AndroidX.Camera.Video.FallbackStrategy fallbackStrategy)
		{
			const string __id = "fromOrderedList.(Ljava/util/List;Landroidx/camera/video/FallbackStrategy;)Landroidx/camera/video/QualitySelector;";
			IntPtr native_qualities = global::Android.Runtime.JavaList<global::AndroidX.Camera.Video.Quality>.ToLocalJniHandle (qualities);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_qualities);
				// Only the fallback strategy is null-checked here; the list handle was already
				// produced above.
				__args [1] = new JniArgumentValue ((fallbackStrategy == null) ? IntPtr.Zero : fallbackStrategy.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.QualitySelector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_qualities);
				global::System.GC.KeepAlive (qualities);
				global::System.GC.KeepAlive (fallbackStrategy);
			}
		}

		[global::Android.Runtime.Register ("getQualityToResolutionMap", "(Landroidx/camera/video/VideoCapabilities;Landroidx/camera/core/DynamicRange;)Ljava/util/Map;", "")]
		public static unsafe global::System.Collections.Generic.IDictionary<global::AndroidX.Camera.Video.Quality, global::Android.Util.Size> GetQualityToResolutionMap (global::AndroidX.Camera.Video.IVideoCapabilities videoCapabilities, global::AndroidX.Camera.Core.DynamicRange dynamicRange)
		{
			const string __id = "getQualityToResolutionMap.(Landroidx/camera/video/VideoCapabilities;Landroidx/camera/core/DynamicRange;)Ljava/util/Map;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The interface argument is cast to Java.Lang.Object to reach its handle, so a
				// non-null implementation that is not a Java.Lang.Object throws
				// InvalidCastException.
				__args [0] = new JniArgumentValue ((videoCapabilities == null) ? IntPtr.Zero : ((global::Java.Lang.Object) videoCapabilities).Handle);
				__args [1] = new JniArgumentValue ((dynamicRange == null) ? IntPtr.Zero : dynamicRange.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Returns the Java map as an IDictionary from Quality to Size, with the result
				// taking ownership of the local reference.
				return global::Android.Runtime.JavaDictionary<global::AndroidX.Camera.Video.Quality, global::Android.Util.Size>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (videoCapabilities);
				global::System.GC.KeepAlive (dynamicRange);
			}
		}

		[global::Android.Runtime.Register ("getResolution", "(Landroidx/camera/core/CameraInfo;Landroidx/camera/video/Quality;)Landroid/util/Size;", "")]
		public static unsafe global::Android.Util.Size GetResolution (global::AndroidX.Camera.Core.ICameraInfo cameraInfo, global::AndroidX.Camera.Video.Quality quality)
		{
			const string __id = "getResolution.(Landroidx/camera/core/CameraInfo;Landroidx/camera/video/Quality;)Landroid/util/Size;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The same cast applies to cameraInfo: a non-null implementation must be a
				// Java.Lang.Object.
				__args [0] = new JniArgumentValue ((cameraInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraInfo).Handle);
				__args [1] = new JniArgumentValue ((quality == null) ? IntPtr.Zero : quality.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned reference becomes an Android Size object that owns the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Android.Util.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (cameraInfo);
				global::System.GC.KeepAlive (quality);
			}
		}

		[global::Android.Runtime.Register ("getSupportedQualities", "(Landroidx/camera/core/CameraInfo;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::AndroidX.Camera.Video.Quality> GetSupportedQualities (global::AndroidX.Camera.Core.ICameraInfo cameraInfo)
		{
			const string __id = "getSupportedQualities.(Landroidx/camera/core/CameraInfo;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((cameraInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraInfo).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The Java list of supported qualities comes back as an IList of Quality that owns
				// the returned local reference.
				return global::Android.Runtime.JavaList<global::AndroidX.Camera.Video.Quality>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (cameraInfo);
			}
		}

		[global::Android.Runtime.Register ("isQualitySupported", "(Landroidx/camera/core/CameraInfo;Landroidx/camera/video/Quality;)Z", "")]
		public static unsafe bool IsQualitySupported (global::AndroidX.Camera.Core.ICameraInfo cameraInfo, global::AndroidX.Camera.Video.Quality quality)
		{
			const string __id = "isQualitySupported.(Landroidx/camera/core/CameraInfo;Landroidx/camera/video/Quality;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((cameraInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraInfo).Handle);
				__args [1] = new JniArgumentValue ((quality == null) ? IntPtr.Zero : quality.Handle);
				// A boolean result is a primitive, so it is returned directly with no wrapping and
				// no reference to release.
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (cameraInfo);
				global::System.GC.KeepAlive (quality);
			}
		}

		/// <summary>
		/// Binds this type to the Java QualitySelector class; every static call above resolves its
		/// method through this table using its __id key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/QualitySelector", typeof (QualitySelector));
	}
}
