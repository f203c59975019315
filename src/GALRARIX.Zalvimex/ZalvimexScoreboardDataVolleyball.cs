/*
 * Builds the volleyball scoreboard message: the constructor writes the sport code at 0, setters
 * place clock, games won, scores, serve markers, timeouts, per-game scores, team names and player
 * stats at fixed positions, and InsertExtraDataBeforeSend adds a hex timestamp at 138. Unlike the
 * hockey and soccer layouts, scores start at 7 and team names at 32, one position later, with the
 * four game-score pairs filling 16-31 ahead of the names.
 */
namespace GALRARIX.Zalvimex
{
    internal class ZalvimexScoreboardDataVolleyball : ZalvimexScoreboardData
    {
        public ZalvimexScoreboardDataVolleyball()
        {
            InsertData(0, 2, DataAlignmentEnum.Left, "06");
        }

        public override void InsertExtraDataBeforeSend()
        {
            base.InsertExtraDataBeforeSend();
            InsertTimestamp12CharHex(138);
        }

        public void SetClock(string Clock5CharWithSeparator, bool Running)
        {
            // The clock halves go to 2 and 4 and the separator to 117, with the running flag at
            // 116; these are the same clock positions the hockey and soccer messages use, so the
            // clock code is identical across them.
            Insert5CharClockWithSeparatorToLeftRightSeparator(Clock5CharWithSeparator, 2, 4, 117);
            InsertClockRunning(116, Running);
        }

        /// <summary>
        /// Each team has a games-won digit followed by a two-character score: home 6 then 7-8,
        /// guest 9 then 10-11.
        /// </summary>
        public void SetHomeGamesWon(string GamesWon)
        {
            InsertData(6, 1, DataAlignmentEnum.Right, GamesWon);
        }

        public void SetHomeScore(string Score)
        {
            InsertData(7, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetGuestGamesWon(string GamesWon)
        {
            InsertData(9, 1, DataAlignmentEnum.Right, GamesWon);
        }

        public void SetGuestScore(string Score)
        {
            InsertData(10, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetHomeServe(bool HasServe)
        {
            // Serve markers are '*' at 12 for home and 13 for guest, each with its own position,
            // so both flags are written separately.
            InsertSingleCharIfEnabled(HasServe, "*", 12);                
        }

        public void SetGuestServe(bool HasServe)
        {
            InsertSingleCharIfEnabled(HasServe, "*", 13);                
        }

        public void SetHomeTimeouts(string Timeouts)
        {
            // Timeouts are one character each, home at 14 and guest at 15.
            InsertData(14, 1, DataAlignmentEnum.Right, Timeouts);
        }

        public void SetGuestTimeouts(string Timeouts)
        {
            InsertData(15, 1, DataAlignmentEnum.Right, Timeouts);
        }

        /// <summary>
        /// Game scores come in four-character pairs, home then guest: game 1 uses 16-17 and 18-19,
        /// game 2 uses 20-23, game 3 uses 24-27 and game 4 uses 28-31.
        /// </summary>
        public void SetHomeScoreGame1(string Score)
        {
            InsertData(16, 2, DataAlignmentEnum.Right, Score);        
        }

        public void SetGuestScoreGame1(string Score)
        {
            InsertData(18, 2, DataAlignmentEnum.Right, Score);        
        }

        public void SetHomeScoreGame2(string Score)
        {
            InsertData(20, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetGuestScoreGame2(string Score)
        {
            InsertData(22, 2, DataAlignmentEnum.Right, Score);        
        }

        public void SetHomeScoreGame3(string Score)
        {
            InsertData(24, 2, DataAlignmentEnum.Right, Score);        
        }

        public void SetGuestScoreGame3(string Score)
        {
            InsertData(26, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetHomeScoreGame4(string Score)
        {
            InsertData(28, 2, DataAlignmentEnum.Right, Score);
        }

        public void SetGuestScoreGame4(string Score)
        {
            InsertData(30, 2, DataAlignmentEnum.Right, Score);        
        }

        public void SetHomeTeamName(string TeamName)
        {
            // Eight-character, left-aligned names: home 32-39, guest 40-47.
            InsertData(32, 8, DataAlignmentEnum.Left, TeamName);        
        }

        public void SetGuestTeamName(string TeamName)
        {
            InsertData(40, 8, DataAlignmentEnum.Left, TeamName);
        }

        /// <summary>
        /// Player stat blocks are five characters: a two-character number, one character for kills
        /// and two for digs. Home players 1 to 6 start at 48, 53, 58, 63, 68 and 73, so player 1
        /// uses 48-49, 50 and 51-52, and player 6 ends at 77.
        /// </summary>
        public void SetHomePlayer1Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(48, 2, DataAlignmentEnum.Right, PlayerNumber);
            // Kills get a single right-aligned character, so the field holds one digit.
            InsertData(50, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(51, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        public void SetHomePlayer2Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(53, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(55, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(56, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        public void SetHomePlayer3Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(58, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(60, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(61, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        public void SetHomePlayer4Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(63, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(65, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(66, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        public void SetHomePlayer5Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(68, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(70, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(71, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        public void SetHomePlayer6Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(73, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(75, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(76, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        /// <summary>
        /// Guest players 1 to 4 continue the stride at 78, 83, 88 and 93, ending at 97.
        /// </summary>
        public void SetGuestPlayer1Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(78, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(80, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(81, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        public void SetGuestPlayer2Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(83, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(85, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(86, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        public void SetGuestPlayer3Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(88, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(90, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(91, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        public void SetGuestPlayer4Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(93, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(95, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(96, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        /// <summary>
        /// Guest players 5 and 6 jump to 121 and 126, past the running flag and separator at
        /// 116-117; player 6 ends at 130.
        /// </summary>
        public void SetGuestPlayer5Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(121, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(123, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(124, 2, DataAlignmentEnum.Right, PlayerDigs);
        }

        public void SetGuestPlayer6Stats(string PlayerNumber, string PlayerKills, string PlayerDigs)
        {
            InsertData(126, 2, DataAlignmentEnum.Right, PlayerNumber);
            InsertData(128, 1, DataAlignmentEnum.Right, PlayerKills);
            InsertData(129, 2, DataAlignmentEnum.Right, PlayerDigs);
        }
    }
}
