/*
 * Wraps the Java MediaStoreOutputOptions, a sealed OutputOptions subtype whose getters return a
 * collection Uri, a ContentResolver and ContentValues. Each property calls the matching Java
 * getter on this object's handle and wraps the returned local reference. Nothing is stored on the
 * managed side, so every read crosses into Java. Instances come only from Java handles wrapped
 * through the internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Camera.Video {

	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.camera.video']/class[@name='MediaStoreOutputOptions']"
	[global::Android.Runtime.Register ("androidx/camera/video/MediaStoreOutputOptions", DoNotGenerateAcw=true)]
	public sealed class MediaStoreOutputOptions : global::AndroidX.Camera.Video.OutputOptions {
		/// <summary>
		/// Lookup cache keyed by this class's JNI name, kept separate from the cache in
		/// OutputOptions so that getter keys resolve against this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/camera/video/MediaStoreOutputOptions", typeof (MediaStoreOutputOptions));

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='androidx.camera.video']/class[@name='MediaStoreOutputOptions']/field[@name='EMPTY_CONTENT_VALUES']"
		[Register ("EMPTY_CONTENT_VALUES")]
		public static global::Android.Content.ContentValues EmptyContentValues {
			get {
				// Reads the Java static EMPTY_CONTENT_VALUES field on every access and wraps the
				// local reference it returns. Nothing is cached here.
				return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (_members.StaticFields.GetObjectValue ("EMPTY_CONTENT_VALUES.Landroid/content/ContentValues;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>The <see cref="T:Java.Interop.JniPeerMembers" /> for this class.</summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java class handle and managed type
		/// to the Java.Lang.Object base for its dispatch checks.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>Construct a <see cref="T:AndroidX.Camera.Video.MediaStoreOutputOptions" /> from a JNI handle.</summary>
		/// <param name="javaReference">A <see cref="T:System.IntPtr" /> containing the managed instance's JNI object reference.</param>
		/// <param name="transfer">Whether this managed instance owns the JNI object reference and must Dispose() it.</param>
		internal MediaStoreOutputOptions (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Android.Net.Uri CollectionUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='MediaStoreOutputOptions']/method[@name='getCollectionUri' and count(parameter)=0]"
			[Register ("getCollectionUri", "()Landroid/net/Uri;", "")]
			get {
			const string __id = "getCollectionUri.()Landroid/net/Uri;";
				// The key must match the Java getter's name and signature exactly. The getter
				// takes no arguments, so null is passed for the argument pointer.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// TransferLocalRef gives the returned local reference to the new Uri wrapper.
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Android.Content.ContentResolver ContentResolver {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='MediaStoreOutputOptions']/method[@name='getContentResolver' and count(parameter)=0]"
			[Register ("getContentResolver", "()Landroid/content/ContentResolver;", "")]
			get {
			const string __id = "getContentResolver.()Landroid/content/ContentResolver;";
				// Same call-and-wrap path, keyed by getContentResolver.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Content.ContentResolver> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Android.Content.ContentValues ContentValues {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.camera.video']/class[@name='MediaStoreOutputOptions']/method[@name='getContentValues' and count(parameter)=0]"
			[Register ("getContentValues", "()Landroid/content/ContentValues;", "")]
			get {
			const string __id = "getContentValues.()Landroid/content/ContentValues;";
				// Same path again, keyed by getContentValues, with the local reference handed to
				// the ContentValues wrapper.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
