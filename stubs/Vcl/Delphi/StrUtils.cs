// Stands in for the StrUtils unit (Borland.Vcl.Units.StrUtils).
using System;

namespace Borland.Vcl.Units
{
	public static class StrUtils
	{
		public static string AnsiReplaceStr(string AText, string AFromText, string AToText)
		{
			return SysUtils.StringReplace(AText, AFromText, AToText, TReplaceFlags.rfReplaceAll);
		}

		public static int PosEx(string SubStr, string S, int Offset = 1)
		{
			if (string.IsNullOrEmpty(SubStr) || S == null || Offset < 1 || Offset > S.Length)
				return 0;
			return S.IndexOf(SubStr, Offset - 1, StringComparison.Ordinal) + 1;
		}
	}
}
