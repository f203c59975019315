/*
 * Builds a single-timer message: its type code at 0, a 5-character clock spread over positions 2-8
 * with the running flag at 116, and a hex timestamp at 138 added before sending.
 */
using System;

namespace GALRARIX.Zalvimex
{
    class ZalvimexScoreboardDataSingleTimer : ZalvimexScoreboardData
    {
        public ZalvimexScoreboardDataSingleTimer()
        {
            InsertData(0, 2, DataAlignmentEnum.Left, "26");
        }

        public override void InsertExtraDataBeforeSend()
        {
            base.InsertExtraDataBeforeSend();
            InsertTimestamp12CharHex(138);
        }
    
        public void SetClock(string Clock5CharWithSeparator, Boolean Running)
        {
            Insert5CharClockWithSeparatorToMinutesSecondsHundredths(Clock5CharWithSeparator, 2, 4, 5, 7, 8);
            InsertClockRunning(116, Running);
        }
    }
}
