/*
 * Exposes the Java VideoCapabilities interface to managed code in both directions. Sometimes a
 * Java object that implements it reaches managed code with no managed peer of its own. The
 * Register attribute then names IVideoCapabilitiesInvoker, which calls each Java method through
 * method IDs looked up on the object's runtime class. When Java calls into a managed
 * implementation, the n_ callbacks unwrap the borrowed JNI handles, call the managed member, and
 * turn the result back into a local JNI handle. Those callbacks are handed out through cached
 * Get...Handler delegates. FindHighestSupportedQualityFor has a default body that calls the Java
 * method, and Empty reads a Java static field each time it is accessed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Camera.Video {

	// Metadata.xml XPath interface reference: path="/api/package[@name='androidx.camera.video']/interface[@name='VideoCapabilities']"
	[Register ("androidx/camera/video/VideoCapabilities", "", "AndroidX.Camera.Video.IVideoCapabilitiesInvoker")]
	public interface IVideoCapabilities : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Static lookup cache for the Java interface, used by the default method and by Empty.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/VideoCapabilities", typeof (IVideoCapabilities), true);

		/// <summary>
		/// Maps the Java Set returned by getSupportedDynamicRanges onto ICollection. The connector
		/// string sends Java callbacks to the invoker's handler.
		/// </summary>
		System.Collections.Generic.ICollection<global::AndroidX.Camera.Core.DynamicRange> SupportedDynamicRanges {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/interface[@name='VideoCapabilities']/method[@name='getSupportedDynamicRanges' and count(parameter)=0]"
			[Register ("getSupportedDynamicRanges", "()Ljava/util/Set;", "GetGetSupportedDynamicRangesHandler:AndroidX.Camera.Video.IVideoCapabilitiesInvoker, Xamarin.AndroidX.Camera.Video")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/interface[@name='VideoCapabilities']/method[@name='getSupportedQualities' and count(parameter)=1 and parameter[1][@type='androidx.camera.core.DynamicRange']]"
		[Register ("getSupportedQualities", "(Landroidx/camera/core/DynamicRange;)Ljava/util/List;", "GetGetSupportedQualities_Landroidx_camera_core_DynamicRange_Handler:AndroidX.Camera.Video.IVideoCapabilitiesInvoker, Xamarin.AndroidX.Camera.Video")]
		System.Collections.Generic.IList<global::AndroidX.Camera.Video.Quality> GetSupportedQualities (global::AndroidX.Camera.Core.DynamicRange dynamicRange);

		/// <summary>
		/// Lazily filled cache for the delegate that lets Java call a managed
		/// FindHighestSupportedQualityFor. It stays null until the handler is first requested.
		/// </summary>
		private static Delegate cb_findHighestSupportedQualityFor_Landroid_util_Size_Landroidx_camera_core_DynamicRange_;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the Register connector on FindHighestSupportedQualityFor, not by
		/// direct calls. Unlike the other three handlers, that connector points at this interface
		/// rather than at the invoker.
		/// </summary>
		private static Delegate GetFindHighestSupportedQualityFor_Landroid_util_Size_Landroidx_camera_core_DynamicRange_Handler ()
		{
			// Creates the delegate on first request; later requests return the same cached
			// instance.
			if (cb_findHighestSupportedQualityFor_Landroid_util_Size_Landroidx_camera_core_DynamicRange_ == null)
				cb_findHighestSupportedQualityFor_Landroid_util_Size_Landroidx_camera_core_DynamicRange_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FindHighestSupportedQualityFor_Landroid_util_Size_Landroidx_camera_core_DynamicRange_);
			return cb_findHighestSupportedQualityFor_Landroid_util_Size_Landroidx_camera_core_DynamicRange_;
		}

		/// <summary>
		/// Entry point for calls from Java. All three handles are borrowed from the JNI call frame,
		/// so they are wrapped with DoNotTransfer and not released here. A Java null size or
		/// dynamicRange arrives as a null managed argument.
		/// </summary>
		private static IntPtr n_FindHighestSupportedQualityFor_Landroid_util_Size_Landroidx_camera_core_DynamicRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_size, IntPtr native_dynamicRange)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.IVideoCapabilities> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var size = global::Java.Lang.Object.GetObject<global::Android.Util.Size> (native_size, JniHandleOwnership.DoNotTransfer);
			var dynamicRange = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Core.DynamicRange> (native_dynamicRange, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference, which Java receives as the return
			// value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.FindHighestSupportedQualityFor (size, dynamicRange));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/interface[@name='VideoCapabilities']/method[@name='findHighestSupportedQualityFor' and count(parameter)=2 and parameter[1][@type='android.util.Size'] and parameter[2][@type='androidx.camera.core.DynamicRange']]"
		[Register ("findHighestSupportedQualityFor", "(Landroid/util/Size;Landroidx/camera/core/DynamicRange;)Landroidx/camera/video/Quality;", "GetFindHighestSupportedQualityFor_Landroid_util_Size_Landroidx_camera_core_DynamicRange_Handler:AndroidX.Camera.Video.IVideoCapabilities, Xamarin.AndroidX.Camera.Video")]
		unsafe global::AndroidX.Camera.Video.Quality FindHighestSupportedQualityFor (global::Android.Util.Size size, global::AndroidX.Camera.Core.DynamicRange dynamicRange)
		{
			// Default body, used when an implementer does not provide its own. It calls the Java
			// findHighestSupportedQualityFor on this object's handle.
			const string __id = "findHighestSupportedQualityFor.(Landroid/util/Size;Landroidx/camera/core/DynamicRange;)Landroidx/camera/video/Quality;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Null size or dynamicRange is passed to Java as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((size == null) ? IntPtr.Zero : size.Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((dynamicRange == null) ? IntPtr.Zero : dynamicRange.Handle);
				// Looks up the method by name and signature through _members and calls it
				// virtually on this object. The returned local reference then passes to the
				// wrapper made on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.Quality> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments stay reachable until the call returns, so their handles in __args
				// remain valid throughout the call.
				GC.KeepAlive (size);
				GC.KeepAlive (dynamicRange);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/interface[@name='VideoCapabilities']/method[@name='isQualitySupported' and count(parameter)=2 and parameter[1][@type='androidx.camera.video.Quality'] and parameter[2][@type='androidx.camera.core.DynamicRange']]"
		[Register ("isQualitySupported", "(Landroidx/camera/video/Quality;Landroidx/camera/core/DynamicRange;)Z", "GetIsQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_Handler:AndroidX.Camera.Video.IVideoCapabilitiesInvoker, Xamarin.AndroidX.Camera.Video")]
		bool IsQualitySupported (global::AndroidX.Camera.Video.Quality quality, global::AndroidX.Camera.Core.DynamicRange dynamicRange);

		// Metadata.xml XPath field reference: path="/api/package[@name='androidx.camera.video']/interface[@name='VideoCapabilities']/field[@name='EMPTY']"
		[Register ("EMPTY")]
		public static global::AndroidX.Camera.Video.IVideoCapabilities Empty {
			get {
				// Reads the Java static EMPTY field on every access, with nothing cached here.
				// GetObjectValue yields a local reference, and TransferLocalRef hands it to the
				// returned wrapper.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.IVideoCapabilities> (_members.StaticFields.GetObjectValue ("EMPTY.Landroidx/camera/video/VideoCapabilities;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}

	/// <summary>
	/// Registered under the same Java name as the interface. It wraps a Java object that implements
	/// VideoCapabilities but has no managed peer type, and forwards each member straight to Java.
	/// </summary>
	[global::Android.Runtime.Register ("androidx/camera/video/VideoCapabilities", DoNotGenerateAcw=true)]
	internal class IVideoCapabilitiesInvoker : global::Java.Lang.Object, global::AndroidX.Camera.Video.IVideoCapabilities {

		/// <summary>
		/// Used for the interface class handle, JniPeerMembers and ThresholdType. The invoker's
		/// instance calls go through JNIEnv instead, using method IDs cached in its own fields.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/VideoCapabilities", typeof (IVideoCapabilitiesInvoker));

		/// <summary>
		/// Handle of the VideoCapabilities interface class, against which Validate checks incoming
		/// handles.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's runtime class, held in class_ref after construction, rather
		/// than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. It is set in the
		/// constructor, used for every GetMethodID lookup, and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a handle through Java.Lang.Object.GetObject, passing the caller's ownership
		/// mode through unchanged.
		/// </summary>
		public static global::AndroidX.Camera.Video.IVideoCapabilities GetObject (IntPtr handle, JniHandleOwnership transfer) => global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.IVideoCapabilities> (handle, transfer);

		/// <summary>
		/// Runs as the base constructor argument, so it is evaluated before the base is
		/// initialized. A handle of the wrong Java type fails with an InvalidCastException naming
		/// its actual class; a valid handle is returned as is.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "androidx.camera.video.VideoCapabilities"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before base disposal. Zeroing the field makes a
		/// second Dispose skip the delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVideoCapabilitiesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Order matters here. GetObjectClass returns a local reference that is valid only in
			// the current JNI frame, so it is promoted to a global reference for later calls. The
			// local one is then deleted right away.
			IntPtr __local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (__local_ref);
			JNIEnv.DeleteLocalRef (__local_ref);
		}

		/// <summary>
		/// Every cb_ field in the invoker follows this pattern: a static delegate cache filled on
		/// first request by its Get...Handler, which the interface's Register connector names.
		/// </summary>
		static Delegate cb_getSupportedDynamicRanges;
#pragma warning disable 0169
		static Delegate GetGetSupportedDynamicRangesHandler ()
		{
			if (cb_getSupportedDynamicRanges == null)
				cb_getSupportedDynamicRanges = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSupportedDynamicRanges);
			return cb_getSupportedDynamicRanges;
		}

		/// <summary>
		/// Java-to-managed path for getSupportedDynamicRanges. The managed collection is converted
		/// through JavaSet into a Java Set and returned as a local reference.
		/// </summary>
		static IntPtr n_GetSupportedDynamicRanges (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.IVideoCapabilities> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaSet<global::AndroidX.Camera.Core.DynamicRange>.ToLocalJniHandle (__this.SupportedDynamicRanges);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per invoker instance and looked up on class_ref only on the first call.
		/// Each later call reuses it.
		/// </summary>
		IntPtr id_getSupportedDynamicRanges;
		public unsafe System.Collections.Generic.ICollection<global::AndroidX.Camera.Core.DynamicRange> SupportedDynamicRanges {
			get {
				if (id_getSupportedDynamicRanges == IntPtr.Zero)
					id_getSupportedDynamicRanges = JNIEnv.GetMethodID (class_ref, "getSupportedDynamicRanges", "()Ljava/util/Set;");
				// CallObjectMethod returns a local reference to the Java Set. FromJniHandle with
				// TransferLocalRef wraps it as an ICollection and takes over that reference.
				return global::Android.Runtime.JavaSet<global::AndroidX.Camera.Core.DynamicRange>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSupportedDynamicRanges), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSupportedQualities_Landroidx_camera_core_DynamicRange_;
#pragma warning disable 0169
		static Delegate GetGetSupportedQualities_Landroidx_camera_core_DynamicRange_Handler ()
		{
			if (cb_getSupportedQualities_Landroidx_camera_core_DynamicRange_ == null)
				cb_getSupportedQualities_Landroidx_camera_core_DynamicRange_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSupportedQualities_Landroidx_camera_core_DynamicRange_);
			return cb_getSupportedQualities_Landroidx_camera_core_DynamicRange_;
		}

		static IntPtr n_GetSupportedQualities_Landroidx_camera_core_DynamicRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dynamicRange)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.IVideoCapabilities> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var dynamicRange = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Core.DynamicRange> (native_dynamicRange, JniHandleOwnership.DoNotTransfer)!;
			// The managed list is converted through JavaList into a Java List and returned to Java
			// as a local reference.
			return global::Android.Runtime.JavaList<global::AndroidX.Camera.Video.Quality>.ToLocalJniHandle (__this.GetSupportedQualities (dynamicRange));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached lazily per instance, like the getSupportedDynamicRanges ID.
		/// </summary>
		IntPtr id_getSupportedQualities_Landroidx_camera_core_DynamicRange_;
		public unsafe System.Collections.Generic.IList<global::AndroidX.Camera.Video.Quality> GetSupportedQualities (global::AndroidX.Camera.Core.DynamicRange dynamicRange)
		{
			if (id_getSupportedQualities_Landroidx_camera_core_DynamicRange_ == IntPtr.Zero)
				id_getSupportedQualities_Landroidx_camera_core_DynamicRange_ = JNIEnv.GetMethodID (class_ref, "getSupportedQualities", "(Landroidx/camera/core/DynamicRange;)Ljava/util/List;");
			// Uses the JValue argument array of the JNIEnv API, with one slot for the DynamicRange
			// and null mapped to IntPtr.Zero.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dynamicRange == null ? IntPtr.Zero : dynamicRange.Handle);
			// The returned Java List is wrapped as an IList through JavaList, which takes over the
			// local reference.
			return global::Android.Runtime.JavaList<global::AndroidX.Camera.Video.Quality>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSupportedQualities_Landroidx_camera_core_DynamicRange_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_isQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_;
#pragma warning disable 0169
		static Delegate GetIsQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_Handler ()
		{
			if (cb_isQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_ == null)
				cb_isQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_IsQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_);
			return cb_isQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_;
		}

		/// <summary>
		/// A boolean result needs no handle conversion, so the managed answer goes straight back to
		/// Java.
		/// </summary>
		static bool n_IsQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_quality, IntPtr native_dynamicRange)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.IVideoCapabilities> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var quality = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.Quality> (native_quality, JniHandleOwnership.DoNotTransfer)!;
			var dynamicRange = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Core.DynamicRange> (native_dynamicRange, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsQualitySupported (quality, dynamicRange);
		}
#pragma warning restore 0169

		IntPtr id_isQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_;
		public unsafe bool IsQualitySupported (global::AndroidX.Camera.Video.Quality quality, global::AndroidX.Camera.Core.DynamicRange dynamicRange)
		{
			if (id_isQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_ == IntPtr.Zero)
				id_isQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_ = JNIEnv.GetMethodID (class_ref, "isQualitySupported", "(Landroidx/camera/video/Quality;Landroidx/camera/core/DynamicRange;)Z");
			// Two JValue slots in Java parameter order: quality first, then dynamicRange. Swapping
			// them would pass objects of the wrong Java types.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (quality == null ? IntPtr.Zero : quality.Handle);
			__args [1] = new JValue (dynamicRange == null ? IntPtr.Zero : dynamicRange.Handle);
			// CallBooleanMethod returns the Java boolean as a managed bool, with no wrapper or
			// reference to release.
			return JNIEnv.CallBooleanMethod (Handle, id_isQualitySupported_Landroidx_camera_video_Quality_Landroidx_camera_core_DynamicRange_, __args);
		}

	}

}
