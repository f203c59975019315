/*
 * Lays out the basketball record on top of the shared buffer. The constructor writes sport code
 * "03" at positions 0-1. Each setter then writes one value at a fixed position and width through
 * the base helpers. Setters may run in any order and touch only their own field, so values carry
 * over between sends until set again. InsertExtraDataBeforeSend writes the 12-character timestamp
 * into 138 to 149, the last twelve of the 150 characters.
 */
using Microsoft.VisualBasic;

namespace GALRARIX.Zalvimex
{
	internal class ZalvimexScoreboardDataBasketball : ZalvimexScoreboardData
	{
		public ZalvimexScoreboardDataBasketball() : base()
		{
			InsertData(0, 2, DataAlignmentEnum.Left, "03"); // Sport Code
		}
		public override void InsertExtraDataBeforeSend()
		{
			base.InsertExtraDataBeforeSend();
			InsertTimestamp12CharHex(138);
		}
		public void SetClock(string Clock5CharWithSeparator, bool Running)
		{
			// Minutes go to 2-3, seconds to 4-5 and the separator to 117. The running flags sit at
			// 116 for this clock and at 118 for the shot clock.
			Insert5CharClockWithSeparatorToLeftRightSeparator(Clock5CharWithSeparator, 2, 4, 117);
			InsertClockRunning(116, Running);
		}
		public void SetHomeDoubleBonus(bool IsBonus)
		{
			InsertSingleCharIfEnabled(IsBonus, "B", 6);
		}
		public void SetGuestDoubleBonus(bool IsBonus)
		{
			InsertSingleCharIfEnabled(IsBonus, "B", 7);
		}
		public void SetShotClock(string Seconds, bool Running)
		{
			// Right-aligned in two characters: "5" fills only position 9, and longer values keep
			// their last two digits.
			InsertData(8, 2, DataAlignmentEnum.Right, Seconds);
			InsertClockRunning(118, Running);
		}
		public void SetHomeScore(string Score)
		{
			// Scores are three characters wide, so "1234" would be written as "234".
			InsertData(10, 3, DataAlignmentEnum.Right, Score);
		}
		public void SetGuestScore(string Score)
		{
			InsertData(13, 3, DataAlignmentEnum.Right, Score);
		}		
		public void SetHomePossession(bool HasPossession)
		{
			// Home and guest use different markers, '<' at 16 and '>' at 17. Passing false leaves
			// an earlier marker in place.
			InsertSingleCharIfEnabled(HasPossession, "<", 16);
		}
		public void SetGuestPossession(bool HasPossession)
		{
			InsertSingleCharIfEnabled(HasPossession, ">", 17);
		}
		public void SetHomeTimeouts(string Timeouts)
		{
			InsertData(18, 1, DataAlignmentEnum.Right, Timeouts);
		}
		public void SetGuestTimeouts(string Timeouts)
		{
			InsertData(19, 1, DataAlignmentEnum.Right, Timeouts);
		}
		public void SetHomeBonus(bool IsBonus)
		{
			InsertSingleCharIfEnabled(IsBonus, "B", 20);
		}
		public void SetGuestBonus(bool IsBonus)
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
		/// <summary>
		/// The player number takes 26-27 and a single foul digit takes 28. A two-digit foul count
		/// keeps only its last digit, so "10" writes "0".
		/// </summary>
		public void SetPlayerFouls(string Player, string Fouls)
		{
			InsertData(26, 2, DataAlignmentEnum.Right, Player);
			InsertData(28, 1, DataAlignmentEnum.Right, Fouls);
		}
		public void SetPeriod(string Period)
		{
			InsertData(29, 1, DataAlignmentEnum.Right, Period);
		}
		public void SetHorn(bool IsOn)
		{
			InsertSingleCharIfEnabled(IsOn, "H", 30);
		}
		public void SetHomeTeamName(string TeamName)
		{
			// Left-aligned and cut to eight characters. A shorter name leaves the rest of the
			// field as it was.
			InsertData(31, 8, DataAlignmentEnum.Left, TeamName);
		}
		public void SetGuestTeamName(string TeamName)
		{
			InsertData(39, 8, DataAlignmentEnum.Left, TeamName);
		}
		/// <summary>
		/// Each player slot is five characters: number (2), fouls (1) and points (2). Home slots
		/// 1-2 start at 47 and 52, and slots 3-5 at 67, 72 and 77.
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
		
		/// <summary>
		/// Timeout counts use every other position: 60, 62, 64 and 66. This class never writes 57
		/// to 59 or 61, 63 and 65.
		/// </summary>
		public void SetHomeFullTimeouts(string Timeouts)
		{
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
		/// <summary>
		/// Each team's single-character bottom-center value follows its fifth player slot, at 82
		/// for home and 131 for guest.
		/// </summary>
		public void SetHomeBottomCenter(string Value)
		{
			InsertData(82, 1, DataAlignmentEnum.Right, Value);
		}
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
			// Guest slots 1-3 sit at 83, 88 and 93. Slots 4-5 jump to 121 and 126, past the
			// running flags at 116 to 118.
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
