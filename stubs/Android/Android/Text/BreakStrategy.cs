// Stand-in for Android.Text.BreakStrategy: how a TextView breaks lines.
namespace Android.Text
{
	public enum BreakStrategy
	{
		Simple = 0,
		HighQuality = 1,
	}
}
