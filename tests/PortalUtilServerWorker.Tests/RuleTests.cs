/*
 * Checks the worker's rules and failure handling through its public calls: who may log in, edit
 * and acknowledge, what a missing or broken profile reads as, which rows the history calls return
 * and how they sort, and what putting a value twice does. It shares the WorkerHost fixture of the
 * "worker" collection with JobTests, so it sees the same users, tags and databases.
 * ChdmData.hdmDataSortOrder is static, so the sort test changes it for every ChdmData comparison
 * in the process.
 */
using System;
using System.Collections;
using System.IO;
using PortalUtilServerWorker;
using Xunit;

namespace PortalUtilServerWorker.Tests
{
    /// <summary>The worker's rules and error paths, through its remote calls.</summary>
    [Collection("worker")]
    public class RuleTests
    {
        private readonly WorkerHost env;

        public RuleTests(WorkerHost env)
        {
            this.env = env;
        }

        [Fact]
        public void LoginNeedsThePasswordAndThePortalRight()
        {
            CPortalUtilServerWorker worker = env.Worker();
            // A wrong password, an unknown user and Guest, who lacks the portal right, are all
            // refused.
            Assert.False(worker.validateUser("Administrator", "wrong"));
            Assert.False(worker.validateUser("Nobody", "admin"));
            Assert.False(worker.validateUser("Guest", "guest"));
            Assert.True(worker.validateUser("Operator", "oper"));
        }

        [Fact]
        public void EditRightDependsOnTheObjectTypeAndAtom()
        {
            CPortalUtilServerWorker worker = env.Worker();
            // Tech has only the restore-start right
            Assert.True(worker.hasEditRight("Plant", "RECIPE", 2, "Tech"));
            Assert.True(worker.hasEditRight("Plant", "RECIPE", 3, "Tech"));
            Assert.False(worker.hasEditRight("Plant", "RECIPE", 0, "Tech"));
            // Tech may edit MSG atom 0 but not PT102 or P101, which Administrator may edit.
            Assert.True(worker.hasEditRight("Plant", "MSG", 0, "Tech"));
            Assert.False(worker.hasEditRight("Boiler", "PT102", 0, "Tech"));
            Assert.False(worker.hasEditRight("Plant", "P101", 0, "Tech"));
            Assert.True(worker.hasEditRight("Plant", "P101", 0, "Administrator"));
            Assert.True(worker.hasEditRight("Boiler", "FT103", 0, "Administrator"));
        }

        [Fact]
        public void NoRightsWithoutTheUserTheObjectOrAnEditableType()
        {
            CPortalUtilServerWorker worker = env.Worker();
            // Trend1 is not an editable type, and an unknown tag or user gives no right either.
            Assert.False(worker.hasEditRight("Plant", "Trend1", 0, "Administrator"));
            Assert.False(worker.hasEditRight("Plant", "NoSuchTag", 0, "Administrator"));
            Assert.False(worker.hasEditRight("Boiler", "PT102", 0, "Nobody"));
            Assert.False(worker.hasAckRight("Plant", "TT101", "Tech"));
            Assert.False(worker.hasAckRight("Plant", "NoSuchTag", "Administrator"));
            // PT102's alarm 2 stays unacknowledged
            worker.AckAlarm("Plant", "NoSuchTag", 2);
            // Acknowledging through an unknown tag must change nothing: no row of alarm 2 has an
            // ACK_TIME.
            Assert.Equal(0L, Convert.ToInt64(env.Scalar("DSN=IGSS", "SELECT COUNT(*) FROM ALM_ONLINE WHERE ALMNO = ? AND ACK_TIME IS NOT NULL", 2)));
        }

        [Fact]
        public void ProfileDefaultsWhenMissingOrUnreadable()
        {
            CPortalUtilServerWorker worker = env.Worker();
            // Well-formed XML that is not a profile counts as unreadable.
            File.WriteAllText(env.CfgPath + "portal_broken.xml", "<not a profile/>");

            // A missing file and an unreadable one give the same single default entry: a shown
            // TAGCONFIG entry with 5 items and 24 alarm hours.
            foreach (string user in new[] { "newuser", "broken" })
            {
                CuserProfileEntry e = (CuserProfileEntry)Assert.Single(worker.readUserProfile(user));
                Assert.Equal(ENTRYTYPE.TAGCONFIG, e.EntryType);
                Assert.True(e.bShow);
                Assert.Equal(5, e.ItemCount);
                Assert.Equal(24, e.AlmHours);
            }
        }

        [Fact]
        public void ProfileSaveReplacesTheOldOneAndFailsQuietly()
        {
            CPortalUtilServerWorker worker = env.Worker();
            ArrayList profile = worker.readUserProfile("twice");
            profile.Add(new CuserProfileEntry(VIEWTYPE.TAGS, "Pumps", "ViewTagsList.aspx", CURRENTVIEW.TAGSLIST, new USERLISTSEL[1]));
            // Saving two entries and then one must leave a single entry, so a save replaces the
            // file instead of adding to it.
            worker.saveUserProfile(profile, "twice");
            profile.RemoveAt(1);
            worker.saveUserProfile(profile, "twice");
            Assert.Single(worker.readUserProfile("twice"));

            // A user name with slashes points to folders that do not exist; the call must return
            // without an exception and write no file.
            worker.saveUserProfile(profile, "no/such/folder/user");
            Assert.False(File.Exists(env.CfgPath + "no/such/folder/portal_user.xml"));
        }

        [Fact]
        public void UnknownAlarmHasNoTitleOrPriority()
        {
            CPortalUtilServerWorker worker = env.Worker();
            // Alarm 4711 has no alarm text, giving "???" and priority -1.
            Assert.Equal("???", worker.getAlmTitle(4711));
            Assert.Equal(-1, worker.getAlmPrio(4711));
        }

        [Fact]
        public void HourRowsStartAtTheBeginDayAndMonthRowsAfterIt()
        {
            CPortalUtilServerWorker worker = env.Worker();
            DateTime beg = new DateTime(2025, 1, 1);

            // Hour rows start at the begin, so a count of 3 gives 00:00, 01:00 and 02:00; day and
            // month rows start one step after it, so a count of 3 gives two rows.
            Assert.Equal(new[] { beg, beg.AddHours(1), beg.AddHours(2) }, Times(worker.gethdmData(HDMDATATYPE.HOUR, beg, 3, "TT101", "Plant", -1, null)));
            Assert.Equal(new[] { beg.AddDays(1), beg.AddDays(2) }, Times(worker.gethdmData(HDMDATATYPE.DAY, beg, 3, "TT101", "Plant", -1, null)));
            Assert.Equal(new[] { beg.AddMonths(1), beg.AddMonths(2) }, Times(worker.gethdmData(HDMDATATYPE.MONTH, beg, 3, "TT101", "Plant", -1, null)));
            // An unknown tag gives an empty list.
            Assert.Empty(worker.gethdmData(HDMDATATYPE.HOUR, beg, 3, "NoSuchTag", "Plant", -1, null));
        }

        [Fact]
        public void HdmRowsOfAReportFormatTakeTheirValuesAndSortByTheChosenOrder()
        {
            CPortalUtilServerWorker worker = env.Worker();
            DateTime beg = new DateTime(2025, 2, 1, 6, 0, 0);
            Assert.True(worker.puthdmData(HDMDATATYPE.HOUR, 1, beg.AddHours(1), 1.5));   // Plant TT101
            Assert.True(worker.puthdmData(HDMDATATYPE.HOUR, 2, beg, 2.5));               // Boiler PT102

            // With no object or area but format 1, rows for every object of the format come back
            // in the format's order, two hours for each.
            ArrayList rows = worker.gethdmData(HDMDATATYPE.HOUR, beg, 2, null, null, 1, null);

            Assert.Equal(new[] { "TT101 06", "TT101 07", "PT102 06", "PT102 07" }, Keys(rows));
            Assert.Equal(1.5, ((ChdmData)rows[1]).Value);
            Assert.Equal(2.5, ((ChdmData)rows[2]).Value);
            // TT101 has no value at 06:00, so its ValStr is empty.
            Assert.Equal("", ((ChdmData)rows[0]).ValStr);

            ChdmData.hdmDataSortOrder = HDMSORTORDER.hasTime;
            rows.Sort();
            // hasTime orders by time first, so both 06:00 rows come before both 07:00 rows.
            Assert.Equal(new[] { "TT101 06", "PT102 06", "TT101 07", "PT102 07" }, Keys(rows));

            ChdmData.hdmDataSortOrder = HDMSORTORDER.hasObjName;   // area, then object
            rows.Sort();
            // Boiler sorts before Plant, so PT102 comes first.
            Assert.Equal(new[] { "PT102 06", "PT102 07", "TT101 06", "TT101 07" }, Keys(rows));

            ChdmData.hdmDataSortOrder = HDMSORTORDER.BYSOURCE;     // order of the report format
            rows.Sort();
            // The last Sort uses BYSOURCE, which puts the rows back in the order the call
            // returned.
            Assert.Equal(new[] { "TT101 06", "TT101 07", "PT102 06", "PT102 07" }, Keys(rows));
        }

        [Fact]
        public void PuttingAnExistingValueUpdatesItAndMovesTheCollectionStatusBack()
        {
            CPortalUtilServerWorker worker = env.Worker();
            DateTime month = new DateTime(2024, 5, 1);

            Assert.True(worker.puthdmData(HDMDATATYPE.MONTH, 2, month, 10.0));
            // The second put on the same month overwrites the first.
            Assert.True(worker.puthdmData(HDMDATATYPE.MONTH, 2, month, 11.25));

            ChdmData row = (ChdmData)Assert.Single(worker.gethdmData(HDMDATATYPE.MONTH, month.AddMonths(-1), 2, "PT102", "Boiler", -1, null));
            Assert.Equal(11.25, row.Value);
            // Only one row exists up to a day after the month, so the second put updated the row
            // instead of adding one.
            Assert.Equal(1L, Convert.ToInt64(env.Scalar(env.Genhdm, "SELECT COUNT(*) FROM MonthValues WHERE ReportIx = 2 AND DateTime < ?", month.AddDays(1))));
            // CollectedUntil of the status row with Type 3 moves to the month just written.
            Assert.Equal(month, env.Scalar(env.Genhdm, "SELECT CollectedUntil FROM CollectionStatus WHERE Type = 3"));
        }

        private static DateTime[] Times(ArrayList rows)
        {
            DateTime[] t = new DateTime[rows.Count];
            for (int i = 0; i < t.Length; i++)
                t[i] = ((ChdmData)rows[i]).Time;
            return t;
        }

        private static string[] Keys(ArrayList rows)
        {
            // Builds "name hour" keys such as "TT101 07" for comparing row orders.
            string[] k = new string[rows.Count];
            for (int i = 0; i < k.Length; i++)
                k[i] = ((ChdmData)rows[i]).ObjName + " " + ((ChdmData)rows[i]).Time.ToString("HH");
            return k;
        }
    }
}
