// Stand-in for the two script runtimes that the converted scripts call (Boo.Lang.Runtime and
// UnityScript.Lang), which no registry serves: late-bound equality, member access, unboxing,
// operators and method calls, converting values as a late-bound call does.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (ReferenceEquals(lhs, rhs))
				return true;
			if (lhs == null || rhs == null)
				return false;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		public static object GetProperty(object target, string name)
		{
			if (target == null)
				throw new NullReferenceException();
			PropertyInfo property = target.GetType().GetProperty(name);
			if (property != null)
				return property.GetValue(target);
			FieldInfo field = target.GetType().GetField(name);
			if (field == null)
				throw new MissingMemberException(target.GetType().Name, name);
			return field.GetValue(target);
		}

		public static float UnboxSingle(object value)
		{
			return ((IConvertible)value).ToSingle(null);
		}

		public static int UnboxInt32(object value)
		{
			return ((IConvertible)value).ToInt32(null);
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		/// <summary>
		/// Only op_Addition with a string operand or two numbers is handled here, and the sum of
		/// two numbers always comes back as a double. Every other operator throws, whereas the Boo
		/// runtime also handles the other arithmetic operators.
		/// </summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Addition")
			{
				if (lhs is string || rhs is string)
					return Convert.ToString(lhs) + Convert.ToString(rhs);
				if (IsNumber(lhs) && IsNumber(rhs))
					return Convert.ToDouble(lhs) + Convert.ToDouble(rhs);
			}
			throw new MissingMethodException("No operator " + operatorName + " for these operands");
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
				return value;
			return Convert.ChangeType(value, toType);
		}

		internal static bool IsNumber(object value)
		{
			return value is IConvertible && !(value is string) && !(value is bool) && !(value is char);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// Een late-bound aanroep op naam: 10 (int) mag naar een float-parameter
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			if (target == null)
				throw new NullReferenceException("Invoke of " + name + " on null");
			foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
			{
				ParameterInfo[] parameters = method.GetParameters();
				if (method.Name != name || parameters.Length != args.Length)
					continue;
				object[] converted = new object[args.Length];
				bool fits = true;
				for (int i = 0; i < args.Length && fits; i++)
				{
					Type type = parameters[i].ParameterType;
					if (args[i] == null || type.IsInstanceOfType(args[i]))
						converted[i] = args[i];
					else if (Boo.Lang.Runtime.RuntimeServices.IsNumber(args[i]) && type.IsPrimitive)
						converted[i] = Convert.ChangeType(args[i], type);
					else
						fits = false;
				}
				if (fits)
					return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, converted, null);
			}
			throw new MissingMethodException(target.GetType().Name, name);
		}
	}
}
