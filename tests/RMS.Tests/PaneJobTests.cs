using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace RMS.Tests
{
    /// <summary>
    /// The jobs of the add-in's task pane as a template opened in the Excel stand-in shows it:
    /// the object lists and their filter, placing an object through the wizard, the other items,
    /// options and the report output.
    /// </summary>
    public class PaneJobTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rms-pane-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        private readonly Excel.Application app = new Excel.Application();
        private readonly Excel.Workbook book;
        private readonly ActionsPane1 pane;

        public PaneJobTests()
        {
            Host.InitDatabase();
            Host.Unexpected = "";
            Host.Watch();
            // run from the pane, not from the command line
            RMSREPORTS.bCmd = false;
            Directory.CreateDirectory(folder);
            Utilities.m_ReportDirectory = folder;
            book = Host.Open(app, Host.SaveTemplate(app, folder, null));
            pane = (ActionsPane1)app.DocumentActionsPane.Controls[0];
            // the window shows the pane, which then fills its lists
            app.Visible = true;
            Application.DoEvents();
        }

        public void Dispose()
        {
            book.Close(false, Type.Missing, Type.Missing);
            app.Quit();
            Directory.Delete(folder, true);
        }

        private static int Row(DataGridView grid, string name)
        {
            foreach (DataGridViewRow row in grid.Rows)
                if (Convert.ToString(row.Cells[0].Value) == name)
                    return row.Index;
            return -1;
        }

        private static LOG Tab(DataGridView grid)
        {
            Control c = grid;
            while (!(c is LOG))
                c = c.Parent;
            return (LOG)c;
        }

        private static int Objects(DataGridView grid)
        {
            int n = 0;
            foreach (DataGridViewRow row in grid.Rows)
                if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != "")
                    n++;
            return n;
        }

        [Fact]
        public void Pane_ListsTheObjectsOfEachSource()
        {
            DataGridView log = Host.Find<DataGridView>(pane, "LOG_Grid");
            // LOG: analogue, digital, counter, table and string objects; BCL: those with a BCL class
            Assert.Equal(6, Objects(log));
            Assert.Equal(5, Objects(Host.Find<DataGridView>(pane, "BCL_Grid")));
            Assert.True(Row(Host.Find<DataGridView>(pane, "GenHour_Grid"), "TT101") >= 0);
            Assert.True(Objects(Host.Find<DataGridView>(pane, "GenDay_Grid")) > 0);
            Assert.True(Objects(Host.Find<DataGridView>(pane, "GenMonth_Grid")) > 0);

            // filter by form: the user types a pattern into the object cell, then applies it
            LOG control = Tab(log);
            Host.Raise(control, "FilterByForm_Click", EventArgs.Empty);
            DataGridView filter = Host.Find<DataGridView>(control, "Log_Filter");
            filter.CurrentCell = filter.Rows[0].Cells[0];
            filter.BeginEdit(true);
            filter.EditingControl.Text = "P*";
            filter.EndEdit();
            Host.Raise(control, "ApplyFilter_Click", EventArgs.Empty);
            Assert.Equal(2, Objects(log));
            Assert.True(Row(log, "P101") >= 0 && Row(log, "PT102") >= 0);
            Host.Raise(control, "ExcludeFilter_Click", EventArgs.Empty);
            Assert.Equal(6, Objects(log));

            Assert.Equal("", Host.Unexpected);
        }

        [Fact]
        public void DoubleClickOnAnObject_RunsTheWizard_FinishPlacesItsMarker()
        {
            DataGridView log = Host.Find<DataGridView>(pane, "LOG_Grid");
            ActionsPane1.strUserDataSrc = "Log data";
            ((Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 2]).Select();
            Wizard shown = null;
            Host.WhenShown<Wizard>(delegate(Wizard wizard)
            {
                shown = wizard;
                DataextractionPage1 page1 = Host.Field<DataextractionPage1>(wizard, "ObjDataExtrPage1");
                // LOG objects read the value atom: an analogue value at atom 2
                Assert.Equal("2", ((System.Web.UI.WebControls.ListItem)page1.AtomReduction.SelectedItem).Value);
                page1.ReductionPar.SelectedIndex = page1.ReductionPar.FindStringExact("Average");
                page1.IntervalCombo.SelectedIndex = page1.IntervalCombo.FindStringExact(Utilities.GetString("IDS_TXT_1HR"));
                Host.Click(wizard, "Next >");
                Host.Click(wizard, "Finish");
            });
            Host.Raise(Tab(log), "LOG_Grid_CellDoubleClick_1", new DataGridViewCellEventArgs(0, Row(log, "TT101")));

            Assert.Equal("", Host.Unexpected);
            Assert.True(shown.WizardResult);
            Excel.Range cell = (Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 2];
            Assert.EndsWith("xml@", cell.Comment.Text(Type.Missing, Type.Missing, Type.Missing));
            string definition = ((Excel.Range)((Excel.Worksheet)book.Worksheets["xml"]).Cells[3, 1]).Comment.Text(Type.Missing, Type.Missing, Type.Missing);
            Assert.Contains("TT101", definition);
            Assert.Contains("<Atom>2</Atom>", definition);
            Assert.Contains("<Reduction1>Average</Reduction1>", definition);
        }

        /// <summary>TT101 placed in C2 as hourly averages, as the wizard leaves it.</summary>
        private void PlaceHourlyAverages()
        {
            System.Collections.Hashtable data = new System.Collections.Hashtable();
            foreach (string key in new string[] { "EventName", "GenHDM", "Condition", "AdditionalRed", "Text", "EventNumber", "InputReduction", "ValuesDir" })
                data[key] = "";
            data["DataSource"] = "Log data";
            data["Intervals"] = "1 Hour";
            data["IntervalValue"] = "3600";
            data["Reduction1"] = "Average";
            data["Atom"] = "2";
            data["AreaName"] = "Plant";
            data["Type"] = "Analogue";
            data["Index"] = "0";
            data["TimeStamps"] = "False";
            foreach (string key in new string[] { "LimitOutput", "TextInserted", "Dfound", "Eventfound", "AfterData", "SkipCell", "LeaveCell" })
                data[key] = "False";
            data["ValueCount"] = "";
            data["CellCount"] = "30";
            data["SheetName"] = "Sheet1";
            data["Direction"] = "Top to bottom";
            ActionsPane1.strUserDataSrc = "Log data";
            ((Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 3]).Select();
            ActionsPane1.m_ObjxmlMaker(new string[] { "TT101", "Supply temperature", "Plant", "Analogue", "Average", "degC", "", "" }, data, false, null, app);
        }

        /// <summary>The report dialog as the user leaves it: today's range, confirmed with its OK button.</summary>
        private static void ConfirmRange(RMSREPORTS dialog)
        {
            foreach (Button ok in new Button[] { dialog.Continue, dialog.PrintOK, dialog.ExportRep })
                if (ok.Visible)
                {
                    ok.PerformClick();
                    return;
                }
        }

        [Fact]
        public void PreviewAndPrint_RunTheReportOverTheChosenDates()
        {
            PlaceHourlyAverages();
            Host.WhenShown<RMSREPORTS>(ConfirmRange);
            Host.Raise(pane, "ActionpanePreview_Click", EventArgs.Empty);
            Host.WhenShown<RMSREPORTS>(ConfirmRange);
            Host.Raise(pane, "ActionpanePrint_Click", EventArgs.Empty);

            Assert.Equal("", Host.Unexpected);
            Assert.Contains(app.PrintJobs, j => j.StartsWith("PrintPreview REPORTS.xls!Sheet1"));
            Assert.Contains(app.PrintJobs, j => j.StartsWith("PrintOut REPORTS.xls"));
        }

        [Fact]
        public void Export_ToExcel_UnderTheChosenNameAndFolder()
        {
            PlaceHourlyAverages();
            string target = folder + "out" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(target);
            // the dialog takes Windows folders and drops every '/': a folder relative to the
            // current one is what a Unix path can give it
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            Host.WhenShown<Export>(delegate(Export export)
            {
                Host.WhenShown<FileNameLocation>(delegate(FileNameLocation names)
                {
                    Host.Field<RadioButton>(names, "FileName").Checked = true;
                    Host.Field<TextBox>(names, "FileNameTxt").Text = "Daily";
                    Host.Field<CheckBox>(names, "ReportStDate").Checked = false;
                    Host.Field<TextBox>(names, "ExportFolder").Text = "out";
                    Host.Field<RadioButton>(names, "HtmlRepTemp").Checked = true;
                    Host.Field<Button>(names, "OK").PerformClick();
                });
                Host.Field<Button>(export, "FileLocation").PerformClick();
                export.Exportexcel.Checked = true;
                Host.Field<Button>(export, "OK").PerformClick();
            });
            Host.WhenShown<RMSREPORTS>(ConfirmRange);
            Host.Raise(pane, "ActionpaneExport_Click", EventArgs.Empty);
            Environment.CurrentDirectory = current;

            Assert.Equal("", Host.Unexpected);
            Assert.True(File.Exists(target + "Daily.xls"), string.Join(" ", Directory.GetFiles(folder, "*", SearchOption.AllDirectories)));
        }

        private static void Choose(AddOther dialog, string type)
        {
            foreach (System.Web.UI.WebControls.ListItem item in dialog.AddOthertype.Items)
                if (item.Value == type)
                    dialog.AddOthertype.SelectedItem = item;
            Host.Click(dialog, "OK");
        }

        [Fact]
        public void AddOther_MarksTheCell_ThePropertiesMenuEditsIt()
        {
            Excel.Range cell = (Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 4];
            cell.Select();
            Host.WhenShown<AddOther>(delegate(AddOther d) { Choose(d, "Report start time"); });
            Host.Raise(pane, "ActionpaneAddother_Click", EventArgs.Empty);
            Assert.Equal("NonIGSS@Report start time_3:1xml@", cell.Comment.Text(Type.Missing, Type.Missing, Type.Missing));

            string shown = null;
            Host.WhenShown<AddOther>(delegate(AddOther d)
            {
                shown = d.AddOthertype.Text;
                Choose(d, "Report stop time");
            });
            ((Microsoft.Office.Core.CommandBarButton)app.CommandBars["Cell"].Controls[1]).Execute();

            Assert.Equal("", Host.Unexpected);
            Assert.Equal("Report start time", shown);
            // the item's definition on the xml sheet (row and column named in the cell's marker) is rewritten
            Excel.Range definition = (Excel.Range)((Excel.Worksheet)book.Worksheets["xml"]).Cells[3, 1];
            Assert.Contains("Report stop time", definition.Comment.Text(Type.Missing, Type.Missing, Type.Missing));
        }

        [Fact]
        public void Options_SetTheDefaultReportFolder()
        {
            Directory.CreateDirectory(folder + "reports");
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            Host.Raise(pane, "Option_Click", EventArgs.Empty);
            RMSOption options = Host.Find<RMSOption>(pane, "RMSOption");
            Host.WhenShown<DefaultTempFolder>(delegate(DefaultTempFolder dialog)
            {
                Host.Field<RadioButton>(dialog, "PreseltFolder").PerformClick();
                // a Windows folder: relative to the current one on Unix (see the export test)
                dialog.LocationTxt.Text = "reports";
                Host.Field<Button>(dialog, "B_OK").PerformClick();
            });
            Host.Raise(options, "DefaultFolder_Click", EventArgs.Empty);
            Environment.CurrentDirectory = current;

            Assert.Equal("", Host.Unexpected);
            Assert.Equal("reports\\", Utilities.m_DefaultReportLocation());
            Assert.Contains("reports", File.ReadAllText(folder + "RmsConfigure.xml"));
        }
    }
}
