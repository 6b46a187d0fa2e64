// Stand-in for android.app.Activity: a screen with its lifecycle, content view, fragments and result.
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	public class Activity : Context
	{
		Result resultCode = Result.Canceled;
		Intent resultData;
		System.Action<Result, Intent> onFinished;

		public Application Application { get; internal set; }
		public Intent Intent { get; set; }
		public FragmentManager FragmentManager { get; }
		public View ContentView { get; private set; }
		public bool IsFinishing { get; private set; }

		public Activity()
		{
			FragmentManager = new FragmentManager(this);
		}

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }
		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

		public virtual void OnBackPressed() => Finish();

		public virtual void SetContentView(View view) => ContentView = view;

		public void SetResult(Result resultCode, Intent data = null)
		{
			this.resultCode = resultCode;
			resultData = data;
		}

		public void StartActivityForResult(Intent intent, int requestCode) => StartActivity(intent, (code, data) => OnActivityResult(requestCode, code, data));

		internal void StartActivity(Intent intent, System.Action<Result, Intent> onResult)
		{
			// The new activity is created and run through OnCreate, OnStart and OnResume within
			// this call, unlike Android, which starts it later.
			var started = Instrumentation.NewActivity(intent.Component, Application, intent);
			started.onFinished = onResult;
			Instrumentation.CallActivityOnCreate(started, null);
			if (!started.IsFinishing)
			{
				Instrumentation.CallActivityOnStart(started);
				Instrumentation.CallActivityOnResume(started);
			}
		}

		public virtual void Finish()
		{
			// Unlike Android, no OnPause, OnStop or OnDestroy follow here, and the result reaches
			// the caller at once.
			IsFinishing = true;
			var deliver = onFinished;
			onFinished = null;
			deliver?.Invoke(resultCode, resultData);
		}

		internal void PerformCreate(Bundle state) => OnCreate(state);
		internal void PerformStart() => OnStart();
		internal void PerformResume() => OnResume();
		internal void PerformPause() => OnPause();
		internal void PerformStop() => OnStop();
		internal void PerformDestroy() => OnDestroy();
	}
}
