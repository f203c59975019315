/*
 * Formats a period number for display, showing a fixed overtime marker once the regular periods
 * are used up; an empty number gives an empty string.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.NumberComponents
{
    class NumberFormatterPeriodWithOvertime : INumberFormatter
    {
        private int m_iNumberOfRegularPeriodsInGame;
        private string m_sOvertimePeriodIndicator;

        public NumberFormatterPeriodWithOvertime(int NumberOfRegularPeriodsInGame, string OvertimePeriodIndicator)
        {
            m_iNumberOfRegularPeriodsInGame = NumberOfRegularPeriodsInGame;
            m_sOvertimePeriodIndicator = OvertimePeriodIndicator;
        }

        public string Format(long TheValue, bool IsEmpty)
        {
            if (IsEmpty)
            {
                return "";
            }
            else
            {
                // Example: with 4 regular periods, 5 or more shows the marker and 4 shows "4";
                // zero and negative values print as numbers.
                if (TheValue > m_iNumberOfRegularPeriodsInGame)
                {
                    return m_sOvertimePeriodIndicator;
                }
                else
                {
                    return Conversions.ToString(TheValue);
                }
            }
        }

    }

}
