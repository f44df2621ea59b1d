using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Calendar {
	/// <summary>
	/// How a duty repeats: daily (every n days or every weekday), weekly on chosen days, monthly on a
	/// day of the month or yearly; from a start date, for ever, a number of times or to an end date.
	/// </summary>
	public class Recurrence {
		public enum TimeLy { Daily, Weekly, Monthly, Yearly }
		public enum Range { NoEndDate, EndAfter, EndByDate,
			// The spellings the other files use.
			[XmlIgnore] EndBy = EndByDate, [XmlIgnore] EndByTime = EndByDate, [XmlIgnore] TIMESPAN_DAYS = EndByDate, [XmlIgnore] OCCURRENCES = EndAfter }

		public TimeLy HowOften = TimeLy.Daily;
		public int DayEvery = 1;
		public bool DayOption;
		public int WeekEvery = 1;
		public bool[] WeekDays = new bool[7];
		public int MonthDay = 1;
		public int MonthEvery = 1;
		public Range RangeType = Range.NoEndDate;
		public int Occurrences = 10;
		public DateTime RangeStartDate;
		public DateTime RangeEndDate;
		public TimeSpan RangeStartTime;
		public TimeSpan RangeEndTime;

		public Recurrence() { }

		public Recurrence(DateTime start) {
			RangeStartDate = start.Date;
			RangeEndDate = start.Date.AddMonths(1);
			WeekDays[(int)start.DayOfWeek] = true;
			MonthDay = start.Day;
		}

		public Recurrence(Recurrence r) {
			HowOften = r.HowOften; DayEvery = r.DayEvery; DayOption = r.DayOption; WeekEvery = r.WeekEvery;
			WeekDays = (bool[])r.WeekDays.Clone(); MonthDay = r.MonthDay; MonthEvery = r.MonthEvery; RangeType = r.RangeType;
			Occurrences = r.Occurrences; RangeStartDate = r.RangeStartDate; RangeEndDate = r.RangeEndDate;
			RangeStartTime = r.RangeStartTime; RangeEndTime = r.RangeEndTime;
		}

		public List<DateTime> CalculateDatesInInterval(DateTime from, DateTime to) { return RecurrenceCore.CalculateDatesInInterval(this, from, to); }

		/// <summary>
		/// True when the pattern (not the range) puts a repeat on the date.
		/// </summary>
		public bool OnPattern(DateTime d) {
			DateTime s = RangeStartDate.Date;
			int days = (int)(d.Date - s).TotalDays;
			switch (HowOften) {
				case TimeLy.Daily:
					if (DayOption) return d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday;
					return days % Math.Max(1, DayEvery) == 0;
				case TimeLy.Weekly:
					int weeks = (int)((d.Date.AddDays(-(int)d.DayOfWeek) - s.AddDays(-(int)s.DayOfWeek)).TotalDays / 7);
					return WeekDays[(int)d.DayOfWeek] && weeks % Math.Max(1, WeekEvery) == 0;
				case TimeLy.Monthly:
					int months = (d.Year - s.Year) * 12 + d.Month - s.Month;
					return d.Day == Math.Min(MonthDay, DateTime.DaysInMonth(d.Year, d.Month)) && months % Math.Max(1, MonthEvery) == 0;
				default:
					return d.Month == s.Month && d.Day == Math.Min(s.Day, DateTime.DaysInMonth(d.Year, d.Month));
			}
		}
	}

	/// <summary>
	/// Works out the dates of a recurrence.
	/// </summary>
	public static class RecurrenceCore {
		/// <summary>
		/// The dates from 'from' to 'to' (whole days, both included) on which the recurrence repeats.
		/// </summary>
		public static List<DateTime> CalculateDatesInInterval(Recurrence r, DateTime from, DateTime to) {
			List<DateTime> dates = new List<DateTime>();
			if (r == null) return dates;
			DateTime d = r.RangeStartDate.Date;
			DateTime last = to.Date;
			if (r.RangeType == Recurrence.Range.EndByDate && r.RangeEndDate.Date < last) last = r.RangeEndDate.Date;
			int count = 0;
			// With a count limit every repeat from the start counts, so the walk starts at the range start.
			if (r.RangeType != Recurrence.Range.EndAfter && from.Date > d) d = from.Date;
			for (; d <= last; d = d.AddDays(1)) {
				if (!r.OnPattern(d)) continue;
				count++;
				if (r.RangeType == Recurrence.Range.EndAfter && count > r.Occurrences) break;
				if (d >= from.Date) dates.Add(d);
			}
			return dates;
		}
	}
}
