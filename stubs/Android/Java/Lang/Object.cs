// Stand-in for java.lang.Object as Xamarin.Android binds it: the managed peer of one Java object in
// the Java VM stand-in.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

		/// <summary>
		/// A managed class (an Android stand-in, an app class) becomes its own Java object.
		/// </summary>
		public Object() => Handle = JavaVM.NewPeer(this);

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle(handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference(Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => typeof(Object);

		/// <summary>
		/// Makes this the peer of the Java object, holding it by a global reference of its own.
		/// </summary>
		protected void SetHandle(IntPtr value, JniHandleOwnership transfer) => Handle = JavaVM.Attach(this, value, transfer);

		public static T? GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			(T?)JavaVM.GetObject(handle, transfer, typeof(T));

		public static T? GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			GetObject<T>(handle, transfer);

		public void Dispose()
		{
			Dispose(true);
			JavaVM.Detach(this, Handle);
			Handle = IntPtr.Zero;
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
