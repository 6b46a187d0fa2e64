/*
 * Lists service states as integer values 0 to 2.
 */
namespace BririMex.Models
{
    public enum ServiceStatus
    {
        /// <summary>
        /// Zero, so an unassigned field of this type reads Unknown.
        /// </summary>
        Unknown,
        Active,
        InActive
    }
}
