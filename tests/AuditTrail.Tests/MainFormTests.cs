using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AuditTrailLib;
using DevComponents.DotNetBar;
using Xunit;

namespace AuditTrail.Tests
{
    /// <summary>
    /// The program's jobs, through MainForm's own handlers on the sample data of the stand-in host.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly IgssHost m_host = new IgssHost();

        public void Dispose()
        {
            m_host.Dispose();
        }

        private MainForm start(params string[] args)
        {
            MainForm form = new MainForm();
            form.Args = args.Length > 0 ? args : null;
            form.Show();
            return form;
        }

        /// <summary>The first refresh, as the 200 ms timer gives it.</summary>
        private static void refresh(MainForm form)
        {
            Ui.Call(form, "refreshTimer_Tick", null, EventArgs.Empty);
        }

        private static DataGridView grid(MainForm form)
        {
            return Ui.Get<AuditDataGrid>(form, "auditDataGrid").dataGridView;
        }

        private static List<string> column(MainForm form, int index)
        {
            List<string> values = new List<string>();
            foreach (DataGridViewRow r in grid(form).Rows)
            {
                values.Add(Convert.ToString(r.Cells[index].Value));
            }
            return values;
        }

        [Fact]
        public void StartUpReadsTheConfigurationAndOpensTheObjectOfTheCommandLine()
        {
            MainForm form = start("10");

            Assert.True(Ui.Get<bool>(form, "m_initialised"));
            Assert.Equal(8, form.m_conf.Felms.Count);
            Assert.Equal(new[] { "Administrator", "Operator" }, form.m_conf.m_users.Values);
            AuditTrailFilter filter = Ui.Get<AuditTrailFilter>(form, "m_activeFilter");
            Assert.Equal("TT101", filter.m_objectID);
            Assert.Equal(AuditPeriod.PERIODTYPE.ALL, filter.m_auditPeriod.periodType);
            Assert.Equal(new[] { "TT101", "TT101" }, column(form, 8));

            // a default view gives way to the object of the command line
            Ui.Get<ComboBoxItem>(form, "filterObjectCombo").ControlText = "P101";
            Ui.Answering(Ui.Enter("Pump"), () => Ui.Call(form, "viewsSaveAsButton_Click", null, EventArgs.Empty));
            Ui.Call(form, "viewsMakeDefaultButton_Click", null, EventArgs.Empty);
            form.Close();
            form = start("10");
            refresh(form);
            Assert.Equal("TT101", Ui.Get<AuditTrailFilter>(form, "m_activeFilter").m_objectID);
            Assert.Equal(new[] { "TT101", "TT101" }, column(form, 8));
        }

        [Fact]
        public void RecordsShowNewestFirstAndRefreshUntilFrozen()
        {
            MainForm form = start();
            refresh(form);
            // all records: the sample's are relative to the time it was built, so today's depend on the hour
            AuditPeriod.selectDisplayItemInCombobox(form.periodPredefinedCombo, AuditPeriod.PERIODTYPE.ALL);
            List<string> dates = column(form, 1);
            Assert.Equal(20, dates.Count);
            List<DateTime> shown = new List<DateTime>();
            foreach (DataGridViewRow r in grid(form).Rows)
            {
                shown.Add((DateTime) r.Cells[1].Value);
            }
            List<DateTime> sorted = new List<DateTime>(shown);
            sorted.Sort((a, b) => b.CompareTo(a));
            Assert.Equal(sorted, shown);
            Assert.Equal(10000, Ui.Get<Timer>(form, "refreshTimer").Interval);

            // a new record shows at the next automatic refresh
            m_host.Sql("INSERT INTO AUDITTRAIL (DATE, TYPE, SUBTYPE, STATION, USERNAME) VALUES (strftime('%Y-%m-%d %H:%M:%S', 'now'), 3, 'Operator station', 'Station A', 'Operator')");
            refresh(form);
            Assert.Equal(21, grid(form).Rows.Count);
            Assert.Equal("Log on", grid(form).Rows[0].Cells[2].Value);

            // frozen: no automatic refresh, the caption says so
            CheckBoxItem freeze = Ui.Get<CheckBoxItem>(form, "contentsFreezeCheck");
            freeze.Checked = true;
            Ui.Call(form, "contentsFreezeCheck_Click", freeze, EventArgs.Empty);
            Assert.False(Ui.Get<Timer>(form, "refreshTimer").Enabled);
            Assert.Equal(Ui.Get<string>(form, "m_caption") + " - Frozen", form.Text);

            // Refresh reads the records again
            m_host.Sql("DELETE FROM AUDITTRAIL WHERE TYPE = 2");
            Ui.Call(form, "contentsRefreshButton_Click", null, EventArgs.Empty);
            Assert.Equal(20, grid(form).Rows.Count);
        }

        [Fact]
        public void FiltersSelectPeriodTypeUserAndTheObjectPickedInTheBrowser()
        {
            MainForm form = start();
            refresh(form);

            // period preset
            ComboBoxItem period = form.periodPredefinedCombo;
            AuditPeriod.selectDisplayItemInCombobox(period, AuditPeriod.PERIODTYPE.ALL);
            Assert.Equal(20, grid(form).Rows.Count);

            // record type (combo index = type) and user
            Ui.Get<ComboBoxItem>(form, "filterTypeCombo").SelectedIndex = (int) AuditTrailDefns.AUDITTRAILTYPE.SETPOINT;
            Assert.Equal(3, grid(form).Rows.Count);
            Ui.Get<ComboBoxItem>(form, "filterUserCombo").ControlText = "Operator";
            Assert.Equal(new[] { "PT102" }, column(form, 8));

            // object picked in the object browser
            Ui.Get<ComboBoxItem>(form, "filterTypeCombo").SelectedIndex = 0;
            Ui.Get<ComboBoxItem>(form, "filterUserCombo").ControlText = "";
            Ui.Answering(delegate(Form dlg)
            {
                ObjBrowseDlg browse = (ObjBrowseDlg) dlg;
                CtrlObjectBrowser browser = Ui.Get<CtrlObjectBrowser>(browse, "m_browser");
                ListView list = Ui.Get<ListView>(browser, "listView1");
                List<BrowseItem> items = Ui.Get<List<BrowseItem>>(browser, "m_items");
                list.Items[items.FindIndex(i => i.objName == "P101")].Selected = true;
                // sorted by a column header, the picked object stays selected
                Ui.Call(browser, "listView1_ColumnClick", list, new ColumnClickEventArgs(1));
                Ui.Get<Button>(browse, "m_ok").PerformClick();
            }, () => Ui.Call(form, "filterObjectBrowse_Click", null, EventArgs.Empty));
            Assert.Equal("P101", Ui.Get<AuditTrailFilter>(form, "m_activeFilter").m_objectID);
            Assert.Equal(new[] { "P101", "P101", "P101", "P101" }, column(form, 8));
        }

        [Fact]
        public void FilterIsSavedAsViewPickedAgainAndDeleted()
        {
            MainForm form = start();
            refresh(form);
            ComboBoxItem views = Ui.Get<ComboBoxItem>(form, "viewsSavedCombo");

            Ui.Get<ComboBoxItem>(form, "filterAreaCombo").ControlText = "Boiler";
            AuditPeriod.selectDisplayItemInCombobox(form.periodPredefinedCombo, AuditPeriod.PERIODTYPE.ALL);
            Ui.Answering(Ui.Enter("Boiler"), () => Ui.Call(form, "viewsSaveAsButton_Click", null, EventArgs.Empty));
            Assert.Equal("Boiler", views.SelectedItem);

            // another filter, then the view again
            Ui.Get<ComboBoxItem>(form, "filterAreaCombo").ControlText = "";
            AuditPeriod.selectDisplayItemInCombobox(form.periodPredefinedCombo, AuditPeriod.PERIODTYPE.TODAY);
            views.SelectedIndex = -1;
            views.SelectedItem = "Boiler";
            Assert.Equal(new[] { "Boiler", "Boiler", "Boiler" }, column(form, 7));
            AuditTrailFilterFile file = new AuditTrailFilterFile(IgssHost.Home + "/report/AuditTrail.FILTERS");
            Assert.True(file.loadFromFile());
            Assert.Equal("Boiler", file.getFilterByName("Boiler").m_areaName);

            // deleted after the question is answered Yes
            List<string> asked = Ui.Answering(Ui.Close(DialogResult.Yes), () => Ui.Call(form, "viewsDeleteButton_Click", null, EventArgs.Empty));
            Assert.Single(asked);
            Assert.Equal(0, views.Items.Count);
            Assert.True(file.loadFromFile());
            Assert.Null(file.getFilterByName("Boiler"));
        }

        [Fact]
        public void TogglingUtcLeavesAStartAndEndPeriodWhereItIs()
        {
            // a time zone an hour off UTC, as the tester had
            string tz = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Copenhagen");
            TimeZoneInfo.ClearCachedData();
            try
            {
                MainForm form = start();
                refresh(form);
                AuditPeriod.selectDisplayItemInCombobox(form.periodPredefinedCombo, AuditPeriod.PERIODTYPE.FIRST_PERIOD);
                CheckBoxItem utc = Ui.Get<CheckBoxItem>(form, "periodUTCCheck");
                Action toggle = delegate
                {
                    utc.Checked = !utc.Checked;
                    Ui.Call(form, "periodUTCCheck_Click", utc, EventArgs.Empty);
                    Ui.Pump(100);
                };
                toggle();
                CheckBoxItem now = Ui.Get<CheckBoxItem>(form, "periodEndNowCheck");
                now.Checked = false;
                Ui.Call(form, "periodEndNowCheck_Click", now, EventArgs.Empty);

                // picked in UTC around the records of 1500 and 1440 minutes ago
                DateTime from = DateTime.UtcNow.AddMinutes(-1520), to = DateTime.UtcNow.AddMinutes(-1420);
                Ui.Get<DateTimePicker>(form, "periodStartDate").Value = from;
                Ui.Get<DateTimePicker>(form, "periodStartTime").Value = from;
                Ui.Get<DateTimePicker>(form, "periodEndDate").Value = to;
                Ui.Get<DateTimePicker>(form, "periodEndTime").Value = to;
                string[] rows = { "Confirm", "Operator station" };
                Assert.Equal(rows, column(form, 4));

                toggle();
                Assert.Equal(rows, column(form, 4));
                toggle();
                Assert.Equal(rows, column(form, 4));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", tz);
                TimeZoneInfo.ClearCachedData();
            }
        }

        /// <summary>The ribbon item a user clicks, found by name in the window's tool strips.</summary>
        private static ToolStripItem stripItem(Control parent, string name)
        {
            foreach (Control c in parent.Controls)
            {
                ToolStripItem found = c is ToolStrip ? ((ToolStrip) c).Items[name] : null;
                found = found ?? stripItem(c, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void SaveViewAsButtonSavesOnItsMainPartAndOpensItsSubItemsFromItsArrow()
        {
            MainForm form = start();
            refresh(form);
            ToolStripSplitButton button = Assert.IsType<ToolStripSplitButton>(stripItem(form, "viewsSaveAsButton"));

            Ui.Answering(Ui.Enter("Night"), () => button.PerformButtonClick());
            Assert.Equal("Night", Ui.Get<ComboBoxItem>(form, "viewsSavedCombo").SelectedItem);

            // the arrow's drop-down holds the sub-items
            List<string> subItems = new List<string>();
            foreach (ToolStripItem i in button.DropDownItems)
            {
                subItems.Add(i.Name);
            }
            Assert.Equal(new[] { "viewsUpdateButton", "viewsDeleteButton", "viewsMakeDefaultButton" }, subItems);
        }

        [Fact]
        public void UserNoteIsStoredAndShown()
        {
            MainForm form = start();
            refresh(form);

            Ui.Answering(Ui.Enter("Valve V12 replaced"), () => Ui.Call(form, "noteAddButton_Click", null, EventArgs.Empty));

            Assert.Equal(21L, Convert.ToInt64(m_host.Scalar("SELECT COUNT(*) FROM AUDITTRAIL")));
            DataGridViewRow row = grid(form).Rows[0];
            Assert.Equal("Valve V12 replaced", row.Cells[12].Value);
            Assert.Equal("User note", row.Cells[2].Value);
            Assert.Equal("AuditTrail", row.Cells[4].Value);
            Assert.Equal("Station A", row.Cells[5].Value);
            Assert.Equal(form.m_conf.user(Win32.getCurrentUserIDEx()), row.Cells[6].Value);
        }

        [Fact]
        public void PageIsSetUpAndTheGridPreviewedAndPrinted()
        {
            MainForm form = start();
            refresh(form);

            List<string> shown = Ui.Answering(Ui.Close(DialogResult.OK), () => Ui.Call(form, "doPageSetup"));
            Assert.Single(shown);
            Assert.Equal(38, Win32.myGetPrivateProfileInt(MainForm.helpfile, "PRMARGLEFT", 0, Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.Equal(new System.Drawing.Printing.PrinterSettings().PrinterName, Win32.myGetPrivateProfileString(MainForm.helpfile, "PRINTERNAME", "", Win32.REGISTRY_DESTINATION.INI_USER));

            List<string> controllers = new List<string>();
            Ui.Get<System.Drawing.Printing.PrintDocument>(form, "printDocument").PrintPage += delegate(object sender, System.Drawing.Printing.PrintPageEventArgs e)
            {
                controllers.Add(((System.Drawing.Printing.PrintDocument) sender).PrintController.GetType().Name);
            };
            shown = Ui.Answering(delegate(Form f)
            {
                Ui.Pump(500);
                f.Close();
            }, () => Ui.Call(form, "doPrintPreview"));
            Assert.Single(shown);
            Assert.NotNull(Ui.Get<DataGridViewPrinter>(form, "m_gridPrinter"));
            Assert.Single(controllers);

            // printed on the printer, not into another preview
            shown = Ui.Answering(Ui.Close(DialogResult.OK), () => Ui.Call(form, "doPrint"));
            Assert.Single(shown);
            Assert.Equal("StandardPrintController", controllers[1]);
        }

        [Fact]
        public void ThemeAndWindowPositionAreKeptForTheNextStartAndHelpIsLookedFor()
        {
            MainForm form = start();
            Ui.Answering(delegate(Form f)
            {
                foreach (Control c in f.Controls)
                {
                    if (c is ComboBox)
                    {
                        ((ComboBox) c).SelectedItem = "Black";
                    }
                }
                f.AcceptButton.PerformClick();
            }, () => Ui.Call(form, "fileOptionsButton_Click", null, EventArgs.Empty));
            Assert.Equal(1, Win32.myGetPrivateProfileInt("IGSS", "Theme", 0, Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.Equal("Black", Ui.Get<object>(form, "m_theme").ToString());

            List<string> help = Ui.Answering(Ui.Close(DialogResult.OK), () => Ui.Call(form, "buttonHelp_Click", null, EventArgs.Empty));
            Assert.Contains("/work/ENG/AuditTrail.chm", help[0]);

            form.SetBounds(40, 30, 900, 600);
            form.Close();

            MainForm again = start();
            Assert.Equal(new System.Drawing.Rectangle(40, 30, 900, 600), again.Bounds);
            Assert.Equal("Black", Ui.Get<object>(again, "m_theme").ToString());
        }
    }
}
