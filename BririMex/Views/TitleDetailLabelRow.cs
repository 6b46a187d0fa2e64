/*
 * Lays out one horizontal row with a title label on the left and a right-aligned detail label
 * beside it. Both labels are created and styled first, then placed in a horizontal linear layout
 * that fills this container. Only a tap on the title is wired to an event.
 */
using System;
using Android.Content;
using Android.Widget;
using WelbeBex.Xplat.UI;
using WelbeBex.Xplat.UI.Droid;
using AndroidView = Android.Views.View;

namespace BririMex.Views
{
    public class TitleDetailLabelRow : XContainerView
    {
        /// <summary>
        /// Both labels are public so callers can set their text directly after construction.
        /// </summary>
        public XLabel titleLabel;
        public XLabel detailLabel;

        LinearLayout contentStack;

        public event Action DetailLabelActioned;
        public event Action TitleLabelActioned;

        /// <summary>
        /// Must run before the constructor touches either label, because the fields are still null
        /// until this assigns them.
        /// </summary>
        void CreateSubviews()
        {
            titleLabel = this.CreateView<XLabel>(
            view =>
            {
                view.TextColour = BrandColour.PRIDATROBlue;
                view.Font = BrandFont.LatoBold(16, true);
                view.MaximumLines = 0;
            });

            detailLabel = this.CreateView<XLabel>(
            view =>
            {
                view.TextColour = BrandColour.SpaceGrey;
                view.Font = BrandFont.LatoBold(16, true);
                view.HorizontalGravity = HorizontalGravity.Right;
                view.MaximumLines = 0;
            });
        }

        public TitleDetailLabelRow(Context context) : base(context)
        {
            CreateSubviews();

            // Content stack
            contentStack = new LinearLayout(context);
            contentStack.Orientation = Android.Widget.Orientation.Horizontal;

            // These 13-point fonts replace the 16-point ones set in CreateSubviews, because they
            // are assigned afterwards.
            titleLabel.Font = BrandFont.LatoBold(13, true);
            detailLabel.Font = BrandFont.LatoBold(13, true);

            // Add to content stack
            contentStack.AddView(titleLabel, Android.Widget.LinearLayout.LayoutParams.WrapContent, Android.Widget.LinearLayout.LayoutParams.WrapContent, 1.0f, layout =>
            {
            });
            // The title is added above with weight 1, so it takes the leftover width. The detail
            // label keeps its wrapped width at the right edge, kept apart from the title by
            // Margins.Spacing.
            contentStack.AddView(detailLabel, Android.Widget.LinearLayout.LayoutParams.WrapContent, Android.Widget.LinearLayout.LayoutParams.WrapContent, layout =>
            {
                layout.LeftMargin = Margins.Spacing;
            });

            this.AddView(contentStack, Android.Views.ViewGroup.LayoutParams.MatchParent, Android.Views.ViewGroup.LayoutParams.MatchParent);

            // The handler raises TitleLabelActioned only when a subscriber exists.
            titleLabel.Click += (s, e) =>
            {
                TitleLabelActioned?.Invoke();
            };
        }
    }
}
