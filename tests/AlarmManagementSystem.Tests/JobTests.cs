/*
 * Drives the main window and its dialogs through xUnit tests, one per job. The jobs are saving and
 * reopening a configuration file, adding operators, groups and servers, planning duties in the day
 * view, building a duty SMS, monitoring alarms with mail through a local SMTP sink, and options,
 * event log and printing. Each test builds a fresh window with NewMainForm from TestEnv and
 * reaches its controls and handlers by name through Get and Call. The MainForm collection keeps
 * xUnit from running these tests side by side, which matters because they change shared static
 * state such as Configuration.isDirty, the notifier setting and MainForm.Log.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Calendar;
using DevComponents.DotNetBar;
using Xunit;
using static AlarmManagementSystem.Tests.TestEnv;

namespace AlarmManagementSystem.Tests
{
    /// <summary>
    /// One test a job, through the main window as the program joins it with the configuration and
    /// the engine.
    /// </summary>
    [Collection("MainForm")]
    public class JobTests
    {
        /// <summary>
        /// Adds straight to the window's list, bypassing the operator dialog, and numbers each
        /// operator one above the current count, so the first gets ID 1 and the second ID 2.
        /// </summary>
        private static Operator AddOperator(MainForm f, string name, string mail)
        {
            Operator op = new Operator { Name = name, EmailAddress = mail, IDe = f.AMSOperators.Count + 1 };
            f.AMSOperators.Add(op);
            return op;
        }

        [Fact]
        public void ConfigurationFileIsSavedOpenedAndStartedAnew()
        {
            MainForm f = NewMainForm();
            Configuration cfg = f.getConguration();
            Operator ann = AddOperator(f, "Ann", "ann@example.com");
            Filter pumps = new Filter { Name = "Pumps" };
            pumps.conditions.Add(new Condition { Property = Condition.Properties.NAME, Token = Condition.Tokens.STR_STARTS, ValueText = "P" });
            f.AMSFilters.Add(pumps);
            Period day = new Period("Day");
            f.AMSCalendars.Add(day);
            Appointment duty = new Appointment { Title = "Early", StartDate = DateTime.Today.AddHours(6), EndDate = DateTime.Today.AddHours(14), InCalendar = day };
            duty.addOperator(ann, OperatorType.BACKUP);
            duty.addFilter(pumps);
            duty.m_Recurrence = new Recurrence(duty.StartDate) { HowOften = Recurrence.TimeLy.Weekly };
            f.AMSAppointments.Add(duty);
            // The current folder and file name together decide where saveFile writes: here
            // Temp/cfg1/plant.ams, which the File.Exists check then expects.
            string folder = Path.Combine(Temp, "cfg1");
            Directory.CreateDirectory(folder);
            cfg.setCurrentFolder(folder);
            cfg.CurrentFile = "plant.ams";
            Call(f, "saveFile", false);
            string file = Path.Combine(folder, "plant.ams");
            Assert.True(File.Exists(file));

            MainForm g = NewMainForm();
            Call(g, "OpenFile", file);
            Assert.Equal("plant.ams", g.getConguration().CurrentFile);
            // Opening a file records it as the first recent file and titles the first recent-file
            // button with its name; the test clicks that button at the end to reload the file.
            Assert.Equal(file, g.getConguration().getRegistryFilePath(1));
            Assert.Equal("plant.ams", Get<ButtonItem>(g, "buttonItemFile1").Text);
            Appointment loaded = g.AMSAppointments.Single();
            // Assert.Same requires the loaded appointment to point at the very operator, filter
            // and calendar objects in the window's lists, not at separate copies.
            Assert.Same(g.AMSOperators.Single(), loaded.Operators.Single());
            Assert.Equal(OperatorType.BACKUP, loaded.OperatorTypes.Single());
            Assert.Same(g.AMSFilters.Single(), loaded.Filters.Single());
            Assert.Same(g.AMSCalendars.Single(), loaded.InCalendar);
            Assert.Equal(Recurrence.TimeLy.Weekly, loaded.m_Recurrence.HowOften);

            // Another instance saves the file: the watcher's change reloads it.
            AddOperator(f, "Bob", "bob@example.com");
            Call(f, "saveFile", false);
            // The Changed event is raised by hand for plant.ams, so the test does not wait on the
            // file system; afterwards g must hold both operators that f saved.
            Call(g, "fileConfigWatcher_Changed", null, new FileSystemEventArgs(WatcherChangeTypes.Changed, folder, "plant.ams"));
            Assert.Equal(new[] { "Ann", "Bob" }, g.AMSOperators.Select(o => o.Name));

            // isDirty is static and is cleared before New; the new configuration must then hold no
            // appointments, and the recent-file button must bring back the saved duty.
            Configuration.isDirty = false;
            Call(g, "buttonNew_Click", null, EventArgs.Empty);
            Assert.Empty(g.getConguration().AMSAppointments);
            Call(g, "buttonItemFile1_Click", null, EventArgs.Empty);
            Assert.Equal("Early", g.getConguration().AMSAppointments.Single().Title);
        }

        /// <summary>
        /// Looks for the button with this text in the dialog's buttons panel, failing unless
        /// exactly one matches, and raises its OnClick so the dialog's own handler runs.
        /// </summary>
        private static void Click(Form dialog, string text)
        {
            Button b = Get<FlowLayoutPanel>(dialog, "buttons").Controls.Cast<Button>().Single(x => x.Text == text);
            Call(b, "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void OperatorAndGroupEditorsAddTheTypedNames()
        {
            MainForm f = NewMainForm();
            // The editor gets the window's lists by ref, so names added in the dialog must appear
            // in f.AMSOperators and later in f.AMSFilterGroups.
            OperatorForm ops = new OperatorForm(ref f.AMSOperators, ref f.AMSFilters, ref f.IGSS_Servers, ref f.AMSFilterGroups, null);
            Get<TextBox>(ops, "tBName").Text = "Ann";
            Get<TextBox>(ops, "tBEmail").Text = "ann@example.com";
            Click(ops, Properties.Resources.Add);
            Get<TextBox>(ops, "tBName").Text = "Bob";
            Click(ops, Properties.Resources.Add);
            Assert.Equal(new[] { "Ann", "Bob" }, f.AMSOperators.Select(o => o.Name));
            Assert.Equal("ann@example.com", f.AMSOperators[0].EmailAddress);
            // The combo box must list the names in the order they were added.
            Assert.Equal(new object[] { "Ann", "Bob" }, Get<ComboBox>(ops, "cBOperators").Items.Cast<object>());

            FiltergroupForm groups = new FiltergroupForm(ref f.AMSFilters, ref f.AMSFilterGroups, ref f.AMSOperators, ref f.IGSS_Servers);
            Get<TextBox>(groups, "tBName").Text = "Pumps";
            Click(groups, Properties.Resources.Add);
            Assert.Equal("Pumps", f.AMSFilterGroups.Single().Name);
            Assert.Equal(new object[] { "Pumps" }, Get<ComboBox>(groups, "cBGroups").Items.Cast<object>());
        }

        [Fact]
        public void ServerAddedInItsDialogIsSavedAndOpenedWithItsType()
        {
            MainForm f = NewMainForm();
            ServerForm dialog = new ServerForm(f.IGSS_Servers, f.AMSFilters, f.AMSOperators, f.AMSFilterGroups, null);
            Get<TextBox>(dialog, "tBName").Text = "Plant";
            Get<TextBox>(dialog, "tBHostname").Text = "scada1";
            Get<TextBox>(dialog, "tBPort").Text = "1234";
            // The dialog was given f.IGSS_Servers, so the added server is in what saveFile writes;
            // the reload expects type SCADA although the test never sets a type.
            Call(dialog, "buttonAdd_Click", null, EventArgs.Empty);
            Configuration cfg = f.getConguration();
            string folder = Path.Combine(Temp, "cfg-server");
            Directory.CreateDirectory(folder);
            cfg.setCurrentFolder(folder);
            cfg.CurrentFile = "servers.ams";
            Call(f, "saveFile", false);

            MainForm g = NewMainForm();
            Call(g, "OpenFile", Path.Combine(folder, "servers.ams"));
            IGSSServer server = g.IGSS_Servers.Single();
            Assert.Equal("Plant", server.ServerName);
            Assert.Equal(ServerTypes.SCADA, server.ServerType);
            Assert.Equal("scada1", server.HostName);
        }

        [Fact]
        public void PlannerCreatesADutyAssignsAnOperatorAndPastesACopy()
        {
            MainForm f = NewMainForm();
            AddOperator(f, "Ann", "ann@example.com");
            DayView view = Get<DayView>(f, "dayView1");
            DateTime day = DateTime.Today.AddDays(1);
            // The date pickers choose the day and the hour combo boxes the times, so the new duty
            // must run from 08:00 to 16:00 tomorrow.
            Get<DateTimePicker>(f, "dateTimePickerStart").Value = day;
            Get<DateTimePicker>(f, "dateTimePickerEnd").Value = day;
            Get<ComboBox>(f, "comboBoxStartHour").Text = "08:00";
            Get<ComboBox>(f, "comboBoxEndHour").Text = "16:00";
            Get<TextBoxItem>(f, "textBoxPlanName").ControlText = "Day shift";
            // With no appointment selected the click makes a new duty, and the single appointment
            // afterwards must be that duty.
            view.SelectedAppointment = null;
            Call(f, "buttonCreatePlan_Click", null, EventArgs.Empty);

            Appointment duty = f.AMSAppointments.Single();
            Assert.Equal("Day shift", duty.Title);
            Assert.Equal(day.AddHours(8), duty.StartDate);
            Assert.Equal(day.AddHours(16), duty.EndDate);

            view.SelectedAppointment = duty;
            Call(f, "addOperator", "Ann", OperatorType.PRIMARY);
            Assert.Equal("Ann", duty.Operators.Single().Name);
            Call(f, "buttonCopy_Click", null, EventArgs.Empty);
            view.SelectedAppointment = null;
            view.SelectionStart = day.AddDays(1).AddHours(10);
            view.SelectionEnd = day.AddDays(1).AddHours(11);
            // The paste target starts at 10:00 the next day; the copy keeps the original's eight
            // hours, so it must end at 10 + 8 = 18:00 and cover 12:00.
            Call(f, "buttonPaste_Click", null, EventArgs.Empty);

            Assert.Equal(2, f.AMSAppointments.Count);
            Appointment copy = f.getAppointmentsAt(day.AddDays(1).AddHours(12)).Single();
            Assert.Equal(day.AddDays(1).AddHours(18), copy.EndDate);
            Assert.Equal("Ann", copy.Operators.Single().Name);

            view.SelectedAppointment = null;
            Get<DateTimePicker>(f, "dateTimePickerStart").Value = day.AddDays(3);
            Get<DateTimePicker>(f, "dateTimePickerEnd").Value = day.AddDays(5);
            Get<TextBoxItem>(f, "textBoxPlanName").ControlText = "Long shift";
            // The second plan spans three days and uses the hours still set in the combo boxes;
            // only its name and its place at the end of the list are checked.
            Call(f, "buttonCreatePlan_Click", null, EventArgs.Empty);
            Assert.Equal("Long shift", f.AMSAppointments.Last().Title);
        }

        [Fact]
        public void TheDutySmsListsTheMorningOfANightDutyOnTheNextDay()
        {
            MainForm f = NewMainForm();
            Operator ann = AddOperator(f, "Ann", "ann@example.com");
            DateTime weekAgo = DateTime.Today.AddDays(-7);
            // The night duty runs from 22:00 to 06:00 the next day and repeats weekly from a week
            // ago. Its occurrence tonight therefore ends at 06:00 tomorrow, and the SMS must list
            // tomorrow from midnight to 06:00.
            Appointment night = new Appointment { Title = "Night", StartDate = weekAgo.AddHours(22), EndDate = weekAgo.AddDays(1).AddHours(6) };
            night.addOperator(ann, OperatorType.PRIMARY);
            night.m_Recurrence = new Recurrence(weekAgo) { HowOften = Recurrence.TimeLy.Weekly };
            f.AMSAppointments.Add(night);
            DateTime tomorrow = DateTime.Today.AddDays(1);
            Assert.Contains("\n" + tomorrow.ToShortTimeString() + "-" + tomorrow.AddHours(6).ToShortTimeString() + "(", f.generateOperatorDutySms(ann, true));
        }

        [Fact]
        public void ANameTypedIntoTheRibbonRenamesTheSelectedDuty()
        {
            MainForm f = NewMainForm();
            DayView view = Get<DayView>(f, "dayView1");
            view.SelectedAppointment = null;
            Call(f, "buttonCreatePlan_Click", null, EventArgs.Empty);
            Appointment duty = f.AMSAppointments.Single();

            view.SelectedAppointment = duty;
            // Only the ribbon text box is set, with no button clicked, and the selected duty's
            // title must follow it.
            Get<TextBoxItem>(f, "textBoxPlanName").ControlText = "Night shift";
            Assert.Equal("Night shift", duty.Title);
        }

        [Fact]
        public void MonitoringMailsTheServersAlarmToTheOperatorOnDutyAndAcknowledgesIt()
        {
            NewAlarmDatabase(DateTime.UtcNow.AddMinutes(-2));
            // The sink is given port 0, and the SMTP server setting is built from sink.Port, which
            // is read after Start.
            SmtpSink.SmtpSink sink = new SmtpSink.SmtpSink(0, Path.Combine(Temp, "mails"));
            sink.Start();
            MainForm f = NewMainForm();
            Configuration cfg = f.getConguration();
            cfg.CheckAlarmsEvery = 1;
            cfg.EmailSenderActive = true;
            cfg.SmtpServer = "127.0.0.1:" + sink.Port;
            cfg.SenderEmail = "ams@example.com";
            f.IGSS_Servers.Add(new IGSSServer { ServerName = "Station A" });
            Appointment duty = new Appointment { Title = "Now", StartDate = DateTime.Now.AddHours(-1), EndDate = DateTime.Now.AddHours(1) };
            duty.addOperator(AddOperator(f, "Ann", "ann@example.com"), OperatorType.PRIMARY);
            duty.addOperator(AddOperator(f, "Bob", "bob@example.com"), OperatorType.BACKUP);
            f.AMSAppointments.Add(duty);
            // The backup delay is set to 0 before activation, and the test expects the backup's
            // mail within the same wait as the primary's.
            cfg.MessageToBackupAfter = 0;

            // The notifier setting is kept in the registry and so outlives the test; the finally
            // block turns it off again.
            Configuration.setRegistryUseNotifier(true);
            Call(f, "buttonItemActivate_Click", null, EventArgs.Empty);
            try
            {
                DataGridView grid = Get<DataGridView>(f, "dataGridAlarms");
                Assert.True(PumpUntil(() => Get<TaskbarNotifier>(f, "taskbarNotifier").Visible, 40), "no pop-up");
                // The primary operator first, then (unacknowledged) the backup.
                Assert.True(PumpUntil(() => grid.Rows.Count == 1 && sink.Mails.Count == 2, 40), "no alarm row or no mails");
                Assert.Equal("PT102", grid.Rows[0].Cells["ColumnObjectName"].Value);
                Assert.Contains("To: ann@example.com", sink.Mails[0]);
                Assert.Contains("PT102", sink.Mails[0]);
                Assert.Contains("To: bob@example.com", sink.Mails[1]);

                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                Call(f, "buttonItemAcknowledge_Click", null, EventArgs.Empty);
                // Acknowledging must reach the server's database, with ALMSTATE in ALM_ONLINE
                // becoming 2, and must then be read back into the window's alarm list as the ACK
                // mask.
                Assert.True(PumpUntil(() => Convert.ToInt32(Sql("SELECT ALMSTATE FROM ALM_ONLINE")) == 2, 20), "not acknowledged at the server");
                Assert.True(PumpUntil(() => f.getAlarmList().Single().state == IGSSdefines.AlmMask.ALMMASK_ACK, 10), "the acknowledgement is not read back");

                // Shown in detail, filtered, sorted and removed.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // The double click opens an AlarmForm that the test finds among
                // Application.OpenForms, and it must show the object name in one of its controls.
                Call(f, "dataGridAlarms_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
                AlarmForm details = Application.OpenForms.OfType<AlarmForm>().Single();
                Assert.Contains("PT102", details.Controls.Cast<Control>().Select(c => c.Text));
                details.Close();
                Filter boiler = new Filter { Name = "Boiler" };
                boiler.conditions.Add(new Condition { Property = Condition.Properties.ITEM_NAME, Token = Condition.Tokens.STR_EQUALS, ValueText = "Boiler" });
                f.AMSFilters.Add(boiler);
                Call(f, "UpdateGridFilterDropDowns");
                ComboBox gridFilter = Get<ComboBox>(f, "cBGridFilter");
                // The alarm's row fails the Boiler item-name filter and must be hidden; clearing
                // the filter must show it again.
                gridFilter.SelectedItem = boiler;
                Assert.False(grid.Rows[0].Visible);
                Call(f, "buttonClearGridFilter_Click", null, EventArgs.Empty);
                Assert.True(grid.Rows[0].Visible);
                grid.Sort(grid.Columns["ColumnStartDate"], System.ComponentModel.ListSortDirection.Descending);
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                // The grid is sorted and its first row reselected before removal; removing that
                // row must empty both the grid and the window's alarm list.
                Call(f, "buttonItemRemoveAlarm_Click", null, EventArgs.Empty);
                Assert.Equal(0, grid.Rows.Count);
                Assert.True(PumpUntil(() => f.getAlarmList().Count == 0, 10), "the removed alarm stays in the list");
            }
            finally
            {
                Configuration.setRegistryUseNotifier(false);
                // Runs in finally so the engine and the sink stop even when an assertion fails;
                // the engine must be inactive afterwards.
                Call(f, "buttonItemActivate_Click", "forceStop", EventArgs.Empty);
                sink.Stop();
            }
            Assert.False(f.isEngineActive());

            // The dualized partner answers "AreYouUp?" until it stops listening.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            // A listener on port 0 gets a free port from the system; its number becomes
            // DualServerPort, and the listener is stopped before DualizedSetUp uses that port.
            cfg.DualServerPort = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            cfg.DualServerIP = "127.0.0.1";
            Call(f, "DualizedSetUp");
            TCPServer partner = Get<TCPServer>(f, "DualServer");
            partner.ClientSendMessage("AreYouUp?");
            Assert.False(Get<bool>(f, "DualServerDown"));
            partner.TcpServerEnd();
            partner.ClientSendMessage("AreYouUp?");
            Assert.True(Get<bool>(f, "DualServerDown"));

            // At the day's change the day's event log is zipped.
            string dir = Configuration.MakeAMSApplicationDataDirectory();
            string yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            // A random name keeps this log apart from logs that other runs left in the shared data
            // directory.
            cfg.FileName = "events" + Guid.NewGuid().ToString("N") + ".log";
            MainForm.Log.FileName = yesterday + "_" + cfg.FileName;
            MainForm.Log.logEvent(0, "last line of the day");
            // The log is named for yesterday, and dateToday is set back a day by reflection, so
            // timer1_Tick sees a day change. It must then zip the log to FileName(yyyy-MM-dd).zip,
            // delete the dated file and name the log for today.
            typeof(MainForm).GetField("dateToday", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(f, DateTime.Today.AddDays(-1));
            Call(f, "timer1_Tick", null, EventArgs.Empty);
            Assert.True(File.Exists(Path.Combine(dir, cfg.FileName + "(" + yesterday + ").zip")));
            Assert.False(File.Exists(Path.Combine(dir, yesterday + "_" + cfg.FileName)));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + "_" + cfg.FileName, MainForm.Log.FileName);
        }

        [Fact]
        public void OptionsAreSavedAndShownAgainAndTheLogAndPlannerPrint()
        {
            MainForm f = NewMainForm();
            // The dialog edits a copy of the window's configuration passed by ref, so the
            // assertions read cfg and not f's configuration.
            Configuration cfg = new Configuration(f.getConguration());
            OptionsForm options = new OptionsForm(ref cfg, f.AMSFilters, f.AMSOperators, f.IGSS_Servers, f.AMSFilterGroups, f);
            Get<_7TTextBox>(options, "tBNewAlarmsEvery").Text = "17";
            Get<ComboBox>(options, "cBLoggingLevel").SelectedIndex = (int)LoggingLevels.Support;
            // Unchecking item 11 of the SMS options is what must clear IncludeAlarmText once OK is
            // pressed.
            Get<CheckedListBox>(options, "LBSMSOptions").SetItemChecked(11, false);
            Call(options, "buttonOK_Click", null, EventArgs.Empty);
            Assert.Equal(17, cfg.CheckAlarmsEvery);
            Assert.Equal(LoggingLevels.Support, cfg.LoggingLevel);
            Assert.False(cfg.IncludeAlarmText);
            // A second dialog on the same cfg must show the saved values again.
            OptionsForm again = new OptionsForm(ref cfg, f.AMSFilters, f.AMSOperators, f.IGSS_Servers, f.AMSFilterGroups, f);
            Assert.Equal("17", Get<_7TTextBox>(again, "tBNewAlarmsEvery").Text);
            Assert.Equal((int)LoggingLevels.Support, Get<ComboBox>(again, "cBLoggingLevel").SelectedIndex);

            f.addLogEntry("Station A is up");
            Assert.Contains("Station A is up", Get<TextBox>(f, "tBEventLog").Text);

            f.IGSS_Servers.Add(new IGSSServer { ServerName = "Station A" });
            AddOperator(f, "Ann", "ann@example.com");
            // After the refresh, the overview panel's controls must include texts with the
            // server's name and the operator's name.
            Call(f, "updatePanelOverviewItems");
            Panel overview = Get<Panel>(f, "panelOverview");
            Assert.Contains("Station A", overview.Controls.Cast<Control>().Select(c => c.Text));
            Assert.Contains("Ann", overview.Controls.Cast<Control>().Select(c => c.Text));

            PrintDocument doc = Get<PrintDocument>(f, "printDocument1");
            // A PreviewPrintController draws pages into memory instead of sending them to a
            // printer, so at least one preview page shows that printing produced output.
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            Assert.NotEmpty(preview.GetPreviewPageInfo());
        }
    }
}
