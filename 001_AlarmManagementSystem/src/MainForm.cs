/*
 * Runs the main window: a ribbon form that hosts a day-view calendar of duty appointments, a
 * taskbar popup notifier and grids for the alarm tabs. The constructor takes the shared
 * appointment, operator, filter, calendar and special-date collections from AMSConfig. It fills
 * the half-hour time combos and reads license modules from shared memory. Then, depending on
 * registry settings, it loads the last file, switches to calendar-only mode or activates the
 * engine. buttonCreatePlan_Click turns the picker and combo values into appointments in
 * AMSAppointments. dayView1_ResolveAppointments expands those into the pieces the day view draws,
 * splitting appointments that cross midnight and repeating recurring ones, then narrows them by
 * the selected calendar and the checked operator filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Resources;
using System.Windows.Forms;

using Xml = System.Xml;
using Microsoft.Win32;
using Calendar;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using AlarmManagementSystem.Properties;

namespace AlarmManagementSystem {
	public partial class MainForm : Office2007RibbonForm {
		public Point mousePoint = new Point(0 , 0);
		public MainForm() {
			InitializeComponent();

			taskbarNotifier = new TaskbarNotifier();
			taskbarNotifier.SetBackgroundBitmap(Resources.notifierSkin , Color.FromArgb(255 , 0 , 255));
			// The same colour key goes with the background skin and the close bitmap, and the
			// close button is drawn at (184, 9) on that skin.
			taskbarNotifier.SetCloseBitmap(Resources.notifierClose , Color.FromArgb(255 , 0 , 255) , new Point(184 , 9));
			taskbarNotifier.TitleRectangle = new Rectangle(34 , 3 , 180 , 20);
			taskbarNotifier.ContentRectangle = new Rectangle(10 , 22 , 191 , 80);
			taskbarNotifier.NormalTitleFont = new Font("Segoe UI" , 7 , FontStyle.Bold);
			taskbarNotifier.NormalTitleColor = Color.Black;
			taskbarNotifier.NormalContentFont = new Font("Segoe UI" , 8.25f , FontStyle.Regular);
			taskbarNotifier.HoverContentFont = new Font("Segoe UI" , 8.25f , FontStyle.Regular);
			taskbarNotifier.HoverContentColor = Color.Blue;
			taskbarNotifier.HoverTitleFont = new Font("Segoe UI" , 7 , FontStyle.Bold);
			taskbarNotifier.TitleClick += new EventHandler(NotifierTitleClick);
			taskbarNotifier.ContentClick += new EventHandler(NotifierContentClick);
			taskbarNotifier.CloseClick += new EventHandler(NotifierCloseClick);

			dataGridViewOpcAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
			dataGridViewSmsAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
			dataGridAlarms.Dock = DockStyle.Fill;
			dayView1.Dock = DockStyle.Fill;

			// Runs the tab handler once with null arguments to apply the initial tab state, so
			// that handler must not rely on sender or args.
			tabStrip1_SelectedTabChanged(null , null);

			AMSMainForm = this;

			// LocalAppointment is the template that buttonCreatePlan_Click copies for each new
			// plan, and dayView1_SelectionChanged keeps its start and end in step with the
			// selection.
			LocalAppointment = new global::Calendar.Appointment();
			LocalAppointment.Title = Resources.NewDuty;
			DayAppointments = new List<Appointment>();

			updateRecentFileList();

			AMSLog = Program.Log;
			AMSAppointments = AMSConfig.AMSAppointments;
			AMSOperators = AMSConfig.AMSOperators;
			AMSFilters = AMSConfig.AMSFilters;
			AMSFilterGroups = AMSConfig.AMSFilterGroups;
			AMSCalendars = AMSConfig.AmsCalendars;
			AMSCalendarSets = AMSConfig.AmsCalendarSetups;
			IGSS_Servers = AMSConfig.IgssServers;
			AMSSpecialDates = AMSConfig.SpecialDates;
			SetThemeColor(AMSConfig.ColScheme);

			dayView1.StartDate = DateTime.Now;
			updateDaterangeLabel();

			AMSEngine = new Engine(this);
			AMSEngine.TheAlarms = AMSAlarms;

			dayView1.NewAppointment += new NewAppointmentEventHandler(dayView1_NewAppointment);
			dayView1.ResolveAppointments += new ResolveAppointmentsEventHandler(dayView1_ResolveAppointments);

			DateTime d = System.DateTime.Today;
			DateTime dtt = new DateTime(d.Ticks);
			// After 47 rounds the start list holds 00:00 to 23:00 and the end list 00:30 to 23:30,
			// and dtt is at 23:30; Substring(0, 5) cuts the "hh:mm:ss" TimeSpan text to "hh:mm".
			for (int i = 0; i < 47; i++) {
				comboBoxStartHour.Items.Add(dtt.TimeOfDay.ToString().Substring(0 , 5));
				dtt = dtt.AddMinutes(30);
				comboBoxEndHour.Items.Add(dtt.TimeOfDay.ToString().Substring(0 , 5));
			}
			comboBoxStartHour.Items.Add(dtt.TimeOfDay.ToString().Substring(0 , 5));
			// Adding 29 rather than 30 minutes gives 23:59 as the last end entry, so no choice
			// wraps to the next day; both lists end up with 48 entries.
			dtt = dtt.AddMinutes(29);
			comboBoxEndHour.Items.Add(dtt.TimeOfDay.ToString().Substring(0 , 5));
			comboBoxStartHour.Text = "00:00";
			comboBoxEndHour.Text = "06:00";

			isNetworkUp = NetworkInterface.GetIsNetworkAvailable();
			ShowStatus(isNetworkUp);
			NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);

			// Default license values; any field the try block below does not reach keeps these.
			Configuration.isDemo = false;
			Configuration.licenseIGSSs = 100;
			Configuration.licenseSMSs = false;
			Configuration.licenseOPCs = 0;

			try {
				win32.AttachSharedMemoryRo(this.Handle);
				// SMS counts as licensed when the module count is above zero, while the OPC count
				// is kept as a number.
				Configuration.licenseSMSs = (win32.getAMSmodule(Option.SMS) > 0);
				Configuration.licenseOPCs = win32.getAMSmodule(Option.OPC);
				Configuration.isDistributedDriver = win32.IsDistributedDriver();
				Configuration.isBackupModeActive = win32.StartAsSingleUserBackup();
				win32.DetachSharedMemory();

			} catch (Exception e) {
				addLogEntry(Resources.LicenseNotFound + ":" + e.Message);
				AMSLog.logException(1 , e , "License failed to load");
				MessageBoxEx.Show(Resources.UnableToFindLicense + "\n" + Resources.PleaseContact7T , Resources.LicenseNotFound , MessageBoxButtons.OK , MessageBoxIcon.Error);
			}

			CalendarMode = global::AlarmManagementSystem.Configuration.getRegistryCalendarMode();
			// Auto-load runs only when the registry flag is on and recent-file slot 1 holds a
			// path; it reuses the first recent-file menu handler.
			if(
				global::AlarmManagementSystem.Configuration.getRegistryAutoLoad()
				 && AMSConfig.getRegistryFilePath(1).Length > 0
			) {
				buttonItemFile1_Click(null , null);
			}

			// A calendar mode of 1 or more shows the calendar only and skips engine activation;
			// otherwise the log settings are applied here unless auto-start activates the engine.
			if(CalendarMode>=1) {
				setCalendarOnly();
			} else {
				if(global::AlarmManagementSystem.Configuration.getRegistryAutoStart()) {
					buttonItemActivate_Click(null , null);
				} else {
					AMSLog.LogLevel = (int)AMSConfig.LoggingLevel;
					AMSLog.LogSizeKb = AMSConfig.MaxFileSize;
					// The log file name gets a yyyy-MM-dd date prefix and an underscore before the
					// configured name.
					AMSLog.FileName = DateTime.Now.ToString("yyyy-MM-dd") + "_" + AMSConfig.FileName;
				}
			}

			if(Configuration.isDistributedDriver) {
				if(!Configuration.getRegistryActiveSub()) {
					addLogEntry(Resources.NoteBackup);
					AMSLog.logEvent(1 , "AMS is in Single User Backup mode - Alarms will only be distributed when the main server is down.");
				}
				string title = "";
				// Strips the extension for the caption, e.g. "Plant.ams" gives "Plant"; a file
				// without ".ams" leaves the title empty, so the caption starts with " - ".
				if(AMSConfig.CurrentFile.EndsWith(".ams")) {
					title = AMSConfig.CurrentFile.Substring(0 , AMSConfig.CurrentFile.IndexOf(".ams"));
				}
				if(Configuration.isBackupModeActive) {
					modeToTitle = " " + AlarmManagementSystem.Properties.Resources.BackupModeActive;
				} else {
					modeToTitle = " " + AlarmManagementSystem.Properties.Resources.BackupMode;
				}
				Text = title + " - " + Resources.AMS_title + modeToTitle;
			}
			Program.Log.logEvent(0 , "Distributed driver done");
			if(AlarmManagementSystem.Configuration.licenseOPCs == 0) {
				tabItemOpcAlarms.Visible = false;
			}
			if(!Configuration.licenseSMSs) {
				tabItemSmsAlarms.Visible = false;
				// Without an SMS license the verified sender list is switched on.
				AMSConfig.UseVerifiedSenderList = true;
			}
			// Reruns the tab handler after tab visibility changes so the selection matches the
			// tabs that are still shown.
			tabControl1_SelectedTabChanged(null , null);
		Configuration.dutyToolTip = Configuration.getRegistryDutyTooltip();

			RegistryKey qatkey = Registry.CurrentUser
   .OpenSubKey(@"Software\dalroRa\" + Application.ProductName + @"\v" + Application.ProductVersion.Substring(0 , 1) + ".00.00\\AMS\\Settings");
			// If the key is missing, the ribbon keeps its default quick-access toolbar; the
			// finally block closes the key even if reading or applying the layout throws.
			if(qatkey != null) {
				try {
					string qatLayoutInformation = qatkey.GetValue("RibbonLayoutQAT" , "").ToString();
					if(qatLayoutInformation != "" && qatLayoutInformation!=null ) {
						ribbonCalendar.QatLayout = qatLayoutInformation;
					}
				} finally {
					qatkey.Close();
				}
			}

			updateCalendarFilter();
			setLanguageStrings();
		}
		/// <summary>
		/// Copies localized resource strings into the ribbon's built-in texts for minimize/maximize
		/// and the quick-access toolbar menus and dialog.
		/// </summary>
		private void setLanguageStrings() {
			ribbonCalendar.SystemText.MaximizeRibbonText = Resources.MaximizeRibbonText;
			ribbonCalendar.SystemText.MinimizeRibbonText = Resources.MinimizeRibbonText;
			ribbonCalendar.SystemText.QatAddItemText = Resources.QatAddItemText;
			ribbonCalendar.SystemText.QatCustomizeText = Resources.QatCustomizeText;
			ribbonCalendar.SystemText.QatDialogAddButton = Resources.QatDialogAddButton;
			ribbonCalendar.SystemText.QatDialogCancelButton = Resources.QatDialogCancelButton;
			ribbonCalendar.SystemText.QatDialogCaption = Resources.QatDialogCaption;
			ribbonCalendar.SystemText.QatDialogCategoriesLabel = Resources.QatDialogCategoriesLabel;
			ribbonCalendar.SystemText.QatDialogOkButton = Resources.QatDialogOkButton;
			ribbonCalendar.SystemText.QatDialogPlacementCheckbox = Resources.QatDialogPlacementCheckbox;
			ribbonCalendar.SystemText.QatDialogRemoveButton = Resources.QatDialogRemoveButton;
			ribbonCalendar.SystemText.QatPlaceAboveRibbonText = Resources.QatPlaceAboveRibbonText;
			ribbonCalendar.SystemText.QatPlaceBelowRibbonText = Resources.QatPlaceBelowRibbonText;
			ribbonCalendar.SystemText.QatRemoveItemText = Resources.QatRemoveItemText;
		}
		private void comboBoxDaysViewed_SelectedIndexChanged(object sender , EventArgs e) {

		}
		private void updateDaterangeLabel() {
			// The selected appointment is saved and put back around the picker update, so it is
			// the same after the update as before.
			Appointment tmpAps = dayView1.SelectedAppointment;
			dateTimePickerCalendarDate.Value = dayView1.StartDate;
			dayView1.SelectedAppointment = tmpAps;
			string s = "";
			DateTime endDay = dayView1.StartDate;
			endDay=new DateTime(endDay.Ticks);
			// The last shown day is DaysToShow - 1 days after the start, at the same time of day,
			// so a one-day view compares equal to the start.
			endDay = endDay.AddDays(dayView1.DaysToShow - 1);
			// Only the parts that differ from the end day are added: for a view from the 30th of
			// one month to the 1st of the next, the text is " 30. <month> - 1. <next month>
			// <year>".
			if(!dayView1.StartDate.Equals(endDay)) {
				s = dayView1.StartDate.ToString(" d.");
			}
			if(!dayView1.StartDate.Month.Equals(endDay.Month)) {
				s += " " + dayView1.StartDate.ToString("MMMM");
			}
			if(!dayView1.StartDate.Year.Equals(endDay.Year)) {
				s += " " + dayView1.StartDate.Year.ToString();
			}
			if(s.Length > 0) {
				s += " -";
			}
			labelCalendarDayRange.Text = s +
				endDay.ToString(" d.") +
				" " +
				endDay.ToString("MMMM") +
				" " +
				endDay.Year.ToString();
		}
		void MenuInsertAppontment_Click(object sender , EventArgs e) {
			// The sender's string form is matched against appointment titles, and the first match
			// wins.
			string title = sender.ToString();
			Calendar.Appointment tmpClip = null;
			//find ClipAppointment (copy from)
			foreach(Calendar.Appointment appo in AMSAppointments) {
				if(appo.Title == title) {
					tmpClip = appo;
					break;
				}
			}
			if(tmpClip != null) {
				// ClipAppointment is swapped out only for the paste and then restored, so the
				// user's own copied appointment survives; if no title matches, nothing happens.
				Appointment oldClip = ClipAppointment;
				ClipAppointment = tmpClip; //copy the new appointment
				buttonPaste_Click(null , null);
				ClipAppointment = oldClip;
			}
		}
		private void buttonCreatePlan_Click(object sender , EventArgs e) {
			// Plans are created only while no appointment is selected; otherwise only the dirty
			// flag and the refresh below run.
			if(dayView1.SelectedAppointment == null) {
				string ts = comboBoxStartHour.Text;
				string te = comboBoxEndHour.Text;
				// The combo text must be in "hh:mm" form: characters 0-1 give the hours and 3-4
				// the minutes, so "06:30" gives 6 h 30 min.
				TimeSpan TS = new TimeSpan(int.Parse(ts.Substring(0 , 2)),int.Parse( ts.Substring(3 , 2)) ,0);
				TimeSpan TE = new TimeSpan(int.Parse(te.Substring(0, 2)) ,int.Parse (te.Substring(3, 2)) , 0);
				// Case one: the same start and end day with the end time later gives one plain
				// appointment on that day.
				if(dateTimePickerStart.Value.Date == dateTimePickerEnd.Value.Date && TE > TS) {
					Appointment TA = new Calendar.Appointment(LocalAppointment); //	new Appo
					TA.StartDate = dateTimePickerStart.Value.Date.Add(TS);
					TA.EndDate = dateTimePickerStart.Value.Date.Add(TE);
					dayView1.SelectedAppointment = TA;
					if(textBoxPlanName.ControlText.Length > 0) {
						TA.Title = textBoxPlanName.ControlText;
					} else {
						TA.Title = Resources.NewDuty;
					}
					TA.InCalendar = getCurrentPeriod();
					if(AMSConfig.CycleAlarms > 0) {
						TA.CycleAlarms = true;
					}
					AMSAppointments.Add(TA);
				} else {
					// Case two: an end date on the next day gives one overnight appointment.
					if(dateTimePickerEnd.Value.Date == dateTimePickerStart.Value.Date.AddDays(1)) {
						Appointment TA = new Calendar.Appointment(LocalAppointment); //	new Appo
						TA.StartDate = dateTimePickerStart.Value.Date.Add(TS);
						TA.EndDate = dateTimePickerEnd.Value.Date.Add(TE);

						// Caps the length at 24 hours: 22:00 to 23:00 the next day is 25 h, so the
						// end becomes 22:00 the next day.
						if(TA.EndDate - TA.StartDate > TimeSpan.FromHours(24)) {
							TA.EndDate = TA.StartDate.AddDays(1);
						}
						dayView1.SelectedAppointment = TA;
						if(textBoxPlanName.ControlText.Length > 0) {
							TA.Title = textBoxPlanName.ControlText;
						} else {
							TA.Title = Resources.NewDuty;
						}
						TA.InCalendar = getCurrentPeriod();
						if(AMSConfig.CycleAlarms > 0) {
							TA.CycleAlarms = true;
						}
						AMSAppointments.Add(TA);
					} else {
						// Case three: a later end date gives a daily recurrence. The base
						// appointment spans the whole first day (00:00-23:59), and the chosen
						// times are stored as the range start and end times, which
						// dayView1_ResolveAppointments uses to trim the first and last day.
						if(dateTimePickerEnd.Value.Date > dateTimePickerStart.Value.Date) {
							Appointment TA = new Calendar.Appointment(LocalAppointment); //	new Appo
							TA.StartDate = dateTimePickerStart.Value.Date;
							TA.EndDate = dateTimePickerStart.Value.Date.AddHours(23).AddMinutes(59);
							TA.m_Recurrence = new Recurrence(TA.StartDate);
							TA.m_Recurrence.DayEvery = 1;
							TA.m_Recurrence.DayOption = false;
							TA.m_Recurrence.HowOften = Recurrence.TimeLy.Daily;
							TA.m_Recurrence.RangeType = Recurrence.Range.EndByDate;
							TA.m_Recurrence.DayEvery = 1;
							TA.m_Recurrence.RangeStartDate = TA.StartDate.Date;
							TA.m_Recurrence.RangeStartTime = TS;
							TA.m_Recurrence.RangeEndDate = dateTimePickerEnd.Value.Date;
							TA.m_Recurrence.RangeEndTime = TE;
							dayView1.SelectedAppointment = TA;
							if(textBoxPlanName.ControlText.Length > 0) {
								TA.Title = textBoxPlanName.ControlText;
							} else {
								TA.Title = Resources.NewDuty;
							}
							TA.InCalendar = getCurrentPeriod();
							if(AMSConfig.CycleAlarms > 0) {
								TA.CycleAlarms = true;
							}
							AMSAppointments.Add(TA);
						}
					}
				}
				// Once a plan exists, the recurrence button is enabled; the operator and filter
				// buttons are enabled only when something exists to assign.
				buttonRecurrence.Enabled = true;
				if(AMSOperators.Count > 0) {
					buttonAddOperator.Enabled = true;
				}
				if(AMSFilters.Count > 0) {
					buttonAddFilter.Enabled = true;
				}
				dayView1.ContextMenuStrip = contextMenuSeleted;
			}
			Configuration.isDirty = true;
			updateButtonItems();
			dayView1.Invalidate();
		}
		#region functions for night view mode
		/// <summary>
		/// OnHour callback - called when a new appointment is created in the calendar
		/// </summary>
		private void dayView1_NewAppointment(object sender , NewAppointmentEventArgs args) {
			// The new appointment has only start, end and title from the view; calendar, operators
			// and recurrence stay at their defaults.
			Calendar.Appointment newAppointment = new Calendar.Appointment();
			newAppointment.StartDate = args.StartDate;
			newAppointment.EndDate = args.EndDate;
			newAppointment.Title = args.Title;

			AMSAppointments.Add(newAppointment);
		}

		/// <summary>
		/// OnHour callback - Called when the controls wants to know which appointments to draw.
		/// </summary>
		private void dayView1_ResolveAppointments(object sender , ResolveAppointmentsEventArgs args) {
			// calendarItems gathers the pieces in the visible range, tmpCalendarItems keeps those
			// in the chosen calendar, and stripedCalendarItems keeps those that pass the operator
			// filter.
			List<Calendar.Appointment> calendarItems = new List<Calendar.Appointment>();
			List<Calendar.Appointment> tmpCalendarItems = new List<Calendar.Appointment>();
			List<Calendar.Appointment> stripedCalendarItems = new List<Calendar.Appointment>();
			List<DateTime> RecCalcs = new List<DateTime>();
			bool handled = false;

			foreach(Calendar.Appointment appointment in AMSAppointments) {
				handled = false;
				// An appointment that ends on the day after its start is drawn as two pieces: the
				// first ends at 23:59 (1439 minutes) on the start day, and the second starts at
				// midnight of the end day. AppointmentDaddy links the second piece to the first
				// and the first to the original.
				if(appointment.StartDate.Date.AddDays(1) == appointment.EndDate.Date) {
					Calendar.Appointment dualFirstApp = new Calendar.Appointment(appointment);
					Calendar.Appointment dualSecondApp = new Calendar.Appointment(appointment);
					dualFirstApp.EndDate = appointment.StartDate.Date.AddMinutes(1439);
					dualFirstApp.AppointmentDaddy = appointment;
					dualSecondApp.StartDate = appointment.EndDate.Date;
					dualSecondApp.AppointmentDaddy = dualFirstApp;
					if(dualFirstApp.StartDate >= args.StartDate && dualFirstApp.StartDate <= args.EndDate) {
						calendarItems.Add(dualFirstApp);
					}
					if(dualSecondApp.StartDate >= args.StartDate && dualSecondApp.StartDate <= args.EndDate) {
						calendarItems.Add(dualSecondApp);
					}
					handled = true;
					if(appointment.m_Recurrence != null) {
						// The window is moved back one day so that an occurrence starting the day
						// before the visible range still gives its after-midnight piece. The range
						// start date is skipped because the split pieces above already cover it.
						RecCalcs = RecurrenceCore.CalculateDatesInInterval(appointment.m_Recurrence , args.StartDate.AddDays(-1) , args.EndDate.AddDays(-1));
						foreach(DateTime recDate in RecCalcs) {
							if(!IsDateSpecialInCalendar(recDate.Date , appointment.InCalendar) && recDate.Date != appointment.m_Recurrence.RangeStartDate) {
								Calendar.Appointment AptToday = new Calendar.Appointment(dualFirstApp);
								AptToday.AppointmentDaddy = appointment;
								AptToday.Locked = true;
								// Occurrence times are rebuilt from hour and minute only, and each
								// piece is kept only if it starts in range and has positive
								// length.
								AptToday.StartDate = recDate.Date.AddHours(dualFirstApp.StartDate.Hour).AddMinutes(dualFirstApp.StartDate.Minute);
								AptToday.EndDate = recDate.Date.AddHours(dualFirstApp.EndDate.Hour).AddMinutes(dualFirstApp.EndDate.Minute);
								if(AptToday.StartDate >= args.StartDate && AptToday.StartDate <= args.EndDate && AptToday.StartDate < AptToday.EndDate) {
									calendarItems.Add(AptToday);
								}
								Calendar.Appointment AptTomorrow = new Calendar.Appointment(dualSecondApp);
								AptTomorrow.AppointmentDaddy = AptToday;
								AptTomorrow.Locked = true;
								// The second piece of each occurrence goes on the following day.
								AptTomorrow.StartDate = recDate.Date.AddHours(dualSecondApp.StartDate.Hour).AddMinutes(dualSecondApp.StartDate.Minute).AddDays(1);
								AptTomorrow.EndDate = recDate.Date.AddHours(dualSecondApp.EndDate.Hour).AddMinutes(dualSecondApp.EndDate.Minute).AddDays(1);
								if(AptTomorrow.StartDate >= args.StartDate && AptTomorrow.StartDate <= args.EndDate && AptTomorrow.StartDate < AptTomorrow.EndDate) {
									calendarItems.Add(AptTomorrow);
								}
							}
						}
					}
				} else if(appointment.StartDate >= args.StartDate && appointment.StartDate <= args.EndDate) {
					if(appointment.m_Recurrence == null) {
						calendarItems.Add(appointment);
					} else if(appointment.m_Recurrence.RangeType == Recurrence.Range.EndByDate && appointment.m_Recurrence.RangeStartTime != TimeSpan.MinValue && appointment.m_Recurrence.RangeStartTime != TimeSpan.Zero) {
						if(!IsDateSpecialInCalendar(appointment.StartDate , appointment.InCalendar)) {
							Calendar.Appointment cloneApp = new Calendar.Appointment(appointment);
							cloneApp.StartDate = cloneApp.StartDate.Date.AddTicks(appointment.m_Recurrence.RangeStartTime.Ticks);
							cloneApp.AppointmentDaddy = appointment;
							cloneApp.Locked = true;
							if(cloneApp.StartDate < cloneApp.EndDate) {
								calendarItems.Add(cloneApp);
							}
						}
					} else {
						calendarItems.Add(appointment);
					}
				} //appointment.StartDate>=args.StartDate && appointment.StartDate<=args.EndDate
				if(appointment.m_Recurrence != null && !handled) {
					// For recurrences that were not split, occurrences are computed up to one day
					// before the range end, and the range start date is skipped because the base
					// appointment is handled above.
					RecCalcs = RecurrenceCore.CalculateDatesInInterval(appointment.m_Recurrence , args.StartDate , args.EndDate.AddDays(-1));
					foreach(DateTime recDate in RecCalcs) {
						if(recDate.Date != appointment.m_Recurrence.RangeStartDate) {
							Calendar.Appointment recItem = new Calendar.Appointment(appointment);
							recItem.AppointmentDaddy = appointment;
							recItem.Locked = true;
							recItem.StartDate = recDate.Date.AddHours(appointment.StartDate.Hour).AddMinutes(appointment.StartDate.Minute);
							// On the last day of an EndByDate range the occurrence ends at the
							// range end time; e.g. 06:00 gives 00:00-06:00 on that day.
							if(recItem.m_Recurrence.RangeType == Recurrence.Range.EndByDate && recItem.m_Recurrence.RangeEndDate == recDate.Date && recItem.m_Recurrence.RangeEndTime != TimeSpan.Zero) {
								recItem.EndDate = recDate.Date.AddTicks(recItem.m_Recurrence.RangeEndTime.Ticks);
							} else {
								recItem.EndDate = recDate.Date.AddHours(appointment.EndDate.Hour).AddMinutes(appointment.EndDate.Minute);
							}
							if(!IsDateSpecialInCalendar(recItem.StartDate , recItem.InCalendar) && recItem.StartDate >= args.StartDate && recItem.StartDate <= args.EndDate && recItem.StartDate < recItem.EndDate) {
								calendarItems.Add(recItem);
							}
						}
					}
				}
			} //foreach
			Period p = null;
			// Only a ComboItem carries a Period in its Tag; any other selection leaves p null.
			if(cBCalendars.SelectedItem != null && cBCalendars.SelectedItem.GetType() == typeof(ComboItem)) {
				p = (Period)((ComboItem)cBCalendars.SelectedItem).Tag;
			}
			foreach(Calendar.Appointment a in calendarItems) {
				// With a calendar chosen, only its appointments stay. With none chosen (p null),
				// appointments with no calendar match directly, and those in active calendars are
				// added too.
				if(a.InCalendar == p) {
					tmpCalendarItems.Add(a);
				} else {
					if(p == null && a.InCalendar != null && a.InCalendar.Active) {
						tmpCalendarItems.Add(a);
					}
				}
			}

			// "View all" skips the operator filter.
			if(buttonViewAllDuties.Checked) {
				args.Appointments = tmpCalendarItems;
				return;
			}
			// "View none" keeps only appointments without operators.
			if(buttonViewNone.Checked) {
				foreach(Calendar.Appointment tmpApts in tmpCalendarItems) {
					if(tmpApts.Operators.Count == 0) {
						stripedCalendarItems.Add(tmpApts);
					}
				}
			} else {
				List<string> filtersAndFilterGroup = new List<string>();
				foreach(ListViewItem elem in listViewCalendarFilter.CheckedItems) {
					filtersAndFilterGroup.Add(elem.Text);
				}

				foreach(Calendar.Appointment tmpApts in tmpCalendarItems) { // loop through all appointments for now
					// The first filter list item stands for unassigned appointments, so the list
					// must have at least one item; its check mark decides whether appointments
					// without operators are shown.
					if(tmpApts.Operators.Count == 0 && listViewCalendarFilter.Items[0].Checked) {
						stripedCalendarItems.Add(tmpApts);
					} else {
						// Both breaks stop at the first checked name that matches one of the
						// appointment's operators, so each appointment is added at most once.
						foreach(string s in filtersAndFilterGroup) {
							bool isAdded = false;
							foreach(Calendar.Operator op in tmpApts.Operators) { // loop through all appointments assigned operators for now
								if(op.Name == s) { // to make sure not to add same appointment twice
									stripedCalendarItems.Add(tmpApts);
									isAdded = true;
									break;
								}
							}
							if(isAdded) {
								break;
							}
						}
					}
				}
			}
			args.Appointments = stripedCalendarItems;
		}
		/// <summary>
		/// Matches a special day on the same date in any calendar.
		/// </summary>
		bool IsDateSpecial(DateTime d) {
			foreach(SpecialDay sd in AMSSpecialDates) {
				if(sd.SpecialDate == d.Date) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Needs both the date and the calendar to match; a null period matches only special days
		/// that have no calendar.
		/// </summary>
		bool IsDateSpecialInCalendar(DateTime d , Period period) {
			foreach(SpecialDay sd in AMSSpecialDates) {
				if(sd.SpecialDate == d.Date && sd.InCalendar == period) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// OnHour callback - time selection changed.
		/// </summary>
		private void dayView1_SelectionChanged(object sender , EventArgs e) {
			// The plan fields follow the selection only while no appointment is selected, and only
			// for a selection whose start hour is not later than its end hour or that spans more
			// than one date.
			if(dayView1.SelectedAppointment == null) {
				if(dayView1.SelectionStart.Hour <= dayView1.SelectionEnd.Hour || dayView1.SelectionStart.Date < dayView1.SelectionEnd.Date) {
					textBoxPlanName.ControlText = LocalAppointment.Title;
					// The pickers are set only when the selection start lies strictly inside their
					// allowed range, because DateTimePicker.Value throws for values outside
					// MinDate and MaxDate.
					if(dateTimePickerStart.MinDate < dayView1.SelectionStart && dateTimePickerStart.MaxDate > dayView1.SelectionStart) {
						dateTimePickerStart.Value = dayView1.SelectionStart;
						dateTimePickerEnd.Value = dayView1.SelectionEnd;
					}
					LocalAppointment.StartDate = dayView1.SelectionStart;
					LocalAppointment.EndDate = dayView1.SelectionEnd;
					comboBoxStartHour.Text = dayView1.SelectionStart.TimeOfDay.ToString().Substring(0 , 5);
					comboBoxEndHour.Text = dayView1.SelectionEnd.TimeOfDay.ToString().Substring(0 , 5);

					// The lock, pause and cycle toggles are cleared so a new plan starts from a
					// fresh state.
					buttonLock.Checked = false;
					buttonPause.Checked = false;
					buttonCycleAlarms.Checked = false;
				}
			}
		}
		#endregion functions for night view mode
	}
}
