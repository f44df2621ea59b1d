using System;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlarmManagementSystem;
using Utility;

namespace AlarmManagementSystem.Tests
{
    /// <summary>
    /// What the program's start does before the main window (log, settings), with the settings that
    /// make a start quiet: no auto load or start, no subscription, no dualized partner.
    /// </summary>
    internal static class TestEnv
    {
        private static bool ready;
        private static string temp;

        /// <summary>A folder of this test run.</summary>
        public static string Temp { get { Init(); return temp; } }

        public static void Init()
        {
            if (ready)
                return;
            ready = true;
            temp = Path.Combine(Path.GetTempPath(), "amstest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);
            Program.Log = new dbglog(FACILITY.AMS);
            Configuration.setRegistryAutoLoad(false);
            Configuration.setRegistryAutoStart(false);
            Configuration.setRegistrySubscribe(false);
            Configuration.setRegistryUseDualized(false);
            Configuration.setRegistryUseNotifier(false);
            Configuration.setRegistryActiveSub(false);
            ModifyRegistry.SubKey += "\\Settings";
            ModifyRegistry.Write("CalendarMode", "0");
            ModifyRegistry.Write("ActionRequirePassword", "");
            ModifyRegistry.subKeyRestore();
            // Files the program keeps beside the configuration (ActiveStatus) go to the run's folder.
            new Configuration().setCurrentFolder(temp);
            // The shared-memory licence stand-in must be there, or the main window stops at a message box.
            try
            {
                win32.getAMSmodule(Option.SMS);
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("The licence stand-in (shmemmgr8) is not found: source stubs/env.sh and run stubs/setup.sh", e);
            }
        }

        public static MainForm NewMainForm()
        {
            Init();
            Configuration.isDirty = false;
            MainForm f = new MainForm();
            f.CreateControl();
            return f;
        }

        /// <summary>
        /// Points DSN "IGSS" at a new SQLite database whose online alarm table holds alarm 2 of Boiler PT102,
        /// begun at begin (UTC), then runs the other statements.
        /// </summary>
        public static string NewAlarmDatabase(DateTime begin, params string[] inserts)
        {
            Init();
            string dir = Path.Combine(Temp, "odbc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string driver = new[] { "/usr/lib/x86_64-linux-gnu/odbc", "/usr/lib/aarch64-linux-gnu/odbc", "/usr/lib/odbc" }
                .Select(d => Path.Combine(d, "libsqlite3odbc.so")).First(File.Exists);
            string db = Path.Combine(dir, "alarms.db");
            File.WriteAllText(Path.Combine(dir, "odbcinst.ini"), "[SQLite3]\nDriver=" + driver + "\n");
            File.WriteAllText(Path.Combine(dir, "odbc.ini"), "[IGSS]\nDriver=" + driver + "\nDatabase=" + db + "\n");
            Environment.SetEnvironmentVariable("ODBCSYSINI", dir);
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(dir, "odbc.ini"));
            Sql("CREATE TABLE ALM_ONLINE (OAN INTEGER NOT NULL, ALMNO INTEGER NOT NULL, AREA VARCHAR(32) NOT NULL, ENAME VARCHAR(32) NOT NULL, " +
                "BEG_TIME TIMESTAMP, BEG_MSEC INTEGER, ACK_TIME TIMESTAMP, ACK_MSEC INTEGER, END_TIME TIMESTAMP, END_MSEC INTEGER, WORSTVAL DOUBLE, " +
                "DRIVERID INTEGER, NODE_NUMBER INTEGER, ALMSTATE INTEGER NOT NULL)");
            Sql("INSERT INTO ALM_ONLINE VALUES (11, 2, 'Boiler', 'PT102', ?, 0, NULL, NULL, NULL, NULL, 9.5, 1, 1, 3)", begin);
            foreach (string i in inserts)
                Sql(i);
            return db;
        }

        public static object Sql(string sql, params object[] values)
        {
            using (OdbcConnection c = new OdbcConnection("DSN=IGSS"))
            {
                c.Open();
                using (OdbcCommand cmd = new OdbcCommand(sql, c))
                {
                    foreach (object v in values)
                        cmd.Parameters.AddWithValue("?", v);
                    return sql.StartsWith("SELECT") ? cmd.ExecuteScalar() : cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Runs the window's messages until the condition holds or the time is up.</summary>
        public static bool PumpUntil(Func<bool> done, int seconds)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                if (done())
                    return true;
                Thread.Sleep(50);
            }
            return done();
        }

        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        public static T Get<T>(object o, string field)
        {
            FieldInfo f = o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)f.GetValue(o);
        }
    }
}
