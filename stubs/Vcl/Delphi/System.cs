// Stands in for the System unit (Borland.Delphi.Units.System): string and math routines, Halt, resource-string loaders, LongBool, AnsiString.
using System;
using System.Globalization;
using System.Resources;
using System.Text;

namespace Borland.Delphi
{
	public struct LongBool
	{
		int Value;

		public LongBool(bool Value)
		{
			this.Value = Value ? -1 : 0;
		}

		public static implicit operator LongBool(int Value)
		{
			LongBool Result;
			Result.Value = Value;
			return Result;
		}

		public static explicit operator int(LongBool Value)
		{
			return Value.Value;
		}

		public static implicit operator LongBool(bool Value)
		{
			return new LongBool(Value);
		}

		public static implicit operator bool(LongBool Value)
		{
			return Value.Value != 0;
		}
	}

	public struct AnsiChar
	{
		public byte Value;
	}

	public struct AnsiString
	{
		public byte[] Data;

		public AnsiString(string S)
		{
			Data = Borland.Delphi.Units.System.AnsiEncoding.GetBytes(S ?? "");
		}

		public static implicit operator AnsiString(string S)
		{
			return new AnsiString(S);
		}

		public static implicit operator string(AnsiString S)
		{
			return S.Data == null ? "" : Borland.Delphi.Units.System.AnsiEncoding.GetString(S.Data);
		}
	}
}

namespace Borland.Delphi.Units
{
	public static class System
	{
		/// <summary>
		/// The generator is seeded from the clock, so this stub gives a different sequence on each
		/// run even without Randomize. Delphi starts RandSeed at 0 and repeats the same sequence
		/// until Randomize is called.
		/// </summary>
		static Random Generator = new Random();

		public static object __n27183e02080b4dd4d85181a9;

		/// <summary>
		/// Code page 28591 is ISO-8859-1 on every machine. Delphi's AnsiString uses the system ANSI
		/// code page, so characters outside Latin-1, or ones that page maps differently, encode
		/// otherwise here.
		/// </summary>
		public static Encoding AnsiEncoding = Encoding.GetEncoding(28591);

		public static string LoadResString(Type Unit, string Key)
		{
			foreach (string Name in Unit.Assembly.GetManifestResourceNames())
				if (Name.EndsWith(".resources"))
				{
					string Result = new ResourceManager(Name.Substring(0, Name.Length - 10), Unit.Assembly).GetString(Key);
					if (Result != null)
						return Result;
				}
			return Key;
		}

		public static string LoadResourceString(Type Unit, string Key)
		{
			return LoadResString(Unit, Key);
		}

		public static string GetResourceString(Type Unit, string Key)
		{
			return LoadResString(Unit, Key);
		}

		public static string __GetResStr(Type Unit, string Key)
		{
			return LoadResString(Unit, Key);
		}

		public static string __n1ed976cf218efd4876055e6d(Type Unit, string Key)
		{
			return LoadResString(Unit, Key);
		}

		public static void Halt(int ExitCode = 0)
		{
			Environment.Exit(ExitCode);
		}

		public static void HALT(int ExitCode = 0)
		{
			Halt(ExitCode);
		}

		public static void __n5880a6bf6dee6806f5c21eb9()
		{
			Halt(0);
		}

		public static int Pos(string SubStr, string S)
		{
			if (string.IsNullOrEmpty(SubStr) || S == null)
				return 0;
			return S.IndexOf(SubStr, StringComparison.Ordinal) + 1;
		}

		public static string Copy(string S, int Index, int Count)
		{
			if (S == null)
				return "";
			if (Index < 1)
				Index = 1;
			if (Index > S.Length || Count <= 0)
				return "";
			return S.Substring(Index - 1, Math.Min(Count, S.Length - Index + 1));
		}

		public static string __n96faef23f3f411bd0cf79c45(string S, int Index, int Count)
		{
			return Copy(S, Index, Count);
		}

		public static void Delete(ref string S, int Index, int Count)
		{
			if (S == null || Index < 1 || Index > S.Length || Count <= 0)
				return;
			S = S.Remove(Index - 1, Math.Min(Count, S.Length - Index + 1));
		}

		public static void __n69a0037439630d3c9fbaef53(ref string S, int Index, int Count)
		{
			Delete(ref S, Index, Count);
		}

		public static void __n82cadd7a30a501b551c24b94(string Source, ref string S, int Index)
		{
			Insert(Source, ref S, Index);
		}

		public static void Insert(string Source, ref string S, int Index)
		{
			if (S == null)
				S = "";
			if (Index < 1)
				Index = 1;
			if (Index > S.Length + 1)
				Index = S.Length + 1;
			S = S.Insert(Index - 1, Source ?? "");
		}

		public static int __n5c13c701d68c16d38d30a747(string S1, string S2)
		{
			return Borland.Vcl.Units.SysUtils.CompareStr(S1, S2);
		}

		public static byte[] __nb13b4484d67b9c3774c37499(string S)
		{
			return AnsiEncoding.GetBytes(S ?? "");
		}

		public static AnsiString UTF8Encode(string S)
		{
			AnsiString Result;
			Result.Data = Encoding.UTF8.GetBytes(S ?? "");
			return Result;
		}

		public static string UTF8Decode(AnsiString S)
		{
			return S.Data == null ? "" : Encoding.UTF8.GetString(S.Data);
		}

		public static double Random()
		{
			return Generator.NextDouble();
		}

		public static int Random(int Range)
		{
			return Range <= 0 ? 0 : Generator.Next(Range);
		}

		public static void Randomize()
		{
			Generator = new Random();
		}

		public static double Sqrt(double X)
		{
			return Math.Sqrt(X);
		}

		public static double Sin(double X)
		{
			return Math.Sin(X);
		}

		public static double Cos(double X)
		{
			return Math.Cos(X);
		}

		public static double ArcTan(double X)
		{
			return Math.Atan(X);
		}

		public static double Ln(double X)
		{
			return Math.Log(X);
		}

		public static double Exp(double X)
		{
			return Math.Exp(X);
		}

		public static double Int(double X)
		{
			return Math.Truncate(X);
		}

		public static double Frac(double X)
		{
			return X - Math.Truncate(X);
		}

		public static long __nc995c433d07adee8dfab3c3e(double X)
		{
			return (long)Math.Truncate(X);
		}

		public static int GetLastError()
		{
			return global::System.Runtime.InteropServices.Marshal.GetLastWin32Error();
		}

		public static Borland.Delphi.ClassRef ClassType(object Obj)
		{
			return Borland.Delphi.TObjectHelper.ClassType(Obj);
		}

		static int Scan(string S, bool Real)
		{
			int I = 0;
			while (I < S.Length && S[I] == ' ')
				I++;
			if (I < S.Length && (S[I] == '+' || S[I] == '-'))
				I++;
			int Digits = I;
			while (I < S.Length && char.IsDigit(S[I]))
				I++;
			bool Any = I > Digits;
			if (Real)
			{
				if (I < S.Length && S[I] == '.')
				{
					I++;
					int Start = I;
					while (I < S.Length && char.IsDigit(S[I]))
						I++;
					Any = Any || I > Start;
				}
				if (Any && I < S.Length && (S[I] == 'e' || S[I] == 'E'))
				{
					int J = I + 1;
					if (J < S.Length && (S[J] == '+' || S[J] == '-'))
						J++;
					int Start = J;
					while (J < S.Length && char.IsDigit(S[J]))
						J++;
					if (J > Start)
						I = J;
					else
						return -(J + 1);
				}
			}
			if (!Any)
				return -(I + 1);
			return I;
		}

		public static int ValLong(string S, ref int Code)
		{
			S = S ?? "";
			// Only an optional sign and decimal digits are scanned. Delphi's Val also reads
			// hexadecimal written with a leading '$', so StrToInt('$1F') gives 31 there but fails
			// in this stub.
			int End = Scan(S, false);
			if (End < 0 || End < S.Length)
			{
				Code = End < 0 ? -End : End + 1;
				return 0;
			}
			Code = 0;
			return int.Parse(S.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
		}

		public static int __ndd13dd50ccc03bb80af9f485(string S, ref int Code)
		{
			return ValLong(S, ref Code);
		}

		public static double ValExt(string S, ref int Code)
		{
			S = S ?? "";
			int End = Scan(S, true);
			if (End < 0 || End < S.Length)
			{
				Code = End < 0 ? -End : End + 1;
				return 0;
			}
			Code = 0;
			return double.Parse(S.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
		}
	}
}
