/*
 * Holds a single string value on top of SingleValueEnhancedGeneric, backed by a StringOption and
 * exposed as an IStringSource. The constructors differ only in whether they set a maximum length,
 * register the value with a scoreboard container under a name, and limit the enabled scoreboard
 * features; all of them pass the initial value to the base class. CreateOption supplies the
 * StringOption that stores the value, IsValueValid adds a length limit after the base checks, and
 * AsReadOnly hands out one cached read-only view.
 */
using System;
using GALRARIX.OptionsModular;
using GALRARIX.Scoreboard;
using GALRARIX.ScoreboardComponentsGeneric;

/// <summary>
/// StringValue class
/// </summary>
/// <remarks>
/// StringValue provides a simple string value consisting of a single, one-line string.
/// </remarks>
namespace GALRARIX.StringComponents
{
    /// <summary>
    /// A StringValue is a wrapper for the string datatype, implements the <see cref="ScoreboardComponentsGeneric.ISourceGeneric(Of System.String)">ISourceGeneric</see>, and thus serves as an <see cref="IStringSource">IStringSource</see>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// StringValue supports serialization of its data.
    /// </para>
    /// </remarks>
    internal class StringValue : SingleValueEnhancedGeneric<string, StringOption>, IStringSource
    {
        #region Class scope items

        /// <summary>
        /// The maximum allowed length. It is 0 when a constructor without MaxLength is used, and 0
        /// or any negative number means no limit.
        /// </summary>
        private int m_iMaxLength;
        #endregion

        #region Creation
        /// <summary>
        /// Creates a new StringValue object.
        /// </summary>
        /// <param name="InitialValue">The initial value for this StringValue object.</param>
        /// <remarks>
        /// This constructor is used when you want a StringValue that is NOT added to a <see cref="ScoreboardItemContainer">Scoreboard</see> or similar type container.
        /// </remarks>
        public StringValue(string InitialValue) : base(InitialValue)
        {
        }

        /// <summary>
        /// Creates a new StringValue object.
        /// </summary>
        /// <param name="InitialValue">The initial value for this StringValue object.</param>
        /// <param name="MaxLength">The maximum length that this StringValue can be set to.</param>
        /// <remarks>
        /// This constructor is used when you want a StringValue that is NOT added to a <see cref="ScoreboardItemContainer">Scoreboard</see> or similar type container.
        /// </remarks>
        public StringValue(string InitialValue, int MaxLength) : base(InitialValue)
        {
            // The limit is set only after the base constructor has returned, so anything the base
            // constructor validates still sees a limit of 0, that is no length check.
            m_iMaxLength = MaxLength;
        }

        /// <summary>
        /// Creates a new StringValue object.
        /// </summary>
        /// <param name="InitialValue">The initial value for this StringValue object.</param>
        /// <param name="TheScoreboardItemContainer"><see cref="ScoreboardItemContainer">ScoreboardItemContainer</see> object for this StringValue to be added to.</param>
        /// <param name="TheName">The name of this StringValue object.</param>
        /// <remarks>
        /// This constructor is used when you want to create a new StringValue object to be added to a <see cref="ScoreboardItemContainer">Scoreboard</see> or similar type
        /// container.
        /// </remarks>
        public StringValue(string InitialValue, ScoreboardItemContainer TheScoreboardItemContainer, string TheName) : base(InitialValue, TheScoreboardItemContainer, TheName)
        {
        }

        /// <summary>
        /// Creates a new StringValue object.
        /// </summary>
        /// <param name="InitialValue">The initial value for this StringValue object.</param>
        /// <param name="MaxLength">The maximum length that this StringValue can be set to.</param>
        /// <param name="TheScoreboardItemContainer"><see cref="ScoreboardItemContainer">ScoreboardItemContainer</see> object for this StringValue to be added to.</param>
        /// <param name="TheName">The name of this StringValue object.</param>
        /// <remarks>
        /// This constructor is used when you want to create a new StringValue object to be added to a <see cref="ScoreboardItemContainer">Scoreboard</see> or similar type
        /// container.
        /// </remarks>
        public StringValue(string InitialValue, int MaxLength, ScoreboardItemContainer TheScoreboardItemContainer, string TheName) : base(InitialValue, TheScoreboardItemContainer, TheName)
        {
            // The same order applies here: the limit takes effect only when this body runs, after
            // the base constructor has received the container and name and has finished.
            m_iMaxLength = MaxLength;
        }

        /// <summary>
        /// Creates a new StringValue object.
        /// </summary>
        /// <param name="InitialValue">The initial value for this StringValue object.</param>
        /// <param name="TheScoreboardItemContainer"><see cref="ScoreboardItemContainer">ScoreboardItemContainer</see> object for this StringValue to be added to.</param>
        /// <param name="TheName">The name of this StringValue object.</param>
        /// <param name="EnabledScoreboardItemFeatures">The <see cref="SingleValueEnhancedGeneric.ScoreboardItemFeatures">ScoreboardItemFeatures</see> to enable when adding this object to the <see cref="ScoreboardItemContainer">Scoreboard</see>.</param>
        /// <remarks>
        /// <para>
        /// This constructor is used when you want to create a new StringValue object to be added to a <see cref="ScoreboardItemContainer">Scoreboard</see> or similar type
        /// container but don't want to enable all options for the IScoreboardItem interface.
        /// </para>
        /// </remarks>
        public StringValue(string InitialValue, ScoreboardItemContainer TheScoreboardItemContainer, string TheName, SingleValueEnhancedGeneric<string, StringOption>.ScoreboardItemFeatures EnabledScoreboardItemFeatures) : base(InitialValue, TheScoreboardItemContainer, TheName, EnabledScoreboardItemFeatures)
        {
        }

        /// <summary>
        /// Creates a new StringValue object.
        /// </summary>
        /// <param name="InitialValue">The initial value for this StringValue object.</param>
        /// <param name="MaxLength">The maximum length that this StringValue can be set to.</param>
        /// <param name="TheScoreboardItemContainer"><see cref="ScoreboardItemContainer">ScoreboardItemContainer</see> object for this StringValue to be added to.</param>
        /// <param name="TheName">The name of this StringValue object.</param>
        /// <param name="EnabledScoreboardItemFeatures">The <see cref="SingleValueEnhancedGeneric.ScoreboardItemFeatures">ScoreboardItemFeatures</see> to enable when adding this object to the <see cref="ScoreboardItemContainer">Scoreboard</see>.</param>
        /// <remarks>
        /// <para>
        /// This constructor is used when you want to create a new StringValue object to be added to a <see cref="ScoreboardItemContainer">Scoreboard</see> or similar type
        /// container but don't want to enable all options for the IScoreboardItem interface.
        /// </para>
        /// </remarks>
        public StringValue(string InitialValue, int MaxLength, ScoreboardItemContainer TheScoreboardItemContainer, string TheName, SingleValueEnhancedGeneric<string, StringOption>.ScoreboardItemFeatures EnabledScoreboardItemFeatures) : base(InitialValue, TheScoreboardItemContainer, TheName, EnabledScoreboardItemFeatures)
        {
            // The limit is set last here too, after the base constructor has run with the enabled
            // features.
            m_iMaxLength = MaxLength;
        }

        #endregion

        #region SingleValueEnhancedGeneric Interface

        #region CreateOption
        /// <summary>
        /// Creates a new StringOption object to serve as the backing object for the string value of this StringValue object.
        /// </summary>
        /// <returns>A new StringOption object.</returns>
        protected override StringOption CreateOption(string DefaultValue)
        {
            // Overrides the base class's option factory so the stored value lives in a
            // StringOption. DefaultValue is passed straight through, and no length check is
            // applied to it here.
            return new StringOption(DefaultValue);
        }
        #endregion

        #endregion

        #region IStringSource Members

        #region AsReadOnly function
        /// <summary>
        /// Returns an object implementing the <see cref="ScoreboardComponentsGeneric.ReadOnlyGeneric(Of System.String)">ReadOnlyGeneric</see> interface that represents this StringValue as a read-only value to objects we pass it to.
        /// </summary>
        /// <returns>An object of the <see cref="GALRARIX.StringComponents.StringReadOnly">StringReadOnly</see> class.</returns>
        public StringReadOnly AsReadOnly()
        {
            // The view is created on the first request and cached, so repeated calls return the
            // same StringReadOnly wrapping this value.
            if ((m_oReadOnly is null))
            {
                m_oReadOnly = new StringReadOnly(this);
            }

            return m_oReadOnly;
        }

        private StringReadOnly m_oReadOnly;
        #endregion
        #endregion

        #region IScoreboardItem
        #region IsValueValid
        /// <summary>
        /// This function is overridden to provide a IsValueValid function for this StringValue class.
        /// </summary>
        /// <param name="TheValue">The string value to test.</param>
        /// <returns>True if the value is within bounds, false if not.</returns>
        /// <remarks>Called to determine if a potential string value should be accepted.</remarks>
        protected override bool IsValueValid(string TheValue)
        {
            // The base rules are applied first; a value the base rejects is rejected without its
            // length being checked.
            if (base.IsValueValid(TheValue) != true)
                return false;

            // Length checking
            if (m_iMaxLength > 0)
            {
                // A null value passes this test because only non-null strings are measured. For
                // example, with MaxLength 5, "Hello" (length 5) is accepted and "Hello!" (length
                // 6) returns false.
                if (m_iMaxLength is object && TheValue is object && TheValue.Length > m_iMaxLength)
                {
                    return false;
                }
            }

            // Everything was valid, return true
            return true;
        }
        #endregion
        #endregion
    }
}
