// Stand-in for WelbeBex.Xplat.UI.HorizontalGravity: where a view's content sits across its width.
namespace WelbeBex.Xplat.UI
{
	public enum HorizontalGravity
	{
		Left,
		Centre,
		Right,
	}
}
