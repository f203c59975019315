/*
 * Holds one player's name, number, fouls and points as plain strings; each property only reads or
 * writes its own backing field, with no parsing, range check or null handling.
 */
namespace GALRARIX.StatisticsPanel
{
	class PlayerStatistics
	{
		private string _PlayerName;
		public string PlayerName
		{
			get
			{
				return _PlayerName;
			}

			set
			{
				_PlayerName = value;
			}
		}

		private string _PlayerNumber;
		public string PlayerNumber
		{
			get
			{
				return _PlayerNumber;
			}

			set
			{
				_PlayerNumber = value;
			}
		}

		private string _Fouls;
		public string Fouls
		{
			get
			{
				return _Fouls;
			}

			set
			{
				_Fouls = value;
			}
		}

		private string _Points;
		public string Points
		{
			get
			{
				return _Points;
			}

			set
			{
				_Points = value;
			}
		}
	}
}
