/*
 * Builds the program's small dialogs on one layout base that stacks label and control rows above a
 * strip of right-aligned buttons. The editors for operators, filter groups, calendars and
 * recurrence keep references to the lists or objects they are given. They write edits into them in
 * Store, so a change takes effect as soon as it is stored, not only on OK. In the operator and
 * group editors, picking another entry in the top combo box first stores the entry shown and then
 * shows the one picked, while a filling flag stops the code's own refills from starting that cycle
 * again. The other forms show a duty, search duties, count down a pause or a restart, check a
 * password, or collect a test SMS.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calendar;
using DevComponents.DotNetBar;
using AlarmManagementSystem.Properties;

namespace AlarmManagementSystem {
	/// <summary>
	/// Lays a small dialog out as rows of a label and a control, with buttons at the bottom.
	/// </summary>
	public class SimpleDialog : Office2007Form {
		/// <summary>
		/// Two-column grid: labels in the first column, controls in the second.
		/// </summary>
		protected TableLayoutPanel table = new TableLayoutPanel();
		protected FlowLayoutPanel buttons = new FlowLayoutPanel();

		public SimpleDialog(string title) {
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			table.ColumnCount = 2;
			table.AutoSize = true;
			table.Dock = DockStyle.Fill;
			table.Padding = new Padding(8);
			// Right-to-left flow puts the first button added at the far right.
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Dock = DockStyle.Bottom;
			buttons.AutoSize = true;
			buttons.Padding = new Padding(8);
			Controls.Add(table);
			Controls.Add(buttons);
		}

		/// <summary>
		/// A null label lets the control span both columns. Every control is widened to at least
		/// 220 px and is returned, so callers can keep it in a field.
		/// </summary>
		protected T Row<T>(string label, T control) where T : Control {
			if (label != null) table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
			control.Width = Math.Max(control.Width, 220);
			table.Controls.Add(control);
			if (label == null) table.SetColumnSpan(control, 2);
			return control;
		}

		protected Button AddButton(string text, DialogResult result, EventHandler click) {
			Button b = new Button { Text = text, DialogResult = result, AutoSize = true };
			if (click != null) b.Click += click;
			buttons.Controls.Add(b);
			// An OK button becomes the Enter key's button and a Cancel button the Escape key's; a
			// button with DialogResult.None keeps the dialog open when clicked.
			if (result == DialogResult.OK) AcceptButton = b;
			if (result == DialogResult.Cancel) CancelButton = b;
			return b;
		}
	}

	/// <summary>
	/// Edits the operators: name, phone, e-mail, own filter or group, pause time.
	/// </summary>
	public class OperatorForm : SimpleDialog {
		List<Operator> operators;
		List<Filter> filters;
		List<FilterGroup> groups;
		public Configuration Cfg;
		ComboBox cBOperators, cBFilter, cBGroup;
		TextBox tBName, tBPhone, tBEmail;
		NumericUpDown nPause;
		Operator current;
		/// <summary>
		/// True while the code itself fills or selects in cBOperators, so SelectedIndexChanged
		/// neither stores nor reshows.
		/// </summary>
		bool filling;

		public OperatorForm(ref List<Operator> Operators, ref List<Filter> Filters, ref List<IGSSServer> Servers, ref List<FilterGroup> Groups, string selected) : base(Resources.Operators) {
			operators = Operators; filters = Filters; groups = Groups;
			cBOperators = Row(Resources.Operators, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			tBName = Row("Name", new TextBox());
			tBPhone = Row("Phone", new TextBox());
			tBEmail = Row("E-mail", new TextBox());
			cBFilter = Row(Resources.Filter, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			cBGroup = Row(Resources.Groups, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			// Pause is edited in whole minutes, 0 to 1440.
			nPause = Row("Pause (min)", new NumericUpDown { Maximum = 1440 });
			// The none entry comes first in both lists; Show selects it when the operator has no
			// filter or group.
			cBFilter.Items.Add(Resources._none_);
			foreach (Filter f in filters) cBFilter.Items.Add(f.Name);
			cBGroup.Items.Add(Resources._none_);
			foreach (FilterGroup g in groups) cBGroup.Items.Add(g.Name);
			AddButton(Resources.Save, DialogResult.OK, delegate { Store(); });
			AddButton(Resources.DeleteWarning, DialogResult.None, delegate { Delete(); });
			// Add keeps the current edits, then blanks the form with no current operator, so the
			// next Store creates a new one.
			AddButton(Resources.Add, DialogResult.None, delegate { Store(); Show(null); });
			// The picked name is read before Store, because Store refills the items and the
			// selection is lost; Store then saves the operator being left.
			cBOperators.SelectedIndexChanged += delegate { if (filling) return; string name = (string)cBOperators.SelectedItem; Store(); Show(operators.Find(o => o.Name == name)); };
			Fill();
			// Selecting a known name fires the handler above, which shows that operator. An
			// unknown or null name leaves current null, so the form opens blank.
			SelectedOperatorName = selected;
			if (current == null) Show(null);
		}

		public string SelectedOperatorName {
			get { return current == null ? null : current.Name; }
			set { if (value != null && operators.Exists(o => o.Name == value)) cBOperators.SelectedItem = value; }
		}

		void Fill() {
			filling = true;
			cBOperators.Items.Clear();
			foreach (Operator o in operators) cBOperators.Items.Add(o.Name);
			filling = false;
		}

		void Show(Operator op) {
			current = op;
			// The combo selection is set under filling so it does not store half-shown fields.
			filling = true; cBOperators.SelectedItem = op == null ? null : op.Name; filling = false;
			tBName.Text = op == null ? "" : op.Name;
			tBPhone.Text = op == null ? "" : op.PhoneNumber;
			tBEmail.Text = op == null ? "" : op.EmailAddress;
			cBFilter.SelectedItem = op == null || op.OperatorFilter == null ? Resources._none_ : op.OperatorFilter.Name;
			cBGroup.SelectedItem = op == null || op.FilterGroup == null ? Resources._none_ : op.FilterGroup.Name;
			// PauseTime is capped at 1440 minutes to stay within the control's Maximum; a larger
			// value set on a NumericUpDown throws.
			nPause.Value = op == null ? 0 : (decimal)Math.Min(1440, op.PauseTime.TotalMinutes);
		}

		/// <summary>Keeps the edits in the operator shown, or adds a new one when a name is typed.</summary>
		void Store() {
			string name = tBName.Text.Trim();
			// A blank name stores nothing. With no current operator, a name already in the list is
			// ignored, so no duplicate is added.
			if (name.Length == 0) return;
			if (current == null) {
				if (operators.Exists(o => o.Name == name)) return;
				current = new Operator();
				// The new IDe is one more than the IDe of the last operator in the list, or 1 when
				// the list is empty. Example: IDe values 1, 5, 3 give 4.
				current.IDe = operators.Count == 0 ? 1 : operators.ConvertAll(o => o.IDe).FindLast(i => true) + 1;
				operators.Add(current);
			}
			current.Name = name;
			current.PhoneNumber = tBPhone.Text.Trim();
			current.EmailAddress = tBEmail.Text.Trim();
			// Links are looked up by name. When the none entry is picked, Find gives null unless a
			// filter or group has that exact name, and null clears both the link and its stored
			// name.
			current.setFilter(filters.Find(f => f.Name == (string)cBFilter.SelectedItem));
			current.setFilterGroup(groups.Find(g => g.Name == (string)cBGroup.SelectedItem));
			current.PauseTime = TimeSpan.FromMinutes((double)nPause.Value);
			// Refilling the names keeps the combo in step with a rename or an addition.
			Fill();
		}

		void Delete() {
			if (current == null) return;
			// Only the list entry is removed; the form is then blanked.
			operators.Remove(current);
			Fill();
			Show(null);
		}
	}

	/// <summary>
	/// Edits the filter groups: name, member filters, and/or, reversed.
	/// </summary>
	public class FiltergroupForm : SimpleDialog {
		List<Filter> filters;
		List<FilterGroup> groups;
		public Configuration Cfg;
		ComboBox cBGroups;
		TextBox tBName;
		CheckedListBox lBFilters;
		CheckBox cBAnd, cBActiveFalse;
		FilterGroup current;
		bool filling;

		public FiltergroupForm(ref List<Filter> Filters, ref List<FilterGroup> Groups, ref List<Operator> Operators, ref List<IGSSServer> Servers) : base(Resources.Groups) {
			filters = Filters; groups = Groups;
			cBGroups = Row(Resources.Groups, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			tBName = Row("Name", new TextBox());
			lBFilters = Row(Resources.Filters, new CheckedListBox { Height = 120, CheckOnClick = true });
			cBAnd = Row(null, new CheckBox { Text = Resources.AND_ });
			cBActiveFalse = Row(null, new CheckBox { Text = Resources.SelectedGroupFilterPass });
			// The checklist holds every filter name given; Show ticks the ones in the group's
			// FilterNames.
			foreach (Filter f in filters) lBFilters.Items.Add(f.Name);
			AddButton(Resources.Save, DialogResult.OK, delegate { Store(); });
			// Delete removes the shown group from the list and blanks the form; with nothing shown
			// it does nothing.
			AddButton(Resources.DeleteWarning, DialogResult.None, delegate { if (current != null) { groups.Remove(current); Fill(); Show(null); } });
			AddButton(Resources.Add, DialogResult.None, delegate { Store(); Show(null); });
			// As in the operator editor, the name is read before Store refills the items and loses
			// the selection.
			cBGroups.SelectedIndexChanged += delegate { if (filling) return; string name = (string)cBGroups.SelectedItem; Store(); Show(groups.Find(g => g.Name == name)); };
			Fill();
			Show(null);
		}

		public FilterGroup TheGroup {
			get { return current; }
			// Setting a group selects its name in the combo, which through the handler stores the
			// group shown and then shows this one.
			set { if (value != null) cBGroups.SelectedItem = value.Name; }
		}

		void Fill() {
			filling = true;
			cBGroups.Items.Clear();
			foreach (FilterGroup g in groups) cBGroups.Items.Add(g.Name);
			filling = false;
		}

		void Show(FilterGroup g) {
			current = g;
			filling = true; cBGroups.SelectedItem = g == null ? null : g.Name; filling = false;
			tBName.Text = g == null ? "" : g.Name;
			for (int i = 0; i < lBFilters.Items.Count; i++)
				lBFilters.SetItemChecked(i, g != null && g.FilterNames.Contains((string)lBFilters.Items[i]));
			cBAnd.Checked = g != null && g.AndCombine;
			cBActiveFalse.Checked = g != null && g.ActiveFalse;
		}

		void Store() {
			string name = tBName.Text.Trim();
			// Blank names, and new names already in use, are not stored.
			if (name.Length == 0) return;
			if (current == null) {
				if (groups.Exists(g => g.Name == name)) return;
				current = new FilterGroup();
				groups.Add(current);
			}
			current.Name = name;
			current.AndCombine = cBAnd.Checked;
			current.ActiveFalse = cBActiveFalse.Checked;
			// Both member lists are rebuilt from the ticked items in checklist order, so names and
			// objects stay paired by index.
			current.FilterNames.Clear();
			current.Filters.Clear();
			foreach (string f in lBFilters.CheckedItems) {
				current.FilterNames.Add(f);
				current.Filters.Add(filters.Find(x => x.Name == f));
			}
			Fill();
		}
	}

	/// <summary>
	/// Edits the calendars (periods), the set-ups that switch them, and the SCADA calendar object.
	/// </summary>
	public class CalendarForm : SimpleDialog {
		List<Period> periods;
		List<Appointment> appointments;
		List<CalendarSetup> sets;
		public List<IGSSServer> Servers;
		public IGSSServer IgssServer;
		DataGridView gridCalendars, gridSets;
		CheckBox cBUseCalendarObject;
		TextBox tBObject;
		ComboBox cBServer;

		public CalendarForm(ref List<Period> Periods, ref List<Appointment> Appointments, ref List<CalendarSetup> Sets, bool openDirectly) : base(Resources.MainCalendar) {
			periods = Periods; appointments = Appointments; sets = Sets;
			// Rows are edited in place; the new row at the bottom adds a calendar.
			gridCalendars = Row(null, new DataGridView { Width = 420, Height = 150, AllowUserToAddRows = true });
			gridCalendars.Columns.Add("Name", "Name");
			gridCalendars.Columns.Add("SmsName", "SMS");
			gridCalendars.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Active", HeaderText = "Active" });
			foreach (Period p in periods) gridCalendars.Rows.Add(p.Name, p.SmsName, p.Active);
			gridSets = Row(null, new DataGridView { Width = 420, Height = 120, AllowUserToAddRows = true });
			gridSets.Columns.Add("Key", "Key");
			// Each set-up is shown as its key and the comma-joined names of the calendars it
			// switches on.
			gridSets.Columns.Add("On", "Calendars on");
			foreach (CalendarSetup s in sets) {
				List<string> on = new List<string>();
				foreach (CalendarState st in s.Scheme) if (st.State) on.Add(st.PeriodName);
				gridSets.Rows.Add(s.key, string.Join(",", on.ToArray()));
			}
			cBUseCalendarObject = Row(null, new CheckBox { Text = Resources.IgssCalendarRequest, AutoSize = true });
			tBObject = Row(Resources.ObjectName_, new TextBox());
			cBServer = Row(Resources.Server, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			AddButton("OK", DialogResult.OK, delegate { Store(); });
			AddButton("Cancel", DialogResult.Cancel, null);
			// Servers and IgssServer are public fields set after construction, so the server list
			// is filled when the form loads.
			Load += delegate {
				if (Servers != null) foreach (IGSSServer s in Servers) cBServer.Items.Add(s.ServerName);
				if (IgssServer != null) cBServer.SelectedItem = IgssServer.ServerName;
			};
		}

		public string IgssObjectName { get { return tBObject.Text; } set { tBObject.Text = value; } }
		public bool UseIgssCalendar { get { return cBUseCalendarObject.Checked; } set { cBUseCalendarObject.Checked = value; } }

		/// <summary>Rebuilds the lists; a renamed calendar keeps its object, so its duties stay in it.</summary>
		void Store() {
			// Period objects are reused by row index, so row 0 keeps the first old period whatever
			// its new name, and duties that point to it keep their link. Rows past the old count
			// get new periods, and rows with an empty name are dropped.
			List<Period> old = new List<Period>(periods);
			periods.Clear();
			foreach (DataGridViewRow r in gridCalendars.Rows) {
				if (r.IsNewRow || r.Cells[0].Value == null) continue;
				Period p = r.Index < old.Count ? old[r.Index] : new Period();
				p.Name = r.Cells[0].Value.ToString();
				p.SmsName = r.Cells[1].Value == null ? p.Name : r.Cells[1].Value.ToString();
				// Active is on only when the cell holds a true bool, so an untouched new row is
				// inactive.
				p.Active = r.Cells[2].Value is bool && (bool)r.Cells[2].Value;
				periods.Add(p);
			}
			// Duties whose calendar no longer exists lose the link, which also clears their
			// CalendarName.
			foreach (Appointment a in appointments)
				if (a.InCalendar != null && !periods.Contains(a.InCalendar)) a.InCalendar = null;
			sets.Clear();
			foreach (DataGridViewRow r in gridSets.Rows) {
				if (r.IsNewRow || r.Cells[0].Value == null) continue;
				CalendarSetup s = new CalendarSetup { key = r.Cells[0].Value.ToString() };
				// Each set-up gets a state for every calendar, on when its name is in the comma
				// list. Example: "Day,Night" with calendars Day, Night and Weekend gives true,
				// true, false. The split keeps spaces, so "Day, Night" would not match Night.
				List<string> on = new List<string>(((r.Cells[1].Value ?? "").ToString()).Split(','));
				foreach (Period p in periods) s.Scheme.Add(new CalendarState { Period = p, State = on.Contains(p.Name) });
				sets.Add(s);
			}
			// Null when no server is picked or no name matches.
			IgssServer = Servers == null ? null : Servers.Find(s => s.ServerName == (string)cBServer.SelectedItem);
		}
	}

	/// <summary>
	/// Edits a duty's recurrence. OK keeps it, No removes it, Cancel leaves it.
	/// </summary>
	public class RecurrenceForm : SimpleDialog {
		Recurrence rec;
		ComboBox cBHowOften, cBRange;
		NumericUpDown nEvery, nMonthDay, nCount;
		CheckBox cBWeekdaysOnly;
		CheckBox[] days = new CheckBox[7];
		DateTimePicker dStart, dEnd;

		public RecurrenceForm(ref Appointment app) : base(app.Title) {
			// The form edits the duty's own Recurrence object, which must not be null, and Store
			// writes into it directly.
			rec = app.m_Recurrence;
			cBHowOften = Row("Pattern", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			// Pattern names come from the enum in declared order. The selected index is set from
			// the enum value and cast back to it, so index and value are treated as the same.
			cBHowOften.Items.AddRange(Enum.GetNames(typeof(Recurrence.TimeLy)));
			nEvery = Row("Every", new NumericUpDown { Minimum = 1, Maximum = 365 });
			cBWeekdaysOnly = Row(null, new CheckBox { Text = "Every weekday", AutoSize = true });
			FlowLayoutPanel week = Row("Days", new FlowLayoutPanel { AutoSize = true, Width = 420 });
			for (int i = 0; i < 7; i++) {
				// Day boxes follow the culture's abbreviated names from index 0, Sunday, and are
				// paired with WeekDays by index.
				days[i] = new CheckBox { Text = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames[i], AutoSize = true, Checked = rec.WeekDays[i] };
				week.Controls.Add(days[i]);
			}
			nMonthDay = Row("Day of month", new NumericUpDown { Minimum = 1, Maximum = 31 });
			dStart = Row("Start", new DateTimePicker { Format = DateTimePickerFormat.Short });
			cBRange = Row("End", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
			cBRange.Items.AddRange(new object[] { "NoEndDate", "EndAfter", "EndByDate" });
			nCount = Row("Occurrences", new NumericUpDown { Minimum = 1, Maximum = 999 });
			dEnd = Row("End date", new DateTimePicker { Format = DateTimePickerFormat.Short });
			cBHowOften.SelectedIndex = (int)rec.HowOften;
			// One Every box shows the interval of the current pattern; Store writes its value to
			// all three intervals.
			nEvery.Value = Math.Max(1, rec.HowOften == Recurrence.TimeLy.Weekly ? rec.WeekEvery : rec.HowOften == Recurrence.TimeLy.Monthly ? rec.MonthEvery : rec.DayEvery);
			cBWeekdaysOnly.Checked = rec.DayOption;
			nMonthDay.Value = Math.Max(1, Math.Min(31, rec.MonthDay));
			// A date before the picker's MinDate cannot be set on it, so such a value, for example
			// an unset DateTime, is shown as today.
			dStart.Value = rec.RangeStartDate < dStart.MinDate ? DateTime.Today : rec.RangeStartDate;
			cBRange.SelectedIndex = (int)rec.RangeType;
			// Counts are clamped into the box's range of 1 to 999 before being set.
			nCount.Value = Math.Max(1, Math.Min(999, rec.Occurrences));
			dEnd.Value = rec.RangeEndDate < dEnd.MinDate ? DateTime.Today : rec.RangeEndDate;
			AddButton("OK", DialogResult.OK, delegate { Store(); });
			AddButton("Cancel", DialogResult.Cancel, null);
			// This button closes the dialog with DialogResult.No and stores nothing.
			AddButton(Resources.DeleteAllReccuringDuties, DialogResult.No, null);
		}

		void Store() {
			rec.HowOften = (Recurrence.TimeLy)cBHowOften.SelectedIndex;
			rec.DayEvery = rec.WeekEvery = rec.MonthEvery = (int)nEvery.Value;
			rec.DayOption = cBWeekdaysOnly.Checked;
			for (int i = 0; i < 7; i++) rec.WeekDays[i] = days[i].Checked;
			rec.MonthDay = (int)nMonthDay.Value;
			rec.RangeStartDate = dStart.Value.Date;
			rec.RangeType = (Recurrence.Range)cBRange.SelectedIndex;
			rec.Occurrences = (int)nCount.Value;
			rec.RangeEndDate = dEnd.Value.Date;
		}
	}

	/// <summary>
	/// Says the monitor stopped without being asked to; restarts it (OK) after 30 seconds unless
	/// the user cancels.
	/// </summary>
	public class RestartForm : SimpleDialog {
		int left = 30;
		public RestartForm() : base(Resources.MonitorAutoRestarted) {
			Label label = Row(null, new Label { AutoSize = true, Text = Resources.AlarmMonitorAlreadyStopped });
			Timer t = new Timer { Interval = 1000 };
			t.Tick += delegate {
				// The counter is decremented before it is shown, so the first tick shows 29. At 0
				// the timer stops and the dialog closes with OK, as if OK had been pressed.
				label.Text = Resources.AlarmMonitorAlreadyStopped + " (" + --left + Resources._sec + ")";
				if (left <= 0) { t.Stop(); DialogResult = DialogResult.OK; }
			};
			AddButton("OK", DialogResult.OK, null);
			AddButton("Cancel", DialogResult.Cancel, null);
			Load += delegate { t.Start(); };
			// The timer is disposed when the form closes, whichever button ended it.
			FormClosed += delegate { t.Dispose(); };
		}
	}

	/// <summary>
	/// Shows a duty: time, calendar, operators and their kind, filters and group.
	/// </summary>
	public class DutyInfoForm : SimpleDialog {
		public DutyInfoForm(Appointment a) : base(a.Title) {
			Row("Start", new Label { AutoSize = true, Text = a.StartDate.ToString("g") });
			Row("End", new Label { AutoSize = true, Text = a.EndDate.ToString("g") });
			Row(Resources.MainCalendar, new Label { AutoSize = true, Text = a.InCalendar == null ? "" : a.InCalendar.Name });
			for (int i = 0; i < a.OperatorNames.Count; i++)
				Row(Resources.Operators, new Label { AutoSize = true, Text = a.OperatorNames[i] + (i < a.OperatorTypes.Count ? " (" + a.OperatorTypes[i] + ")" : "") });
			Row(Resources.Filters, new Label { AutoSize = true, Text = string.Join(", ", a.FilterNames.ToArray()) });
			Row(Resources.Groups, new Label { AutoSize = true, Text = a.FilterGroupName });
			AddButton("OK", DialogResult.OK, delegate { Close(); });
		}
	}

	/// <summary>
	/// Finds duties whose title or operators contain a text; a double click shows one in the planner.
	/// </summary>
	public class WatchFindForm : SimpleDialog {
		public WatchFindForm(List<Appointment> appointments, MainForm form) : base(Resources.FutureDuties) {
			TextBox tBFind = Row("Find", new TextBox());
			ListBox list = Row(null, new ListBox { Width = 420, Height = 200 });
			// The list is rebuilt on each keystroke. Matching ignores case through ToLower, and an
			// empty text lists nothing.
			tBFind.TextChanged += delegate {
				list.Items.Clear();
				string t = tBFind.Text.Trim().ToLower();
				foreach (Appointment a in appointments)
					if (t.Length > 0 && (a.Title.ToLower().Contains(t) || a.OperatorNames.Exists(n => n.ToLower().Contains(t))))
						list.Items.Add(new WatchItem(a));
			};
			// A double click hands the duty to the main form's SetCalendarDuty.
			list.DoubleClick += delegate { if (list.SelectedItem != null) form.SetCalendarDuty(((WatchItem)list.SelectedItem).Duty); };
			AddButton("OK", DialogResult.OK, delegate { Close(); });
		}

		class WatchItem {
			public Appointment Duty;
			public WatchItem(Appointment a) { Duty = a; }
			/// <summary>
			/// List text: start date and time, the end time alone, then the title and the operator
			/// names.
			/// </summary>
			public override string ToString() { return Duty.StartDate.ToString("g") + " - " + Duty.EndDate.ToString("t") + "  " + Duty.Title + "  " + string.Join(", ", Duty.OperatorNames.ToArray()); }
		}
	}

	/// <summary>
	/// Holds back the alarm messages while an operator's pause lasts.
	/// </summary>
	public class PauseForm : SimpleDialog {
		public int Minuttes;
		public string OperatorName = "";
		public PauseForm() : base("Pause") {
			Label label = Row(null, new Label { AutoSize = true });
			Timer t = new Timer { Interval = 1000 };
			// The end time is only fixed at Load, from Minuttes, so Minuttes and OperatorName must
			// be set before the form is shown.
			DateTime end = DateTime.MaxValue;
			t.Tick += delegate {
				TimeSpan left = end - DateTime.Now;
				label.Text = OperatorName + ": " + left.ToString(@"hh\:mm\:ss");
				// The label shows the time left on each one-second tick; when it reaches zero the
				// timer stops and the form closes with OK.
				if (left <= TimeSpan.Zero) { t.Stop(); DialogResult = DialogResult.OK; }
			};
			Load += delegate { end = DateTime.Now.AddMinutes(Minuttes); t.Start(); };
			FormClosed += delegate { t.Dispose(); };
			AddButton("OK", DialogResult.OK, null);
		}
	}

	/// <summary>
	/// Asks for the password that an action needs; OK only with the right password.
	/// </summary>
	public class RequirePassForm : SimpleDialog {
		/// <summary>
		/// Static, so one password serves every instance.
		/// </summary>
		public static string password = "";
		public Label labelActionDescription;
		TextBox tBPassword;

		public RequirePassForm() : base("Alarm Management System") {
			labelActionDescription = Row(null, new Label { AutoSize = true });
			tBPassword = Row("Password", new TextBox { UseSystemPasswordChar = true });
			// OK has DialogResult.None, so a wrong entry keeps the dialog open with the text
			// selected for retyping; only an exact, case-sensitive match closes it with OK.
			AddButton("OK", DialogResult.None, delegate {
				if (tBPassword.Text == password) DialogResult = DialogResult.OK;
				else { tBPassword.SelectAll(); tBPassword.Focus(); }
			});
			AddButton("Cancel", DialogResult.Cancel, null);
		}
	}

	/// <summary>
	/// Asks for the number and text of a test SMS.
	/// </summary>
	public class SmsTestForm : SimpleDialog {
		ComboBox cBPhone;
		TextBox tBMessage;
		public SmsTestForm(List<Operator> operators) : base(Resources.SMSTest) {
			// The combo is left editable, so Phone returns either a listed number or one typed in;
			// only operators with a phone number are listed.
			cBPhone = Row("Phone", new ComboBox());
			foreach (Operator o in operators) if (o.PhoneNumber.Length > 0) cBPhone.Items.Add(o.PhoneNumber);
			// The message box starts with the same resource text as the title.
			tBMessage = Row("Text", new TextBox { Multiline = true, Height = 60, Text = Resources.SMSTest });
			AddButton("OK", DialogResult.OK, null);
			AddButton("Cancel", DialogResult.Cancel, null);
		}
		public string Message { get { return tBMessage.Text; } }
		public string Phone { get { return cBPhone.Text; } }
	}
}
