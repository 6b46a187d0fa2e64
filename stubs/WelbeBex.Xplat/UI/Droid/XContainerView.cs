// Stand-in for WelbeBex.Xplat.UI.Droid.XContainerView: the framework's view holding views, a FrameLayout.
using Android.Content;
using Android.Widget;

namespace WelbeBex.Xplat.UI.Droid
{
	public class XContainerView : FrameLayout, IView
	{
		public XContainerView(Context context) : base(context) { }
	}
}
