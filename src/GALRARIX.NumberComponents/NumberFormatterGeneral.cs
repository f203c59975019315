/*
 * Turns a number into display text: an empty number gives an empty string, any other its plain
 * decimal form via Conversions.ToString.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.NumberComponents
{
    class NumberFormatterGeneral : INumberFormatter
    {
        public NumberFormatterGeneral()
        {
        }

        public string Format(long TheValue, bool IsEmpty)
        {
            if (IsEmpty)
            {
                return "";
            }
            else
            {
                return Conversions.ToString(TheValue);
            }
        }
    }

}
