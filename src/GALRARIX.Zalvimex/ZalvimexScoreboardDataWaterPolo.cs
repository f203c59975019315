/*
 * Builds the water polo scoreboard message: the constructor writes the sport code at 0, setters
 * fill fixed positions, and a hex timestamp goes to 138 before sending. No setter here writes a
 * running flag, and the guest fields come before the home fields.
 */
namespace GALRARIX.Zalvimex
{
    internal class ZalvimexScoreboardDataWaterPolo : ZalvimexScoreboardData
    {
        public ZalvimexScoreboardDataWaterPolo()
        {
            InsertData(0, 2, DataAlignmentEnum.Left, "24"); // Water Polo
        }

        public override void InsertExtraDataBeforeSend()
        {
            base.InsertExtraDataBeforeSend();
            InsertTimestamp12CharHex(138);
        }

        public void SetClock(string Clock5CharWithSeparator)
        {
            // The clock is spread over five positions, 2, 4, 5, 7 and 8, the same call the
            // single-timer message uses.
            Insert5CharClockWithSeparatorToMinutesSecondsHundredths(Clock5CharWithSeparator, 2, 4, 5, 7, 8);
        }

        public void SetShotClock(string Seconds)
        {
            InsertData(10, 2, DataAlignmentEnum.Right, Seconds);
        }

        public void SetPeriod(string Period)
        {
            InsertData(12, 1, DataAlignmentEnum.Right, Period);
        }

        public void SetTimeoutClock(string Clock5CharWithSeparator)
        {
            // The timeout clock takes positions 13, 14 and 15, with a single-digit minute, and
            // ends before the guest score at 17.
            Insert5CharClockWithSeparatorToSingleDigitMinutesSecondsSeparator(Clock5CharWithSeparator, 13, 14, 15); 
        }

        public void SetGuestScore(string Score)
        {
            // Guest score 17-18 and guest timeouts 19 come before home score 20-21 and home
            // timeouts 22.
            InsertData(17, 2, DataAlignmentEnum.Right, Score);            
        }

        public void SetGuestTimeouts(string Timeouts)
        {
            InsertData(19, 1, DataAlignmentEnum.Right, Timeouts);
        }

        public void SetHomeScore(string Score)
        {
            InsertData(20, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetHomeTimeouts(string Timeouts)
        {
            InsertData(22, 1, DataAlignmentEnum.Right, Timeouts);
        }

        public void SetHomeTeamName(string TeamName)
        {
            InsertData(23, 8, DataAlignmentEnum.Left, TeamName);
        }

        public void SetGuestTeamName(string TeamName)
        {
            InsertData(31, 8, DataAlignmentEnum.Left, TeamName);
        }
    }
}
