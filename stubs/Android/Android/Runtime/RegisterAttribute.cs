// Stand-in for the Android.Runtime types the bindings are marked and wired with: [Register],
// IJavaObject, [GeneratedEnum], JNINativeWrapper, XAPeerMembers and ResourceIdManager, with the
// resource designer base the libraries' Resource classes derive from.
using System;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) => Name = name;

		public RegisterAttribute(string name, string signature, string connector) : this(name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }

		public string Signature { get; }

		public string Connector { get; }

		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// The handler as it is: an exception it throws reaches the Java-side caller.
		/// </summary>
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class ResourceIdManager
	{
		/// <summary>
		/// The libraries here carry no resource ids for the app to update.
		/// </summary>
		public static void UpdateIdValues()
		{
		}
	}
}

namespace _Microsoft.Android.Resource.Designer
{
	public class Resource
	{
	}
}
