/*
 * Handles the calendar and messaging side of the main form: copying and pasting one day's
 * appointments in the day view, building the text of the calendar-list, command-list,
 * operator-duty and daily-status SMS replies, toggling or switching calendars, and raising or
 * refreshing the alarm record that stands for a lost server connection. Methods that other threads
 * may call check InvokeRequired and re-post themselves to the UI thread with BeginInvoke before
 * they touch controls or shared lists. Calendar changes flow through updateCalendarObjects, a day
 * view repaint and saveCurrentConfiguration, which rewrites the configuration XML with the file
 * watcher paused. The copy and paste handlers share DayAppointments, and AMSAppointments,
 * AMSCalendars and AMSAlarms are the form-wide lists these methods read and change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calendar;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using AlarmManagementSystem.Properties;

namespace AlarmManagementSystem
{
    public partial class MainForm : Office2007RibbonForm
    {
        /// <summary>
        /// Fills DayAppointments with each appointment of the current period that occurs on the
        /// selected appointment's day. Nothing happens when no appointment is selected, so an
        /// earlier copied set is kept.
        /// </summary>
        private void CopyDayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                // Cleared first, so a new copy replaces an earlier one instead of adding to it.
                DayAppointments.Clear();
                DateTime date = dayView1.SelectedAppointment.StartDate.Date;

                Period currentPeriod = getCurrentPeriod();

                foreach (Appointment appointment in AMSAppointments)
                {
                    if (appointment.InCalendar == currentPeriod)
                    {
                        // One-off appointments match on their start date only, so one that starts
                        // the day before and runs into this day is not copied.
                        if (appointment.StartDate.Date == date.Date && appointment.m_Recurrence == null)
                        {
                            DayAppointments.Add(appointment);
                        }
                        else if (appointment.m_Recurrence != null)
                        {
                            // Occurrences are computed over a window from the day before to the
                            // day after the target date and then filtered to that exact date. The
                            // break adds each recurring appointment once, even if it yields
                            // several occurrences that day.
                            List<DateTime> occurrences = RecurrenceCore.CalculateDatesInInterval(appointment.m_Recurrence, date.AddDays(-1), date.AddDays(1));
                            foreach (DateTime occurrence in occurrences)
                            {
                                if (occurrence.Date == date.Date)
                                {
                                    DayAppointments.Add(appointment);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends a copy of each copied appointment to the day where the day view selection
        /// starts, in the current period, keeping its time of day. DayAppointments itself is left
        /// unchanged, so the same set can be pasted onto several days.
        /// </summary>
        private void pasteDayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime date = dayView1.SelectionStart.Date;

            foreach (Appointment appointment in DayAppointments)
            {
                Appointment item = new Appointment(appointment);

                if (appointment.m_Recurrence == null)
                {
                    item.InCalendar = getCurrentPeriod();
                    // Shifts by whole days: adding the tick difference between the target midnight
                    // and the start's own midnight keeps the clock time. For example, a duty from
                    // 22:00 on the 3rd to 06:00 on the 4th, pasted on the 10th, gets a start of
                    // 22:00 on the 10th.
                    item.StartDate = item.StartDate.AddTicks(date.Ticks - item.StartDate.Date.Ticks);
                    // Moving the end onto the target day drops the original day span, so the
                    // number of days between the original start and end dates is added back next;
                    // in the example the end becomes 06:00 on the 11th.
                    item.EndDate = item.EndDate.AddTicks(date.Ticks - item.EndDate.Date.Ticks);
                    item.EndDate = item.EndDate.AddDays(appointment.EndDate.Date.Subtract(appointment.StartDate.Date).Days);

                    AMSAppointments.Add(item);
                }
                else
                {
                    item.InCalendar = getCurrentPeriod();
                    item.StartDate = item.StartDate.AddTicks(date.Ticks - item.StartDate.Date.Ticks);
                    // Unlike the one-off branch, no day span is added back to the end here.
                    item.EndDate = item.EndDate.AddTicks(date.Ticks - item.EndDate.Date.Ticks);

                    // The recurrence range keeps its length: the old end-minus-start ticks are
                    // added to the new start date, so a 14-day range pasted onto the 10th now ends
                    // on the 24th. This must run before the next line overwrites RangeStartDate,
                    // which it reads.
                    item.m_Recurrence.RangeEndDate = item.StartDate.Date.AddTicks(item.m_Recurrence.RangeEndDate.Ticks - item.m_Recurrence.RangeStartDate.Ticks);

                    item.m_Recurrence.RangeStartDate = item.StartDate.Date;

                    AMSAppointments.Add(item);
                }
            }

            // Marks the configuration as changed and repaints, so the pasted items appear.
            Configuration.isDirty = true;
            dayView1.Invalidate();
        }

        /// <summary>
        /// Opens the recurrence editor for a recurring appointment unless CalendarMode is 3.
        /// Otherwise it shows a DutyInfoForm for the selected appointment as a modeless window.
        /// </summary>
        private void dayView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                if (dayView1.SelectedAppointment.m_Recurrence != null && CalendarMode != 3)
                {
                    buttonRecurrence_Click(null, null);
                }
                else
                {
                    DutyInfoForm dutyInfoForm = new DutyInfoForm(dayView1.SelectedAppointment);
                    dutyInfoForm.Show();
                }
            }
        }

        /// <summary>
        /// Builds the calendar-list reply: a header line, then one line per calendar in list order
        /// as active:name. Convert.ToInt16 turns the bool into 1 or 0, giving lines such as
        /// "1:Weekend". With no calendars, the no-calendars text follows the header instead of the
        /// end text.
        /// </summary>
        public string generateCalendarSms()
        {
            string str = Resources.SMSCalendarHead + "\n";

            if (this.AMSCalendars != null && this.AMSCalendars.Count > 0)
            {
                foreach (Period period in this.AMSCalendars)
                {
                    str = str + Convert.ToInt16(period.Active) + ":" + period.SmsName.Trim() + "\n";
                }
                return (str + Resources.SMSCalendarEnd);
            }

            return (str + Resources.SMSNoCalendars);
        }

        /// <summary>
        /// Lists each configured SMS command on its own line, appending " #" to those whose
        /// UseSetValue is false. Unlike the calendar list, no closing text is added when commands
        /// exist.
        /// </summary>
        public string generateCommandsSms()
        {
            string str = Resources.Commands + ":\n";
            if (this.AMSConfig.AmsSmsCommands != null && this.AMSConfig.AmsSmsCommands.Count > 0)
            {
                foreach (SmsCommand command in AMSConfig.AmsSmsCommands)
                {
                    if (command.UseSetValue)
                    {
                        str = str + command.SmsMessage + "\n";
                    }
                    else
                    {
                        str = str + command.SmsMessage + " #\n";
                    }
                }

                return str;
            }

            return (str + Resources.SmsNoCommands);
        }

        /// <summary>
        /// Finds a calendar in four passes and flips its Active flag. The passes compare the
        /// trimmed, lower-cased key with SmsName, then with Name, then with both again after
        /// stripToSimple reduces the key; the first match in list order wins. Whether or not a
        /// match is found, calendars are refreshed and the configuration is saved through
        /// updateCalendarsFromThread. Returns the matched period, or null.
        /// </summary>
        public Period toogleCalendar(string name)
        {
            Period period = null;
            // A null name throws here.
            string key = name.Trim().ToLower();

            foreach (Period candidate in AMSCalendars)
            {
                if (candidate.SmsName.Trim().ToLower() == key)
                {
                    period = candidate;
                    break;
                }
            }

            if (period == null)
            {
                foreach (Period candidate in AMSCalendars)
                {
                    if (candidate.Name.Trim().ToLower() == key)
                    {
                        period = candidate;
                        break;
                    }
                }
            }
            if (period == null)
            {
                // The simplified key replaces the original, so the last two passes compare only
                // against it.
                key = stripToSimple(key);
                foreach (Period candidate in AMSCalendars)
                {
                    if (candidate.SmsName.Trim().ToLower() == key)
                    {
                        period = candidate;
                        break;
                    }
                }

                if (period == null)
                {
                    foreach (Period candidate in AMSCalendars)
                    {
                        if (candidate.Name.Trim().ToLower() == key)
                        {
                            period = candidate;
                            break;
                        }
                    }
                }
            }
            if (period != null)
            {
                period.Active = !period.Active;
            }
            // Called directly; off the UI thread the refresh is only posted, so it may run after
            // this method has returned.
            updateCalendarsFromThread(null, null);
            return period;
        }

        /// <summary>
        /// Marshals to the UI thread when needed, then rebuilds the calendar objects, repaints and
        /// saves. BeginInvoke does not wait, so a caller on another thread carries on before the
        /// work is done.
        /// </summary>
        public void updateCalendarsFromThread(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler method = updateCalendarsFromThread;
                BeginInvoke(method, new[]
                {
                    sender,
                    e
                });
            }
            else
            {
                updateCalendarObjects();
                dayView1.Invalidate();
                saveCurrentConfiguration();
            }
        }

        /// <summary>
        /// Applies the stored setup whose key matches currentCalendarSetup, ignoring case: each
        /// CalendarState in its Scheme sets its period's Active flag. Only the first matching setup
        /// is applied and logged. With no match, calendars are still refreshed and saved, and
        /// AMSEngine.ChangeCalendars is cleared either way.
        /// </summary>
        public void changeCalendarsFromThread(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler method = changeCalendarsFromThread;
                BeginInvoke(method, new[]
                {
                    sender,
                    e
                });
            }
            else
            {
                foreach (CalendarSetup setup in AMSCalendarSets)
                {
                    if (setup.key.ToLower() == currentCalendarSetup.ToLower())
                    {
                        foreach (CalendarState cState in setup.Scheme)
                        {
                            cState.Period.Active = cState.State;
                        }

                        addLogEntry("Calendars changed.", null);
                        AMSLog.logEvent(2, "Calendars changed.", new object[0]);
                        break;
                    }
                }

                updateCalendarObjects();
                dayView1.Invalidate();
                saveCurrentConfiguration();
                AMSEngine.ChangeCalendars = false;
            }
        }

        /// <summary>
        /// Writes AMSConfig as XML over the current configuration file, but only if that file
        /// already exists; a missing file is not created here.
        /// </summary>
        public void saveCurrentConfiguration()
        {
            string path = AMSConfig.getCurrentFolder() + Path.DirectorySeparatorChar + AMSConfig.CurrentFile;
            if (File.Exists(path))
            {
                // Watcher events are off during the write, so this write raises no watcher event.
                // initFileWatchers and the FileMonitorHelper.Active setting restore them
                // afterwards.
                fileConfigWatcher.EnableRaisingEvents = false;
                XmlSerializer serializer = new XmlSerializer(AMSConfig.GetType());
                // FileMode.Create truncates the existing file before the new XML is written.
                Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                serializer.Serialize(stream, AMSConfig);
                stream.Close();

                if (File.Exists(path))
                {
                    var fileInfo = new FileInfo(path);
                    // lastSaved records the file system's write time of the saved file, or the
                    // current clock if the file is no longer there.
                    Configuration.lastSaved = fileInfo.LastWriteTime;
                }
                else
                {
                    Configuration.lastSaved = DateTime.Now;
                }

                initFileWatchers();
                fileConfigWatcher.EnableRaisingEvents = FileMonitorHelper.Active;
            }
        }

        /// <summary>
        /// Builds an operator's duty list for about the next three days. An appointment is kept
        /// when it is not paused, is in an active calendar or none, and lists op among its
        /// operators. One-off items are kept by start time, and recurring ones are expanded into
        /// dated copies. The kept items are sorted by start, labelled with the operator's role and
        /// grouped by day; when setOperatorMessageTime is true, op.StartTimeCurrentWatch gets the
        /// earliest kept start.
        /// </summary>
        public string generateOperatorDutySms(Operator op, bool setOperatorMessageTime)
        {
            string str = "";
            // The window starts five minutes ago, so a duty that has just begun still counts, and
            // ends at 23:59 two days after today. For example, a call at 10:00 on the 5th covers
            // 09:55 on the 5th through 23:59 on the 7th.
            var start = DateTime.Now.AddMinutes(-5.0);
            var end = DateTime.Now.Date.AddDays(3.0).AddMinutes(-1.0);
            // Abbreviated day and month names come from the current culture and label the day
            // headings; the third heading uses end, which falls two days after the current date.
            string shortDayName = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(start.DayOfWeek);
            string shortDayMonth = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(start.Month);
            string shortDayName2 = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(start.AddDays(1.0).DayOfWeek);
            string shortDayMonth2 = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(start.AddDays(1.0).Month);
            string shortDayName3 = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(end.DayOfWeek);
            string shortDayMonth3 = CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(end.Month);

            List<Appointment> filteredAppointments = new List<Appointment>();
            foreach (Appointment appointment in AMSAppointments)
            {
                // Appointments with no operators are skipped before the operator scan.
                if (!appointment.Paused && (appointment.InCalendar == null || appointment.InCalendar.Active) && appointment.Operators != null && appointment.Operators.Count != 0)
                {
                    bool hasOperator = false;
                    foreach (Operator dutyOperator in appointment.Operators)
                    {
                        if (dutyOperator == op)
                        {
                            hasOperator = true;
                        }
                    }

                    if (hasOperator)
                    {
                        if (appointment.m_Recurrence == null)
                        {
                            // One-off appointments are kept only if they start inside the window,
                            // so one that began before it and is still running is not listed.
                            if (appointment.StartDate >= start && appointment.StartDate <= end)
                            {
                                filteredAppointments.Add(appointment);
                                continue;
                            }
                        }
                        else
                        {
                            // An end-by-time recurrence with a set RangeStartTime gets a copy
                            // whose start moves to that time on its start date, unless that date
                            // is special in its calendar. The copy is kept only if it still starts
                            // before its end and inside the window.
                            if (appointment.m_Recurrence.RangeType == Recurrence.Range.EndByTime && appointment.m_Recurrence.RangeStartTime != TimeSpan.MinValue && appointment.m_Recurrence.RangeStartTime != TimeSpan.Zero)
                            {
                                if (!IsDateSpecialInCalendar(appointment.StartDate, appointment.InCalendar))
                                {
                                    Appointment firstOccurrence = new Appointment(appointment);
                                    firstOccurrence.StartDate = firstOccurrence.StartDate.Date.AddTicks(appointment.m_Recurrence.RangeStartTime.Ticks);

                                    if (firstOccurrence.StartDate < firstOccurrence.EndDate && firstOccurrence.StartDate >= start && firstOccurrence.StartDate <= end)
                                    {
                                        filteredAppointments.Add(firstOccurrence);
                                    }
                                }
                            }
                            else
                            {
                                // Otherwise the appointment itself stands for its first
                                // occurrence.
                                if (appointment.StartDate >= start && appointment.StartDate <= end)
                                {
                                    filteredAppointments.Add(appointment);
                                }
                            }

                            if (appointment.m_Recurrence != null)
                            {
                                List<DateTime> dates = new List<DateTime>();
                                // Occurrences are computed from today's midnight to midnight three
                                // days on; the window checks below drop any that start outside
                                // start..end.
                                dates = RecurrenceCore.CalculateDatesInInterval(appointment.m_Recurrence, DateTime.Today.Date, DateTime.Today.Date.AddDays(3.0));

                                foreach (DateTime time in dates)
                                {
                                    // Dates on the range's start date are left to the branch
                                    // above, which already handled the first occurrence.
                                    if (time.Date != appointment.m_Recurrence.RangeStartDate)
                                    {
                                        Appointment occurrence = new Appointment(appointment);
                                        // Each copy takes the occurrence date with the original
                                        // start hour and minute; seconds are dropped.
                                        occurrence.StartDate = time.Date.AddHours(appointment.StartDate.Hour).AddMinutes(appointment.StartDate.Minute);
                                        // On the range's last day, an end-by-time recurrence ends
                                        // at RangeEndTime instead of the usual end time.
                                        if (occurrence.m_Recurrence.RangeEndTime != TimeSpan.Zero && occurrence.m_Recurrence.RangeType == Recurrence.Range.EndByTime && occurrence.m_Recurrence.RangeEndDate == time.Date)
                                        {
                                            occurrence.EndDate = time.Date.AddTicks(occurrence.m_Recurrence.RangeEndTime.Ticks);
                                        }
                                        else
                                        {
                                            occurrence.EndDate = time.Date.AddHours(appointment.EndDate.Hour).AddMinutes(appointment.EndDate.Minute);
                                        }

                                        // An occurrence is split at midnight when the original
                                        // appointment spans two consecutive dates. The first piece
                                        // runs to 23:59 of the start day, and the second runs from
                                        // midnight of the next day to the end time moved one day
                                        // on. A 22:00–06:00 duty on the 6th gives 22:00–23:59 on
                                        // the 6th and 00:00–06:00 on the 7th.
                                        if (appointment.StartDate.Date.AddDays(1.0) == appointment.EndDate.Date)
                                        {
                                            Appointment firstPiece = new Appointment(occurrence);
                                            Appointment secondPiece = new Appointment(occurrence);
                                            firstPiece.EndDate = occurrence.StartDate.Date.AddMinutes(1439.0);
                                            secondPiece.StartDate = occurrence.EndDate.Date.AddDays(1.0);
                                            secondPiece.EndDate = occurrence.EndDate.AddDays(1.0);


                                            // A special date drops both pieces.
                                            if (IsDateSpecialInCalendar(occurrence.StartDate, occurrence.InCalendar))
                                            {
                                                continue;
                                            }

                                            // Each piece is checked against the window separately,
                                            // so one can be kept without the other.
                                            if (firstPiece.StartDate >= start && firstPiece.StartDate <= end && firstPiece.StartDate < firstPiece.EndDate)
                                            {
                                                filteredAppointments.Add(firstPiece);
                                            }

                                            if (secondPiece.StartDate >= start && secondPiece.StartDate <= end && secondPiece.StartDate < secondPiece.EndDate)
                                            {
                                                filteredAppointments.Add(secondPiece);
                                            }

                                            continue;
                                        }

                                        if (IsDateSpecialInCalendar(occurrence.StartDate, occurrence.InCalendar))
                                            continue;

                                        // The start-before-end check drops occurrences whose
                                        // computed end does not come after their start.
                                        if (occurrence.StartDate >= start && occurrence.StartDate <= end && occurrence.StartDate < occurrence.EndDate)
                                        {
                                            filteredAppointments.Add(occurrence);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            {
                string primaryOperatorTodayStr;
                string primaryOperatorTomeorowStr;
                string primaryOperatorDayAfterTomeorowStr;
                {
                    primaryOperatorTodayStr = "";
                    primaryOperatorTomeorowStr = "";
                    primaryOperatorDayAfterTomeorowStr = "";

                    // Sorting by start puts the lines in time order and makes the first item the
                    // earliest start.
                    filteredAppointments.Sort(delegate(Appointment p1, Appointment p2)
                    {
                        return p1.StartDate.CompareTo(p2.StartDate);
                    });

                    foreach (Appointment appo in filteredAppointments)
                    {
                        // The flag is cleared after the first item, so only the earliest start is
                        // stored.
                        if (setOperatorMessageTime)
                        {
                            op.StartTimeCurrentWatch = appo.StartDate;
                            setOperatorMessageTime = false;
                        }
                        OperatorType operatorType = OperatorType.primary;
                        // The role is read from OperatorTypes at the same index as op in
                        // Operators. If that list is too short, or op is not found, the role stays
                        // primary.
                        int i = 0;
                        foreach (var o in appo.Operators)
                        {
                            if (o == op)
                            {
                                if (i >= appo.OperatorTypes.Count)
                                    break;

                                operatorType = appo.OperatorTypes[i];
                                break;
                            }

                            i++;
                        }

                        string primeBackupReference = "";

                        switch (operatorType)
                        {
                            case OperatorType.primary:
                                primeBackupReference = Resources.shortPrimary;
                                break;
                            case OperatorType.backup:
                                primeBackupReference = Resources.shortBackup;
                                break;
                            case OperatorType.reference:
                                primeBackupReference = Resources.shortReference;
                                break;
                        }

                        // Items are grouped by start date: the start day of the window, the day
                        // after it, and any later date into the third group. Each line reads
                        // start-end(role) in the culture's short time format.
                        if (appo.StartDate.Date == start.Date)
                        {
                            primaryOperatorTodayStr = primaryOperatorTodayStr + "\n" + appo.StartDate.ToShortTimeString() + "-" + appo.EndDate.ToShortTimeString() + "(" + primeBackupReference + ")";
                        }
                        else if (appo.StartDate.Date == start.AddDays(1.0).Date)
                        {
                            primaryOperatorTomeorowStr = primaryOperatorTomeorowStr + "\n" + appo.StartDate.ToShortTimeString() + "-" + appo.EndDate.ToShortTimeString() + "(" + primeBackupReference + ")";
                        }
                        else
                        {
                            primaryOperatorDayAfterTomeorowStr = primaryOperatorDayAfterTomeorowStr + "\n" + appo.StartDate.ToShortTimeString() + "-" + appo.EndDate.ToShortTimeString() + "(" + primeBackupReference + ")";
                        }
                    }

                    if (setOperatorMessageTime && (primaryOperatorTodayStr.Length > 0 || primaryOperatorTomeorowStr.Length > 0 || primaryOperatorDayAfterTomeorowStr.Length > 0))
                    {
                        str = Resources.SmsYourDutyOn + "\n" + Resources.SmsYourDuties + ":";
                    }

                    // Each non-empty group is added under a heading of abbreviated day name, day
                    // number and abbreviated month. Empty days are left out, so an operator with
                    // no kept duties gets an empty string.
                    if (primaryOperatorTodayStr.Length > 0)
                    {
                        str = str + "\n" + shortDayName + ". " + start.Date.Day + ". " + shortDayMonth + ".";
                        str = str + primaryOperatorTodayStr;
                    }

                    if (primaryOperatorTomeorowStr.Length > 0)
                    {
                        str = str + "\n" + shortDayName2 + ". " + start.AddDays(1.0).Date.Day + ". " + shortDayMonth2 + ".";
                        str = str + primaryOperatorTomeorowStr;
                    }

                    if (primaryOperatorDayAfterTomeorowStr.Length > 0)
                    {
                        str = str + "\n" + shortDayName3 + ". " + end.Date.Day + ". " + shortDayMonth3 + ".";
                        str = str + primaryOperatorDayAfterTomeorowStr;
                    }

                    return str;
                }
            }
        }

        /// <summary>
        /// Reports how long the notifier has been active, taken from AMSConfig.ActiveTime, as day,
        /// hour and minute lines under the daily-status heading.
        /// </summary>
        public string generateDailyStatusSMS()
        {
            string text = string.Concat(Resources.DailyStatus, "\n", Resources.NotifierActiveIn, "\n");

            // Less than a full day prints 0 days, and exactly one day uses the singular word.
            // Above that, TotalDays is formatted with "#", which rounds fractional days to a whole
            // number, so 2.6 days shows as 3.
            if (this.AMSConfig.ActiveTime.TotalDays < 1.0)
            {
                text = text + "0 " + Resources.daysSms + "\n";
            }
            else if (this.AMSConfig.ActiveTime.TotalDays == 1.0)
            {
                text = text + "1 " + Resources.daySms + "\n";
            }
            else
            {
                text += string.Concat(new string[]
                    {
                        this.AMSConfig.ActiveTime.TotalDays.ToString("#"), 
                        " ", 
                        Resources.daysSms, 
                        "\n"
                    });
            }
            // Hours and Minutes are the components within the day and the hour, so they stay below
            // 24 and 60; only the value 1 takes the singular word.
            if (this.AMSConfig.ActiveTime.Hours == 1)
            {
                text = text + "1 " + Resources.hourSms + "\n";
            }
            else
            {
                text += this.AMSConfig.ActiveTime.Hours + " " + Resources.hoursSms + "\n";
            }
            if (this.AMSConfig.ActiveTime.Minutes == 1)
            {
                text = text + "1 " + Resources.minuteSms + ".";
                return text;
            }
            return text + this.AMSConfig.ActiveTime.Minutes + " " + Resources.minutesSms + ".";
        }

        /// <summary>
        /// Moves the day view to the start date of the selected recurring appointment; the saved
        /// selection is applied again after the view moves.
        /// </summary>
        private void goTofirstToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dayView1.SelectedAppointment != null && dayView1.SelectedAppointment.m_Recurrence != null)
            {
                Appointment appointment = dayView1.SelectedAppointment;
                dayView1.StartDate = dayView1.SelectedAppointment.StartDate.Date;
                dayView1.SelectedAppointment = appointment;
            }
        }

        /// <summary>
        /// Shows only the log lines that contain the filter text in a second text box, using a
        /// case-sensitive match on the untrimmed text. An all-blank filter hides that box and shows
        /// the full log again.
        /// </summary>
        private void tBLogFilter_TextChanged(object sender, EventArgs e)
        {
            if (tBLogFilter.Text.Trim().Length > 0)
            {
                tBEventLogFiltered.Text = "";
                String str = tBLogFilter.Text;
                StringBuilder lines = new StringBuilder();
                // Both boxes stay hidden while the filtered text is built.
                tBEventLogFiltered.Visible = false;
                tBEventLog.Visible = false;

                foreach (string s in tBEventLog.Text.Split('\n'))
                {
                    if (s.Contains(str))
                    {
                        lines.Append(s + "\n");
                    }
                }
                tBEventLogFiltered.Text = lines.ToString();
                tBEventLogFiltered.Visible = true;
            }
            else
            {
                tBEventLogFiltered.Visible = false;
                tBEventLog.Visible = true;
            }
        }

        private void buttonClearLogFilter_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which restores the full log view.
            tBLogFilter.Text = "";
        }

        /// <summary>
        /// For an IGSSServer sender (exact type, not subclasses), builds an alarm record for the
        /// failed connection and passes it to addAlarmEntry on the UI thread. Alarm number 0 and an
        /// objectname equal to the server name are what updateServerAlarm and isAlarmOnServer use
        /// to find it again. Its value fields start at the configured ServerAlarmErrorCountLimit.
        /// </summary>
        public void generateServerAlarm(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler method = generateServerAlarm;
                BeginInvoke(method, new[] { sender, e });
            }
            else if (sender.GetType() == typeof(IGSSServer))
            {
                IGSSServer iGSS = (IGSSServer) sender;
                ALREC_AMS alarmRec = new ALREC_AMS();
                alarmRec.alarmtext = Resources.ConnectionToServer_ + iGSS.ServerName + Resources._failed;
                alarmRec.description = alarmRec.alarmtext;
                alarmRec.alno = (IGSSdefines.IGSSALMNO)0;
                alarmRec.areaname = iGSS.Description;
                alarmRec.objectname = iGSS.ServerName;
                alarmRec.areaname = "AMS";
                alarmRec.beg_time = DateTime.Now;
                alarmRec.priority = Configuration.getRegistryServerErrorPriority();
                alarmRec.state = IGSSdefines.AlmMask.ALMMASK_ACTIVE;
                alarmRec.stationname = iGSS.ServerName;
                alarmRec.color = Color.Firebrick;
                alarmRec.value = AMSConfig.ServerAlarmErrorCountLimit;
                alarmRec.valuetext = AMSConfig.ServerAlarmErrorCountLimit.ToString();
                alarmRec.worst = (IGSSdefines.IGSSANAVAL) AMSConfig.ServerAlarmErrorCountLimit;
                alarmRec.worsttext = AMSConfig.ServerAlarmErrorCountLimit.ToString();
                addAlarmEntry(alarmRec, null);
            }
        }

        /// <summary>
        /// Refreshes the server alarm for an IGSSServer sender. An active alarm just takes the
        /// server's current ErrorCount. A normal alarm is raised again only when ErrorCount exceeds
        /// its stored worst value by at least ServerAlarmErrorCountLimit; with a limit of 5 and a
        /// worst of 3, it is raised again at 8 errors. With no matching alarm, a new one is
        /// created.
        /// </summary>
        public void updateServerAlarm(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler method = updateServerAlarm;
                BeginInvoke(method, new[] { sender, e });
            }
            else
            {
                if (sender.GetType() == typeof(IGSSServer))
                {
                    IGSSServer iGSS = (IGSSServer) sender;
                    bool hit = false;

                    foreach (ALREC_AMS alarm in AMSAlarms)
                    {
                        // Every matching alarm is updated, not just the first.
                        if (alarm.alno == 0 && iGSS.ServerName.Equals(alarm.objectname) && alarm.state == IGSSdefines.AlmMask.ALMMASK_ACTIVE)
                        {
                            alarm.LastSeen = DateTime.Now;
                            alarm.value = iGSS.ErrorCount;
                            alarm.worst = iGSS.ErrorCount;
                            alarm.valuetext = iGSS.ErrorCount.ToString();
                            alarm.worsttext = iGSS.ErrorCount.ToString();
                            updateAlarmInAlarmLog(alarm);
                            hit = true;
                        }
                        else if (alarm.alno == 0 && iGSS.ServerName.Equals(alarm.objectname) && alarm.state == IGSSdefines.AlmMask.ALMMASK_NORMAL)
                        {
                            if (alarm.worst <= (iGSS.ErrorCount-AMSConfig.ServerAlarmErrorCountLimit))
                            {
                                alarm.LastSeen = DateTime.Now;
                                alarm.value = iGSS.ErrorCount;
                                alarm.worst = iGSS.ErrorCount;
                                alarm.valuetext = iGSS.ErrorCount.ToString();
                                alarm.worsttext = iGSS.ErrorCount.ToString();
                                alarm.state = IGSSdefines.AlmMask.ALMMASK_ACTIVE;
                                alarm.MessageState = SMSState.undefined;
                                // Resetting the message state, first-sent time and sent level
                                // makes SMS sending handle the re-raised alarm as a fresh one.
                                alarm.FirstSent = DateTime.MaxValue;
                                alarm.LevelSent = SMSSendLevel.none;
                                addLogEntry(Resources.Station_ + alarm.stationname + Resources._ReRaisesAlarm_ + "(" + alarm.alno + ") - " + alarm.objectname + Resources._in_ + alarm.areaname, null);
                                Log.logEvent(2, "Station: " + alarm.stationname + " re-raises the server alarm: (" + alarm.alno + ") - " + alarm.objectname + Resources._in_ + alarm.areaname, new object[0]);
                                updateAlarmInAlarmLog(alarm);
                            }
                            // A normal alarm below the threshold still counts as found, so no
                            // second alarm is generated.
                            hit = true;
                        }
                    }

                    if (!hit)
                    {
                        // This already runs on the UI thread, so generateServerAlarm runs its body
                        // directly.
                        generateServerAlarm(sender, null);
                    }
                }
            }
        }

        /// <summary>
        /// True when an active alarm with number 0 exists for this server name; the name comparison
        /// is exact and case-sensitive.
        /// </summary>
        public bool isAlarmOnServer(string serverName)
        {
            foreach (ALREC_AMS alarm in AMSAlarms)
            {
                if (alarm.alno == 0 && serverName.Equals(alarm.objectname) && alarm.state == IGSSdefines.AlmMask.ALMMASK_ACTIVE)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For an Operator sender, shows a PauseForm with the operator's pause length truncated to
        /// whole minutes. pausedActive is true only while the dialog is open, and the log entries
        /// are written after it closes.
        /// </summary>
        public void pauseRequest(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler method = pauseRequest;
                BeginInvoke(method, new[] { sender, e });
            }
            else if (sender.GetType() == typeof(Operator))
            {
                Operator pausedOperator = (Operator) sender;
                PauseForm form = new PauseForm();
                pausedActive = true;
                form.Minuttes = (int) pausedOperator.PauseTime.TotalMinutes;
                form.OperatorName = pausedOperator.ToString();
                // ShowDialog does not return until the form closes, so the lines below run only
                // after the pause ends.
                form.ShowDialog();
                pausedActive = false;
                addLogEntry("pause over", null);
                Program.Log.logEvent(2, "Paused over.", new object[0]);
            }
        }
    }
}
