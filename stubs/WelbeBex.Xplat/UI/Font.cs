// Stand-in for WelbeBex.Xplat.UI.Font: a font face by name, at a point size.
namespace WelbeBex.Xplat.UI
{
	public class Font
	{
		public Font(string name, float size)
		{
			Name = name;
			Size = size;
		}

		public string Name { get; }
		public float Size { get; }
	}
}
