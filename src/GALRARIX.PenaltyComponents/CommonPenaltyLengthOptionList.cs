/*
 * Typed option list of penalty-length items; both constructors only forward an optional
 * default-list delegate, possibly null, to BaseOptionList.
 */
using GALRARIX.OptionsModular;

namespace GALRARIX.PenaltyComponents
{
    internal class CommonPenaltyLengthOptionList : BaseOptionList<CommonPenaltyLengthOptionListItem>
    {
        public CommonPenaltyLengthOptionList() : this(null)
        {
        }

        public CommonPenaltyLengthOptionList(BaseOptionList<CommonPenaltyLengthOptionListItem>.GetDefaultListDelegate DefaultListDelegate) : base(DefaultListDelegate)
        {
        }
    }
}
