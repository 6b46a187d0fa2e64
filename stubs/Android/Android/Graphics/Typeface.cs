// Stand-in for android.graphics.Typeface: a font loaded by SkiaSharp.
using SkiaSharp;

namespace Android.Graphics
{
	public class Typeface : Java.Lang.Object
	{
		internal SKTypeface Native { get; }

		Typeface(SKTypeface native)
		{
			Native = native;
		}

		public static Typeface CreateFromFile(string path) => new Typeface(SKTypeface.FromFile(path));
	}
}
