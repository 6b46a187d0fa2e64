/*
 * Holds the app's fixed brand colours as shared read-only Colour values and turns "#RRGGBB" text
 * into a Colour, giving null for any other form so callers can fall back to a default.
 */
using System.Globalization;
using WelbeBex.Xplat.UI;

namespace BririMex
{
	public static class BrandColour
	{
		public static readonly Colour PRIDATROBlue = new Colour(0, 84, 166);
		public static readonly Colour BlueBackground = new Colour(0, 114, 206);
		public static readonly Colour PayGo15Blue = new Colour(30, 136, 229);
		public static readonly Colour Violet = new Colour(123, 31, 162);
		public static readonly Colour SpaceGrey = new Colour(84, 89, 95);
		public static readonly Colour GreyText = new Colour(140, 140, 140);
		public static readonly Colour DarkText = new Colour(33, 33, 33);

		/// <summary>
		/// Reads "#RRGGBB"; anything else gives null.
		/// </summary>
		public static Colour? FromHex(string hex)
		{
			// Needs exactly '#' plus six characters, parsed together as one hexadecimal number;
			// for example "#1E88E5" gives 0x1E88E5.
			if (hex == null || hex.Length != 7 || hex[0] != '#' || !int.TryParse(hex.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int rgb))
			{
				return null;
			}
			// The shifts split the number into bytes: 0x1E88E5 >> 16 is 30, (>> 8) & 0xff is 136
			// and & 0xff is 229, the same values as PayGo15Blue.
			return new Colour((rgb >> 16) & 0xff, (rgb >> 8) & 0xff, rgb & 0xff);
		}
	}
}
