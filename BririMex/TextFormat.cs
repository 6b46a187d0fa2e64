/*
 * Lists text styles as values 0 to 3, without flags.
 */
namespace BririMex
{
    public enum TextFormat
    {
        /// <summary>
        /// Zero, so an unassigned field of this type reads Bold.
        /// </summary>
        Bold,
        Italic,
        Underlined,
        Header
    }
}
