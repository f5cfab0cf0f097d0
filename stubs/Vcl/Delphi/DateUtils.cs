// Stands in for the DateUtils unit (Borland.Vcl.Units.DateUtils).
using System;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	public static class DateUtils
	{
		static DateTime D(TDateTime Value)
		{
			return SysUtils.ToDateTime(Value);
		}

		static TDateTime T(DateTime Value)
		{
			return SysUtils.FromDateTime(Value);
		}

		public static int YearOf(TDateTime AValue) { return D(AValue).Year; }
		public static int MonthOf(TDateTime AValue) { return D(AValue).Month; }
		public static int DayOf(TDateTime AValue) { return D(AValue).Day; }

		public static int DaysInMonth(TDateTime AValue)
		{
			DateTime V = D(AValue);
			return DateTime.DaysInMonth(V.Year, V.Month);
		}

		public static TDateTime EncodeDateTime(int AYear, int AMonth, int ADay, int AHour, int AMinute, int ASecond, int AMilliSecond)
		{
			TDateTime Date = SysUtils.EncodeDate(AYear, AMonth, ADay);
			double Time = SysUtils.EncodeTime(AHour, AMinute, ASecond, AMilliSecond);
			return Date >= 0 ? Date + Time : Date - Time;
		}

		public static void DecodeDateTime(TDateTime AValue, out ushort AYear, out ushort AMonth, out ushort ADay, out ushort AHour, out ushort AMinute, out ushort ASecond, out ushort AMilliSecond)
		{
			DateTime V = D(AValue);
			AYear = (ushort)V.Year;
			AMonth = (ushort)V.Month;
			ADay = (ushort)V.Day;
			AHour = (ushort)V.Hour;
			AMinute = (ushort)V.Minute;
			ASecond = (ushort)V.Second;
			AMilliSecond = (ushort)V.Millisecond;
		}

		public static TDateTime IncYear(TDateTime AValue, int ANumberOfYears = 1) { return T(D(AValue).AddYears(ANumberOfYears)); }
		public static TDateTime IncDay(TDateTime AValue, int ANumberOfDays = 1) { return T(D(AValue).AddDays(ANumberOfDays)); }

		static TDateTime IncMs(TDateTime AValue, double Ms)
		{
			double V = AValue;
			return V >= 0 ? V + Ms / 86400000.0 : T(D(AValue).AddMilliseconds(Ms));
		}

		public static TDateTime IncHour(TDateTime AValue, long ANumberOfHours = 1) { return IncMs(AValue, ANumberOfHours * 3600000.0); }
		public static TDateTime IncMinute(TDateTime AValue, long ANumberOfMinutes = 1) { return IncMs(AValue, ANumberOfMinutes * 60000.0); }
		public static TDateTime IncSecond(TDateTime AValue, long ANumberOfSeconds = 1) { return IncMs(AValue, ANumberOfSeconds * 1000.0); }
		public static TDateTime IncMilliSecond(TDateTime AValue, long ANumberOfMilliSeconds = 1) { return IncMs(AValue, ANumberOfMilliSeconds); }

		static TimeSpan OfTheYear(TDateTime AValue)
		{
			DateTime V = D(AValue);
			return V - new DateTime(V.Year, 1, 1);
		}

		public static long HourOfTheYear(TDateTime AValue) { return (long)OfTheYear(AValue).TotalHours; }
		public static long MinuteOfTheYear(TDateTime AValue) { return (long)OfTheYear(AValue).TotalMinutes; }
		public static long SecondOfTheYear(TDateTime AValue) { return (long)OfTheYear(AValue).TotalSeconds; }
		public static long MilliSecondOfTheYear(TDateTime AValue) { return (long)OfTheYear(AValue).TotalMilliseconds; }
	}
}
