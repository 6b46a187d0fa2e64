// Stand-in for WelbeBex.Xplat.UI.Droid.XLabel: the framework's label, a TextView underneath.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace WelbeBex.Xplat.UI.Droid
{
	public class XLabel : TextView, ILabel
	{
		public XLabel(Context context) : base(context) { }

		public Font Font { get; set; }
		public Colour TextColour { get; set; }
		public Colour BackgroundColour { get; set; }
		public int MaximumLines { get; set; }

		HorizontalGravity horizontalGravity;

		/// <summary>
		/// Sets the horizontal part of the TextView's gravity; the vertical part stays.
		/// </summary>
		public HorizontalGravity HorizontalGravity
		{
			get => horizontalGravity;
			set
			{
				horizontalGravity = value;
				Gravity = (Gravity & (GravityFlags.Top | GravityFlags.Bottom))
					| (value == HorizontalGravity.Right ? GravityFlags.Right : value == HorizontalGravity.Centre ? GravityFlags.CenterHorizontal : GravityFlags.Left);
			}
		}
	}
}
