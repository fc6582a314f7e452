/*
 * Wraps the Java FallbackStrategy class so managed code can get strategy objects from four static
 * factories, each taking a Quality and returning a FallbackStrategy. Every factory follows the
 * same path. It puts the Quality handle into a one-slot JNI argument buffer, calls the static Java
 * method through the shared _members cache using a name-and-signature key, and wraps the local
 * reference that comes back. No fallback logic runs on the managed side; each factory only
 * forwards its argument to Java and returns the result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Camera.Video {

	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.camera.video']/class[@name='FallbackStrategy']"
	[global::Android.Runtime.Register ("androidx/camera/video/FallbackStrategy", DoNotGenerateAcw=true)]
	public class FallbackStrategy : global::Java.Lang.Object {
		/// <summary>
		/// Per-type JNI lookup cache for this class. It resolves the Java class from the given JNI
		/// name and reuses method IDs under the "name.(signature)return" keys used by the factories
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/FallbackStrategy", typeof (FallbackStrategy));

		/// <summary>
		/// Handle of the Java class resolved by _members. The "new" modifier hides the base
		/// Java.Lang.Object member of the same name.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>The <see cref="T:Java.Interop.JniPeerMembers" /> for this class.</summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base this class's Java class
		/// handle and managed type, which the base uses for its dispatch checks.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>Construct a <see cref="T:AndroidX.Camera.Video.FallbackStrategy" /> from a JNI handle.</summary>
		/// <param name="javaReference">A <see cref="T:System.IntPtr" /> containing the managed instance's JNI object reference.</param>
		/// <param name="transfer">Whether this managed instance owns the JNI object reference and must Dispose() it.</param>
		protected FallbackStrategy(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='FallbackStrategy']/method[@name='higherQualityOrLowerThan' and count(parameter)=1 and parameter[1][@type='androidx.camera.video.Quality']]"
		[Register ("higherQualityOrLowerThan", "(Landroidx/camera/video/Quality;)Landroidx/camera/video/FallbackStrategy;", "")]
		public static unsafe global::AndroidX.Camera.Video.FallbackStrategy HigherQualityOrLowerThan (global::AndroidX.Camera.Video.Quality quality)
		{
			try {
				// Stack buffer with exactly one slot, matching the single Quality parameter in the
				// Java signature. It is freed when the method returns.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null quality is passed as IntPtr.Zero, which Java sees as null. Any rejection
				// of null happens on the Java side.
				__args [0] = new global::Java.Interop.JniArgumentValue ((quality == null) ? IntPtr.Zero : quality.Handle);
				// Static call keyed by "higherQualityOrLowerThan" plus its JNI signature, which
				// must match the Java method exactly or the lookup fails. __rm is a local
				// reference to the returned object.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("higherQualityOrLowerThan.(Landroidx/camera/video/Quality;)Landroidx/camera/video/FallbackStrategy;", __args);
				// TransferLocalRef hands the local reference over to the new wrapper, so this
				// method does not release it itself.
				return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.FallbackStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed Quality reachable until the Java call has returned, even if it
				// threw. Otherwise its finalizer could release the handle copied into __args while
				// Java is still using it.
				GC.KeepAlive (quality);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='FallbackStrategy']/method[@name='higherQualityThan' and count(parameter)=1 and parameter[1][@type='androidx.camera.video.Quality']]"
		[Register ("higherQualityThan", "(Landroidx/camera/video/Quality;)Landroidx/camera/video/FallbackStrategy;", "")]
		public static unsafe global::AndroidX.Camera.Video.FallbackStrategy HigherQualityThan (global::AndroidX.Camera.Video.Quality quality)
		{
			// Same sequence as HigherQualityOrLowerThan; only the method name in the key differs.
			// For example, HigherQualityThan(q) reaches the static Java higherQualityThan with q's
			// handle.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((quality == null) ? IntPtr.Zero : quality.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("higherQualityThan.(Landroidx/camera/video/Quality;)Landroidx/camera/video/FallbackStrategy;", __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.FallbackStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (quality);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='FallbackStrategy']/method[@name='lowerQualityOrHigherThan' and count(parameter)=1 and parameter[1][@type='androidx.camera.video.Quality']]"
		[Register ("lowerQualityOrHigherThan", "(Landroidx/camera/video/Quality;)Landroidx/camera/video/FallbackStrategy;", "")]
		public static unsafe global::AndroidX.Camera.Video.FallbackStrategy LowerQualityOrHigherThan (global::AndroidX.Camera.Video.Quality quality)
		{
			// Same pattern again, calling the static Java lowerQualityOrHigherThan.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((quality == null) ? IntPtr.Zero : quality.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("lowerQualityOrHigherThan.(Landroidx/camera/video/Quality;)Landroidx/camera/video/FallbackStrategy;", __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.FallbackStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (quality);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='FallbackStrategy']/method[@name='lowerQualityThan' and count(parameter)=1 and parameter[1][@type='androidx.camera.video.Quality']]"
		[Register ("lowerQualityThan", "(Landroidx/camera/video/Quality;)Landroidx/camera/video/FallbackStrategy;", "")]
		public static unsafe global::AndroidX.Camera.Video.FallbackStrategy LowerQualityThan (global::AndroidX.Camera.Video.Quality quality)
		{
			// Same pattern for the static Java lowerQualityThan. Whatever object Java returns is
			// wrapped without further checks.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((quality == null) ? IntPtr.Zero : quality.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("lowerQualityThan.(Landroidx/camera/video/Quality;)Landroidx/camera/video/FallbackStrategy;", __args);
				return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.FallbackStrategy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (quality);
			}
		}

	}
}
