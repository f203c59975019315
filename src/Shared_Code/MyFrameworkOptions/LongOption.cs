/*
 * Stores a 64-bit integer option as text; text that does not parse as a long loads as 0.
 */
namespace GALRARIX.OptionsModular
{
    class LongOption: BaseOptionValue<long>
    {
        public LongOption(long DefaultValue):
            base(DefaultValue)
        {
        }

        protected override long DeserializeValue(string TheValue)
        {
            if (long.TryParse(TheValue, out long Result))
            {
                return Result;
            }
            else
            {
                // Covers empty, non-numeric and out-of-range text; for example, "12x" gives 0.
                return 0;
            }
        }

        protected override string SerializeValue(long TheValue)
        {
            return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(TheValue);
        }
    }

}
