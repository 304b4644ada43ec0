// Stand-in for the Boo and UnityScript runtimes that compiled UnityScript links against:
// only the members this project calls.
using System;

namespace Boo.Lang.Runtime
{
	public class RuntimeServices
	{
		static bool IsNumber (object o)
		{
			return o is IConvertible c && c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Decimal;
		}

		// Duck-typed equality: numbers are equal by value whatever their type.
		public static bool EqualityOperator (object lhs, object rhs)
		{
			return IsNumber(lhs) && IsNumber(rhs) ? Convert.ToDouble(lhs) == Convert.ToDouble(rhs) : Equals(lhs, rhs);
		}

		public static bool ToBool (object o)
		{
			return o is bool b ? b : o != null && !EqualityOperator(o, 0);
		}
	}
}

namespace UnityScript.Lang
{
}
