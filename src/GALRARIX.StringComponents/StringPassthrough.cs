/*
 * Specializes the generic passthrough for strings and makes it usable anywhere an IStringSource is
 * expected. The parameterless constructor starts with an empty string and no source, while the
 * other hands TheSource to the base class. AsReadOnly gives out a read-only view of this object.
 */
using System;
using GALRARIX.ScoreboardComponentsGeneric;

/// <summary>
/// StringPassthrough class
/// </summary>
/// <remarks>
/// StringPassthrough provides a way to pass a <see cref="StringValue"/> through a filter to another StringValue while allowing the downstream value to override the upstream assignment if need be.
/// </remarks>
namespace GALRARIX.StringComponents
{
    internal class StringPassthrough : PassthroughGeneric<string>, IStringSource
    {
        #region StringPassthrough
        /// <summary>
        /// Creates an unassigned StringPassthrough object.
        /// </summary>
        public StringPassthrough() : base("")
        {
        }

        /// <summary>
        /// Creates a StringPassthrough object and assigns it the passed IStringSource.
        /// </summary>
        /// <param name="TheSource">An object to serve as the source of the new StringPassthrough.</param>
        public StringPassthrough(IStringSource TheSource) : base(TheSource)
        {
        }

        /// <summary>
        /// Creates an object that implements the <see cref="ScoreboardComponentsGeneric.ReadOnlyGeneric(Of System.String)">ReadOnlyGeneric</see> interface that represents this object as a read-only value.
        /// </summary>
        /// <returns>An object of the <see cref="GALRARIX.StringComponents.StringReadOnly">StringReadOnly</see> class.</returns>
        public StringReadOnly AsReadOnly()
        {
            // The view is created on the first request and then cached, so every caller gets the
            // same StringReadOnly instance wrapping this passthrough.
            if ((m_oReadOnly is null))
            {
                m_oReadOnly = new StringReadOnly(this);
            }

            return m_oReadOnly;
        }

        private StringReadOnly m_oReadOnly;
        #endregion
    }
}
