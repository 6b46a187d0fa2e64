/*
 * Styles a text button with a white background, a thin grey rounded border and blue text. While
 * pressed, the background turns translucent blue and the text a darker blue.
 */
namespace BririMex.Views
{
    using Android.Content;
    using WelbeBex.Xplat.UI;
    using WelbeBex.Xplat.UI.Droid;

    public class WhiteButton : XTextButton
    {
        public const int DefaultHeight = 38;
        public const int DefaultWidth = 80;

        public WhiteButton(Context context) : base(context)
        {
        }

        public override void ConfigureDefaults()
        {
            // The base defaults are applied first, so each style value set below overrides them.
            base.ConfigureDefaults();

            BorderWidth = 0.5f;
            BorderColour = BrandColour.GreyText;
            CornerRadius = Constants.CornerRadius;
            BackgroundColour = Colour.White;
            HighlightedBackgroundColour = BrandColour.BlueBackground.WithAlpha(0.4f);
            TextColour = BrandColour.BlueBackground;
            HighlightedTextColour = BrandColour.BlueBackground.DarkerShade();
            Font = BrandFont.LatoBold();
        }
    }
}
