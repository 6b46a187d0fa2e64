// Stand-in for java.lang.Exception as Xamarin.Android binds it: a managed exception that is also a
// Java object.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Exception : System.Exception, IJavaObject
	{
		public Exception(string message) : base(message) => Handle = JavaVM.NewPeer(this);

		public Exception(IntPtr handle, JniHandleOwnership transfer) => Handle = JavaVM.Attach(this, handle, transfer);

		public IntPtr Handle { get; }
	}
}
