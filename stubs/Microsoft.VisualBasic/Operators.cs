// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): CompilerServices.Operators, the string comparison and
// object operators the VB compiler emitted, only those that src calls. Written from the program's callers.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
	public sealed class Operators
	{
		/// <summary>
		/// Option Compare Text: case, width and kana type do not count
		/// </summary>
		internal const CompareOptions TextCompareOptions = CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType;

		private Operators()
		{
		}

		/// <summary>
		/// Compares two strings as VB's = and &lt;&gt; do: Nothing equals "", TextCompare ignores case (current culture),
		/// otherwise characters compare by code. Returns -1, 0 or 1.
		/// </summary>
		public static int CompareString(string Left, string Right, bool TextCompare)
		{
			if (ReferenceEquals(Left, Right))
			{
				return 0;
			}
			if (Left == null)
			{
				return Right.Length == 0 ? 0 : -1;
			}
			if (Right == null)
			{
				return Left.Length == 0 ? 0 : 1;
			}

			int iResult = TextCompare
				? CultureInfo.CurrentCulture.CompareInfo.Compare(Left, Right, TextCompareOptions)
				: string.CompareOrdinal(Left, Right);
			return Math.Sign(iResult);
		}

		/// <summary>
		/// VB's Left &lt;&gt; Right on two Objects, as in an If
		/// </summary>
		public static bool ConditionalCompareObjectNotEqual(object Left, object Right, bool TextCompare)
		{
			return CompareObject(Left, Right, TextCompare) != 0;
		}

		/// <summary>
		/// VB's Left - Right on two Objects: the result has the narrower type that holds both operands (Integer -
		/// Integer is an Integer), widening when it overflows; Nothing counts as 0 and a string as a Double
		/// </summary>
		public static object SubtractObject(object Left, object Right)
		{
			TypeCode eLeft = OperandType(Left, "-");
			TypeCode eRight = OperandType(Right, "-");
			if (Left == null && Right == null)
			{
				return 0;
			}
			if (eLeft == TypeCode.Empty)
			{
				eLeft = eRight;
			}
			if (eRight == TypeCode.Empty)
			{
				eRight = eLeft;
			}

			if (eLeft == TypeCode.Double || eRight == TypeCode.Double)
			{
				return ToDouble(Left) - ToDouble(Right);
			}
			if (eLeft == TypeCode.Single || eRight == TypeCode.Single)
			{
				double dSingle = ToDouble(Left) - ToDouble(Right);
				if (Math.Abs(dSingle) > float.MaxValue)
				{
					return dSingle;
				}
				return (float)dSingle;
			}

			decimal dLeft = ToDecimal(Left);
			decimal dRight = ToDecimal(Right);
			if (eLeft == TypeCode.Decimal || eRight == TypeCode.Decimal)
			{
				try
				{
					return dLeft - dRight;
				}
				catch (OverflowException)
				{
					return (double)dLeft - (double)dRight;
				}
			}

			decimal dResult = dLeft - dRight;
			TypeCode eResult = IntegralResultType(eLeft, eRight);
			while (true)
			{
				switch (eResult)
				{
					case TypeCode.SByte:
						if (dResult >= sbyte.MinValue && dResult <= sbyte.MaxValue)
						{
							return (sbyte)dResult;
						}
						eResult = TypeCode.Int16;
						break;
					case TypeCode.Byte:
						if (dResult >= byte.MinValue && dResult <= byte.MaxValue)
						{
							return (byte)dResult;
						}
						eResult = TypeCode.Int16;
						break;
					case TypeCode.Int16:
						if (dResult >= short.MinValue && dResult <= short.MaxValue)
						{
							return (short)dResult;
						}
						eResult = TypeCode.Int32;
						break;
					case TypeCode.UInt16:
						if (dResult >= ushort.MinValue && dResult <= ushort.MaxValue)
						{
							return (ushort)dResult;
						}
						eResult = TypeCode.Int32;
						break;
					case TypeCode.Int32:
						if (dResult >= int.MinValue && dResult <= int.MaxValue)
						{
							return (int)dResult;
						}
						eResult = TypeCode.Int64;
						break;
					case TypeCode.UInt32:
						if (dResult >= uint.MinValue && dResult <= uint.MaxValue)
						{
							return (uint)dResult;
						}
						eResult = TypeCode.Int64;
						break;
					case TypeCode.Int64:
						if (dResult >= long.MinValue && dResult <= long.MaxValue)
						{
							return (long)dResult;
						}
						return dResult;
					case TypeCode.UInt64:
						if (dResult >= ulong.MinValue && dResult <= ulong.MaxValue)
						{
							return (ulong)dResult;
						}
						return dResult;
					default:
						return dResult;
				}
			}
		}

		#region Helpers
		/// <summary>
		/// The type code an operand counts as: Empty for Nothing, Double for a string, Int16 for a Boolean (VB's
		/// True is -1); anything else is not a number and has no operator
		/// </summary>
		private static TypeCode OperandType(object Value, string TheOperator)
		{
			if (Value == null)
			{
				return TypeCode.Empty;
			}
			var oConvertible = Value as IConvertible;
			if (oConvertible != null)
			{
				TypeCode eCode = oConvertible.GetTypeCode();
				if (eCode >= TypeCode.SByte && eCode <= TypeCode.Decimal)
				{
					return eCode;
				}
				if (eCode == TypeCode.String)
				{
					return TypeCode.Double;
				}
				if (eCode == TypeCode.Boolean)
				{
					return TypeCode.Int16;
				}
			}
			throw new InvalidCastException("Operator '" + TheOperator + "' is not defined for type '" + Information.TypeName(Value) + "'.");
		}

		/// <summary>
		/// The narrowest of SByte, Byte, Short, UShort, Integer, UInteger, Long, ULong, Decimal that holds every
		/// value of both operand types
		/// </summary>
		private static TypeCode IntegralResultType(TypeCode Left, TypeCode Right)
		{
			if (Left == Right)
			{
				return Left;
			}
			TypeCode[] oOrder = new TypeCode[] { TypeCode.SByte, TypeCode.Byte, TypeCode.Int16, TypeCode.UInt16, TypeCode.Int32, TypeCode.UInt32, TypeCode.Int64, TypeCode.UInt64 };
			foreach (TypeCode eCode in oOrder)
			{
				if (Holds(eCode, Left) && Holds(eCode, Right))
				{
					return eCode;
				}
			}
			return TypeCode.Decimal;
		}

		private static bool Holds(TypeCode Outer, TypeCode Inner)
		{
			return MinOf(Outer) <= MinOf(Inner) && MaxOf(Outer) >= MaxOf(Inner);
		}

		private static decimal MinOf(TypeCode TheCode)
		{
			switch (TheCode)
			{
				case TypeCode.SByte:
					return sbyte.MinValue;
				case TypeCode.Int16:
					return short.MinValue;
				case TypeCode.Int32:
					return int.MinValue;
				case TypeCode.Int64:
					return long.MinValue;
				default:
					return 0;
			}
		}

		private static decimal MaxOf(TypeCode TheCode)
		{
			switch (TheCode)
			{
				case TypeCode.SByte:
					return sbyte.MaxValue;
				case TypeCode.Byte:
					return byte.MaxValue;
				case TypeCode.Int16:
					return short.MaxValue;
				case TypeCode.UInt16:
					return ushort.MaxValue;
				case TypeCode.Int32:
					return int.MaxValue;
				case TypeCode.UInt32:
					return uint.MaxValue;
				case TypeCode.Int64:
					return long.MaxValue;
				default:
					return ulong.MaxValue;
			}
		}

		private static double ToDouble(object Value)
		{
			if (Value == null)
			{
				return 0;
			}
			if (Value is string)
			{
				try
				{
					return Conversions.ParseDouble((string)Value);
				}
				catch (FormatException)
				{
					throw Conversions.CastError(Value, "Double");
				}
			}
			if (Value is bool)
			{
				return (bool)Value ? -1 : 0;
			}
			return ((IConvertible)Value).ToDouble(null);
		}

		private static decimal ToDecimal(object Value)
		{
			if (Value == null)
			{
				return 0;
			}
			if (Value is bool)
			{
				return (bool)Value ? -1 : 0;
			}
			return ((IConvertible)Value).ToDecimal(null);
		}

		/// <summary>
		/// VB's comparison of two Objects: strings by CompareString, a string against a number as a Double, numbers
		/// by value, dates by time; Nothing is "" / 0 / False / the zero date beside the other operand
		/// </summary>
		private static int CompareObject(object Left, object Right, bool TextCompare)
		{
			if (Left == null && Right == null)
			{
				return 0;
			}
			TypeCode eLeft = CompareType(Left ?? EmptyLike(Right));
			TypeCode eRight = CompareType(Right ?? EmptyLike(Left));
			object oLeft = Left ?? EmptyLike(Right);
			object oRight = Right ?? EmptyLike(Left);

			if (IsText(eLeft) && IsText(eRight))
			{
				return CompareString(TextOf(oLeft), TextOf(oRight), TextCompare);
			}
			if (eLeft == TypeCode.DateTime && eRight == TypeCode.DateTime)
			{
				return DateTime.Compare((DateTime)oLeft, (DateTime)oRight);
			}
			if (eLeft == TypeCode.Boolean && eRight == TypeCode.Boolean)
			{
				// VB's True (-1) is less than False (0)
				return -((bool)oLeft).CompareTo((bool)oRight);
			}
			if (eLeft == TypeCode.Boolean && eRight == TypeCode.String)
			{
				return -((bool)oLeft).CompareTo(Conversions.ToBoolean(oRight));
			}
			if (eLeft == TypeCode.String && eRight == TypeCode.Boolean)
			{
				return -Conversions.ToBoolean(oLeft).CompareTo((bool)oRight);
			}
			if (IsNumeric(eLeft) && IsNumeric(eRight))
			{
				if (eLeft != TypeCode.Single && eLeft != TypeCode.Double && eRight != TypeCode.Single && eRight != TypeCode.Double)
				{
					return ToDecimal(oLeft).CompareTo(ToDecimal(oRight));
				}
				return ToDouble(oLeft).CompareTo(ToDouble(oRight));
			}
			if ((eLeft == TypeCode.String && IsNumeric(eRight)) || (IsNumeric(eLeft) && eRight == TypeCode.String))
			{
				return ToDouble(oLeft).CompareTo(ToDouble(oRight));
			}
			throw new InvalidCastException("Operator '<>' is not defined for type '" + Information.TypeName(Left) + "' and type '" + Information.TypeName(Right) + "'.");
		}

		/// <summary>
		/// The value Nothing stands for beside Other
		/// </summary>
		private static object EmptyLike(object Other)
		{
			var oConvertible = Other as IConvertible;
			if (oConvertible == null)
			{
				return null;
			}
			switch (oConvertible.GetTypeCode())
			{
				case TypeCode.String:
				case TypeCode.Char:
					return "";
				case TypeCode.Boolean:
					return false;
				case TypeCode.DateTime:
					return default(DateTime);
				default:
					return 0;
			}
		}

		private static TypeCode CompareType(object Value)
		{
			var oConvertible = Value as IConvertible;
			return oConvertible == null ? TypeCode.Object : oConvertible.GetTypeCode();
		}

		private static bool IsText(TypeCode TheCode)
		{
			return TheCode == TypeCode.String || TheCode == TypeCode.Char;
		}

		private static string TextOf(object Value)
		{
			return Value is char ? ((char)Value).ToString() : (string)Value;
		}

		private static bool IsNumeric(TypeCode TheCode)
		{
			return TheCode >= TypeCode.SByte && TheCode <= TypeCode.Decimal;
		}

		private static bool IsIntegral(TypeCode TheCode)
		{
			return TheCode >= TypeCode.SByte && TheCode <= TypeCode.UInt64;
		}
		#endregion
	}
}
