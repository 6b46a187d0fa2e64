// Stand-in for WelbeBex.Xplat.UI.IViewController: a screen's controller, as presented and navigated.
using System;

namespace WelbeBex.Xplat.UI
{
	public interface IViewController
	{
		IViewController PresentedController { get; }
		IViewController NavigationController { get; }
		void DismissController(bool animated, Action completion);
	}
}
