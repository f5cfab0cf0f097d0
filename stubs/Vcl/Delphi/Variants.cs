// Stands in for the Variants unit (Borland.Vcl.Units.Variants) and OleVariantHelper: variants are plain objects.
using System;

namespace Borland.Vcl
{
	public struct OleVariant
	{
		object Value;

		public OleVariant(object Value)
		{
			this.Value = Value;
		}

		public override string ToString()
		{
			return Borland.Vcl.Units.Variants.VarToStr(Value);
		}

		public static implicit operator string(OleVariant V)
		{
			return V.ToString();
		}

		public static implicit operator bool(OleVariant V)
		{
			return V.Value is string ? Borland.Vcl.Units.SysUtils.StrToBool((string)V.Value) : Convert.ToBoolean(V.Value);
		}

		public static implicit operator int(OleVariant V)
		{
			return V.Value is string ? Borland.Vcl.Units.SysUtils.StrToInt((string)V.Value) : Convert.ToInt32(V.Value);
		}

		public static implicit operator double(OleVariant V)
		{
			return V.Value is string ? Borland.Vcl.Units.SysUtils.StrToFloat((string)V.Value) : Convert.ToDouble(V.Value);
		}
	}

	public static class VariantHelper
	{
		public static object get_Items(object V, int[] Indices)
		{
			return ((Array)V).GetValue(Indices);
		}

		public static void set_Items(object V, int[] Indices, object Value)
		{
			((Array)V).SetValue(Value, Indices);
		}
	}

	public static class OleVariantHelper
	{
		public static OleVariant op_Implicit(object Value)
		{
			return new OleVariant(Value);
		}

		public static string op_Implicit(string Value)
		{
			return Value;
		}
	}
}

namespace Borland.Vcl.Units
{
	public static class Variants
	{
		public static string VarToStr(object V)
		{
			if (V == null || V is DBNull)
				return "";
			if (V is double || V is float)
				return SysUtils.FloatToStr(Convert.ToDouble(V));
			if (V is bool)
				return (bool)V ? "True" : "False";
			return Convert.ToString(V);
		}

		public static int VarArrayDimCount(object A)
		{
			return A is Array ? ((Array)A).Rank : 0;
		}

		public static int VarArrayHighBound(object A, int Dim)
		{
			return ((Array)A).GetUpperBound(Dim - 1);
		}
	}
}
