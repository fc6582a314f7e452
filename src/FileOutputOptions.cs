using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Camera.Video {

	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.camera.video']/class[@name='FileOutputOptions']"
	[global::Android.Runtime.Register ("androidx/camera/video/FileOutputOptions", DoNotGenerateAcw=true)]
	public sealed class FileOutputOptions : global::AndroidX.Camera.Video.OutputOptions {
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/FileOutputOptions", typeof (FileOutputOptions));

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

		/// <summary>Construct a <see cref="T:AndroidX.Camera.Video.FileOutputOptions" /> from a JNI handle.</summary>
		/// <param name="javaReference">A <see cref="T:System.IntPtr" /> containing the managed instance's JNI object reference.</param>
		/// <param name="transfer">Whether this managed instance owns the JNI object reference and must Dispose() it.</param>
		internal FileOutputOptions (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Java.IO.File File {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='FileOutputOptions']/method[@name='getFile' and count(parameter)=0]"
			[Register ("getFile", "()Ljava/io/File;", "")]
			get {
			const string __id = "getFile.()Ljava/io/File;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
