/*
 * Exposes the fixed video quality levels stored as static fields on the Java Quality class. Each
 * property access reads its field through JNI again and wraps the returned reference as a managed
 * object. Every lookup goes through the shared _members table, which also supplies the class
 * handle and managed type that the Java.Lang.Object base uses.
 */
using System;
using AndroidX.Camera.Core;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Camera.Video {

	[global::Android.Runtime.Register ("androidx/camera/video/Quality", DoNotGenerateAcw=true)]
	public class Quality : global::Java.Lang.Object
	{
		[global::Android.Runtime.Register ("FHD")]
		public static global::AndroidX.Camera.Video.Quality Fhd {
			// Reads the static field by name plus JNI type descriptor, then passes the local
			// reference to GetObject with TransferLocalRef so the wrapper takes it over; the other
			// five levels repeat this with their own field names.
			get { return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.Quality> (_members.StaticFields.GetObjectValue ("FHD.Landroidx/camera/video/Quality;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("HD")]
		public static global::AndroidX.Camera.Video.Quality Hd {
			get { return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.Quality> (_members.StaticFields.GetObjectValue ("HD.Landroidx/camera/video/Quality;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("HIGHEST")]
		public static global::AndroidX.Camera.Video.Quality Highest {
			get { return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.Quality> (_members.StaticFields.GetObjectValue ("HIGHEST.Landroidx/camera/video/Quality;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("LOWEST")]
		public static global::AndroidX.Camera.Video.Quality Lowest {
			get { return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.Quality> (_members.StaticFields.GetObjectValue ("LOWEST.Landroidx/camera/video/Quality;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("SD")]
		public static global::AndroidX.Camera.Video.Quality Sd {
			get { return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.Quality> (_members.StaticFields.GetObjectValue ("SD.Landroidx/camera/video/Quality;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("UHD")]
		public static global::AndroidX.Camera.Video.Quality Uhd {
			get { return global::Java.Lang.Object.GetObject<global::AndroidX.Camera.Video.Quality> (_members.StaticFields.GetObjectValue ("UHD.Landroidx/camera/video/Quality;").Handle, JniHandleOwnership.TransferLocalRef); }
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, pairing the Java class handle
		/// with this managed type for the base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether the wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected Quality (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Binds this managed type to the Java class name; every field read and handle property
		/// above resolves through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/Quality", typeof (Quality));
	}
}
