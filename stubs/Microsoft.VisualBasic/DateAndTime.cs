// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): the DateAndTime module, only Now, Today and
// DateDiff, which src calls. Written from the program's callers.
using System;
using System.Globalization;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
	[StandardModule]
	public sealed class DateAndTime
	{
		private DateAndTime()
		{
		}

		public static DateTime Now
		{
			get
			{
				return DateTime.Now;
			}
		}

		public static DateTime Today
		{
			get
			{
				return DateTime.Today;
			}
		}

		/// <summary>
		/// How many Intervals lie from Date1 to Date2. As in VB, days, hours, minutes and seconds count whole elapsed
		/// periods (23 hours is 0 days); months, quarters and years count calendar boundaries.
		/// </summary>
		public static long DateDiff(DateInterval Interval, DateTime Date1, DateTime Date2, FirstDayOfWeek DayOfWeek = FirstDayOfWeek.Sunday, FirstWeekOfYear WeekOfYear = FirstWeekOfYear.Jan1)
		{
			TimeSpan oSpan = Date2.Subtract(Date1);
			Calendar oCalendar = CultureInfo.CurrentCulture.Calendar;
			switch (Interval)
			{
				case DateInterval.Day:
				case DateInterval.DayOfYear:
					return (long)Math.Truncate(oSpan.TotalDays);
				case DateInterval.Hour:
					return (long)Math.Truncate(oSpan.TotalHours);
				case DateInterval.Minute:
					return (long)Math.Truncate(oSpan.TotalMinutes);
				case DateInterval.Second:
					return (long)Math.Truncate(oSpan.TotalSeconds);
				case DateInterval.Weekday:
					return (long)Math.Truncate(oSpan.TotalDays) / 7;
				case DateInterval.WeekOfYear:
					Date1 = Date1.AddDays(-DayOfWeekNumber(Date1, DayOfWeek));
					Date2 = Date2.AddDays(-DayOfWeekNumber(Date2, DayOfWeek));
					return (long)Math.Truncate(Date2.Subtract(Date1).TotalDays) / 7;
				case DateInterval.Month:
					return (oCalendar.GetYear(Date2) - oCalendar.GetYear(Date1)) * 12L + (oCalendar.GetMonth(Date2) - oCalendar.GetMonth(Date1));
				case DateInterval.Quarter:
					return (oCalendar.GetYear(Date2) - oCalendar.GetYear(Date1)) * 4L + (oCalendar.GetMonth(Date2) - 1) / 3 - (oCalendar.GetMonth(Date1) - 1) / 3;
				case DateInterval.Year:
					return oCalendar.GetYear(Date2) - oCalendar.GetYear(Date1);
				default:
					throw new ArgumentException("Argument 'Interval' is not a valid value.", nameof(Interval));
			}
		}

		/// <summary>
		/// The day of the week of TheDate, 1 to 7, counted from FirstDay
		/// </summary>
		private static int DayOfWeekNumber(DateTime TheDate, FirstDayOfWeek FirstDay)
		{
			if (FirstDay < FirstDayOfWeek.System || FirstDay > FirstDayOfWeek.Saturday)
			{
				throw new ArgumentException("Argument 'DayOfWeek' is not a valid value.", nameof(FirstDay));
			}
			if (FirstDay == FirstDayOfWeek.System)
			{
				FirstDay = (FirstDayOfWeek)((int)DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek + 1);
			}
			return ((int)TheDate.DayOfWeek - (int)FirstDay + 8) % 7 + 1;
		}
	}
}
