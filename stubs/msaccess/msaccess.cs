// Stand-in for Microsoft Access running the SCADA product's report tools dmyrep.mde, actrep.mde and
// astrep.mde, as the portal worker starts them (009 CPortalUtilServerWorker.launchReport, through
// the registry's App Paths\msaccess.exe and runWaitProcess):
//   msaccess "<AllUsersPath>/gss/<tool>.mde" /CMD <arguments>
// It writes the report as an HTML table into the file of -h<file>, from the SCADA database, the
// configuration and the historical data stand-ins the host settings name (msacsupp7.dll).
// Arguments, as the portal (007 ViewReport) builds them:
//   yyyy/MM/dd [yyyy/MM/dd]   the date, or the period's first and last day
//   -e<report format>         the objects of a report format; -a<area>: the objects of an area
//   -l                        times in local time (else UTC); -w, -wi, -d are taken and ignored
//   dmyrep: the format's hour values of the day, or -we the week's, -m the month's day values,
//           -q the quarter's, -y the year's month values
//   actrep: the log of the objects over the last 24 hours
//   astrep: the alarms of the objects begun -ta in the period, -td on the day, -tw in the week,
//           -tm in the month from the date
// Exit code 0 when the report was written.
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace MsAccessStandIn
{
    public static class Program
    {
        [DllImport("msacsupp7.dll")] private static extern int getODBCdsn(IntPtr buf, int len);
        [DllImport("msacsupp7.dll")] private static extern int getCfgPath(IntPtr buf, int len);
        [DllImport("msacsupp7.dll")] private static extern int getCfgName(IntPtr buf, int len);
        [DllImport("msacsupp7.dll")] private static extern int getRepPath(IntPtr buf, int len);

        private delegate int Getter(IntPtr buf, int len);

        private static string Get(Getter g)
        {
            IntPtr p = Marshal.AllocHGlobal(512);
            try { return g(p, 511) > 0 ? Marshal.PtrToStringAnsi(p) : ""; }
            finally { Marshal.FreeHGlobal(p); }
        }

        private static readonly Dictionary<string, string> opt = new Dictionary<string, string>();
        private static readonly List<DateTime> dates = new List<DateTime>();
        private static bool local;

        public static int Main(string[] args)
        {
            try
            {
                // Microsoft Access opens the .mde named before /CMD and hands everything after
                // /CMD, as one string, to the database's own code through its Command function.
                // Here the .mde is never opened: its file name alone picks the report this code
                // builds, and the words after /CMD are split and read in this loop.
                int cmd = Array.IndexOf(args, "/CMD");
                string tool = Path.GetFileNameWithoutExtension(args[0]).ToLowerInvariant();
                string last = null;
                for (int i = cmd + 1; i < args.Length; i++)
                {
                    DateTime d;
                    if (args[i].StartsWith("-"))
                    {
                        last = args[i].Length > 2 && "-e-a-h".Contains(args[i].Substring(0, 2)) ? args[i].Substring(0, 2) : args[i];
                        opt[last] = args[i].Substring(last.Length);
                    }
                    else if (last == null && DateTime.TryParseExact(args[i], "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                        dates.Add(d);
                    else if (last != null)
                        opt[last] += " " + args[i];   // a name or path holding blanks
                }
                local = opt.ContainsKey("-l");
                string html = tool == "dmyrep" ? Dmy() : tool == "actrep" ? Act() : Ast();
                File.WriteAllText(opt["-h"].Trim().Replace('\\', '/'), html);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("msaccess: " + e.Message);
                return 1;
            }
        }

        private static string Db { get { return "DSN=" + Get(getODBCdsn); } }
        private static string Cfg { get { return "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + Get(getCfgPath) + Get(getCfgName) + ".MDB"; } }
        private static string Hdm { get { return "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + Get(getRepPath) + "GenHdm.mdb"; } }

        private static List<object[]> Query(string connect, string sql, params object[] values)
        {
            List<object[]> rows = new List<object[]>();
            using (OdbcConnection con = new OdbcConnection(connect))
            using (OdbcCommand cmd = new OdbcCommand(sql, con))
            {
                foreach (object v in values)
                    cmd.Parameters.AddWithValue("?", v);
                con.Open();
                using (OdbcDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        object[] row = new object[r.FieldCount];
                        r.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        /// <summary>(area, object, table index, reduction, text) of the -e format or the -a area</summary>
        private static List<object[]> Objects()
        {
            if (opt.ContainsKey("-e"))
                return Query(Cfg, "SELECT ReportElements.AreaName, ReportElements.ElemName, ReportElements.TableIndex, " +
                    "ReportElements.Reduction, ReportElements.Description FROM ReportFormats, ReportSections, ReportElements " +
                    "WHERE ReportFormats.FormatName = ? AND ReportSections.FormatID = ReportFormats.FormatID AND " +
                    "ReportElements.SectionID = ReportSections.SectionID ORDER BY ReportSections.SerialNo, ReportElements.SerialNo",
                    opt["-e"].Trim());
            return Query(Db, "SELECT AREA, ENAME, 0, 0, DESCRIPTION FROM CONF WHERE AREA = ? AND ETYPE IN (256, 512, 1024, 2048, 4096) ORDER BY ENAME",
                opt["-a"].Trim());
        }

        private static DateTime Utc(DateTime t) { return local ? t.ToUniversalTime() : t; }
        private static string Time(object t) { return t is DateTime ? (local ? ((DateTime)t).ToLocalTime() : (DateTime)t).ToString("yyyy-MM-dd HH:mm:ss") : ""; }

        private static string Dmy()
        {
            DateTime d = dates[0], from = d, to = d.AddDays(1);
            string table = "HourValues";
            if (opt.ContainsKey("-we")) { to = d.AddDays(7); table = "DayValues"; }
            if (opt.ContainsKey("-m")) { from = new DateTime(d.Year, d.Month, 1); to = from.AddMonths(1); table = "DayValues"; }
            if (opt.ContainsKey("-q")) { from = new DateTime(d.Year, (d.Month - 1) / 3 * 3 + 1, 1); to = from.AddMonths(3); table = "MonthValues"; }
            if (opt.ContainsKey("-y")) { from = new DateTime(d.Year, 1, 1); to = from.AddYears(1); table = "MonthValues"; }
            List<object[]> objs = Objects();
            SortedDictionary<DateTime, string[]> rows = new SortedDictionary<DateTime, string[]>();
            List<string> head = new List<string> { "Time" };
            for (int i = 0; i < objs.Count; i++)
            {
                head.Add(objs[i][1] + "@" + objs[i][0] + " " + objs[i][4]);
                foreach (object[] v in Query(Hdm, "SELECT " + table + ".DateTime, " + table + ".Value FROM Reduction, " + table +
                    " WHERE Reduction.AreaName = ? AND Reduction.EName = ? AND Reduction.TabIx = ? AND Reduction.ReductionMethod = ? AND " +
                    table + ".ReportIx = Reduction.ReportIx AND " + table + ".DateTime >= ? AND " + table + ".DateTime < ? ORDER BY " + table + ".DateTime",
                    objs[i][0], objs[i][1], objs[i][2], objs[i][3], Utc(from), Utc(to)))
                {
                    DateTime t = (DateTime)v[0];
                    if (!rows.ContainsKey(t))
                        rows[t] = new string[objs.Count];
                    rows[t][i] = Convert.ToString(v[1], CultureInfo.InvariantCulture);
                }
            }
            List<string[]> lines = new List<string[]>();
            foreach (KeyValuePair<DateTime, string[]> r in rows)
            {
                List<string> line = new List<string> { Time(r.Key) };
                line.AddRange(r.Value);
                lines.Add(line.ToArray());
            }
            return Html("Report " + opt["-e"].Trim() + " " + from.ToString("yyyy-MM-dd") + " - " + to.AddDays(-1).ToString("yyyy-MM-dd"), head.ToArray(), lines);
        }

        private static string Act()
        {
            DateTime to = DateTime.UtcNow, from = to.AddHours(-24);
            List<string[]> lines = new List<string[]>();
            foreach (object[] o in Objects())
                foreach (object[] l in Query(Db, "SELECT DATE, ATOM, DVAL, SVAL FROM LOG WHERE AREA = ? AND ENAME = ? AND DATE >= ? AND DATE <= ? ORDER BY DATE",
                    o[0], o[1], from, to))
                    lines.Add(new string[] { Time(l[0]), o[1] + "@" + o[0], Convert.ToString(l[1]), Convert.ToString(l[2] is DBNull ? l[3] : l[2], CultureInfo.InvariantCulture) });
            lines.Sort((a, b) => string.CompareOrdinal(a[0], b[0]));
            return Html("Activity " + Time(from) + " - " + Time(to), new[] { "Time", "Object", "Atom", "Value" }, lines);
        }

        private static string Ast()
        {
            DateTime d = dates[0], to = d.AddDays(1);
            if (opt.ContainsKey("-ta") && dates.Count > 1) to = dates[1].AddDays(1);
            if (opt.ContainsKey("-tw")) to = d.AddDays(7);
            if (opt.ContainsKey("-tm")) to = d.AddMonths(1);
            Dictionary<int, string> texts = new Dictionary<int, string>();
            foreach (object[] t in Query(Cfg, "SELECT AtxNo, ShortTxt FROM ATXtext"))
                texts[Convert.ToInt32(t[0])] = Convert.ToString(t[1]);
            List<string[]> lines = new List<string[]>();
            foreach (object[] o in Objects())
                foreach (string table in new[] { "ALM", "ALM_ONLINE" })
                    foreach (object[] a in Query(Db, "SELECT BEG_TIME, ALMNO, ACK_TIME, END_TIME FROM " + table +
                        " WHERE AREA = ? AND ENAME = ? AND BEG_TIME >= ? AND BEG_TIME < ? ORDER BY BEG_TIME", o[0], o[1], Utc(d), Utc(to)))
                    {
                        int no = Convert.ToInt32(a[1]);
                        lines.Add(new string[] { Time(a[0]), o[1] + "@" + o[0], no + " " + (texts.ContainsKey(no) ? texts[no] : ""), Time(a[2]), Time(a[3]) });
                    }
            lines.Sort((a, b) => string.CompareOrdinal(a[0], b[0]));
            return Html("Alarm states " + d.ToString("yyyy-MM-dd") + " - " + to.AddDays(-1).ToString("yyyy-MM-dd"),
                new[] { "Begin", "Object", "Alarm", "Acknowledged", "End" }, lines);
        }

        private static string Html(string title, string[] head, List<string[]> lines)
        {
            StringBuilder s = new StringBuilder();
            s.Append("<html><head><title>").Append(WebUtility.HtmlEncode(title)).Append("</title></head><body>\n<h3>")
             .Append(WebUtility.HtmlEncode(title)).Append("</h3>\n<table border=\"1\">\n<tr>");
            foreach (string h in head)
                s.Append("<th>").Append(WebUtility.HtmlEncode(h)).Append("</th>");
            s.Append("</tr>\n");
            foreach (string[] line in lines)
            {
                s.Append("<tr>");
                foreach (string c in line)
                    s.Append("<td>").Append(WebUtility.HtmlEncode(c ?? "")).Append("</td>");
                s.Append("</tr>\n");
            }
            return s.Append("</table>\n</body></html>\n").ToString();
        }
    }
}
