using System;
using System.Globalization;
using DevComponents.DotNetBar;

namespace AuditTrailLib
{
	/// <summary>
	/// The period of an audit trail view. Start and end are held in UTC; the preset types are
	/// recalculated from the clock by calculatePeriod. A period that ends now has no upper bound
	/// when the records are read.
	/// </summary>
	public class AuditPeriod
	{
		public enum PERIODTYPE : int
		{
			ALL = 0,
			CUSTOM,
			FIRST_PERIOD,
			START_TIME_AND_TIME_SPAN,
			END_TIME_AND_TIME_SPAN,
			THIS_HOUR,
			LAST_HOUR,
			ONE_HOUR_BACK,
			TWO_HOURS_BACK,
			TODAY,
			YESTERDAY,
			TWENTYFOUR_HOURS_BACK,
			THIS_WEEK,
			LAST_WEEK,
			THIS_MONTH,
			LAST_MONTH,
			THIS_YEAR,
			LAST_YEAR
		}

		/// <summary>
		/// Combo entry of a period type; the combo shows its text.
		/// </summary>
		public class TypeDisplayItem
		{
			public PERIODTYPE periodType;
			private string m_text;

			public TypeDisplayItem(PERIODTYPE periodType, string text)
			{
				this.periodType = periodType;
				m_text = text;
			}

			public override string ToString()
			{
				return m_text;
			}
		}

		private static readonly string[] s_typeTexts =
		{
			"All", "Custom", "Start and end", "Start and time span", "End and time span",
			"This hour", "Last hour", "One hour back", "Two hours back",
			"Today", "Yesterday", "24 hours back", "This week", "Last week",
			"This month", "Last month", "This year", "Last year"
		};

		public static void fillComboboxWithDisplayItems(ComboBoxItem combo)
		{
			combo.Items.Clear();
			for (PERIODTYPE t = PERIODTYPE.ALL; t <= PERIODTYPE.LAST_YEAR; t++)
			{
				combo.Items.Add(new TypeDisplayItem(t, s_typeTexts[(int) t]));
			}
		}

		public static void selectDisplayItemInCombobox(ComboBoxItem combo, PERIODTYPE periodType)
		{
			for (int i = 0; i < combo.Items.Count; i++)
			{
				TypeDisplayItem item = combo.Items[i] as TypeDisplayItem;
				if (item != null && item.periodType == periodType)
				{
					if (combo.SelectedIndex != i)
					{
						combo.SelectedIndex = i;
					}
					return;
				}
			}
			combo.SelectedIndex = -1;
		}

		private PERIODTYPE m_periodType = PERIODTYPE.TODAY;
		private bool m_showUTC;
		private DateTime m_startUTC;
		private DateTime m_endUTC;
		private TimeSpan m_timeSpan;
		private bool m_endNow;
		private int m_updating;

		public AuditPeriod()
		{
			m_startUTC = DateTime.Today.ToUniversalTime();
			m_endUTC = DateTime.UtcNow;
			calculatePeriod();
		}

		public PERIODTYPE periodType
		{
			get { return m_periodType; }
			set { m_periodType = value; recalculate(); }
		}

		public bool showUTC
		{
			get { return m_showUTC; }
			set { m_showUTC = value; }
		}

		public DateTime periodStartUTC
		{
			get { return m_startUTC; }
			set { m_startUTC = DateTime.SpecifyKind(value, DateTimeKind.Utc); recalculate(); }
		}

		public DateTime periodEndUTC
		{
			get { return m_endUTC; }
			set { m_endUTC = DateTime.SpecifyKind(value, DateTimeKind.Utc); recalculate(); }
		}

		public TimeSpan periodTimeSpan
		{
			get { return m_timeSpan; }
			set { m_timeSpan = value; recalculate(); }
		}

		public bool periodEndNow
		{
			get { return m_endNow; }
			set { m_endNow = value; recalculate(); }
		}

		/// <summary>
		/// Setters between beginUpdate and endUpdate do not recalculate; endUpdate does it once.
		/// </summary>
		public void beginUpdate()
		{
			m_updating++;
		}

		public void endUpdate()
		{
			if (m_updating > 0)
			{
				m_updating--;
			}
			recalculate();
		}

		private void recalculate()
		{
			if (m_updating == 0)
			{
				calculatePeriod();
			}
		}

		/// <summary>
		/// Sets start and end of a preset type from the clock (calendar bounds in local time),
		/// and end or start of the span types from the span. Returns true when start or end moved.
		/// </summary>
		public bool calculatePeriod()
		{
			DateTime oldStart = m_startUTC;
			DateTime oldEnd = m_endUTC;
			DateTime now = DateTime.Now;
			DateTime hour = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0, DateTimeKind.Local);
			DateTime today = now.Date;
			int weekOffset = ((int) today.DayOfWeek - (int) CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
			DateTime week = today.AddDays(-weekOffset);
			DateTime month = new DateTime(now.Year, now.Month, 1, 0, 0, 0, DateTimeKind.Local);
			DateTime year = new DateTime(now.Year, 1, 1, 0, 0, 0, DateTimeKind.Local);

			switch (m_periodType)
			{
				case PERIODTYPE.ALL:
					m_endUTC = now.ToUniversalTime();
					break;
				case PERIODTYPE.CUSTOM:
				case PERIODTYPE.FIRST_PERIOD:
					if (m_endNow)
					{
						m_endUTC = now.ToUniversalTime();
					}
					break;
				case PERIODTYPE.START_TIME_AND_TIME_SPAN:
					m_endUTC = m_startUTC + m_timeSpan;
					break;
				case PERIODTYPE.END_TIME_AND_TIME_SPAN:
					if (m_endNow)
					{
						m_endUTC = now.ToUniversalTime();
					}
					m_startUTC = m_endUTC - m_timeSpan;
					break;
				case PERIODTYPE.THIS_HOUR: setLocal(hour, now); break;
				case PERIODTYPE.LAST_HOUR: setLocal(hour.AddHours(-1), hour); break;
				case PERIODTYPE.ONE_HOUR_BACK: setLocal(now.AddHours(-1), now); break;
				case PERIODTYPE.TWO_HOURS_BACK: setLocal(now.AddHours(-2), now); break;
				case PERIODTYPE.TODAY: setLocal(today, now); break;
				case PERIODTYPE.YESTERDAY: setLocal(today.AddDays(-1), today); break;
				case PERIODTYPE.TWENTYFOUR_HOURS_BACK: setLocal(now.AddDays(-1), now); break;
				case PERIODTYPE.THIS_WEEK: setLocal(week, now); break;
				case PERIODTYPE.LAST_WEEK: setLocal(week.AddDays(-7), week); break;
				case PERIODTYPE.THIS_MONTH: setLocal(month, now); break;
				case PERIODTYPE.LAST_MONTH: setLocal(month.AddMonths(-1), month); break;
				case PERIODTYPE.THIS_YEAR: setLocal(year, now); break;
				case PERIODTYPE.LAST_YEAR: setLocal(year.AddYears(-1), year); break;
			}

			if (!shouldPeriodTimeSpanBeEnabled())
			{
				m_timeSpan = m_endUTC > m_startUTC ? m_endUTC - m_startUTC : TimeSpan.Zero;
			}
			return oldStart != m_startUTC || oldEnd != m_endUTC;
		}

		private void setLocal(DateTime start, DateTime end)
		{
			m_startUTC = start.ToUniversalTime();
			m_endUTC = end.ToUniversalTime();
		}

		public DateTime getPeriodStartWithUTCAdjust()
		{
			return m_showUTC ? m_startUTC : m_startUTC.ToLocalTime();
		}

		public DateTime getPeriodEndWithUTCAdjust()
		{
			return m_showUTC ? m_endUTC : m_endUTC.ToLocalTime();
		}

		/// <summary>
		/// The time is read as UTC when showUTC is set, else as local time. Returns true when the
		/// start changed.
		/// </summary>
		public bool setPeriodStartWithUTCAdjust(DateTime dt)
		{
			DateTime utc = m_showUTC ? DateTime.SpecifyKind(dt, DateTimeKind.Utc) : DateTime.SpecifyKind(dt, DateTimeKind.Local).ToUniversalTime();
			if (utc == m_startUTC) return false;
			periodStartUTC = utc;
			return true;
		}

		public bool setPeriodEndWithUTCAdjust(DateTime dt)
		{
			DateTime utc = m_showUTC ? DateTime.SpecifyKind(dt, DateTimeKind.Utc) : DateTime.SpecifyKind(dt, DateTimeKind.Local).ToUniversalTime();
			if (utc == m_endUTC) return false;
			periodEndUTC = utc;
			return true;
		}

		public bool shouldPeriodStartBeEnabled()
		{
			return m_periodType == PERIODTYPE.CUSTOM || m_periodType == PERIODTYPE.FIRST_PERIOD || m_periodType == PERIODTYPE.START_TIME_AND_TIME_SPAN;
		}

		public bool shouldPeriodTimeSpanBeEnabled()
		{
			return m_periodType == PERIODTYPE.START_TIME_AND_TIME_SPAN || m_periodType == PERIODTYPE.END_TIME_AND_TIME_SPAN;
		}

		public bool shouldPeriodEndNowBeEnabled()
		{
			return m_periodType == PERIODTYPE.CUSTOM || m_periodType == PERIODTYPE.FIRST_PERIOD || m_periodType == PERIODTYPE.END_TIME_AND_TIME_SPAN;
		}

		public bool shouldPeriodEndBeEnabled()
		{
			return shouldPeriodEndNowBeEnabled() && !m_endNow;
		}

		/// <summary>
		/// True when the period runs up to the present, so it has no upper bound.
		/// </summary>
		public bool doesPeriodEndNow()
		{
			switch (m_periodType)
			{
				case PERIODTYPE.ALL:
				case PERIODTYPE.THIS_HOUR:
				case PERIODTYPE.ONE_HOUR_BACK:
				case PERIODTYPE.TWO_HOURS_BACK:
				case PERIODTYPE.TODAY:
				case PERIODTYPE.TWENTYFOUR_HOURS_BACK:
				case PERIODTYPE.THIS_WEEK:
				case PERIODTYPE.THIS_MONTH:
				case PERIODTYPE.THIS_YEAR:
					return true;
				case PERIODTYPE.CUSTOM:
				case PERIODTYPE.FIRST_PERIOD:
				case PERIODTYPE.END_TIME_AND_TIME_SPAN:
					return m_endNow;
				default:
					return false;
			}
		}

		public void copyFrom(AuditPeriod other)
		{
			m_periodType = other.m_periodType;
			m_showUTC = other.m_showUTC;
			m_startUTC = other.m_startUTC;
			m_endUTC = other.m_endUTC;
			m_timeSpan = other.m_timeSpan;
			m_endNow = other.m_endNow;
		}

		/// <summary>
		/// Compares what the user set: start, end and span only where the type takes them from
		/// the user, so two copies of a preset period stay equal as the clock moves on.
		/// </summary>
		public bool isEqual(AuditPeriod other)
		{
			return m_periodType == other.m_periodType
				&& m_showUTC == other.m_showUTC
				&& m_endNow == other.m_endNow
				&& (!shouldPeriodStartBeEnabled() || m_startUTC == other.m_startUTC)
				&& (!shouldPeriodEndBeEnabled() || m_endUTC == other.m_endUTC)
				&& (!shouldPeriodTimeSpanBeEnabled() || m_timeSpan == other.m_timeSpan);
		}
	}
}
