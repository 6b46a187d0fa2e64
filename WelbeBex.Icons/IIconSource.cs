using System.IO;

namespace WelbeBex.Icons
{
    /// <summary>
    /// An icon font: the codepoint for each icon name (0 when the name is unknown) and the font file.
    /// </summary>
    public interface IIconSource
    {
        int CodepointForName(string name);
        Stream FontStream { get; }
    }
}
