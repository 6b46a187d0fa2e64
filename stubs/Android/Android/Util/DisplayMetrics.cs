// Stand-in for android.util.DisplayMetrics: a fixed xxhdpi screen (density 3, 480 dpi).
namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 3f;
		public int DensityDpi { get; set; } = 480;
	}
}
