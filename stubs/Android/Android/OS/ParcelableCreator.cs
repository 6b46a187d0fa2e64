// Stand-in for android.os.Parcelable.Creator as Xamarin.Android binds it, with the Invoker that calls a
// Java creator's createFromParcel.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	[Register("android/os/Parcelable$Creator", "", "Android.OS.IParcelableCreatorInvoker")]
	public interface IParcelableCreator : IJavaObject, IDisposable, IJavaPeerable
	{
		Java.Lang.Object CreateFromParcel(Parcel source);
	}

	class IParcelableCreatorInvoker : Java.Lang.Object, IParcelableCreator
	{
		static readonly JniPeerMembers _members = new XAPeerMembers("android/os/Parcelable$Creator", typeof(IParcelableCreatorInvoker));

		public IParcelableCreatorInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;

		public unsafe Java.Lang.Object CreateFromParcel(Parcel source)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(source?.Handle ?? IntPtr.Zero);
			var r = _members.InstanceMethods.InvokeVirtualObjectMethod("createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;", this, args);
			return GetObject<Java.Lang.Object>(r.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
