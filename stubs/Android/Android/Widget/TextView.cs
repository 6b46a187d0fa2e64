// Stand-in for android.widget.TextView: a view showing text.
using Android.Content;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
	/// <summary>
	/// Measures as a plain View, ignoring its text.
	/// </summary>
	public class TextView : View
	{
		public TextView(Context context) : base(context) { }

		public virtual string Text { get; set; }
		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Left;
		public BreakStrategy BreakStrategy { get; set; } = BreakStrategy.HighQuality;
	}
}
