// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): the Conversion module, only Int and Val, which src
// calls. Written from the program's callers.
using System;
using System.Globalization;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
	[StandardModule]
	public sealed class Conversion
	{
		private Conversion()
		{
		}

		/// <summary>
		/// The integer part of Number, rounded down (Int(-1.5) is -2)
		/// </summary>
		public static double Int(double Number)
		{
			return Math.Floor(Number);
		}

		public static float Int(float Number)
		{
			return (float)Math.Floor(Number);
		}

		public static int Int(int Number)
		{
			return Number;
		}

		/// <summary>
		/// The number at the start of InputStr, 0 when there is none. Blanks, tabs and line feeds are skipped anywhere;
		/// the decimal point is always "."; "&amp;H" and "&amp;O" read hexadecimal and octal.
		/// </summary>
		public static double Val(string InputStr)
		{
			if (InputStr == null)
			{
				return 0;
			}
			int iLength = InputStr.Length;
			int i = 0;
			while (i < iLength && IsValBlank(InputStr[i]))
			{
				i++;
			}
			if (i >= iLength)
			{
				return 0;
			}
			if (InputStr[i] == '&')
			{
				return HexOrOctValue(InputStr, i + 1);
			}

			var oNumber = new StringBuilder();
			if (InputStr[i] == '-')
			{
				oNumber.Append('-');
				i++;
			}
			else if (InputStr[i] == '+')
			{
				i++;
			}

			bool bDigits = false;
			bool bDecimal = false;
			while (i < iLength)
			{
				char c = InputStr[i];
				if (IsValBlank(c))
				{
					i++;
				}
				else if (c >= '0' && c <= '9')
				{
					oNumber.Append(c);
					bDigits = true;
					i++;
				}
				else if (c == '.' && !bDecimal)
				{
					oNumber.Append(c);
					bDecimal = true;
					i++;
				}
				else if ((c == 'e' || c == 'E' || c == 'd' || c == 'D') && bDigits)
				{
					AppendExponent(InputStr, i + 1, oNumber);
					break;
				}
				else
				{
					break;
				}
			}
			if (!bDigits)
			{
				return 0;
			}
			return double.Parse(oNumber.ToString(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture);
		}

		private static bool IsValBlank(char TheChar)
		{
			return TheChar == ' ' || TheChar == '\t' || TheChar == '\n' || TheChar == '\r' || TheChar == '\u3000';
		}

		/// <summary>
		/// Adds "E", the sign and the digits of the exponent that starts at Position; nothing when no digit follows
		/// </summary>
		private static void AppendExponent(string InputStr, int Position, StringBuilder TheNumber)
		{
			var oExponent = new StringBuilder("E");
			int i = Position;
			while (i < InputStr.Length && IsValBlank(InputStr[i]))
			{
				i++;
			}
			if (i < InputStr.Length && (InputStr[i] == '-' || InputStr[i] == '+'))
			{
				oExponent.Append(InputStr[i]);
				i++;
			}
			bool bDigits = false;
			while (i < InputStr.Length)
			{
				char c = InputStr[i];
				if (IsValBlank(c))
				{
					i++;
				}
				else if (c >= '0' && c <= '9')
				{
					oExponent.Append(c);
					bDigits = true;
					i++;
				}
				else
				{
					break;
				}
			}
			if (bDigits)
			{
				TheNumber.Append(oExponent.ToString());
			}
		}

		/// <summary>
		/// Reads the "H..." or "O..." after an "&amp;"; like VB the value wraps to a 16-bit, 32-bit or 64-bit signed
		/// number by its size (Val("&amp;HFFFF") is -1)
		/// </summary>
		private static double HexOrOctValue(string InputStr, int Position)
		{
			if (Position >= InputStr.Length)
			{
				return 0;
			}
			char cKind = char.ToUpperInvariant(InputStr[Position]);
			int iBase;
			if (cKind == 'H')
			{
				iBase = 16;
			}
			else if (cKind == 'O')
			{
				iBase = 8;
			}
			else
			{
				return 0;
			}

			ulong lValue = 0;
			for (int i = Position + 1; i < InputStr.Length; i++)
			{
				char c = InputStr[i];
				if (IsValBlank(c))
				{
					continue;
				}
				int iDigit;
				if (c >= '0' && c <= '9')
				{
					iDigit = c - '0';
				}
				else if (c >= 'A' && c <= 'F')
				{
					iDigit = c - 'A' + 10;
				}
				else if (c >= 'a' && c <= 'f')
				{
					iDigit = c - 'a' + 10;
				}
				else
				{
					break;
				}
				if (iDigit >= iBase)
				{
					break;
				}
				lValue = unchecked(lValue * (ulong)iBase + (ulong)iDigit);
			}

			if (lValue <= 0xFFFF)
			{
				return unchecked((short)lValue);
			}
			if (lValue <= 0xFFFFFFFF)
			{
				return unchecked((int)lValue);
			}
			return unchecked((long)lValue);
		}
	}
}
