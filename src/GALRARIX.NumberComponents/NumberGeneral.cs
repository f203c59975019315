/*
 * Clamping helpers for bounded numbers. PushNumberIntoLimits clamps a value to an inclusive range
 * and reports which bound, if any, was hit. PushNumberChangeAmountIntoLimits does the same for a
 * relative change and turns the clamped result back into an amount.
 */
namespace GALRARIX.NumberComponents
{
    sealed class NumberGeneral
    {

        public enum PushLimitEnum : int
        {
            None = 0,
            Maximum = 1,
            Minimum = 2
        }

        public struct PushIntoLimitsResult
        {
            private long m_lPushedNumber;
            private PushLimitEnum m_lLimitReached;
            private long m_lLimitNumber;

            public PushIntoLimitsResult(long ThePushedNumber, PushLimitEnum TheLimitReached, long TheLimitNumber)
            {
                m_lPushedNumber = ThePushedNumber;
                m_lLimitReached = TheLimitReached;
                m_lLimitNumber = TheLimitNumber;
            }

            public long PushedNumber
            {
                get { return m_lPushedNumber; }
            }

            public PushLimitEnum LimitReached
            {
                get { return m_lLimitReached; }
            }

            public long LimitNumber
            {
                get { return m_lLimitNumber; }
            }
        }


        public static PushIntoLimitsResult PushNumberIntoLimits(long TheNumber, long TheMin, long TheMax)
        {
            PushIntoLimitsResult L;

            if (TheNumber < TheMin) // Low Limit
            {
                L = new PushIntoLimitsResult(TheMin, PushLimitEnum.Minimum, TheMin);
            }
            else if (TheNumber > TheMax) // High limit
            {
                L = new PushIntoLimitsResult(TheMax, PushLimitEnum.Maximum, TheMax);
            }
            else
            {
                // LimitNumber is 0 when no bound was hit, so check LimitReached before relying on
                // it.
                L = new PushIntoLimitsResult(TheNumber, PushLimitEnum.None, 0);
            }

            return L;
        }

        public static PushIntoLimitsResult PushNumberChangeAmountIntoLimits(long TheNumber, long TheChangeAmount, long TheMin, long TheMax)
        {
            // Example: number 8, change 5, range 0 to 10: the sum 13 is clamped to 10, so the
            // returned amount is 2 with Maximum reached. The checked arithmetic throws
            // OverflowException on long overflow.
            var PushResult = PushNumberIntoLimits(checked(TheNumber + TheChangeAmount), TheMin, TheMax);

            var L = new PushIntoLimitsResult(checked(PushResult.PushedNumber - TheNumber), PushResult.LimitReached, PushResult.LimitNumber);

            return L;
        }

    }

}
