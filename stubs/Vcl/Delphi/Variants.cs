// Stands in for VCL for .NET's Variants unit (Borland.Vcl.Units.Variants) and OleVariantHelper: variants are plain objects.
using System;

namespace Borland.Vcl
{
	public static class OleVariantHelper
	{
		public static object op_Implicit(object Value)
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
