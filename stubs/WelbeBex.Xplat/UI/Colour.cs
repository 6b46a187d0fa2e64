// Stand-in for WelbeBex.Xplat.UI.Colour: one RGBA colour.
namespace WelbeBex.Xplat.UI
{
	public struct Colour
	{
		public byte R, G, B, A;

		public Colour(int r, int g, int b, int a = 255)
		{
			R = (byte)r;
			G = (byte)g;
			B = (byte)b;
			A = (byte)a;
		}

		public static Colour White => new Colour(255, 255, 255);
		public static Colour Transparent => new Colour(0, 0, 0, 0);

		public Colour DarkerShade() => new Colour(R * 4 / 5, G * 4 / 5, B * 4 / 5, A);

		public Colour WithAlpha(float alpha) => new Colour(R, G, B, (int)(alpha * 255 + 0.5f));
	}
}
