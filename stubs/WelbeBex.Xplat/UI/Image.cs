// Stand-in for WelbeBex.Xplat.UI.Image: an image's ARGB pixels, which tinting recolours.
using System.Linq;
using Android.Graphics;

namespace WelbeBex.Xplat.UI
{
	public enum ImageScaleMode
	{
		Fit,
	}

	public class Image
	{
		readonly int[] pixels;

		Image(int width, int height, int[] pixels)
		{
			Width = width;
			Height = height;
			this.pixels = pixels;
		}

		public Image(Bitmap bitmap) : this(bitmap.Width, bitmap.Height,
			Enumerable.Range(0, bitmap.Width * bitmap.Height).Select(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width)).ToArray())
		{
		}

		public int Width { get; }
		public int Height { get; }

		public int GetPixel(int x, int y) => pixels[y * Width + x];

		/// <summary>
		/// Each pixel takes the tint's colour and keeps its own alpha, scaled by the tint's.
		/// </summary>
		public Image TintedImage(Colour tint) => new Image(Width, Height, pixels.Select(p =>
			((int)((uint)p >> 24) * tint.A / 255 << 24) | (tint.R << 16) | (tint.G << 8) | tint.B).ToArray());
	}
}
