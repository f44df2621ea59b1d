/*
 * Calls the portal utility server worker's methods directly, one test per job, against the
 * WorkerHost fixture shared by the "worker" collection. WorkerHost supplies a worker, the profile
 * and portal folders, the report database connection and a Scalar helper that queries a given ODBC
 * connection. Each call's effect is checked in the alarm table, the report database or the files
 * written. The fixture is shared with RuleTests, so profile files and database rows written here
 * stay for later tests.
 */
using System;
using System.Collections;
using PortalUtilServerWorker;
using Xunit;

namespace PortalUtilServerWorker.Tests
{
    /// <summary>One test a job of the worker, each a remote call as the portal makes it.</summary>
    [Collection("worker")]
    public class JobTests
    {
        private readonly WorkerHost env;

        public JobTests(WorkerHost env)
        {
            this.env = env;
        }

        [Fact]
        public void SavedProfileIsReadBack()
        {
            CPortalUtilServerWorker worker = env.Worker();
            // A fixed start time lets the read-back times be compared exactly.
            DateTime start = new DateTime(2026, 3, 1, 8, 30, 0);
            // A user without a profile file reads as one default entry, so the added entry is the
            // second, hence Count 2 and read[1].
            ArrayList profile = worker.readUserProfile("jobuser");
            profile.Add(new CuserProfileEntry(VIEWTYPE.HIST, "Morning", "ViewHistorian.aspx", 4, null,
                start, start.AddHours(2), false, true, false, true, false, true));
            worker.saveUserProfile(profile, "jobuser");

            ArrayList read = worker.readUserProfile("jobuser");

            Assert.Equal(2, read.Count);
            CuserProfileEntry e = (CuserProfileEntry)read[1];
            Assert.Equal("Morning", e.ButText);
            // The entry built with VIEWTYPE.HIST must read back as VIEWTYPE.HISTORIAN.
            Assert.Equal(VIEWTYPE.HISTORIAN, e.ViewType);
            Assert.Equal(start, e.StartTime);
            Assert.Equal(start.AddHours(2), e.EndTime);
            // The profile is written as portal_<user>.xml, appended straight to CfgPath, which
            // therefore ends with a separator.
            Assert.True(System.IO.File.Exists(env.CfgPath + "portal_jobuser.xml"));
        }

        [Fact]
        public void HasAckRight()
        {
            Assert.True(env.Worker().hasAckRight("Plant", "TT101", "Operator"));
        }

        [Fact]
        public void AckAlarmSetsTheAcknowledgeTime()
        {
            // The window runs from 2 s before to 2 s after the call in UTC, so ACK_TIME must be
            // stored in UTC.
            DateTime before = DateTime.UtcNow.AddSeconds(-2);

            env.Worker().AckAlarm("Boiler", "FT103", 93);

            object ack = env.Scalar("DSN=IGSS", "SELECT ACK_TIME FROM ALM_ONLINE WHERE AREA = ? AND ENAME = ? AND ALMNO = ?", "Boiler", "FT103", 93);
            Assert.IsType<DateTime>(ack);
            Assert.InRange((DateTime)ack, before, DateTime.UtcNow.AddSeconds(2));
        }

        [Fact]
        public void AlarmTitleAndPriorityComeFromTheAlarmTexts()
        {
            CPortalUtilServerWorker worker = env.Worker();
            Assert.Equal("Pump fault", worker.getAlmTitle(4));
            Assert.Equal(1, worker.getAlmPrio(4));
        }

        [Fact]
        public void ReportFormatsAndTheirObjects()
        {
            CPortalUtilServerWorker worker = env.Worker();
            ArrayList fmts = worker.getRepFormats(1);
            // Format names come back in order in Field, and the first one's Value is 1.
            Assert.Equal(new[] { "Daily plant", "Energy" }, Fields(fmts));
            Assert.Equal(1, ((CselSingleField)fmts[0]).Value);

            ArrayList objs = worker.getRepFmtObjects(1);
            // The objects of a format carry the area in Field and the object name in Value; the
            // second is PT102 at Boiler, with reduction 1 and serial 1.
            Assert.Equal(new[] { "Plant", "Boiler" }, Fields(objs));
            CselSingleField pt = (CselSingleField)objs[1];
            Assert.Equal("PT102", pt.Value);
            Assert.Equal(1, pt.Reduction);
            Assert.Equal(1, pt.Serial);
        }

        [Fact]
        public void PutHdmValueIsReadBackByGetHdmData()
        {
            CPortalUtilServerWorker worker = env.Worker();
            DateTime day = DateTime.UtcNow.Date.AddDays(-20);

            Assert.True(worker.puthdmData(HDMDATATYPE.DAY, 3, day, 12.5));
            // Day rows start one day after the begin and number one fewer than asked, so beginning
            // a day early with a count of 2 yields just the row stored for FT103 at Boiler.
            ArrayList rows = worker.gethdmData(HDMDATATYPE.DAY, day.AddDays(-1), 2, "FT103", "Boiler", -1, null);

            ChdmData row = (ChdmData)Assert.Single(rows);
            Assert.Equal("FT103", row.ObjName);
            Assert.Equal("Boiler", row.AreaName);
            Assert.Equal(day, row.Time);
            Assert.Equal(12.5, row.Value);
            Assert.Equal(0xD8, row.Quality);
        }

        [Fact]
        public void LaunchReportWritesTheReportBeforeItReturns()
        {
            string html = env.PortalDir + "ReportOutput/jobuser.html";
            // Invariant culture keeps the slashes and digits of the date as the report program
            // reads them.
            string day = DateTime.UtcNow.AddDays(-1).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

            env.Worker().launchReport(0, day + " -eDaily plant -l -h" + html + " ");

            // The file is read as soon as launchReport returns, so the report must be complete by
            // then.
            Assert.Contains("<td>", System.IO.File.ReadAllText(html));
            Assert.Contains("TT101", System.IO.File.ReadAllText(html));
        }

        [Fact]
        public void LaunchGraphWaitsForThePictureAndRemovesTheUsersOldOnes()
        {
            string output = env.PortalDir + "ReportOutput/";
            // An older picture of the same user must be gone after the call.
            System.IO.File.WriteAllText(output + "graphuserold.jpg", "old");
            DateTime s = DateTime.Now.AddDays(-1), e = DateTime.Now;
            string picture = output + "graphuser" + Guid.NewGuid() + ".jpg";
            System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;

            // Dates and times are passed without leading zeros; -f names the picture file to
            // create.
            env.Worker().launchGraph("-r -g \"Trend1\" -ds " + s.ToString("yyyy/M/d", inv) + " -ts " + s.ToString("H:m:s", inv) +
                " -de " + e.ToString("yyyy/M/d", inv) + " -te " + e.ToString("H:m:s", inv) + " -f \"" + picture + "\"", "graphuser", env.PortalDir);

            Assert.False(System.IO.File.Exists(output + "graphuserold.jpg"));
            Assert.True(System.IO.File.Exists(picture));
        }

        private static string[] Fields(ArrayList list)
        {
            // Collects the Field text of each CselSingleField, for comparing whole lists at once.
            string[] s = new string[list.Count];
            for (int i = 0; i < s.Length; i++)
                s[i] = ((CselSingleField)list[i]).Field;
            return s;
        }
    }
}
