/*
 * Handles the alarm-log and duty-calendar actions of the main form. It clears the event log, and
 * it acknowledges or removes alarms selected in the SMS or IGSS grids, first changing the
 * AMSAlarms or SmsAlarms collections and then refreshing or deleting the grid row. While the
 * engine is active, removals and server acknowledges are handed to AMSEngine through flags instead
 * of being done on the spot. Alarm updates from worker threads are re-posted to the UI thread
 * before the grid is touched. getAppointmentsAt and getAppointmentsNow use largely the same
 * matching to find which calendar appointments, including recurring and overnight ones, cover a
 * moment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using DevComponents.DotNetBar;
using System.Xml.Serialization;
using Calendar;
using IGSSdefines;
using System.Diagnostics;


namespace AlarmManagementSystem
{
    public partial class MainForm : Office2007RibbonForm
    {
        void bClear_Click(object sender, EventArgs e)
        {
            this.tBEventLog.Text = "";
            this.labelStatusBar.Text = "";
        }

        private void bOpenFileLogFolder_Click(object sender, EventArgs e)
        {
            // Hands the folder path from Configuration.MakeAMSApplicationDataDirectory to the
            // shell, which opens it with its default handler.
            System.Diagnostics.Process.Start(Configuration.MakeAMSApplicationDataDirectory());
        }

        private void acknowledgeAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // The OPC tab has nothing to acknowledge here, so the menu item does nothing while it
            // is shown.
            if (tabItemOpcAlarms.IsSelected)
                return;

            if (tabItemSmsAlarms.IsSelected)
            {
                // Selected cells arrive one at a time. A cell whose row equals the previous cell's
                // row is skipped, so a run of cells from one row yields one acknowledgement.
                // RowIndex -1 (the header row) is always ignored.
                var lastIndex = -1;
                foreach (var cell in this.dataGridViewSmsAlarms.SelectedCells)
                {
                    if (lastIndex != ((DataGridViewCell)cell).RowIndex && ((DataGridViewCell)cell).RowIndex != -1)
                    {
                        lastIndex = ((DataGridViewCell)cell).RowIndex;
                        var dataGridViewRow = this.dataGridViewSmsAlarms.Rows[((DataGridViewCell)cell).RowIndex];
                        // The id is read back as text and parsed, so a null or non-numeric
                        // ColumnSmsId value throws here.
                        var smsId = dataGridViewRow.Cells["ColumnSmsId"].Value.ToString();
                        // Acknowledges as "AMS", then redraws that SMS row from the updated alarm
                        // with updateSmsAlarmEntry.
                        SmsAlarms.Acknowledge(long.Parse(smsId), "AMS");
                        updateSmsAlarmEntry(long.Parse(smsId), null);
                    }
                }
            }
            else if (tabItemIGSSAlarms.IsSelected)
            {

                /* Getting selected rows */
                if (dataGridAlarms.SelectedRows.Count > 0)
                {

                    // Full-row selection path. Rows that are not visible are skipped even when
                    // selected, so hidden alarms are never acknowledged.
                    foreach (DataGridViewRow row in this.dataGridAlarms.SelectedRows)
                    {

                        if (row.Visible == true)
                        {

                            var alarmListId = row.Cells["ColumnAlarmListId"].Value.ToString();

                            // SetAcknowlegdeThis returns the alarm it changed, or null. The row is
                            // redrawn only when an alarm came back.
                            var amsAlarm = AMSAlarms.SetAcknowlegdeThis(long.Parse(alarmListId));
                            if (amsAlarm != null)
                                dataGridUpdateAlarm(row, amsAlarm);


                            // The flag is only raised while the engine is active. Setting it once
                            // per acknowledged row has the same result as setting it once.
                            if (isEngineActive())
                                AMSEngine.PleaseHandleServerAcknowledge = true;

                        }
                    }
                }
                else // Otherwise getting selected cells
                {
                // Cell-selection fallback used when no whole rows are selected. It uses the same
                // consecutive-row check as the SMS path, so each row is acknowledged once per run
                // of its cells.
                int lastRowIndex = -1;
                foreach (DataGridViewCell cell in this.dataGridAlarms.SelectedCells)
                {
                    if (lastRowIndex != cell.RowIndex &&
                        cell.RowIndex != -1)
                    {
                        lastRowIndex = cell.RowIndex;
                        var row = this.dataGridAlarms.Rows[cell.RowIndex];
                        if (row.Visible == true)
                        {
                            var alarmListId = row.Cells["ColumnAlarmListId"].Value.ToString();

                            var amsAlarm = AMSAlarms.SetAcknowlegdeThis(long.Parse(alarmListId));
                            if (amsAlarm != null)
                                dataGridUpdateAlarm(row, amsAlarm);


                            if (isEngineActive())
                                AMSEngine.PleaseHandleServerAcknowledge = true;



                        }
                    }
                 }
                }
            }
           
        }



        /// <summary>
        /// Entry point for worker threads. sender must be the ALREC_AMS to show. A failed cast, or
        /// any exception during the update, is caught and written to the event log instead of
        /// escaping the UI message loop.
        /// </summary>
        public void updateAlarmInAlarmLogFromThread(object sender, EventArgs e)
        {

            // Wee need to do a begin invoke if the method is called from
            // a thread different from the thread hosting the form
            if (InvokeRequired)
            {
                // BeginInvoke queues the same call with the same arguments on the form's thread
                // and returns at once, so the calling thread never waits for the grid update.
                BeginInvoke(new EventHandler(updateAlarmInAlarmLogFromThread), new object[] { sender, e });
                return;
            }


            try
            {
                // By this point the code runs on the UI thread, which is where the DataGridView
                // must be changed.
                updateAlarmInAlarmLog((ALREC_AMS)sender);
            }
            catch (Exception ex)
            {
                addLogEntry("Update of alarmlist problem: " + ex.Message, null);
            }

        }

        /// <summary>
        /// Scans every grid row in order and compares the alarm's ListID, as text, with
        /// ColumnAlarmListId. The first match is redrawn, the tab counters are refreshed, and true
        /// is returned. If no row matches, it returns false and nothing changes.
        /// </summary>
        public bool updateAlarmInAlarmLog(ALREC_AMS Alarm)
        {
            // Begin/EndCriticalRegion only tell the runtime host that an abort in between may
            // affect other work; they take no lock. Thread safety comes from running on the UI
            // thread.
            System.Threading.Thread.BeginCriticalRegion();
            bool retval = false;

            foreach (DataGridViewRow row in dataGridAlarms.Rows)
            {

                // A row whose ColumnAlarmListId value is null throws here, because ToString is
                // called on it.
                if (Alarm.ListID.ToString() == row.Cells["ColumnAlarmListId"].Value.ToString())
                {
                    dataGridUpdateAlarm(row, Alarm);
                    UpdateTabAlarmCounters(null, null);
                    retval = true;
                    break;
                }
            }

            System.Threading.Thread.EndCriticalRegion();
            return retval;
        }

        /// <summary>
        /// Update the alarm data in the alarmlog row
        /// </summary>
        private void dataGridUpdateAlarm(DataGridViewRow row, ALREC_AMS Alarm)
        {
            // Copies every alarm field into fixed cell positions 0 to 20, so the grid's column
            // order must match this mapping exactly.
            if (row == null || row.Cells.Count == 0)
                return;

            row.Cells[0].Value = Alarm.stationname;
            row.Cells[1].Value = Alarm.objectname;
            row.Cells[2].Value = Alarm.description;

            // Any time dated 1999 or earlier, such as DateTime.MinValue, counts as not set, and
            // both its date and time cells are blanked. The same rule applies to ack_time and
            // end_time below.
            if (((DateTime)Alarm.beg_time).Year > 1999)
            {
                // ToLocalTime treats Utc and Unspecified values as UTC and leaves Local values
                // unchanged. Date and time go into separate cells.
                row.Cells[3].Value = ((DateTime)Alarm.beg_time).ToLocalTime().ToShortDateString();
                row.Cells[4].Value = ((DateTime)Alarm.beg_time).ToLocalTime().ToLongTimeString();
            }
            else
            {
                row.Cells[3].Value = "";
                row.Cells[4].Value = "";
            }
            
            if (((DateTime)Alarm.ack_time).Year > 1999)
            {
                row.Cells[5].Value = ((DateTime)Alarm.ack_time).ToLocalTime().ToShortDateString();
                row.Cells[6].Value = ((DateTime)Alarm.ack_time).ToLocalTime().ToLongTimeString();
            }
            else
            {
                row.Cells[5].Value = "";
                row.Cells[6].Value = "";
            }

            if (((DateTime)Alarm.end_time).Year > 1999)
            {
                row.Cells[7].Value = ((DateTime)Alarm.end_time).ToLocalTime().ToShortDateString();
                row.Cells[8].Value = ((DateTime)Alarm.end_time).ToLocalTime().ToLongTimeString();
            }
            else
            {
                row.Cells[7].Value = "";
                row.Cells[8].Value = "";
            }

            // The text and numeric forms of the value, of the worst value, and of the other fields
            // go into their own cells as strings.
            row.Cells[9].Value = Alarm.valuetext;
            row.Cells[10].Value = Alarm.value.ToString();
            row.Cells[11].Value = Alarm.worsttext;
            row.Cells[12].Value = Alarm.worst.Value.ToString();
            row.Cells[13].Value = Alarm.priority.ToString();
            row.Cells[14].Value = Alarm.alarmtext;
            row.Cells[15].Value = Alarm.areaname;
            row.Cells[16].Value = Alarm.username;
            row.Cells[17].Value = Alarm.alno.ToString();
            row.Cells[18].Value = Alarm.state.ToString();
            row.Cells[19].Value = Alarm.driverID.ToString();
            row.Cells[20].Value = Alarm.nodeix.ToString();
           
            // Only alarms in the AlarmCame or Deleted state keep the alarm's own colour on every
            // cell. Any other state resets the whole row to black, so a row that changes state is
            // repainted correctly.
            if (Alarm.state == AlmMask.AlarmCame || Alarm.state == AlmMask.Deleted)
            {
                foreach (DataGridViewCell item in row.Cells)
                    item.Style.ForeColor = Alarm.color;
            }
            else
            {
                foreach (DataGridViewCell item in row.Cells)
                    item.Style.ForeColor = Color.Black;
            }
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On the OPC tab, removing only recounts the tabs; no alarm is removed.
            if(tabItemOpcAlarms.IsSelected ==true)
            {
                UpdateTabAlarmCounters(null, null);
                return;
            }
            
            //This removes alarms inside the application from the given selection 

            if (tabItemSmsAlarms.IsSelected)
            {
                // SMS removal uses the same consecutive-row check on selected cells as
                // acknowledging does.
                if (dataGridViewSmsAlarms.SelectedCells.Count > 0)
                {
                    var lastIndex = -1;
                    foreach (var cell in dataGridViewSmsAlarms.SelectedCells)
                    {
                        if (lastIndex != ((DataGridViewCell) cell).RowIndex && ((DataGridViewCell) cell).RowIndex != -1)
                        {
                            lastIndex = ((DataGridViewCell) cell).RowIndex;
                            var row = dataGridViewSmsAlarms.Rows[((DataGridViewCell) cell).RowIndex];
                            var id = row.Cells["ColumnSmsId"].Value.ToString();
                            // With the engine stopped, the alarm is dropped from SmsAlarms at
                            // once. With the engine running, it is marked Deleted and
                            // AMSEngine.Remove is raised so the engine removes it. The grid row
                            // goes away in both cases.
                            if (AMSEngine.IsEngineActive() == false)
                                SmsAlarms.RemoveAlarm(long.Parse(id));
                            else
                            {
                                var removed = SmsAlarms.GetById(long.Parse(id));
                                removed.State = SmsAlarmStates.Deleted;
                                AMSEngine.Remove = true;
                            }
                            dataGridViewSmsAlarms.Rows.Remove(row);
                        }
                    }
                }
            }

            else if (tabItemIGSSAlarms.IsSelected)
            {
                // Get the selected rows
                if (dataGridAlarms.SelectedRows.Count > 0)
                {
                    // Only visible selected rows are removed. Hidden rows stay both in the grid
                    // and in AMSAlarms.
                    foreach (DataGridViewRow row in this.dataGridAlarms.SelectedRows)
                    {
                        if (row.Visible == true)
                        {

                        // Station, object name, alarm number and area name together identify the
                        // alarm in AMSAlarms.
                        var station   = row.Cells["ColumnStation"].Value.ToString();
                        var objName   = row.Cells["ColumnObjectName"].Value.ToString();
                        var alarmNo   = row.Cells["ColumnAlarmNumber"].Value.ToString();
                        var areaName  = row.Cells["ColumnAreaName"].Value.ToString();


                        // RemoveThis yields the index of the matched alarm. That index is passed
                        // to RemoveAt only when the engine is stopped; otherwise the engine is
                        // flagged to do the removal.
                        var index = AMSAlarms.RemoveThis(station, alarmNo, objName, areaName);
                        if (AMSEngine.IsEngineActive() == false)
                            AMSAlarms.RemoveAt(index);
                        else
                            AMSEngine.Remove=true;
                        // The row is dropped from the grid whatever the engine state, so the grid
                        // can show fewer alarms than the collection until the engine acts.
                        dataGridAlarms.Rows.Remove(row);
                    }
                    }

                }
                else
                {
                    // Get the selected Cells
                int lastRowIndex = -1;
                // Cell-selection fallback, using the same four key columns and the same
                // engine-dependent removal as the row path.
                foreach (DataGridViewCell cell in this.dataGridAlarms.SelectedCells)
                {
                    if (lastRowIndex != cell.RowIndex &&
                        cell.RowIndex != -1)
                    {
                        lastRowIndex = cell.RowIndex;
                        var row = this.dataGridAlarms.Rows[cell.RowIndex];
                        if (row.Visible == true)
                        {
                            var station = row.Cells["ColumnStation"].Value.ToString();
                            var objName = row.Cells["ColumnObjectName"].Value.ToString();
                            var alarmNo = row.Cells["ColumnAlarmNumber"].Value.ToString();
                            var areaName = row.Cells["ColumnAreaName"].Value.ToString();


                            var index = AMSAlarms.RemoveThis(station, alarmNo, objName, areaName);
                            if (AMSEngine.IsEngineActive() == false)
                                AMSAlarms.RemoveAt(index);
                            else
                                AMSEngine.Remove = true;
                            dataGridAlarms.Rows.Remove(row);
                        }
                        }
                    }

                }

            }

            // Recounts the tabs after any removal path, including when nothing was selected.
            UpdateTabAlarmCounters(null, null);
        }

        /// <summary>
        /// Uses the grid's CurrentRow rather than the clicked row index, so a header double-click
        /// opens whichever alarm is current.
        /// </summary>
        private void dataGridAlarms_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
          
            DataGridViewRow row = ((DataGridView)sender).CurrentRow;

            if (row == null)
                return;

            var station = row.Cells["ColumnStation"].Value.ToString();
            var objName = row.Cells["ColumnObjectName"].Value.ToString();
            var alarmNo = row.Cells["ColumnAlarmNumber"].Value.ToString();
            var areaName = row.Cells["ColumnAreaName"].Value.ToString();


            // Looks the alarm up by the same four keys used for removal. An index of -1 means it
            // is no longer in AMSAlarms, and a message is shown instead of the form.
            var index = AMSAlarms.FindThis(station, alarmNo, objName, areaName);

            if (index != -1)
            {
                var alarmForm = new AlarmForm(index, AMSAlarms);
                alarmForm.Show();
            }
            else
                MessageBoxEx.Show("This alarm is no longer active.");
        }

        /// <summary>
        /// Returns the appointments that cover atTime. Paused appointments, and those in an
        /// inactive calendar, are skipped. A stored appointment that covers the time directly is
        /// returned as the same object. Otherwise its recurrence is expanded into copies around the
        /// time, and matching copies are returned.
        /// </summary>
        public List<Appointment> getAppointmentsAt(DateTime atTime)
        {
            DateTime time = atTime;
            List<Appointment> aptsNow = new List<Appointment>();
            foreach (var item in AMSAppointments)
            {


                if (item.Paused == true)
                    continue;

                if (item.InCalendar != null)
                {
                    if (item.InCalendar.Active == false)
                        continue;
                }

                // First pass, for appointments with no recurrence or a range type other than
                // EndBy: the stored start and end are compared with the time as they are.
                if (item.m_Recurrence == null || item.m_Recurrence.RangeType != Recurrence.Range.EndBy)
                {
                    // An end at minute 59 is stretched by 59.999 s so that the whole last minute
                    // counts. For example, an end of 17:59:00 becomes 17:59:59.999, so 17:59:30
                    // matches.
                    if (item.EndDate.Minute == 59)
                    {
                        if (item.StartDate <= time && item.EndDate.AddSeconds(59).AddMilliseconds(999) >= time)       // Sub-include "events"
                        {
                            aptsNow.Add(item);
                            continue;
                        }
                    }
                    else
                    {
                        if (item.StartDate <= time && item.EndDate >= time)
                        {
                            aptsNow.Add(item);
                            continue;
                        }
                    }
                }
                /* If we have a fixed TIME start use this instead */
                else if (item.m_Recurrence.RangeType == Recurrence.Range.EndBy &&
                         item.m_Recurrence.RangeStartTime != TimeSpan.MinValue &&
                         item.m_Recurrence.RangeStartTime != TimeSpan.Zero)
                {
                    // EndBy with a real RangeStartTime: a copy starts on the stored start day at
                    // that time of day. For example, a start at 08:00 with a RangeStartTime of
                    // 06:30 gives a copy starting 06:30 the same day, with the end unchanged. This
                    // is skipped when that day is special in the item's calendar.
                    if (IsDateSpecialInCalendar(item.StartDate, item.InCalendar) == false)
                    {
                        var newApp = new Appointment(item);

                        newApp.StartDate = newApp.StartDate.Date.AddTicks(item.m_Recurrence.RangeStartTime.Ticks);

                        if (item.EndDate.Minute == 59)
                        {

                            if (newApp.StartDate <= time && newApp.EndDate.AddSeconds(59).AddMilliseconds(999) >= time)       // Sub-include "events"
                            {
                                aptsNow.Add(newApp);
                                continue;
                            }

                        }
                        else
                        {
                            if (newApp.StartDate <= time && newApp.EndDate >= time)
                            {
                                aptsNow.Add(newApp);
                                continue;
                            }
                        }
                    }
                }
                else
                {
                    // EndBy without a range start time falls back to a plain interval check on the
                    // stored dates.
                    if (item.StartDate <= time && item.EndDate >= time)
                    {
                        aptsNow.Add(item);
                        continue;
                    }
                }

                // Reached only when no direct match was found. An appointment whose end date is
                // the day after its start date is treated as overnight and split into two halves.
                if (item.StartDate.Date.AddDays(1) == item.EndDate.Date)
                {
                    if (item.m_Recurrence != null)
                    {

                        var fromFirstDayApp = new Appointment(item);
                        var fromSecondDayApp = new Appointment(item);

                        // The first half ends at 23:59 on the start day, and the second half
                        // starts at midnight of the end day. For example, 22:00 to 06:00 gives
                        // 22:00–23:59 and 00:00–06:00.
                        fromFirstDayApp.EndDate = item.StartDate.Date.AddMinutes((23 * 60) + 59);
                        fromSecondDayApp.StartDate = item.EndDate.Date;

                        var dates = new List<DateTime>();

                        // Dates run from the day before the time to the day after, so an
                        // occurrence that began yesterday can still cover the time through its
                        // second half.
                        dates = item.m_Recurrence.CalculateDatesInInterval(time.Date.AddDays(-1), time.Date.AddDays(1));

                        foreach (var date in dates)
                        {

                            if (IsDateSpecialInCalendar(date.Date, item.InCalendar))
                                continue;

                            // The date equal to RangeStartDate is skipped. RangeStartDate is
                            // compared as it is, so it matches only when it has no time-of-day
                            // part.
                            if (date.Date == item.m_Recurrence.RangeStartDate)
                                    continue;


                            var newApp = new Appointment(fromFirstDayApp);
                            // The first-half occurrence takes only hour and minute from the
                            // template, so any seconds are dropped. It gets no 59-second stretch
                            // in this method, so 23:59:30 does not match it.
                            newApp.StartDate = date.Date.AddHours(fromFirstDayApp.StartDate.Hour).
                                               AddMinutes(fromFirstDayApp.StartDate.Minute);
                            newApp.EndDate = date.Date.AddHours(fromFirstDayApp.EndDate.Hour).
                                                       AddMinutes(fromFirstDayApp.EndDate.Minute);

                            if (newApp.StartDate <= time && newApp.EndDate >= time)
                                aptsNow.Add(newApp);


                            var secondDayApp = new Appointment(fromSecondDayApp);
                            // The second half is linked to its first-half occurrence, locked, and
                            // moved to the following day, e.g. 00:00–06:00 on date+1.
                            secondDayApp.AppointmentDaddy = newApp;
                            secondDayApp.Locked = true; // Locked so it cannot be readjusted/moved
                            secondDayApp.StartDate = date.Date.AddHours(fromSecondDayApp.StartDate.Hour).
                                                              AddMinutes(fromSecondDayApp.StartDate.Minute).AddDays(1);
                            secondDayApp.EndDate = date.Date.AddHours(fromSecondDayApp.EndDate.Hour).
                                                              AddMinutes(fromSecondDayApp.EndDate.Minute).AddDays(1);

                            if (secondDayApp.StartDate <= time && secondDayApp.EndDate >= time)
                                aptsNow.Add(secondDayApp);

                        }

                    }
                }
                else
                {
                    // Same-day path. The whole item is dropped if the time's own date is special
                    // in its calendar.
                    if (IsDateSpecialInCalendar(time.Date, item.InCalendar))
                        continue;

                    if (item.m_Recurrence != null)
                    {

                        var dates = new List<DateTime>();

                        // Only occurrences dated from the time's day to the next day are built,
                        // each with the template's start hour and minute.
                        dates = item.m_Recurrence.CalculateDatesInInterval(time.Date, time.Date.AddDays(1));

                        foreach (var date in dates)
                        {

                            if (date.Date == item.m_Recurrence.RangeStartDate)
                                continue;

                            var newApp = new Appointment(item);
                            newApp.AppointmentDaddy = item;
                            newApp.StartDate = date.Date.AddHours(item.StartDate.Hour).AddMinutes(item.StartDate.Minute);

                            // On the last day of an EndBy range with an end time set, the
                            // occurrence ends at the range end time instead of the appointment's
                            // usual end time.
                            if (newApp.m_Recurrence.RangeType == Recurrence.Range.EndBy && newApp.m_Recurrence.RangeEndDate == date.Date && newApp.m_Recurrence.RangeEndTime != TimeSpan.Zero)
                                newApp.EndDate = date.Date.AddTicks(newApp.m_Recurrence.RangeEndTime.Ticks);
                            else
                                newApp.EndDate = date.Date.AddHours(item.EndDate.Hour).AddMinutes(item.EndDate.Minute);

                            // Uses the same minute-59 stretch as the direct check, so an
                            // occurrence ending 12:59 covers up to 12:59:59.999.
                            if (newApp.EndDate.Minute == 59)
                            {

                                if (newApp.StartDate <= time && newApp.EndDate.AddSeconds(59).AddMilliseconds(999) >= time)       // Sub-include "events"
                                    aptsNow.Add(newApp);
                            }
                            else
                            {
                                if (newApp.StartDate <= time && newApp.EndDate >= time)
                                    aptsNow.Add(newApp);
                            }
                        }

                    }
                }


            }

            return aptsNow;
        }

        /// <summary>
        /// Same matching as getAppointmentsAt, with DateTime.Now as the time. Occurrence intervals
        /// here are based on DateTime.Today. Unlike getAppointmentsAt, the overnight halves are
        /// stretched by 59.999 s when they end at minute 59, so 23:59:30 falls in the first half.
        /// </summary>
        public List<Appointment> getAppointmentsNow()
        {
            DateTime time = DateTime.Now;
            List<Appointment> aptsNow = new List<Appointment>();
            foreach (var item in AMSAppointments)
            {


                if (item.Paused == true)
                    continue;

                if (item.InCalendar != null)
                {
                    if (item.InCalendar.Active == false)
                        continue;
                }

                if (item.m_Recurrence == null || item.m_Recurrence.RangeType != Recurrence.Range.EndBy)
                {
                    if (item.EndDate.Minute == 59)
                    {
                        if (item.StartDate <= time && item.EndDate.AddSeconds(59).AddMilliseconds(999) >= time)       // Sub-include "events"
                        {
                            aptsNow.Add(item);
                            continue;
                        }
                    }
                    else
                    {
                        if (item.StartDate <= time && item.EndDate >= time)
                        {
                            aptsNow.Add(item);
                            continue;
                        }
                    }
                }
                /* If we have a fixed TIME start use this instead */
                else if (item.m_Recurrence.RangeType == Recurrence.Range.EndBy &&
                         item.m_Recurrence.RangeStartTime != TimeSpan.MinValue &&
                         item.m_Recurrence.RangeStartTime != TimeSpan.Zero)
                {
                    if (IsDateSpecialInCalendar(item.StartDate, item.InCalendar) == false)
                    {
                        var newApp = new Appointment(item);

                        newApp.StartDate = newApp.StartDate.Date.AddTicks(item.m_Recurrence.RangeStartTime.Ticks);

                        if (item.EndDate.Minute == 59)
                        {

                            if (newApp.StartDate <= time && newApp.EndDate.AddSeconds(59).AddMilliseconds(999) >= time)       // Sub-include "events"
                            {
                                aptsNow.Add(newApp);
                                continue;
                            }

                        }
                        else
                        {
                            if (newApp.StartDate <= time && newApp.EndDate >= time)
                            {
                                aptsNow.Add(newApp);
                                continue;
                            }
                        }
                    }
                }
                else
                {
                    if (item.StartDate <= time && item.EndDate >= time)
                    {
                        aptsNow.Add(item);
                        continue;
                    }
                }

                if (item.StartDate.Date.AddDays(1) == item.EndDate.Date)
                {
                    if (item.m_Recurrence != null)
                    {

                        var fromFirstDayApp = new Appointment(item);
                        var fromSecondDayApp = new Appointment(item);

                        fromFirstDayApp.EndDate = item.StartDate.Date.AddMinutes((23 * 60) + 59);
                        fromSecondDayApp.StartDate = item.EndDate.Date;

                        var dates = new List<DateTime>();

                        dates = item.m_Recurrence.CalculateDatesInInterval(DateTime.Today.Date.AddDays(-1), DateTime.Today.Date.AddDays(1));

                        foreach (var date in dates)
                        {

                            if (IsDateSpecialInCalendar(date.Date, item.InCalendar))
                                continue;

                            if (date.Date == item.m_Recurrence.RangeStartDate)
                                continue;


                            var newApp = new Appointment(fromFirstDayApp);
                            newApp.StartDate = date.Date.AddHours(fromFirstDayApp.StartDate.Hour).
                                               AddMinutes(fromFirstDayApp.StartDate.Minute);
                            newApp.EndDate = date.Date.AddHours(fromFirstDayApp.EndDate.Hour).
                                                       AddMinutes(fromFirstDayApp.EndDate.Minute);

                            // Stretches the end itself, so the later comparison and any caller
                            // that reads EndDate both see 23:59:59.999.
                            if (newApp.EndDate.Minute == 59)
                            {
                                newApp.EndDate = newApp.EndDate.AddSeconds(59).AddMilliseconds(999);
                            }

                            if (newApp.StartDate <= time && newApp.EndDate >= time)
                                aptsNow.Add(newApp);


                            var secondDayApp = new Appointment(fromSecondDayApp);
                            secondDayApp.AppointmentDaddy = newApp;
                            secondDayApp.Locked = true; // Locked so it cannot be readjusted/moved
                            secondDayApp.StartDate = date.Date.AddHours(fromSecondDayApp.StartDate.Hour).
                                                              AddMinutes(fromSecondDayApp.StartDate.Minute).AddDays(1);
                            secondDayApp.EndDate = date.Date.AddHours(fromSecondDayApp.EndDate.Hour).
                                                              AddMinutes(fromSecondDayApp.EndDate.Minute).AddDays(1);

                            if (secondDayApp.EndDate.Minute == 59)
                            {
                                secondDayApp.EndDate = secondDayApp.EndDate.AddSeconds(59).AddMilliseconds(999);
                            }

                            if (secondDayApp.StartDate <= time && secondDayApp.EndDate >= time)
                                aptsNow.Add(secondDayApp);

                        }

                    }
                }
                else
                {
                    // The whole item is skipped when today is special in its calendar, before any
                    // occurrence is built.
                    if (IsDateSpecialInCalendar(time.Date, item.InCalendar))
                        continue;


                    if (item.m_Recurrence != null)
                    {

                        var dates = new List<DateTime>();

                        dates = item.m_Recurrence.CalculateDatesInInterval(DateTime.Today.Date, DateTime.Today.Date.AddDays(1));

                        foreach (var date in dates)
                        {

                            if (date.Date == item.m_Recurrence.RangeStartDate)
                                continue;

                            var newApp = new Appointment(item);
                            newApp.AppointmentDaddy = item;
                            newApp.StartDate = date.Date.AddHours(item.StartDate.Hour).AddMinutes(item.StartDate.Minute);

                            // On the last day of an EndBy range with an end time set, the
                            // occurrence ends at the range end time instead of the appointment's
                            // usual end time.
                            if (newApp.m_Recurrence.RangeType == Recurrence.Range.EndBy && newApp.m_Recurrence.RangeEndDate == date.Date && newApp.m_Recurrence.RangeEndTime != TimeSpan.Zero)
                                newApp.EndDate = date.Date.AddTicks(newApp.m_Recurrence.RangeEndTime.Ticks);
                            else
                                newApp.EndDate = date.Date.AddHours(item.EndDate.Hour).AddMinutes(item.EndDate.Minute);

                            if (newApp.EndDate.Minute == 59)
                            {

                                if (newApp.StartDate <= time && newApp.EndDate.AddSeconds(59).AddMilliseconds(999) >= time)       // Sub-include "events"
                                    aptsNow.Add(newApp);
                            }
                            else
                            {
                                if (newApp.StartDate <= time && newApp.EndDate >= time)
                                    aptsNow.Add(newApp);
                            }
                        }

                    }
                }


            }

            return aptsNow;
        }

        /// <summary>
        /// Passes through the next element from ElementInfos.getNextElementToReply.
        /// </summary>
        public ElementInfo getValueToOperator()
        {
            ElementInfo rv;

            rv = ElementInfos.getNextElementToReply();
            
            return rv;
        }

        /// <summary>
        /// Passes through the next request from ElementRequests.getNextRequestToSend.
        /// </summary>
        public ElementRequest getRequestForServer()
        {
            ElementRequest rv;

            rv = ElementRequests.getNextRequestToSend();

            return rv;
        }
        private void tabCalendar_Click(object sender, EventArgs e)
        {
        }

        private void tabAlarmLog_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Splits the selected series at dateSelected. A copy with the same times is placed on the
        /// selected day and starts a new range there, while the original range is ended the day
        /// before as EndBy. Nothing happens when the selected appointment already starts on that
        /// day.
        /// </summary>
        private void breakToolStripMenuItem_Click(object sender, EventArgs e)
        {
           

            if (dayView1.SelectedAppointment != null)
            {

                Appointment NewApp;

                if (dayView1.SelectedAppointment.StartDate.Date != dateSelected.Date)
                {
                    NewApp = new Appointment(dayView1.SelectedAppointment);

                    // Rotates the border colour channels so the new part looks different. For
                    // example, red (255,0,0) becomes FromArgb(0,255,0), which is green.
                    NewApp.BorderColor = Color.FromArgb(NewApp.BorderColor.B, NewApp.BorderColor.R, NewApp.BorderColor.G);


                    NewApp.StartDate = dateSelected.Date.AddHours(dayView1.SelectedAppointment.StartDate.Hour).
                                       AddMinutes(dayView1.SelectedAppointment.StartDate.Minute);
                    NewApp.EndDate = dateSelected.Date.AddHours(dayView1.SelectedAppointment.EndDate.Hour).
                                     AddMinutes(dayView1.SelectedAppointment.EndDate.Minute);

                    // For an overnight appointment, the copy's end is moved to the next day so the
                    // split keeps its two-day shape.
                    if (dayView1.SelectedAppointment.StartDate.Date.AddDays(1) == dayView1.SelectedAppointment.EndDate.Date)
                        NewApp.EndDate = NewApp.EndDate.AddDays(1);

                    NewApp.m_Recurrence.RangeStartDate = dateSelected.Date;

                    // The new part is added to AMSAppointments before the old range is closed and
                    // the selection moves to it.
                    AMSAppointments.Add(NewApp);
                    dayView1.SelectedAppointment.m_Recurrence.RangeEndDate = dateSelected.AddDays(-1);
                    dayView1.SelectedAppointment.m_Recurrence.RangeType = Recurrence.Range.EndBy;
                    dayView1.SelectedAppointment = NewApp;
                    // Re-runs the mouse-down handler with null arguments, as if the view had been
                    // clicked, before repainting.
                    dayView1_MouseDown(null, null);
                    this.dayView1.Invalidate();
                }
            }

        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Editing reuses the recurrence button's click handling.
            buttonRecurrence.RaiseClick();
        }

        private void NotifierTitleClick(object sender, EventArgs e)
        {
            // A click on the notifier title acts exactly like a click on its content.
            NotifierContentClick(sender, e);
        }
    }
}
