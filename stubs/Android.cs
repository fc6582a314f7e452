/*
 * Stand-in for the Android and camera core bindings that src/ uses: each managed class wraps a
 * Java-side object of StandIn.Jvm, and a public constructor is there only where an app hands
 * one in.
 */
using System;
using Android.Runtime;
using Java.Interop;
using StandIn.Jvm;

namespace Android.Util {

	public class Size : global::Java.Lang.Object {
		protected Size (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public Size (int width, int height) : base (JNIEnv.NewReference (new SizeObject (width, height), false), JniHandleOwnership.TransferLocalRef) {}

		public int Width => ((SizeObject) JNIEnv.Target (Handle)).Width;

		public int Height => ((SizeObject) JNIEnv.Target (Handle)).Height;
	}
}

namespace Java.IO {

	public class File : global::Java.Lang.Object {
		protected File (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public File (string pathname) : base (JNIEnv.NewReference (new JavaObject ("java/io/File", pathname), false), JniHandleOwnership.TransferLocalRef) {}
	}
}

namespace Android.OS {

	public class ParcelFileDescriptor : global::Java.Lang.Object {
		protected ParcelFileDescriptor (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// The int is only written into the object's text and no descriptor is adopted or owned;
		/// Android has no public constructor taking an int and adopts one through
		/// ParcelFileDescriptor.adoptFd.
		/// </summary>
		public ParcelFileDescriptor (int fd) : base (JNIEnv.NewReference (new JavaObject ("android/os/ParcelFileDescriptor", $"{{ParcelFileDescriptor: fd={fd}}}"), false), JniHandleOwnership.TransferLocalRef) {}
	}
}

namespace Android.Net {

	public class Uri : global::Java.Lang.Object {
		protected Uri (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public static Uri Parse (string uriString) => new Uri (JNIEnv.NewReference (new JavaObject ("android/net/Uri", uriString), false), JniHandleOwnership.TransferLocalRef);
	}
}

namespace Android.Content {

	public class ContentValues : global::Java.Lang.Object {
		protected ContentValues (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public ContentValues () : base (JNIEnv.NewReference (new JavaObject ("android/content/ContentValues", "{}"), false), JniHandleOwnership.TransferLocalRef) {}
	}

	public class ContentResolver : global::Java.Lang.Object {
		protected ContentResolver (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Android's ContentResolver is abstract and its constructor takes a Context; this stub
		/// needs no context and resolves nothing.
		/// </summary>
		public ContentResolver () : base (JNIEnv.NewReference (new JavaObject ("android/content/ContentResolver", "ContentResolver"), false), JniHandleOwnership.TransferLocalRef) {}
	}
}

namespace Android.Locations {

	public class Location : global::Java.Lang.Object {
		protected Location (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public Location (string provider) : base (JNIEnv.NewReference (new JavaObject ("android/location/Location", $"Location[{provider}]"), false), JniHandleOwnership.TransferLocalRef) {}
	}
}

namespace AndroidX.Camera.Core {

	/// <summary>
	/// The interface declares no members here, unlike the AndroidX CameraInfo, which has many, such
	/// as getSensorRotationDegrees.
	/// </summary>
	[Register ("androidx/camera/core/CameraInfo", "", "AndroidX.Camera.Core.ICameraInfoInvoker")]
	public interface ICameraInfo : IJavaObject, IDisposable, IJavaPeerable {
	}

	[Register ("androidx/camera/core/CameraInfo", DoNotGenerateAcw=true)]
	internal class ICameraInfoInvoker : global::Java.Lang.Object, ICameraInfo {
		public ICameraInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("androidx/camera/core/DynamicRange", DoNotGenerateAcw=true)]
	public class DynamicRange : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/core/DynamicRange", typeof (DynamicRange));

		protected DynamicRange (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[Register ("SDR")]
		public static DynamicRange Sdr => GetObject<DynamicRange> (_members.StaticFields.GetObjectValue ("SDR.Landroidx/camera/core/DynamicRange;").Handle, JniHandleOwnership.TransferLocalRef);

		[Register ("HLG_10_BIT")]
		public static DynamicRange Hlg10Bit => GetObject<DynamicRange> (_members.StaticFields.GetObjectValue ("HLG_10_BIT.Landroidx/camera/core/DynamicRange;").Handle, JniHandleOwnership.TransferLocalRef);
	}
}
