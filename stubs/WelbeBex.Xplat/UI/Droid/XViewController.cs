// Stand-in for WelbeBex.Xplat.UI.Droid.XViewController: a controller with its view, children and presented controller.
using System;
using System.Collections.Generic;
using Android.Views;

namespace WelbeBex.Xplat.UI.Droid
{
	public class XViewController : IViewController
	{
		readonly List<XViewController> childControllers = new List<XViewController>();

		public XViewController(XAppCompatActivity activity)
		{
			Activity = activity;
			View = new XContainerView(activity);
		}

		public XAppCompatActivity Activity { get; }
		public XContainerView View { get; }
		public XViewController PresentingController { get; private set; }
		public IViewController PresentedController { get; private set; }
		public IViewController NavigationController { get; internal set; }

		public IEnumerable<XViewController> GetChildControllers() => childControllers;

		public void AddChildController(XViewController child)
		{
			childControllers.Add(child);
			View.AddView(child.View);
		}

		/// <summary>
		/// Shows the controller's view over the activity's content.
		/// </summary>
		public void PresentController(XViewController controller, bool animated, Action completion)
		{
			PresentedController = controller;
			controller.PresentingController = this;
			((ViewGroup)Activity.ContentView).AddView(controller.View);
			completion?.Invoke();
		}

		/// <summary>
		/// Dismisses the controller this one presents, or else this one from its presenter.
		/// </summary>
		public void DismissController(bool animated, Action completion)
		{
			var presenting = PresentedController != null ? this : PresentingController;
			if (presenting == null)
			{
				return;
			}
			var presented = (XViewController)presenting.PresentedController;
			((ViewGroup)Activity.ContentView).RemoveView(presented.View);
			presenting.PresentedController = null;
			presented.PresentingController = null;
			completion?.Invoke();
		}
	}
}
