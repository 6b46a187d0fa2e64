// Stand-in for the Java VM under Xamarin.Android: Java objects behind a table of references, Java-side
// classes found by [JavaClass] in the loaded assemblies, calls by "name.signature", and calls on managed
// objects through the [Register] connector of the method, as the real runtime makes them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>
	/// Marks a Java-side class (a JavaVMObject subclass) with its JNI name and the Java interfaces it
	/// implements.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute(string name, params string[] interfaces)
		{
			Name = name;
			Interfaces = interfaces;
		}

		public string Name { get; }

		public string[] Interfaces { get; }
	}

	/// <summary>
	/// Marks a Java-side method, constructor ("&lt;init&gt;.sig") or static field by "name.signature".
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class JavaMemberAttribute : Attribute
	{
		public JavaMemberAttribute(string nameAndSignature) => NameAndSignature = nameAndSignature;

		public string NameAndSignature { get; }
	}

	/// <summary>
	/// One Java object. A subclass is a Java-side class; a plain one is the Java object of a managed
	/// class (an Android stand-in or an app class implementing a bound interface).
	/// </summary>
	public class JavaVMObject
	{
		public JavaVMObject() => ClassName = GetType().GetCustomAttribute<JavaClassAttribute>()?.Name ?? "java/lang/Object";

		internal JavaVMObject(string className) => ClassName = className;

		public string ClassName { get; }

		public IJavaObject Peer { get; internal set; }

		public object Call(string nameAndSignature, params object[] args) => JavaVM.Call(this, nameAndSignature, args);
	}

	sealed class JavaVMClass : JavaVMObject
	{
		internal JavaVMClass(string name) : base("java/lang/Class") => Name = name;

		internal string Name { get; }
	}

	/// <summary>
	/// The VM: references, classes and calls. Java values are bool, int, long, string (java.lang.String),
	/// JavaVMObject or null.
	/// </summary>
	public static class JavaVM
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
		static readonly object sync = new object();
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
		static readonly Dictionary<string, Type> javaClasses = new Dictionary<string, Type>(), registered = new Dictionary<string, Type>();
		static readonly Dictionary<string, JavaVMClass> classObjects = new Dictionary<string, JavaVMClass>();
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
		static readonly List<string> methodIds = new List<string>();
		static readonly ConcurrentDictionary<(Type, string), MemberInfo> members = new ConcurrentDictionary<(Type, string), MemberInfo>();
		static readonly ConcurrentDictionary<(Type, string), Delegate> connectors = new ConcurrentDictionary<(Type, string), Delegate>();
		static long lastHandle;

		/// <summary>
		/// Loads an assembly of Java-side classes (as a class path entry), e.g. "Belvitia".
		/// </summary>
		public static void Load(string assemblyName) => Assembly.Load(assemblyName);

		public static IntPtr NewRef(object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (sync)
			{
				var handle = new IntPtr(++lastHandle);
				refs.Add(handle, value);
				return handle;
			}
		}

		public static object Resolve(IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (sync)
				return refs.TryGetValue(handle, out var value) ? value : throw new ArgumentException($"JNI reference 0x{handle:x} is not valid.", nameof(handle));
		}

		internal static void DeleteRef(IntPtr handle)
		{
			lock (sync)
				refs.Remove(handle);
		}

		internal static void Release(IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				DeleteRef(handle);
		}

		/// <summary>
		/// The Java object of a managed peer, for Java-side code given a managed object.
		/// </summary>
		public static JavaVMObject ObjectOf(IJavaObject peer) => (JavaVMObject)Resolve(peer.Handle);

		/// <summary>
		/// Java's "new": the Java-side class registered under the name, or a plain object when none is.
		/// </summary>
		public static JavaVMObject NewObject(string className, string signature, params object[] args)
		{
			var o = Alloc(className);
			Call(o, "<init>." + signature, args);
			return o;
		}

		internal static JavaVMObject Alloc(string className)
		{
			var type = JavaClass(className);
			return type == null ? new JavaVMObject(className) : (JavaVMObject)Activator.CreateInstance(type, true);
		}

		static Type JavaClass(string className)
		{
			lock (sync)
			{
				Scan();
				return javaClasses.GetValueOrDefault(className);
			}
		}

		// Runs each new assembly's __TypeRegistrations and records its Java-side classes and [Register]
		// classes, as the host does when it loads an assembly.
		static void Scan()
		{
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (a.IsDynamic || !scanned.Add(a) || (a != typeof(JavaVM).Assembly && !a.GetReferencedAssemblies().Any(n => n.Name == "Android")))
					continue;
				foreach (var t in a.GetTypes())
				{
					if (t.GetCustomAttribute<JavaClassAttribute>(false) is { } c)
						javaClasses.TryAdd(c.Name, t);
					else if (!t.IsInterface && t.GetCustomAttribute<RegisterAttribute>() is { } r)
						registered.TryAdd(r.Name, t);
				}
				a.GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages")?.Invoke(null, null);
			}
		}

		internal static JavaVMClass ClassObject(string name)
		{
			lock (sync)
			{
				if (!classObjects.TryGetValue(name, out var c))
					classObjects.Add(name, c = new JavaVMClass(name));
				return c;
			}
		}

		internal static bool IsInstanceOf(JavaVMObject o, string className)
		{
			if (className == "java/lang/Object" || o.ClassName == className)
				return true;
			for (var t = o.GetType(); t != typeof(JavaVMObject); t = t.BaseType)
				if (t.GetCustomAttribute<JavaClassAttribute>(false) is { } c && (c.Name == className || c.Interfaces.Contains(className)))
					return true;
			return o.Peer != null && Supertypes(o.Peer.GetType()).Any(t => t.GetCustomAttribute<RegisterAttribute>()?.Name == className);
		}

		static IEnumerable<Type> Supertypes(Type type)
		{
			for (var t = type; t != null; t = t.BaseType)
				yield return t;
			foreach (var i in type.GetInterfaces())
				yield return i;
		}

		internal static IntPtr MethodId(string nameAndSignature)
		{
			lock (sync)
			{
				int i = methodIds.IndexOf(nameAndSignature);
				if (i < 0)
					methodIds.Add(nameAndSignature);
				return new IntPtr(i < 0 ? methodIds.Count : i + 1);
			}
		}

		internal static string MethodName(IntPtr methodId)
		{
			lock (sync)
				return methodIds[(int)methodId - 1];
		}

		/// <summary>
		/// Calls a method on a Java object with Java values: a Java-side class runs its [JavaMember]
		/// method; a managed object's Java object calls the connector's handler of its [Register] method.
		/// </summary>
		public static object Call(JavaVMObject target, string nameAndSignature, params object[] args)
		{
			if (target.GetType() == typeof(JavaVMObject))
				return nameAndSignature.StartsWith("<init>.") ? null : CallManaged(target, nameAndSignature, args);
			if (Member(target.GetType(), nameAndSignature) is MethodInfo m)
				return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			return nameAndSignature == "<init>.()V" ? null : throw new MissingMethodException(target.ClassName, nameAndSignature);
		}

		static object CallManaged(JavaVMObject target, string nameAndSignature, object[] args)
		{
			var handler = Connector((target.Peer ?? throw new MissingMethodException(target.ClassName, nameAndSignature)).GetType(), nameAndSignature);
			var types = Parameters(nameAndSignature, out var returnType);
			var native = new object[args.Length + 2];
			native[0] = IntPtr.Zero;
			native[1] = NewRef(target);
			for (int i = 0; i < args.Length; i++)
				native[i + 2] = types[i][0] is 'L' or '[' ? NewRef(args[i]) : args[i];
			try
			{
				var result = handler.Method.Invoke(handler.Target, BindingFlags.DoNotWrapExceptions, null, native, null);
				if (returnType[0] is not ('L' or '['))
					return result;
				var value = Resolve((IntPtr)result);
				DeleteRef((IntPtr)result);
				return value;
			}
			finally
			{
				// The Java caller's frame ends: the local references made for the call go.
				foreach (var n in native.Skip(1))
					if (n is IntPtr h)
						DeleteRef(h);
			}
		}

		/// <summary>
		/// A call from managed code with JNI arguments (JniArgumentValue or JValue); an object result
		/// is a new local reference.
		/// </summary>
		internal static unsafe object Invoke(IntPtr self, string nameAndSignature, long* args)
		{
			var types = Parameters(nameAndSignature, out var returnType);
			var values = new object[types.Count];
			for (int i = 0; i < values.Length; i++)
				values[i] = types[i][0] switch { 'Z' => args[i] != 0, 'J' => args[i], 'L' or '[' => Resolve((IntPtr)args[i]), _ => (int)args[i] };
			var result = Call((JavaVMObject)Resolve(self), nameAndSignature, values);
			return returnType[0] is 'L' or '[' ? NewRef(result) : result;
		}

		static List<string> Parameters(string nameAndSignature, out string returnType)
		{
			var types = new List<string>();
			int i = nameAndSignature.IndexOf('(') + 1;
			while (nameAndSignature[i] != ')')
			{
				int start = i;
				while (nameAndSignature[i] == '[')
					i++;
				i = nameAndSignature[i] == 'L' ? nameAndSignature.IndexOf(';', i) + 1 : i + 1;
				types.Add(nameAndSignature.Substring(start, i - start));
			}
			returnType = nameAndSignature.Substring(i + 1);
			return types;
		}

		static MemberInfo Member(Type type, string nameAndSignature) => members.GetOrAdd((type, nameAndSignature), key =>
		{
			for (var t = key.Item1; t != null; t = t.BaseType)
				foreach (var m in t.GetMembers(All))
					if (m.GetCustomAttribute<JavaMemberAttribute>()?.NameAndSignature == key.Item2)
						return m;
			return null;
		});

		internal static object GetStatic(string className, string nameAndSignature)
		{
			var type = JavaClass(className);
			return (type == null ? null : Member(type, nameAndSignature)) switch
			{
				FieldInfo f => f.GetValue(null),
				PropertyInfo p => p.GetValue(null),
				_ => throw new MissingFieldException(className, nameAndSignature),
			};
		}

		// The handler the connector names ("GetXHandler" on the method's type, or "GetXHandler:Type, Assembly").
		static Delegate Connector(Type type, string nameAndSignature) => connectors.GetOrAdd((type, nameAndSignature), key =>
		{
			int dot = key.Item2.IndexOf('.');
			string name = key.Item2.Substring(0, dot), signature = key.Item2.Substring(dot + 1);
			foreach (var t in Supertypes(key.Item1))
				foreach (var m in t.GetMethods(All))
					if (m.GetCustomAttribute<RegisterAttribute>() is { } r && r.Name == name && r.Signature == signature && !string.IsNullOrEmpty(r.Connector))
					{
						var parts = r.Connector.Split(':', 2);
						var handlerType = parts.Length > 1 ? Type.GetType(parts[1], true) : t;
						return (Delegate)handlerType.GetMethod(parts[0], All).Invoke(null, null);
					}
			throw new MissingMethodException(key.Item1.FullName, key.Item2);
		});

		internal static IntPtr NewPeer(IJavaObject peer)
		{
			var type = peer.GetType();
			var name = type.GetCustomAttribute<RegisterAttribute>()?.Name ?? type.Namespace?.ToLowerInvariant().Replace('.', '/') + "/" + type.Name;
			return NewRef(new JavaVMObject(name) { Peer = peer });
		}

		internal static IntPtr Attach(IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
		{
			var o = (JavaVMObject)Resolve(handle);
			o.Peer ??= peer;
			var global = NewRef(o);
			Release(handle, transfer);
			return global;
		}

		internal static void Detach(IJavaObject peer, IntPtr handle)
		{
			if (Resolve(handle) is JavaVMObject o && o.Peer == peer)
				o.Peer = null;
			DeleteRef(handle);
		}

		/// <summary>
		/// The object's peer when it fits the target, else a new wrapper: the managed type its Java class
		/// maps to (the __TypeRegistrations tables, then [Register]) when that fits the target, else the
		/// target (for an interface, the Invoker its [Register] names).
		/// </summary>
		internal static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type target)
		{
			if (handle == IntPtr.Zero)
				return null;
			var o = (JavaVMObject)Resolve(handle);
			var peer = o.Peer;
			if (!target.IsInstanceOfType(peer))
			{
				Type type;
				lock (sync)
				{
					Scan();
					type = TypeManager.GetJavaToManagedType(o.ClassName) ?? registered.GetValueOrDefault(o.ClassName);
				}
				if (type == null || !target.IsAssignableFrom(type))
					type = target;
				if (type.IsInterface)
					type = type.Assembly.GetType(type.GetCustomAttribute<RegisterAttribute>().Connector, true);
				peer = (IJavaObject)Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DoNotWrapExceptions, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
			}
			Release(handle, transfer);
			return peer;
		}
	}
}
