// Stand-in for android.os.Build: the device's Android version.
namespace Android.OS
{
	public enum BuildVersionCodes
	{
		M = 23,
		UpsideDownCake = 34,
	}

	public static class Build
	{
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;
		}
	}
}
