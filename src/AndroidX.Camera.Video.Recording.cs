/*
 * Controls a running recording by forwarding pause, resume, stop, mute and close, along with the
 * closed and persistent queries, to the matching Java methods on the wrapped Recording object.
 * Each call is dispatched virtually on this instance's handle through the shared _members table.
 * The Java object holds all recording state, and the managed class stores none of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Camera.Video {

	[global::Android.Runtime.Register ("androidx/camera/video/Recording", DoNotGenerateAcw=true)]
	public sealed class Recording : global::Java.Lang.Object, global::Java.Lang.IAutoCloseable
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
		/// Wraps an existing Java Recording handle; being internal, it is not reachable by outside
		/// callers.
		/// </summary>
		internal Recording (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public unsafe bool IsClosed {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='Recording']/method[@name='isClosed' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isClosed", "()Z", "")]
			get {
				// Asks the Java object on every read; nothing is cached on the managed side, so
				// the value can change between reads.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isClosed.()Z", this, null);
			}
		}

		public unsafe bool IsPersistent {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='Recording']/method[@name='isPersistent' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isPersistent", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isPersistent.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='Recording']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "")]
		public unsafe void Close ()
		{
			// Calls the Java close method, which also fulfils IAutoCloseable; it is a separate
			// call from the Dispose inherited from Java.Lang.Object.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("close.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='Recording']/method[@name='mute' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("mute", "(Z)V", "")]
		public unsafe void Mute (bool enabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// One slot carrying the flag as a JNI boolean.
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("mute.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='Recording']/method[@name='pause' and count(parameter)=0]"
		[global::Android.Runtime.Register ("pause", "()V", "")]
		public unsafe void Pause ()
		{
			// There are no arguments, so the argument pointer passed is null.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("pause.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='Recording']/method[@name='resume' and count(parameter)=0]"
		[global::Android.Runtime.Register ("resume", "()V", "")]
		public unsafe void Resume ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("resume.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='Recording']/method[@name='stop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stop", "()V", "")]
		public unsafe void Stop ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("stop.()V", this, null);
		}

		/// <summary>
		/// Binds this type to the Java Recording class; each instance call above looks up its
		/// method here by name plus JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/Recording", typeof (Recording));
	}
}
