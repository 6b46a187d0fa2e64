/*
 * Shows a grey header label stacked above a darker data label, both aligned by one shared
 * horizontal gravity. The constructor stores the gravity and the big-label flag, builds and styles
 * both labels, then places them in a vertical linear layout that fills the view. BigDataLabel
 * changes the data label's font each time it is set, and IsHidden collapses or restores the whole
 * view on the native side.
 */
namespace BririMex.Views
{
    using WelbeBex.Xplat.UI;
    using WelbeBex.Xplat.UI.Droid;
    using Android.Content;
    using Android.Widget;
    using Android.Views;

    public class ServicePanelDataGroup : XContainerView
    {
        #region Properties

        /// <summary>
        /// Each set gives the data label a Huge or Regular regular-weight font. The setter uses
        /// data, so it only works after InitialiseView has created the labels.
        /// </summary>
        public bool BigDataLabel
        {
            get
            {
                return _bigDataLabel;
            }
            set
            {
                _bigDataLabel = value;
                data.Font = BrandFont.LatoRegular(_bigDataLabel ? FontSize.Huge : FontSize.Regular);
            }
        }

        public ILabel header;
        public ILabel data;

        /// <summary>
        /// Both label lambdas read the gravity field, and the data lambda reads BigDataLabel, so
        /// the constructor stores both fields before calling this.
        /// </summary>
        private void InitialiseView(string headerText, string dataText, bool bigDataLabel)
        {
            header = this.CreateView<ILabel>(view =>
            {
                view.Font = BrandFont.LatoRegular();
                view.TextColour = BrandColour.GreyText;
                view.HorizontalGravity = gravity;
                view.Text = headerText;
                view.MaximumLines = 2;
            });
            data = this.CreateView<ILabel>(view =>
            {
                view.Font = BrandFont.LatoLight(BigDataLabel ? FontSize.Large : FontSize.RegularLarge);
                view.TextColour = BrandColour.DarkText;
                view.HorizontalGravity = gravity;
                view.Text = dataText;
            });
            // Setting the property here replaces the light font chosen above with the
            // regular-weight Huge or Regular font.
            BigDataLabel = bigDataLabel;
        }
        #endregion

        private HorizontalGravity gravity;
        private bool _bigDataLabel;
        private LinearLayout holder;
        public ServicePanelDataGroup(string header,  string data, HorizontalGravity gravity, bool bigDataLabel, Context context) : base(context)
        {
            this.gravity = gravity;
            this._bigDataLabel = bigDataLabel;
            InitialiseView(header, data, bigDataLabel);
            holder = new LinearLayout(context)
            {
                Orientation = Orientation.Vertical
            };
            // The holder fills this view, and each label spans the full width at its own height.
            this.AddView(holder, ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            holder.AddView(this.header.AsNative(), ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            holder.AddView(this.data.AsNative(), ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent, config =>
            {
                // Leaves a 3-unit gap between the header and the data label.
                config.TopMargin = 3;
            });
        }

        private bool _isHidden;
        public bool IsHidden
        {
            get
            {
                return _isHidden;
            }
            set
            {
                _isHidden = value;
                // Gone, unlike Invisible, also gives up the view's space in its parent layout.
                if (_isHidden)
                {
                    this.AsNative<FrameLayout>().Visibility = ViewStates.Gone;
                }
                else
                {
                    this.AsNative<FrameLayout>().Visibility = ViewStates.Visible;
                }
            }
        }
    }
}
