// Stand-in for WelbeBex.Xplat.UI.Droid.XTextButton: a text button's colours, border and corners, defaults first.
using Android.Content;
using Android.Widget;

namespace WelbeBex.Xplat.UI.Droid
{
	public class XTextButton : TextView, IView
	{
		public XTextButton(Context context) : base(context)
		{
			ConfigureDefaults();
		}

		public Font Font { get; set; }
		public Colour TextColour { get; set; }
		public Colour HighlightedTextColour { get; set; }
		public Colour BackgroundColour { get; set; }
		public Colour HighlightedBackgroundColour { get; set; }
		public Colour BorderColour { get; set; }
		public float BorderWidth { get; set; }
		public float CornerRadius { get; set; }

		public virtual void ConfigureDefaults()
		{
			TextColour = Colour.White;
			HighlightedTextColour = Colour.White.WithAlpha(0.5f);
			BackgroundColour = Colour.Transparent;
			HighlightedBackgroundColour = Colour.Transparent;
			BorderColour = Colour.Transparent;
			BorderWidth = 0;
			CornerRadius = 0;
		}
	}
}
