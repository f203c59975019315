// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): CompilerServices.NewLateBinding, VB's late binding
// (a member of an Object variable used by name), only LateGet, LateSet and LateSetComplex, which src calls. Members
// are found by reflection among the public properties, fields and methods, names compared without case; values are
// converted the VB way to the member's type. Written from the program's callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Microsoft.VisualBasic.CompilerServices
{
	public sealed class NewLateBinding
	{
		private const BindingFlags MEMBER_FLAGS = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;

		private NewLateBinding()
		{
		}

		/// <summary>
		/// Reads Instance.MemberName(Arguments): a field, a property (Arguments are its indexes, as for "Item") or the
		/// result of a method. With Instance Nothing, a shared member of Type. Where CopyBack[i] is True and the method
		/// takes argument i ByRef, the new value goes back into Arguments[i]; CopyBack[i] says whether it did.
		/// </summary>
		public static object LateGet(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments, bool[] CopyBack)
		{
			Type oType = TargetType(Instance, Type, MemberName);
			CheckUnsupported(ArgumentNames, TypeArguments);
			if (Arguments == null)
			{
				Arguments = new object[0];
			}
			MemberInfo[] oMembers = FindMembers(oType, MemberName, BindingFor(Instance));

			FieldInfo oField = FirstOf<FieldInfo>(oMembers);
			if (oField != null && Arguments.Length == 0)
			{
				return oField.GetValue(Instance);
			}

			var oProperties = new List<MethodBase>();
			foreach (MemberInfo oMember in oMembers)
			{
				var oProperty = oMember as PropertyInfo;
				if (oProperty != null && oProperty.GetGetMethod() != null)
				{
					oProperties.Add(oProperty.GetGetMethod());
				}
			}
			var oMethods = new List<MethodBase>();
			foreach (MemberInfo oMember in oMembers)
			{
				var oMethod = oMember as MethodInfo;
				if (oMethod != null && !oMethod.IsGenericMethodDefinition)
				{
					oMethods.Add(oMethod);
				}
			}

			List<MethodBase> oCandidates = oProperties.Count > 0 ? oProperties : oMethods;
			if (oCandidates.Count == 0)
			{
				throw MissingMember(oType, MemberName);
			}
			MethodBase oChosen = ChooseOverload(oCandidates, Arguments, oType, MemberName);
			object[] oCallArguments = CallArguments(oChosen.GetParameters(), Arguments);
			object oResult = Invoke(oChosen, Instance, oCallArguments);

			if (CopyBack != null)
			{
				ParameterInfo[] oParameters = oChosen.GetParameters();
				for (int i = 0; i < CopyBack.Length && i < Arguments.Length; i++)
				{
					if (CopyBack[i] && oParameters[i].ParameterType.IsByRef)
					{
						Arguments[i] = oCallArguments[i];
					}
					else
					{
						CopyBack[i] = false;
					}
				}
			}
			return oResult;
		}

		/// <summary>
		/// Sets Instance.MemberName(indexes) = value, the value being the last of Arguments and the indexes the others
		/// </summary>
		public static void LateSet(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments)
		{
			SetMember(Instance, Type, MemberName, Arguments, ArgumentNames, TypeArguments, false, false);
		}

		/// <summary>
		/// LateSet on a target that was itself late bound: with OptimisticSet a member that cannot be set is skipped
		/// quietly; with RValueBase a value-type target (a copy) cannot be set
		/// </summary>
		public static void LateSetComplex(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments, bool OptimisticSet, bool RValueBase)
		{
			SetMember(Instance, Type, MemberName, Arguments, ArgumentNames, TypeArguments, OptimisticSet, RValueBase);
		}

		#region Helpers
		private static void SetMember(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments, bool OptimisticSet, bool RValueBase)
		{
			Type oType = TargetType(Instance, Type, MemberName);
			CheckUnsupported(ArgumentNames, TypeArguments);
			if (Arguments == null || Arguments.Length == 0)
			{
				throw new ArgumentException("Late-bound assignment to '" + MemberName + "' needs a value.", nameof(Arguments));
			}
			if (RValueBase && oType.IsValueType)
			{
				throw new Exception("Late-bound assignment to a field of value type '" + oType.Name + "' is not valid when '" + oType.Name + "' is the result of a late-bound expression.");
			}
			object oValue = Arguments[Arguments.Length - 1];
			var oIndexes = new object[Arguments.Length - 1];
			Array.Copy(Arguments, oIndexes, oIndexes.Length);
			MemberInfo[] oMembers = FindMembers(oType, MemberName, BindingFor(Instance));

			FieldInfo oField = FirstOf<FieldInfo>(oMembers);
			if (oField != null && oIndexes.Length == 0)
			{
				if (oField.IsInitOnly || oField.IsLiteral)
				{
					if (OptimisticSet)
					{
						return;
					}
					throw new MissingMemberException("Field '" + oField.Name + "' of type '" + oType.Name + "' is ReadOnly.");
				}
				oField.SetValue(Instance, ConvertValue(oValue, oField.FieldType));
				return;
			}

			var oSetters = new List<MethodBase>();
			foreach (MemberInfo oMember in oMembers)
			{
				var oProperty = oMember as PropertyInfo;
				if (oProperty != null && oProperty.GetSetMethod() != null)
				{
					oSetters.Add(oProperty.GetSetMethod());
				}
			}
			if (oSetters.Count == 0)
			{
				if (OptimisticSet)
				{
					return;
				}
				if (oMembers.Length > 0)
				{
					throw new MissingMemberException("Property '" + MemberName + "' of type '" + oType.Name + "' is ReadOnly.");
				}
				throw MissingMember(oType, MemberName);
			}
			// A setter takes the indexes, then the value
			MethodBase oChosen = ChooseOverload(oSetters, Arguments, oType, MemberName);
			Invoke(oChosen, Instance, CallArguments(oChosen.GetParameters(), Arguments));
		}

		private static Type TargetType(object Instance, Type Type, string MemberName)
		{
			if (Instance != null)
			{
				return Instance.GetType();
			}
			if (Type != null)
			{
				return Type;
			}
			throw new NullReferenceException("Object variable or With block variable not set (member '" + MemberName + "').");
		}

		private static BindingFlags BindingFor(object Instance)
		{
			return Instance == null ? MEMBER_FLAGS & ~BindingFlags.Instance : MEMBER_FLAGS;
		}

		private static void CheckUnsupported(string[] ArgumentNames, Type[] TypeArguments)
		{
			if (ArgumentNames != null && ArgumentNames.Length > 0)
			{
				throw new NotSupportedException("Named arguments are not supported in late-bound calls.");
			}
			if (TypeArguments != null && TypeArguments.Length > 0)
			{
				throw new NotSupportedException("Type arguments are not supported in late-bound calls.");
			}
		}

		/// <summary>
		/// The public properties, fields and methods named MemberName (any case), the exact-case ones first, then the
		/// most derived (a property hidden by "new" gives way to the hiding one)
		/// </summary>
		private static MemberInfo[] FindMembers(Type TheType, string MemberName, BindingFlags Flags)
		{
			MemberInfo[] oFound = TheType.GetMember(MemberName, MemberTypes.Field | MemberTypes.Property | MemberTypes.Method, Flags);
			var oMembers = new List<MemberInfo>(oFound);
			oMembers.Sort(delegate (MemberInfo A, MemberInfo B)
			{
				int iCase = (B.Name == MemberName).CompareTo(A.Name == MemberName);
				if (iCase != 0)
				{
					return iCase;
				}
				return Depth(B.DeclaringType).CompareTo(Depth(A.DeclaringType));
			});

			// Drop the members that a more derived one of the same name and signature hides
			var oResult = new List<MemberInfo>();
			foreach (MemberInfo oMember in oMembers)
			{
				bool bHidden = false;
				foreach (MemberInfo oKept in oResult)
				{
					if (string.Equals(oKept.Name, oMember.Name, StringComparison.OrdinalIgnoreCase) && SameSignature(oKept, oMember))
					{
						bHidden = true;
						break;
					}
				}
				if (!bHidden)
				{
					oResult.Add(oMember);
				}
			}
			return oResult.ToArray();
		}

		private static int Depth(Type TheType)
		{
			int iDepth = 0;
			for (Type oType = TheType; oType != null; oType = oType.BaseType)
			{
				iDepth++;
			}
			return iDepth;
		}

		private static bool SameSignature(MemberInfo A, MemberInfo B)
		{
			if (A.MemberType != B.MemberType)
			{
				return A.MemberType != MemberTypes.Method && B.MemberType != MemberTypes.Method;
			}
			ParameterInfo[] oA;
			ParameterInfo[] oB;
			if (A is PropertyInfo)
			{
				oA = ((PropertyInfo)A).GetIndexParameters();
				oB = ((PropertyInfo)B).GetIndexParameters();
			}
			else if (A is MethodBase)
			{
				oA = ((MethodBase)A).GetParameters();
				oB = ((MethodBase)B).GetParameters();
			}
			else
			{
				return true;
			}
			if (oA.Length != oB.Length)
			{
				return false;
			}
			for (int i = 0; i < oA.Length; i++)
			{
				if (oA[i].ParameterType != oB[i].ParameterType)
				{
					return false;
				}
			}
			return true;
		}

		private static T FirstOf<T>(MemberInfo[] Members) where T : MemberInfo
		{
			foreach (MemberInfo oMember in Members)
			{
				var oFound = oMember as T;
				if (oFound != null)
				{
					return oFound;
				}
			}
			return null;
		}

		/// <summary>
		/// The candidate whose parameters take Arguments at the least cost (same type, then assignable, then
		/// convertible); optional parameters may be left out
		/// </summary>
		private static MethodBase ChooseOverload(List<MethodBase> Candidates, object[] Arguments, Type TheType, string MemberName)
		{
			MethodBase oBest = null;
			int iBestCost = int.MaxValue;
			foreach (MethodBase oCandidate in Candidates)
			{
				ParameterInfo[] oParameters = oCandidate.GetParameters();
				if (Arguments.Length > oParameters.Length)
				{
					continue;
				}
				int iCost = 0;
				for (int i = 0; i < oParameters.Length && iCost >= 0; i++)
				{
					if (i >= Arguments.Length)
					{
						if (!oParameters[i].IsOptional)
						{
							iCost = -1;
						}
						continue;
					}
					int iArgumentCost = ConversionCost(Arguments[i], ElementType(oParameters[i].ParameterType));
					iCost = iArgumentCost < 0 ? -1 : iCost + iArgumentCost;
				}
				if (iCost >= 0 && iCost < iBestCost)
				{
					oBest = oCandidate;
					iBestCost = iCost;
				}
			}
			if (oBest == null)
			{
				throw new MissingMemberException("Overload resolution failed because no accessible '" + MemberName + "' of type '" + TheType.Name + "' accepts this number or these types of arguments.");
			}
			return oBest;
		}

		private static Type ElementType(Type ParameterType)
		{
			return ParameterType.IsByRef ? ParameterType.GetElementType() : ParameterType;
		}

		/// <summary>
		/// 0 when Value has exactly Target's type, 1 when it is assignable, 2 when VB converts it, -1 when it cannot go
		/// </summary>
		private static int ConversionCost(object Value, Type Target)
		{
			if (Value == null)
			{
				return !Target.IsValueType || Nullable.GetUnderlyingType(Target) != null ? 1 : 2;
			}
			Type oType = Value.GetType();
			if (oType == Target)
			{
				return 0;
			}
			if (Target.IsAssignableFrom(oType))
			{
				return 1;
			}
			if (IsConvertibleTarget(Target) && Value is IConvertible)
			{
				return 2;
			}
			return -1;
		}

		private static bool IsConvertibleTarget(Type Target)
		{
			Type oTarget = Nullable.GetUnderlyingType(Target) ?? Target;
			return oTarget.IsPrimitive || oTarget.IsEnum || oTarget == typeof(decimal) || oTarget == typeof(string) || oTarget == typeof(DateTime);
		}

		/// <summary>
		/// Arguments converted to the parameters' types, the missing optional ones filled with their defaults
		/// </summary>
		private static object[] CallArguments(ParameterInfo[] Parameters, object[] Arguments)
		{
			var oResult = new object[Parameters.Length];
			for (int i = 0; i < Parameters.Length; i++)
			{
				if (i < Arguments.Length)
				{
					oResult[i] = ConvertValue(Arguments[i], ElementType(Parameters[i].ParameterType));
				}
				else
				{
					oResult[i] = Parameters[i].DefaultValue == DBNull.Value ? Type.Missing : Parameters[i].DefaultValue;
				}
			}
			return oResult;
		}

		/// <summary>
		/// Value as Target, the VB way: numbers round half to even (CInt(2.5) is 2), True is -1, strings parse
		/// </summary>
		private static object ConvertValue(object Value, Type Target)
		{
			if (Value == null)
			{
				return Target.IsValueType && Nullable.GetUnderlyingType(Target) == null ? Activator.CreateInstance(Target) : null;
			}
			if (Target.IsInstanceOfType(Value))
			{
				return Value;
			}
			Type oTarget = Nullable.GetUnderlyingType(Target) ?? Target;
			if (oTarget == typeof(string))
			{
				return Conversions.ToString(Value);
			}
			if (oTarget == typeof(bool))
			{
				return Conversions.ToBoolean(Value);
			}
			if (oTarget.IsEnum)
			{
				Type oUnderlying = Enum.GetUnderlyingType(oTarget);
				return Enum.ToObject(oTarget, ConvertValue(Value, oUnderlying));
			}
			if (oTarget.IsPrimitive || oTarget == typeof(decimal) || oTarget == typeof(DateTime))
			{
				object oSource = Value;
				if (Value is bool && oTarget != typeof(DateTime))
				{
					oSource = (bool)Value ? -1 : 0;
				}
				else if (Value is string && oTarget != typeof(DateTime) && oTarget != typeof(char))
				{
					oSource = Conversions.ParseDouble((string)Value);
				}
				return Convert.ChangeType(oSource, oTarget, CultureInfo.CurrentCulture);
			}
			throw Conversions.CastError(Value, oTarget.Name);
		}

		/// <summary>
		/// Calls the member; an exception it throws comes out as itself, not wrapped
		/// </summary>
		private static object Invoke(MethodBase Method, object Instance, object[] Arguments)
		{
			try
			{
				return Method.Invoke(Method.IsStatic ? null : Instance, Arguments);
			}
			catch (TargetInvocationException ex)
			{
				ExceptionDispatchInfo.Capture(ex.InnerException ?? ex).Throw();
				throw;
			}
		}

		private static MissingMemberException MissingMember(Type TheType, string MemberName)
		{
			return new MissingMemberException("Public member '" + MemberName + "' on type '" + TheType.Name + "' not found.");
		}
		#endregion
	}
}
