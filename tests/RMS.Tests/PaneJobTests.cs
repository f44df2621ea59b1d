/*
 * Drives a report template's task pane in Excel the way a user would: event handlers are raised by
 * name through Host, and each dialog is answered by a handler registered with Host.WhenShown
 * before the action that opens it. The tests then check the cell markers and the xml sheet
 * definitions left behind. Each test gets its own temporary folder holding the saved template, a
 * new Excel application and the pane found on it, and Dispose closes and removes them.
 * Host.Unexpected is emptied in the constructor, and every test asserts that it is still empty.
 * One test changes the object tables with SQL and clears the cached lists in DBAccess by
 * reflection.
 */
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
    /// events and expressions, options and the report output.
    /// </summary>
    public class PaneJobTests : IDisposable
    {
        /// <summary>
        /// The folder is unique per instance, and xUnit creates one instance per test. The trailing
        /// separator lets paths such as folder + "out" be built by plain concatenation.
        /// </summary>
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
            // Points Utilities at the per-test folder, which Dispose deletes with everything in
            // it.
            Utilities.m_ReportDirectory = folder;
            // The template is saved into the test folder and reopened. The pane is then taken as
            // the first control of the document actions pane, so the cast throws if another
            // control comes first.
            book = Host.Open(app, Host.SaveTemplate(app, folder, null));
            pane = (ActionsPane1)app.DocumentActionsPane.Controls[0];
            // the window shows the pane, which then fills its lists
            app.Visible = true;
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The workbook is closed unsaved and Excel is quit before the folder is deleted
            // recursively, because the template file lives inside that folder.
            book.Close(false, Type.Missing, Type.Missing);
            app.Quit();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Returns the index of the first row whose first cell equals name, or -1. Convert.ToString
        /// turns a null cell into an empty string, so blank rows never match a real name.
        /// </summary>
        private static int Row(DataGridView grid, string name)
        {
            foreach (DataGridViewRow row in grid.Rows)
                if (Convert.ToString(row.Cells[0].Value) == name)
                    return row.Index;
            return -1;
        }

        private static LOG Tab(DataGridView grid)
        {
            // The cast only suits grids on a LOG tab, such as LOG_Grid; a grid on another tab
            // throws InvalidCastException.
            return (LOG)Pane(grid);
        }

        /// <summary>The list's own tab of the pane (LOG, BCL, GenHour, ...).</summary>
        private static UserControl Pane(Control grid)
        {
            // Climbs the Parent chain to the first UserControl. A grid with no UserControl above
            // it drives c to null, and the next c.Parent throws NullReferenceException.
            Control c = grid;
            while (!(c is UserControl))
                c = c.Parent;
            return (UserControl)c;
        }

        private static int Objects(DataGridView grid)
        {
            // Rows whose first cell is null or empty are left out, so only rows naming an object
            // are counted.
            int n = 0;
            foreach (DataGridViewRow row in grid.Rows)
                if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() != "")
                    n++;
            return n;
        }

        /// <summary>Filter by form: the user types a pattern into the object cell, then applies it.</summary>
        private static void FilterBy(Control tab, string filterGrid, string pattern)
        {
            // The order matters. The filter grid opens first, the first cell becomes current, and
            // BeginEdit(true) creates the editing control whose text is set. EndEdit commits that
            // text into the cell; without it, the cell would still hold its old value when
            // ApplyFilter runs.
            Host.Raise(tab, "FilterByForm_Click", EventArgs.Empty);
            DataGridView filter = Host.Find<DataGridView>(tab, filterGrid);
            filter.CurrentCell = filter.Rows[0].Cells[0];
            filter.BeginEdit(true);
            filter.EditingControl.Text = pattern;
            filter.EndEdit();
            Host.Raise(tab, "ApplyFilter_Click", EventArgs.Empty);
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

            LOG control = Tab(log);
            // P* keeps the two LOG objects whose names start with P, P101 and PT102. ExcludeFilter
            // then removes the filter and all six come back.
            FilterBy(control, "Log_Filter", "P*");
            Assert.Equal(2, Objects(log));
            Assert.True(Row(log, "P101") >= 0 && Row(log, "PT102") >= 0);
            Host.Raise(control, "ExcludeFilter_Click", EventArgs.Empty);
            Assert.Equal(6, Objects(log));

            Assert.Equal("", Host.Unexpected);
        }

        private static void Sql(string sql)
        {
            // Runs one statement on its own connection through the IGSS data source name. The
            // using block closes the connection even when the statement throws.
            using (System.Data.Odbc.OdbcConnection con = new System.Data.Odbc.OdbcConnection("dsn=IGSS"))
            {
                con.Open();
                new System.Data.Odbc.OdbcCommand(sql, con).ExecuteNonQuery();
            }
        }

        /// <summary>The object lists are kept for the session: they are read again after this.</summary>
        private static void ForgetLists()
        {
            // The caches are static fields of RMS.DBAccess, reached by reflection through the
            // assembly that holds Utilities. GetField with no binding flags finds only public
            // fields, so both must stay public under these exact names.
            Type db = typeof(Utilities).Assembly.GetType("RMS.DBAccess");
            db.GetField("dsBCLData").SetValue(null, null);
            db.GetField("dsGetHDMData").SetValue(null, null);
        }

        [Fact]
        public void FilterMatchingTwentyObjects_ListsThemAll()
        {
            string[] grids = { "BCL_Grid", "GenDay_Grid" };
            string[] filters = { "BCL_filter", "DayFilter" };
            try
            {
                // Inserts twenty rows, OAN 101 to 120, named Z01 to Z20 by the "00" format, all in
                // area Plant.
                for (int n = 1; n <= 20; n++)
                    Sql("INSERT INTO SUPERCONF VALUES (" + (100 + n) + ", 512, 'Plant', 'Z" + n.ToString("00") + "', 'Zone', 1, 0, 0, 0, 0, 0, 0, 1, 1, 1, 2, 2, NULL)");
                ForgetLists();
                for (int n = 0; n < grids.Length; n++)
                {
                    DataGridView grid = Host.Find<DataGridView>(pane, grids[n]);
                    // ExcludeFilter clears any filter left on the tab. The Z* filter must then
                    // show all twenty inserted objects, in both the BCL list and the daily list.
                    Host.Raise(Pane(grid), "ExcludeFilter_Click", EventArgs.Empty);
                    FilterBy(Pane(grid), filters[n], "Z*");
                    Assert.Equal(20, Objects(grid));
                }
            }
            finally
            {
                // The finally block deletes the rows and clears the caches again even when an
                // assertion throws, so later tests read the lists as they were.
                Sql("DELETE FROM SUPERCONF WHERE OAN > 100");
                ForgetLists();
            }
            Assert.Equal("", Host.Unexpected);
        }

        [Fact]
        public void DoubleClickOnAnObject_RunsTheWizard_FinishPlacesItsMarker_TheNextWizardHasItsDates()
        {
            DataGridView log = Host.Find<DataGridView>(pane, "LOG_Grid");
            // The data source the wizard uses is set, and B2 is selected because the finished
            // wizard places its marker in the selected cell.
            ActionsPane1.strUserDataSrc = "Log data";
            ((Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 2]).Select();
            Wizard shown = null;
            // Both dates are midnights, so comparing them with the .Date of the next wizard's
            // pickers is exact.
            DateTime start = DateTime.Today.AddDays(-2), stop = DateTime.Today.AddDays(-1);
            // The handler is registered before the double click because the wizard opens inside
            // the Raise call below. It sets the period, checks the proposed atom, chooses Average
            // at one hour, then goes Next and Finish.
            Host.WhenShown<Wizard>(delegate(Wizard wizard)
            {
                shown = wizard;
                DataextractionPage1 page1 = Host.Field<DataextractionPage1>(wizard, "ObjDataExtrPage1");
                page1.StartTime.Value = start;
                page1.StopTime.Value = stop;
                // LOG objects read the value atom: an analogue value at atom 2
                Assert.Equal("2", ((System.Web.UI.WebControls.ListItem)page1.AtomReduction.SelectedItem).Value);
                page1.ReductionPar.SelectedIndex = page1.ReductionPar.FindStringExact("Average");
                page1.IntervalCombo.SelectedIndex = page1.IntervalCombo.FindStringExact(Utilities.GetString("IDS_TXT_1HR"));
                Host.Click(wizard, "Next >");
                Host.Click(wizard, "Finish");
            });
            // Column 0 of TT101's row is the cell double-clicked. The event args take the column
            // first and the row index second.
            Host.Raise(Tab(log), "LOG_Grid_CellDoubleClick_1", new DataGridViewCellEventArgs(0, Row(log, "TT101")));

            Assert.Equal("", Host.Unexpected);
            Assert.True(shown.WizardResult);
            Excel.Range cell = (Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 2];
            // The cell keeps only a marker ending in "xml@". The definition is a comment on the
            // xml sheet, at row 3, column 1 for the first placed item, and it holds the chosen
            // atom and reduction.
            Assert.EndsWith("xml@", cell.Comment.Text(Type.Missing, Type.Missing, Type.Missing));
            string definition = ((Excel.Range)((Excel.Worksheet)book.Worksheets["xml"]).Cells[3, 1]).Comment.Text(Type.Missing, Type.Missing, Type.Missing);
            Assert.Contains("TT101", definition);
            Assert.Contains("<Atom>2</Atom>", definition);
            Assert.Contains("<Reduction1>Average</Reduction1>", definition);

            // the next wizard starts from the dates used last
            ((Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 4]).Select();
            DateTime[] dates = null;
            // This handler only reads the proposed dates and then presses Cancel.
            Host.WhenShown<Wizard>(delegate(Wizard wizard)
            {
                DataextractionPage1 page1 = Host.Field<DataextractionPage1>(wizard, "ObjDataExtrPage1");
                dates = new DateTime[] { page1.StartTime.Value.Date, page1.StopTime.Value.Date };
                Host.Click(wizard, "Cancel");
            });
            Host.Raise(Tab(log), "LOG_Grid_CellDoubleClick_1", new DataGridViewCellEventArgs(0, Row(log, "PT102")));
            Assert.Equal("", Host.Unexpected);
            Assert.Equal(new DateTime[] { start, stop }, dates);
        }

        /// <summary>TT101 placed in C2 as hourly averages, as the wizard leaves it.</summary>
        private void PlaceHourlyAverages()
        {
            // Gives every key of the definition a value: unused text keys are empty and flags are
            // "False". IntervalValue 3600 is one hour in seconds, matching the Intervals text "1
            // Hour".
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
            // C2 is selected just before this call, and the AddOther test reads the resulting
            // marker back from C2.
            ActionsPane1.m_ObjxmlMaker(new string[] { "TT101", "Supply temperature", "Plant", "Analogue", "Average", "degC", "", "" }, data, false, null, app);
        }

        /// <summary>The report dialog as the user leaves it: today's range, confirmed with its OK button.</summary>
        private static void ConfirmRange(RMSREPORTS dialog)
        {
            // Clicks the first visible of the three confirming buttons and stops. If none is
            // visible, nothing is pressed.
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
            // the preview shows the report in Excel's window until the user closes it
            string previewed = "";
            // The preview holds control until it is closed. A WinForms timer ticks on the UI
            // thread's message loop while the preview runs, so every 100 ms it records each Print
            // Preview title and closes that window.
            Timer close = new Timer();
            close.Interval = 100;
            close.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Text.EndsWith("Print Preview"))
                    {
                        previewed += f.Text + "\n";
                        Host.Click(f, "Close Print Preview");
                    }
            };
            close.Start();
            // ConfirmRange answers the report range dialog that the preview shows.
            Host.WhenShown<RMSREPORTS>(ConfirmRange);
            Host.Raise(pane, "ActionpanePreview_Click", EventArgs.Empty);
            close.Dispose();
            // a print request goes to the standard output
            TextWriter stdout = Console.Out;
            StringWriter printed = new StringWriter();
            // Console.Out is replaced by a StringWriter and restored after the print, so the
            // captured text can be checked below.
            Console.SetOut(printed);
            // a stop before the start is refused and the dialog stays for the user's correction
            bool kept = false;
            Host.WhenShown<RMSREPORTS>(delegate(RMSREPORTS dialog)
            {
                DateTimePicker stop = Host.Field<DateTimePicker>(dialog, "StopTimer");
                DateTime right = stop.Value;
                // The stop is set one day before the start, and the nested handler closes the
                // message box this raises. The first click must leave DialogResult other than OK;
                // once the stop is restored, the second click goes through.
                stop.Value = Host.Field<DateTimePicker>(dialog, "StartTimer").Value.AddDays(-1);
                Host.WhenShown<Form>(delegate(Form message) { message.Close(); });
                dialog.PrintOK.PerformClick();
                kept = dialog.DialogResult != DialogResult.OK;
                stop.Value = right;
                dialog.PrintOK.PerformClick();
            });
            Host.Raise(pane, "ActionpanePrint_Click", EventArgs.Empty);
            Console.SetOut(stdout);

            Assert.Equal("", Host.Unexpected);
            Assert.True(kept);
            // Both checks name REPORTS.xls: the preview window's title and the PrintOut line
            // written to the captured output.
            Assert.StartsWith("Excel - REPORTS.xls - Print Preview", previewed);
            Assert.StartsWith("PrintOut REPORTS.xls", printed.ToString());
        }

        [Fact]
        public void Export_ToExcel_UnderTheChosenNameAndFolder()
        {
            PlaceHourlyAverages();
            // This is where the export is expected. The dialog only receives "out", resolved
            // against the current directory, which is the test folder until the raise returns.
            string target = folder + "out" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(target);
            // the dialog takes Windows folders and drops every '/': a folder relative to the
            // current one is what a Unix path can give it
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            // The FileNameLocation handler is registered inside the Export handler, just before
            // the FileLocation click opens it. It chooses the file name Daily with ReportStDate
            // unchecked, the folder out and the HtmlRepTemp option, then presses OK.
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
                // Exportexcel is checked after the name dialog closes, and OK starts the export.
                // ConfirmRange answers the range dialog whenever it appears during the export.
                export.Exportexcel.Checked = true;
                Host.Field<Button>(export, "OK").PerformClick();
            });
            Host.WhenShown<RMSREPORTS>(ConfirmRange);
            Host.Raise(pane, "ActionpaneExport_Click", EventArgs.Empty);
            Environment.CurrentDirectory = current;

            Assert.Equal("", Host.Unexpected);
            // On a missing file, the message lists every file under the test folder, showing where
            // the output went.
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
        public void AddOther_MarksTheCell_TheCellMenuEditsIt_AndAssociatesAnEvent()
        {
            Excel.Range cell = (Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 4];
            cell.Select();
            Host.WhenShown<AddOther>(delegate(AddOther d) { Choose(d, "Report start time"); });
            Host.Raise(pane, "ActionpaneAddother_Click", EventArgs.Empty);
            // The marker names the item and the place of its definition: "_3:1" is row 3, column 1
            // of the xml sheet, the cell read further down.
            Assert.Equal("NonIGSS@Report start time_3:1xml@", cell.Comment.Text(Type.Missing, Type.Missing, Type.Missing));

            string shown = null;
            // The Cell menu's first control is run with D2 still selected; CommandBar controls are
            // indexed from 1. It reopens AddOther on the existing item, so the type box starts at
            // "Report start time", and the handler switches it to the stop time.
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

            // the menu's other item associates an event with a placed object
            PlaceHourlyAverages();
            // An event list holding Pumping at (2,1) is stored into the workbook, so AddEvent can
            // offer it. The second Cell menu control then acts on C2, which PlaceHourlyAverages
            // left selected.
            ListView events = new ListView();
            events.Items.Add("Pumping").SubItems.Add("(2,1)");
            ReportEventList.m_BeforeClosing(events, app);
            Host.WhenShown<AddEvent>(delegate(AddEvent d)
            {
                d.EventName.SelectedItem = "Pumping";
                d.EventNumber.SelectedItem = 2;
                Host.Click(d, "Ok");
            });
            ((Microsoft.Office.Core.CommandBarButton)app.CommandBars["Cell"].Controls[2]).Execute();
            Assert.Equal("", Host.Unexpected);
            string placed = ((Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 3]).Comment.Text(Type.Missing, Type.Missing, Type.Missing);
            string row = "", column = "";
            // The marker on C2 yields the row and column of its definition on the xml sheet, which
            // must now hold the chosen event name and number.
            Utilities.m_GetxmlPos_for_SelectedObject(placed, ref row, ref column);
            definition = (Excel.Range)((Excel.Worksheet)book.Worksheets["xml"]).Cells[int.Parse(row), int.Parse(column)];
            string associated = definition.Comment.Text(Type.Missing, Type.Missing, Type.Missing);
            Assert.Contains("<EventName>Pumping</EventName>", associated);
            Assert.Contains("<EventNumber>2</EventNumber>", associated);
        }

        [Fact]
        public void EventsAndExpressions_NewEditDelete_ExpressionGoesIntoTheReport()
        {
            ListView events = Host.Field<ListView>(pane, "Event_listView");
            ListView expressions = Host.Field<ListView>(pane, "Exp_listView");
            // the navigation pane's button shows the list (items are selected in a shown list)
            Host.Field<DevComponents.DotNetBar.ButtonItem>(pane, "EventList").Checked = true;
            Host.Raise(pane, "EventList_Click_1", EventArgs.Empty);
            // Defines a new event: P101 starting at =1 and ending at =0, confirmed with OK.
            Host.WhenShown<ReportEventList>(delegate(ReportEventList d)
            {
                d.EventNameTxt.Text = "Pumping";
                d.StartObject.Text = "P101";
                d.StartCondition.Text = "=1";
                d.EndObject.Text = "P101";
                d.EndCondition.Text = "=0";
                d.OK.PerformClick();
            });
            Host.Raise(pane, "EventAdd_Click", EventArgs.Empty);
            Assert.Equal("Pumping", events.Items[0].Text);
            // Edit works on the selected item, and its dialog confirms with Ok_Click rather than
            // OK. The new end condition "<1" is stored XML-escaped as &lt;1.
            events.Items[0].Selected = true;
            Host.WhenShown<ReportEventList>(delegate(ReportEventList d)
            {
                d.EndCondition.Text = "<1";
                d.Ok_Click.PerformClick();
            });
            Host.Raise(pane, "EventEdit_Click", EventArgs.Empty);
            // the event row of the xml sheet, first column
            Excel.Range stored = (Excel.Range)((Excel.Worksheet)book.Worksheets["xml"]).Cells[2, 1];
            Assert.Contains("<EventSpCondition>&lt;1</EventSpCondition>", stored.Comment.Text(Type.Missing, Type.Missing, Type.Missing));
            // Clicking the list button again refreshes the list. Editing left one item, and
            // deleting it after the Yes confirmation also removes the comment at xml row 2, column
            // 1.
            Host.Raise(pane, "EventList_Click_1", EventArgs.Empty);
            Assert.Single(events.Items);
            events.Items[0].Selected = true;
            Host.WhenShown<ConfirmBeforeDelete>(delegate(ConfirmBeforeDelete d) { Host.Click(d, "Yes"); });
            Host.Raise(pane, "EventDelete_Click", EventArgs.Empty);
            Host.Raise(pane, "EventList_Click_1", EventArgs.Empty);
            Assert.Empty(events.Items);
            Assert.Null(stored.Comment);

            Host.Field<DevComponents.DotNetBar.ButtonItem>(pane, "ExpressionBuilder").Checked = true;
            Host.Raise(pane, "ExpressionBuilder_Click", EventArgs.Empty);
            // E1 is saved with *2 and then edited to *3. The final comment check shows that the
            // edit replaced the saved text.
            Host.WhenShown<RMSExpressionBuilder>(delegate(RMSExpressionBuilder d)
            {
                Host.Field<TextBox>(d, "ExpressionName").Text = "E1";
                Host.Field<TextBox>(d, "ExpressionText").Text = "[Log data|TT101@Plant:2:0|Average]*2";
                d.Save.PerformClick();
            });
            Host.Raise(pane, "ExprAdd_Click", EventArgs.Empty);
            expressions.Items[0].Selected = true;
            Host.WhenShown<RMSExpressionBuilder>(delegate(RMSExpressionBuilder d)
            {
                Host.Field<TextBox>(d, "ExpressionText").Text = "[Log data|TT101@Plant:2:0|Average]*3";
                d.Editbutt.PerformClick();
            });
            Host.Raise(pane, "ExprEdit_Click", EventArgs.Empty);
            // The builder button refreshes the expression list before its item is selected again.
            // ExprAddtoReprt then writes the name into E2 and the full expression into its
            // comment, in the form the populator in JobTests reads.
            Host.Raise(pane, "ExpressionBuilder_Click", EventArgs.Empty);
            expressions.Items[0].Selected = true;
            Excel.Range cell = (Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 5];
            cell.Select();
            Host.Raise(pane, "ExprAddtoReprt_Click", EventArgs.Empty);

            Assert.Equal("", Host.Unexpected);
            Assert.Equal("E1", Convert.ToString(cell.Value2));
            Assert.Equal("Expression: E1\n[Log data|TT101@Plant:2:0|Average]*3", cell.Comment.Text(Type.Missing, Type.Missing, Type.Missing));
        }

        [Fact]
        public void Options_SetTheDefaultReportFolder()
        {
            // The folder is created under the test folder and the current directory is moved
            // there, so the relative name "reports" resolves on Unix.
            Directory.CreateDirectory(folder + "reports");
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            // Option_Click puts the options control on the pane, where it is found by name. Its
            // DefaultFolder click opens DefaultTempFolder, which the handler answers with a
            // preselected folder.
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
            // The stored location comes back with a trailing backslash, and the choice is written
            // to RmsConfigure.xml in the test folder.
            Assert.Equal("reports\\", Utilities.m_DefaultReportLocation());
            Assert.Contains("reports", File.ReadAllText(folder + "RmsConfigure.xml"));
        }
    }
}
