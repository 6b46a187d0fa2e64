/*
 * Starts the app in the Android host, then checks what launch and the back key set up: the
 * application object, the current activity, the App Center services, the login controller and its
 * dependency, and the theme line in the host's log.
 */
using System;
using System.IO;
using System.Reflection;
using Android.App;
using AndroidHost;
using BririMex.Controllers;
using BririMex.Droid;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using WelbeBex.Xplat.UI.Droid;
using Xunit;
using DroidApp = BririMex.Droid.App;

namespace BririMex.Tests.AppStart
{
	[Collection("Selfcare")]
	public class AppStartTests
	{
		/// <summary>
		/// Used by other test classes too: loads the app assembly with the Resources folder next to
		/// the test binaries and writes the host's log to output.
		/// </summary>
		internal static LoginActivity Start(TextWriter output) =>
			(LoginActivity)Launcher.Start(typeof(DroidApp).Assembly, Path.Combine(AppContext.BaseDirectory, "Resources"), output);

		[Fact]
		public void HostStartsAppAndLoginActivity()
		{
			var output = new StringWriter();
			var activity = Start(output);

			var app = Assert.IsType<DroidApp>(Application.Context);
			Assert.Same(activity, DroidApp.CurrentActivity);
			Assert.Equal(new[] { typeof(Analytics), typeof(Crashes) }, AppCenter.Services);
			var controller = Assert.IsType<LoginController>(activity.ContentController);
			// dependencyService is private, so it is read by reflection; it must hold the app
			// object.
			Assert.Same(app, typeof(LoginController).GetField("dependencyService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller));
			Assert.Contains("Theme @style/LoginTheme -> style LoginTheme in values/styles.xml", output.ToString());
		}

		[Fact]
		public void BackDismissesPresentedControllerThenFinishes()
		{
			var activity = Start(TextWriter.Null);
			var presented = new XViewController(activity);
			activity.ContentController.PresentController(presented, true, null);

			// The first back dismisses the presented controller and detaches its view without
			// finishing the activity; only the second back finishes it.
			Launcher.Back(activity, TextWriter.Null);
			Assert.Null(activity.ContentController.PresentedController);
			Assert.Null(presented.View.Parent);
			Assert.False(activity.IsFinishing);

			Launcher.Back(activity, TextWriter.Null);
			Assert.True(activity.IsFinishing);
		}
	}
}
