/*
 * Builds the soccer scoreboard message: the constructor writes the sport code at 0, setters fill
 * the clock, scores, possession, period and team names at fixed positions, and a hex timestamp is
 * added at 138 before sending. Its positions match the hockey and lacrosse layout, with possession
 * markers in the slots hockey uses for goal markers.
 */
using System;

namespace GALRARIX.Zalvimex
{
    internal class ZalvimexScoreboardDataSoccer : ZalvimexScoreboardData
    {
        public ZalvimexScoreboardDataSoccer()
        {
            InsertData(0, 2, DataAlignmentEnum.Left, "08"); // Soccer
        }

        public override void InsertExtraDataBeforeSend()
        {
            base.InsertExtraDataBeforeSend();
            InsertTimestamp12CharHex(138);
        }

        public void SetClock(string Clock5CharWithSeparator, Boolean Running)
        {
            Insert5CharClockWithSeparatorToLeftRightSeparator(Clock5CharWithSeparator, 2, 4, 117);
            InsertClockRunning(116, Running);
        }

        public void SetHomeScore(string Score)
        {
            InsertData(11, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetGuestScore(string Score)
        {
            InsertData(14, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetHomePossession(Boolean HasPossession)
        {
            // Possession markers sit right after each score: '<' at 13 after home 11-12 and '>' at
            // 16 after guest 14-15.
            InsertSingleCharIfEnabled(HasPossession, "<", 13);
        }

        public void SetGuestPossession(Boolean HasPossession)
        {
            InsertSingleCharIfEnabled(HasPossession, ">", 16);
        }

        public void SetPeriod(string Period)
        {
            InsertData(29, 1, DataAlignmentEnum.Right, Period);
        }

        public void SetHomeTeamName(string TeamName)
        {
            InsertData(31, 8, DataAlignmentEnum.Left, TeamName);
        }

        public void SetGuestTeamName(string TeamName)
        {
            InsertData(39, 8, DataAlignmentEnum.Left, TeamName);
        }
    }
}
