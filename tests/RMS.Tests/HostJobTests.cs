/*
 * Runs the add-in the way its host does: each test gets its own temporary report folder, which the
 * constructor creates and points Utilities.m_ReportDirectory at and Dispose deletes recursively.
 * The first test saves a bare template, reopens it and checks the cell context menu and the
 * actions pane, then checks that closing the workbook removes the menu items again. The second
 * saves a template with TT101 placed in C2 and writes a run request to date.txt before opening it.
 * It then checks that the file was consumed and that an HTML page of hourly rows was written.
 */
using System;
using System.Collections;
using System.IO;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;

namespace RMS.Tests
{
    /// <summary>
    /// The add-in as its host runs it: a template carrying "_AssemblyName" starts ThisWorkbook when
    /// it opens, and a run handed over in date.txt is carried out on opening.
    /// </summary>
    public class HostJobTests : IDisposable
    {
        /// <summary>
        /// The trailing separator matters because file names are appended to the folder directly,
        /// as in folder + "date.txt" and the "Plant.xls" that SaveTemplate appends.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rms-host-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public HostJobTests()
        {
            Host.InitCulture();
            Directory.CreateDirectory(folder);
            Utilities.m_ReportDirectory = folder;
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void OpeningATemplate_StartsTheAddIn_WithItsPaneAndCellMenu()
        {
            Excel.Application app = new Excel.Application();
            // SaveTemplate closes the workbook it built, so this reopening is what starts the
            // add-in on the saved template.
            Excel.Workbook book = Host.Open(app, Host.SaveTemplate(app, folder, null));

            Office.CommandBarControls cellMenu = app.CommandBars["Cell"].Controls;
            Assert.Equal(2, cellMenu.Count);
            Assert.Equal("Properties", cellMenu[1].Caption);
            Assert.Equal("Associate event", cellMenu[2].Caption);
            Assert.IsType<ActionsPane1>(app.DocumentActionsPane.Controls[0]);
            // no run pending: the pane is shown
            Assert.True(app.DisplayDocumentActionTaskPane);

            book.Close(false, Type.Missing, Type.Missing);
            // The two cell-menu items from the startup must be gone once the workbook is closed,
            // so their count drops from 2 to 0.
            Assert.Equal(0, app.CommandBars["Cell"].Controls.Count);
        }

        [Fact]
        public void RunHandedOverInDateTxt_PublishesTheReport()
        {
            Host.InitDatabase();
            Utilities.m_ReportDirectory = folder;
            Excel.Application app = new Excel.Application();
            // TT101 (hourly log rows, atom 2) as hourly averages with their times, from C2 down
            string template = Host.SaveTemplate(app, folder, delegate(Excel.Workbook book)
            {
                Hashtable data = new Hashtable();
                foreach (string key in new string[] { "EventName", "GenHDM", "Condition", "AdditionalRed", "Text", "EventNumber", "InputReduction" })
                    data[key] = "";
                data["DataSource"] = "Log data";
                data["Intervals"] = "3600";
                data["IntervalValue"] = "3600";
                data["Reduction1"] = "Average";
                data["Atom"] = "2";
                data["AreaName"] = "Plant";
                data["Type"] = "Analogue";
                data["Index"] = "0";
                data["TimeStamps"] = "True";
                foreach (string key in new string[] { "LimitOutput", "TextInserted", "Dfound", "Eventfound", "AfterData", "SkipCell", "LeaveCell" })
                    data[key] = "False";
                data["ValueCount"] = "10";
                data["CellCount"] = "10";
                data["SheetName"] = "Sheet1";
                data["Direction"] = "Top to bottom";
                data["ValuesDir"] = "Top to bottom";
                ActionsPane1.strUserDataSrc = "Log data";
                ((Excel.Range)((Excel.Worksheet)book.Worksheets[1]).Cells[2, 3]).Select();
                ActionsPane1.m_ObjxmlMaker(new string[] { "TT101", "Supply temperature", "Plant", "Analogue", "Average", "degC", "", "" }, data, false, null, app);
            });
            DateTime stop = DateTime.UtcNow;
            // Five '@'-separated fields: the output kind, a start six hours before the stop, the
            // stop (both UTC in the current culture's default format), and two flags that are
            // written as they stand.
            File.WriteAllText(folder + "date.txt", "HTML@" + stop.AddHours(-6).ToString() + "@" + stop.ToString() + "@True@False");

            Host.Open(app, template);

            // The request file is removed once the opening has taken the run over.
            Assert.False(File.Exists(folder + "date.txt"));
            string page = File.ReadAllText(folder + "Sheet1.htm");
            // six hourly averages of 65 + (hour % 12) * 0.75 (one value per hour)
            int values = 0;
            // Counts each "<tr>" by searching again from one past the previous match; the range 6
            // to 8 accepts up to two rows beyond the six hourly averages.
            for (int at = page.IndexOf("<tr>"); at >= 0; at = page.IndexOf("<tr>", at + 1))
                values++;
            Assert.InRange(values, 6, 8);
            // One of the hourly values: 65 + 5 * 0.75 = 68.75, the value for an hour with hour %
            // 12 == 5.
            Assert.Contains(">68.75<", page);
        }
    }
}
