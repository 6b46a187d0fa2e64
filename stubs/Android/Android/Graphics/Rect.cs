// Stand-in for android.graphics.Rect: an integer rectangle.
namespace Android.Graphics
{
	public class Rect : Java.Lang.Object
	{
		public int Left, Top, Right, Bottom;

		public int Width() => Right - Left;

		public int Height() => Bottom - Top;
	}
}
