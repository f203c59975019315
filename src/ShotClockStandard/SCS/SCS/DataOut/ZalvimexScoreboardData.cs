/*
 * Builds a fixed-width text record for a scoreboard feed. A buffer of spaces is created once.
 * Sport-specific subclasses then overwrite fields at fixed positions through InsertData and the
 * clock helpers, and Data reads the whole record back as one string. Every field write replaces
 * characters in place, so InsertData never changes the record length, and a field keeps its last
 * value until it is written again. InsertExtraDataBeforeSend lets subclasses stamp late values
 * such as the timestamp. Clone and Copy duplicate a record of the same runtime type.
 */
using System;
using Microsoft.VisualBasic;
using System.Text;

namespace GALRARIX.Zalvimex
{
	internal class ZalvimexScoreboardData
	{
		protected enum DataAlignmentEnum
		{
			Left,
			Right
		}
		/// <summary>
		/// The record text. Field positions index straight into it, so they only stay valid while
		/// its length stays fixed.
		/// </summary>
		private StringBuilder m_oData;
		public ZalvimexScoreboardData() : base()
		{
			// DataLength is virtual, so a subclass override picks the size here, before the
			// subclass constructor body runs and writes its own fields.
			m_oData = new StringBuilder(new string(' ', DataLength));
		}
		/// <summary>
		/// Record width in characters. The subclasses write up to position 149 (the timestamp at
		/// 138 to 149), so a smaller width would make those writes throw.
		/// </summary>
		protected virtual int DataLength
		{
			get
			{
				return 150;
			}
		}
		public string Data
		{
			get
			{
				return m_oData.ToString();
			}
		}
		/// <summary>
		/// Writes nothing here; the subclasses override it to stamp the timestamp field.
		/// </summary>
		public virtual void InsertExtraDataBeforeSend()
		{
		}
		/// <summary>
		/// Uses the runtime type, so that type needs a public parameterless constructor. That
		/// constructor writes its sport code, which Copy then overwrites.
		/// </summary>
		public virtual ZalvimexScoreboardData CreateNewInstance()
		{
			return (ZalvimexScoreboardData) Activator.CreateInstance(this.GetType());
		}
		public ZalvimexScoreboardData Clone()
		{
			ZalvimexScoreboardData n = CreateNewInstance();
			if (n == null)
			{
				return null;
			}
			n.Copy(this);
			return n;
		}
		/// <summary>
		/// Replaces the whole buffer with Source's text, so the result also takes Source's length.
		/// A null Source leaves the buffer unchanged.
		/// </summary>
		public virtual void Copy(ZalvimexScoreboardData Source)
		{
			if (Source == null)
			{
				return;
			}
			m_oData.Remove(0, m_oData.Length);
			m_oData.Append(Source.Data);
		}
		/// <summary>
		/// Overwrites the field of Length characters at Position. Left keeps the first Length
		/// characters and starts at Position; Right keeps the last Length characters and ends at
		/// Position + Length - 1. Characters of the field that the value does not cover keep their
		/// old contents. Example: Position 10, Length 3, Right: "7" writes only position 12, while
		/// "1234" becomes "234" at 10 to 12. Null changes nothing and an empty string writes
		/// nothing.
		/// </summary>
		protected void InsertData(int Position, int Length, DataAlignmentEnum DataAlignment, string Data)
		{
			string sData = "";
			if (Data == null) return;
			switch (DataAlignment)
			{
				case DataAlignmentEnum.Left:
					sData = Strings.Left(Data, Length);
					break;
				case DataAlignmentEnum.Right:
					sData = Strings.Right(Data, Length);
					break;
			}
			int nDataLength = sData.Length;
			int nPositionStart = 0;
			switch (DataAlignment)
			{
				case DataAlignmentEnum.Left:
					nPositionStart = Position;
					break;
				case DataAlignmentEnum.Right:
					// For Length 2 and a one-character value, the start is Position + 1.
					nPositionStart = Position + 0 + Length - nDataLength;
					break;
			}
			// Removing exactly as many characters as are inserted keeps the length fixed. A field
			// running past the end of the buffer makes Remove throw.
			m_oData.Remove(nPositionStart, nDataLength);
			m_oData.Insert(nPositionStart, sData);
		}
		/// <summary>
		/// UTC ticks in hex exceed 12 digits for any date past the calendar's first year, so the
		/// Left cut keeps the 12 most significant digits.
		/// </summary>
		protected void InsertTimestamp12CharHex(int Position)
		{
			InsertData(Position, 12, DataAlignmentEnum.Left, GetTimestampHex());
		}
		/// <summary>
		/// Tries ':' and then '.', using the first one that splits the clock into exactly two
		/// pieces. The left piece goes right-aligned into two characters, the right piece
		/// left-aligned into two, and the separator into one. Example: " 9.5" writes "9" at
		/// LeftPiecePosition + 1, "5" at RightPiecePosition and "." at SeparatorPosition. If
		/// neither separator gives two pieces, nothing is written.
		/// </summary>
		protected void Insert5CharClockWithSeparatorToLeftRightSeparator(string Clock5CharWithSeparator, int LeftPiecePosition, int RightPiecePosition, int SeparatorPosition)
		{
			string[] asSeparators = new string[2] { ":", "." };
			foreach (string sSeparator in asSeparators)
			{
				string[] Pieces = Strings.Split(Clock5CharWithSeparator, sSeparator);
				if (Pieces.Length == 2)
				{
					InsertData(LeftPiecePosition, 2, DataAlignmentEnum.Right, Strings.Trim(Pieces[0]));
					InsertData(RightPiecePosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[1]));
					InsertData(SeparatorPosition, 1, DataAlignmentEnum.Left, sSeparator);
					return;
				}
			}
		}
		/// <summary>
		/// Same split as the method above, but only the two pieces are written, not the separator.
		/// </summary>
		protected void Insert5CharClockWithSeparatorToLeftRight(string Clock5CharWithSeparator, int LeftPiecePosition, int RightPiecePosition)
		{
			string[] asSeparators = new string[2] { ":", "." };
			foreach (string sSeparator in asSeparators)
			{
				string[] Pieces = Strings.Split(Clock5CharWithSeparator, sSeparator);
				if (Pieces.Length == 2)
				{
					InsertData(LeftPiecePosition, 2, DataAlignmentEnum.Right, Strings.Trim(Pieces[0]));
					InsertData(RightPiecePosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[1]));
					return;
				}
			}
		}
		/// <summary>
		/// A ':' clock counts as minutes and seconds, with tenths set to "0". A '.' clock counts as
		/// seconds and tenths, with minutes "0". So "45.6" writes "0" at MinutesPiecePosition + 1,
		/// then "45" and "6". ClockModePosition gets ':' whenever either separator is present, even
		/// if the split fails. The ':' check wins when both are present, and with neither nothing
		/// is written.
		/// </summary>
		protected void Insert5CharClockWithSeparatorToMinutesSecondsTenthsClockMode(string Clock5CharWithSeparator, int MinutesPiecePosition, int SecondsPiecePosition, int TenthsPosition, int ClockModePosition)
		{
			string[] Pieces = null;
			if (Clock5CharWithSeparator.Contains(":"))
			{
				Pieces = Strings.Split(Clock5CharWithSeparator, ":");
				if (Pieces.Length == 2)
				{
					InsertData(MinutesPiecePosition, 2, DataAlignmentEnum.Right, Strings.Trim(Pieces[0]));
					InsertData(SecondsPiecePosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[1]));
					InsertData(TenthsPosition, 1, DataAlignmentEnum.Left, 0.ToString());
				}
				InsertData(ClockModePosition, 1, DataAlignmentEnum.Left, ":");
				return;
			}
			else if (Clock5CharWithSeparator.Contains("."))
			{
				Pieces = Strings.Split(Clock5CharWithSeparator, ".");
				if (Pieces.Length == 2)
				{
					InsertData(MinutesPiecePosition, 2, DataAlignmentEnum.Right, 0.ToString());
					InsertData(SecondsPiecePosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[0]).PadLeft(2, '0'));
					InsertData(TenthsPosition, 1, DataAlignmentEnum.Left, Strings.Trim(Pieces[1]));
				}
				InsertData(ClockModePosition, 1, DataAlignmentEnum.Left, ":");
				return;
			}
		}
		/// <summary>
		/// A ':' clock gets hundredths "00". A '.' clock gets minutes "0", seconds padded on the
		/// left and hundredths padded on the right, so "5.3" writes "05" and "30". The colon and
		/// the decimal point are written only when the split gives two pieces.
		/// </summary>
		protected void Insert5CharClockWithSeparatorToMinutesSecondsHundredths(string Clock5CharWithSeparator, int MinutesPiecePosition, int ColonPosition, int SecondsPiecePosition, int DecimalPosition, int HundredthsPosition)
		{
			string[] Pieces = null;
			if (Clock5CharWithSeparator.Contains(":"))
			{
				Pieces = Strings.Split(Clock5CharWithSeparator, ":");
				if (Pieces.Length == 2)
				{
					InsertData(MinutesPiecePosition, 2, DataAlignmentEnum.Right, Strings.Trim(Pieces[0]));
					InsertData(ColonPosition, 1, DataAlignmentEnum.Left, ":");
					InsertData(SecondsPiecePosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[1]));
					InsertData(DecimalPosition, 1, DataAlignmentEnum.Left, ".");
					InsertData(HundredthsPosition, 2, DataAlignmentEnum.Left, "00");
				}
				return;
			}
			else if (Clock5CharWithSeparator.Contains("."))
			{
				Pieces = Strings.Split(Clock5CharWithSeparator, ".");
				if (Pieces.Length == 2)
				{
					InsertData(MinutesPiecePosition, 2, DataAlignmentEnum.Right, 0.ToString());
					InsertData(ColonPosition, 1, DataAlignmentEnum.Left, ":");
					InsertData(SecondsPiecePosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[0]).PadLeft(2, '0'));
					InsertData(DecimalPosition, 1, DataAlignmentEnum.Left, ".");
					InsertData(HundredthsPosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[1]).PadRight(2, '0'));
				}
				return;
			}
		}
		
		/// <summary>
		/// The minutes field is one character wide, so Right keeps the last digit: "12:34" writes
		/// "2" and "34". No separator is written.
		/// </summary>
		protected void Insert5CharClockWithSeparatorToSingleDigitMinutesSeconds(string Clock5CharWithSeparator, int MinutesPiecePosition, int SecondsPiecePosition)
		{
			string[] Pieces = null;
			if (Clock5CharWithSeparator.Contains(":"))
			{
				Pieces = Strings.Split(Clock5CharWithSeparator, ":");
				if (Pieces.Length == 2)
				{
					InsertData(MinutesPiecePosition, 1, DataAlignmentEnum.Right, Strings.Trim(Pieces[0]));
					InsertData(SecondsPiecePosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[1]));
				}
				return;
			}
			else if (Clock5CharWithSeparator.Contains("."))
			{
				Pieces = Strings.Split(Clock5CharWithSeparator, ".");
				if (Pieces.Length == 2)
				{
					InsertData(MinutesPiecePosition, 1, DataAlignmentEnum.Right, 0.ToString());
					InsertData(SecondsPiecePosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[0]).PadLeft(2, '0'));
				}
			}
		}
		
		/// <summary>
		/// As the method above, plus a ':' at ColonPosition in both forms.
		/// </summary>
		protected void Insert5CharClockWithSeparatorToSingleDigitMinutesSecondsSeparator(string Clock5CharWithSeparator, int MinutesPiecePosition, int ColonPosition, int SecondsPiecePosition)
		{
			string[] Pieces = null;
			if (Clock5CharWithSeparator.Contains(":"))
			{
				Pieces = Strings.Split(Clock5CharWithSeparator, ":");
				if (Pieces.Length == 2)
				{
					InsertData(MinutesPiecePosition, 1, DataAlignmentEnum.Right, Strings.Trim(Pieces[0]));
					InsertData(ColonPosition, 1, DataAlignmentEnum.Left, ":");
					InsertData(SecondsPiecePosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[1]));
				}
				return;
			}
			else if (Clock5CharWithSeparator.Contains("."))
			{
				Pieces = Strings.Split(Clock5CharWithSeparator, ".");
				if (Pieces.Length == 2)
				{
					InsertData(MinutesPiecePosition, 1, DataAlignmentEnum.Right, 0.ToString());
					InsertData(ColonPosition, 1, DataAlignmentEnum.Left, ":");
					InsertData(SecondsPiecePosition, 2, DataAlignmentEnum.Left, Strings.Trim(Pieces[0]).PadLeft(2, '0'));
				}
			}
		}
		protected void InsertClockRunning(int Position, bool IsRunning)
		{
			string sData;
			if (IsRunning == true)
			{
				sData = "R";
			}
			else
			{
				sData = "S";
			}
			InsertData(Position, 1, DataAlignmentEnum.Right, sData);
		}
		/// <summary>
		/// When false, the position keeps whatever it already holds, so an earlier character stays
		/// until something else overwrites it.
		/// </summary>
		protected void InsertSingleCharIfEnabled(bool IsEnabled, string TheChar, int Position)
		{
			if (IsEnabled == false) return;
			InsertData(Position, 1, DataAlignmentEnum.Left, TheChar);
		}
		/// <summary>
		/// Current UTC time as DateTime ticks in uppercase hex, with no padding.
		/// </summary>
		protected string GetTimestampHex()
		{
			DateTime localTime = DateTime.Now;
			DateTime universalTime = localTime.ToUniversalTime();
			long localTicks =  universalTime.Ticks;
			string hexDataTime = localTicks.ToString("X");
			return hexDataTime;
		}
	}
}
