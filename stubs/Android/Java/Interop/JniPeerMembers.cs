// Stand-in for Java.Interop's peer members, references and argument values as Xamarin.Android's
// bindings use them: a bound class's constructors, methods and static fields reached by
// "name.signature" on the Java VM stand-in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference
	{
		internal JniObjectReference(IntPtr handle) => Handle = handle;

		public IntPtr Handle { get; }
	}

	/// <summary>
	/// Every value is widened into one long, which JavaVM.Invoke reads back by the signature's type
	/// letter. Only bool, int and handle constructors exist here, unlike Java.Interop's struct,
	/// which also takes long, float, double, char, short, byte and object references.
	/// </summary>
	public struct JniArgumentValue
	{
		internal long value;

		public JniArgumentValue(bool value) => this.value = value ? 1 : 0;

		public JniArgumentValue(int value) => this.value = value;

		public JniArgumentValue(IntPtr value) => this.value = (long)value;
	}

	public sealed class JniType
	{
		internal JniType(string name) => PeerReference = new JniObjectReference(JavaVM.NewRef(JavaVM.ClassObject(name)));

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers
	{
		JniType peerType;

		public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods(this);
			StaticFields = new JniStaticFields(this);
		}

		public string JniPeerTypeName { get; }

		public Type ManagedPeerType { get; }

		public JniType JniPeerType => peerType ??= new JniType(JniPeerTypeName);

		public JniInstanceMethods InstanceMethods { get; }

		public JniStaticFields StaticFields { get; }

		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods(JniPeerMembers members) => this.members = members;

			/// <summary>
			/// Allocates the Java object of the bound class; FinishCreateInstance runs its constructor.
			/// </summary>
			public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) =>
				new JniObjectReference(JavaVM.NewRef(JavaVM.Alloc(members.JniPeerTypeName)));

			public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) =>
				JavaVM.Invoke(self.PeerReference.Handle, "<init>." + constructorSignature, (long*)parameters);

			public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				JavaVM.Invoke(self.PeerReference.Handle, encodedMember, (long*)parameters);

			public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				(bool)JavaVM.Invoke(self.PeerReference.Handle, encodedMember, (long*)parameters);

			public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				(int)JavaVM.Invoke(self.PeerReference.Handle, encodedMember, (long*)parameters);

			public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) =>
				new JniObjectReference((IntPtr)JavaVM.Invoke(self.PeerReference.Handle, encodedMember, (long*)parameters));
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields(JniPeerMembers members) => this.members = members;

			public JniObjectReference GetObjectValue(string encodedMember) =>
				new JniObjectReference(JavaVM.NewRef(JavaVM.GetStatic(members.JniPeerTypeName, encodedMember)));
		}
	}

	/// <summary>
	/// Java class name to managed type tables, filled by each assembly's __TypeRegistrations.
	/// </summary>
	public static class TypeManager
	{
		static readonly Dictionary<string, List<Converter<string, Type?>>> lookups = new Dictionary<string, List<Converter<string, Type?>>>();

		public static void RegisterPackages(string[] packages, Converter<string, Type?>[] lookups)
		{
			lock (TypeManager.lookups)
				for (int i = 0; i < packages.Length; i++)
				{
					if (!TypeManager.lookups.TryGetValue(packages[i], out var list))
						TypeManager.lookups.Add(packages[i], list = new List<Converter<string, Type?>>());
					list.Add(lookups[i]);
				}
		}

		/// <summary>
		/// The managed type name of a "java/name:Managed.Type" entry, or null.
		/// </summary>
		public static string? LookupTypeMapping(string[] mappings, string javaType) =>
			mappings.FirstOrDefault(m => m.StartsWith(javaType + ":", StringComparison.Ordinal))?.Substring(javaType.Length + 1);

		internal static Type? GetJavaToManagedType(string className)
		{
			int slash = className.LastIndexOf('/');
			List<Converter<string, Type?>> list;
			lock (lookups)
				if (slash < 0 || !lookups.TryGetValue(className.Substring(0, slash), out list))
					return null;
			return list.Select(lookup => lookup(className)).FirstOrDefault(type => type != null);
		}
	}
}
