/*
 * One list entry: an option object wrapping a single TimeSpan penalty length that starts at one
 * minute.
 */
using GALRARIX.OptionsModular;

namespace GALRARIX.PenaltyComponents
{
    internal class CommonPenaltyLengthOptionListItem : BaseOptionObject
    {
        public TimeSpanOption PenaltyLength;

        public CommonPenaltyLengthOptionListItem() : base()
        {
            PenaltyLength = new TimeSpanOption(new System.TimeSpan(0, 1, 0));
        }
    }
}
