/*
 * Runs the main form's periodic housekeeping from one timer tick and handles the planner's
 * clipboard, recurrence, filter and operator buttons. Each tick reads the clock once and compares
 * it with the previous tick's minute and date, kept in dateMinute and dateToday. That comparison
 * drives per-minute work (file-access checks, status colours), per-second work at fixed seconds
 * (autosave, the ActiveStatus file, the peer ping, message flags) and the log rotation at the
 * change of day. The button handlers edit the selected appointment or AMSAppointments and set
 * Configuration.isDirty, which the tick's autosave branch reads. The tick also uses flip,
 * mouseMoved and restartOpened, and it clears the firstTimerTick and serverStartedTick triggers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.IO;

using AlarmManagementSystem.Properties;

using Calendar;

using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Rendering;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;





namespace AlarmManagementSystem
{
    public partial class MainForm : Office2007RibbonForm
    {
        /// <summary>
        /// Changes colours only when the global renderer is an Office2007Renderer. Gray and silver
        /// both switch the day view to its black theme, and blue switches it off. Any other Scheme
        /// value leaves the ribbon colour table as it was, but the menu containers are still set up
        /// again.
        /// </summary>
        public void SetThemeColor(Scheme CT)
        {
            if (GlobalManager.Renderer is Office2007Renderer)
            {
                if (CT == Scheme.Office2007gray)
                {
                    ribbonCalendar.Office2007ColorTable = eOffice2007ColorScheme.Black;
                    dayView1.SetColorThemeBlack(true);
                }
                else if (CT == Scheme.Office2007blue)
                {
                    ribbonCalendar.Office2007ColorTable = eOffice2007ColorScheme.Blue;
                    dayView1.SetColorThemeBlack(false);
                }
                else if (CT == Scheme.Office2007silver)
                {
                    ribbonCalendar.Office2007ColorTable = eOffice2007ColorScheme.Silver;
                    dayView1.SetColorThemeBlack(true);
                }
                // Applies the predefined styling to the file-menu containers again after the
                // colour table has changed. The form is then invalidated so it repaints with the
                // new colours.
                RibbonPredefinedColorSchemes.SetupFileMenuContainer(this.itemContainerMenu);
                RibbonPredefinedColorSchemes.SetupMenuBottomContainer(this.menuFileBottomContainer);
                RibbonPredefinedColorSchemes.SetupTwoColumnMenuContainer(this.menuFileTwoColumnContainer);
                RibbonPredefinedColorSchemes.SetupMenuColumnOneContainer(this.menuFileItems);
                RibbonPredefinedColorSchemes.SetupMenuColumnTwoContainer(this.menuFileMRU);
                this.buttonOptions.ColorTable = eButtonColor.Office2007WithBackground;
                this.buttonExit.ColorTable = eButtonColor.Office2007WithBackground;
                this.Invalidate();
            }
        }
#region TIMER CALLBACK
        /// <summary>
        /// Every comparison in this tick uses the single dtNow value, so all checks see the same
        /// instant. dateToday, dateMinute and the two one-shot flags are updated only at the very
        /// end, so each check still compares against the previous tick.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            DateTime dtNow = DateTime.Now;

            // In demo mode, once the active time passes one hour while the engine runs, the
            // activate handler is called with the "forceStop" sender to stop monitoring.
            if (Configuration.isDemo && AMSConfig.ActiveTime > TimeSpan.FromHours(1d) && AMSEngine.IsEngineActive())
                buttonItemActivate_Click("forceStop", null);

            // While the monitoring thread and the engine are both active, each tick swaps the
            // activate icon between its small and normal images. Only the button on the currently
            // selected ribbon tab is changed, so that button blinks.
            if (AMSEngine != null && AMSEngine.IsThreadActive() && AMSEngine.IsEngineActive())
            {
                if (flip)
                {
                    if (ribbonCalendar.SelectedRibbonTabItem == ribbonTabPlaner)
                        buttonItemActivate.Icon = AlarmManagementSystem.Properties.Resources.activateEngineSmall;
                    else if (ribbonCalendar.SelectedRibbonTabItem == ribbonTabStatus)
                        buttonItemStatusActivate.Icon = AlarmManagementSystem.Properties.Resources.activateEngineSmall;
                    else if (ribbonCalendar.SelectedRibbonTabItem == ribbonTabAlarms)
                        buttonItemLogActivate.Icon = AlarmManagementSystem.Properties.Resources.activateEngineSmall;
                   
                }
                else
                {
                    if (ribbonCalendar.SelectedRibbonTabItem == ribbonTabPlaner)
                        buttonItemActivate.Icon = AlarmManagementSystem.Properties.Resources.activateEngine;
                    else if (ribbonCalendar.SelectedRibbonTabItem == ribbonTabStatus)
                        buttonItemStatusActivate.Icon = AlarmManagementSystem.Properties.Resources.activateEngine;
                    else if (ribbonCalendar.SelectedRibbonTabItem == ribbonTabAlarms)
                        buttonItemLogActivate.Icon = AlarmManagementSystem.Properties.Resources.activateEngine; 
                }
                // Toggled every running tick, so the icon alternates once per tick.
                flip = !flip;
                
                // The status text is refreshed only when a tick falls on a second divisible by ten
                // (for example :00 or :40). A tick that skips such a second leaves the text
                // unchanged until the next one.
                if (dtNow.Second % 10 == 0)
                    labelStatusBar.Text = AlarmManagementSystem.Properties.Resources.AlarmMonitoringRunning;

                // Update status tab status over "every" minut
                if (dateMinute != dtNow.Minute)
                    updateOverviewStatusColors();

            }
            else if (AMSEngine != null && !restartOpened && !AMSEngine.IsThreadActive() && AMSEngine.IsEngineActive())
            {
                // The flag and the disabled timer keep later ticks from opening a second dialog. A
                // Windows Forms timer keeps firing while the modal ShowDialog loop is running.
                restartOpened = true;
                timer1.Enabled = false;
                RestartForm restartForm = new RestartForm();
                // OK restarts the engine, and any other result stops it. Either way the outcome
                // goes to the on-screen log and to AMSLog.
                if (DialogResult.OK == restartForm.ShowDialog())
                {
                    // Aborts the engine, waits 50 ms, then starts it again.
                    AMSEngine.AbortEngine();
                    Thread.Sleep(50);
                    AMSEngine.StartEngine();
                    addLogEntry(AlarmManagementSystem.Properties.Resources.MonitorAutoRestarted, null);
                    AMSLog.logEvent(LogTypes.INFO, "Alarm monitoring autorestarted after unauthorized stop.");
                }
                else
                {
                    // On refusal, monitoring is stopped and all three activate buttons are
                    // unchecked and reset to the static icon. This keeps every tab showing the
                    // stopped state.
                    AMSEngine.StopEngine();
                    buttonItemActivate.Checked = false;
                    buttonItemLogActivate.Checked = false;
                    buttonItemStatusActivate.Checked = false;
                    
                    buttonItemLogActivate.Icon = AlarmManagementSystem.Properties.Resources.activateEngine;
                    buttonItemStatusActivate.Icon = AlarmManagementSystem.Properties.Resources.activateEngine;
                    buttonItemActivate.Icon = AlarmManagementSystem.Properties.Resources.activateEngine;
                    addLogEntry(AlarmManagementSystem.Properties.Resources.AutoRestartCancelled, null);
                    AMSLog.logEvent(LogTypes.INFO, "Autorestart of Alarm monitoring cancelled by user.");
                }
                // Both are restored once the dialog has closed, whatever the answer was.
                restartOpened = false;
                timer1.Enabled = true;
            }

            // mouseMoved is set to zero at the end of this block, so here it holds only what was
            // added since the previous tick. For example, 2 lets an appointment tooltip appear,
            // and 5 on the next tick hides it. The tooltip is also hidden when the planner panel
            // is no longer selected, and it is not shown while either context menu is open.
            if (Configuration.dutyToolTip)
            {
                if (toolTip1.Active)
                    if (mouseMoved > 3 || tabControl1.SelectedPanel != tabControlPanel1)
                    {
                        toolTip1.Active = false;
                        toolTip1.Hide(dayView1);
                    }
                if (mouseMoved < 4 && !toolTip1.Active && tabControl1.SelectedPanel == tabControlPanel1 && !contextMenuSeleted.Visible && !contextMenuCalendar.Visible)
                    dayviewShowToolTip();
            }
            mouseMoved = 0;

            // With a distributed driver, the backup flag is read from shared memory on ticks at
            // second 0 or 30. If the call throws, the error is logged and the flag keeps its
            // earlier value, so the title is not rebuilt.
            if (Configuration.isDistributedDriver && dtNow.Second % 30 == 0)
            {
                //Update status of singleuser backup
                bool old = Configuration.isBackupModeActive;
                try
                {
                    win32.AttachSharedMemoryRo(this.Handle);
                    Configuration.isBackupModeActive = win32.StartAsSingleUserBackup();
                    win32.DetachSharedMemory();

                }
                catch (Exception ex)
                {
                    addLogEntry("No access to Sharedmem DLL: " + ex.Message , null);
                    AMSLog.logException(LogTypes.INFO, ex,  "No access to Sharedmem DLL." );
                }

                // Only a change in the backup flag updates the title. The title is the current
                // file name cut at its first ".ams", so "Plant.ams" becomes "Plant", then " - ",
                // the application title and the mode text.
                if (old != Configuration.isBackupModeActive)
                {
                    if (Configuration.isBackupModeActive)
                    {
                        modeToTitle = AlarmManagementSystem.Properties.Resources.BackupModeActive;
                        addLogEntry(AlarmManagementSystem.Properties.Resources.BackupModeNowActive, null);
                    }
                    else
                    {
                        modeToTitle = AlarmManagementSystem.Properties.Resources.BackupMode;
                        addLogEntry(AlarmManagementSystem.Properties.Resources.BackupModeInactive, null);
                    }

                    string s = AMSConfig.CurrentFile;
                    if (s.IndexOf(".ams") > -1)
                        s = s.Substring(0, s.IndexOf(".ams"));

                    this.Text = s + " - " + AlarmManagementSystem.Properties.Resources.AMS_title + modeToTitle;
                }
            }



            // Skipped while the monitor is inactive or while the file still has the placeholder
            // name "No title.ams".
            if (FileMonitorHelper.Active && AMSConfig.CurrentFile != "No title.ams")
            {
                // If file watchers do not work on this drive, poll once a minute instead. A file
                // is reloaded only when it was written more than 2 s after our own last save and
                // during the previous minute. Example: saved at 10:00:00, file written at 10:05:03,
                // first tick of 10:06 → reload. The same write is not reloaded again at 10:07.
                if (FileMonitorHelper.MonitorFailsOnThisDrive && dateMinute != dtNow.Minute)
                {
                    //Check configuration file saved info...
                    string filePath = AMSConfig.getCurrentFolder() + Path.DirectorySeparatorChar + AMSConfig.CurrentFile;
                    // A missing file logs "access lost" only once. AccessErrorWritten blocks the
                    // message until another branch clears it.
                    if (File.Exists(filePath))
                    {
                        FileInfo fi = new FileInfo(filePath);
                        // Ticks % TicksPerMinute is the time already elapsed in the current
                        // minute, so subtracting it truncates to the minute. For example,
                        // 14:22:37.5 becomes 14:22:00, and the reload window becomes 14:21:00 up
                        // to but not including 14:22:00.
                        DateTime minuteStart = dtNow.AddTicks(-(dtNow.Ticks % TimeSpan.TicksPerMinute));
                        if (Configuration.lastSaved.AddSeconds(2) < fi.LastWriteTime && fi.LastWriteTime >= minuteStart.AddMinutes(-1) && fi.LastWriteTime < minuteStart)
                            loadLatestConfig(filePath);
                    }
                    else if (!FileMonitorHelper.AccessErrorWritten)
                    {
                        FileMonitorHelper.AccessErrorWritten = true;
                        addLogEntry(AlarmManagementSystem.Properties.Resources.AccessLost, null);
                        AMSLog.logEvent(LogTypes.WARNING, "Warning no access to configuration folder - Subscription not possible.");
                    }
                }
                else
                {
                    // On the first tick of each minute, unless backupLoaded is set, a write-access
                    // check is started and Checking is set. The result is judged further down at
                    // least 10 seconds later.
                    if (dateMinute != dtNow.Minute && !backupLoaded)
                    {
                        checkConfWriteAccess();
                        FileMonitorHelper.Checking = true;
                    }

                    // A check started at 10:05:00 is judged on the first tick after 10:05:10.
                    // Checking is then cleared so the check is judged only once.
                    if (FileMonitorHelper.Checking && FileMonitorHelper.LastFileWatcherCheck.AddSeconds(10) < dtNow)
                    {
                        FileMonitorHelper.Checking = false;
                        // This branch runs when LastFileWatcherAccess is more than 15 seconds old
                        // at judging time. Without an access error, the watchers are initialised
                        // again. With an error, "access lost" is logged and AccessOKWritten is
                        // cleared.
                        if (FileMonitorHelper.LastFileWatcherAccess.AddSeconds(15) < dtNow)
                        {
                            if (!FileMonitorHelper.AccessError)
                            {
                                initFileWatchers();
                                FileMonitorHelper.AccessErrorWritten = false;
                                // The first stale evaluation logs that access is back and sets
                                // AccessOKWritten. If AccessOKWritten is already true at a later
                                // stale evaluation, MonitorFailsOnThisDrive is set instead. Later
                                // ticks then use the polling branch above.
                                if (!FileMonitorHelper.AccessOKWritten)
                                {
                                    addLogEntry(AlarmManagementSystem.Properties.Resources.AccessBack, null);
                                    AMSLog.logEvent(LogTypes.WARNING, "Access to Save folder re-establised.");
                                }
                                else
                                    FileMonitorHelper.MonitorFailsOnThisDrive = true; //this drive does not allow filewatcher

                                FileMonitorHelper.AccessOKWritten = true;
                            }
                            else
                            {
                                FileMonitorHelper.AccessErrorWritten = true;
                                addLogEntry(AlarmManagementSystem.Properties.Resources.AccessLost, null);
                                FileMonitorHelper.AccessOKWritten = false;
                                AMSLog.logEvent(LogTypes.WARNING, "Warning no access to configuration folder - Subscription not possible.");
                            }
                        }
                        else
                        {
                            // A recent access time clears both flags. "Access back" is logged only
                            // if an error had been written before, so a healthy drive logs
                            // nothing.
                            if (FileMonitorHelper.AccessErrorWritten)
                            {
                                FileMonitorHelper.AccessErrorWritten = false;
                                FileMonitorHelper.AccessOKWritten = false;
                                addLogEntry(AlarmManagementSystem.Properties.Resources.AccessBack, null);
                                AMSLog.logEvent(LogTypes.WARNING, "Access to Save folder re-establised.");
                            }
                        }
                    }
                }
            }
            // Autosave runs on ticks at second 15 or 45. It needs unsaved changes, autosave
            // enabled in the registry and a real file name. A failed save is logged and does not
            // stop the rest of the tick.
            if (dtNow.Second == 15 || dtNow.Second == 45)
                if (Configuration.isDirty && Configuration.getRegistryAutoSave() && AMSConfig.CurrentFile != "No title.ams")
                {
                    try
                    {
                        saveFile(false);
                        addLogEntry(AlarmManagementSystem.Properties.Resources.Autosaved + ": " + AMSConfig.CurrentFile, null);
                        AMSLog.logEvent(LogTypes.WARNING, "Autosaved: " + AMSConfig.CurrentFile);
                    }
                    catch (Exception saveException)
                    {
                        addLogEntry(AlarmManagementSystem.Properties.Resources.AccessAutoSave, null);
                        AMSLog.logException(LogTypes.WARNING, saveException, "Could not autosave file. Check access to your configuration folder.");
                    }
                }

            // The heartbeat runs at second 10, on the tick after a server start, or when the last
            // write is over 60 seconds old. The 60-second fallback covers ticks that skip second
            // 10. In non-dualized mode with the engine active, it overwrites ActiveStatus in the
            // configuration folder with the time and domain/machine name, and blanks the local
            // status button.
            if (dtNow.Second == 10 || serverStartedTick || lastActiveServerWrite < DateTime.Now.AddSeconds(-60))
            {
                if (!Configuration.getRegistryUseDualized())
                {
                    lastActiveServerWrite = DateTime.Now;
                    string aliveFile = Path.Combine(AMSConfig.getCurrentFolder(), "ActiveStatus");
                    if (AMSEngine != null && AMSEngine.IsEngineActive())
                    {
                        string thisServer = System.Environment.UserDomainName + "/" + System.Environment.MachineName;
                        buttonStatus.Enabled = false;
                        buttonStatus.Image = AlarmManagementSystem.Properties.Resources.blank16;
                        //write a server file indicating which server is active and when
                        try
                        {
                            TextWriter tw = new StreamWriter(aliveFile);
                            tw.Write(DateTime.Now.ToShortTimeString() + " - " + AlarmManagementSystem.Properties.Resources.AMSActiveOn + ": " + thisServer);
                            tw.Close();
                            tw.Dispose();
                        }
                        catch (Exception str)
                        {
                            addLogEntry(str.ToString(), null);
                        }
                    }
                }
            }
            // Only an instance whose engine is inactive reads the heartbeat. A file older than 65
            // seconds counts as no active server, which leaves some slack over the 60-second write
            // interval. For example, a file written at 10:00:10 still counts as active at 10:01:14
            // but not at 10:01:16.
            if (dtNow.Second == 30 || firstTimerTick || lastActiveServerCheck < DateTime.Now.AddSeconds(-60))
            {
                lastActiveServerCheck = DateTime.Now;
                if (AMSEngine != null && !AMSEngine.IsEngineActive())
                {
                    string aliveFile = Path.Combine(AMSConfig.getCurrentFolder(), "ActiveStatus");
                    FileInfo fi = new FileInfo(aliveFile);
                    if (!fi.Exists || fi.LastWriteTime < DateTime.Now.AddSeconds(-65))
                    {
                        buttonStatus.Checked = false;
                        buttonStatus.Image = AlarmManagementSystem.Properties.Resources.inactiveserver16;
                        buttonStatus.Tooltip = AlarmManagementSystem.Properties.Resources.AMSInactive;
                    }
                    else
                    {
                        //Get the current state
                        string currentState = string.Empty;
                        // A read failure is ignored, so the button still shows an active server
                        // but with an empty tooltip.
                        try
                        {
                            StreamReader test = new StreamReader(aliveFile);
                            currentState = test.ReadToEnd();
                            test.Close();
                            test.Dispose();

                        }
                        catch { /* Don't worry */ }
                        
                        buttonStatus.Checked = true;
                        buttonStatus.Image = AlarmManagementSystem.Properties.Resources.activeserver16;
                        buttonStatus.Tooltip = currentState;
                    }
                    buttonStatus.Enabled = true;
                }
                else
                {
                    // Reached when AMSEngine is null or when this instance's engine is active. The
                    // status button is then disabled and blank.
                    buttonStatus.Enabled = false;
                    buttonStatus.Image = AlarmManagementSystem.Properties.Resources.blank16;
                    buttonStatus.Tooltip = "";
                }
            }
            // In dualized mode, the peer server is sent "AreYouUp?" at second 35 and on the tick
            // after a server start. This happens only while this engine is active and a DualServer
            // exists.
            if (dtNow.Second == 35 || serverStartedTick)
            {
                if (Configuration.getRegistryUseDualized())
                {
                    if (AMSEngine.IsEngineActive() && DualServer != null)
                        DualServer.ClientSendMessage("AreYouUp?"); //Send message to the other server (if active) to check if it is still active.
                }
            }

            // At the start of each half-hour duty (hh:00:00 or hh:30:00), operator messages are
            // requested from the engine. The flag is set only if not already set, and only if a
            // tick lands exactly on second 0.
            if (AMSConfig.SendMessageOnDutyStart && !AMSEngine.SendOperatorMessages)
            {
                if (dtNow.Minute == 0 || dtNow.Minute == 30)
                {
                    if (dtNow.Second == 0 && AMSEngine != null && AMSEngine.IsEngineActive()) //Its a start of a new duty
                    {
                        AMSEngine.SendOperatorMessages = true;
                    }
                }
            }

            // Requests the daily message on the tick that matches DailyMessageTime exactly to
            // hour, minute and second 0. For 07:30 that is the tick at 07:30:00. A GlobalOperator
            // must be configured and the flag must not already be set.
            if (AMSConfig.SendDailyMessage && !AMSEngine.SendDailyMessage && AMSEngine.IsEngineActive() && AMSConfig.GlobalOperator != null)
            {
                if (dtNow.Hour == AMSConfig.DailyMessageTime.Hour)
                {
                    if (dtNow.Minute == AMSConfig.DailyMessageTime.Minute && dtNow.Second == 0)
                    {
                        AMSEngine.SendDailyMessage = true;
                    }
                }
            }

            // Same exact-second trigger as the daily message, but for the operator variant at
            // DailyMessageTimeOp. It has no GlobalOperator condition.
            if (AMSConfig.SendDailyMessageOp && !AMSEngine.SendDailyMessageOp && AMSEngine.IsEngineActive())
            {
                if (dtNow.Hour == AMSConfig.DailyMessageTimeOp.Hour)
                {
                    if (dtNow.Minute == AMSConfig.DailyMessageTimeOp.Minute && dtNow.Second == 0)
                    {
                        AMSEngine.SendDailyMessageOp = true;
                    }
                }
            }

            //Make a backup of the log
            if (dateToday.Date != dtNow.Date)
            {
                //Advance filename for log
                string oldName = AMSLog.FileName;
                // On the first tick of a new day, the log file name gets today's date prefix. The
                // previous day's log is zipped into "<FileName>(<yesterday>).zip" in the
                // application data folder, using yesterday's "yyyy-MM-dd_" prefix as the file
                // filter.
                string dir = Configuration.MakeAMSApplicationDataDirectory();

                AMSLog.FileName = dtNow.ToString("yyyy-MM-dd") + "_" + AMSConfig.FileName;
                FileInfo logSize = new FileInfo(dir + Path.DirectorySeparatorChar + oldName);
                if (logSize.Exists)
                {
                    FastZip fastZip = new FastZip();
                    fastZip.EntryFactory.MakeFileEntry(dir + Path.DirectorySeparatorChar + oldName);
                    fastZip.CreateZip(dir + Path.DirectorySeparatorChar + AMSConfig.FileName + "(" + dtNow.AddDays(-1).ToString("yyyy-MM-dd") + ").zip", dir + Path.DirectorySeparatorChar, false, dtNow.AddDays(-1).ToString("yyyy-MM-dd") + "_");
                    // After zipping, the old log is deleted. So is a file whose name is the old
                    // log name with its last three characters replaced by "bak", so "x.log"
                    // becomes "x.bak".
                    logSize.Delete();

                    FileInfo bakDelete = new FileInfo(dir + Path.DirectorySeparatorChar + oldName.Substring(0, oldName.Length - 3) + "bak");
                    if (bakDelete.Exists)
                        bakDelete.Delete();
                }

                //Advance start date in day view
                if (button1Day.Checked || button3Days.Checked || button5Days.Checked)
                {
                    // dateToday still holds yesterday here. In 1/3/5-day views, a view that
                    // started yesterday moves on one day. In the 7-day, 14-day and month views, a
                    // view whose seventh day was yesterday jumps ahead seven days. For example, a
                    // week starting on Monday moves to the next Monday once Sunday is over.
                    if (dayView1.StartDate.Date == dateToday.Date)
                        dayView1.StartDate = dayView1.StartDate.AddDays(1);
                }
                else if (button7Days.Checked || button14days.Checked)
                {
                    if (dayView1.StartDate.Date.AddDays(6) == dateToday.Date)
                        dayView1.StartDate = dayView1.StartDate.AddDays(7);
                }
                else if (buttonMonth.Checked)
                {
                    if (dayView1.StartDate.Date.AddDays(6) == dateToday.Date)
                        dayView1.StartDate = dayView1.StartDate.AddDays(7);
                }
                dayView1.Invalidate(); 
                updateDaterangeLabel();
            }

            // Saved last so every check in this tick compared against the previous tick. Clearing
            // the two flags makes them fire for one tick only.
            dateToday = dtNow.Date;
            dateMinute = dtNow.Minute;
            firstTimerTick = false;
            serverStartedTick = false;
        }

        /// <summary>
        /// Finds the appointment under mousePoint and climbs at most two AppointmentDaddy levels.
        /// The tooltip therefore describes the topmost parent, and the duration is taken from that
        /// parent.
        /// </summary>
        private void dayviewShowToolTip()
        {
            Calendar.Appointment appointment = dayView1.GetAppointmentAt(mousePoint.X, mousePoint.Y);
            if (appointment != null && !toolTip1.Active)
            {
                TimeSpan duration = new TimeSpan(appointment.EndDate.Ticks - appointment.StartDate.Ticks);
                if (appointment.AppointmentDaddy != null)
                {
                    if (appointment.AppointmentDaddy.AppointmentDaddy != null)
                    {
                        duration = new TimeSpan(appointment.AppointmentDaddy.AppointmentDaddy.EndDate.Ticks - appointment.AppointmentDaddy.AppointmentDaddy.StartDate.Ticks);
                        appointment = appointment.AppointmentDaddy.AppointmentDaddy;
                    }
                    else
                    {
                        duration = new TimeSpan(appointment.AppointmentDaddy.EndDate.Ticks - appointment.AppointmentDaddy.StartDate.Ticks);
                        appointment = appointment.AppointmentDaddy;
                    }
                }
                // Spans ending on :59 or :29 are rounded up one minute. For example, 08:00–15:59
                // is shown as 8 hours and 1 h 29 min as 1.5 hours. Only the Minutes component is
                // tested, not the total.
                if (duration.Minutes == 59 || duration.Minutes == 29)
                    duration = duration.Add(TimeSpan.FromMinutes(1));
                string msg = "";
                msg = appointment.StartDate.ToShortTimeString() + "-" + appointment.EndDate.ToShortTimeString() + " (" + (float)duration.TotalHours + AlarmManagementSystem.Properties.Resources._hours + ")";
                // OperatorTypes is read by the same index as OperatorNames, so both lists must
                // line up. Each name is labelled Primary unless its type is BACKUP or REFERENCE.
                if (appointment.OperatorNames != null && appointment.OperatorNames.Count > 0)
                    msg += "\n" + AlarmManagementSystem.Properties.Resources.Operators + ":";
                int cc = 0;
                if (appointment.OperatorNames != null)
                    foreach (string op in appointment.OperatorNames)
                    {
                        string type = AlarmManagementSystem.Properties.Resources.Primary;
                        if (appointment.OperatorTypes[cc] == OperatorType.BACKUP)
                            type = AlarmManagementSystem.Properties.Resources.Backup;
                        else if (appointment.OperatorTypes[cc] == OperatorType.REFERENCE)
                            type = AlarmManagementSystem.Properties.Resources.Reference;
                        msg += "\n" + op + " (" + type + ")";
                        cc++;
                    }
                // Each directly attached filter adds two lines: its name, then its filter string.
                if (appointment.Filters != null && appointment.Filters.Count > 0)
                    foreach (Calendar.Filter flt in appointment.Filters)
                    {
                        msg += "\n" + AlarmManagementSystem.Properties.Resources.Filter + ": " + flt.Name;
                        msg += "\n" + flt.FilterString;
                    }
                if (appointment.FilterGroup != null)
                {
                    msg += "\n" + AlarmManagementSystem.Properties.Resources.Group_ + " " + appointment.FilterGroup.Name + "\n -";

                    if (appointment.FilterGroup.Filters.Count > 0)
                    {   
                        foreach (Calendar.Filter flt in getGroupByName(appointment.FilterGroupName).Filters)
                            msg += " " + flt.Name + ",";
                    }
                    else
                        msg += " " + AlarmManagementSystem.Properties.Resources._none_ + ",";

                    msg = msg.TrimEnd(new char[] { ',' });
                    msg += ".";
                }
                // Setting Active lets the next tick hide the tooltip once the mouse moves. It is
                // shown 20 px left of and below the cursor for 10 seconds.
                toolTip1.Active = true;
                toolTip1.ShowAlways = false;
                toolTip1.ToolTipTitle = appointment.Title.ToString();
                toolTip1.SetToolTip(dayView1, msg);
                toolTip1.Show(msg, this.dayView1, mousePoint.X - 20, mousePoint.Y + 20, 10000);
            }
        }
        #endregion

#region BUTTON CALLBACKS
        /// <summary>
        /// ClipAppointment is built with the Appointment constructor from the selected appointment.
        /// Paste reads it later.
        /// </summary>
        private void buttonCopy_Click(object sender, System.EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                ClipAppointment = new Calendar.Appointment(dayView1.SelectedAppointment);
            }
        }
        /// <summary>
        /// Locked and recurring appointments each need their own Yes before the cut. A No at either
        /// prompt leaves the appointment in place.
        /// </summary>
        private void buttonCut_Click(object sender, System.EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                if (dayView1.SelectedAppointment.Locked)
                    if (MessageBoxEx.Show(AlarmManagementSystem.Properties.Resources.CutPlanWarning + "\n\n" + AlarmManagementSystem.Properties.Resources.CutPlan, "Alarm Management System", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
                        return;
                if (dayView1.SelectedAppointment.m_Recurrence != null)
                    if (MessageBoxEx.Show(AlarmManagementSystem.Properties.Resources.CutRecurPlanWarning + "\n\n" + AlarmManagementSystem.Properties.Resources.CutPlan, "Alarm Management System", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
                        return;

                ClipAppointment = new Calendar.Appointment(dayView1.SelectedAppointment);
                AMSAppointments.Remove(dayView1.SelectedAppointment);
                dayView1.Invalidate();
                Configuration.isDirty = true;
            }
        }
        /// <summary>
        /// If the clipped item has a parent, the new appointment is built from that parent. The
        /// duration, however, comes from the clipped item's own start and end.
        /// </summary>
        private void buttonPaste_Click(object sender, System.EventArgs e)
        {
            if (ClipAppointment != null)
            {
                Calendar.Appointment newApp;
                if (ClipAppointment.AppointmentDaddy != null)
                    newApp = new Calendar.Appointment(ClipAppointment.AppointmentDaddy);
                else
                    newApp = new Calendar.Appointment(ClipAppointment);

                if (newApp.m_Recurrence != null)
                    newApp.m_Recurrence.RangeStartDate = dayView1.SelectionStart.Date;
                //Calculate the difference in ticks and add it to the new start date.
                long ticksToEnd = ClipAppointment.EndDate.Ticks - ClipAppointment.StartDate.Ticks;
                newApp.StartDate = dayView1.SelectionStart;
                newApp.EndDate = dayView1.SelectionStart.AddTicks(ticksToEnd);
                //VERY special cases end minutes 59 and 29
                if ((newApp.EndDate.Hour == 23 && (newApp.EndDate.Minute == 59 || newApp.EndDate.Minute == 29)) || newApp.EndDate.Minute == 59)
                    newApp.EndDate = newApp.EndDate.AddMinutes(1);

                // If the clipped item did not end on the next calendar day, a paste that would
                // cross midnight is cut to 23:59. For example, 20:00–23:00 pasted at 22:00 ends at
                // 23:59, not 01:00. An item ending at midnight of the next day may still cross.
                if (ClipAppointment.StartDate.Date.AddDays(1) != ClipAppointment.EndDate.Date)
                {
                    if (newApp.EndDate.DayOfYear != newApp.StartDate.DayOfYear)
                        newApp.EndDate = newApp.StartDate.Date.AddMinutes(23 * 60 + 59);
                }
                if (newApp.m_Recurrence != null)
                {
                    // The recurrence range is moved to the pasted date and keeps the clipped
                    // range's length. A 10-day range pasted on day D ends on D plus 10 days.
                    newApp.m_Recurrence.RangeStartDate = newApp.m_Recurrence.RangeStartDate.Add(newApp.StartDate.Date - newApp.m_Recurrence.RangeStartDate.Date);
                    newApp.m_Recurrence.RangeEndDate = newApp.m_Recurrence.RangeStartDate.Add(ClipAppointment.m_Recurrence.RangeEndDate - ClipAppointment.m_Recurrence.RangeStartDate);
                    // For ranges limited by an occurrence count that have a start time set, the
                    // new appointment starts at midnight of the selected day.
                    if (ClipAppointment.m_Recurrence.RangeType == Recurrence.Range.OCCURRENCES &&
                        ClipAppointment.m_Recurrence.RangeStartTime != TimeSpan.MinValue &&
                        ClipAppointment.m_Recurrence.RangeStartTime != TimeSpan.Zero)
                            newApp.StartDate = dayView1.SelectionStart.Date;

                }

                // The paste is tied to the current period, added, selected and given the
                // selected-appointment context menu.
                newApp.InCalendar = getCurrentPeriod();
                AMSAppointments.Add(newApp);
                dayView1.SelectedAppointment = newApp;
                dayView1.ContextMenuStrip = contextMenuSeleted;
                dayView1.Invalidate();
                Configuration.isDirty = true;
            }
        }
        /// <summary>
        /// Recurrence is always edited on the parent when the selection has one. A new Recurrence
        /// is created from the selected start only if none exists.
        /// </summary>
        private void buttonRecurrence_Click(object sender, EventArgs e)
        {
            toolTip1.Active = false; //This is a dirty workaround - form is losing focus otherwise
            if (dayView1.SelectedAppointment != null)
            {
                Calendar.Appointment app = dayView1.SelectedAppointment;
                if (dayView1.SelectedAppointment.AppointmentDaddy != null)
                    app = dayView1.SelectedAppointment.AppointmentDaddy;

                bool newR = false;
                if (app.m_Recurrence == null)
                {
                    newR = true;
                    app.m_Recurrence = new Calendar.Recurrence(dayView1.SelectedAppointment.StartDate);
                }

                RecurrenceForm recr = new RecurrenceForm(ref app);
                DialogResult retVal = recr.ShowDialog();
                // OK keeps the edits, No removes the recurrence, and Cancel removes only a
                // recurrence created just for this dialog. The first two mark the plan dirty.
                if (retVal == DialogResult.OK)
                {
                    Configuration.isDirty = true;
                }
                else if (retVal == DialogResult.No) //Clear Recurrence
                {
                    app.m_Recurrence = null;
                    Configuration.isDirty = true;
                }
                else if (retVal == DialogResult.Cancel)
                {
                    if (newR)
                        app.m_Recurrence = null;
                }
            }

            dayView1.Invalidate();
        } 
        /// <summary>
        /// The plan is marked dirty however the dialog closes. Afterwards the drop-downs, button
        /// items, day view and overview panel are rebuilt, and the overview selection is refreshed
        /// through panelObjectAMS_Click.
        /// </summary>
        private void buttonEditFilter_Click(object sender, EventArgs e)
        {
            FilterForm ff = new FilterForm(ref AMSFilters, ref AMSOperators, ref IGSS_Servers);
            ff.Cfg = AMSConfig;
            ff.TheGroups = AMSFilterGroups;
            ff.ShowDialog();

            Configuration.isDirty = true;

            UpdateFilterDropDowns();
            UpdateGroupDropDowns();
            updateButtonItems();
            dayView1.Invalidate();
            updatePanelOverviewItems();
            panelOverview.Invalidate();
            panelObjectAMS_Click(null, null);
        }
        /// <summary>
        /// The filter name is taken from sender.ToString(), and the first filter with exactly that
        /// name is added. With no match nothing is added, but the plan is still marked dirty and
        /// repainted.
        /// </summary>
        private void buttonItemFilter_Click(object sender, System.EventArgs e)
        {
            string addFilterName = sender.ToString();
            if (dayView1.SelectedAppointment != null)
            {
                Calendar.Filter fltr = null;
                foreach (Calendar.Filter f in AMSFilters)
                    if (f.Name.Equals(addFilterName))
                    {
                        fltr = f;
                        break;
                    }
                if (fltr != null)
                {
                    dayView1.SelectedAppointment.addFilter(fltr);
                }
                updateButtonItems();
                Configuration.isDirty = true;
                dayView1.Invalidate();
            }
        }

        /// <summary>
        /// Each of the three delete handlers passes the clicked name and its own operator type to
        /// deleteOperator.
        /// </summary>
        private void buttonItemDeleteOperator_Click(object sender, System.EventArgs e)
        {
            deleteOperator(sender.ToString(), OperatorType.PRIMARY);
        }
        private void buttonItemDeleteBackup_Click(object sender, System.EventArgs e)
        {
            deleteOperator(sender.ToString(), OperatorType.BACKUP);
        }
        private void buttonItemDeleteReference_Click(object sender, System.EventArgs e)
        {
            deleteOperator(sender.ToString(), OperatorType.REFERENCE);
        }

        /// <summary>
        /// Walks Operators with index i, read alongside OperatorTypes, and removes only the first
        /// entry matching both name and type. An operator listed as both primary and backup loses
        /// only the named role. The loop stops right after the removal, so enumeration does not
        /// continue over the changed collection.
        /// </summary>
        private void deleteOperator(string operatorName, Calendar.OperatorType operatorType)
        {
            if (dayView1.SelectedAppointment != null)
            {
                int i = 0;
                
                foreach (Calendar.Operator o in dayView1.SelectedAppointment.Operators)
                {
                    if (o.Name.Equals(operatorName) && dayView1.SelectedAppointment.OperatorTypes[i].Equals(operatorType))
                    {
                        dayView1.SelectedAppointment.removeOperator(i);
                        break;
                    }
                    i++;
                }

                // Marked dirty and refreshed even when no operator matched.
                Configuration.isDirty = true;
                updateButtonItems();
                dayView1.Invalidate();
            }
        }
        /// <summary>
        /// Removes the first filter on the selected appointment with the clicked name, then stops
        /// enumerating. The plan is marked dirty even if no name matched.
        /// </summary>
        private void buttonItemDeleteFilter_Click(object sender, System.EventArgs e)
        {
            string removeFilterName = sender.ToString();
            if (dayView1.SelectedAppointment != null)
            {
                foreach (Calendar.Filter f in dayView1.SelectedAppointment.Filters)
                    if (f.Name.Equals(removeFilterName))
                    {
                        dayView1.SelectedAppointment.removeFilter(f);
                        break;
                    }
                Configuration.isDirty = true;
                updateButtonItems();
                dayView1.Invalidate();
            }
        }
#endregion
    }

}
