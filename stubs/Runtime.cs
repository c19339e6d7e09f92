// Stand-in of the UnityScript runtime helpers that the converted scripts call (not the real runtime).
using System;
using System.Linq;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static int NormalizeArrayIndex(Array array, int index) => index < 0 ? index + array.Length : index;

		public static object GetProperty(object target, string name)
		{
			Type t = target.GetType();
			PropertyInfo p = t.GetProperty(name);
			return p != null ? p.GetValue(target) : t.GetField(name).GetValue(target);
		}

		public static object SetProperty(object target, string name, object value)
		{
			Type t = target.GetType();
			PropertyInfo p = t.GetProperty(name);
			if (p != null) p.SetValue(target, value);
			else t.GetField(name).SetValue(target, value);
			return value;
		}

		static bool IsNumber(object o) => o is int || o is float || o is double || o is long;

		public static bool EqualityOperator(object lhs, object rhs) =>
			IsNumber(lhs) && IsNumber(rhs) ? Convert.ToDouble(lhs) == Convert.ToDouble(rhs) : Equals(lhs, rhs);

		public static int UnboxInt32(object value) => (int)Convert.ToDouble(value);
		public static float UnboxSingle(object value) => Convert.ToSingle(value);

		// Arithmetic on boxed numbers: whole numbers stay whole, anything else is a float.
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
			bool whole = lhs is int && rhs is int;
			double r = operatorName switch
			{
				"op_Addition" => a + b,
				"op_Subtraction" => a - b,
				"op_Multiply" => a * b,
				"op_Division" => whole ? Math.Truncate(a / b) : a / b,
				"op_Modulus" => a % b,
				_ => throw new MissingMethodException(operatorName)
			};
			return whole ? (object)(int)r : (float)r;
		}

		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType) =>
			target.GetType().GetMethods().First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);
	}
}
