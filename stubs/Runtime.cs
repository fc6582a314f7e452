/*
 * Stand-in for the Android runtime that the bindings call (Android.Runtime, Java.Interop,
 * Java.Lang): a handle table plays the JVM's references, and calls dispatch to the Java side
 * in StandIn.Jvm by "name.signature". Only the members that src/ calls are here.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using StandIn.Jvm;

namespace Android.Runtime {

	[AttributeUsage (AttributeTargets.All)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) : this (name, "", "") {}

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	public struct JValue {
		internal IntPtr l;
		internal bool z;

		public JValue (IntPtr value)
		{
			l = value;
			z = false;
		}
	}

	public class XAPeerMembers : global::Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) {}

		/// <summary>
		/// The isInterface argument is ignored here; in Xamarin.Android it is passed on to
		/// JniPeerMembers.
		/// </summary>
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface) : base (jniPeerTypeName, managedPeerType) {}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate unchanged; Xamarin.Android wraps it so that a managed exception is
		/// caught and raised on the Java side, whereas here such an exception reaches the caller
		/// directly.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>The handle table: each reference is a key to a Java-side object, local or global.</summary>
	public static class JNIEnv {
		static readonly Dictionary<IntPtr, (object target, bool global)> references = new ();
		static readonly List<string> methodKeys = new ();
		static long lastHandle;

		public static int LocalReferenceCount {
			get {
				int count = 0;
				foreach (var entry in references.Values)
					if (!entry.global)
						count++;
				return count;
			}
		}

		internal static IntPtr NewReference (object target, bool global)
		{
			if (target == null)
				return IntPtr.Zero;
			var handle = new IntPtr (++lastHandle);
			references [handle] = (target, global);
			return handle;
		}

		internal static object Target (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			if (!references.TryGetValue (handle, out var entry))
				throw new ArgumentException ($"JNI reference 0x{handle:x} is not valid.");
			return entry.target;
		}

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				DeleteGlobalRef (handle);
		}

		static void Delete (IntPtr handle, bool global)
		{
			if (handle == IntPtr.Zero)
				return;
			if (!references.TryGetValue (handle, out var entry) || entry.global != global)
				throw new ArgumentException ($"0x{handle:x} is no {(global ? "global" : "local")} JNI reference.");
			references.Remove (handle);
		}

		public static void DeleteLocalRef (IntPtr handle) => Delete (handle, false);

		public static void DeleteGlobalRef (IntPtr handle) => Delete (handle, true);

		public static IntPtr NewGlobalRef (IntPtr handle) => NewReference (Target (handle), true);

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : NewReference (Target (value.Handle), false);

		public static IntPtr GetObjectClass (IntPtr handle) => NewReference (((JavaObject) Target (handle)).Class, false);

		public static string GetClassNameFromInstance (IntPtr handle) => ((JavaObject) Target (handle)).Class.Name.Replace ('/', '.');

		public static bool IsInstanceOf (IntPtr handle, IntPtr klass) => ((JavaObject) Target (handle)).Class.IsAssignableTo ((JavaClass) Target (klass));

		/// <summary>
		/// A missing method throws MissingMethodException here; Xamarin.Android raises
		/// Java.Lang.NoSuchMethodError.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr klass, string name, string signature)
		{
			string key = name + "." + signature;
			if (((JavaClass) Target (klass)).Find (key) == null)
				throw new MissingMethodException (key);
			if (!methodKeys.Contains (key))
				methodKeys.Add (key);
			return new IntPtr (methodKeys.IndexOf (key) + 1);
		}

		public static unsafe IntPtr CallObjectMethod (IntPtr handle, IntPtr methodId) => CallObjectMethod (handle, methodId, null);

		public static unsafe IntPtr CallObjectMethod (IntPtr handle, IntPtr methodId, JValue* args) =>
			NewReference (Call (handle, methodId, args), false);

		public static unsafe bool CallBooleanMethod (IntPtr handle, IntPtr methodId, JValue* args) => (bool) Call (handle, methodId, args);

		static unsafe object Call (IntPtr handle, IntPtr methodId, JValue* args)
		{
			string key = methodKeys [(int) methodId - 1];
			return JavaClass.Invoke ((JavaObject) Target (handle), key, JavaClass.Arguments (key, (global::Java.Interop.JniArgumentValue*) args));
		}
	}

	public static class JavaList<T> where T : class, IJavaObject {
		public static IntPtr ToLocalJniHandle (IList<T> items) => JavaCollection.ToLocalJniHandle ("java/util/ArrayList", items);

		/// <summary>
		/// Copies the items into a List&lt;T&gt; and releases the handle; Xamarin.Android returns a
		/// JavaList&lt;T&gt; that stays bound to the Java list, so here a change on one side is not
		/// seen on the other. JavaSet and JavaDictionary below copy the same way.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JavaCollection.FromJniHandle<T> (handle, transfer);
	}

	public static class JavaSet<T> where T : class, IJavaObject {
		/// <summary>
		/// Items are copied into a list object under a LinkedHashSet class name, so duplicates
		/// stay; a Java set keeps each item once.
		/// </summary>
		public static IntPtr ToLocalJniHandle (ICollection<T> items) => JavaCollection.ToLocalJniHandle ("java/util/LinkedHashSet", items);

		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JavaCollection.FromJniHandle<T> (handle, transfer);
	}

	public static class JavaDictionary<K, V> where K : class, IJavaObject where V : class, IJavaObject {
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var result = new Dictionary<K, V> ();
			foreach (var entry in ((JavaMapObject) JNIEnv.Target (handle)).Entries)
				result.Add (JavaCollection.Peer<K> (entry.Key), JavaCollection.Peer<V> (entry.Value));
			JNIEnv.Release (handle, transfer);
			return result;
		}
	}

	static class JavaCollection {
		internal static T Peer<T> (object target) where T : class, IJavaObject =>
			global::Java.Lang.Object.GetObject<T> (JNIEnv.NewReference (target, false), JniHandleOwnership.TransferLocalRef);

		internal static IntPtr ToLocalJniHandle<T> (string className, ICollection<T> items) where T : class, IJavaObject
		{
			if (items == null)
				return IntPtr.Zero;
			var list = new JavaListObject (className);
			foreach (var item in items)
				list.Items.Add (item == null ? null : JNIEnv.Target (item.Handle));
			return JNIEnv.NewReference (list, false);
		}

		internal static List<T> FromJniHandle<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			var result = new List<T> ();
			foreach (var item in ((JavaListObject) JNIEnv.Target (handle)).Items)
				result.Add (Peer<T> (item));
			JNIEnv.Release (handle, transfer);
			return result;
		}
	}
}

namespace Java.Interop {

	public interface IJavaPeerable {
		JniObjectReference PeerReference { get; }
	}

	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	public struct JniArgumentValue {
		internal IntPtr l;
		internal bool z;

		public JniArgumentValue (IntPtr value)
		{
			l = value;
			z = false;
		}

		public JniArgumentValue (bool value)
		{
			l = IntPtr.Zero;
			z = value;
		}
	}

	public sealed class JniType {
		internal JniType (JavaClass javaClass)
		{
			Class = javaClass;
			PeerReference = new JniObjectReference (global::Android.Runtime.JNIEnv.NewReference (javaClass, true));
		}

		internal JavaClass Class { get; }
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (JavaClass.ForName (jniPeerTypeName));
			ManagedPeerType = managedPeerType;
			StaticFields = new JniStaticFields (JniPeerType.Class);
			StaticMethods = new JniStaticMethods (JniPeerType.Class);
			InstanceMethods = new JniInstanceMethods ();
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniStaticFields StaticFields { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceMethods InstanceMethods { get; }
	}

	public sealed class JniStaticFields {
		readonly JavaClass javaClass;

		internal JniStaticFields (JavaClass javaClass)
		{
			this.javaClass = javaClass;
		}

		public JniObjectReference GetObjectValue (string encodedMember) =>
			Reference (javaClass.Fields [encodedMember]);

		internal static JniObjectReference Reference (object target) =>
			new JniObjectReference (global::Android.Runtime.JNIEnv.NewReference (target, false));
	}

	public sealed class JniStaticMethods {
		readonly JavaClass javaClass;

		internal JniStaticMethods (JavaClass javaClass)
		{
			this.javaClass = javaClass;
		}

		unsafe object Invoke (string encodedMember, JniArgumentValue* args)
		{
			var method = javaClass.Find (encodedMember) ?? throw new MissingMethodException (encodedMember);
			return method (null, JavaClass.Arguments (encodedMember, args));
		}

		public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* args) =>
			JniStaticFields.Reference (Invoke (encodedMember, args));

		public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* args) => (bool) Invoke (encodedMember, args);
	}

	/// <summary>Instance calls dispatch on the Java object's own class, as a virtual call does.</summary>
	public sealed class JniInstanceMethods {
		unsafe object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* args) =>
			JavaClass.Invoke ((JavaObject) global::Android.Runtime.JNIEnv.Target (self.PeerReference.Handle), encodedMember, JavaClass.Arguments (encodedMember, args));

		public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* args) =>
			JniStaticFields.Reference (Invoke (encodedMember, self, args));

		public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* args) => (long) Invoke (encodedMember, self, args);

		public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* args) =>
			JniStaticFields.Reference (Invoke (encodedMember, self, args));

		public unsafe bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* args) => (bool) Invoke (encodedMember, self, args);

		public unsafe void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* args) => Invoke (encodedMember, self, args);
	}
}

namespace Java.Lang {

	public interface IAutoCloseable : global::Android.Runtime.IJavaObject {
		void Close ();
	}

	public class Object : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;

		/// <summary>Gives a managed class of the caller's own a Java-side object of its own class.</summary>
		protected Object ()
		{
			var target = new JavaObject (JavaClass.ForManagedType (GetType ()));
			Handle = global::Android.Runtime.JNIEnv.NewReference (target, true);
			target.Peer = this;
		}

		protected Object (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			Handle = global::Android.Runtime.JNIEnv.NewGlobalRef (handle);
			global::Android.Runtime.JNIEnv.Release (handle, transfer);
			((JavaObject) global::Android.Runtime.JNIEnv.Target (Handle)).Peer ??= this;
		}

		public IntPtr Handle { get; private set; }

		public global::Java.Interop.JniObjectReference PeerReference => new global::Java.Interop.JniObjectReference (Handle);

		/// <summary>
		/// Always null in this stub; Xamarin.Android's Java.Lang.Object returns the peer members of
		/// java/lang/Object.
		/// </summary>
		public virtual global::Java.Interop.JniPeerMembers JniPeerMembers => null;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType ();

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) where T : class, global::Android.Runtime.IJavaObject =>
			GetObject<T> (handle, transfer);

		/// <summary>
		/// Returns the peer that already stands for the Java object when it is a T; else makes one,
		/// through the invoker for an interface or an abstract class.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) where T : class, global::Android.Runtime.IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (((JavaObject) global::Android.Runtime.JNIEnv.Target (handle)).Peer is T peer) {
				global::Android.Runtime.JNIEnv.Release (handle, transfer);
				return peer;
			}
			// The managed type comes from T alone; Xamarin.Android looks up the type registered
			// for the Java object's runtime class, walking its super classes, and uses T or its
			// invoker only when none fits.
			var type = typeof (T);
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<global::Android.Runtime.RegisterAttribute> ().Connector, true);
			else if (type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker", true);
			return (T) Activator.CreateInstance (type, AnyInstance, null, new object [] { handle, transfer }, null);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			var target = (JavaObject) global::Android.Runtime.JNIEnv.Target (Handle);
			if (target.Peer == this)
				target.Peer = null;
			global::Android.Runtime.JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		public override string ToString () => global::Android.Runtime.JNIEnv.Target (Handle)?.ToString ();
	}
}
