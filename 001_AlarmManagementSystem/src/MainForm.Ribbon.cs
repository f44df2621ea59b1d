/*
 * Ribbon and calendar event handlers for the main alarm-management form, plus the logic that
 * watches the configuration folder. A FileSystemWatcher on the current configuration file raises
 * change events on a worker thread; they are throttled, routed through loadLatestConfig and, when
 * the engine is idle, marshalled back to the UI thread by openFileFromThread, which reopens the
 * file and re-arms the watcher. A second watcher on probe files lets checkConfWriteAccess tell
 * whether writes to the folder are seen. The planner handlers edit dayView1.SelectedAppointment in
 * place, set Configuration.isDirty and repaint the view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;

using Calendar;
using DevComponents.DotNetBar;
using AlarmManagementSystem.Properties;
using System.Threading;

namespace AlarmManagementSystem
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region "Calendar Tab"
        /// <summary>
        /// Keeps the hidden tab control in step with the ribbon: each ribbon tab selects its
        /// matching page. Tab items whose text is empty are ignored.
        /// </summary>
        private void ribbonCalendar_SelectedRibbonTabChanged(object sender, EventArgs e)
        {
            if (ribbonCalendar.SelectedRibbonTabItem.ToString().Length < 1)
                return;

            if (ribbonCalendar.SelectedRibbonTabItem == ribbonTabPlaner)
                tabControl1.SelectedTab = tabCalendar;
            else if (ribbonCalendar.SelectedRibbonTabItem == ribbonTabStatus)
            {
                // Opening the status page also runs the AMS object panel's click handler, so that
                // panel is refreshed as the page is shown.
                tabControl1.SelectedTab = tabStatus;
                panelObjectAMS_Click(sender, e);
            }
            else if (ribbonCalendar.SelectedRibbonTabItem == ribbonTabAlarms)
                tabControl1.SelectedTab = tabAlarmLog;
        }

        private void lBFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list box text is the filter name. getFilterByName returns null when no filter
            // matches, and then the text box and label keep their previous contents.
            Filter selectedFilter = getFilterByName(lBFilters.Text);

            if (selectedFilter != null)
            {
                // Filter strings are stored with bare "\n" line breaks, and a multi-line TextBox
                // needs "\r\n" to show them as separate lines.
                tBSelectedFilter.Text = selectedFilter.FilterString.Replace("\n","\r\n");

                // NotFilter selects the "pass" wording and any other filter gets the "block"
                // wording.
                if (selectedFilter.NotFilter)
                    labelSelectedGroupFilter.Text = AlarmManagementSystem.Properties.Resources.SelectedGroupFilterPass;
                else
                    labelSelectedGroupFilter.Text = AlarmManagementSystem.Properties.Resources.SelectedGroupFilterBlock;
            }
        }

        /// <summary>
        /// Edits the double-clicked filter in a modal FilterForm. The shared filter, operator and
        /// server collections are passed by reference, so the form works on the form's own
        /// collections rather than on copies.
        /// </summary>
        private void lBFilters_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lBFilters.Text.Length > 0)
            {
                // If no filter has this name, selectedFilter is null and the form is opened with
                // no filter set.
                Filter selectedFilter = getFilterByName(lBFilters.Text);
                FilterForm filterForm = null;
                filterForm = new FilterForm(ref AMSFilters, ref AMSOperators, ref IGSS_Servers);
                filterForm.Cfg = AMSConfig;
                filterForm.TheFilter = selectedFilter;
                filterForm.TheGroups = AMSFilterGroups;

                filterForm.ShowDialog();
                // The refresh steps and the dirty flag run after the dialog closes whatever result
                // it returned, so a cancelled dialog still marks the configuration as changed.
                updatePanelOverviewItems();
                panelOverview.Invalidate();
                Configuration.isDirty = true;
                UpdateFilterDropDowns();
                updateButtonItems();
            }
        }
        #endregion "Calendar Tab"

        private void fileConfigWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Only content changes trigger a reload. Created and Deleted events are also routed
            // here and are dropped by this check.
            if (e.ChangeType != WatcherChangeTypes.Changed)
            {
                return;
            }
            DateTime newTime = DateTime.Now;
            // Throttles the burst of events a single save produces. If the last accepted event
            // came at 10:00:00, nextAllowedTime is 10:00:08, so an event at 10:00:05 is dropped
            // and one at 10:00:09 is accepted.
            DateTime nextAllowedTime = lastChanged.AddSeconds(8);
            if (nextAllowedTime > newTime)
            {
                //Ignore rapidly repeating events
                return;
            }
            lastChanged = newTime;
            loadLatestConfig(e.FullPath);
        }

        private void loadLatestConfig(string path)
        {
            
            // loadingUpdate guards against a second reload while one is pending. In this file it
            // is cleared only in openFileFromThread.
            if (loadingUpdate)
                return;

            // The watcher is disabled so the reload itself cannot retrigger it. openFileFromThread
            // turns it back on.
            fileConfigWatcher.EnableRaisingEvents = false;
            loadingUpdate = true;
            Thread.BeginCriticalRegion();
            engineOn = AMSEngine.IsEngineActive();
            addLogEntry(AlarmManagementSystem.Properties.Resources.LoadingUpdatedConf + ": " +path,null);
            
            AMSLog.logEvent(2, "Loading updated configuration: " + path);
            // While the engine runs, the reload is only requested by setting ReloadConfProcess and
            // the file is not opened here. Otherwise it is opened at once. The path argument is
            // passed as the sender, but openFileFromThread rebuilds the path from AMSConfig and
            // does not use it.
            if (engineOn)
            {
                AMSEngine.ReloadConfProcess = true;
            }else
            {
                openFileFromThread(path, null);
            }

            Thread.EndCriticalRegion();

        }

        /// <summary>
        /// Any event on a probe file shows that the watcher still receives notifications for this
        /// folder, so the time is recorded and the failure flags are cleared.
        /// </summary>
        private void fileWatcherChecker_Changed(object sender, FileSystemEventArgs e)
        {
            FileMonitorHelper.LastFileWatcherAccess = DateTime.Now;
            FileMonitorHelper.MonitorFailsOnThisDrive = false;
            FileMonitorHelper.AccessOKWritten = false;
  

        }


        //check if we can write to folder
        private void checkConfWriteAccess()
        {
            // The check time is recorded before the write, so it is set even when the write fails.
            FileMonitorHelper.LastFileWatcherCheck = DateTime.Now;

            try
            {
                // The watcher's filter is narrowed to the new probe file name, so only events for
                // this probe reach fileWatcherChecker_Changed.
                fileWatcherChecker.Filter = FileMonitorHelper.generateFileName(); ;

                FileMonitorHelper.FileName = AMSConfig.getCurrentFolder() + Path.DirectorySeparatorChar + fileWatcherChecker.Filter;
                // Writing the probe both tests write access and should raise a watcher event that
                // updates LastFileWatcherAccess.
                System.IO.File.WriteAllText(FileMonitorHelper.FileName, "access ok");
                // Removes the probe file left by an earlier check when one is recorded. A failed
                // delete lands in the catch below and sets AccessError too.
                if (FileMonitorHelper.PreviousFileName != null)
                    System.IO.File.Delete(FileMonitorHelper.PreviousFileName);
                FileMonitorHelper.AccessError = false;

            }
            catch (Exception ex)
            {
               // Any exception from building the name, writing or deleting is treated as denied
               // access, logged with its message, and flagged in AccessError.
               addLogEntry(AlarmManagementSystem.Properties.Resources.FileLocationDenied + ". (" + ex.Message + ").",null);
                FileMonitorHelper.AccessError = true;
                
            }

        }

        /// <summary>
        /// Rebuilds both watchers for the current configuration folder and file, disposing the old
        /// ones first so the old folder stops raising events. FileSystemWatcher raises its events
        /// on thread-pool threads unless SynchronizingObject is set, and it is not set here, which
        /// is why the reload path marshals back to the UI thread.
        /// </summary>
        private void initFileWatchers()
        {

            //and setup the fileWatchers

            fileWatcherChecker.Dispose();
            // Both watcher fields must already hold objects, because Dispose is called on them
            // without a null check.
            fileConfigWatcher.Dispose();

            // The probe watcher matches "*.chk" until checkConfWriteAccess narrows its filter to a
            // single generated name.
            fileWatcherChecker = new FileSystemWatcher(AMSConfig.getCurrentFolder(), "*.chk");
            fileWatcherChecker.Changed += new FileSystemEventHandler(fileWatcherChecker_Changed);
            fileWatcherChecker.Created += new FileSystemEventHandler(fileWatcherChecker_Changed);
            fileWatcherChecker.Deleted += new FileSystemEventHandler(fileWatcherChecker_Changed);
            fileWatcherChecker.NotifyFilter = NotifyFilters.LastWrite;
            // Events are raised only when file monitoring is active.
            fileWatcherChecker.EnableRaisingEvents = FileMonitorHelper.Active;

            // The "*.ams" pattern is replaced at once by the current file name, so only the loaded
            // configuration file is watched.
            fileConfigWatcher = new FileSystemWatcher(AMSConfig.getCurrentFolder(), "*.ams");
            fileConfigWatcher.Filter = AMSConfig.CurrentFile;
            fileConfigWatcher.Changed += new FileSystemEventHandler(fileConfigWatcher_Changed);
            fileConfigWatcher.Created += new FileSystemEventHandler(fileConfigWatcher_Changed);
            fileConfigWatcher.Deleted += new FileSystemEventHandler(fileConfigWatcher_Changed);
            fileConfigWatcher.NotifyFilter = NotifyFilters.LastWrite;
            fileConfigWatcher.EnableRaisingEvents = FileMonitorHelper.Active;
        }

        /// <summary>
        /// Reopens the current configuration file on the UI thread and ends a pending reload. It
        /// has the EventHandler signature so it can be queued to itself through BeginInvoke.
        /// </summary>
        public void openFileFromThread(Object sender, EventArgs e)
        {
           
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.InvokeRequired)
            {

                EventHandler d = new EventHandler(openFileFromThread);
                // BeginInvoke queues the call and returns at once, so the worker thread does not
                // wait for the file to load.
                this.BeginInvoke(d, new object[] { sender, e });
                return;

            }

            // The path always comes from AMSConfig, whatever sender holds.
            string fullPath = AMSConfig.getCurrentFolder() + Path.DirectorySeparatorChar + AMSConfig.CurrentFile;
            OpenFile(fullPath);
            // These steps undo what loadLatestConfig set up: the guard is cleared, the watcher is
            // re-armed, the engine receives the server list that may have been reloaded, and the
            // reload request is withdrawn.
            loadingUpdate = false;
            fileConfigWatcher.EnableRaisingEvents = true;
            AMSEngine.TheServers = this.IGSS_Servers;
            AMSEngine.ReloadConfProcess = false;

        }

        /// <summary>
        /// Once the form is shown, the subscription setting from Configuration decides whether both
        /// watchers raise events, and FileMonitorHelper.Active records that choice.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // init file system watchers
            FileMonitorHelper.Active = Configuration.getRegistrySubscribe();
            fileConfigWatcher.EnableRaisingEvents = FileMonitorHelper.Active;
            fileWatcherChecker.EnableRaisingEvents = FileMonitorHelper.Active;
        }

        /// <summary>
        /// Returns true when an appointment is selected and its start lies strictly inside the
        /// visible range. For a 7-day view that starts at dayView1.StartDate, a start exactly equal
        /// to StartDate is outside, and so is any start at StartDate plus 7 days or later.
        /// </summary>
        private bool isSelectedAppointmentInView()
        {
            
            if (dayView1.SelectedAppointment == null)
            {
                return false;
            }

            if (dayView1.SelectedAppointment.StartDate > dayView1.StartDate)
            {
                if (dayView1.SelectedAppointment.StartDate < dayView1.StartDate.AddDays(dayView1.DaysToShow))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Applies the start-hour combo to the selected duty. Appointments with an
        /// AppointmentDaddy, and locked ones, are refused with a status bar message. Text that does
        /// not parse as a TimeSpan is ignored.
        /// </summary>
        private void comboBoxStartHour_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (isSelectedAppointmentInView())
            {

                if (dayView1.SelectedAppointment.AppointmentDaddy != null)
                {
                    labelStatusBar.Text = AlarmManagementSystem.Properties.Resources.PlanChangeRecurMessage;
                    return;
                }

                if (dayView1.SelectedAppointment.Locked)
                {
                    labelStatusBar.Text = AlarmManagementSystem.Properties.Resources.PlanChangeLockedMessage;
                    return;
                }

                TimeSpan timeSpanForCombo;
                if (TimeSpan.TryParse(comboBoxStartHour.Text, out timeSpanForCombo))
                {

                    // The day-spanning recurrence check runs first, so a recurring duty only has
                    // its recurrence start time changed and its own dates stay as they are.
                    if (isSelectedDutyOverDays())
                    {
                        dayView1.SelectedAppointment.m_Recurrence.RangeStartTime = timeSpanForCombo;
                    }
                    else if (isSelectedDutyOver2Days())
                    {
                        // For a duty that ends on the next calendar day, the new time goes onto
                        // the start date. Example: start 22:00 on Monday, end 20:00 on Tuesday,
                        // and 18:00 is picked. The span becomes 26 hours, so the end is pulled
                        // back to 18:00 on Tuesday.
                        dayView1.SelectedAppointment.StartDate = dayView1.SelectedAppointment.StartDate.Date.Add(timeSpanForCombo);
                        //check that this does not create a duty that is over 24 hours and alter its endtime if necessary
                        if (dayView1.SelectedAppointment.EndDate - dayView1.SelectedAppointment.StartDate > TimeSpan.FromMinutes(24 * 60))
                        {
                            dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.StartDate.AddHours(24);
                        }
                    }
                    else
                    {
                        // For a same-day duty only the start time changes. The check below
                        // compares list positions, so it keeps the order only as far as both
                        // combos list their times in the same sequence.
                        dayView1.SelectedAppointment.StartDate = dayView1.SelectedAppointment.StartDate.Date.Add(timeSpanForCombo);
                        //keep the end hour at or after the start hour
                        if (comboBoxStartHour.SelectedIndex > comboBoxEndHour.SelectedIndex)
                        {
                            // After this the indices are equal, so the end handler's own "end
                            // before start" check is false and it does not call back into this
                            // handler.
                            comboBoxEndHour.SelectedIndex = comboBoxStartHour.SelectedIndex;
                            comboBoxEndHour_SelectionChangeCommitted(sender, e);

                        }
                    }

                    // The status bar message is cleared only when the change is applied. Every
                    // path that applies a change repaints the view and marks the configuration
                    // dirty.
                    labelStatusBar.Text = "";
                    dayView1.Invalidate();
                    Configuration.isDirty = true;
                }

            }
        }

        /// <summary>
        /// True when the end falls on the calendar day right after the start, for example 22:00
        /// Monday to 06:00 Tuesday. A duty ending two or more days later, or on the same day, gives
        /// false, and so does having no selection.
        /// </summary>
        private bool isSelectedDutyOver2Days()
        {
            bool retVal = false;

            Appointment appointment = dayView1.SelectedAppointment;

            if (appointment != null)
            {
                DateTime startTime = appointment.StartDate;
                DateTime startDate = startTime.Date;


                if (startDate.AddDays(1) == appointment.EndDate.Date)
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// True only when the selected appointment has a recurrence ranged by days whose start time
        /// has been set, meaning it is neither MinValue nor zero. A recurrence start time of
        /// exactly midnight therefore counts as unset.
        /// </summary>
        private bool isSelectedDutyOverDays()
        {
            bool retVal = false;

            Appointment appointment = dayView1.SelectedAppointment;

            if (appointment != null)
            { 
                if (appointment.m_Recurrence != null)
                //if the selected appointment has recurrance, is recurring over timespan of days (not weekly/monthly) and has set a recurring starttime
                if ((appointment.m_Recurrence.RangeType == Recurrence.Range.TIMESPAN_DAYS) && (appointment.m_Recurrence.RangeStartTime != TimeSpan.MinValue) && (appointment.m_Recurrence.RangeStartTime != TimeSpan.Zero))
                {
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Mirrors the start-hour handler for the end time, with the same refusal rules and the
        /// same three branches.
        /// </summary>
        private void comboBoxEndHour_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (isSelectedAppointmentInView())
            {

                if (dayView1.SelectedAppointment.AppointmentDaddy != null)
                {
                    labelStatusBar.Text = AlarmManagementSystem.Properties.Resources.PlanChangeRecurMessage;
                    return;
                }

                if (dayView1.SelectedAppointment.Locked)
                {
                    labelStatusBar.Text = AlarmManagementSystem.Properties.Resources.PlanChangeLockedMessage;
                    return;
                }

                TimeSpan timeSpanForCombo;
                if (TimeSpan.TryParse(comboBoxEndHour.Text, out timeSpanForCombo))
                {

                    if (isSelectedDutyOverDays())
                    {
                        // For a day-ranged recurrence only the recurrence end time changes.
                        dayView1.SelectedAppointment.m_Recurrence.RangeEndTime = timeSpanForCombo;
                    }
                    else if (isSelectedDutyOver2Days())
                    {
                        // The new time goes onto the end date. Example: start 22:00 on Monday, end
                        // 20:00 on Tuesday, and 23:00 is picked. The span becomes 25 hours, so the
                        // start moves to 23:00 on Monday to keep the duty at 24 hours.
                        dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.Date.Add(timeSpanForCombo);
                        //check that this does not create a duty that is over 24 hours and alter its starttime if necessary
                        if (dayView1.SelectedAppointment.EndDate - dayView1.SelectedAppointment.StartDate > TimeSpan.FromMinutes(24 * 60))
                        {
                            dayView1.SelectedAppointment.StartDate = dayView1.SelectedAppointment.EndDate.AddHours(-24);
                        }
                    }
                    else
                    {
                        dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.Date.Add(timeSpanForCombo);
                        //keep the start hour at or before the end hour, consistent with the start hour selection
                        if (comboBoxEndHour.SelectedIndex < comboBoxStartHour.SelectedIndex)
                        {
                            // Pulling the start index down to the end index makes them equal, so
                            // the start handler's check fails and the two handlers do not call
                            // each other in a loop.
                            comboBoxStartHour.SelectedIndex = comboBoxEndHour.SelectedIndex;
                            comboBoxStartHour_SelectionChangeCommitted(sender, e);

                        }
                    }

                    labelStatusBar.Text = "";
                    dayView1.Invalidate();
                    Configuration.isDirty = true;
                }

            }
        }

        /// <summary>
        /// Decides whether alarms go out, checking in this order. A pause always blocks them. In
        /// dualized mode they go out only when the dual server is down. With a distributed driver
        /// they go out when the active-sub setting is on, or otherwise when backup mode is active.
        /// In every other case they go out.
        /// </summary>
        public bool shouldAlarmsBeSent()
        {
            if (pausedActive)
                return false;

            if (Configuration.getRegistryUseDualized())
            {
                return this.DualServerDown;
            }

            if (Configuration.isDistributedDriver)
            {

                if (Configuration.getRegistryActiveSub())
                    return true;
                else
                    return Configuration.isBackupModeActive;
            }
            else
                return true;

        }

        /// <summary>
        /// Uses the same decision order as shouldAlarmsBeSent except that pausedActive is not
        /// checked, so messages keep flowing while alarms are paused.
        /// </summary>
        public bool shouldMessagesBeSent()
        {

            if (Configuration.getRegistryUseDualized())
            {
                return this.DualServerDown;
            }

            if (Configuration.isDistributedDriver)
            {

                if (Configuration.getRegistryActiveSub())
                    return true;
                else
                    return Configuration.isBackupModeActive;
            }

            return true;

        }


        /// <summary>
        /// The title text is carried in sender, whose ToString becomes the form caption. Calls from
        /// other threads are queued to the UI thread first.
        /// </summary>
        public void setAMSTitle(Object sender, EventArgs e)
        {

            if (this.InvokeRequired)
            {
                EventHandler d = new EventHandler(setAMSTitle);
                this.BeginInvoke(d, new object[] { sender, e });
                return;
            }

            this.Text = sender.ToString();

        }

        #region "Operations Tab"

        private void buttonAddGroup_Click(object sender, EventArgs e)
        {
            // The clicked item's text is taken as the group name and matched exactly against
            // AMSFilterGroups, and the first group with that name wins.
            string filterGroupName = sender.ToString();
            if (dayView1.SelectedAppointment != null)
            {
                FilterGroup groupToAdd = null; 
                //find the group to add
                foreach (FilterGroup fGroup in AMSFilterGroups)
                {
                    if (fGroup.Name.Equals(filterGroupName))
                    {
                        groupToAdd = fGroup;
                        break;
                    }
                }

                // When no group has that name, the appointment keeps its group, yet the buttons
                // are refreshed and the configuration is still marked dirty.
                if (groupToAdd != null)
                {
                    dayView1.SelectedAppointment.FilterGroup = groupToAdd;
                }

                updateButtonItems();
                Configuration.isDirty = true;
                dayView1.Invalidate();
            }
        }

        /// <summary>
        /// Clears the filter group through setFilterGroup(null) rather than through the FilterGroup
        /// property used in buttonAddGroup_Click.
        /// </summary>
        private void buttomRemoveGroup_Click(object sender, EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                dayView1.SelectedAppointment.setFilterGroup(null);
                updateButtonItems();
                Configuration.isDirty = true;
                dayView1.Invalidate();
            } 
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                bool paused = false;
                // The flag is read and written on AppointmentDaddy when it is set, so toggling one
                // occurrence pauses or resumes its parent. The button shows the new state.
                if (dayView1.SelectedAppointment.AppointmentDaddy != null) paused = !dayView1.SelectedAppointment.AppointmentDaddy.Paused;
                else paused = !dayView1.SelectedAppointment.Paused;

                if (dayView1.SelectedAppointment.AppointmentDaddy != null)
                    dayView1.SelectedAppointment.AppointmentDaddy.Paused = paused;
                else
                    dayView1.SelectedAppointment.Paused = paused;
                buttonPause.Checked = paused;
                Configuration.isDirty = true;

                dayView1.Invalidate();
            }
        }

        /// <summary>
        /// Launching the plan group's dialog does the same as the search-watch button.
        /// </summary>
        private void ribbonPlan_DialogLauncherMouseDown(object sender, MouseEventArgs e)
        {
            buttonSearchWatch_Click(sender, e);
        }

        private void buttonCycleAlarms_Click(object sender, EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                bool cycling = false;
                // Works like buttonPause_Click: CycleAlarms is flipped on AppointmentDaddy when
                // present, otherwise on the appointment itself.
                if (dayView1.SelectedAppointment.AppointmentDaddy != null) cycling = !dayView1.SelectedAppointment.AppointmentDaddy.CycleAlarms;
                else cycling = !dayView1.SelectedAppointment.CycleAlarms;
                if (dayView1.SelectedAppointment.AppointmentDaddy != null)
                    dayView1.SelectedAppointment.AppointmentDaddy.CycleAlarms = cycling;
                else
                    dayView1.SelectedAppointment.CycleAlarms = cycling;
                buttonCycleAlarms.Checked = cycling;
                Configuration.isDirty = true;

                dayView1.Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// Re-applies the grid filter from scratch each time. Every row is made visible first, then
        /// rows are hidden when the chosen Filter or FilterGroup filters out their alarm.
        /// </summary>
        private void cBGridFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            cBGridFilter.SuspendLayout();

            //reset view of grid on every change
            foreach (DataGridViewRow dataRow in dataGridAlarms.Rows)
            {
                dataRow.Visible = true;
            }
            //if there is an alarm in alarmlist
            if (AMSAlarms.Count > 0)
            {
                // Items are matched on their exact type, so any other kind of entry, including a
                // subclass of Filter or FilterGroup, leaves all rows visible.
                if (cBGridFilter.SelectedItem != null)
                {
                    if (typeof(Filter) == cBGridFilter.SelectedItem.GetType())
                    {
                        Filter newFilter = (Filter)cBGridFilter.SelectedItem;
                        foreach (DataGridViewRow dataRow in dataGridAlarms.Rows)
                        {
                            // The id cell must hold a number, because long.Parse throws otherwise.
                            // A row whose alarm is no longer in AMSAlarms keeps the visibility set
                            // above, which is visible.
                            string alarmID = dataRow.Cells[ColumnAlarmListId.Name].Value.ToString();
                            ALREC_AMS amsRec = AMSAlarms.GetAlarm(long.Parse(alarmID));
                            if (amsRec != null)
                                dataRow.Visible = (!newFilter.isAlarmFiltered(amsRec));
                        }
                    }
                    else if (typeof(FilterGroup) == cBGridFilter.SelectedItem.GetType())
                    {
                        FilterGroup newFilter = (FilterGroup)cBGridFilter.SelectedItem;
                        foreach (DataGridViewRow dataRow in dataGridAlarms.Rows)
                        {
                            string alarmID = dataRow.Cells[ColumnAlarmListId.Name].Value.ToString();
                            ALREC_AMS amsRec = AMSAlarms.GetAlarm(long.Parse(alarmID));
                            if (amsRec != null)
                                dataRow.Visible = (!newFilter.isAlarmFiltered(amsRec));
                        }
                            
                    }
                }
            }


            cBGridFilter.ResumeLayout(true);
        }

        private void buttonClearGridFilter_Click(object sender, EventArgs e)
        {
            // Choosing the first entry re-runs cBGridFilter_SelectedIndexChanged through its
            // index-change event, and that entry then decides which rows show.
            if (cBGridFilter.Items.Count > 0) cBGridFilter.SelectedIndex = 0;
        }

        #region "Calendar Tab"

        /// <summary>
        /// Rebuilds the operator list for the calendar filter while keeping the user's unchecked
        /// entries. The unchecked names are saved, the list is rebuilt with everything checked, and
        /// entries whose names were saved are unchecked again. initialising stops
        /// listViewCalendarFilter_ItemChecked from reacting to each change.
        /// </summary>
        private void updateCalendarFilter()
        {
            initialising = true;
            List<string> itemsNotToCheck = new List<string>();

            foreach ( ListViewItem lvitem in listViewCalendarFilter.Items)
            {
                if (!lvitem.Checked)
                {
                    itemsNotToCheck.Add(lvitem.Text);
                }
            }

            listViewCalendarFilter.Items.Clear();
            // Index 0 is always the "empty" entry and is always checked. The view buttons and
            // buttonViewNone_Click rely on that position.
            listViewCalendarFilter.Items.Add(Properties.Resources.empty);
            listViewCalendarFilter.Items[0].Checked = true;
            foreach (Operator op in AMSOperators)
            {

                listViewCalendarFilter.Items.Add(op.Name);
                listViewCalendarFilter.Items[listViewCalendarFilter.Items.Count - 1].Checked = true;
                foreach (string itemName in itemsNotToCheck)
                {

                    // Matching is by name, so every operator sharing a previously unchecked name
                    // is unchecked.
                    if (listViewCalendarFilter.Items[listViewCalendarFilter.Items.Count - 1].Text == itemName)
                    {
                        listViewCalendarFilter.Items[listViewCalendarFilter.Items.Count - 1].Checked = false;
                        break;
                    }
                }
            }

            // If all entries are checked, "view all" is set. If only entry 0 is checked, "view
            // none" is set. Example: 3 operators all checked gives 4 of 4 checked, so "view all"
            // is set.
            if (listViewCalendarFilter.Items.Count == listViewCalendarFilter.CheckedItems.Count)
            {
                buttonViewAllDuties.Checked = true;
            }
            else if ((listViewCalendarFilter.CheckedItems.Count <= 1) && (listViewCalendarFilter.Items[0].Checked == true))
            {
                buttonViewNone.Checked = true;
            }

            initialising = false;


        }

        private void buttonViewAllDuties_Click(object sender, EventArgs e)
        {
            initialising = true;
            // Captures the button's checked state before this click changes it. If the button was
            // not already checked, the list is hidden, and repeated clicks while it stays checked
            // toggle the list's visibility.
            bool cyclevisible = buttonViewAllDuties.Checked;
            foreach (ListViewItem lvitem1 in listViewCalendarFilter.Items)
            {
                // With initialising set, these checks do not run the ItemChecked handler once per
                // item.
                lvitem1.Checked = true;
            }
            initialising = false;
            buttonViewAllDuties.Checked = true;
            buttonViewNone.Checked = false;
            
            if(!cyclevisible)
            {
                listViewCalendarFilter.Visible = false;
            }else{
                listViewCalendarFilter.Visible = !listViewCalendarFilter.Visible;
                
            }

            dayView1.Invalidate();
        }

        /// <summary>
        /// Recomputes the two view buttons after a user check change, using the same rule as
        /// updateCalendarFilter, and repaints the planner. Changes made during a rebuild are
        /// skipped through initialising.
        /// </summary>
        private void listViewCalendarFilter_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

            if (initialising) return;

            buttonViewAllDuties.Checked = false;
            buttonViewNone.Checked = false;

            if (listViewCalendarFilter.Items.Count > 0)
            {
                if (listViewCalendarFilter.Items.Count == listViewCalendarFilter.CheckedItems.Count)
                {
                    buttonViewAllDuties.Checked = true;
                }
                else if ((listViewCalendarFilter.CheckedItems.Count <= 1) && (listViewCalendarFilter.Items[0].Checked == true))
                {
                    buttonViewNone.Checked = true;
                }
            }

            dayView1.Invalidate();

        }

        private void buttonViewNone_Click(object sender, EventArgs e)
        {
            initialising = true;
            foreach (ListViewItem lvitem1 in listViewCalendarFilter.Items)
            {
                lvitem1.Checked = false;
            }
            initialising = false;
            buttonViewAllDuties.Checked = false;
            buttonViewNone.Checked = true;
            listViewCalendarFilter.Visible = true;
            if (listViewCalendarFilter.Items.Count > 0)
            {
                // Entry 0 is checked after initialising is cleared, so the ItemChecked handler
                // runs. It finds only entry 0 checked and sets "view none" again, which matches
                // the state set above.
                listViewCalendarFilter.Items[0].Checked = true;
            }

            dayView1.Invalidate();
        }

        private void buttonDayRange_Click(object sender, EventArgs e)
        {

            // A copy of the current time is used to find this week's Monday. It keeps the current
            // time of day, and that time goes into StartDate when it is assigned below.
            DateTime forWeekCalc = new DateTime(DateTime.Now.Ticks);


            button1Day.Checked = false;
            button3Days.Checked = false;
            button5Days.Checked = false;
            button7Days.Checked = false;
            button14days.Checked = false;
            buttonMonth.Checked = false;
            ((ButtonX)sender).Checked = true;

            // The button's Tag holds the day count as text and int.Parse throws on anything else.
            // Values with no case of their own fall to a 9-day view.
            int event_startrow = int.Parse(((ButtonX)sender).Tag.ToString());

            switch (event_startrow)
            {
                case 1:
                    dayView1.DaysToShow = 1;
                    break;
                case 3:
                    dayView1.DaysToShow = 3;
                    break;
                case 5:
                    dayView1.DaysToShow = 5;
                    // Walks back day by day until DayOfWeek's enum name is "Monday". If today is a
                    // Thursday, that is three steps.
                    for (;forWeekCalc.DayOfWeek.ToString() != "Monday"; forWeekCalc = forWeekCalc.AddDays(-1));
                    // The view jumps to this week's Monday only when its current start lies
                    // between that Monday and Monday plus DaysToShow days, so a view already moved
                    // to another week stays there.
                    if (forWeekCalc.Date.AddDays(dayView1.DaysToShow) >= dayView1.StartDate && forWeekCalc.Date <= dayView1.StartDate)
                    {
                        dayView1.StartDate = forWeekCalc;
                    }
                    break;
                case 7:
                    
                    dayView1.DaysToShow = 7;
                    for (;forWeekCalc.DayOfWeek.ToString() != "Monday"; forWeekCalc = forWeekCalc.AddDays(-1));
                    if (forWeekCalc.Date.AddDays(dayView1.DaysToShow) >= dayView1.StartDate && forWeekCalc.Date <= dayView1.StartDate)
                    {
                        dayView1.StartDate = forWeekCalc;
                    }
                    break;
                case 14:

                    dayView1.DaysToShow = 14;
                    for (; forWeekCalc.DayOfWeek.ToString() != "Monday"; forWeekCalc = forWeekCalc.AddDays(-1)) ;
                    // For 14 days the window checked is 7 days after Monday, not the full 14 days.
                    if (forWeekCalc.Date.AddDays(7) >= dayView1.StartDate && forWeekCalc.Date <= dayView1.StartDate)
                    {
                        dayView1.StartDate = forWeekCalc;
                    }
                     break;
                case 30:
                     // Moves to the first of the shown month. A start on the 17th gives AddDays(1
                     // - 17) = AddDays(-16), which is the 1st, and DaysToShow then becomes that
                     // month's length, for example 30.
                     dayView1.StartDate = dayView1.StartDate.Date.AddDays(1 - dayView1.StartDate.Day);
                     dayView1.DaysToShow = DateTime.DaysInMonth(dayView1.StartDate.Year,dayView1.StartDate.Month);
                    break;
                default:
                    dayView1.DaysToShow = 9;
                    break;

            }

            updateDaterangeLabel();

        }

        private void buttonHome_Click(object sender, EventArgs e)
        {
            //set startdate of calendarview to todays date
            dayView1.StartDate = DateTime.Today;

            updateDaterangeLabel();

            dayView1.Invalidate();
        }

        private void buttonDatePicker_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Focuses the date picker and sends Alt+Down, the key that drops down its calendar, so the
        /// ribbon button opens the picker.
        /// </summary>
        private void buttonDatePicker_MouseDown(object sender, MouseEventArgs e)
        {
            dateTimePickerCalendarDate.Focus();
            SendKeys.SendWait("%{DOWN}");
        }

        private void buttonCalendar_Click(object sender, EventArgs e)
        {

            //Collect all the calendar related data and send it into the calendar setup form
            List<Period> periods = new List<Period>();
            List<Appointment> appointments = new List<Appointment>();
            List<CalendarSetup> calendarSets = new List<CalendarSetup>();

            bool openDirectly = false;
            // The form opens in its direct mode only when the sender's text matches that of
            // buttonOpenCalendarForm.
            if (buttonOpenCalendarForm.ToString() == sender.ToString())
            {
                openDirectly = true;
            }

            periods.AddRange(AMSCalendars);
            appointments.AddRange(AMSAppointments);
            calendarSets.AddRange(AMSCalendarSets);

            CalendarForm calForm = new CalendarForm(ref periods, ref appointments, ref calendarSets, openDirectly);

            calForm.IgssObjectName = AMSConfig.IgssCalendarObject;
            calForm.UseIgssCalendar = AMSConfig.UseIgssCalendarObject;
            calForm.IgssServer = AMSConfig.CalendarServer;
            calForm.Servers = this.IGSS_Servers;
            if (calForm.ShowDialog() == DialogResult.OK)
            {
                // The shared collections are emptied and refilled inside a critical region,
                // marking a span in which the thread should not be aborted while the data is half
                // replaced.
                Thread.BeginCriticalRegion();
                AMSAppointments.Clear();
                AMSAppointments.AddRange(appointments);
                AMSCalendars.Clear();
                AMSCalendarSets.Clear();
                AMSCalendars.AddRange(periods);
                AMSCalendarSets.AddRange(calendarSets);
                AMSConfig.IgssCalendarObject = calForm.IgssObjectName;
                AMSConfig.UseIgssCalendarObject = calForm.UseIgssCalendar;
                AMSConfig.CalendarServer = calForm.IgssServer;

                Configuration.isDirty = true;
                Thread.EndCriticalRegion();

            }
            // Runs whatever the dialog result was, so the calendar list and the move-to menu are
            // rebuilt after every call.
            updateCalendarObjects();
        }

        /// <summary>
        /// Rebuilds the calendar combo and the "move to" menu from AMSCalendars. Entry 0 is always
        /// the main calendar, with no Tag, and the other entries follow in list order. Image 15
        /// marks active calendars and image 16 inactive ones.
        /// </summary>
        private void updateCalendarObjects()
        {
            moveToToolStripMenuItem.DropDownItems.Clear();
            Period selectedCalendar = null;
            // The previous choice is kept by reference, so after the rebuild the same Period is
            // selected again. If it is gone, the main calendar at index 0 is selected.
            if ((cBCalendars.SelectedItem != null) && (cBCalendars.SelectedItem.GetType() == typeof(DevComponents.Editors.ComboItem)))
                selectedCalendar = (Period) ((DevComponents.Editors.ComboItem) cBCalendars.SelectedItem).Tag;
            cBCalendars.Items.Clear();

            DevComponents.Editors.ComboItem mainCalendar = new DevComponents.Editors.ComboItem();
            mainCalendar.Text = AlarmManagementSystem.Properties.Resources.MainCalendar;
            mainCalendar.ImageIndex = 15;
            cBCalendars.Items.Add(mainCalendar);
            int selIndex = 0;
            int curIndex = 0;

            foreach (Period calendar in AMSCalendars)
            {
                curIndex++;
                DevComponents.Editors.ComboItem calendarCItem = new DevComponents.Editors.ComboItem();
                if (calendar.Active)
                {
                    calendarCItem.ImageIndex = 15;
                }
                else
                {
                    calendarCItem.ImageIndex = 16;
                }
                calendarCItem.Tag = calendar;
                calendarCItem.Text = calendar.ToString();
                cBCalendars.Items.Add(calendarCItem);
                if (calendar == selectedCalendar)
                    selIndex = curIndex;
            }

            cBCalendars.SelectedIndex = selIndex;
            
            
            // The array has one slot more than the calendar count, for the main calendar entry at
            // index 0.
            ToolStripMenuItem[] toolStripMenuCalendars = new ToolStripMenuItem[AMSCalendars.Count + 1];
            int calIndex = 0;

            toolStripMenuCalendars[calIndex] = new ToolStripMenuItem(AlarmManagementSystem.Properties.Resources.MainCalendar);
            toolStripMenuCalendars[calIndex].Click += new EventHandler(toolStripMoveTo_Click);
            toolStripMenuCalendars[calIndex].Image = imageList1.Images[15];

            foreach (Period calendar in AMSCalendars)
            {
                calIndex++;
                // Menu entries carry the calendar's Name because toolStripMoveTo_Click looks
                // calendars up by the menu text, while the combo shows calendar.ToString().
                toolStripMenuCalendars[calIndex] = new ToolStripMenuItem(calendar.Name);
                toolStripMenuCalendars[calIndex].Click += new EventHandler(toolStripMoveTo_Click);
                if (calendar.Active)
                {
                    toolStripMenuCalendars[calIndex].Image = imageList1.Images[15];
                }
                else
                {
                    toolStripMenuCalendars[calIndex].Image = imageList1.Images[16];
                }

            }

            moveToToolStripMenuItem.DropDownItems.AddRange(toolStripMenuCalendars);

        }

        /// <summary>
        /// Moves the selected duty to the calendar named by the clicked menu entry. When
        /// AppointmentDaddy is set the parent is moved instead. The status bar then names the
        /// target, and a null InCalendar is reported as the main calendar.
        /// </summary>
        private void toolStripMoveTo_Click(object sender, EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                ToolStripMenuItem selectedCalendar = (ToolStripMenuItem)sender;
                if (dayView1.SelectedAppointment.AppointmentDaddy != null)
                {
                    dayView1.SelectedAppointment.AppointmentDaddy.InCalendar = getCalendarByName(selectedCalendar.Text);
                }
                else
                {
                    dayView1.SelectedAppointment.InCalendar = getCalendarByName(selectedCalendar.Text);
                }
                string newCalendar;

                if (dayView1.SelectedAppointment.InCalendar == null) newCalendar = AlarmManagementSystem.Properties.Resources.MainCalendar;
                else newCalendar = dayView1.SelectedAppointment.InCalendar.ToString();
                labelStatusBar.Text = "'" + dayView1.SelectedAppointment.Title + "' " + AlarmManagementSystem.Properties.Resources.MovedToCalendar + " '" +
                    newCalendar + "'.";
                Configuration.isDirty = true;
                dayView1.Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// Changing the calendar choice only repaints the planner, so the drawing code reads the
        /// selection.
        /// </summary>
        private void cBCalendars_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            dayView1.Invalidate();

        }


        /// <summary>
        /// Returns the Period behind the selected combo entry. The main calendar entry has no Tag
        /// and so gives null, as does having no selection. An entry that is not a ComboItem makes
        /// the cast throw.
        /// </summary>
        private Period getCurrentPeriod()
        {
            if (cBCalendars.SelectedItem == null)
                return null;
            return (Period)((DevComponents.Editors.ComboItem)cBCalendars.SelectedItem).Tag;
            
        }


    }
}
