// Stand-in for android.graphics.Bitmap: pixels held by a SkiaSharp bitmap.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
	public class Bitmap : Java.Lang.Object
	{
		public enum Config
		{
			Argb8888
		}

		public enum CompressFormat
		{
			Png
		}

		internal SKBitmap Native { get; }

		Bitmap(SKBitmap native)
		{
			Native = native;
		}

		public static Bitmap CreateBitmap(int width, int height, Config config) =>
			new Bitmap(new SKBitmap(new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul)));

		public static Bitmap CreateBitmap(int[] colors, int width, int height, Config config)
		{
			var bitmap = CreateBitmap(width, height, config);
			bitmap.Native.Pixels = System.Array.ConvertAll(colors, c => new SKColor((uint)c));
			return bitmap;
		}

		public int Width => Native.Width;
		public int Height => Native.Height;
		/// <summary>
		/// Density starts at 160 here, while a new Android bitmap takes the device's display
		/// density.
		/// </summary>
		public int Density { get; set; } = 160;

		public int GetPixel(int x, int y) => (int)(uint)Native.GetPixel(x, y);

		public bool Compress(CompressFormat format, int quality, Stream stream) =>
			Native.Encode(stream, SKEncodedImageFormat.Png, quality);
	}
}
