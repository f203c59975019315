// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): the Strings module, only the functions that src
// calls, with VB's rules (Nothing reads as "", positions are 1-based). Written from the program's callers.
using System;
using System.Globalization;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
	[StandardModule]
	public sealed class Strings
	{
		/// <summary>
		/// VB trims the space and the ideographic (full-width) space only
		/// </summary>
		private static readonly char[] m_oSpaceChars = new char[] { ' ', '\u3000' };

		private Strings()
		{
		}

		public static string Trim(string Str)
		{
			if (Str == null || Str.Length == 0)
			{
				return "";
			}
			return Str.Trim(m_oSpaceChars);
		}

		public static int Len(string Expression)
		{
			return Expression == null ? 0 : Expression.Length;
		}

		public static string Left(string Str, int Length)
		{
			if (Length < 0)
			{
				throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", nameof(Length));
			}
			if (Length == 0 || Str == null)
			{
				return "";
			}
			return Length >= Str.Length ? Str : Str.Substring(0, Length);
		}

		public static string Right(string Str, int Length)
		{
			if (Length < 0)
			{
				throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", nameof(Length));
			}
			if (Length == 0 || Str == null)
			{
				return "";
			}
			return Length >= Str.Length ? Str : Str.Substring(Str.Length - Length, Length);
		}

		/// <summary>
		/// Length characters of Str from the 1-based position Start
		/// </summary>
		public static string Mid(string Str, int Start, int Length)
		{
			if (Start <= 0)
			{
				throw new ArgumentException("Argument 'Start' must be greater than zero.", nameof(Start));
			}
			if (Length < 0)
			{
				throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", nameof(Length));
			}
			if (Length == 0 || Str == null || Start > Str.Length)
			{
				return "";
			}
			if (Length > Str.Length - Start + 1)
			{
				Length = Str.Length - Start + 1;
			}
			return Str.Substring(Start - 1, Length);
		}

		public static string UCase(string Value)
		{
			if (Value == null)
			{
				return "";
			}
			return CultureInfo.CurrentCulture.TextInfo.ToUpper(Value);
		}

		/// <summary>
		/// Splits Expression at each Delimiter; Limit (when above 0) is the most pieces returned, the last one holding
		/// the rest. An empty Expression gives one empty piece.
		/// </summary>
		public static string[] Split(string Expression, string Delimiter = " ", int Limit = -1, CompareMethod Compare = CompareMethod.Binary)
		{
			if (Expression == null || Expression.Length == 0)
			{
				return new string[] { "" };
			}
			if (Limit == 0)
			{
				Limit = -1;
			}
			if (Delimiter == null || Delimiter.Length == 0 || Limit == 1)
			{
				return new string[] { Expression };
			}

			var oPieces = new System.Collections.Generic.List<string>();
			int iStart = 0;
			while (Limit < 0 || oPieces.Count < Limit - 1)
			{
				int iFound = IndexOf(Expression, Delimiter, iStart, Compare);
				if (iFound < 0)
				{
					break;
				}
				oPieces.Add(Expression.Substring(iStart, iFound - iStart));
				iStart = iFound + Delimiter.Length;
			}
			oPieces.Add(Expression.Substring(iStart));
			return oPieces.ToArray();
		}

		public static string Join(string[] SourceArray, string Delimiter = " ")
		{
			if (SourceArray == null)
			{
				throw new ArgumentNullException(nameof(SourceArray));
			}
			return string.Join(Delimiter ?? "", SourceArray);
		}

		/// <summary>
		/// Replaces Find with Replacement in Expression, VB style: the result begins at the 1-based Start, Count (-1 for
		/// all) limits the replacements, and an empty Expression or a Start past its end gives Nothing.
		/// </summary>
		public static string Replace(string Expression, string Find, string Replacement, int Start = 1, int Count = -1, CompareMethod Compare = CompareMethod.Binary)
		{
			if (Count < -1)
			{
				throw new ArgumentException("Argument 'Count' must be greater or equal to -1.", nameof(Count));
			}
			if (Start <= 0)
			{
				throw new ArgumentException("Argument 'Start' must be greater than zero.", nameof(Start));
			}
			if (Expression == null || Start > Expression.Length)
			{
				return null;
			}
			string sSource = Start == 1 ? Expression : Expression.Substring(Start - 1);
			if (Find == null || Find.Length == 0 || Count == 0)
			{
				return sSource;
			}
			if (Replacement == null)
			{
				Replacement = "";
			}

			var oResult = new StringBuilder(sSource.Length);
			int iPosition = 0;
			int iReplaced = 0;
			while (Count == -1 || iReplaced < Count)
			{
				int iFound = IndexOf(sSource, Find, iPosition, Compare);
				if (iFound < 0)
				{
					break;
				}
				oResult.Append(sSource, iPosition, iFound - iPosition);
				oResult.Append(Replacement);
				iPosition = iFound + Find.Length;
				iReplaced++;
			}
			oResult.Append(sSource, iPosition, sSource.Length - iPosition);
			return oResult.ToString();
		}

		/// <summary>
		/// The character code of TheString's first character in the system's ANSI code page
		/// </summary>
		public static int Asc(string TheString)
		{
			if (TheString == null || TheString.Length == 0)
			{
				throw new ArgumentException("Argument 'String' cannot be Nothing or empty.", nameof(TheString));
			}
			return Asc(TheString[0]);
		}

		/// <summary>
		/// The character code of TheChar in the system's ANSI code page
		/// </summary>
		public static int Asc(char TheChar)
		{
			if (TheChar < 128)
			{
				return TheChar;
			}
			byte[] oBytes;
			try
			{
				oBytes = AnsiEncoding().GetBytes(new char[] { TheChar });
			}
			catch (Exception)
			{
				return TheChar <= 255 ? TheChar : '?';
			}
			if (oBytes.Length == 1)
			{
				return oBytes[0];
			}
			// A double-byte character set gives lead byte * 256 + trail byte as a signed 16-bit value
			return (short)((oBytes[0] << 8) | oBytes[1]);
		}

		/// <summary>
		/// The character of CharCode in the system's ANSI code page
		/// </summary>
		public static char Chr(int CharCode)
		{
			if (CharCode < -32768 || CharCode > 65535)
			{
				throw new ArgumentException("Argument 'CharCode' must be within the range of -32768 to 65535.", nameof(CharCode));
			}
			if (CharCode >= 0 && CharCode <= 127)
			{
				return (char)CharCode;
			}

			Encoding oEncoding;
			try
			{
				oEncoding = AnsiEncoding();
			}
			catch (Exception)
			{
				oEncoding = null;
			}
			if (oEncoding == null)
			{
				if (CharCode < 0 || CharCode > 255)
				{
					throw new ArgumentException("Argument 'CharCode' must be within the range of 0 to 255.", nameof(CharCode));
				}
				return (char)CharCode;
			}
			if (oEncoding.IsSingleByte && (CharCode < 0 || CharCode > 255))
			{
				throw new ArgumentException("Argument 'CharCode' must be within the range of 0 to 255.", nameof(CharCode));
			}

			byte[] oBytes = CharCode >= 0 && CharCode <= 255
				? new byte[] { (byte)CharCode }
				: new byte[] { (byte)((CharCode >> 8) & 0xFF), (byte)(CharCode & 0xFF) };
			char[] oChars = oEncoding.GetChars(oBytes);
			return oChars.Length > 0 ? oChars[0] : '\0';
		}

		/// <summary>
		/// Formats Expression with a .NET format string (a date by its DateTime patterns, a number by its numeric ones);
		/// no Style gives the value as VB's CStr writes it
		/// </summary>
		public static string Format(object Expression, string Style = "")
		{
			if (Expression == null)
			{
				return "";
			}
			if (Style == null || Style.Length == 0)
			{
				return Conversions.ToString(Expression);
			}
			var oFormattable = Expression as IFormattable;
			if (oFormattable != null)
			{
				return oFormattable.ToString(Style, null);
			}
			return Conversions.ToString(Expression);
		}

		public static string FormatDateTime(DateTime Expression, DateFormat NamedFormat = DateFormat.GeneralDate)
		{
			string sFormat;
			switch (NamedFormat)
			{
				case DateFormat.LongDate:
					sFormat = "D";
					break;
				case DateFormat.ShortDate:
					sFormat = "d";
					break;
				case DateFormat.LongTime:
					sFormat = "T";
					break;
				case DateFormat.ShortTime:
					sFormat = "HH:mm";
					break;
				case DateFormat.GeneralDate:
					if (Expression.TimeOfDay.Ticks == Expression.Ticks)
					{
						sFormat = "T";
					}
					else if (Expression.TimeOfDay.Ticks == 0)
					{
						sFormat = "d";
					}
					else
					{
						sFormat = "G";
					}
					break;
				default:
					throw new ArgumentException("Argument 'NamedFormat' is not valid.", nameof(NamedFormat));
			}
			return Expression.ToString(sFormat, null);
		}

		/// <summary>
		/// Formats a number with NumDigitsAfterDecimal decimals (-1: the culture's), a leading 0 before the decimal
		/// point, parentheses around negatives and digit grouping as the TriStates say (UseDefault: the culture's)
		/// </summary>
		public static string FormatNumber(object Expression, int NumDigitsAfterDecimal = -1, TriState IncludeLeadingDigit = TriState.UseDefault, TriState UseParensForNegativeNumbers = TriState.UseDefault, TriState GroupDigits = TriState.UseDefault)
		{
			if (NumDigitsAfterDecimal > 99)
			{
				throw new ArgumentException("Argument 'NumDigitsAfterDecimal' is out of range.", nameof(NumDigitsAfterDecimal));
			}
			if (Expression == null)
			{
				return "";
			}

			var oFormat = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
			if (NumDigitsAfterDecimal < 0)
			{
				NumDigitsAfterDecimal = oFormat.NumberDecimalDigits;
			}
			if (GroupDigits == TriState.False)
			{
				oFormat.NumberGroupSizes = new int[] { 0 };
			}
			if (UseParensForNegativeNumbers == TriState.True)
			{
				oFormat.NumberNegativePattern = 0;
			}
			else if (UseParensForNegativeNumbers == TriState.False && oFormat.NumberNegativePattern == 0)
			{
				oFormat.NumberNegativePattern = 1;
			}

			string sFormat = "N" + NumDigitsAfterDecimal.ToString(CultureInfo.InvariantCulture);
			string sResult;
			if (Expression is IFormattable && Expression is IConvertible && IsNumber(((IConvertible)Expression).GetTypeCode()))
			{
				sResult = ((IFormattable)Expression).ToString(sFormat, oFormat);
			}
			else
			{
				throw new InvalidCastException("Argument 'Expression' cannot be converted to a number.");
			}

			if (IncludeLeadingDigit == TriState.False)
			{
				string sLeadingZero = "0" + oFormat.NumberDecimalSeparator;
				int iZero = sResult.IndexOf(sLeadingZero, StringComparison.Ordinal);
				if (iZero >= 0 && (iZero == 0 || !char.IsDigit(sResult[iZero - 1])))
				{
					sResult = sResult.Remove(iZero, 1);
				}
			}
			return sResult;
		}

		private static bool IsNumber(TypeCode TheTypeCode)
		{
			return TheTypeCode >= TypeCode.SByte && TheTypeCode <= TypeCode.Decimal;
		}

		private static int IndexOf(string Source, string Find, int StartIndex, CompareMethod Compare)
		{
			if (Compare == CompareMethod.Binary)
			{
				return Source.IndexOf(Find, StartIndex, StringComparison.Ordinal);
			}
			return CultureInfo.CurrentCulture.CompareInfo.IndexOf(Source, Find, StartIndex, Operators.TextCompareOptions);
		}

		private static Encoding AnsiEncoding()
		{
			return Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);
		}
	}
}
