/*
 * Builds the login screen's controller on top of the given activity, taking its dependency service
 * from that activity and keeping an optional intent; the one-argument constructor passes null for
 * that intent.
 */
using Android.Content;
using BririMex.Forms.Core.Providers;
using WelbeBex.Xplat.UI;
using WelbeBex.Xplat.UI.Droid;
using static Android.App.Activity;

namespace BririMex.Controllers
{
	public class LoginController : XViewController
	{
		private readonly IDependencyService dependencyService;
		private readonly Intent? refreshIntent;
		private int resumeCounter = 0;

		public LoginController(XAppCompatActivity activity) : this(activity, null)
		{
		}

		public LoginController(XAppCompatActivity activity, Intent? refreshIntent) : base(activity)
		{
			dependencyService = activity.GetDependencyService();
			this.refreshIntent = refreshIntent;
		}
	}
}
