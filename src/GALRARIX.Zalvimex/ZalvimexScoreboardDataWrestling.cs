/*
 * Builds the wrestling scoreboard message: the constructor writes the sport code at 0, setters
 * fill fixed positions for clock, match number, scores, weight class, advantage time and markers,
 * period, horn and team names, and a hex timestamp goes to 138 before sending.
 */
using System;

namespace GALRARIX.Zalvimex
{
    internal class ZalvimexScoreboardDataWrestling : ZalvimexScoreboardData
    {
        public ZalvimexScoreboardDataWrestling()
        {
            InsertData(0, 2, DataAlignmentEnum.Left, "12"); // Wrestling
        }

        public override void InsertExtraDataBeforeSend()
        {
            base.InsertExtraDataBeforeSend();
            InsertTimestamp12CharHex(138);
        }

        public void SetClock(string Clock5CharWithSeparator, Boolean Running)
        {
            // The main clock uses positions 2, 4 and 6 plus a clock-mode position at 117, with its
            // running flag at 116.
            Insert5CharClockWithSeparatorToMinutesSecondsTenthsClockMode(Clock5CharWithSeparator, 2, 4, 6, 117);
            InsertClockRunning(116, Running);
        }

        public void SetMatchNumber(string MatchNumber)
        {
            // Match number and weight class are three characters each, at 8-10 and 19-21.
            InsertData(8, 3, DataAlignmentEnum.Right, MatchNumber);
        }
        
        /// <summary>
        /// Each team has a two-character score followed by a two-character match score: home 11-12
        /// and 13-14, guest 15-16 and 17-18.
        /// </summary>
        public void SetHomeScore(string Score)
        {
            InsertData(11, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetHomeMatchScore(string Score)
        {
            InsertData(13, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetGuestScore(string Score)
        {
            InsertData(15, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetGuestMatchScore(string Score)
        {
            InsertData(17, 2, DataAlignmentEnum.Right, Score);
        }
        
        public void SetWeightClass(string Weight)
        {
            InsertData(19, 3, DataAlignmentEnum.Right, Weight);
        }

        public void SetAdvantageTime(string Clock5CharWithSeparator, Boolean Running)
        {
            // Advantage time takes only positions 22 and 23, a single-digit minute and the
            // seconds, with its running flag at 118.
            Insert5CharClockWithSeparatorToSingleDigitMinutesSeconds(Clock5CharWithSeparator, 22, 23);
            InsertClockRunning(118, Running);
        }

        public void SetAdvantageHome(Boolean HasAdvantage)
        {
            InsertSingleCharIfEnabled(HasAdvantage, "*", 25);
        }

        public void SetAdvantageGuest(Boolean HasAdvantage)
        {
            InsertSingleCharIfEnabled(HasAdvantage, "*", 26);
        }

        public void SetPeriod(string Period)
        {
            InsertData(29, 1, DataAlignmentEnum.Right, Period);
        }

        public void SetHorn(Boolean IsOn)
        {
            InsertSingleCharIfEnabled(IsOn, "H", 30);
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
