using System;
using System.Globalization;
using DevComponents.DotNetBar;

namespace DashBoard
{
	/// <summary>
	/// The reporting period of a dashboard. Start and end are held in UTC. The types above
	/// DELIMITER take their times from the user (start and end, start and span, end and span);
	/// the presets below it are recalculated from the clock by calculatePeriod (calendar bounds in
	/// local time). DELIMITER only separates the two groups in the combo and is never a period.
	/// </summary>
	public class DashPeriod
	{
		public enum PERIODTYPE : int
		{
			FIRST_PERIOD = 0,
			START_TIME_AND_TIME_SPAN,
			END_TIME_AND_TIME_SPAN,
			DELIMITER,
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
			"Start and end", "Start and time span", "End and time span", "----------------",
			"This hour", "Last hour", "One hour back", "Two hours back",
			"Today", "Yesterday", "24 hours back", "This week", "Last week",
			"This month", "Last month", "This year", "Last year"
		};

		private PERIODTYPE m_periodType = PERIODTYPE.TODAY;
		private bool m_showUTC;
		private DateTime m_startUTC;
		private DateTime m_endUTC;
		private TimeSpan m_timeSpan = TimeSpan.FromHours(1);
		private bool m_endNow;
		private int m_updating;

		public DashPeriod()
		{
			m_startUTC = DateTime.Today.ToUniversalTime();
			m_endUTC = DateTime.UtcNow;
			calculatePeriod();
		}

		public void fillComboboxWithDisplayItems(ComboBoxItem combo)
		{
			combo.Items.Clear();
			for (PERIODTYPE t = PERIODTYPE.FIRST_PERIOD; t <= PERIODTYPE.LAST_YEAR; t++)
			{
				combo.Items.Add(new TypeDisplayItem(t, s_typeTexts[(int) t]));
			}
		}

		public void selectDisplayItemInCombobox(ComboBoxItem combo, PERIODTYPE periodType)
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
		/// Sets start and end of a preset type from the clock, and the end (or start) of the span
		/// types from the span. Returns true when start or end moved.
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
				case PERIODTYPE.FIRST_PERIOD:
				case PERIODTYPE.DELIMITER:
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
			m_startUTC = DateTime.SpecifyKind(m_startUTC, DateTimeKind.Utc);
			m_endUTC = DateTime.SpecifyKind(m_endUTC, DateTimeKind.Utc);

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
			return m_periodType == PERIODTYPE.FIRST_PERIOD || m_periodType == PERIODTYPE.START_TIME_AND_TIME_SPAN;
		}

		public bool shouldPeriodTimeSpanBeEnabled()
		{
			return m_periodType == PERIODTYPE.START_TIME_AND_TIME_SPAN || m_periodType == PERIODTYPE.END_TIME_AND_TIME_SPAN;
		}

		public bool shouldPeriodEndNowBeEnabled()
		{
			return m_periodType == PERIODTYPE.FIRST_PERIOD || m_periodType == PERIODTYPE.END_TIME_AND_TIME_SPAN;
		}

		public bool shouldPeriodEndBeEnabled()
		{
			return shouldPeriodEndNowBeEnabled() && !m_endNow;
		}

		/// <summary>
		/// True when the period runs up to the present.
		/// </summary>
		public bool doesPeriodEndNow()
		{
			switch (m_periodType)
			{
				case PERIODTYPE.THIS_HOUR:
				case PERIODTYPE.ONE_HOUR_BACK:
				case PERIODTYPE.TWO_HOURS_BACK:
				case PERIODTYPE.TODAY:
				case PERIODTYPE.TWENTYFOUR_HOURS_BACK:
				case PERIODTYPE.THIS_WEEK:
				case PERIODTYPE.THIS_MONTH:
				case PERIODTYPE.THIS_YEAR:
					return true;
				case PERIODTYPE.FIRST_PERIOD:
				case PERIODTYPE.END_TIME_AND_TIME_SPAN:
					return m_endNow;
				default:
					return false;
			}
		}
	}
}
