/*
 * Makes a scoreboard value of an enum type whose backing option is an EnumOption of the same type.
 */
using GALRARIX.OptionsModular;
using GALRARIX.Scoreboard;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// A single enum value, mirrored, saved and output like the other enhanced values.
    /// </summary>
    internal class EnumValueGeneric<EnumType> : SingleValueEnhancedGeneric<EnumType, EnumOption<EnumType>> where EnumType : struct, System.IComparable, System.IConvertible
    {
        public EnumValueGeneric(EnumType InitialValue)
          : base(InitialValue)
        { }

        public EnumValueGeneric(EnumType InitialValue, ScoreboardItemContainer TheScoreboardItemContainer, string TheName)
          : base(InitialValue, TheScoreboardItemContainer, TheName)
        { }

        /// <summary>
        /// Returns a fresh EnumOption whose default is the given value. The base Deserialize falls
        /// back to that default when the stored object is missing or not a string.
        /// </summary>
        protected override EnumOption<EnumType> CreateOption(EnumType DefaultValue)
        {
            return new EnumOption<EnumType>(DefaultValue);
        }
    }
}
