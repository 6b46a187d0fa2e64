/*
 * Renders named icons from registered glyph sources into Android bitmaps and checks size, density
 * and visible pixels. It also checks the error messages for an unknown name and for a name asked
 * of the wrong source. Both sources are registered once in the static constructor, before any test
 * runs.
 */
using System;
using Android.Graphics;
using WelbeBex.Icons;
using Xunit;

namespace BririMex.Tests.Icons
{
	public class IconTests
	{
		static IconTests()
		{
			IconSource.Register(new CoreUIProLinear());
			IconSource.Register(new CoreUIProBrand());
		}

		/// <summary>
		/// Scans every pixel and reports true on the first one whose top alpha byte is non-zero.
		/// </summary>
		static bool HasInk(Bitmap bitmap)
		{
			for (int x = 0; x < bitmap.Width; x++)
				for (int y = 0; y < bitmap.Height; y++)
					if ((bitmap.GetPixel(x, y) >> 24) != 0)
						return true;
			return false;
		}

		[Fact]
		public void KnownNameOfEachStyleRendersItsGlyph()
		{
			var linear = Icon.Image("phone", 24, new Color(0, 0, 255));
			var brand = Icon.Image<CoreUIProBrand>("apple", 24, new Color(0, 0, 0));

			foreach (var bitmap in new[] { linear, brand })
			{
				// The bitmap comes out larger than the requested 24 in pixels, and its density is
				// checked on the next line.
				Assert.True(bitmap.Width > 24 && bitmap.Height > 24);
				Assert.Equal(480, bitmap.Density);
				Assert.True(HasInk(bitmap));
			}
		}

		[Fact]
		public void UnknownNamesRaiseTheCodesErrors()
		{
			var unknown = Assert.Throws<Exception>(() => Icon.Image("no-such-icon", 24, new Color(0, 0, 0)));
			Assert.Contains("No icon named 'no-such-icon'", unknown.Message);

			// "phone" exists in the linear set, but asking the brand source for it fails on its
			// codepoint check.
			var wrongSource = Assert.Throws<Exception>(() => Icon.Image<CoreUIProBrand>("phone", 24, new Color(0, 0, 0)));
			Assert.StartsWith("Codepoints must be", wrongSource.Message);
		}
	}
}
