// Stand-in for WelbeBex.Xplat.UI.Droid.XAppCompatActivity: an activity whose content is a controller's view.
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace WelbeBex.Xplat.UI.Droid
{
	public class XAppCompatActivity : Activity
	{
		public XViewController ContentController { get; private set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(new FrameLayout(this));
		}

		public void SetContentController(XViewController controller)
		{
			var content = (ViewGroup)ContentView;
			if (ContentController != null)
			{
				content.RemoveView(ContentController.View);
			}
			ContentController = controller;
			content.AddView(controller.View);
		}
	}
}
