/*
 * Starts the app at the login screen. The activity is the launcher entry and is locked to
 * portrait, and in single-top mode an intent arriving while it is already on top reuses this
 * instance. On creation it records itself as the current activity, starts App Center analytics and
 * crash reporting, and installs a LoginController as its content.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Serilog;
using WelbeBex.Xplat.UI.Droid;
using static Android.App.Activity;
using IDependencyService = BririMex.Forms.Core.Providers.IDependencyService;

namespace BririMex.Droid
{
	[Activity(Label = "BririMex", MainLauncher = true, Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_launcher_round",
		Theme = "@style/LoginTheme", LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait)]
	public class LoginActivity : XAppCompatActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{

			App.CurrentActivity = this;
			base.OnCreate(savedInstanceState);
			AppCenter.Start("APP_CENTER_APP_SECRET", typeof(Analytics), typeof(Crashes));
			SetContentController(new Controllers.LoginController(this));
		}

		protected override void OnResume()
		{
			base.OnResume();
		}

		protected override void OnPause()
		{
			base.OnPause();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
		}

		public override void OnBackPressed()
		{
			// Back first dismisses any controller presented over the content; the activity's
			// default back handling runs only when nothing is presented.
			var presented = this.ContentController?.PresentedController;
			if (presented != null)
			{
				presented.DismissController(true, null);
			}
			else
			{
				base.OnBackPressed();
			}
		}
	}
}
