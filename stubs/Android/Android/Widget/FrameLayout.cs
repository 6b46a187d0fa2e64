// Stand-in for android.widget.FrameLayout: stacked children; measured to its largest child within the spec.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class FrameLayout : ViewGroup
	{
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
		}

		public FrameLayout(Context context) : base(context) { }
		/// <summary>
		/// attrs is ignored here.
		/// </summary>
		public FrameLayout(Context context, IAttributeSet attrs) : base(context) { }

		protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;
		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
		protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);

		/// <summary>
		/// Measures in one pass only, while Android also re-measures match-parent children to the
		/// final size when a spec is not exact, and counts minimum size and foreground padding.
		/// </summary>
		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			int maxWidth = 0, maxHeight = 0;
			for (int i = 0; i < ChildCount; i++)
			{
				var child = GetChildAt(i);
				if (child.Visibility == ViewStates.Gone)
				{
					continue;
				}
				MeasureChildWithMargins(child, widthMeasureSpec, 0, heightMeasureSpec, 0);
				var p = (MarginLayoutParams)child.LayoutParameters;
				maxWidth = System.Math.Max(maxWidth, child.MeasuredWidth + p.LeftMargin + p.RightMargin);
				maxHeight = System.Math.Max(maxHeight, child.MeasuredHeight + p.TopMargin + p.BottomMargin);
			}
			SetMeasuredDimension(
				ResolveSize(maxWidth + PaddingLeft + PaddingRight, widthMeasureSpec),
				ResolveSize(maxHeight + PaddingTop + PaddingBottom, heightMeasureSpec));
		}

		public static int ResolveSize(int size, int measureSpec)
		{
			int specSize = MeasureSpec.GetSize(measureSpec);
			switch (MeasureSpec.GetMode(measureSpec))
			{
				case MeasureSpecMode.Exactly:
					return specSize;
				case MeasureSpecMode.AtMost:
					return System.Math.Min(size, specSize);
				default:
					return size;
			}
		}
	}
}
