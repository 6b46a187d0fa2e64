// Stand-in for android.app.Fragment: a part of an activity, with its arguments and activity results.
using Android.Content;
using Android.OS;

namespace Android.App
{
	public class Fragment : Java.Lang.Object
	{
		public Activity Activity { get; internal set; }
		public FragmentManager FragmentManager { get; internal set; }
		public Bundle Arguments { get; set; }
		public string Tag { get; internal set; }

		public virtual void OnCreate(Bundle savedInstanceState) { }

		public virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

		public void StartActivityForResult(Intent intent, int requestCode) => Activity.StartActivity(intent, (code, data) => OnActivityResult(requestCode, code, data));
	}
}
