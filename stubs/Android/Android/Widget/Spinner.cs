// Stand-in for android.widget.Spinner: a choice shown closed, opened as a dialog or drop-down list.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public enum SpinnerMode
	{
		Dialog = 0,
		Dropdown = 1,
	}

	public class Spinner : ViewGroup
	{
		public Spinner(Context context, SpinnerMode mode) : base(context)
		{
			Mode = mode;
		}

		public SpinnerMode Mode { get; }
		public ISpinnerAdapter Adapter { get; set; }
		public GravityFlags Gravity { get; private set; }

		public void SetGravity(GravityFlags gravity) => Gravity = gravity;
	}
}
