/*
 * Covers printing and previews, options, help, cancelled and failing queries, and the window and
 * printer settings written to the user INI. It also checks the round trip of a saved dashboard
 * file. The helpers build on JobTests: logOf inserts a log widget and feeds it an object as a drop
 * from the object browser. period switches the dashboard period through the ribbon combo, and
 * rowCount reads a list widget's row count. Each test starts the form fresh on its own IgssHost.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AuditTrail;
using AuditTrailLib;
using DevComponents.DotNetBar;
using Xunit;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;

namespace DashBoard.Tests
{
    /// <summary>
    /// Printing, options, help, cancelling, the settings kept for the next start, the saved
    /// dashboard file and the error paths the program checks.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly IgssHost m_host = new IgssHost();

        public void Dispose()
        {
            m_host.Dispose();
        }

        private static WidgetLog logOf(MainForm form, string name)
        {
            WidgetLog log = JobTests.insert<WidgetLog>(form, "butLogWidget_Click");
            Element elm = null;
            // Takes the last element whose name matches; if none matches, elm stays null and is
            // passed on as it is.
            foreach (Element e in form.m_conf.Felms.Values)
            {
                if (e.name == name)
                {
                    elm = e;
                }
            }
            // The object is offered as its ANA_ACT atom with DR.UNKNOWN, then wrapped as
            // object-browser drag data for the log source.
            BrowseItem bi = new BrowseItem(form.m_conf, elm, IGSS_ATOMIX.ANA_ACT, DR.UNKNOWN);
            DragEventArgs drop = new DragEventArgs(new DataObject(ClipFmt_ObjBrowse.format, new OBJBROWSE_DRAGHEAD(bi, DATASOURCE.LOG)), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            // The drop handler is called directly with the built event, standing in for a real
            // drag onto the widget.
            Ui.Call(log, "WidgetListBase_DragDrop", log, drop);
            return log;
        }

        private static void period(MainForm form, DashPeriod.PERIODTYPE type)
        {
            ComboBoxItem combo = Ui.Get<ComboBoxItem>(form, "comboDashPeriod");
            // The combo item is selected first. The container's change handler is then called with
            // that combo as sender, which applies the chosen period.
            form.m_widgetContainer.m_period.selectDisplayItemInCombobox(combo, type);
            Ui.Call(form.m_widgetContainer, "comboDashPeriod_SelectedIndexChanged", combo, EventArgs.Empty);
        }

        private static int rowCount(WidgetListBase list)
        {
            // The row count is reached by name through Ui.Call, and its object result is unboxed
            // to int.
            return (int) Ui.Call(list, "getRowCount");
        }

        [Fact]
        public void PrintsAndPreviewsTheScreenTheSelectedAndAllWidgets()
        {
            MainForm form = JobTests.start();
            JobTests.newDashboard(form, "Plant");
            WidgetNote note = JobTests.insert<WidgetNote>(form, "butMemoWidget_Click");
            // string.Join puts 199 newlines between 200 null entries, and Replace turns each
            // newline into a text line. That gives 199 lines, enough for the note to spill over
            // onto further pages.
            Ui.Get<RichTextBox>(note, "richTextBox").Text = string.Join("\n", new string[200]).Replace("\n", "Line of the note\n");
            logOf(form, "TT101");
            // A 24-hour period followed by a refresh gives the log widget rows to print.
            period(form, DashPeriod.PERIODTYPE.TWENTYFOUR_HOURS_BACK);
            Ui.Call(form.m_widgetContainer, "butRefresh_Click", form, EventArgs.Empty);

            int pages = 0;
            Action<Form> look = f =>
            {
                PrintPreviewControl preview = ((PrintPreviewDialog) f).PrintPreviewControl;
                // Mono's preview lays its pages out once it shows
                while (Ui.Get<System.Drawing.Printing.PreviewPageInfo[]>(preview, "page_infos") == null) Application.DoEvents();
                // Read once the preview has laid out its pages; the dialog is then closed so the
                // handler can return.
                pages = Ui.Get<int>(form, "m_maxPage");
                f.Close();
            };
            Ui.Answering(look, () => Ui.Call(form, "butPreviewAllWidgets_Click", form, EventArgs.Empty));
            // the long note takes more than one page, the log list one or more
            Assert.True(pages >= 3, "pages " + pages);
            // After the preview, m_curPage stands one past the last page.
            Assert.Equal(pages + 1, Ui.Get<int>(form, "m_curPage"));

            form.m_widgetContainer.changeSelection(note, true);
            Ui.Answering(look, () => Ui.Call(form, "butPreviewSelWidget_Click", form, EventArgs.Empty));
            // The lower bound of 2 is the real check: the selected note alone needs at least two
            // pages.
            Assert.InRange(pages, 2, pages);
            Ui.Answering(Ui.Close(DialogResult.OK), () => Ui.Call(form, "butPrintSelWidget_Click", form, EventArgs.Empty));
            Assert.Equal(Ui.Get<int>(form, "m_maxPage") + 1, Ui.Get<int>(form, "m_curPage"));

            Ui.Answering(look, () => Ui.Call(form, "butPreviewScreen_Click", form, EventArgs.Empty));
            Assert.Equal(1, pages);
            // The screen prints as a single page, from a bitmap the form keeps.
            Assert.NotNull(Ui.Get<Bitmap>(form, "m_screenDump"));

            // page setup keeps the margins and the printer for the next start
            Ui.Answering(f =>
            {
                // The margins are set on the form's PageSetupDialog settings before its OK. They
                // are read back from the INI as left 50 and bottom 80, together with the default
                // printer's name.
                PageSetupDialog d = Ui.Get<PageSetupDialog>(form, "pageSetupDialog1");
                d.PageSettings.Margins = new System.Drawing.Printing.Margins(50, 60, 70, 80);
                f.DialogResult = DialogResult.OK;
            }, () => Ui.Call(form, "butPageSetup_Click", form, EventArgs.Empty));
            Assert.Equal(50, Win32.myGetPrivateProfileInt("DashBoard", "PRMARGLEFT", 0, Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.Equal(80, Win32.myGetPrivateProfileInt("DashBoard", "PRMARGBOT", 0, Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.Equal(new System.Drawing.Printing.PrinterSettings().PrinterName, Win32.myGetPrivateProfileString("DashBoard", "PRINTERNAME", "", Win32.REGISTRY_DESTINATION.INI_USER));
        }
        [Fact]
        public void OptionsHelpAndTheSettingsKeptForTheNextStart()
        {
            MainForm form = JobTests.start();
            JobTests.newDashboard(form, "Plant");

            // window position and quick-access toolbar are written at close and read at start
            form.WindowState = FormWindowState.Normal;
            // The state is set to Normal first, so the 900 by 640 bounds are the window's actual
            // size when it closes.
            form.SetBounds(40, 30, 900, 640);
            RibbonControl ribbon = Ui.Get<RibbonControl>(form, "ribbonControl");
            ribbon.QuickToolbarItems.Add(Ui.Get<ButtonItem>(form, "butRefresh"));
            // The layout string is captured after the Refresh button is added, so it can be
            // compared with what is saved and restored.
            string qat = ribbon.QatLayout;
            // the new dashboard is unsaved: the question at closing is answered No
            Ui.Answering(Ui.Close(DialogResult.No), () => form.Close());
            Assert.Equal(900, Win32.myGetPrivateProfileInt("DashBoard", "WinWidth", -1, Win32.REGISTRY_DESTINATION.INI_USER));
            // The height key is spelled WinHeigt in the INI, and it must be read under that
            // spelling.
            Assert.Equal(640, Win32.myGetPrivateProfileInt("DashBoard", "WinHeigt", -1, Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.Equal(qat, Win32.myGetPrivateProfileString("DashBoard", "QATSETUP", "", Win32.REGISTRY_DESTINATION.INI_USER));

            // no default dashboard: the open dialog at start is cancelled
            MainForm again = null;
            // Cancel answers the open dialog that shows when no default dashboard is set.
            Ui.Answering(Ui.Close(DialogResult.Cancel), () => again = JobTests.start());
            Assert.Equal(new Size(900, 640), again.Size);
            Assert.True(qat == Ui.Get<RibbonControl>(again, "ribbonControl").QatLayout, "restored: " + Ui.Get<RibbonControl>(again, "ribbonControl").QatLayout);

            // options: the theme goes to the INI and is applied
            Ui.Answering(f =>
            {
                foreach (Control c in f.Controls)
                {
                    if (c is ComboBox)
                    {
                        ((ComboBox) c).SelectedItem = "Silver";
                    }
                }
                // Once the combo is set to Silver, the standard OK answer is applied to the same
                // dialog.
                Ui.Ok(null)(f);
            }, () => Ui.Call(again, "butOptions_Click", again, EventArgs.Empty));
            Assert.Equal(2, Win32.myGetPrivateProfileInt("IGSS", "Theme", -1, Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.Equal(IGSSdefines.APPTHEME.Silver, again.m_theme);
            // another program's change is picked up by the theme timer
            Win32.myWritePrivateProfileInt("IGSS", "Theme", 0, Win32.REGISTRY_DESTINATION.INI_USER);
            // The tick rereads IGSS/Theme, so the 0 written straight to the INI turns the theme
            // back to Blue.
            Ui.Call(again, "themeTimer_Tick", again, EventArgs.Empty);
            Assert.Equal(IGSSdefines.APPTHEME.Blue, again.m_theme);

            // help: without a help file its name is shown
            List<string> seen = Ui.Answering(Ui.Close(DialogResult.OK), () => Ui.Call(again, "buttonHelp_Click", again, EventArgs.Empty));
            Assert.Single(seen);
            Assert.Contains("Dashboard.chm", seen[0]);
        }

        [Fact]
        public void QueriesThatFailOrAreCancelledLeaveTheListEmptyAndSayWhy()
        {
            MainForm form = JobTests.start();
            JobTests.newDashboard(form, "Plant");
            period(form, DashPeriod.PERIODTYPE.TWENTYFOUR_HOURS_BACK);
            // The status bar label where query errors are shown in red.
            LabelItem status = Ui.Get<LabelItem>(form, "labelStatus");

            // cancelled: the next query that allows cancelling stops, and says so
            Ui.Call(form, "butCancel_Click", form, EventArgs.Empty);
            WidgetLog log = logOf(form, "TT101");
            Ui.Call(form.m_widgetContainer, "butRefresh_Click", form, EventArgs.Empty);
            Assert.Equal(0, rowCount(log));
            // The stopped query clears the flag, so later queries run normally.
            Assert.False(form.m_cancel);
            Assert.Equal("Log data: Failed to read the log", status.Text);
            Assert.Equal(Color.Red, status.ForeColor);

            // reQueryAll makes the next refresh query again, and the 24-hour window should then
            // hold 23 to 25 log rows.
            Ui.Call(log, "reQueryAll");
            Ui.Call(form.m_widgetContainer, "butRefresh_Click", form, EventArgs.Empty);
            Assert.InRange(rowCount(log), 23, 25);
            Assert.NotEqual(Color.Red, status.ForeColor);

            // failing: the table is gone
            m_host.Sql("DROP TABLE LOG");
            Ui.Call(log, "reQueryAll");
            Ui.Call(form.m_widgetContainer, "butRefresh_Click", form, EventArgs.Empty);
            Assert.Equal(0, rowCount(log));
            Assert.Equal("Log data: Failed to read the log", status.Text);
            Assert.Equal(Color.Red, status.ForeColor);
        }

        [Fact]
        public void WithoutItsReportFolderTheProgramSaysSoAndCloses()
        {
            // The report folder is removed, together with its contents, before the program starts.
            Directory.Delete(Path.Combine(IgssHost.Home, "report"), true);
            MainForm form = null;
            // The error message is closed with OK, after which the form is expected to be disposed
            // or hidden.
            List<string> seen = Ui.Answering(Ui.Close(DialogResult.OK), () => form = JobTests.start());
            Assert.Contains(seen, t => t.Contains("The report folder " + Win32.getReportPath() + " does not exist."));
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void ADashboardFileKeepsPeriodWidgetsAndTheirObjects()
        {
            MainForm form = JobTests.start();
            JobTests.newDashboard(form, "Plant");
            // The period type set here and the 3-hour span below must come back from the file
            // unchanged.
            period(form, DashPeriod.PERIODTYPE.START_TIME_AND_TIME_SPAN);
            form.timeSpanPicker.Value = TimeSpan.FromHours(3);
            // Captured before saving. The file keeps the start only to whole seconds, which is why
            // it is compared that way after loading.
            DateTime start = form.m_widgetContainer.m_period.periodStartUTC;
            WidgetLog log = logOf(form, "PT102");
            log.Location = new Point(100, 50);
            JobTests.insert<WidgetGraph>(form, "butGraphWidget_Click");
            Ui.Call(form, "butSave_Click", form, EventArgs.Empty);

            // Loads Plant from its saved file into the container that load returns.
            WidgetContainer loaded = Ui.Get<DashFiles>(form, "m_dashFiles").load("Plant", true);
            Assert.Equal(DashPeriod.PERIODTYPE.START_TIME_AND_TIME_SPAN, loaded.m_period.periodType);
            Assert.Equal(TimeSpan.FromHours(3), loaded.m_period.periodTimeSpan);
            Assert.Equal(new DateTime(start.Year, start.Month, start.Day, start.Hour, start.Minute, start.Second), loaded.m_period.periodStartUTC);
            List<WidgetBase> widgets = loaded.listWidgets(false, false);
            Assert.Equal(2, widgets.Count);
            WidgetLog back = (WidgetLog) widgets.Find(w => w is WidgetLog);
            // m_deSerLocation holds the position read from the file, which here is the one set on
            // the log widget.
            Assert.Equal(new Point(100, 50), Ui.Get<Point>(back, "m_deSerLocation"));
            // The loaded log widget must still hold PT102, keyed by its oan in m_curElms.
            Assert.Contains(form.m_conf.Felms.Values, e => e.name == "PT102" && Ui.Get<Dictionary<IGSSOBJOAN, ELMSELITEM>>(back, "m_curElms").ContainsKey(e.oan));
            Assert.Contains(widgets, w => w is WidgetGraph);
        }
    }
}
