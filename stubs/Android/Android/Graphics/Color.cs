// Stand-in for android.graphics.Color: one ARGB colour.
namespace Android.Graphics
{
	public struct Color
	{
		public byte A, R, G, B;

		public Color(int r, int g, int b) : this(r, g, b, 255)
		{
		}

		public Color(int r, int g, int b, int a)
		{
			A = (byte)a;
			R = (byte)r;
			G = (byte)g;
			B = (byte)b;
		}

		internal SkiaSharp.SKColor ToSKColor() => new SkiaSharp.SKColor(R, G, B, A);
	}
}
