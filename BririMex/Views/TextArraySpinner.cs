/*
 * Builds a dialog-mode spinner filled from a string array. Both the selected item and every
 * dropdown row are shown right-aligned by a nested adapter. Dropdown rows also get extra padding
 * on their right side.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace BririMex.Views
{
    public class TextArraySpinner : Spinner
    {
        public TextArraySpinner(Context context, string[] data) : base(context, SpinnerMode.Dialog)
        {
            this.Adapter = new RightAlignedAdapter(context, data);

            // Setting the alignment to follow gravity is what lets the right gravity below, and
            // the one in the adapter, decide where the text sits.
            this.TextAlignment = TextAlignment.Gravity;
            this.SetGravity(GravityFlags.Right);
        }

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return base.GenerateLayoutParams(p);
        }

        /// <summary>
        /// Uses the platform's simple dropdown item layout for each entry and adjusts every view
        /// the base adapter returns before handing it back.
        /// </summary>
        class RightAlignedAdapter : ArrayAdapter<string>
        {
            internal RightAlignedAdapter(Context context, string[] data) : base(context, Android.Resource.Layout.SimpleSpinnerDropDownItem, data)
            {
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var view = base.GetView(position, convertView, parent);
                // Recycled views pass through here again, so the alignment and gravity are
                // reapplied on every call rather than only once. Views that are not text views
                // keep their alignment setting but get no gravity change.
                view.TextAlignment = TextAlignment.Gravity;

                var textView = view as TextView;
                if (textView != null)
                {
                    textView.Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
                }

                return view;
            }

            public override View GetDropDownView(int position, View convertView, ViewGroup parent)
            {
                var view = base.GetDropDownView(position, convertView, parent);
                view.TextAlignment = TextAlignment.Gravity;

                if (view is TextView textView)
                {
                    textView.Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
                    // The right padding is 18 while the other three sides are 8, all passed
                    // through the same dp helper. This keeps the right-aligned text further from
                    // the right edge than from the other edges.
                    textView.SetPadding(WelbeBex.Xplat.UI.Droid.DroidExtensions.dp(8), WelbeBex.Xplat.UI.Droid.DroidExtensions.dp(8), WelbeBex.Xplat.UI.Droid.DroidExtensions.dp(18), WelbeBex.Xplat.UI.Droid.DroidExtensions.dp(8));
                }

                return view;
            }
        }
    }
}
