// Stand-in for the android.os.Parcelable write flags as Xamarin.Android binds them.
namespace Android.OS
{
	[System.Flags]
	public enum ParcelableWriteFlags
	{
		None = 0,
		ReturnValue = 1,
	}
}
