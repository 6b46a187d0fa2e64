/*
 * Keeps a frame layout square by taking one side length from the sizes in the incoming measure
 * specs and then measuring the frame with that length as an exact width and height. The modes in
 * the specs are ignored; only their sizes decide the result.
 */
using System;
using System.Linq;

using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Android.Util;

namespace BririMex.Views
{
    public class SquareFrameLayout : FrameLayout
    {
        public SquareFrameLayout(Context context) : base(context) { }
        public SquareFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = View.MeasureSpec.GetSize(widthMeasureSpec);
            var height = View.MeasureSpec.GetSize(heightMeasureSpec);

            // When neither spec carries a size, the frame measures normally and then shrinks to
            // the smaller measured side, so 120 by 80 becomes 80 by 80.
            if (width == 0 && height == 0)
            {
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
                var minSize = System.Math.Min(MeasuredWidth, MeasuredHeight);
                SetMeasuredDimension(minSize, minSize);
                return;
            }

            int size;
            // A zero on one side means that side has no size to offer, so the other side is used:
            // width 0 and height 400 give 400. Otherwise the smaller side wins: 300 by 500 gives
            // 300.
            if ((width == 0) || (height == 0))
            {
                size = System.Math.Max(width, height);
            }
            else
            {
                size = System.Math.Min(width, height);
            }

            var newSpec = View.MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.Exactly);
            base.OnMeasure(newSpec, newSpec);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

        }
    }
}
