// Stand-in for WelbeBex.Xplat.UI.Droid.XTabBarController: controllers in tabs, one selected.
namespace WelbeBex.Xplat.UI.Droid
{
	public class XTabBarController : XViewController
	{
		public XTabBarController(XAppCompatActivity activity) : base(activity) { }

		public IViewController SelectedController { get; set; }
	}
}
