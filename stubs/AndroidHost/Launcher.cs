// Stand-in for Android's launcher: creates the app and its MainLauncher activity, runs it, presses Back.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Microsoft.AppCenter;
using WelbeBex.Xplat.UI.Droid;

namespace AndroidHost
{
	public static class Launcher
	{
		public static Activity Start(Assembly app, string resourcesDir, TextWriter output)
		{
			// Single throws unless exactly one type carries ApplicationAttribute, whereas Android
			// falls back to its base Application class when the manifest names none.
			var appType = app.GetTypes().Single(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
			var application = (Application)Activator.CreateInstance(appType);
			Application.Context = application;
			application.OnCreate();
			output.WriteLine($"{appType.Name} created ({appType.FullName}), set as the app context");

			// This requires exactly one MainLauncher activity, whereas Android lets several
			// activities appear in the launcher.
			var activityType = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
			var attribute = activityType.GetCustomAttribute<ActivityAttribute>();
			output.WriteLine($"MainLauncher {activityType.Name} \"{attribute.Label}\": {attribute.LaunchMode}, {attribute.ScreenOrientation}");
			foreach (var (name, reference) in new[] { ("Icon", attribute.Icon), ("RoundIcon", attribute.RoundIcon), ("Theme", attribute.Theme) })
			{
				output.WriteLine($"{name} {reference} -> {Resolve(resourcesDir, reference)}");
			}

			var activity = Instrumentation.NewActivity(activityType, application, null);
			output.WriteLine($"{activityType.Name} created");
			Instrumentation.CallActivityOnCreate(activity, null);
			Instrumentation.CallActivityOnStart(activity);
			Instrumentation.CallActivityOnResume(activity);
			output.WriteLine($"{activityType.Name}: OnCreate(null), OnStart, OnResume run");

			var current = appType.GetProperty("CurrentActivity")?.GetValue(null);
			output.WriteLine($"{appType.Name}.CurrentActivity is this {activityType.Name}: {ReferenceEquals(current, activity)}");
			output.WriteLine($"AppCenter started: {AppCenter.Configured}, services: {string.Join(", ", AppCenter.Services.Select(s => s.Name))}");
			if (activity is XAppCompatActivity xActivity)
			{
				var controller = xActivity.ContentController;
				var dependency = controller?.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
					.FirstOrDefault(f => f.FieldType.Name == "IDependencyService")?.GetValue(controller);
				output.WriteLine($"Content controller: {controller?.GetType().Name}, dependency service: {dependency?.GetType().Name ?? "none"}");
			}
			return activity;
		}

		/// <summary>
		/// Finds "@type/name" as a file named name in a type folder, or a style named name in values.
		/// </summary>
		static string Resolve(string resourcesDir, string reference)
		{
			var parts = reference.TrimStart('@').Split('/');
			if (parts[0] == "style")
			{
				var file = Directory.GetFiles(Path.Combine(resourcesDir, "values"), "*.xml")
					.FirstOrDefault(f => XDocument.Load(f).Root.Elements("style").Any(s => (string)s.Attribute("name") == parts[1]));
				return file != null ? $"style {parts[1]} in {Path.GetRelativePath(resourcesDir, file)}" : throw new FileNotFoundException("No style " + reference);
			}
			// The first folder whose name starts with the type is used, with none of the choice
			// among qualified folders that Android makes from the device configuration.
			var found = Directory.GetDirectories(resourcesDir, parts[0] + "*").SelectMany(d => Directory.GetFiles(d, parts[1] + ".*")).FirstOrDefault();
			return found != null ? $"{Path.GetRelativePath(resourcesDir, found)} ({new FileInfo(found).Length} bytes)" : throw new FileNotFoundException("No resource " + reference);
		}

		/// <summary>
		/// Presses Back; an activity that finishes is then paused, stopped and destroyed.
		/// </summary>
		public static void Back(Activity activity, TextWriter output)
		{
			activity.OnBackPressed();
			if (!activity.IsFinishing)
			{
				output.WriteLine($"Back: {activity.GetType().Name} stays, presented controller dismissed");
				return;
			}
			Instrumentation.CallActivityOnPause(activity);
			Instrumentation.CallActivityOnStop(activity);
			Instrumentation.CallActivityOnDestroy(activity);
			output.WriteLine($"Back: {activity.GetType().Name} finishing, paused, stopped and destroyed");
		}
	}
}
