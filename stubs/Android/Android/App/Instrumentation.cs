// Stand-in for android.app.Instrumentation: how the system creates activities and drives their lifecycle.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
	/// <summary>
	/// Static here, while Android's Instrumentation is a class whose lifecycle methods are called
	/// on an instance.
	/// </summary>
	public static class Instrumentation
	{
		public static Activity NewActivity(Type type, Application application, Intent intent)
		{
			var activity = (Activity)Activator.CreateInstance(type);
			activity.Application = application ?? Application.Context as Application;
			activity.Intent = intent;
			return activity;
		}

		public static void CallActivityOnCreate(Activity activity, Bundle state) => activity.PerformCreate(state);
		public static void CallActivityOnStart(Activity activity) => activity.PerformStart();
		public static void CallActivityOnResume(Activity activity) => activity.PerformResume();
		public static void CallActivityOnPause(Activity activity) => activity.PerformPause();
		public static void CallActivityOnStop(Activity activity) => activity.PerformStop();
		public static void CallActivityOnDestroy(Activity activity) => activity.PerformDestroy();
	}
}
