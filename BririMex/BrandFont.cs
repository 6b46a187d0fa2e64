/*
 * Names the standard text sizes and builds Font objects for the regular, light and bold faces,
 * each defaulting to FontSize.Regular (14).
 */
using WelbeBex.Xplat.UI;

namespace BririMex
{
	public static class FontSize
	{
		public const float Regular = 14;
		public const float RegularLarge = 16;
		public const float Large = 20;
		public const float Huge = 28;
	}

	public static class BrandFont
	{
		public static Font LatoRegular(float size = FontSize.Regular) => new Font("Lato-Regular", size);

		public static Font LatoLight(float size = FontSize.Regular) => new Font("Lato-Light", size);

		/// <summary>
		/// Italic is offered only for the bold face, and it picks a separate font name rather than
		/// a style flag.
		/// </summary>
		public static Font LatoBold(float size = FontSize.Regular, bool italic = false) => new Font(italic ? "Lato-BoldItalic" : "Lato-Bold", size);
	}
}
