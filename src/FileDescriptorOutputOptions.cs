using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Camera.Video {

	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.camera.video']/class[@name='FileDescriptorOutputOptions']"
	[global::Android.Runtime.Register ("androidx/camera/video/FileDescriptorOutputOptions", DoNotGenerateAcw=true)]
	public sealed class FileDescriptorOutputOptions : global::AndroidX.Camera.Video.OutputOptions {
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/FileDescriptorOutputOptions", typeof (FileDescriptorOutputOptions));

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

		/// <summary>Construct a <see cref="T:AndroidX.Camera.Video.FileDescriptorOutputOptions" /> from a JNI handle.</summary>
		/// <param name="javaReference">A <see cref="T:System.IntPtr" /> containing the managed instance's JNI object reference.</param>
		/// <param name="transfer">Whether this managed instance owns the JNI object reference and must Dispose() it.</param>
		internal FileDescriptorOutputOptions (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Android.OS.ParcelFileDescriptor ParcelFileDescriptor {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='FileDescriptorOutputOptions']/method[@name='getParcelFileDescriptor' and count(parameter)=0]"
			[Register ("getParcelFileDescriptor", "()Landroid/os/ParcelFileDescriptor;", "")]
			get {
			const string __id = "getParcelFileDescriptor.()Landroid/os/ParcelFileDescriptor;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.OS.ParcelFileDescriptor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
