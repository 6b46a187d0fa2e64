/*
 * A button-like view that stacks a tinted icon above a centred text label and raises one Actioned
 * event when either the icon or the whole view is tapped. The constructor builds the subviews
 * first, puts the icon in a square frame between two spacers in a horizontal row, and places that
 * row above the label in a vertical stack. TintColour sets both the label text colour and the icon
 * tint.
 */
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using System;
using WelbeBex.Xplat.UI;
using WelbeBex.Xplat.UI.Droid;
using static WelbeBex.Xplat.UI.DroidExtensions;
using static WelbeBex.Xplat.UI.Droid.DroidExtensions;

namespace BririMex.Views
{
    public class VerticalIconTextButton : XContainerView
    {
        private XImageButton ImageButton;
        private XLabel TextLabel;

        private LinearLayout contentStack;
        private LinearLayout imageLayout;
        private XContainerView imageSpacerLeft, imageSpacerRight;
        private SquareFrameLayout squareFrameLayout;

        /// <summary>
        /// The setter stores a copy tinted with the current TintColour, plus a highlighted copy two
        /// shades darker.
        /// </summary>
        public Image Image { get => ImageButton.Image; set
            {
                ImageButton.Image = value?.TintedImage(TintColour);
                ImageButton.HighlightedImage = value?.TintedImage(TintColour.DarkerShade().DarkerShade());
            } }

        public string Text { get => TextLabel.Text; set => TextLabel.Text = value; }
        public Font Font { get => TextLabel.Font; set => TextLabel.Font = value; }

        public Colour TintColour { get => _tintColour; set
            {
                _tintColour = value;
                TextLabel.TextColour = value;
                // Re-tints the image already held by the button, not the value first given to
                // Image.
                ImageButton.Image = ImageButton.Image?.TintedImage(TintColour);
                } }

        /// <summary>
        /// The field initialiser runs before the constructor body, so CreateSubviews sees White.
        /// </summary>
        public Colour _tintColour = Colour.White;

        public event Action Actioned;

        /// <summary>
        /// Must run first in the constructor, because the layout code and every property
        /// dereference ImageButton and TextLabel.
        /// </summary>
        private void CreateSubviews()
        {
            ImageButton = CreateView<XImageButton>(this, view =>
            {
                view.ScaleMode = ImageScaleMode.Fit;
                view.Actioned += (s, e) =>
                {
                    Actioned?.Invoke();
                };
            });
            TextLabel = CreateView<XLabel>(this, view =>
            {
                view.TextColour = TintColour;
                view.Font = BrandFont.LatoRegular(10);
                view.BackgroundColour = Colour.Transparent;

                view.MaximumLines = 0;
                view.HorizontalGravity = HorizontalGravity.Centre;
            });
        }


        public VerticalIconTextButton(Context context) : base(context)
        {
            CreateSubviews();

            contentStack = new LinearLayout(context);
            contentStack.Orientation = Orientation.Vertical;
            contentStack.SetGravity(GravityFlags.CenterHorizontal);

            //adding an image view inside a layout enables us to set the image weights as percentages of the overall layout view.
            imageLayout = new LinearLayout(context);
            imageLayout.Orientation = Orientation.Horizontal;
            // The weights 12.5, 75 and 12.5 add up to this sum, so a 200 px wide row gives the
            // spacers 25 px each and the icon frame 150 px.
            imageLayout.WeightSum = 100;

            imageSpacerLeft = new XContainerView(context);

            squareFrameLayout = new SquareFrameLayout(context);

            imageSpacerRight = new XContainerView(context);

            squareFrameLayout.AddView(ImageButton, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, layout => { });

            // A width of 0 lets the weight alone decide the width.
            imageLayout.AddView(imageSpacerLeft, 0, 50, layout =>
            {
                layout.Weight = 12.5f;
            });

            imageLayout.AddView(squareFrameLayout, 0, ViewGroup.LayoutParams.WrapContent, layout =>
            {
                layout.Weight = 75f;
            });

            imageLayout.AddView(imageSpacerRight, 0, 50, layout =>
            {
                layout.Weight = 12.5f;
            });

            contentStack.AddView(imageLayout, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, layout => { });

            // BreakStrategy exists only from API 23, so older devices keep their default.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.M)
                TextLabel.BreakStrategy = BreakStrategy.Simple;

            contentStack.AddView(TextLabel, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, layout =>
            {
                layout.TopMargin = dp(16);
            });

            this.AddView(contentStack, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, layout => { });

            // Taps on the container outside the icon also raise Actioned.
            Click += (s,e) => 
            {
                Actioned?.Invoke();
            };
        }
    }
}
