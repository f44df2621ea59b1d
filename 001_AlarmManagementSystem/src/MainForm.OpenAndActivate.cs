/*
 * Handles opening a configuration file, starting and stopping monitoring, writing to the event
 * log, and closing the form. Each recent-file button asks before discarding unsaved changes, then
 * passes a remembered path to OpenFile. OpenFile opens that file, or falls back to a per-file
 * backup copy in the application data directory, and deserializes it into AMSConfig. It then
 * refreshes the backup and re-links appointments, operators, filters, groups, calendars, servers
 * and SMS commands by looking up the names stored in the file. The loadingUpdate flag changes
 * OpenFile: it allows a reload while the engine runs, retries failed opens and keeps the alarm
 * grids. The closing handler chains an active-monitor warning, a password check and an optional
 * save, and any of them can cancel the close through e.Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Timers;
using AlarmManagementSystem.Properties;
using Calendar;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;
using DevComponents.DotNetBar.Controls;

namespace AlarmManagementSystem
{
  public partial class MainForm : Office2007RibbonForm
  {
    /// <summary>
    /// Recent-file slot 1. Only a Yes in the unsaved-changes prompt continues; No and Cancel both
    /// return and keep the current configuration. Slots 2 to 4 below follow the same path with
    /// their own index.
    /// </summary>
    private void buttonItemFile1_Click(object sender, EventArgs e)
    {
      if(Configuration.isDirty)
      {
        var dialogResultSL = MessageBoxEx.Show(Resources.TheChangesInConf + "\n" +
                                          AMSConfig.getCurrentFolder() + "\\" + AMSConfig.CurrentFile + "\n" +
                                          Resources.HasNotSaved + "\n\n" +
                                          Resources.ContinueOpenConfig + "?", "AMS - " + Resources.ContinueOpenConfig,
                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if(dialogResultSL == DialogResult.Cancel || dialogResultSL == DialogResult.No)
          return;
      }

      // The index picks which remembered path getRegistryFilePath returns, and it is the only
      // difference between the four handlers.
      string filenameLocation = AMSConfig.getRegistryFilePath(1);
      OpenFile(filenameLocation);
    }

    private void buttonItemFile2_Click(object sender, EventArgs e)
    {
      if(Configuration.isDirty)
      {
        var dialogResultSL = MessageBoxEx.Show(Resources.TheChangesInConf + "\n" +
                                          AMSConfig.getCurrentFolder() + "\\" + AMSConfig.CurrentFile + "\n" +
                                          Resources.HasNotSaved + "\n\n" +
                                          Resources.ContinueOpenConfig + "?", "AMS - " + Resources.ContinueOpenConfig,
                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if(dialogResultSL == DialogResult.Cancel || dialogResultSL == DialogResult.No)
          return;
      }

      string filenameLocation = AMSConfig.getRegistryFilePath(2);
      OpenFile(filenameLocation);
    }

    private void buttonItemFile3_Click(object sender, EventArgs e)
    {
      if(Configuration.isDirty)
      {
        var dialogResultSL = MessageBoxEx.Show(Resources.TheChangesInConf + "\n" +
                                          AMSConfig.getCurrentFolder() + "\\" + AMSConfig.CurrentFile + "\n" +
                                          Resources.HasNotSaved + "\n\n" +
                                          Resources.ContinueOpenConfig + "?", "AMS - " + Resources.ContinueOpenConfig,
                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if(dialogResultSL == DialogResult.Cancel || dialogResultSL == DialogResult.No)
          return;
      }

      string filenameLocation = AMSConfig.getRegistryFilePath(3);
      OpenFile(filenameLocation);
    }

    private void buttonItemFile4_Click(object sender, EventArgs e)
    {
      if(Configuration.isDirty)
      {
        var dialogResultSL = MessageBoxEx.Show(Resources.TheChangesInConf + "\n" +
                                          AMSConfig.getCurrentFolder() + "\\" + AMSConfig.CurrentFile + "\n" +
                                          Resources.HasNotSaved + "\n\n" +
                                          Resources.ContinueOpenConfig + "?", "AMS - " + Resources.ContinueOpenConfig,
                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if(dialogResultSL == DialogResult.Cancel || dialogResultSL == DialogResult.No)
          return;
      }

      string filenameLocation = AMSConfig.getRegistryFilePath(4);
      OpenFile(filenameLocation);
    }

    private void OpenFile(string fileLocation)
    {
      // A running engine blocks a user-started open, but not a reload done while loadingUpdate is
      // set.
      if(!loadingUpdate && AMSEngine.IsEngineActive())
      {
        MessageBoxEx.Show(Resources.ConfNotWhileActive, Resources.MonitorActive, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      // The serializer is built from the runtime type of the current AMSConfig, so the loaded
      // object must be of that same type for the cast below to succeed.
      XmlSerializer deserializer = new XmlSerializer(AMSConfig.GetType());
      Stream reader = null;

      bool loadbackup = false;
      // backupLoaded is a field and is reset on every call. Later steps read it to decide whether
      // to refresh the backup, whether to watch the file and whether to mark the window title.
      backupLoaded = false;

      try
      {
        // In an update reload each open attempt increments loadingUpdateCount before the open,
        // which caps the retries in the general catch below.
        if(loadingUpdate)
          loadingUpdateCount++;

        reader = new FileStream(fileLocation, FileMode.Open, FileAccess.Read, FileShare.Read);
      }
      catch(FileNotFoundException ex)
      {
        // When auto-load is set in the registry, the message box is skipped so an unattended start
        // does not wait on a dialog. The failure is still logged and the backup is tried.
        if(!Configuration.getRegistryAutoLoad())
          MessageBoxEx.Show("'" + fileLocation + "'" + Resources._couldNotBeFound_ + Resources.CheckSpellingLocation + "\n\n" + Resources.IfTryOpenList, "Alarm Management System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        addLogEntry(Resources.FileOpenError + " " + ex.Message, null);
        loadbackup = true;
      }
      catch(DirectoryNotFoundException ex)
      {
        if(!Configuration.getRegistryAutoLoad())
          MessageBoxEx.Show("'" + fileLocation + "'" + Resources._couldNotBeFound_ + Resources.CheckSpellingLocation + "\n\n" + Resources.IfTryOpenList, "Alarm Management System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        addLogEntry(Resources.FileOpenError + " " + ex.Message, null);
        loadbackup = true;
      }
      catch(Exception ex)
      {
        // Only during an update reload, any other open failure, such as a file held by a writer,
        // is retried after 200 ms through a recursive call. The count grows 1, 2 … 10, so there
        // are at most ten attempts before falling through to the backup. The return stops this
        // call from loading a second time after the recursive call has already done the whole
        // load.
        if(loadingUpdate && loadingUpdateCount < 10)
        {
          Thread.Sleep(200);
          OpenFile(fileLocation);
          return;
        }

        if(!Configuration.getRegistryAutoLoad())
          MessageBoxEx.Show(Resources.ConfNoAccess, "Alarm Management System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        addLogEntry(Resources.FileOpenError + " " + ex.Message, null);
        loadbackup = true;
      }

      // This is reached after a successful open or once failures fall through to the backup, so
      // the next update reload starts counting from zero.
      loadingUpdateCount = 0;  // if passed, reset counter

      try
      {
        if(loadbackup)
        {
          // The backup name is the bare file name without its extension, plus "backup", in the
          // application data directory, e.g. "C:\cfg\plant.ams" gives "\plantbackup". The leading
          // separator stays in the substring and serves as the path separator.
          string backupFile = fileLocation;
          var backupFilenameStart = backupFile.LastIndexOf(Path.DirectorySeparatorChar);
          var backupFilenameEnd = backupFile.LastIndexOf('.');
          // When there is no dot after the last separator (no extension), the full path is kept
          // unchanged.
          if(backupFilenameStart < backupFilenameEnd)
            backupFile = backupFile.Substring(backupFilenameStart, (backupFilenameEnd - backupFilenameStart));

          string backuplocation = Configuration.MakeAMSApplicationDataDirectory() + backupFile + "backup";

          // If the backup is missing too, the catch below reports it and returns, and the
          // previously loaded AMSConfig stays in place.
          reader = new FileStream(backuplocation, FileMode.Open, FileAccess.Read, FileShare.Read);
          addLogEntry(Resources.LoadingBackup, null);
          backupLoaded = true;
        }
      }
      catch(Exception ex)
      {
        MessageBoxEx.Show(Resources.BackupFileNotFound, "Alarm Management System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        addLogEntry(Resources.FileOpenError + " " + ex.Message, null);
        return;
      }

      if(reader == null)
        return;

      try
      {
        // With DTD processing prohibited and no resolver, a file that declares a DTD makes reading
        // fail into the catch below instead of loading external content.
        var xmlSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
        // AMSConfig is assigned only after Deserialize returns, so a malformed file leaves the old
        // configuration loaded.
        AMSConfig = (Configuration)deserializer.Deserialize(XmlReader.Create(reader, xmlSettings));
      }
      catch(Exception ex)
      {
        MessageBoxEx.Show(ex.Message, "Alarm Management System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        addLogEntry(Resources.FileOpenError + " " + ex.Message, null);
        AMSLog.logException(1, ex, "Couldn't open file: " + fileLocation);
        return;
      }
      finally
      {
        // The finally block closes the stream on both the success path and the failure path,
        // including when the catch has already returned.
        reader.Close();
      }

      // After a good load from the real file, that file is copied over its backup, using the same
      // naming as the fallback above. For example, "D:\cfg\plant.ams" is copied to the application
      // data directory plus "\plantbackup". The old backup is deleted first because File.Copy
      // without overwrite fails if the target exists. Copy errors only go to the console and do
      // not stop the load.
      if(!backupLoaded)
      {
        string location = fileLocation;
        string filename = fileLocation;
        var filenameStart = filename.LastIndexOf(Path.DirectorySeparatorChar);
        var filenameEnd = filename.LastIndexOf('.');
        if(filenameStart < filenameEnd)
          filename = filename.Substring(filenameStart, (filenameEnd - filenameStart));

        string backuplocation = Configuration.MakeAMSApplicationDataDirectory() + filename + "backup";
        try
        {
          File.Delete(backuplocation);
          File.Copy(location, backuplocation);
          Console.WriteLine("Backup completed.");
        }
        catch(Exception ex)
        {
          Console.WriteLine(ex.Message);
        }
      }

      // The fresh configuration starts clean. The path is split at its last separator:
      // "D:\cfg\plant.ams" gives the file "plant.ams" and the folder "D:\cfg". This split uses the
      // original path even when the backup was loaded, so the save in the closing handler targets
      // the original location.
      Configuration.isDirty = false;
      AMSConfig.CurrentFile = fileLocation.Substring(fileLocation.LastIndexOf(Path.DirectorySeparatorChar) + 1);
      AMSConfig.setCurrentFolder(fileLocation.Substring(0, fileLocation.LastIndexOf(Path.DirectorySeparatorChar)));
      AMSConfig.setRegistryFilePath(fileLocation);  //save to remember

      // With subscription on, the file's last write time is recorded in Configuration.lastSaved.
      // The watchers are then pointed at the file and its folder, or, when the backup was loaded,
      // the log explains that the original file cannot be watched.
      if(Configuration.getRegistrySubscribe())
      {
        string filepath = fileLocation;
        if(File.Exists(filepath))
        {
          var fileConfig = new FileInfo(filepath);
          Configuration.lastSaved = fileConfig.LastWriteTime;
        }

        if(backupLoaded)
        {
          addLogEntry(Resources.CannotSubscribe, null);
          addLogEntry(Resources.NoSharedAccess + ": " + AMSConfig.getCurrentFolder() + "\\" + AMSConfig.CurrentFile, null);
          addLogEntry(Resources.PleaseRestartWhenShared, null);
        }
        else
        {
          fileConfigWatcher.Filter = AMSConfig.CurrentFile;
          fileConfigWatcher.Path = AMSConfig.getCurrentFolder();
          // Both watchers are configured here, but they raise events only if
          // FileMonitorHelper.Active is true.
          fileConfigWatcher.EnableRaisingEvents = FileMonitorHelper.Active;
          fileWatcherChecker.Path = fileConfigWatcher.Path;
          fileWatcherChecker.EnableRaisingEvents= FileMonitorHelper.Active;
        }
      }

      // The form-level collections now refer to the lists inside the new AMSConfig. All the
      // name-to-object linking below works on these lists, so it must come after this step.
      AMSAppointments = AMSConfig.AMSAppointments;
      AMSOperators = AMSConfig.AMSOperators;
      AMSFilters = AMSConfig.AMSFilters;
      AMSFilterGroups = AMSConfig.AMSFilterGroups;
      AMSCalendars = AMSConfig.AmsCalendars;
      AMSCalendarSets = AMSConfig.AmsCalendarSetups;
      IGSS_Servers = AMSConfig.IgssServers;
      AMSSpecialDates = AMSConfig.SpecialDates;

      // The global filter and group are resolved only when a name is stored; an empty name leaves
      // the reference as deserialized.
      if(AMSConfig.GlobalFilterName.Length > 0)
        AMSConfig.GlobalFilter = getFilterByName(AMSConfig.GlobalFilterName);
      if(AMSConfig.GlobalFilterGroupName.Length > 0)
        AMSConfig.GlobalFilterGroup = getGroupByName(AMSConfig.GlobalFilterGroupName);

      //update appointments
      DayAppointments.Clear();

      //check licenses and remove limitations
      if(!Configuration.licenseSMSs)
      {
        // Without an SMS licence, the verified-sender list is switched on and emptied.
        AMSConfig.UseVerifiedSenderList = true;
        AMSConfig.VerifiedSenders.Clear();
      }

      //add filters in groups
      foreach(var filter in AMSFilterGroups)
      {
        // Names that do not resolve are removed, and the index is stepped back so that the name
        // which shifts into this slot is not skipped. For example, with names [A, X, B] and X
        // unknown: A is added, X is removed, the counter goes back from 1 to 0 and then reads B at
        // index 1.
        for(int counter = 0; counter < filter.FilterNames.Count; counter++)
        {
          var filterName = filter.FilterNames[counter];
          var getFilter = getFilterByName(filterName);
          if(getFilter != null)
            filter.Filters.Add(getFilterByName(filterName));
          else
          {
            filter.FilterNames.Remove(filterName);
            counter--;
          }
        }
      }

      //Create filter lists for appointmnets
      foreach(Calendar.Appointment a in AMSAppointments)
      {
        //when loading in monitoring version, block any setup change events!
        if(CalendarMode == (int)ActiveMode.Playback) a.MoveAble = false;

        //next operators
        var opNames = a.OperatorNames;
        // This uses the same remove-and-step-back pattern for operators. After removeOperator(i),
        // the loop reads position i again.
        for(int i = 0; i < opNames.Count; i++)
        {
          var opName = opNames[i];
          var getOp = getOperatorByName(opName);
          if(getOp != null)
            a.Operators.Add(getOp);
          else
          {
            a.removeOperator(i);
            i--;
          }
        }

        //filters
        for(int counter = 0; counter < a.FilterNames.Count; counter++)
        {
          var filterName = a.FilterNames[counter];
          var getFilter = getFilterByName(filterName);
          if(getFilter != null)
            a.Filters.Add(getFilter);
          else
          {
            a.FilterNames.RemoveAt(counter);
            counter--;
          }
        }

        // The group and calendar names are checked for null as well as empty. The operator, server
        // and SMS command names further down are read with .Length directly, so those must be
        // non-null and use an empty string when unset.
        if(a.FilterGroupName != null && a.FilterGroupName.Length > 0)
          a.FilterGroup = getGroupByName(a.FilterGroupName);
        if(a.CalendarName != null && a.CalendarName.Length > 0)
          a.InCalendar = getCalendarByName(a.CalendarName);
      }

      foreach(var sd in AMSSpecialDates)
      {
        if(sd.CalendarName != null && sd.CalendarName.Length > 0)
          sd.InCalendar = getCalendarByName(sd.CalendarName);
      }

      //link operators with filters
      foreach(Calendar.Operator op in AMSOperators)
      {
        if(op.FilterName.Length > 0)
        {
          var filter = getFilterByName(op.FilterName);
          op.setFilter(filter);
        }
        if(op.GroupName.Length > 0)
        {
          var group = getGroupByName(op.GroupName);
          op.setFilterGroup(group);
        }
      }

      //link items on servers with filters
      foreach(var server in IGSS_Servers)
      {
        if(server.FilterName.Length > 0)
        {
          var filter = getFilterByName(server.FilterName);
          server.setFilter(filter);
        }
        if(server.FilterGroupName.Length > 0)
        {
          var group = getGroupByName(server.FilterGroupName);
          server.setFilterGroup(group);
        }
      }

      //link calendars
      foreach(var cs in AMSCalendarSets)
      {
        // Each scheme state gets its Period by name lookup, with no empty-name check, so the
        // stored PeriodName is passed as is.
        foreach(var cstate in cs.Scheme)
          cstate.Period = getCalendarByName(cstate.PeriodName);
      }

      //SMS function setup
      foreach(SmsCommand command in AMSConfig.AmsSmsCommands)
      {
        if(command.ServerName.Length > 0)
        {
          var server = getServerByName(command.ServerName);
          command.setServer(server);
        }
      }

      //get info default server
      if(AMSConfig.DefaultGetServerName != null && AMSConfig.DefaultGetServerName.Length > 0)
      {
        IGSSServer server = getServerByName(AMSConfig.DefaultGetServerName);
        AMSConfig.DefaultGetServer = server;
      }

      //assign calendar master server!
      if(AMSConfig.CalendarServerName != null && AMSConfig.CalendarServerName.Length > 0)
      {
        var server = getServerByName(AMSConfig.CalendarServerName);
        AMSConfig.CalendarServer = server;
      }

      // A normal open clears the alarm lists and grids; an update reload keeps them. A backup load
      // also keeps the event log text and skips the recent-file list and the options refresh.
      if(!loadingUpdate)
      {
        //Initialize data
        AMSAlarms.Clear();
        SmsAlarms.Clear();
        dataGridAlarms.Rows.Clear();
        dataGridViewSmsAlarms.Rows.Clear();
        dataGridViewOpcAlarms.Rows.Clear();

        if(!backupLoaded)
        {
          tBEventLog.Text = "";          //empty log
          sliderItem1.Value = AMSConfig.SliderPosition;  //slider position

          updateRecentFileList();
          updateOptionsFromConfig();
        }
      }

      // The stored half-hour height is applied to the day view whenever a file is loaded.
      dayView1.HalfHourHeight = AMSConfig.HalfHourHeight; //This is used to restore/update the view to an earlier/later style

      // The drop-downs and panels are rebuilt only after all links are set, so they show the
      // resolved objects.
      UpdateOperatorDropDowns();
      updateCalendarFilter();
      UpdateGroupDropDowns();
      UpdateFilterDropDowns();
      updateButtonItems();
      updateCalendarObjects();
      updatePanelOverviewItems();
      panelOverview.Invalidate();

      string title = AMSConfig.CurrentFile;
      string backup = "";
      if(backupLoaded)
        backup = "(" + Resources.Backup + " " + Resources.Conf + ")";
      // Only the first ".ams" and everything after it is cut, so "plant.ams" becomes "plant". When
      // the backup is loaded, the backup marker is appended directly after the name.
      if(title.IndexOf(".ams") > -1)
        title = title.Substring(0, title.IndexOf(".ams"));

      Text = title + backup + " - " + Resources.AMS_title + modeToTitle;
      UpdateTabAlarmCounters(null, null);
      panelObjectAMS_Click(null, null);
      labelStatusBar.Text = Resources.Conf + " '" + AMSConfig.CurrentFile + "' " + Resources.loaded;
      DualizedSetUp();
    }

    /// <summary>
    /// The requested state is the opposite of the button's current Checked value. Starting hands
    /// the engine the current server list and resets the alarm round before StartEngine. Stopping
    /// requires the registry password if one is set and a Yes confirmation, and only then unchecks
    /// the three buttons and calls StopEngine.
    /// </summary>
    private void buttonItemActivate_Click(object sender, EventArgs e) 
    {
      bool activate = !buttonItemActivate.Checked;

      if(activate)
      {
        serverStartedTick = activate;
        buttonItemActivate.Checked = activate;
        buttonItemLogActivate.Checked = activate;
        buttonItemStatusActivate.Checked = activate;

        AMSEngine.TheServers = IGSS_Servers;
        AMSEngine.resetAlarmRound();
        AMSEngine.StartEngine();

        if(Configuration.isDemo)
          addLogEntry(Resources.LicenseMonitorOneHourStart, null);
      }
      else
      {
        bool stop = false;
        var pass = Configuration.getRegistryRequiredPassword();
        if(pass.Length > 0)
        {
          var passform = new RequirePassForm();
          passform.labelActionDescription.Text = Resources.AdministrativeStop;
          RequirePassForm.password = pass;
          // Only an OK from the password form allows the stop; any other result leaves monitoring
          // running.
          if(passform.ShowDialog() == DialogResult.OK)
            stop = true;
        }
        else
          stop = true;

        if(stop)
        {
          bool confirmed = true;
          // A caller whose sender's ToString() is "forceStop" skips the confirmation, and the
          // one-hour licence stop message is logged.
          if(!sender.ToString().Equals("forceStop"))
          {
            var dialogResult = MessageBoxEx.Show(Resources.MonitorWillStop + "\n\n" + Resources.MonitorWillNotSend + "\n\n" + Resources.StopMonitor + "?", Resources.StopMonitor,
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            confirmed = dialogResult == DialogResult.Yes;
          }

          if(confirmed)
          {
            buttonItemActivate.Checked = activate;
            buttonItemLogActivate.Checked = activate;
            buttonItemStatusActivate.Checked = activate;

            buttonItemLogActivate.Icon = Resources.activateEngine;
            buttonItemStatusActivate.Icon = Resources.activateEngine;
            buttonItemActivate.Icon = Resources.activateEngine;

            AMSEngine.StopEngine();
            if(sender.ToString().Equals("forceStop"))
              addLogEntry(Resources.LicenseMonitorOneHourStop, null);
          }
        }
      }
      // The ribbon layout and overview colours are refreshed in every branch, including when a
      // stop is declined.
      ribbonCalendar.RecalcLayout();
      ribbonCalendar.Refresh();
      updateOverviewStatusColors();
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // If the engine thread is still running at close, it is aborted and the UI thread waits one
      // second.
      if(AMSEngine.IsThreadActive())
      {
        AMSEngine.AbortEngine();
        Thread.Sleep(1000);
      }
    }
    
    /// <summary>
    /// The signature matches EventHandler so that calls from other threads can be marshalled with
    /// BeginInvoke; the logged text is sender.ToString().
    /// </summary>
    public void addLogEntry(Object sender, EventArgs e = null)
    {
      //invoke form
      if(InvokeRequired)
      {
        BeginInvoke(new EventHandler(addLogEntry), new object[] { sender, e });
        return;
      }

      // A message identical to the last logged one within 500 ms is dropped. The timestamp moves
      // only when a message is logged, so for the same text at 0, 300 and 600 ms the second is
      // dropped and the third is logged.
      if(errMessage == sender.ToString() && lastErrMessage.AddMilliseconds(500) > DateTime.Now)
        return;
      
      errMessage = sender.ToString();
      lastErrMessage = DateTime.Now;

      try
      {
        Thread.BeginCriticalRegion();
        var start = tBEventLog.SelectionStart;
        var length = tBEventLog.SelectionLength;
        // This records the character index at a point near the top-left of the box, which is used
        // below to scroll the view back to where it was.
        var showStart = tBEventLog.GetCharIndexFromPosition(new Point(7, 6));
        var totalcharcount = tBEventLog.GetFirstCharIndexFromLine(10000);

        if(totalcharcount > 0)
          tBEventLog.Text = tBEventLog.Text.Substring(tBEventLog.GetFirstCharIndexFromLine(1000));

        tBEventLog.AppendText(DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + " " + sender + "\r\n");
        labelStatusBar.Text = sender.ToString();

        // undo and scroll selection
        if(tBEventLog.Capture || tBEventLog.Focused)
        {
          // if user scrolled then back to original position
          if(start > 65000)
          {
            // undo of scroll
            tBEventLog.SelectionStart = start;
          }
          else
          {
            tBEventLog.SelectionStart = showStart;
          }
          // After scrolling to the chosen position, the user's original selection start and length
          // are put back.
          tBEventLog.ScrollToCaret();

          // reset selection
          tBEventLog.SelectionStart = start;
          tBEventLog.SelectionLength = length;
        }
      }
      catch(Exception)
      {
      }
      Thread.EndCriticalRegion();
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if(buttonItemActivate.Checked)
      {
        if(WindowState == FormWindowState.Minimized)
          WindowState = FormWindowState.Normal;
        Focus();
        // While monitoring is active, No cancels the close and Yes lets the remaining checks run.
        e.Cancel = MessageBoxEx.Show(Resources.AlarmMonitorActive + "\n\n" + Resources.ContinueShutdown, "AMS " + Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No;
      }

      //check password
      var password = Configuration.getRegistryRequiredPassword();
      // The password check runs only if the user has not cancelled above, so entering the
      // password cannot override a "No" given to the active-monitor warning.
      if(password.Length > 0 && !e.Cancel)
      {
        // Cancel is preset, so only an OK from the password form lets the close go on.
        e.Cancel = true;
        var passform = new RequirePassForm();
        passform.labelActionDescription.Text = Resources.AdministrativeExit;
        RequirePassForm.password = password;
        if(passform.ShowDialog() == DialogResult.OK)
          e.Cancel = false;
      }

      //save the configuration to the same file that was opened, make & choose new otherwise.
      if(Configuration.isDirty && !e.Cancel)
      {
        if(WindowState == FormWindowState.Minimized)
          WindowState = FormWindowState.Normal;
        Focus();
        // Cancel aborts the close, No closes without saving, and Yes saves to the current folder
        // and file.
        var dialogResultSL = MessageBoxEx.Show(Resources.TheChangesInConf + "\n" +
                                          AMSConfig.getCurrentFolder() + "\\" + AMSConfig.CurrentFile + "\n" +
                                          Resources.HasNotSaved + "\n\n" +
                                          Resources.SaveBeforeExit, "AMS - " + Resources.SaveChanges,
                                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if(dialogResultSL == DialogResult.Cancel)
        {
          e.Cancel = true;
        }
        // Save
        else if(dialogResultSL == DialogResult.Yes)
        {
          var filepath = AMSConfig.getCurrentFolder() + Path.DirectorySeparatorChar + AMSConfig.CurrentFile;
          // If the current file no longer exists, a Save As dialog picks the target, and
          // dismissing that dialog cancels the close.
          if(!File.Exists(filepath))
          {
          // Create save as dialog box
          var fileSaver = new SaveFileDialog();
          fileSaver.Title = Resources.SaveAMSConfiguration;
          fileSaver.ValidateNames = true;

          fileSaver.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString();
          fileSaver.FileName = AMSConfig.CurrentFile;
          fileSaver.AddExtension = true;
          fileSaver.DefaultExt = "ams";
          fileSaver.CheckFileExists = false;
          fileSaver.DereferenceLinks = true;
          fileSaver.Filter = Resources.AMSFiles + " (*.ams)|*.ams";

          //Return to the dialog box
          DialogResult result = fileSaver.ShowDialog();
          //Create a filestream with the filename and FileModes
          if(result != DialogResult.OK)
            e.Cancel = true;
          else
            filepath = fileSaver.FileName;
          }

          if(!e.Cancel)
          {

          // The watcher is switched off before writing, so this save does not raise its change
          // events.
          fileConfigWatcher.EnableRaisingEvents = false;
          var serializer = new System.Xml.Serialization.XmlSerializer(AMSConfig.GetType());
          // FileMode.Create replaces any existing content of the file.
          Stream writer = new FileStream(filepath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
          serializer.Serialize(writer, AMSConfig);
          writer.Close();
          AMSConfig.setRegistryFilePath(filepath);  //save to remember
          }
        }
      }

      // The engine is stopped and the dual server ended only when the close actually goes ahead.
      if(!e.Cancel)
      {
        AMSEngine.StopEngine();
        if(DualServer != null)
          DualServer.TcpServerEnd();
      }
      // store settings.
      if(ribbonCalendar.QatLayoutChanged)
      {
        var reg = Registry.CurrentUser;
        var key = reg.CreateSubKey("Software\\dalroRa\\" + Application.ProductName + "\\v" +
                                   Application.ProductVersion.Substring(0, 1) + ".00.00\\" + "AMS" + "\\Settings");
        try
        {
          key.SetValue("RibbonLayoutQAT", ribbonCalendar.QatLayout);
        }
        finally
        {
          // The key is closed in finally, so it is released even if SetValue throws.
          key.Close();
        }
      }
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void buttonItemAddServer_Click(object sender, EventArgs e)
    {
      // The dialog gets the live server, filter, operator and group lists. Afterwards the
      // configuration is marked dirty and the overview is rebuilt whatever the dialog returned.
      ServerForm serverEditForm = new ServerForm(IGSS_Servers, AMSFilters, AMSOperators, AMSFilterGroups, null);
      serverEditForm.ShowDialog();

      Configuration.isDirty = true;
      updatePanelOverviewItems();
      panelOverview.Invalidate();
      panelObjectAMS_Click(null, null);
    }
  }
}
