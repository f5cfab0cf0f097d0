// Stands in for the SysUtils unit (Borland.Vcl.Units.SysUtils) and TDateTime: conversions, Format, FormatFloat, date and time routines.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Borland.Delphi;

namespace Borland.Delphi
{
	public struct TDateTime
	{
		double Value;

		public static implicit operator TDateTime(double Value)
		{
			TDateTime Result;
			Result.Value = Value;
			return Result;
		}

		public static implicit operator double(TDateTime Value)
		{
			return Value.Value;
		}

		public override string ToString()
		{
			return Borland.Vcl.Units.SysUtils.DateTimeToStr(this);
		}
	}
}

namespace Borland.Vcl
{
	public enum TFloatFormat { ffGeneral, ffExponent, ffFixed, ffNumber, ffCurrency }

	[Flags]
	public enum TReplaceFlags { rfReplaceAll = 1, rfIgnoreCase = 2 }
}

namespace Borland.Vcl.Units
{
	public static class SysUtils
	{
		public static string DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		public static string ThousandSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
		public static string DateSeparator = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
		public static string TimeSeparator = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
		public static string ShortDateFormat = FromPattern(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
		public static string LongDateFormat = FromPattern(CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern);
		public static string ShortTimeFormat = FromPattern(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
		public static string LongTimeFormat = FromPattern(CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern);

		static string FromPattern(string P)
		{
			return P.Replace("m", "n").Replace("M", "m").Replace("H", "h").Replace("tt", "ampm");
		}

		static NumberFormatInfo Numbers()
		{
			NumberFormatInfo Result = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
			Result.NumberDecimalSeparator = DecimalSeparator;
			Result.NumberGroupSeparator = ThousandSeparator;
			return Result;
		}

		public static void FreeAndNil<T>(ref T Obj) where T : class
		{
			object Temp = Obj;
			Obj = null;
			if (Temp != null)
				TObjectHelper.Free(Temp);
		}

		public static string IntToStr(int Value)
		{
			return Value.ToString(CultureInfo.InvariantCulture);
		}

		public static string IntToStr(long Value)
		{
			return Value.ToString(CultureInfo.InvariantCulture);
		}

		public static int StrToInt(string S)
		{
			int Code = 0;
			int Result = Borland.Delphi.Units.System.ValLong(S, ref Code);
			if (Code != 0)
				throw new EConvertError(string.Format("'{0}' is not a valid integer value", S));
			return Result;
		}

		public static bool TryStrToFloat(string S, out double Value)
		{
			return double.TryParse((S ?? "").Trim(), NumberStyles.Float, Numbers(), out Value);
		}

		public static double StrToFloat(string S)
		{
			double Result;
			if (!TryStrToFloat(S, out Result))
				throw new EConvertError(string.Format("'{0}' is not a valid floating point value", S));
			return Result;
		}

		public static bool StrToBool(string S)
		{
			string T = (S ?? "").Trim();
			if (string.Equals(T, "True", StringComparison.OrdinalIgnoreCase))
				return true;
			if (string.Equals(T, "False", StringComparison.OrdinalIgnoreCase))
				return false;
			double D;
			if (TryStrToFloat(T, out D))
				return D != 0;
			throw new EConvertError(string.Format("'{0}' is not a valid boolean value", S));
		}

		public static string FloatToStr(double Value)
		{
			return FloatToStrF(Value, TFloatFormat.ffGeneral, 15, 0);
		}

		static string Exponent(int E, int Digits, bool Plus)
		{
			string S = global::System.Math.Abs(E).ToString(CultureInfo.InvariantCulture).PadLeft(Digits, '0');
			return "E" + (E < 0 ? "-" : Plus ? "+" : "") + S;
		}

		static string Mantissa(double Value, int Precision, out int E)
		{
			string S = global::System.Math.Abs(Value).ToString("E" + (Precision - 1), CultureInfo.InvariantCulture);
			int P = S.IndexOf('E');
			E = int.Parse(S.Substring(P + 1), CultureInfo.InvariantCulture);
			return S.Substring(0, P).Replace(".", "");
		}

		public static string FloatToStrF(double Value, TFloatFormat Format, int Precision, int Digits)
		{
			if (double.IsNaN(Value))
				return "NAN";
			if (double.IsPositiveInfinity(Value))
				return "INF";
			if (double.IsNegativeInfinity(Value))
				return "-INF";
			if (Precision > 18)
				Precision = 18;
			if (Precision < 1)
				Precision = 1;
			int E;
			string M = Mantissa(Value, Precision, out E);
			string Sign = Value < 0 ? "-" : "";
			switch (Format)
			{
				case TFloatFormat.ffExponent:
					return Sign + M.Substring(0, 1) + DecimalSeparator + M.Substring(1) + Exponent(E, global::System.Math.Min(global::System.Math.Max(Digits, 0), 4), true);
				case TFloatFormat.ffFixed:
				case TFloatFormat.ffNumber:
				// In this stub ffCurrency comes out exactly like ffNumber, with no currency
				// symbol. Delphi's FloatToStrF places CurrencyString as CurrencyFormat and
				// NegCurrFormat direct.
				case TFloatFormat.ffCurrency:
					if (E >= Precision)
						return FloatToStrF(Value, TFloatFormat.ffGeneral, Precision, Digits);
					Digits = global::System.Math.Min(global::System.Math.Max(Digits, 0), 18);
					double R = global::System.Math.Round(double.Parse(M.Substring(0, 1) + "." + M.Substring(1) + "E" + E, CultureInfo.InvariantCulture), Digits, MidpointRounding.AwayFromZero);
					string F = R.ToString((Format == TFloatFormat.ffFixed ? "F" : "N") + Digits, Numbers());
					return R == 0 ? F : Sign + F;
				default:
					M = M.TrimEnd('0');
					if (M == "")
						return "0";
					if (E >= Precision || E < -5)
						return Sign + M.Substring(0, 1) + (M.Length > 1 ? DecimalSeparator + M.Substring(1) : "") + Exponent(E, global::System.Math.Min(global::System.Math.Max(Digits, 0), 4), false);
					string Int, Frac;
					if (E < 0)
					{
						Int = "0";
						Frac = new string('0', -E - 1) + M;
					}
					else
					{
						Int = M.Length > E + 1 ? M.Substring(0, E + 1) : M.PadRight(E + 1, '0');
						Frac = M.Length > E + 1 ? M.Substring(E + 1) : "";
					}
					return Sign + Int + (Frac != "" ? DecimalSeparator + Frac : "");
			}
		}

		public static string FormatFloat(string Format, double Value)
		{
			if (string.IsNullOrEmpty(Format))
				return FloatToStr(Value);
			if (double.IsNaN(Value) || double.IsInfinity(Value))
				return FloatToStr(Value);
			// The format string is passed to .NET custom numeric formatting, whose rules differ
			// from Delphi's FormatFloat in places. Here '%' multiplies the value by 100, and
			// commas just left of the decimal point divide it by 1000. Delphi shows '%' as a
			// literal and reads any comma as a request for thousand separators.
			return Value.ToString(Format, Numbers());
		}

		public static string Format(string Fmt, object[] Args)
		{
			StringBuilder Result = new StringBuilder();
			int Next = 0;
			int I = 0;
			Fmt = Fmt ?? "";
			while (I < Fmt.Length)
			{
				char C = Fmt[I++];
				if (C != '%')
				{
					Result.Append(C);
					continue;
				}
				if (I < Fmt.Length && Fmt[I] == '%')
				{
					Result.Append('%');
					I++;
					continue;
				}
				int Start = I;
				int Index = -1;
				int Width = -1;
				int Prec = -1;
				bool Left = false;
				int N = ReadNumber(Fmt, ref I, Args, ref Next);
				if (I < Fmt.Length && Fmt[I] == ':')
				{
					Index = N;
					I++;
					N = -1;
				}
				if (N < 0 && I < Fmt.Length && Fmt[I] == '-')
				{
					Left = true;
					I++;
				}
				if (N < 0)
					N = ReadNumber(Fmt, ref I, Args, ref Next);
				Width = N;
				if (I < Fmt.Length && Fmt[I] == '.')
				{
					I++;
					Prec = ReadNumber(Fmt, ref I, Args, ref Next);
				}
				if (I >= Fmt.Length)
					throw new EConvertError(string.Format("Format '{0}' invalid or incompatible with argument", Fmt));
				if (Index >= 0)
					Next = Index;
				if (Args == null || Next >= Args.Length)
					throw new EConvertError(string.Format("Format '{0}' invalid or incompatible with argument", Fmt));
				string S = FormatArg(char.ToLowerInvariant(Fmt[I++]), Args[Next++], Prec, Fmt);
				if (Width > S.Length)
					S = Left ? S.PadRight(Width) : S.PadLeft(Width);
				Result.Append(S);
			}
			return Result.ToString();
		}

		static int ReadNumber(string Fmt, ref int I, object[] Args, ref int Next)
		{
			if (I < Fmt.Length && Fmt[I] == '*')
			{
				I++;
				return Convert.ToInt32(Args[Next++]);
			}
			int Start = I;
			while (I < Fmt.Length && char.IsDigit(Fmt[I]))
				I++;
			return I > Start ? int.Parse(Fmt.Substring(Start, I - Start), CultureInfo.InvariantCulture) : -1;
		}

		static string FormatArg(char Type, object Arg, int Prec, string Fmt)
		{
			try
			{
				switch (Type)
				{
					// In this stub %u prints a negative argument with a minus sign. Delphi's
					// Format reads it as unsigned, so -1 passed as an Integer gives 4294967295.
					case 'd':
					case 'u':
						{
							long V = Convert.ToInt64(Arg);
							string S = global::System.Math.Abs(V).ToString(CultureInfo.InvariantCulture);
							if (Prec > S.Length)
								S = S.PadLeft(Prec, '0');
							return (V < 0 ? "-" : "") + S;
						}
					case 'x':
						{
							// Every integer is widened to Int64 first, so in this stub a negative
							// Integer gives sixteen hex digits (-1 gives FFFFFFFFFFFFFFFF).
							// Delphi's Format gives eight for a 32-bit Integer (FFFFFFFF).
							string S = Convert.ToInt64(Arg).ToString("X", CultureInfo.InvariantCulture);
							return Prec > S.Length ? S.PadLeft(Prec, '0') : S;
						}
					case 'e':
						return FloatToStrF(Convert.ToDouble(Arg), TFloatFormat.ffExponent, Prec < 0 ? 15 : Prec, 3);
					case 'f':
						return FloatToStrF(Convert.ToDouble(Arg), TFloatFormat.ffFixed, 18, Prec < 0 ? 2 : Prec);
					case 'g':
						return FloatToStrF(Convert.ToDouble(Arg), TFloatFormat.ffGeneral, Prec < 0 ? 15 : Prec, 3);
					case 'n':
						return FloatToStrF(Convert.ToDouble(Arg), TFloatFormat.ffNumber, 18, Prec < 0 ? 2 : Prec);
					case 'm':
						// Without a precision this stub uses two decimals. Delphi's %m uses the
						// CurrencyDecimals global there, and it also adds the currency symbol.
						return FloatToStrF(Convert.ToDouble(Arg), TFloatFormat.ffCurrency, 18, Prec < 0 ? 2 : Prec);
					case 's':
						{
							string S = Borland.Vcl.Units.Variants.VarToStr(Arg);
							return Prec >= 0 && Prec < S.Length ? S.Substring(0, Prec) : S;
						}
					case 'p':
						return Convert.ToInt64(Arg).ToString("X8", CultureInfo.InvariantCulture);
				}
			}
			catch (InvalidCastException)
			{
			}
			catch (FormatException)
			{
			}
			throw new EConvertError(string.Format("Format '{0}' invalid or incompatible with argument", Fmt));
		}

		public static string UpperCase(string S)
		{
			if (S == null)
				return "";
			char[] A = S.ToCharArray();
			for (int I = 0; I < A.Length; I++)
				if (A[I] >= 'a' && A[I] <= 'z')
					A[I] = (char)(A[I] - 32);
			return new string(A);
		}

		public static string LowerCase(string S)
		{
			if (S == null)
				return "";
			char[] A = S.ToCharArray();
			for (int I = 0; I < A.Length; I++)
				if (A[I] >= 'A' && A[I] <= 'Z')
					A[I] = (char)(A[I] + 32);
			return new string(A);
		}

		public static int CompareStr(string S1, string S2)
		{
			return string.CompareOrdinal(S1 ?? "", S2 ?? "");
		}

		public static string TrimRight(string S)
		{
			if (S == null)
				return "";
			int I = S.Length;
			while (I > 0 && S[I - 1] <= ' ')
				I--;
			return S.Substring(0, I);
		}

		public static string StringReplace(string S, string OldPattern, string NewPattern, TReplaceFlags Flags)
		{
			S = S ?? "";
			if (string.IsNullOrEmpty(OldPattern))
				return S;
			StringComparison Cmp = (Flags & TReplaceFlags.rfIgnoreCase) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			StringBuilder Result = new StringBuilder();
			int I = 0;
			while (true)
			{
				int P = S.IndexOf(OldPattern, I, Cmp);
				if (P < 0)
					break;
				Result.Append(S, I, P - I).Append(NewPattern);
				I = P + OldPattern.Length;
				if ((Flags & TReplaceFlags.rfReplaceAll) == 0)
					break;
			}
			return Result.Append(S, I, S.Length - I).ToString();
		}

		public static bool FileExists(string FileName)
		{
			return File.Exists(FileName);
		}

		public static bool DeleteFile(string FileName)
		{
			if (!File.Exists(FileName))
				return false;
			try
			{
				File.Delete(FileName);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}

		public static string ExtractFileName(string FileName)
		{
			FileName = FileName ?? "";
			return FileName.Substring(FileName.LastIndexOfAny(new char[] { '\\', '/', ':' }) + 1);
		}

		public static void Beep()
		{
			System.Media.SystemSounds.Beep.Play();
		}

		public static TDateTime MinDateTime()
		{
			return -657434.0;
		}

		public static TDateTime MaxDateTime()
		{
			return 2958465.99999999;
		}

		internal static DateTime ToDateTime(double D)
		{
			return DateTime.FromOADate(D);
		}

		internal static TDateTime FromDateTime(DateTime D)
		{
			return D.ToOADate();
		}

		public static int DayOfWeek(TDateTime DateTime)
		{
			return (int)ToDateTime(DateTime).DayOfWeek + 1;
		}

		public static TDateTime IncMonth(TDateTime DateTime, int NumberOfMonths = 1)
		{
			return FromDateTime(ToDateTime(DateTime).AddMonths(NumberOfMonths));
		}

		public static TDateTime EncodeDate(int Year, int Month, int Day)
		{
			try
			{
				return FromDateTime(new DateTime(Year, Month, Day));
			}
			catch (ArgumentOutOfRangeException)
			{
				throw new EConvertError("Invalid argument to date encode");
			}
		}

		public static TDateTime EncodeTime(int Hour, int Min, int Sec, int MSec)
		{
			if (Hour < 0 || Hour > 23 || Min < 0 || Min > 59 || Sec < 0 || Sec > 59 || MSec < 0 || MSec > 999)
				throw new EConvertError("Invalid argument to time encode");
			return (Hour * 3600000.0 + Min * 60000.0 + Sec * 1000.0 + MSec) / 86400000.0;
		}

		public static string DateTimeToStr(TDateTime DateTime)
		{
			return FormatDateTime("c", DateTime);
		}

		public static void DateTimeToString(ref string Result, string Format, TDateTime DateTime)
		{
			Result = FormatDateTime(Format, DateTime);
		}

		public static TDateTime StrToDateTime(string S)
		{
			DateTime Result;
			// This stub parses with the current culture's rules through DateTime.TryParse. Values
			// assigned to the DateSeparator, TimeSeparator or ShortDateFormat fields above have no
			// effect here, whereas Delphi's StrToDateTime reads the date order and separators from
			// those globals.
			if (!DateTime.TryParse(S, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out Result))
				throw new EConvertError(string.Format("'{0}' is not a valid date and time", S));
			return FromDateTime(Result);
		}

		public static string FormatDateTime(string Format, TDateTime DateTime)
		{
			StringBuilder Result = new StringBuilder();
			AppendDateTime(Result, string.IsNullOrEmpty(Format) ? "c" : Format, ToDateTime(DateTime));
			return Result.ToString();
		}

		static int Run(string F, int I)
		{
			int N = 1;
			while (I + N < F.Length && char.ToLowerInvariant(F[I + N]) == char.ToLowerInvariant(F[I]))
				N++;
			return N;
		}

		static bool StartsWith(string F, int I, string S)
		{
			return string.Compare(F, I, S, 0, S.Length, StringComparison.OrdinalIgnoreCase) == 0;
		}

		static void AppendDateTime(StringBuilder R, string F, DateTime D)
		{
			DateTimeFormatInfo Names = CultureInfo.CurrentCulture.DateTimeFormat;
			bool AmPm = F.IndexOf("am/pm", StringComparison.OrdinalIgnoreCase) >= 0 || F.IndexOf("a/p", StringComparison.OrdinalIgnoreCase) >= 0 || F.IndexOf("ampm", StringComparison.OrdinalIgnoreCase) >= 0;
			bool AfterHour = false;
			int I = 0;
			while (I < F.Length)
			{
				char C = F[I];
				char L = char.ToLowerInvariant(C);
				int N = Run(F, I);
				if (C == '\'' || C == '"')
				{
					int E = F.IndexOf(C, I + 1);
					if (E < 0)
						E = F.Length;
					R.Append(F, I + 1, E - I - 1);
					I = E + 1;
					continue;
				}
				if (StartsWith(F, I, "am/pm"))
				{
					R.Append(D.Hour < 12 ? (C == 'a' ? "am" : "AM") : (C == 'a' ? "pm" : "PM"));
					I += 5;
					continue;
				}
				if (StartsWith(F, I, "a/p"))
				{
					R.Append(D.Hour < 12 ? (C == 'a' ? "a" : "A") : (C == 'a' ? "p" : "P"));
					I += 3;
					continue;
				}
				if (StartsWith(F, I, "ampm"))
				{
					R.Append(D.Hour < 12 ? Names.AMDesignator : Names.PMDesignator);
					I += 4;
					continue;
				}
				switch (L)
				{
					case 'c':
						AppendDateTime(R, ShortDateFormat, D);
						if (D.TimeOfDay.Ticks != 0)
						{
							R.Append(' ');
							AppendDateTime(R, LongTimeFormat, D);
						}
						I++;
						continue;
					case 'y':
						R.Append(N <= 2 ? (D.Year % 100).ToString("00") : D.Year.ToString("0000"));
						break;
					case 'm':
						if (AfterHour && N <= 2)
							R.Append(N == 1 ? D.Minute.ToString() : D.Minute.ToString("00"));
						else if (N == 1)
							R.Append(D.Month);
						else if (N == 2)
							R.Append(D.Month.ToString("00"));
						else if (N == 3)
							R.Append(Names.AbbreviatedMonthNames[D.Month - 1]);
						else
							R.Append(Names.MonthNames[D.Month - 1]);
						break;
					case 'd':
						if (N == 1)
							R.Append(D.Day);
						else if (N == 2)
							R.Append(D.Day.ToString("00"));
						else if (N == 3)
							R.Append(Names.AbbreviatedDayNames[(int)D.DayOfWeek]);
						else if (N == 4)
							R.Append(Names.DayNames[(int)D.DayOfWeek]);
						else if (N == 5)
							AppendDateTime(R, ShortDateFormat, D);
						else
							AppendDateTime(R, LongDateFormat, D);
						break;
					case 'h':
						{
							int H = AmPm ? (D.Hour % 12 == 0 ? 12 : D.Hour % 12) : D.Hour;
							R.Append(N == 1 ? H.ToString() : H.ToString("00"));
							AfterHour = true;
							I += global::System.Math.Min(N, 2);
							continue;
						}
					case 'n':
						R.Append(N == 1 ? D.Minute.ToString() : D.Minute.ToString("00"));
						break;
					case 's':
						R.Append(N == 1 ? D.Second.ToString() : D.Second.ToString("00"));
						break;
					case 'z':
						R.Append(N < 3 ? D.Millisecond.ToString() : D.Millisecond.ToString("000"));
						break;
					case 't':
						AppendDateTime(R, N == 1 ? ShortTimeFormat : LongTimeFormat, D);
						break;
					case '/':
						R.Append(DateSeparator);
						I++;
						continue;
					case ':':
						R.Append(TimeSeparator);
						I++;
						continue;
					default:
						R.Append(C);
						I++;
						continue;
				}
				if (L != 'm')
					AfterHour = false;
				I += N;
			}
		}
	}
}
