/*
 * Checks how an AuditTrailFilter selects rows of the AUDITTRAIL table and how AuditTrailFilterFile
 * stores named views. xUnit builds a new instance, and so a new IgssHost, for each test; the
 * host's constructor rebuilds the sample host and its Dispose closes open forms. notes loads a
 * grid through a filter and returns the sorted note texts, so assertions ignore row order. Saving
 * a view goes through a name dialog that Ui.Answering fills or cancels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AuditTrailLib;
using Xunit;

namespace AuditTrail.Tests
{
    /// <summary>
    /// The rules the filters rest on: which records a period, a type and a user select, and the
    /// saved views' file.
    /// </summary>
    public class FilterRulesTests : IDisposable
    {
        private readonly IgssHost m_host = new IgssHost();

        public void Dispose()
        {
            m_host.Dispose();
        }

        /// <summary>
        /// Rows are stored as UTC text to whole seconds, so a local time is converted before
        /// insert.
        /// </summary>
        private static string utc(DateTime local)
        {
            return local.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss");
        }

        private List<string> notes(AuditTrailFilter filter)
        {
            AuditDataGrid grid = new AuditDataGrid();
            grid.connectToDB("DSN=IGSS");
            grid.fillUsingFilter(filter, true, "", true);
            List<string> found = new List<string>();
            foreach (DataGridViewRow r in grid.dataGridView.Rows)
            {
                // Column index 12 is read as the note text of each row.
                found.Add((string) r.Cells[12].Value);
            }
            found.Sort();
            return found;
        }

        private static AuditTrailFilter period(AuditPeriod.PERIODTYPE type)
        {
            AuditTrailFilter f = new AuditTrailFilter();
            f.m_auditPeriod.periodType = type;
            return f;
        }

        [Fact]
        public void PeriodBoundsIncludeTheStartAndExcludeTheEnd()
        {
            // The four rows straddle midnight: A opens yesterday, B is one second before today, C
            // is exactly today's midnight and D is five seconds ago. TODAY takes C and D and
            // YESTERDAY takes A and B, so a period includes its start and excludes its end.
            DateTime today = DateTime.Today;
            m_host.Sql("DELETE FROM AUDITTRAIL");
            string insert = "INSERT INTO AUDITTRAIL (DATE, TYPE, NOTE) VALUES (?, 9, ?)";
            m_host.Sql(insert, utc(today.AddDays(-1)), "A yesterday 00:00:00");
            m_host.Sql(insert, utc(today.AddSeconds(-1)), "B yesterday 23:59:59");
            m_host.Sql(insert, utc(today), "C today 00:00:00");
            m_host.Sql(insert, utc(DateTime.Now.AddSeconds(-5)), "D now");

            Assert.Equal(new[] { "C today 00:00:00", "D now" }, notes(period(AuditPeriod.PERIODTYPE.TODAY)));
            Assert.Equal(new[] { "A yesterday 00:00:00", "B yesterday 23:59:59" }, notes(period(AuditPeriod.PERIODTYPE.YESTERDAY)));
            Assert.Equal(4, notes(period(AuditPeriod.PERIODTYPE.ALL)).Count);

            AuditTrailFilter span = period(AuditPeriod.PERIODTYPE.START_TIME_AND_TIME_SPAN);
            // Twelve hours from yesterday noon ends at today's midnight: B at 23:59:59 falls
            // inside, A lies before the start and C sits on the excluded end.
            span.m_auditPeriod.periodStartUTC = today.AddHours(-12).ToUniversalTime();
            span.m_auditPeriod.periodTimeSpan = TimeSpan.FromHours(12);
            Assert.Equal(new[] { "B yesterday 23:59:59" }, notes(span));

            AuditTrailFilter back = period(AuditPeriod.PERIODTYPE.END_TIME_AND_TIME_SPAN);
            // The end-now flag and the span are set between beginUpdate and endUpdate, and a
            // one-minute window ending now holds only D.
            back.m_auditPeriod.beginUpdate();
            back.m_auditPeriod.periodEndNow = true;
            back.m_auditPeriod.periodTimeSpan = TimeSpan.FromMinutes(1);
            back.m_auditPeriod.endUpdate();
            Assert.Equal(new[] { "D now" }, notes(back));
        }

        [Fact]
        public void TypeAndUserSelectOnlyTheirRecords()
        {
            AuditTrailFilter f = period(AuditPeriod.PERIODTYPE.ALL);
            // The 20 rows come from the sample database that the fresh host builds, since this
            // test deletes nothing.
            Assert.Equal(20, notes(f).Count);

            f.m_auditType = AuditTrailDefns.AUDITTRAILTYPE.USERNOTE;
            Assert.Equal(new[] { "Boiler inspection done", "Setpoint lowered for the night" }, notes(f));
            // Type and user narrow together: of the two user notes, only one is by Operator.
            f.m_userName = "Operator";
            Assert.Equal(new[] { "Boiler inspection done" }, notes(f));
            f.m_auditType = AuditTrailDefns.AUDITTRAILTYPE.NONE;
            f.m_userName = "Nobody";
            Assert.Empty(notes(f));
        }

        [Fact]
        public void SavedViewsRoundTripThroughTheFile()
        {
            string path = Path.Combine(IgssHost.Home, "report", "AuditTrail.FILTERS");
            AuditTrailFilterFile file = new AuditTrailFilterFile(path);
            // No view has been saved yet, so loading reports false.
            Assert.False(file.loadFromFile());

            AuditTrailFilter shift = period(AuditPeriod.PERIODTYPE.START_TIME_AND_TIME_SPAN);
            shift.m_auditPeriod.periodStartUTC = new DateTime(2026, 3, 1, 6, 0, 0, DateTimeKind.Utc);
            shift.m_auditPeriod.periodTimeSpan = TimeSpan.FromHours(8);
            shift.m_auditPeriod.showUTC = true;
            shift.m_auditType = AuditTrailDefns.AUDITTRAILTYPE.SETPOINT;
            shift.m_areaName = "Plant";
            shift.m_userName = "Operator";
            // Answering types "Shift" into the name dialog and confirms it, and the save then
            // stores that name in m_filterName.
            Ui.Answering(Ui.Enter("Shift"), () => Assert.True(file.queryNameAndSaveAsNewFilter(null, "AuditTrail", shift)));
            Assert.Equal("Shift", shift.m_filterName);
            AuditTrailFilter pump = period(AuditPeriod.PERIODTYPE.YESTERDAY);
            pump.m_objectID = "P101";
            Ui.Answering(Ui.Enter("Pump"), () => file.queryNameAndSaveAsNewFilter(null, "AuditTrail", pump));
            // Cancelling the name dialog saves nothing and returns false.
            Ui.Answering(Ui.Close(DialogResult.Cancel), () => Assert.False(file.queryNameAndSaveAsNewFilter(null, "AuditTrail", new AuditTrailFilter())));
            Assert.True(file.setDefaultFilter(pump));
            Assert.True(file.saveToFile());

            AuditTrailFilterFile read = new AuditTrailFilterFile(path);
            Assert.True(read.loadFromFile());
            Assert.True(read.isEqual(file));
            Assert.Equal("P101", read.getDefaultFilter().m_objectID);
            AuditTrailFilter back = read.getFilterByName("Shift");
            Assert.True(back.isEqual(shift));
            // The end is derived as start plus span: 06:00 plus 8 hours gives 14:00.
            Assert.Equal(new DateTime(2026, 3, 1, 14, 0, 0), back.m_auditPeriod.periodEndUTC);

            // update and delete; deleting the default view leaves none
            shift.m_areaName = "Boiler";
            Assert.True(read.updateFilter(shift));
            Assert.True(read.deleteFilter(pump));
            // The second delete finds no Pump view and returns false.
            Assert.False(read.deleteFilter(pump));
            Assert.True(read.saveToFile());
            // Reloading the first object from disk replaces its views with those that read saved.
            Assert.True(file.loadFromFile());
            Assert.Equal("Boiler", file.getFilterByName("Shift").m_areaName);
            Assert.Null(file.getFilterByName("Pump"));
            Assert.Null(file.getDefaultFilter());
        }
    }
}
