// Stand-in for java.lang.Object as Xamarin.Android binds it: the peer of one Java object.
// Skeleton: the Java VM stand-in fills in references, peers and the binding members.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		static long nextHandle;

		public IntPtr Handle { get; private set; }

		public Object()
		{
			Handle = new IntPtr(System.Threading.Interlocked.Increment(ref nextHandle));
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			Handle = handle;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
