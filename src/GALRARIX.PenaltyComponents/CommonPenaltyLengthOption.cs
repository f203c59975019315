/*
 * Option object whose only content is a list of penalty lengths; the optional delegate goes to
 * that list to supply its defaults, and the parameterless form passes null.
 */
using GALRARIX.OptionsModular;

namespace GALRARIX.PenaltyComponents
{
    internal class CommonPenaltyLengthOption : BaseOptionObject
    {
        public CommonPenaltyLengthOptionList PenaltyLengths;

        public CommonPenaltyLengthOption() : this(null)
        {
        }

        public CommonPenaltyLengthOption(BaseOptionList<CommonPenaltyLengthOptionListItem>.GetDefaultListDelegate DefaultPenaltyLengthsDelegate)
        {
            PenaltyLengths = new CommonPenaltyLengthOptionList(DefaultPenaltyLengthsDelegate);
        }
    }
}
