// Stand-in for android.widget.LinearLayout: children in a row or column, with weights and gravity.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	/// <summary>
	/// Measures as a plain View, so children, orientation, weights and gravity never affect its
	/// size, unlike Android.
	/// </summary>
	public class LinearLayout : ViewGroup
	{
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height) { }
			public LayoutParams(int width, int height, float weight) : base(width, height) => Weight = weight;
			public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }

			public float Weight { get; set; }
		}

		public LinearLayout(Context context) : base(context) { }

		public Orientation Orientation { get; set; }
		public float WeightSum { get; set; } = -1;
		public GravityFlags Gravity { get; private set; }

		public void SetGravity(GravityFlags gravity) => Gravity = gravity;

		protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;
		protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);
	}
}
