/*
 * Base peer for the abstract Java OutputOptions, exposing three getters as overridable properties:
 * DurationLimitMillis and FileSizeLimit as long, and Location as an Android Location. Managed
 * reads call the Java getter virtually through _members. Java calls into a managed override
 * through the n_ callbacks, which are reached by the handler names in each Register attribute and
 * backed by lazily built, cached delegates. Java objects of this type with no more specific
 * managed type are wrapped as OutputOptionsInvoker, because the abstract class itself cannot be
 * instantiated.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Camera.Video {

	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.camera.video']/class[@name='OutputOptions']"
	[global::Android.Runtime.Register ("androidx/camera/video/OutputOptions", DoNotGenerateAcw=true)]
	public abstract class OutputOptions : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the OutputOptions Java class. Each subclass keeps its own, so the getter keys
		/// here resolve against this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/OutputOptions", typeof (OutputOptions));

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>The <see cref="T:Java.Interop.JniPeerMembers" /> for this class.</summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>Construct a <see cref="T:AndroidX.Camera.Video.OutputOptions" /> from a JNI handle.</summary>
		/// <param name="javaReference">A <see cref="T:System.IntPtr" /> containing the managed instance's JNI object reference.</param>
		/// <param name="transfer">Whether this managed instance owns the JNI object reference and must Dispose() it.</param>
		protected OutputOptions (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate cache for Java-to-managed calls of getDurationLimitMillis. It stays null until
		/// GetGetDurationLimitMillisHandler first runs.
		/// </summary>
		static Delegate cb_getDurationLimitMillis;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register connector of DurationLimitMillis without a type, so it is looked
		/// up on this class.
		/// </summary>
		static Delegate GetGetDurationLimitMillisHandler ()
		{
			if (cb_getDurationLimitMillis == null)
				cb_getDurationLimitMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDurationLimitMillis);
			return cb_getDurationLimitMillis;
		}

		/// <summary>
		/// The handle is borrowed from the JNI frame, hence DoNotTransfer. The long result is
		/// returned directly, with no handle conversion.
		/// </summary>
		static long n_GetDurationLimitMillis (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.OutputOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DurationLimitMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so that a managed subclass can override it. The base getter calls the Java
		/// method virtually on this object's handle.
		/// </summary>
		public virtual unsafe long DurationLimitMillis {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='OutputOptions']/method[@name='getDurationLimitMillis' and count(parameter)=0]"
			[Register ("getDurationLimitMillis", "()J", "GetGetDurationLimitMillisHandler")]
			get {
			const string __id = "getDurationLimitMillis.()J";
				// InvokeVirtualInt64Method maps the Java long straight to a C# long. The argument
				// pointer is null because the getter takes no arguments.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate cb_getFileSizeLimit;
#pragma warning disable 0169
		static Delegate GetGetFileSizeLimitHandler ()
		{
			if (cb_getFileSizeLimit == null)
				cb_getFileSizeLimit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetFileSizeLimit);
			return cb_getFileSizeLimit;
		}

		static long n_GetFileSizeLimit (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.OutputOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FileSizeLimit;
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the same path as DurationLimitMillis, keyed by getFileSizeLimit and served to
		/// Java by n_GetFileSizeLimit.
		/// </summary>
		public virtual unsafe long FileSizeLimit {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='OutputOptions']/method[@name='getFileSizeLimit' and count(parameter)=0]"
			[Register ("getFileSizeLimit", "()J", "GetGetFileSizeLimitHandler")]
			get {
			const string __id = "getFileSizeLimit.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate cb_getLocation;
#pragma warning disable 0169
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocation);
			return cb_getLocation;
		}

		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.OutputOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the long results, an object result must become a new local reference before
			// it is returned to Java.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Location);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Locations.Location Location {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='OutputOptions']/method[@name='getLocation' and count(parameter)=0]"
			[Register ("getLocation", "()Landroid/location/Location;", "GetGetLocationHandler")]
			get {
			const string __id = "getLocation.()Landroid/location/Location;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the Location wrapper by
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	/// <summary>
	/// Concrete wrapper for Java OutputOptions objects with no more specific managed type. It adds
	/// no members and inherits every getter, so calls still dispatch virtually to the Java object.
	/// </summary>
	[global::Android.Runtime.Register ("androidx/camera/video/OutputOptions", DoNotGenerateAcw=true)]
	internal class OutputOptionsInvoker : global::AndroidX.Camera.Video.OutputOptions {

		/// <summary>
		/// Its own cache, so that ThresholdType reports OutputOptionsInvoker rather than
		/// OutputOptions.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/OutputOptions", typeof (OutputOptionsInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>Construct a <see cref="T:AndroidX.Camera.Video.OutputOptionsInvoker" /> from a JNI handle.</summary>
		/// <param name="handle">A <see cref="T:System.IntPtr" /> containing the managed instance's JNI object reference.</param>
		/// <param name="transfer">Whether this managed instance owns the JNI object reference and must Dispose() it.</param>
		public OutputOptionsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
