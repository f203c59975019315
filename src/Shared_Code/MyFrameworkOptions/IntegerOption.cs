/*
 * Stores an integer option as text; text that does not parse as an int loads as 0.
 */
namespace GALRARIX.OptionsModular
{
    public class IntegerOption: BaseOptionValue<int>
    {
        public IntegerOption(int DefaultValue) :
            base(DefaultValue)
        {
        }


        protected override int DeserializeValue(string TheValue)
        {
            if (int.TryParse(TheValue, out int Result))
            {
                return Result;
            }
            else
            {
                // Covers empty, non-numeric and out-of-range text alike; for example, "abc" or a
                // value above int.MaxValue both give 0.
                return 0;
            }
        }

        protected override string SerializeValue(int TheValue)
        {
            return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(TheValue);
        }
    }

}
