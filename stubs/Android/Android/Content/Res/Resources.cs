// Stand-in for android.content.res.Resources: the display metrics of the device stand-in.
namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
	}
}
