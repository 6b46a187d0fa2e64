// Stand-in for android.os.Parcelable as Xamarin.Android binds it: an object that writes itself to a
// Parcel.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	public interface IParcelable : IJavaObject, IDisposable, IJavaPeerable
	{
		int DescribeContents();

		void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags);
	}
}
