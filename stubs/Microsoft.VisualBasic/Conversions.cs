// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): CompilerServices.Conversions, the conversions the
// VB compiler emitted for CStr, CInt, CByte, CLng, CBool and CType, only the overloads that src calls, with VB's rules
// (Nothing is 0 / False, numbers round half to even, strings parse in the current culture or as &H / &O).
// Written from the program's callers.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
	public sealed class Conversions
	{
		/// <summary>
		/// What VB accepts in a number string: the culture's decimal point, thousands separators, currency, a sign
		/// on either side, parentheses and an exponent
		/// </summary>
		private const NumberStyles NUMBER_STYLES = NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent | NumberStyles.AllowLeadingSign | NumberStyles.AllowLeadingWhite | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign | NumberStyles.AllowParentheses | NumberStyles.AllowTrailingWhite | NumberStyles.AllowCurrencySymbol;

		private Conversions()
		{
		}

		#region ToString
		public static string ToString(int Value)
		{
			return Value.ToString(null, null);
		}

		public static string ToString(long Value)
		{
			return Value.ToString(null, null);
		}

		/// <summary>
		/// CStr: Nothing stays Nothing; numbers in the current culture; True / False; a date as its short date, long
		/// time or both, by which parts it has
		/// </summary>
		public static string ToString(object Value)
		{
			if (Value == null)
			{
				return null;
			}
			string sValue = Value as string;
			if (sValue != null)
			{
				return sValue;
			}
			char[] oChars = Value as char[];
			if (oChars != null)
			{
				return new string(oChars);
			}

			var oConvertible = Value as IConvertible;
			if (oConvertible != null)
			{
				switch (oConvertible.GetTypeCode())
				{
					case TypeCode.Boolean:
						return oConvertible.ToBoolean(null) ? "True" : "False";
					case TypeCode.Char:
						return oConvertible.ToChar(null).ToString();
					case TypeCode.SByte:
						return oConvertible.ToSByte(null).ToString(null, null);
					case TypeCode.Byte:
						return oConvertible.ToByte(null).ToString(null, null);
					case TypeCode.Int16:
						return oConvertible.ToInt16(null).ToString(null, null);
					case TypeCode.UInt16:
						return oConvertible.ToUInt16(null).ToString(null, null);
					case TypeCode.Int32:
						return oConvertible.ToInt32(null).ToString(null, null);
					case TypeCode.UInt32:
						return oConvertible.ToUInt32(null).ToString(null, null);
					case TypeCode.Int64:
						return oConvertible.ToInt64(null).ToString(null, null);
					case TypeCode.UInt64:
						return oConvertible.ToUInt64(null).ToString(null, null);
					case TypeCode.Single:
						return oConvertible.ToSingle(null).ToString(null, null);
					case TypeCode.Double:
						return oConvertible.ToDouble(null).ToString("G", null);
					case TypeCode.Decimal:
						return oConvertible.ToDecimal(null).ToString("G", null);
					case TypeCode.DateTime:
						return DateToString(oConvertible.ToDateTime(null));
					case TypeCode.String:
						return oConvertible.ToString(null);
				}
			}
			throw CastError(Value, "String");
		}

		private static string DateToString(DateTime Value)
		{
			long lTimeTicks = Value.TimeOfDay.Ticks;
			if (lTimeTicks == Value.Ticks || (Value.Year == 1899 && Value.Month == 12 && Value.Day == 30))
			{
				return Value.ToString("T", null);
			}
			if (lTimeTicks == 0)
			{
				return Value.ToString("d", null);
			}
			return Value.ToString("G", null);
		}
		#endregion

		#region Numbers
		/// <summary>
		/// CByte of a string: "0" is 0, "&amp;HFF" is 255, "2.5" rounds to 2
		/// </summary>
		public static byte ToByte(string Value)
		{
			if (Value == null)
			{
				return 0;
			}
			try
			{
				long lValue;
				if (IsHexOrOctValue(Value, out lValue))
				{
					return checked((byte)lValue);
				}
				return Convert.ToByte(ParseDouble(Value));
			}
			catch (FormatException)
			{
				throw CastError(Value, "Byte");
			}
		}

		public static byte ToByte(object Value)
		{
			if (Value == null)
			{
				return 0;
			}
			if (Value is string)
			{
				return ToByte((string)Value);
			}
			var oConvertible = NumberOf(Value, "Byte");
			if (oConvertible.GetTypeCode() == TypeCode.Boolean)
			{
				return oConvertible.ToBoolean(null) ? byte.MaxValue : (byte)0;
			}
			return oConvertible.ToByte(null);
		}

		public static int ToInteger(object Value)
		{
			if (Value == null)
			{
				return 0;
			}
			string sValue = Value as string;
			if (sValue != null)
			{
				try
				{
					long lValue;
					if (IsHexOrOctValue(sValue, out lValue))
					{
						return checked((int)lValue);
					}
					return Convert.ToInt32(ParseDouble(sValue));
				}
				catch (FormatException)
				{
					throw CastError(Value, "Integer");
				}
			}
			var oConvertible = NumberOf(Value, "Integer");
			if (oConvertible.GetTypeCode() == TypeCode.Boolean)
			{
				return oConvertible.ToBoolean(null) ? -1 : 0;
			}
			return oConvertible.ToInt32(null);
		}

		public static long ToLong(object Value)
		{
			if (Value == null)
			{
				return 0;
			}
			string sValue = Value as string;
			if (sValue != null)
			{
				try
				{
					long lValue;
					if (IsHexOrOctValue(sValue, out lValue))
					{
						return lValue;
					}
					return Convert.ToInt64(decimal.Parse(sValue, NUMBER_STYLES, CultureInfo.CurrentCulture));
				}
				catch (FormatException)
				{
					throw CastError(Value, "Long");
				}
			}
			var oConvertible = NumberOf(Value, "Long");
			if (oConvertible.GetTypeCode() == TypeCode.Boolean)
			{
				return oConvertible.ToBoolean(null) ? -1L : 0L;
			}
			return oConvertible.ToInt64(null);
		}

		/// <summary>
		/// CBool: Nothing is False, a number is True unless 0, a string is "True" / "False" or a number
		/// </summary>
		public static bool ToBoolean(object Value)
		{
			if (Value == null)
			{
				return false;
			}
			string sValue = Value as string;
			if (sValue != null)
			{
				if (string.Compare(sValue, "True", StringComparison.OrdinalIgnoreCase) == 0)
				{
					return true;
				}
				if (string.Compare(sValue, "False", StringComparison.OrdinalIgnoreCase) == 0)
				{
					return false;
				}
				try
				{
					long lValue;
					if (IsHexOrOctValue(sValue, out lValue))
					{
						return lValue != 0;
					}
					return ParseDouble(sValue) != 0;
				}
				catch (FormatException)
				{
					throw CastError(Value, "Boolean");
				}
			}
			var oConvertible = NumberOf(Value, "Boolean");
			return oConvertible.ToBoolean(null);
		}

		/// <summary>
		/// CType(Value, T) for a generic T: VB's conversions for the primitive types, a plain cast for the others
		/// </summary>
		public static T ToGenericParameter<T>(object Value)
		{
			if (Value == null)
			{
				return default(T);
			}
			Type oType = typeof(T);
			if (oType == typeof(bool))
			{
				return (T)(object)ToBoolean(Value);
			}
			if (oType == typeof(byte))
			{
				return (T)(object)ToByte(Value);
			}
			if (oType == typeof(int))
			{
				return (T)(object)ToInteger(Value);
			}
			if (oType == typeof(long))
			{
				return (T)(object)ToLong(Value);
			}
			if (oType == typeof(string))
			{
				return (T)(object)ToString(Value);
			}
			if (oType.IsPrimitive || oType == typeof(decimal) || oType == typeof(DateTime))
			{
				try
				{
					return (T)Convert.ChangeType(Value is string ? ParseForType((string)Value, oType) : Value, oType, CultureInfo.CurrentCulture);
				}
				catch (FormatException)
				{
					throw CastError(Value, oType.Name);
				}
			}
			return (T)Value;
		}

		/// <summary>
		/// A number string read as double for the numeric types; a date string as it stands
		/// </summary>
		private static object ParseForType(string Value, Type TheType)
		{
			// When T is Char, a string of more than one character fails in Convert.ChangeType with
			// a FormatException, which becomes an InvalidCastException; VB's CChar takes the first
			// character instead.
			if (TheType == typeof(DateTime) || TheType == typeof(char))
			{
				return Value;
			}
			long lValue;
			if (IsHexOrOctValue(Value, out lValue))
			{
				return lValue;
			}
			if (TheType == typeof(decimal))
			{
				return decimal.Parse(Value, NUMBER_STYLES, CultureInfo.CurrentCulture);
			}
			return ParseDouble(Value);
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Value as a number (or Boolean), for the numeric conversions; a date, a character or an object is an
		/// InvalidCastException as in VB
		/// </summary>
		private static IConvertible NumberOf(object Value, string TargetTypeName)
		{
			var oConvertible = Value as IConvertible;
			if (oConvertible != null)
			{
				TypeCode eCode = oConvertible.GetTypeCode();
				if (eCode == TypeCode.Boolean || (eCode >= TypeCode.SByte && eCode <= TypeCode.Decimal))
				{
					return oConvertible;
				}
			}
			throw CastError(Value, TargetTypeName);
		}

		internal static double ParseDouble(string Value)
		{
			return double.Parse(Value, NUMBER_STYLES, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// True with the value when Value is "&amp;H..." (hexadecimal) or "&amp;O..." (octal), blanks before it allowed
		/// </summary>
		internal static bool IsHexOrOctValue(string Value, out long Result)
		{
			Result = 0;
			int iLength = Value.Length;
			for (int i = 0; i < iLength; i++)
			{
				char c = Value[i];
				if (c == '&' && i + 2 < iLength)
				{
					char cKind = char.ToLowerInvariant(Value[i + 1]);
					string sDigits = Value.Substring(i + 2);
					if (cKind == 'h')
					{
						Result = Convert.ToInt64(sDigits, 16);
					}
					else if (cKind == 'o')
					{
						Result = Convert.ToInt64(sDigits, 8);
					}
					else
					{
						throw new FormatException();
					}
					return true;
				}
				if (c != ' ' && c != '\u3000')
				{
					return false;
				}
			}
			return false;
		}

		internal static InvalidCastException CastError(object Value, string TargetTypeName)
		{
			if (Value is string)
			{
				return new InvalidCastException("Conversion from string \"" + Value + "\" to type '" + TargetTypeName + "' is not valid.");
			}
			return new InvalidCastException("Conversion from type '" + Information.TypeName(Value) + "' to type '" + TargetTypeName + "' is not valid.");
		}
		#endregion
	}
}
