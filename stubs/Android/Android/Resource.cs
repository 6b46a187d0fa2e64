// Stand-in for Android.Resource: the platform's own resource ids.
namespace Android
{
	public static class Resource
	{
		public static class Layout
		{
			public const int SimpleSpinnerDropDownItem = 17367049;
		}
	}
}
