// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): the Information module, only IsNothing, TypeName
// and UBound, which src calls. Written from the program's callers.
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
	[StandardModule]
	public sealed class Information
	{
		private Information()
		{
		}

		public static bool IsNothing(object Expression)
		{
			return Expression == null;
		}

		/// <summary>
		/// VB's name for the type of VarName: "Nothing", "Integer", "String", "Date", ... or the class name without its
		/// namespace and outer classes, "()" added for an array
		/// </summary>
		public static string TypeName(object VarName)
		{
			if (VarName == null)
			{
				return "Nothing";
			}
			Type oType = VarName.GetType();
			bool bArray = oType.IsArray;
			if (bArray)
			{
				oType = oType.GetElementType();
			}

			string sResult;
			if (oType.IsEnum)
			{
				sResult = oType.Name;
			}
			else
			{
				switch (Type.GetTypeCode(oType))
				{
					case TypeCode.Boolean:
						sResult = "Boolean";
						break;
					case TypeCode.Char:
						sResult = "Char";
						break;
					case TypeCode.SByte:
						sResult = "SByte";
						break;
					case TypeCode.Byte:
						sResult = "Byte";
						break;
					case TypeCode.Int16:
						sResult = "Short";
						break;
					case TypeCode.UInt16:
						sResult = "UShort";
						break;
					case TypeCode.Int32:
						sResult = "Integer";
						break;
					case TypeCode.UInt32:
						sResult = "UInteger";
						break;
					case TypeCode.Int64:
						sResult = "Long";
						break;
					case TypeCode.UInt64:
						sResult = "ULong";
						break;
					case TypeCode.Single:
						sResult = "Single";
						break;
					case TypeCode.Double:
						sResult = "Double";
						break;
					case TypeCode.Decimal:
						sResult = "Decimal";
						break;
					case TypeCode.DateTime:
						sResult = "Date";
						break;
					case TypeCode.String:
						sResult = "String";
						break;
					case TypeCode.DBNull:
						sResult = "DBNull";
						break;
					default:
						sResult = oType.Name;
						break;
				}
			}

			int iPlus = sResult.IndexOf('+');
			if (iPlus >= 0)
			{
				sResult = sResult.Substring(iPlus + 1);
			}
			if (bArray)
			{
				int iRank = ((Array)VarName).Rank;
				sResult += iRank == 1 ? "()" : "(" + new string(',', iRank - 1) + ")";
			}
			return sResult;
		}

		/// <summary>
		/// The highest index of dimension Rank (1-based) of Array
		/// </summary>
		public static int UBound(Array Array, int Rank = 1)
		{
			if (Array == null)
			{
				throw new ArgumentNullException(nameof(Array));
			}
			if (Rank < 1 || Rank > Array.Rank)
			{
				throw new RankException("Argument 'Rank' is not valid for the array.");
			}
			return Array.GetUpperBound(Rank - 1);
		}
	}
}
