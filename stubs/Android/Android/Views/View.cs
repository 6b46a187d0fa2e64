// Stand-in for android.view.View: context, parent, layout params, visibility, padding, clicks, measure pass.
using System;
using Android.Content;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Gone = 8,
	}

	public enum TextAlignment
	{
		Inherit = 0,
		Gravity = 1,
	}

	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1 << 30,
		AtMost = unchecked((int)(2u << 30)),
	}

	public class View : Java.Lang.Object
	{
		public static class MeasureSpec
		{
			const int ModeMask = unchecked((int)(3u << 30));

			public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | (int)mode;
			public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
			public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);
		}

		public View(Context context)
		{
			Context = context;
		}

		public Context Context { get; }
		public ViewGroup Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public ViewStates Visibility { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }

		public event EventHandler Click;

		public bool PerformClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
			return Click != null;
		}

		public void SetPadding(int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		/// <summary>
		/// Calls OnMeasure directly, without Android's check that it set a measured size, so a
		/// missing SetMeasuredDimension call leaves the old values instead of throwing.
		/// </summary>
		public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

		/// <summary>
		/// Falls back to 0, where Android uses the view's suggested minimum size.
		/// </summary>
		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
			SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));

		public static int GetDefaultSize(int size, int measureSpec) =>
			MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);

		protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
		{
			MeasuredWidth = measuredWidth;
			MeasuredHeight = measuredHeight;
		}

		protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
	}
}
