/*
 * Lists keyboard input kinds, numbered 0 to 4 in order.
 */
namespace BririMex.Models
{
    public enum KeyboardEntryType
    {
        /// <summary>
        /// Zero, so an unassigned field of this type reads Default.
        /// </summary>
        Default,
        Name,
        Numbers,
        Email,
        Phone
    }
}
