/*
 * Builds a row view whose left side shows two title labels on one line above a subtitle, with a
 * right-aligned detail label beside them. The constructor first creates and styles the four labels
 * in CreateSubviews and then nests them in three linear layouts. Clicks on the two title labels
 * and the subtitle are forwarded as parameterless events, and the detail label raises none.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using WelbeBex.Xplat.UI;
using WelbeBex.Xplat.UI.Droid;
using static WelbeBex.Xplat.UI.DroidExtensions;

namespace BririMex.Views
{
    public class ServicePanelLabelRow : XContainerView
    {
        /// <summary>
        /// Outer horizontal layout holding leftStack and detailLabel.
        /// </summary>
        private LinearLayout contentStack;
        /// <summary>
        /// Horizontal line holding titleLabel and titleSecondLabel.
        /// </summary>
        private LinearLayout titleStack;
        /// <summary>
        /// Vertical column holding titleStack above subtitleLabel.
        /// </summary>
        private LinearLayout leftStack;

        public XLabel titleLabel;
        public XLabel titleSecondLabel;
        public XLabel subtitleLabel;
        public XLabel detailLabel;

        public event Action TitleLabelActioned;
        public event Action TitleSecondLabelActioned;
        public event Action SubtitleLabelActioned;

        /// <summary>
        /// Has to run before any AddView call in the constructor, because the label fields are null
        /// until it assigns them.
        /// </summary>
        private void CreateSubviews()
        {
            this.titleLabel = this.CreateView((XLabel view) =>
            {
                view.TextColour = BrandColour.PRIDATROBlue;
                view.Font = BrandFont.LatoBold(16);
                view.MaximumLines = 0;
            });
            this.titleSecondLabel = this.CreateView((XLabel view) =>
            {
                view.TextColour = BrandColour.Violet;
                view.Font = BrandFont.LatoBold(16);
                view.MaximumLines = 0;
            });
            this.subtitleLabel = this.CreateView((XLabel view) =>
            {
                view.TextColour = BrandColour.SpaceGrey;
                view.Font = BrandFont.LatoRegular(14);
                view.MaximumLines = 0;
            });
            this.detailLabel = this.CreateView((XLabel view) =>
            {
                view.TextColour = BrandColour.SpaceGrey;
                view.Font = BrandFont.LatoBold(16);
                view.HorizontalGravity = HorizontalGravity.Right;
                view.MaximumLines = 0;
            });
        }

        public ServicePanelLabelRow(Context context) : base(context)
        {
            CreateSubviews();

            this.contentStack = new LinearLayout(context);
            this.contentStack.Orientation = Orientation.Horizontal;

            this.titleStack = new LinearLayout(context);
            this.titleStack.Orientation = Orientation.Horizontal;

            this.leftStack = new LinearLayout(context);
            this.leftStack.Orientation = Orientation.Vertical;

            // Replaces the size-16 bold fonts set in CreateSubviews, so these three labels end up
            // at 13 while subtitleLabel keeps its 14.
            titleLabel.Font = BrandFont.LatoBold(13);
            titleSecondLabel.Font = BrandFont.LatoBold(13);
            detailLabel.Font = BrandFont.LatoBold(13);


            this.titleStack.AddView(this.titleLabel, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, layout =>
            {
            });
            this.titleStack.AddView(this.titleSecondLabel, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, layout =>
            {
                // Puts a 3 dp gap between the two title parts.
                layout.LeftMargin = 3.dp();
            });
            this.leftStack.AddView(this.titleStack, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, layout =>
            {
            });
            this.leftStack.AddView(this.subtitleLabel, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, layout =>
            {
            });
            // A width of 0 with weight 1 lets leftStack take whatever width is left once
            // detailLabel and its margin are measured.
            this.contentStack.AddView(this.leftStack, 0, ViewGroup.LayoutParams.WrapContent, 1, layout =>
            {
            });

            this.contentStack.AddView(this.detailLabel, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent, layout =>
            {
                layout.LeftMargin = Margins.Spacing;
            });

            // The outer layout fills this container in both directions.
            this.AddView(this.contentStack, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            // The null-conditional invoke makes a click with no subscriber do nothing.
            this.titleLabel.Click += (s, e) => this.TitleLabelActioned?.Invoke();
            this.titleSecondLabel.Click += (s, e) => this.TitleSecondLabelActioned?.Invoke();
            this.subtitleLabel.Click += (s, e) => this.SubtitleLabelActioned?.Invoke();
        }
    }
}
