/*
 * Stand-in for the JVM behind the bindings: Java classes registered by JNI name, with super
 * class, interfaces, static fields and methods keyed "name.signature", and the Java objects
 * that handles in Android.Runtime.JNIEnv refer to. A managed class of the caller's own gets a
 * Java class whose methods call back into it through the connectors of its [Register]s.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace StandIn.Jvm {

	public delegate object JavaMethod (JavaObject self, object [] args);

	public class JavaObject {
		readonly string text;

		public JavaObject (string className, string text = null) : this (JavaClass.ForName (className), text) {}

		public JavaObject (JavaClass javaClass, string text = null)
		{
			Class = javaClass;
			this.text = text;
		}

		public JavaClass Class { get; }

		/// <summary>The managed object that stands for this Java object, if one was made.</summary>
		internal global::Java.Lang.Object Peer { get; set; }

		public override string ToString () => text ?? $"{Class.Name.Replace ('/', '.')}@{GetHashCode ():x}";
	}

	public class JavaListObject : JavaObject {
		public JavaListObject (string className, IEnumerable<object> items = null) : base (className)
		{
			Items = new List<object> (items ?? Array.Empty<object> ());
		}

		public List<object> Items { get; }

		public override string ToString () => "[" + string.Join (", ", Items) + "]";
	}

	public class JavaMapObject : JavaObject {
		public JavaMapObject () : base ("java/util/LinkedHashMap") {}

		public Dictionary<object, object> Entries { get; } = new ();
	}

	public class SizeObject : JavaObject {
		public SizeObject (int width, int height) : base ("android/util/Size", $"{width}x{height}")
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }
	}

	public sealed class JavaClass {
		static readonly Dictionary<string, JavaClass> classes = new ();
		static readonly Dictionary<Type, JavaClass> managedClasses = new ();
		readonly JavaClass [] interfaces;

		static JavaClass ()
		{
			JavaLibrary.Define ();
		}

		JavaClass (string name, JavaClass super, JavaClass [] interfaces)
		{
			Name = name;
			Super = super;
			this.interfaces = interfaces;
		}

		public string Name { get; }
		public JavaClass Super { get; }
		public Dictionary<string, object> Fields { get; } = new ();
		public Dictionary<string, JavaMethod> Methods { get; } = new ();

		public static JavaClass Define (string name, string super = "java/lang/Object", params string [] interfaces)
		{
			var superClass = super == null ? null : ForName (super);
			var javaClass = new JavaClass (name, superClass, Array.ConvertAll (interfaces, ForName));
			classes.Add (name, javaClass);
			return javaClass;
		}

		public static JavaClass ForName (string name) =>
			classes.TryGetValue (name, out var javaClass) ? javaClass : throw new TypeLoadException ($"No Java class {name}.");

		/// <summary>Looks a method up in this class, then its super classes, then its interfaces.</summary>
		public JavaMethod Find (string key)
		{
			if (Methods.TryGetValue (key, out var method))
				return method;
			method = Super?.Find (key);
			foreach (var iface in interfaces)
				method ??= iface.Find (key);
			return method;
		}

		public bool IsAssignableTo (JavaClass other) =>
			this == other || (Super?.IsAssignableTo (other) ?? false) || Array.Exists (interfaces, i => i.IsAssignableTo (other));

		public static object Invoke (JavaObject self, string key, params object [] args) =>
			(self.Class.Find (key) ?? throw new MissingMethodException (key)) (self, args);

		/// <summary>Reads the arguments as the signature in the key types them: a boolean or a reference.</summary>
		internal static unsafe object [] Arguments (string key, global::Java.Interop.JniArgumentValue* args)
		{
			var result = new List<object> ();
			for (int i = key.IndexOf ('(') + 1; key [i] != ')'; i++) {
				int n = result.Count;
				if (key [i] == 'Z') {
					result.Add (args [n].z);
					continue;
				}
				result.Add (JNIEnv.Target (args [n].l));
				if (key [i] == 'L')
					i = key.IndexOf (';', i);
			}
			return result.ToArray ();
		}

		/// <summary>
		/// The Java class of a managed class of the caller's own: the Java interfaces it implements,
		/// with each interface method that the managed class implements calling back through its
		/// connector. The others fall through to the interface's default.
		/// </summary>
		internal static JavaClass ForManagedType (Type type)
		{
			if (managedClasses.TryGetValue (type, out var javaClass))
				return javaClass;
			var names = new List<string> ();
			foreach (var iface in type.GetInterfaces ()) {
				var register = iface.GetCustomAttribute<RegisterAttribute> ();
				if (register != null && classes.ContainsKey (register.Name))
					names.Add (register.Name);
			}
			javaClass = Define (type.FullName.Replace ('.', '/'), "java/lang/Object", names.ToArray ());
			foreach (var iface in type.GetInterfaces ()) {
				if (iface.GetCustomAttribute<RegisterAttribute> () == null)
					continue;
				var map = type.GetInterfaceMap (iface);
				for (int i = 0; i < map.InterfaceMethods.Length; i++) {
					var register = map.InterfaceMethods [i].GetCustomAttribute<RegisterAttribute> ();
					if (register == null || map.TargetMethods [i].DeclaringType == iface)
						continue;
					var connector = register.Connector.Split (':');
					var handlerType = connector.Length > 1 ? Type.GetType (connector [1], true) : iface;
					var handler = handlerType.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
					javaClass.Methods [register.Name + "." + register.Signature] = Connector (handler);
				}
			}
			managedClasses.Add (type, javaClass);
			return javaClass;
		}

		/// <summary>Calls the handler's delegate with (jnienv, this handle, argument handles), as JNI calls a native method.</summary>
		static JavaMethod Connector (MethodInfo handler) => (self, args) => {
			var marshal = (Delegate) handler.Invoke (null, null);
			var values = new object [args.Length + 2];
			values [0] = IntPtr.Zero;
			values [1] = JNIEnv.NewReference (self, false);
			for (int i = 0; i < args.Length; i++)
				values [i + 2] = args [i] is bool b ? b : JNIEnv.NewReference (args [i], false);
			try {
				var result = marshal.Method.Invoke (marshal.Target, BindingFlags.DoNotWrapExceptions, null, values, null);
				if (result is not IntPtr handle)
					return result;
				var target = JNIEnv.Target (handle);
				JNIEnv.DeleteLocalRef (handle);
				return target;
			} finally {
				for (int i = 1; i < values.Length; i++)
					if (values [i] is IntPtr reference)
						JNIEnv.DeleteLocalRef (reference);
			}
		};
	}
}
