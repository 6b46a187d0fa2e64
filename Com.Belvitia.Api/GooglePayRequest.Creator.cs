/*
 * Exposes the Java class's static CREATOR field as a parcelable creator, reading the field again
 * on each access.
 */
using Android.OS;

namespace Com.Belvitia.Api;

public partial class GooglePayRequest
{
    [Android.Runtime.Register ("CREATOR")] public static Android.OS.IParcelableCreator Creator => Java.Lang.Object.GetObject<Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
}
