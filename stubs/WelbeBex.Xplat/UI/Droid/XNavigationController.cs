// Stand-in for WelbeBex.Xplat.UI.Droid.XNavigationController: a stack of controllers; the top one shows.
using System.Linq;

namespace WelbeBex.Xplat.UI.Droid
{
	public class XNavigationController : XViewController
	{
		public XNavigationController(XAppCompatActivity activity) : base(activity) { }

		public XViewController TopController => GetChildControllers().LastOrDefault();

		public void PushController(XViewController controller, bool animated)
		{
			AddChildController(controller);
			controller.NavigationController = this;
		}
	}
}
