// Stand-in for android.graphics.Canvas: draws into a bitmap with SkiaSharp.
using SkiaSharp;

namespace Android.Graphics
{
	public class Canvas : Java.Lang.Object
	{
		readonly Bitmap bitmap;
		readonly SKCanvas native;

		public Canvas(Bitmap bitmap)
		{
			this.bitmap = bitmap;
			native = new SKCanvas(bitmap.Native);
		}

		public int Width => bitmap.Width;
		public int Height => bitmap.Height;

		public void DrawText(string text, float x, float y, Paint paint)
		{
			var align = paint.TextAlign == Paint.Align.Center ? SKTextAlign.Center : paint.TextAlign == Paint.Align.Right ? SKTextAlign.Right : SKTextAlign.Left;
			native.DrawText(text, x, y, align, paint.Font, paint.Native);
			native.Flush();
		}
	}
}
