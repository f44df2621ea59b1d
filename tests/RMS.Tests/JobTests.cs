/*
 * Checks report jobs against the shared static state of RMSREPORTS and ReportEventList. The
 * constructor sets the report period, and every test reads it. One test defines an event through
 * its dialog and expects six runs. Another stores expressions as cell comments and checks that
 * they are replaced by values. The rest check single reductions and a period duration against
 * numbers worked out from the hourly values the comments describe. xUnit creates a new instance
 * for each test, so the period is set again before each one.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace RMS.Tests
{
    /// <summary>
    /// Report jobs on the Excel and database stand-ins: events found from their stored definition
    /// over the report period, and expressions written into the report's cells.
    /// </summary>
    public class JobTests
    {
        public JobTests()
        {
            Host.InitDatabase();
            // the whole sample: the last 73 hours (UTC, as the report dialog leaves them)
            RMSREPORTS.strStartDayTime = DateTime.UtcNow.AddHours(-73).ToString();
            RMSREPORTS.strStopDayTime = DateTime.UtcNow.ToString();
        }

        [Fact]
        public void EventDefinedInDialog_IsFoundInTheReportPeriod()
        {
            Excel.Application app = new Excel.Application();
            Excel.Workbook book = Host.NewTemplate(app);
            ListView list = new ListView();
            Hashtable details = new Hashtable();
            // the feed pump P101 is logged hourly (atom 1), running for 6 hours and stopped for 6
            ReportEventList dialog = new ReportEventList(new string[100, 2], details, list);
            // The dialog is given the test's Excel application and shown before its fields are
            // filled, and the ListView passed in receives the event when OK is pressed.
            dialog.xl = app;
            dialog.Ok_Click.Visible = false;
            dialog.Show();
            dialog.EventNameTxt.Text = "Pump run";
            dialog.StartObject.Text = "P101";
            dialog.strStartArea = "Plant";
            dialog.strStartObjAtom = "1";
            // The two data sources are static fields of ReportEventList rather than fields of the
            // dialog, so they outlive it and are shared by every test in the process.
            ReportEventList.strStDataSrc = "Log data";
            dialog.StartCondition.Text = "=1";
            dialog.EndObject.Text = "P101";
            dialog.strStopArea = "Plant";
            dialog.strStopObjAtom = "1";
            ReportEventList.strSpDataSrc = "Log data";
            dialog.EndCondition.Text = "0";
            dialog.FirstEventExclude.Text = "60";
            // OK adds the event to the list: its text is the event name, and its second column
            // "(2,1)" is row 2, column 1, the xml sheet cell that PaneJobTests reads as the event
            // row.
            dialog.OK.PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal("Pump run", list.Items[0].Text);
            Assert.Equal("(2,1)", list.Items[0].SubItems[1].Text);

            // The provider fills the static EventNames from the workbook, and m_Refer_Active_Event
            // maps the name to id 1 for the parser. The parser copies the stored fields into
            // values, with the unset duration as an empty string, and fills the static EventTabel.
            ReportEventList.m_EventName_Ref_Provider(app);
            Assert.Equal(new object[] { "Pump run", "(2,1)" }, ReportEventList.EventNames.ToArray());
            int id = ReportGenerator.m_Refer_Active_Event(book, "Pump run");
            Assert.Equal(1, id);
            Hashtable values = new Hashtable();
            ReportEventList.m_Events_Complete_Parser(app, values, id);
            Assert.Equal("60", values["FirstEventExclude"]);
            Assert.Equal("", values["EventDuration"]);
            Assert.Equal("Log data", values["EventSpDataSrc"]);
            DataTable events = ReportEventList.EventTabel;
            // P101 starts at 1 and stops at 0 in 12-hour cycles over 72 hours, which gives six
            // runs of exactly six hours each. Each run is looked up by EventNO 1 to 6, and the [0]
            // index throws if a number is absent.
            Assert.Equal(6, events.Rows.Count);
            for (int n = 1; n <= 6; n++)
            {
                DataRow row = events.Select("EventName = 'Pump run' and EventNO = " + n)[0];
                TimeSpan run = Convert.ToDateTime(row["EventStopTime"]) - Convert.ToDateTime(row["EventStartTime"]);
                Assert.Equal(TimeSpan.FromHours(6), run);
            }
        }

        [Fact]
        public void Expressions_AreWrittenIntoTheirCells()
        {
            Excel.Application app = new Excel.Application();
            Excel.Workbook book = Host.NewTemplate(app);
            ListView list = new ListView();
            // TT101 is logged hourly at 65 + (hour % 12) * 0.75, so its maximum is 73.25
            string doubled = "[Log data|TT101@Plant:2:0|Maximum] * 2 - 1";
            list.Items.Add("Doubled").SubItems.Add(doubled);
            list.Items.Add("Fixed").SubItems.Add("(2 + 3) * 4");
            // The expression list is stored into the workbook first. The cells then get the
            // "Expression: name\nexpression" comments that ExprAddtoReprt writes in PaneJobTests.
            // The populator writes the value into every cell naming an expression and removes the
            // comments of the Doubled cells.
            RMSExpressionBuilder.m_BeforeClosing(list, app);
            Excel.Worksheet sheet1 = (Excel.Worksheet)book.Worksheets[1];
            Excel.Worksheet sheet2 = (Excel.Worksheet)book.Worksheets[2];
            ((Excel.Range)sheet1.Cells[2, 2]).AddComment("Expression: Doubled\n" + doubled);
            ((Excel.Range)sheet2.Cells[5, 3]).AddComment("Expression: Doubled\n" + doubled);
            ((Excel.Range)sheet1.Cells[3, 2]).AddComment("Expression: Fixed\n(2 + 3) * 4");

            ExpressionEvaluator.m_ExpressionValuePopulator(app, book);

            Assert.Equal(145.5, Convert.ToDouble(((Excel.Range)sheet1.Cells[2, 2]).Value2));
            Assert.Equal(145.5, Convert.ToDouble(((Excel.Range)sheet2.Cells[5, 3]).Value2));
            // (2 + 3) * 4 reads no object and evaluates to 20.
            Assert.Equal(20.0, Convert.ToDouble(((Excel.Range)sheet1.Cells[3, 2]).Value2));
            Assert.Null(((Excel.Range)sheet1.Cells[2, 2]).Comment);
            Assert.Null(((Excel.Range)sheet2.Cells[5, 3]).Comment);
        }

        /// <summary>
        /// Runs one reduction of TT101 with the same "Plant", "2", "0" as the expression's
        /// TT101@Plant:2:0. It returns the first result row's DVAL, read from the static
        /// arrObjectDBValue after the call.
        /// </summary>
        private static string Reduce(string reduction)
        {
            // one value over the whole report period, as an expression's object takes it
            RMSREPORTS.m_DATASOURCETABLEVALUE("Log data", "0", "TT101", reduction, "", "", "", "", false, false, true, "Plant", "2", "0", "");
            return RMSREPORTS.arrObjectDBValue[0]["DVAL"].ToString();
        }

        [Fact]
        public void Reductions_OfTheLoggedValues()
        {
            // TT101: 72 hourly values 65 + (hour % 12) * 0.75, the newest (one hour ago) 65.75
            Assert.Equal("65", Reduce("Minimum"));
            Assert.Equal("73.25", Reduce("Maximum"));
            // The values cycle 65, 65.75 up to 73.25 six times. Each cycle sums 12 * 65 + 0.75 *
            // 66 = 829.5, so 72 values sum to 4977 and average 4977 / 72 = 69.125.
            Assert.Equal("4977", Reduce("Sum"));
            Assert.Equal("72", Reduce("Count"));
            Assert.Equal("69.125", Reduce("Average"));
            Assert.Equal("65", Reduce("First Value"));
            Assert.Equal("65.75", Reduce("Actual(last value)"));
            // This equals last minus first: 65.75 - 65 = 0.75.
            Assert.Equal("0.75", Reduce("Difference"));
            // Offsets 0.75 * k for k = 0..11 have a population variance of 0.5625 * 143 / 12 =
            // 6.703. Scaling by 72 / 71 gives 6.797, whose root 2.607 is the sample form; the
            // population form would give 2.589.
            Assert.Equal(2.607, Convert.ToDouble(Reduce("StDev")), 3);
        }

        [Fact]
        public void DurationSumOfPeriods_CountsWholeDays()
        {
            // P101 runs 6 hours of every 12 over the 72 hours: 36 hours in all
            RMSREPORTS.m_DATASOURCETABLEVALUE("Log data", "0", "P101", "Period(s)", "=1", "Duration(sum period)", "", "", false, false, true, "Plant", "1", "0", "");
            // Six runs of six hours make 36 hours. The expected text keeps them as 36 hours rather
            // than a day and 12 hours, with minutes and seconds unpadded.
            Assert.Equal("36:0:0", RMSREPORTS.arrObjectDBValue[0]["DVAL"].ToString());
        }
    }
}
