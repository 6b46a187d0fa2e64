/*
 * Lists automatic top-up modes, numbered 0 to 3 in declared order.
 */
namespace BririMex.Models
{
    public enum AutoTopupType
    {
        /// <summary>
        /// Zero, so an unassigned field of this type reads Disabled.
        /// </summary>
        Disabled,
        OnceOnlyUponExpiry,
        ContinuouslyUponExpiry,
        Unknown
    }
}
