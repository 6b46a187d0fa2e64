/*
 * A generic contract for making a copy typed as T.
 */
namespace BririMex.Models
{
    public interface ICloneable<T>
    {
        /// <summary>
        /// Returns T directly, so callers need no cast, unlike object-returning Clone.
        /// </summary>
        T Clone();
    }
}
