/*
 * Lays out the football record: the constructor writes sport code "02" at 0-1, and each setter
 * writes one value at a fixed position and width into the shared buffer. The game clock, play
 * clock, possession, timeouts and send-time timestamp use the same positions as the basketball
 * layout. Scores here are only two characters wide. Positions 86 to 115 and 119 to 137 are never
 * written by this class and stay as spaces unless Copy brings in other content.
 */
using Microsoft.VisualBasic;

namespace GALRARIX.Zalvimex
{
	internal class ZalvimexScoreboardDataFootball : ZalvimexScoreboardData
	{
		public ZalvimexScoreboardDataFootball() : base()
		{
			InsertData(0, 2, DataAlignmentEnum.Left, "02"); // Sport Code
		}
		public override void InsertExtraDataBeforeSend()
		{
			base.InsertExtraDataBeforeSend();
			InsertTimestamp12CharHex(138);
		}
		public void SetClock(string Clock5CharWithSeparator, bool Running)
		{
			// Minutes go to 2-3, seconds to 4-5, the separator to 117 and the running flag to 116.
			Insert5CharClockWithSeparatorToLeftRightSeparator(Clock5CharWithSeparator, 2, 4, 117);
			InsertClockRunning(116, Running);
		}
		public void SetPlayClock(string Seconds, bool Running)
		{
			InsertData(8, 2, DataAlignmentEnum.Right, Seconds);
			// The play clock's running flag sits at 118.
			InsertClockRunning(118, Running);
		}
		public void SetFlag(bool IsFlag)
		{
			InsertSingleCharIfEnabled(IsFlag, "F", 10);
		}
		public void SetHomeScore(string Score)
		{
			// Two characters wide, so a three-digit score such as "105" is written as "05".
			InsertData(11, 2, DataAlignmentEnum.Right, Score);
		}
		public void SetHorn(bool IsHorn)
		{
			// The horn flag sits at 13, between the two scores; false leaves an earlier 'H' in
			// place.
			InsertSingleCharIfEnabled(IsHorn, "H", 13);
		}
		public void SetGuestScore(string Score)
		{
			InsertData(14, 2, DataAlignmentEnum.Right, Score);
		}
		public void SetHomePossession(bool HasPossession)
		{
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
		public void SetDown(string TheDown)
		{
			InsertData(20, 1, DataAlignmentEnum.Right, TheDown);
		}
		public void SetToGo(string ToGo)
		{
			// Right-aligned in two characters: "10" fills 21-22, while "5" fills only 22.
			InsertData(21, 2, DataAlignmentEnum.Right, ToGo);
		}
		public void SetBallOn(string BallOn)
		{
			InsertData(23, 2, DataAlignmentEnum.Right, BallOn);
		}
		public void SetQuarter(string Quarter)
		{
			InsertData(25, 1, DataAlignmentEnum.Right, Quarter);
		}
		public void SetHomeTeamName(string TeamName)
		{
			// Eight characters, left-aligned and cut. Names start at 26 here, against 31 in the
			// basketball layout.
			InsertData(26, 8, DataAlignmentEnum.Left, TeamName);
		}
		public void SetGuestTeamName(string TeamName)
		{
			InsertData(34, 8, DataAlignmentEnum.Left, TeamName);
		}
		public void SetHomeYardsRushing(string HomeYardsRushing)
		{
			// Yard values are four wide. A value such as "-12" keeps its sign, while "12345"
			// becomes "2345".
			InsertData(42, 4, DataAlignmentEnum.Right, HomeYardsRushing);
		}
		public void SetHomeYardsPassing(string HomeYardsPassing)
		{
			InsertData(46, 4, DataAlignmentEnum.Right, HomeYardsPassing);
		}
		public void SetHomeTotalYards(string HomeTotalYards)
		{
			InsertData(50, 4, DataAlignmentEnum.Right, HomeTotalYards);
		}
		public void SetVisitorYardsRushing(string VisitorYardsRushing)
		{
			InsertData(54, 4, DataAlignmentEnum.Right, VisitorYardsRushing);
		}
		public void SetVisitorYardsPassing(string VisitorYardsPassing)
		{
			InsertData(58, 4, DataAlignmentEnum.Right, VisitorYardsPassing);
		}
		public void SetVisitorTotalYards(string VisitorTotalYards)
		{
			InsertData(62, 4, DataAlignmentEnum.Right, VisitorTotalYards);
		}
		public void SetHomeTotalFirstDowns(string HomeTotalFirstDowns)
		{
			InsertData(66, 2, DataAlignmentEnum.Right, HomeTotalFirstDowns);
		}
		public void SetVisitorTotalFirstDowns(string VisitorTotalFirstDowns)
		{
			InsertData(68, 2, DataAlignmentEnum.Right, VisitorTotalFirstDowns);
		}
		/// <summary>
		/// Quarter scores are consecutive two-character fields: home quarters 1-4 at 70, 72, 74 and
		/// 76, and visitor quarters at 78 to 84.
		/// </summary>
		public void SetHomeScoreQuarter1(string HomeScoreQuarter1)
		{
			InsertData(70, 2, DataAlignmentEnum.Right, HomeScoreQuarter1);
		}
		public void SetHomeScoreQuarter2(string HomeScoreQuarter2)
		{
			InsertData(72, 2, DataAlignmentEnum.Right, HomeScoreQuarter2);
		}
		public void SetHomeScoreQuarter3(string HomeScoreQuarter3)
		{
			InsertData(74, 2, DataAlignmentEnum.Right, HomeScoreQuarter3);
		}
		public void SetHomeScoreQuarter4(string HomeScoreQuarter4)
		{
			InsertData(76, 2, DataAlignmentEnum.Right, HomeScoreQuarter4);
		}
		public void SetVisitorScoreQuarter1(string VisitorScoreQuarter1)
		{
			InsertData(78, 2, DataAlignmentEnum.Right, VisitorScoreQuarter1);
		}
		public void SetVisitorScoreQuarter2(string VisitorScoreQuarter2)
		{
			InsertData(80, 2, DataAlignmentEnum.Right, VisitorScoreQuarter2);
		}
		public void SetVisitorScoreQuarter3(string VisitorScoreQuarter3)
		{
			InsertData(82, 2, DataAlignmentEnum.Right, VisitorScoreQuarter3);
		}
		public void SetVisitorScoreQuarter4(string VisitorScoreQuarter4)
		{
			InsertData(84, 2, DataAlignmentEnum.Right, VisitorScoreQuarter4);
		}
	}
}
