/*
 * Exercises the dashboard's widgets end to end; xUnit makes a new instance per test, so each test
 * gets a fresh host folder, a started main form with a new dashboard and a 24-hour period. Objects
 * reach a widget either by a simulated drag in the object browser's clipboard format (drop) or by
 * answering the browser dialog a widget button opens (browse). Data arrives only after refresh
 * calls the container's refresh handler. Handlers and fields are reached by reflection through Ui,
 * and results are read back from the widgets' own state, rows or plots.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using AuditTrail;
using AuditTrailLib;
using DevComponents.DotNetBar;
using Xunit;
using BrowseItem = DashBoard.BrowseItem;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;

namespace DashBoard.Tests
{
    /// <summary>
    /// The container and the eight widgets, each on the sample data of the stand-in database:
    /// objects come in through the object browser's drag format or its dialog, data through the
    /// container's refresh.
    /// </summary>
    public class WidgetTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the host folder and environment
        /// exist before the form starts and reads them.
        /// </summary>
        private readonly IgssHost m_host = new IgssHost();
        private readonly MainForm m_form;

        public WidgetTests()
        {
            // The dashboard must exist before the period is set, since period works on the form's
            // container.
            m_form = JobTests.start();
            JobTests.newDashboard(m_form, "Plant");
            // the last 24 hours hold an hourly log row of every object
            period(DashPeriod.PERIODTYPE.TWENTYFOUR_HOURS_BACK);
        }

        public void Dispose()
        {
            // Disposing the host also disposes every open form and deletes the folder, so the next
            // test starts from nothing.
            m_host.Dispose();
        }

        private WidgetContainer container
        {
            get { return m_form.m_widgetContainer; }
        }

        private void period(DashPeriod.PERIODTYPE type)
        {
            // After the combo entry is selected, the change handler is called directly so that the
            // container applies the period as it would after a user's pick.
            ComboBoxItem combo = Ui.Get<ComboBoxItem>(m_form, "comboDashPeriod");
            container.m_period.selectDisplayItemInCombobox(combo, type);
            Ui.Call(container, "comboDashPeriod_SelectedIndexChanged", combo, EventArgs.Empty);
        }

        private void refresh()
        {
            // Widgets load data only here, so checks on rows or curves need a call after objects
            // are added.
            Ui.Call(container, "butRefresh_Click", m_form, EventArgs.Empty);
        }

        private Element element(string name)
        {
            // Searches all configured elements by name; a name that matches none throws, so a
            // misspelled tag fails the test at once.
            foreach (Element e in m_form.m_conf.Felms.Values)
            {
                if (e.name == name)
                {
                    return e;
                }
            }
            throw new KeyNotFoundException(name);
        }

        /// <summary>Drags an object from the object browser's pane src onto the widget.</summary>
        private DragEventArgs drop(WidgetBase widget, string over, string dropped, string name, IGSS_ATOMIX atom, DR red, DATASOURCE src)
        {
            // The browse item and drag header are built as the object browser builds them, with
            // the pane given by src, so the widget's drag handlers see a real drag of that object.
            BrowseItem bi = new BrowseItem(m_form.m_conf, element(name), atom, red);
            DataObject data = new DataObject(ClipFmt_ObjBrowse.format, new OBJBROWSE_DRAGHEAD(bi, src));
            DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            // The over handler chooses the effect; the drop handler runs only if that effect is
            // Copy, as in a real drag.
            Ui.Call(widget, over, widget, e);
            if (e.Effect == DragDropEffects.Copy)
            {
                Ui.Call(widget, dropped, widget, e);
            }
            // Returned so that a test can check the effect the widget chose.
            return e;
        }

        private static List<string> rows(WidgetListBase list, int column)
        {
            List<string> r = new List<string>();
            // Row count and cell text come from the list's own methods, so they match what the
            // list shows.
            int n = (int) Ui.Call(list, "getRowCount");
            for (int i = 0; i < n; i++)
            {
                r.Add((string) Ui.Call(list, "getColText", i, column));
            }
            return r;
        }

        [Fact]
        public void LogListShowsTheLoggedValuesOfADroppedObject()
        {
            WidgetLog log = JobTests.insert<WidgetLog>(m_form, "butLogWidget_Click");
            Assert.Equal(DragDropEffects.Copy, drop(log, "WidgetListBase_DragOver", "WidgetListBase_DragDrop", "TT101", IGSS_ATOMIX.ANA_ACT, DR.UNKNOWN, DATASOURCE.LOG).Effect);
            refresh();

            List<string> names = rows(log, 1);
            // About 24 hourly rows for one object over the 24-hour period; the range allows one
            // row either way.
            Assert.InRange(names.Count, 23, 25);
            Assert.All(names, n => Assert.Equal("TT101", n));
            // Column 1 holds the object's name on every row; column 5 must include the text 65.0.
            Assert.Contains("65.0", rows(log, 5));

            // dropped again, the object is listed once
            drop(log, "WidgetListBase_DragOver", "WidgetListBase_DragDrop", "TT101", IGSS_ATOMIX.ANA_ACT, DR.UNKNOWN, DATASOURCE.LOG);
            // The object combo counts distinct objects, so a second drop of TT101 leaves it at one
            // entry.
            Assert.Single(Ui.Get<ComboBoxItem>(m_form, "comboObj").Items);
        }
        [Fact]
        public void ATimeOffsetTypedIntoTheRibbonReachesTheList()
        {
            WidgetLog log = JobTests.insert<WidgetLog>(m_form, "butLogWidget_Click");
            TextBox box = null;
            // The offset control may hold several children; the loop keeps the last TextBox it
            // finds.
            foreach (Control c in m_form.timeSpanOfs.Controls)
            {
                box = c as TextBox ?? box;
            }
            box.Focus();
            box.Text = "1:30:00";
            // Focus moves away, and messages are pumped, so the box's leave handling runs before
            // the checks.
            log.Focus();
            Ui.Pump(100);

            // 1:30:00 is shown back as 01:30:00 and reaches the list as 90 minutes.
            Assert.Equal("01:30:00", box.Text);
            Assert.Equal(TimeSpan.FromMinutes(90), Ui.Get<TimeSpan>(log, "m_timeOfs"));
        }

        /// <summary>
        /// Picks an object on a pane of the object browser dialog the call opens, and confirms it.
        /// </summary>
        private void browse(string pane, string name, string atomRed, Action call)
        {
            // The answer runs on a timer tick once the dialog shows. It finds the browser control
            // and switches to the named pane. It then selects the item whose name matches and,
            // when atomRed is given, whose atom text matches as well; a null atomRed takes the
            // first item of that name.
            Ui.Answering(f =>
            {
                CtrlObjectBrowser browser = null;
                foreach (Control c in f.Controls)
                {
                    if (c is CtrlObjectBrowser)
                    {
                        browser = (CtrlObjectBrowser) c;
                    }
                }
                System.Windows.Forms.TabControl tabs = Ui.Get<System.Windows.Forms.TabControl>(browser, "tabControl1");
                foreach (TabPage page in tabs.TabPages)
                {
                    if (page.Text == pane)
                    {
                        tabs.SelectedTab = page;
                    }
                }
                List<BrowseItem> items = Ui.Get<List<BrowseItem>>(browser, "m_items");
                int ix = items.FindIndex(i => i.objName == name && (atomRed == null || i.atomRed == atomRed));
                Ui.Get<ListView>(browser, "listView1").SelectedIndices.Add(ix);
                // Pressing OK confirms the selection and closes the modal dialog, so call can
                // return.
                foreach (Control c in f.Controls)
                {
                    if (c is Button && c.Text == "OK")
                    {
                        ((Button) c).PerformClick();
                    }
                }
            }, call);
        }

        [Fact]
        public void ReducedDataListShowsBclAndHourValues()
        {
            WidgetRedData red = JobTests.insert<WidgetRedData>(m_form, "butRedDataWidget_Click");
            // PT102 comes by drag from the BCL pane as an average, and TT101 through the dialog's
            // Hour pane, so two data sources feed one list.
            drop(red, "WidgetListBase_DragOver", "WidgetListBase_DragDrop", "PT102", (IGSS_ATOMIX) 0, DR.AVG, DATASOURCE.BCL);
            browse("Hour", "TT101", null, () => Ui.Call(red, "ButAddObj_Click", m_form, EventArgs.Empty));
            refresh();

            List<string> names = rows(red, 1);
            Assert.Contains("PT102", names);
            Assert.Contains("TT101", names);
            // Two distinct objects give two combo entries.
            Assert.Equal(2, Ui.Get<ComboBoxItem>(m_form, "comboObj").Items.Count);
            // BCL averages of PT102 (11 * 6.5 + (n % 12) * 0.5 - 1) and hour averages of TT101
            // (20.5 + (n % 24) * 0.25) of the last 24 hours
            Assert.Equal(24 + 24, names.Count, new ApproxComparer(2));
        }

        [Fact]
        public void OnlineSnapshotShowsTheValueWithItsUnit()
        {
            WidgetOnline online = JobTests.insert<WidgetOnline>(m_form, "butOnlineWidget_Click");
            // Picking "Actual value" on the Online pane fills the snapshot at once, with no
            // refresh.
            browse("Online", "PT102", "Actual value", () => Ui.Call(online, "butOnlSelObj_Click", m_form, EventArgs.Empty));

            LOGREC val = Ui.Get<LOGREC>(online, "m_val");
            Assert.Equal(5.25, val.dval);
            Assert.Equal("bar", m_form.m_conf.m_units[element("PT102").unit]);
            // The quality's OPC quality field reads 3 for this sample.
            Assert.Equal(3, (int) val.quality.opcQuality);
            // Drawing into a bitmap makes the panel paint its value and unit, so an exception
            // while painting fails the test.
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(300, 200))
            {
                Panel panel = Ui.Get<Panel>(online, "clientPanel");
                panel.DrawToBitmap(bmp, panel.ClientRectangle);
            }
        }

        [Fact]
        public void GraphDrawsACurveOfADroppedObject()
        {
            WidgetGraph graph = JobTests.insert<WidgetGraph>(m_form, "butGraphWidget_Click");
            // The graph has its own drag handlers rather than the list's.
            Assert.Equal(DragDropEffects.Copy, drop(graph, "WidgetGraph_DragOver", "WidgetGraph_DragDrop", "TT101", (IGSS_ATOMIX) 0, DR.AVG, DATASOURCE.BCL).Effect);
            refresh();

            Assert.Single(graph.plot1.Channels);
            // One curve for TT101, with between 24 and 60 points over the day.
            Assert.InRange(graph.plot1.Channels[0].Count, 24, 60);
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(graph.Width, graph.Height))
            {
                graph.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, graph.Width, graph.Height));
            }
        }

        [Fact]
        public void GraphTimesFollowTheUtcOptionAndACurveLeavesItsOwnAxis()
        {
            WidgetGraph graph = JobTests.insert<WidgetGraph>(m_form, "butGraphWidget_Click");
            drop(graph, "WidgetGraph_DragOver", "WidgetGraph_DragDrop", "TT101", (IGSS_ATOMIX) 0, DR.AVG, DATASOURCE.BCL);
            refresh();
            // plotSlide is the graph's overview plot, which must follow the same time and axis
            // settings as the main plot.
            Iocomp.Instrumentation.Plotting.Plot overview = Ui.Get<Iocomp.Instrumentation.Plotting.Plot>(graph, "plotSlide");

            // noon UTC in January, shown in Copenhagen an hour later
            double noon = new DateTime(2024, 1, 10, 12, 0, 0).ToOADate();
            // On this platform TZ sets the local zone, and clearing the cache makes the process
            // read it again; the finally block restores both so later tests keep their own zone.
            string tz = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Europe/Copenhagen");
            TimeZoneInfo.ClearCachedData();
            try
            {
                // With the UTC option ticked the axis shows the stored time, 12:00:00; with it
                // unticked the axis shows local time, one hour later in January.
                m_form.checkUTC.Checked = true;
                Assert.Equal("12:00:00", graph.plot1.XAxes[0].ScaleDisplay.TextFormatting.format(noon));
                Assert.Equal("12:00:00", overview.XAxes[0].ScaleDisplay.TextFormatting.format(noon));
                m_form.checkUTC.Checked = false;
                Assert.Equal("13:00:00", graph.plot1.XAxes[0].ScaleDisplay.TextFormatting.format(noon));
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", tz);
                TimeZoneInfo.ClearCachedData();
            }

            // the user ticks and unticks the curve's own axis
            Ui.Call(m_form.checkOwnAxis, "UserToggle");
            // Ticking gives the curve a second Y axis on the overview; unticking removes it, and
            // both plots bind the curve back to their first axis.
            Assert.Equal(2, overview.YAxes.Count);
            Ui.Call(m_form.checkOwnAxis, "UserToggle");
            Assert.Equal(1, overview.YAxes.Count);
            Assert.Equal(graph.plot1.YAxes[0].Name, graph.plot1.Channels[0].YAxisName);
            Assert.Equal(overview.YAxes[0].Name, overview.Channels[0].YAxisName);

            // the last curve, on its own axis, is deleted; the Y settings then go to the graph
            Ui.Call(m_form.checkOwnAxis, "UserToggle");
            // With no curve left, the own-axis box is unticked and disabled, and the Y auto-adjust
            // option then applies to the graph itself through m_yAutoAxis.
            Ui.Call(graph, "butDelGraphObj_Click", null, EventArgs.Empty);
            Assert.False(m_form.checkOwnAxis.Checked);
            Assert.False(m_form.checkOwnAxis.Enabled);
            // Flipping the current state shows the option reaches the graph whatever its starting
            // value.
            m_form.checkAutoAdjustY.Checked = !m_form.checkAutoAdjustY.Checked;
            Assert.Equal(m_form.checkAutoAdjustY.Checked, Ui.Get<bool>(graph, "m_yAutoAxis"));
        }

        [Fact]
        public void TheGraphsViewSpanSurvivesDeselectingAndSelectingIt()
        {
            WidgetGraph graph = JobTests.insert<WidgetGraph>(m_form, "butGraphWidget_Click");
            m_form.timeSpanGraph.Value = TimeSpan.FromHours(3);
            // Saving clears the dirty flag, so the later check shows that deselecting and
            // reselecting change nothing.
            Ui.Call(m_form, "butSave_Click", m_form, EventArgs.Empty);

            // a click on empty space, then on the widget again
            Ui.Call(container, "WidgetContainer_MouseDown", container, new MouseEventArgs(MouseButtons.Left, 1, 500, 400, 0));
            // After it is selected again, the ribbon's span box and the graph must both still hold
            // 3 hours.
            Ui.Call(graph, "makeWidgetSelected");

            Assert.Equal(TimeSpan.FromHours(3), m_form.timeSpanGraph.Value);
            Assert.Equal(TimeSpan.FromHours(3), Ui.Get<TimeSpan>(graph, "m_GraphViewSpan"));
            Assert.False(container.dirty);
        }

        [Fact]
        public void AlarmTrendsCountTheAlarmsOfThePeriodPerArea()
        {
            WidgetAlarmTrends trends = JobTests.insert<WidgetAlarmTrends>(m_form, "butAlarmTrendWidget_Click");
            // No objects are added; the trends take the period's alarms on refresh.
            refresh();

            // P101's two alarms of the last day; the system alarm 92 is left out
            DataTable alarms = Ui.Get<DataTable>(trends, "m_almTable");
            Assert.Equal(2, alarms.Rows.Count);
            GDLib.PieChart pie = Ui.Get<GDLib.PieChart>(trends, "pieChart1");
            List<Slice> slices = Ui.Get<List<Slice>>(pie, "m_slices");
            // The slice for area Plant counts both alarms.
            Assert.Contains(slices, sl => sl.text == "Plant" && sl.count == 2);
        }

        [Fact]
        public void AuditTrailShowsTheRecordsOfThePeriodAndAddsANote()
        {
            WidgetAuditTrail audit = JobTests.insert<WidgetAuditTrail>(m_form, "butAuditTrailWidget_Click");
            refresh();
            DataGridView grid = Ui.Get<AuditDataGrid>(audit, "auditDataGrid").dataGridView;
            int before = grid.Rows.Count;
            // Five to seven audit records fall within the last 24 hours of the sample data.
            Assert.InRange(before, 5, 7);

            // The add button opens a dialog; Ok types the note into its first text box and presses
            // OK.
            Ui.Answering(Ui.Ok("Pump checked"), () => Ui.Call(audit, "addButton_Click", m_form, EventArgs.Empty));
            refresh();
            Assert.Equal(before + 1, grid.Rows.Count);
            // Exactly one row has this note with subtype Dashboard, so the note was written once.
            Assert.Equal(1L, Convert.ToInt64(m_host.Scalar("SELECT COUNT(*) FROM AUDITTRAIL WHERE NOTE = 'Pump checked' AND SUBTYPE = 'Dashboard'")));
        }

        [Fact]
        public void NoteKeepsItsTextInItsFile()
        {
            WidgetNote note = JobTests.insert<WidgetNote>(m_form, "butMemoWidget_Click");
            RichTextBox text = Ui.Get<RichTextBox>(note, "richTextBox");
            text.Text = "Check the boiler";
            // The tick handler is called directly, as the timer would call it, to write the text
            // to the note's file under the host's report folder.
            Ui.Call(note, "timerUpdate_Tick", note, EventArgs.Empty);
            Assert.Equal("Check the boiler", File.ReadAllText(Path.Combine(IgssHost.Home, "report", "DashboardNote.txt")));
        }

        [Fact]
        public void WebBrowserShowsTheUrlGivenInTheRibbon()
        {
            string page = Path.Combine(IgssHost.Home, "page.html");
            // The page is a local file in the host folder, so the test needs no network.
            File.WriteAllText(page, "<html><body>Plant</body></html>");
            WidgetWebBrowser web = JobTests.insert<WidgetWebBrowser>(m_form, "butWebBrowserWidget_Click");
            TextBoxItem url = m_form.textWebBrowserURL1;
            url.ControlText = "file://" + page;
            // A carriage-return key press commits the typed URL; the widget keeps it, and the
            // container is marked dirty.
            Ui.Call(web, "textWebBrowserURL1_KeyPress", url, new KeyPressEventArgs('\r'));
            Assert.Equal("file://" + page, Ui.Get<string>(web, "m_CurrentURL"));
            Assert.True(container.dirty);
        }

        /// <summary>
        /// Treats two counts as equal when they differ by at most the tolerance; with 2, an
        /// expected 48 matches any count from 46 to 50. The hash is constant so that counts the
        /// tolerance treats as equal are never told apart by hash.
        /// </summary>
        private class ApproxComparer : IEqualityComparer<int>
        {
            private readonly int m_tolerance;
            public ApproxComparer(int tolerance) { m_tolerance = tolerance; }
            public bool Equals(int a, int b) { return Math.Abs(a - b) <= m_tolerance; }
            public int GetHashCode(int a) { return 0; }
        }
    }
}
