/*
 * Lists bolton categories as plain, non-combinable integer values.
 */
namespace BririMex.Models
{
    public enum BoltonType
    {
        /// <summary>
        /// Zero, so an unassigned field of this type reads Unknown.
        /// </summary>
        Unknown,
        ValuePack,
        AddOn,
        DataPack,
        PayAsYouGo,
        SuperPack,
        FamilyPack,
        Other
    }
}
