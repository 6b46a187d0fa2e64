// Stand-in for android.view.ViewGroup: a view holding child views with their layout params.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
	public class ViewGroup : View
	{
		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams(int width, int height) : base(width, height) { }

			public MarginLayoutParams(LayoutParams source) : base(source.Width, source.Height)
			{
				if (source is MarginLayoutParams m)
				{
					LeftMargin = m.LeftMargin;
					TopMargin = m.TopMargin;
					RightMargin = m.RightMargin;
					BottomMargin = m.BottomMargin;
				}
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
		}

		readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context) { }

		public int ChildCount => children.Count;

		public View GetChildAt(int index) => children[index];

		public void AddView(View child) => AddView(child, child.LayoutParameters ?? GenerateDefaultLayoutParams());

		public void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));

		/// <summary>
		/// A child that is already in another group is not rejected here and is simply added again,
		/// while Android throws in that case.
		/// </summary>
		public virtual void AddView(View child, LayoutParams p)
		{
			child.LayoutParameters = CheckLayoutParams(p) ? p : GenerateLayoutParams(p);
			child.Parent = this;
			children.Add(child);
		}

		public void RemoveView(View child)
		{
			children.Remove(child);
			child.Parent = null;
		}

		protected virtual bool CheckLayoutParams(LayoutParams p) => p != null;

		protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

		protected virtual LayoutParams GenerateLayoutParams(LayoutParams p) => p;

		protected void MeasureChildWithMargins(View child, int parentWidthMeasureSpec, int widthUsed, int parentHeightMeasureSpec, int heightUsed)
		{
			var p = (MarginLayoutParams)child.LayoutParameters;
			child.Measure(
				GetChildMeasureSpec(parentWidthMeasureSpec, PaddingLeft + PaddingRight + p.LeftMargin + p.RightMargin + widthUsed, p.Width),
				GetChildMeasureSpec(parentHeightMeasureSpec, PaddingTop + PaddingBottom + p.TopMargin + p.BottomMargin + heightUsed, p.Height));
		}

		public static int GetChildMeasureSpec(int spec, int padding, int childDimension)
		{
			var mode = MeasureSpec.GetMode(spec);
			int size = System.Math.Max(0, MeasureSpec.GetSize(spec) - padding);
			if (childDimension >= 0)
			{
				return MeasureSpec.MakeMeasureSpec(childDimension, MeasureSpecMode.Exactly);
			}
			// Under an unspecified parent the child always gets size 0, where Android, for apps
			// targeting recent API levels, passes the remaining size as a hint.
			if (mode == MeasureSpecMode.Unspecified)
			{
				return MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
			}
			return MeasureSpec.MakeMeasureSpec(size, childDimension == LayoutParams.MatchParent ? mode : MeasureSpecMode.AtMost);
		}
	}
}
