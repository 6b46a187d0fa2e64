/*
 * Names card schemes as integer values 0 to 2.
 */
namespace BririMex.Models
{
    public enum CardType
    {
        /// <summary>
        /// Zero, the default an unassigned field takes.
        /// </summary>
        NotSet,
        Visa,
        MasterCard
    }
}
