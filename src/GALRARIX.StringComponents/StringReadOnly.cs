/*
 * Exposes a string source through ReadOnlyGeneric<string> and adds no behavior of its own. The
 * constructor hands the source to the base class, and the type also counts as an IStringSource, so
 * it can feed anything that takes one.
 */
using GALRARIX.ScoreboardComponentsGeneric;

/// <summary>
/// A StringReadOnly is a ReadOnly for String values.
/// </summary>
/// <remarks>A StringReadOnly cannot be changed once it has been assigned a source, but external objects can read the value of it.</remarks>
namespace GALRARIX.StringComponents
{
    public class StringReadOnly : ReadOnlyGeneric<string>, IStringSource
    {
        /// <summary>
        /// Create a new StringReadOnly read-only object referencing the passed <see cref="IStringSource">IStringSource</see> object.
        /// </summary>
        /// <param name="TheSource">The Source for this ReadOnly.</param>
        public StringReadOnly(IStringSource TheSource) : base(TheSource)
        {
        }
    }
}
