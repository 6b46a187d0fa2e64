// Stand-in for WelbeBex.Xplat.UI's view interfaces: a view of the framework, and a label.
namespace WelbeBex.Xplat.UI
{
	public interface IView
	{
	}

	public interface ILabel : IView
	{
		string Text { get; set; }
		Font Font { get; set; }
		Colour TextColour { get; set; }
		HorizontalGravity HorizontalGravity { get; set; }
		int MaximumLines { get; set; }
	}
}
