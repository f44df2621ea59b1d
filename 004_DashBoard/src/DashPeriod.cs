using System;
using DevComponents.DotNetBar;
using AuditTrailLib;

namespace DashBoard
{
	/// <summary>
	/// The reporting period of a dashboard. Start and end are held in UTC. The types above
	/// DELIMITER take their times from the user (start and end, start and span, end and span);
	/// the presets below it are recalculated from the clock by calculatePeriod (calendar bounds in
	/// local time). DELIMITER only separates the two groups in the combo and is never a period.
	/// The period logic is AuditPeriod's; the dashboard has its own type list and combo texts.
	/// </summary>
	public class DashPeriod : AuditPeriod
	{
		public new enum PERIODTYPE : int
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
		public new class TypeDisplayItem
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

		/// <summary>
		/// The type under the dashboard's name; AuditPeriod holds it under the same name.
		/// </summary>
		public new PERIODTYPE periodType
		{
			get { return (PERIODTYPE) Enum.Parse(typeof(PERIODTYPE), base.periodType.ToString()); }
			set { base.periodType = (AuditPeriod.PERIODTYPE) Enum.Parse(typeof(AuditPeriod.PERIODTYPE), value.ToString()); }
		}

		public new void fillComboboxWithDisplayItems(ComboBoxItem combo)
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
	}
}
