// Stand-in for android.os.Bundle: saved state and fragment arguments.
namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}
}
