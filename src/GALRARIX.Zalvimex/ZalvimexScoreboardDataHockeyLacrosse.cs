/*
 * Builds the fixed-position character message for a hockey or lacrosse scoreboard on top of
 * ZalvimexScoreboardData. The constructor writes the sport code at position 0 and keeps the sport
 * so CreateNewInstance can build a fresh object of the same kind. Each setter then places its
 * value at fixed positions through the inherited insert helpers, and InsertExtraDataBeforeSend
 * adds a hex timestamp at 138. Setters may be called in any order, but some groups write the same
 * positions as others, as noted at each one.
 */
using System;

namespace GALRARIX.Zalvimex
{
    internal class ZalvimexScoreboardDataHockeyLacrosse : ZalvimexScoreboardData
    {
        public enum SportEnum
        {
            Hockey,
            Lacrosse
        }

        /// <summary>
        /// Read only by CreateNewInstance after construction, so a new instance gets the same sport
        /// code.
        /// </summary>
        private SportEnum m_lSport;

        public ZalvimexScoreboardDataHockeyLacrosse(SportEnum Sport)
        {
            m_lSport = Sport;
            // Both named values are handled, so the default branch is reached only when an
            // out-of-range number is cast to SportEnum, and construction then fails with an
            // exception.
            switch (Sport)
            {
                case SportEnum.Hockey:
                    InsertData(0, 2, DataAlignmentEnum.Left, "05"); // Hockey
                    break;
                case SportEnum.Lacrosse:
                    InsertData(0, 2, DataAlignmentEnum.Left, "07"); // Lacrosse
                    break;
                default:
                    throw new Exception("Invalid sport specified for Zalvimex data.");
            }
        }

        public override ZalvimexScoreboardData CreateNewInstance()
        {
            // Activator.CreateInstance calls the runtime type's constructor that takes a
            // SportEnum, so the new object writes the sport code itself and gets none of the
            // values set on this instance; a subclass without such a constructor makes this call
            // throw.
            return (ZalvimexScoreboardData)Activator.CreateInstance(GetType(), m_lSport);
        }

        public override void InsertExtraDataBeforeSend()
        {
            // The base step runs before the timestamp is written; 138 lies past 131, the highest
            // position any setter here writes.
            base.InsertExtraDataBeforeSend();
            InsertTimestamp12CharHex(138);
        }

        public void SetClock(string Clock5CharWithSeparator, bool Running)
        {
            // Positions 2 and 4 take the two halves of the 5-character clock, two characters each,
            // and 117 takes the separator, which sits beside the running flags at 116 and 118
            // rather than between the halves.
            Insert5CharClockWithSeparatorToLeftRightSeparator(Clock5CharWithSeparator, 2, 4, 117);
            InsertClockRunning(116, Running);
        }

        public void SetShotClock(string Seconds, bool Running)
        {
            // Seconds fill 8-9, right-aligned, so a one-digit value ends at 9; the shot clock's
            // running flag is 118, next to the main clock's 116.
            InsertData(8, 2, DataAlignmentEnum.Right, Seconds);
            InsertClockRunning(118, Running);
        }

        public void SetHomeScore(string Score)
        {
            // Each team's score is two characters followed by a one-character goal marker: home
            // uses 11-12 and 13, guest uses 14-15 and 16.
            InsertData(11, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetHomeGoal(Boolean HasGoal)
        {
            InsertSingleCharIfEnabled(HasGoal, ".", 13);
        }

        public void SetGuestScore(string Score)
        {
            InsertData(14, 2, DataAlignmentEnum.Right, Score);        
        }

        public void SetGuestGoal(Boolean HasGoal)
        {
            InsertSingleCharIfEnabled(HasGoal, ".", 16);
        }

        public void SetHomeTimeouts(string Timeouts)
        {
            InsertData(18, 1, DataAlignmentEnum.Right, Timeouts);
        }

        public void SetGuestTimeouts(string Timeouts)
        {
            InsertData(19, 1, DataAlignmentEnum.Right, Timeouts);
        }

        public void SetHomePlayerPopup(string PlayerPopup)
        {
            // Popups take 20-21 for home and 22-23 for guest; SetHomeBonus and SetGuestBonus write
            // single characters at 20 and 21, and SetHomeFouls writes 22-23.
            InsertData(20, 2, DataAlignmentEnum.Right, PlayerPopup);
        }

        public void SetGuestPlayerPopup(string PlayerPopup)
        {
            InsertData(22, 2, DataAlignmentEnum.Right, PlayerPopup);
        }

        public void SetHomeShotsOnGoal(string ShotsOnGoal)
        {
            // Shots on goal use 24-25 and 26-27; SetGuestFouls writes 24-25 and SetPlayerFouls
            // writes 26-27, so each of these pairs of setters shares the same characters.
            InsertData(24, 2, DataAlignmentEnum.Right, ShotsOnGoal);
        }
        
        public void SetGuestShotsOnGoal(string ShotsOnGoal)
        {
            InsertData(26, 2, DataAlignmentEnum.Right, ShotsOnGoal);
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
            // Team names are eight characters, left-aligned so the text starts at the field's
            // first position: home 31-38, guest 39-46.
            InsertData(31, 8, DataAlignmentEnum.Left, TeamName);        
        }

        public void SetGuestTeamName(string TeamName)
        {
            InsertData(39, 8, DataAlignmentEnum.Left, TeamName);
        }

        /// <summary>
        /// Each penalty slot is six characters: a two-character number, then the time's two halves
        /// two positions apart, with no separator position. Slot one at 47 uses 47-48 for the
        /// number and 49 and 51 for the time. Home slots start at 47, 53 and 59 and guest slots at
        /// 65, 71 and 77, so the six slots cover 47-82.
        /// </summary>
        public void SetHomePenaltyPlayer1(string PlayerNumber, string PenaltyTime5CharWithSeparator)
        {
            InsertData(47, 2, DataAlignmentEnum.Right, PlayerNumber);
            Insert5CharClockWithSeparatorToLeftRight(PenaltyTime5CharWithSeparator, 49, 51);
        }

        public void SetHomePenaltyPlayer2(string PlayerNumber, string PenaltyTime5CharWithSeparator)
        {
            InsertData(53, 2, DataAlignmentEnum.Right, PlayerNumber);
            Insert5CharClockWithSeparatorToLeftRight(PenaltyTime5CharWithSeparator, 55, 57);
        }

        public void SetHomePenaltyPlayer3(string PlayerNumber, string PenaltyTime5CharWithSeparator)
        {
            InsertData(59, 2, DataAlignmentEnum.Right, PlayerNumber);
            Insert5CharClockWithSeparatorToLeftRight(PenaltyTime5CharWithSeparator, 61, 63);
        }

        public void SetGuestPenaltyPlayer1(string PlayerNumber, string PenaltyTime5CharWithSeparator)
        {
            InsertData(65, 2, DataAlignmentEnum.Right, PlayerNumber);
            Insert5CharClockWithSeparatorToLeftRight(PenaltyTime5CharWithSeparator, 67, 69);
        }

        public void SetGuestPenaltyPlayer2(string PlayerNumber, string PenaltyTime5CharWithSeparator)
        {
            InsertData(71, 2, DataAlignmentEnum.Right, PlayerNumber);
            Insert5CharClockWithSeparatorToLeftRight(PenaltyTime5CharWithSeparator, 73, 75);
        }

        public void SetGuestPenaltyPlayer3(string PlayerNumber, string PenaltyTime5CharWithSeparator)
        {
            InsertData(77, 2, DataAlignmentEnum.Right, PlayerNumber);
            Insert5CharClockWithSeparatorToLeftRight(PenaltyTime5CharWithSeparator, 79, 81);
        }

        public void SetHomeFullTimeoutsRemaining(string FullTimeoutsRemaining)
        {
            // Remaining full timeouts sit at 83 and 84 and partial ones at 85 and 86, one
            // character each; SetGuestPlayer1Stats writes 83-87 over the same range.
            InsertData(83, 1, DataAlignmentEnum.Right, FullTimeoutsRemaining);
        }

        public void SetGuestFullTimeoutsRemaining(string FullTimeoutsRemaining)
        {
            InsertData(84, 1, DataAlignmentEnum.Right, FullTimeoutsRemaining);
        }

        public void SetHomePartialTimeoutsRemaining(string PartialTimeoutsRemaining)
        {
            InsertData(85, 1, DataAlignmentEnum.Right, PartialTimeoutsRemaining);
        }

        public void SetGuestPartialTimeoutsRemaining(string PartialTimeoutsRemaining)
        {
            InsertData(86, 1, DataAlignmentEnum.Right, PartialTimeoutsRemaining);
        }

        public void SetHomeSaves(string Saves)
        {
            // Saves use 87-88 and 89-90 and are followed by the possession markers at 91 and 92;
            // the guest player 2 stat block also writes 88-92.
            InsertData(87, 2, DataAlignmentEnum.Right, Saves);
        }

        public void SetGuestSaves(string Saves)
        {
            InsertData(89, 2, DataAlignmentEnum.Right, Saves);
        }

        public void SetHomePossession(Boolean HasPossession)
        {
            InsertSingleCharIfEnabled(HasPossession, "<", 91);
        }

        public void SetGuestPossession(Boolean HasPossession)
        {
            InsertSingleCharIfEnabled(HasPossession, ">", 92);
        }

        public void SetHomeDoubleBonus(Boolean IsBonus)
        {
            // Double-bonus markers fit at 6 and 7, between the clock halves that end at 5 and the
            // shot clock at 8.
            InsertSingleCharIfEnabled(IsBonus, "B", 6);
        }

        public void SetGuestDoubleBonus(Boolean IsBonus)
        {
            InsertSingleCharIfEnabled(IsBonus, "B", 7);
        }

        public void SetHomeBonus(Boolean IsBonus)
        {
            InsertSingleCharIfEnabled(IsBonus, "B", 20);
        }

        public void SetGuestBonus(Boolean IsBonus)
        {
            InsertSingleCharIfEnabled(IsBonus, "B", 21);
        }

        public void SetHomeFouls(string Fouls)
        {
            InsertData(22, 2, DataAlignmentEnum.Right, Fouls);
        }

        public void SetGuestFouls(string Fouls)
        {
            InsertData(24, 2, DataAlignmentEnum.Right, Fouls);
        }

        public void SetPlayerFouls(string Player, string Fouls)
        {
            // The player number fills 26-27 and the foul digit 28, the one position between shots
            // on goal and the period.
            InsertData(26, 2, DataAlignmentEnum.Right, Player);
            InsertData(28, 1, DataAlignmentEnum.Right, Fouls);
        }

        /// <summary>
        /// Player stat blocks are five characters: two for the number, one for fouls and two for
        /// points. Home player 1 starts at 47 (number 47-48, fouls 49, points 50-51) and player 2
        /// at 52, over the same positions as the home penalty slots.
        /// </summary>
        public void SetHomePlayer1Stats(string PlayerNumber, string PlayerFouls, string PlayerPoints)
        {
            InsertData(47, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(49, 1, DataAlignmentEnum.Right, PlayerFouls);
            InsertData(50, 2, DataAlignmentEnum.Right, PlayerPoints);
        }

        public void SetHomePlayer2Stats(string PlayerNumber, string PlayerFouls, string PlayerPoints)
        {
            InsertData(52, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(54, 1, DataAlignmentEnum.Right, PlayerFouls);
            InsertData(55, 2, DataAlignmentEnum.Right, PlayerPoints);
        }

        public void SetHomeFullTimeouts(string Timeouts)
        {
            // Timeout counts go on every other position, 60, 62, 64 and 66, after home player 2
            // ends at 56 and before home player 3 starts at 67.
            InsertData(60, 1, DataAlignmentEnum.Right, Timeouts);
        }

        public void SetHomePartialTimeouts(string Timeouts)
        {
            InsertData(62, 1, DataAlignmentEnum.Right, Timeouts);
        }

        public void SetGuestFullTimeouts(string Timeouts)
        {
            InsertData(64, 1, DataAlignmentEnum.Right, Timeouts);
        }

        public void SetGuestPartialTimeouts(string Timeouts)
        {
            InsertData(66, 1, DataAlignmentEnum.Right, Timeouts);
        }

        /// <summary>
        /// Home players 3 to 5 continue the five-character stride at 67, 72 and 77, and the single
        /// home bottom-center character follows at 82.
        /// </summary>
        public void SetHomePlayer3Stats(string PlayerNumber, string PlayerFouls, string PlayerPoints)
        {
            InsertData(67, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(69, 1, DataAlignmentEnum.Right, PlayerFouls);
            InsertData(70, 2, DataAlignmentEnum.Right, PlayerPoints);
        }

        public void SetHomePlayer4Stats(string PlayerNumber, string PlayerFouls, string PlayerPoints)
        {
            InsertData(72, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(74, 1, DataAlignmentEnum.Right, PlayerFouls);
            InsertData(75, 2, DataAlignmentEnum.Right, PlayerPoints);
        }

        public void SetHomePlayer5Stats(string PlayerNumber, string PlayerFouls, string PlayerPoints)
        {
            InsertData(77, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(79, 1, DataAlignmentEnum.Right, PlayerFouls);
            InsertData(80, 2, DataAlignmentEnum.Right, PlayerPoints);
        }

        public void SetHomeBottomCenter(string Value)
        {
            InsertData(82, 1, DataAlignmentEnum.Right, Value);
        }

        /// <summary>
        /// Guest players 1 to 3 start at 83, 88 and 93, ending at 97. Players 4 and 5 jump to 121
        /// and 126, past the clock positions 116-118, and the guest bottom-center character follows
        /// at 131.
        /// </summary>
        public void SetGuestPlayer1Stats(string PlayerNumber, string PlayerFouls, string PlayerPoints)
        {
            InsertData(83, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(85, 1, DataAlignmentEnum.Right, PlayerFouls);
            InsertData(86, 2, DataAlignmentEnum.Right, PlayerPoints);
        }

        public void SetGuestPlayer2Stats(string PlayerNumber, string PlayerFouls, string PlayerPoints)
        {
            InsertData(88, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(90, 1, DataAlignmentEnum.Right, PlayerFouls);
            InsertData(91, 2, DataAlignmentEnum.Right, PlayerPoints);
        }

        public void SetGuestPlayer3Stats(string PlayerNumber, string PlayerFouls, string PlayerPoints)
        {
            InsertData(93, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(95, 1, DataAlignmentEnum.Right, PlayerFouls);
            InsertData(96, 2, DataAlignmentEnum.Right, PlayerPoints);
        }

        public void SetGuestPlayer4Stats(string PlayerNumber, string PlayerFouls, string PlayerPoints)
        {
            InsertData(121, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(123, 1, DataAlignmentEnum.Right, PlayerFouls);
            InsertData(124, 2, DataAlignmentEnum.Right, PlayerPoints);
        }

        public void SetGuestPlayer5Stats(string PlayerNumber, string PlayerFouls, string PlayerPoints)
        {
            InsertData(126, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(128, 1, DataAlignmentEnum.Right, PlayerFouls);
            InsertData(129, 2, DataAlignmentEnum.Right, PlayerPoints);
        }

        public void SetGuestBottomCenter(string Value)
        {
            InsertData(131, 1, DataAlignmentEnum.Right, Value);
        }
    }
}
