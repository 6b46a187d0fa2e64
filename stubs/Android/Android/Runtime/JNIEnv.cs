// Stand-in for Android.Runtime.JNIEnv and JValue: JNI's string, reference, class, method-id, call and
// create calls on the Java VM stand-in.
using System;
using Java.Interop;

namespace Android.Runtime
{
	public struct JValue
	{
		internal long value;

		public JValue(bool value) => this.value = value ? 1 : 0;

		public JValue(IntPtr value) => this.value = (long)value;

		public JValue(IJavaObject? value) => this.value = (long)(value?.Handle ?? IntPtr.Zero);
	}

	public static unsafe class JNIEnv
	{
		public static IntPtr NewString(string? text) => JavaVM.NewRef(text);

		public static string? GetString(IntPtr value, JniHandleOwnership transfer)
		{
			var text = (string)JavaVM.Resolve(value);
			JavaVM.Release(value, transfer);
			return text;
		}

		public static IntPtr NewGlobalRef(IntPtr jobject) => JavaVM.NewRef(JavaVM.Resolve(jobject));

		public static void DeleteLocalRef(IntPtr jobject) => JavaVM.DeleteRef(jobject);

		public static void DeleteGlobalRef(IntPtr jobject) => JavaVM.DeleteRef(jobject);

		public static IntPtr ToLocalJniHandle(IJavaObject? value) => value == null ? IntPtr.Zero : NewGlobalRef(value.Handle);

		public static IntPtr GetObjectClass(IntPtr jobject) => JavaVM.NewRef(JavaVM.ClassObject(((JavaVMObject)JavaVM.Resolve(jobject)).ClassName));

		public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass) =>
			JavaVM.IsInstanceOf((JavaVMObject)JavaVM.Resolve(jobject), ((JavaVMClass)JavaVM.Resolve(jclass)).Name);

		public static string GetClassNameFromInstance(IntPtr jobject) => ((JavaVMObject)JavaVM.Resolve(jobject)).ClassName.Replace('/', '.');

		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => JavaVM.MethodId(name + "." + signature);

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => JavaVM.Invoke(jobject, JavaVM.MethodName(jmethod), (long*)parms);

		/// <summary>
		/// Allocates an object of the Java class (for an implementor, the class the build generates
		/// from its [Register]); FinishCreateInstance runs its constructor.
		/// </summary>
		public static IntPtr StartCreateInstance(string jniClassName, string signature) => JavaVM.NewRef(JavaVM.Alloc(jniClassName));

		public static void FinishCreateInstance(IntPtr instance, string signature) => JavaVM.Invoke(instance, "<init>." + signature, null);
	}
}
