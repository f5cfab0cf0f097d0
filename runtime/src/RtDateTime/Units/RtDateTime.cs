/*
 * Static helpers for Delphi TDateTime values, which count days as a double with the fraction as
 * time of day, and for durations kept as seconds or days. They format second counts and day spans
 * as "d.hh:nn:ss" strings and parse such strings back into days. They scale days to total
 * milliseconds, seconds, minutes or hours, step a TDateTime by ms, seconds, minutes or hours with
 * separate handling for negative dates, and format with a three-digit "fff" millisecond token.
 * Most computed results pass through CheckFinite, so NaN or infinity becomes an OverflowException.
 * Parsing peels time-separator fields from the right of a DateTimeParse record via
 * SplitLastComponent.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using RtLocalize.Units;
using RtStringFunctions.Units;
using DelphiSystem = Borland.Delphi.Units.System;

namespace RtDateTime.Units
{
	public sealed class RtDateTime
	{
		public const byte cMinutesToSeconds = 60;

		public const ushort cHoursToSeconds = 3600;

		public const uint cDaysToSeconds = 86400;

		public const ushort cDaysToMinutes = 1440;

		public static double cDateEpsilon;

		public const ushort cTicksToMilliSeconds = 10000;

		public const uint cTicksToSeconds = 10000000;

		public const uint cTicksToMinutes = 600000000;

		public const double cSecondsToMinutes = 0.016666666666666666;

		public const double cSecondsToHours = 0.0002777777777777778;

		public const double cSecondsToDays = 1.1574074074074073E-05;

		static RtDateTime()
		{
			cDateEpsilon = 1.1574074074074074E-09;
			Initialize();
		}

		/// <summary>
		/// Returns Value unchanged unless it is NaN or infinite, in which case it throws
		/// OverflowException instead of letting a non-finite value flow on.
		/// </summary>
		private static double CheckFinite(double Value)
		{
			if (double.IsInfinity(Value) || double.IsNaN(Value))
			{
				throw new OverflowException();
			}
			return Value;
		}

		/// <summary>
		/// Follows 1-based Delphi Copy rules: an Index below 1 is clamped to 1, Count is cut to
		/// what remains, and null, out-of-range or non-positive counts give "". For example,
		/// ("12:30", 4, 10) gives "30".
		/// </summary>
		private static string CopyString(string Value, int Index, int Count)
		{
			int length = (Value != null) ? Value.Length : 0;
			if (Index < 1)
			{
				Index = 1;
			}
			if (Index > length || Count <= 0)
			{
				return "";
			}
			if (Count > length - Index + 1)
			{
				Count = length - Index + 1;
			}
			return Value.Substring(Index - 1, Count);
		}

		/// <summary>
		/// Follows 1-based Delphi Delete rules, but unlike CopyString an Index below 1 leaves Value
		/// untouched. Count is cut to what remains, so ("12:30", 3, 5) leaves "12".
		/// </summary>
		private static void DeleteString(ref string Value, int Index, int Count)
		{
			int length = (Value != null) ? Value.Length : 0;
			if (Index < 1 || Index > length || Count <= 0)
			{
				return;
			}
			if (Count > length - Index + 1)
			{
				Count = length - Index + 1;
			}
			Value = Value.Remove(Index - 1, Count);
		}

		/// <summary>
		/// Each unit enabled by Format takes its whole count out of rest, and the leftover seconds
		/// come last. Tracing 90061.5 with Day gives days 1, hours 1, minutes 1, so "1.01:01:0"
		/// followed by RealToStrDigits(1.5, 6).
		/// </summary>
		public static string SecondsToString(double Value, TRtSecondsFormatRange Format)
		{
			if (Format > TRtSecondsFormatRange.Second)
			{
				// The checked cast throws OverflowException when Value * 1000 is outside the long
				// range; otherwise Value is rounded to whole milliseconds.
				double rounded = CheckFinite(checked((long)System.Math.Round(Value * 1000.0)));
				Value = CheckFinite(rounded / 1000.0);
			}
			double rest = Value;
			string text = "";
			if (Format >= TRtSecondsFormatRange.Day)
			{
				int toDays = (int)unchecked((long)System.Math.Truncate(Value / 86400.0));
				rest = CheckFinite(rest - toDays * 86400);
				// Zero days drop the "d." prefix entirely, while hours and minutes are always
				// written and padded once enabled.
				if (toDays > 0)
				{
					text = SysUtils.IntToStr(toDays) + ".";
				}
			}
			if (Format >= TRtSecondsFormatRange.Hour)
			{
				int toHours = (int)unchecked((long)System.Math.Truncate(rest / 3600.0));
				rest = CheckFinite(rest - toHours * 3600);
				if (toHours < 10)
				{
					text += "0";
				}
				text = text + SysUtils.IntToStr(toHours) + ":";
			}
			if (Format >= TRtSecondsFormatRange.Minute)
			{
				int toMinutes = (int)unchecked((long)System.Math.Truncate(rest / 60.0));
				rest = CheckFinite(rest - toMinutes * 60);
				if (toMinutes < 10)
				{
					text += "0";
				}
				text = text + SysUtils.IntToStr(toMinutes) + ":";
			}
			// Pads the seconds to two digits once a minute or hour field precedes them, e.g. 65
			// seconds with Minute gives "01:05".
			if (rest < 9.999999 && !string.IsNullOrEmpty(text))
			{
				text += "0";
			}
			// Leftover seconds at or below 1e-6 are written as "0", so 60 seconds with Minute
			// gives "01:" plus the padding "0" plus "0", i.e. "01:00".
			if (rest > 1E-06)
			{
				text += RtStringFunctions.Units.RtStringFunctions.RealToStrDigits(rest, 6);
			}
			else
			{
				text += "0";
			}
			return text;
		}

		/// <summary>
		/// The four Total functions take a span in days and scale it, so 0.5 days gives 43200000
		/// ms, 43200 s, 720 min or 12 h.
		/// </summary>
		public static double TotalMilliSeconds(double Value)
		{
			return CheckFinite(Value * 86400.0 * 1000.0);
		}

		public static double TotalSeconds(double Value)
		{
			return CheckFinite(Value * 86400.0);
		}

		public static double TotalMinutes(double Value)
		{
			return CheckFinite(Value * 1440.0);
		}

		public static double TotalHours(double Value)
		{
			return CheckFinite(Value * 24.0);
		}

		/// <summary>
		/// Non-negative values go straight to DateUtils. A negative TDateTime keeps its time of day
		/// as a positive fraction, so the fraction is stepped on its own and rebuilt as datePart -
		/// timePart. For example, -1.25 is day -1 at 06:00.
		/// </summary>
		public static TDateTime MyIncMilliSeconds(TDateTime Value, int MilliSecs)
		{
			TDateTime result;
			if (MilliSecs == 0)
			{
				result = Value;
			}
			else if (Value >= (TDateTime)0.0)
			{
				result = DateUtils.IncMilliSecond(Value, MilliSecs);
			}
			else
			{
				double datePart = DelphiSystem.Int((double)Value);
				double timePart = DelphiSystem.Frac((double)Value);
				if (timePart < 0.0)
				{
					timePart = -timePart;
				}
				timePart = (double)DateUtils.IncMilliSecond((TDateTime)timePart, MilliSecs);
				// Carry into the day part when the stepped fraction reaches a whole day or drops
				// below zero; the epsilon (about 0.0001 ms as a day fraction) absorbs rounding so
				// 0.9999999999 counts as 1.
				if (timePart >= 1.0 - cDateEpsilon || timePart < 0.0)
				{
					// Floor(timePart) counts whole days crossed in either direction; they move into
					// datePart and leave timePart as the fraction of the new day.
					double days = System.Math.Floor(CheckFinite(timePart + cDateEpsilon));
					datePart = CheckFinite(datePart + days);
					timePart = CheckFinite(timePart - days);
				}
				result = (TDateTime)CheckFinite(datePart - timePart);
			}
			return result;
		}

		/// <summary>
		/// Uses the same sign-split scheme as MyIncMilliSeconds, stepping whole seconds.
		/// </summary>
		public static TDateTime MyIncSeconds(TDateTime Value, int Secs)
		{
			TDateTime result;
			if (Secs == 0)
			{
				result = Value;
			}
			else if (Value >= (TDateTime)0.0)
			{
				result = DateUtils.IncSecond(Value, Secs);
			}
			else
			{
				double datePart = DelphiSystem.Int((double)Value);
				double timePart = DelphiSystem.Frac((double)Value);
				if (timePart < 0.0)
				{
					timePart = -timePart;
				}
				timePart = (double)DateUtils.IncSecond((TDateTime)timePart, Secs);
				if (timePart >= 1.0 - cDateEpsilon || timePart < 0.0)
				{
					double days = System.Math.Floor(CheckFinite(timePart + cDateEpsilon));
					datePart = CheckFinite(datePart + days);
					timePart = CheckFinite(timePart - days);
				}
				result = (TDateTime)CheckFinite(datePart - timePart);
			}
			return result;
		}

		/// <summary>
		/// Uses the same sign-split scheme as MyIncMilliSeconds, stepping whole minutes.
		/// </summary>
		public static TDateTime MyIncMinutes(TDateTime Value, int Mins)
		{
			TDateTime result;
			if (Mins == 0)
			{
				result = Value;
			}
			else if (Value >= (TDateTime)0.0)
			{
				result = DateUtils.IncMinute(Value, Mins);
			}
			else
			{
				double datePart = DelphiSystem.Int((double)Value);
				double timePart = DelphiSystem.Frac((double)Value);
				if (timePart < 0.0)
				{
					timePart = -timePart;
				}
				timePart = (double)DateUtils.IncMinute((TDateTime)timePart, Mins);
				if (timePart >= 1.0 - cDateEpsilon || timePart < 0.0)
				{
					double days = System.Math.Floor(CheckFinite(timePart + cDateEpsilon));
					datePart = CheckFinite(datePart + days);
					timePart = CheckFinite(timePart - days);
				}
				result = (TDateTime)CheckFinite(datePart - timePart);
			}
			return result;
		}

		/// <summary>
		/// With the sign-split scheme, -1.75 plus 12 hours takes the fraction from 0.75 to 1.25.
		/// That carries one day, leaving datePart 0 and timePart 0.25, so the result is -0.25.
		/// </summary>
		public static TDateTime MyIncHours(TDateTime Value, int Hours)
		{
			TDateTime result;
			if (Hours == 0)
			{
				result = Value;
			}
			else if (Value >= (TDateTime)0.0)
			{
				result = DateUtils.IncHour(Value, Hours);
			}
			else
			{
				double datePart = DelphiSystem.Int((double)Value);
				double timePart = DelphiSystem.Frac((double)Value);
				if (timePart < 0.0)
				{
					timePart = -timePart;
				}
				timePart = (double)DateUtils.IncHour((TDateTime)timePart, Hours);
				if (timePart >= 1.0 - cDateEpsilon || timePart < 0.0)
				{
					double days = System.Math.Floor(CheckFinite(timePart + cDateEpsilon));
					datePart = CheckFinite(datePart + days);
					timePart = CheckFinite(timePart - days);
				}
				result = (TDateTime)CheckFinite(datePart - timePart);
			}
			return result;
		}

		/// <summary>
		/// When Format contains "fff", the milliseconds are zeroed before formatting and then
		/// written in as three digits, e.g. 7 becomes "007". Because no replace flags are passed,
		/// only the first case-sensitive "fff" in the output is replaced.
		/// </summary>
		public static void MyDateTimeToString(ref string Return, string Format, TDateTime Value)
		{
			if (DelphiSystem.Pos("fff", Format) > 0)
			{
				ushort year;
				ushort month;
				ushort day;
				ushort hour;
				ushort minute;
				ushort second;
				ushort milliSecond;
				DateUtils.DecodeDateTime(Value, out year, out month, out day, out hour, out minute, out second, out milliSecond);
				TDateTime value = DateUtils.EncodeDateTime(year, month, day, hour, minute, second, 0);
				SysUtils.DateTimeToString(ref Return, Format, value);
				string text = SysUtils.IntToStr(milliSecond);
				int length = (text != null) ? text.Length : 0;
				if (length == 1)
				{
					text = "00" + text;
				}
				else if (length == 2)
				{
					text = "0" + text;
				}
				Return = SysUtils.StringReplace(Return, "fff", text, default(TReplaceFlags));
			}
			else
			{
				SysUtils.DateTimeToString(ref Return, Format, Value);
			}
		}

		/// <summary>
		/// Returns Two - One in days, reading each negative value's fraction as a positive time of
		/// day. A negative fraction within 1e-14 of a whole day is reset to 0. For example, One =
		/// -1.25 and Two = 0.5 give 0.5 - 0.25 + 0 + 1 = 1.25.
		/// </summary>
		public static TDateTime DateTimeSpan(TDateTime One, TDateTime Two)
		{
			double datePart1 = DelphiSystem.Int((double)One);
			double timePart1 = DelphiSystem.Frac((double)One);
			if (timePart1 < 0.0)
			{
				timePart1 = -timePart1;
				if (timePart1 > 0.99999999999999)
				{
					timePart1 = 0.0;
				}
			}
			double datePart2 = DelphiSystem.Int((double)Two);
			double timePart2 = DelphiSystem.Frac((double)Two);
			if (timePart2 < 0.0)
			{
				timePart2 = -timePart2;
				if (timePart2 > 0.99999999999999)
				{
					timePart2 = 0.0;
				}
			}
			return (TDateTime)CheckFinite(timePart2 - timePart1 + datePart2 - datePart1);
		}

		/// <summary>
		/// A negative span raises EConvertError with a localized message. Days appear only when
		/// above zero and the time only when the fraction is above zero, so 0 gives "" and 1.0
		/// gives "1.".
		/// </summary>
		public static string DoubleToTimeSpanStr(double Value)
		{
			if (Value < 0.0)
			{
				throw new EConvertError(DelphiSystem.LoadResourceString(typeof(RtLocalize.Units.RtLocalize), "RtLocalize:sNegTimeSpan"));
			}
			int days = (int)checked((long)System.Math.Round(DelphiSystem.Int(Value)));
			double fraction = DelphiSystem.Frac(Value);
			string text = "";
			if (days > 0)
			{
				text = SysUtils.IntToStr(days) + ".";
			}
			if (fraction > 0.0)
			{
				text += SysUtils.FormatDateTime("hh:nn:ss" + SysUtils.DecimalSeparator + "zzz", (TDateTime)fraction);
			}
			return text;
		}

		/// <summary>
		/// Moves the text after the last time separator into dS and cuts dRest just before that
		/// separator. With ":" as the separator, "01:02:03.5" leaves dS "03.5" and dRest "01:02".
		/// With no separator, the whole rest goes to dS and dRest becomes "".
		/// </summary>
		internal static void SplitLastComponent(ref DateTimeParse ASections)
		{
			ASections.dPos2 = RtStringFunctions.Units.RtStringFunctions.LastPos(SysUtils.TimeSeparator[0], ASections.dRest);
			if (ASections.dPos2 > 0)
			{
				int length = (ASections.dRest != null) ? ASections.dRest.Length : 0;
				ASections.dS = CopyString(ASections.dRest, ASections.dPos2 + 1, length);
				DeleteString(ref ASections.dRest, ASections.dPos2, length);
			}
			else
			{
				ASections.dS = ASections.dRest;
				ASections.dRest = "";
			}
		}

		/// <summary>
		/// Parses what DoubleToTimeSpanStr writes back into days, reading fields from the right as
		/// seconds (float), then minutes, then hours. "1.02:30:15" gives 1 + 2/24 + 30/1440 +
		/// 15/86400, "12" alone means 12 seconds, and null or "" gives 0. Errors from StrToInt and
		/// StrToFloat propagate.
		/// </summary>
		public static double DoubleFomTimeSpanStr(string Value)
		{
			DateTimeParse record = default(DateTimeParse);
			record.dRest = Value;
			int days = 0;
			double seconds = 0.0;
			int minutes = 0;
			int hours = 0;
			if (!string.IsNullOrEmpty(record.dRest))
			{
				int dotPos = DelphiSystem.Pos(".", record.dRest);
				record.dPos2 = DelphiSystem.Pos(SysUtils.TimeSeparator, record.dRest);
				// A dot counts as the day mark only when it comes before the first time separator;
				// otherwise it is left as the decimal point of the seconds.
				if (dotPos > 0 && (record.dPos2 <= 0 || dotPos < record.dPos2))
				{
					days = SysUtils.StrToInt(CopyString(record.dRest, 1, dotPos - 1));
					DeleteString(ref record.dRest, 1, dotPos);
				}
				if (!string.IsNullOrEmpty(record.dRest))
				{
					SplitLastComponent(ref record);
					seconds = SysUtils.StrToFloat(record.dS);
					if (!string.IsNullOrEmpty(record.dRest))
					{
						SplitLastComponent(ref record);
						minutes = SysUtils.StrToInt(record.dS);
						if (!string.IsNullOrEmpty(record.dRest))
						{
							hours = SysUtils.StrToInt(record.dRest);
						}
					}
				}
			}
			return CheckFinite(days + hours / 24.0 + minutes / 1440.0 + seconds / 86400.0);
		}

		/// <summary>
		/// Called by the static constructor after cDateEpsilon is set; its body is empty.
		/// </summary>
		public static void Initialize()
		{
		}
	}
}
