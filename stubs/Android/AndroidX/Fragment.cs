// Stand-in for androidx.fragment.app.Fragment: a part of a screen that hosts the payment clients.
namespace AndroidX.Fragment.App
{
	public class Fragment : Java.Lang.Object
	{
	}
}
