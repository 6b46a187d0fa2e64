/*
 * Names which rectangle corners to select: the top or bottom pair.
 */
namespace BririMex
{
    public enum RectCorners
    {
        /// <summary>
        /// Zero, so an unassigned field of this type reads Top.
        /// </summary>
        Top,
        Bottom
    }
}
