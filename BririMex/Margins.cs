using WelbeBex.Xplat.UI.Droid;

namespace BririMex
{
	public static class Margins
	{
		/// <summary>
		/// 8dp, in pixels.
		/// </summary>
		public static int Spacing => 8.dp();
	}
}
