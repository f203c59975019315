/*
 * Fixes the generic enhanced single value to int; the base calls CreateOption to get an
 * IntegerOption built from the default value, and the constructor passes the initial value on.
 */
using GALRARIX.OptionsModular;
using GALRARIX.Scoreboard;
using GALRARIX.ScoreboardComponentsGeneric;

namespace GALRARIX.ScoreboardComponents
{
    /// <summary>
    /// A single whole number, mirrored, saved and output like the other enhanced values.
    /// </summary>
    internal class IntegerValue : SingleValueEnhancedGeneric<int, IntegerOption>
    {
        public IntegerValue(int InitialValue)
          : base(InitialValue)
        { }

        protected override IntegerOption CreateOption(int DefaultValue)
        {
            return new IntegerOption(DefaultValue);
        }
    }
}
