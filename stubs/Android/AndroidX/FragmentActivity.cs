// Stand-in for androidx.fragment.app.FragmentActivity: an activity that hosts the payment clients.
namespace AndroidX.Fragment.App
{
	public class FragmentActivity : Android.App.Activity
	{
	}
}
