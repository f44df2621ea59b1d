using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using RmsMenu;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RmsMenu.Tests
{
    /// <summary>
    /// The SCADA host stand-ins built by stubs/setup.sh in a temporary IGSS_HOME (DSN "IGSS", the
    /// configuration file with db/report_formats.sql of the menu), IGSSWORK with RMSBOOK.xls, the
    /// report folder under a temporary application-data folder, and the registry values the menu
    /// reads, given through its caches (IGSSWORK, the DSN, the configuration file).
    /// </summary>
    internal static class RmsHost
    {
        private static bool ready;
        public static string Root, Temp, IgssHome, Work, ReportDir;

        public static void Init()
        {
            if (ready)
                return;
            Root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(Root, "stubs", "setup.sh")))
                Root = Path.GetDirectoryName(Root.TrimEnd('/'));
            Temp = Path.Combine(Path.GetTempPath(), "rmsmenu-" + Guid.NewGuid().ToString("N"));
            IgssHome = Path.Combine(Temp, "igss");
            Directory.CreateDirectory(IgssHome);
            Run("bash", Q(Root + "/stubs/setup.sh"), "IGSS_HOME=" + IgssHome);
            Run("bash", "-c " + Q("sqlite3 " + Q(IgssHome + "/config/Plant.MDB") + " < " + Q(Root + "/011_RmsMenu/db/report_formats.sql")));
            Environment.SetEnvironmentVariable("IGSS_HOME", IgssHome);
            Environment.SetEnvironmentVariable("IGSS_INI", IgssHome + "/igss.ini");
            Environment.SetEnvironmentVariable("ODBCSYSINI", IgssHome);
            Environment.SetEnvironmentVariable("ODBCINI", IgssHome + "/odbc.ini");
            // application data, where the menu and the add-in keep the report folder
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Temp + "/appdata");
            Work = IgssHome + "/work/";
            File.Copy(Root + "/011_RmsMenu/RMSBOOK.xls", Work + "RMSBOOK.xls", true);
            // the registry values of the start script: the machine part in the temporary folder,
            // the user part (Mono keeps it in the user's home) restored when the tests end
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Temp + "/registry");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Key + "Environment", "IGSSWORK", Work);
            SetUserValue("DEFAULT.TXT_HKLM", "Config Directory", IgssHome + "/config/");
            SetUserValue("DEFAULT.TXT_HKLM", "Config file", "Plant");
            SetUserValue("DEFAULT.TXT_HKLM", "Report Directory", IgssHome + "/report/");
            SetUserValue("DEFAULT.TXT_HKLM", "Title 0", "");
            SetUserValue("DEFAULT.TXT_HKLM", "Title 1", "Station A");
            SetUserValue("DEFAULT.TXT_HKLM", "Title 2", "V8.00.00");
            SetUserValue("ODBCDriver_HKLM", "dsn", "IGSS");
            ReportDir = RmsMenuUtilities.m_getReportDirectory();
            ready = true;
        }

        private const string Key = @"Software\dalroRa\IGSS32\V8.00.00\";

        private static readonly List<object[]> userValues = new List<object[]>();

        private static void SetUserValue(string key, string name, string value)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Key + key))
            {
                userValues.Add(new object[] { key, name, k.GetValue(name) });
                k.SetValue(name, value);
            }
        }

        /// <summary>Puts back the user's registry values the tests changed.</summary>
        public static void RestoreUserValues()
        {
            foreach (object[] v in userValues)
            {
                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Key + (string)v[0]))
                {
                    if (v[2] == null)
                        k.DeleteValue((string)v[1], false);
                    else
                        k.SetValue((string)v[1], v[2]);
                    k.Flush();
                }
            }
            userValues.Clear();
        }

        public static string Q(string s)
        {
            return "'" + s.Replace("'", "'\\''") + "'";
        }

        /// <summary>Runs a program to its end; returns its standard output (and error).</summary>
        public static string Run(string file, string args, params string[] env)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            foreach (string e in env)
            {
                int i = e.IndexOf('=');
                psi.EnvironmentVariables[e.Substring(0, i)] = e.Substring(i + 1);
            }
            using (Process p = Process.Start(psi))
            {
                System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd();
                if (!p.WaitForExit(600000))
                    p.Kill();
                return output + err.Result;
            }
        }

        /// <summary>
        /// Runs the action while every message box that shows up is answered (Yes or OK) and its
        /// text recorded, and every other new modal form is handed to onForm.
        /// </summary>
        public static List<string> WithDialogs(Action action, Action<Form> onForm = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = DialogResult.Yes;
                        f.Close();
                        return;
                    }
                    // the menu's error dialog, or the add-in's (RMS.dll holds a copy of it)
                    if ((f.GetType().Name == "ErrorExceptionDetails" || f.GetType().BaseType.Name == "ErrorExceptionDetails") && f.Modal)
                    {
                        messages.Add(f.GetType().Name + ": " + Field<Label>(f, "ExceptionMessage").Text);
                        f.Close();
                        return;
                    }
                    if (onForm != null && f.Modal && !seen.Contains(f))
                    {
                        seen.Add(f);
                        Form form = f;
                        // later, outside this tick: the form's handler may open a modal form itself
                        f.BeginInvoke((MethodInvoker)delegate { onForm(form); });
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        public static T Field<T>(object o, string name)
        {
            Type t = o.GetType();
            FieldInfo fi = null;
            while (fi == null && t != null)
            {
                fi = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                t = t.BaseType;
            }
            return (T)fi.GetValue(o);
        }

        public static void Invoke(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        public static Button FindButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Text == text)
                    return (Button)c;
                Button b = FindButton(c, text);
                if (b != null)
                    return b;
            }
            return null;
        }

        /// <summary>A file of the stand-in's workbook format, read as XML.</summary>
        public static System.Xml.XmlDocument Workbook(string path)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(path);
            return doc;
        }

        public static string Cell(System.Xml.XmlDocument book, string sheet, int r, int c)
        {
            System.Xml.XmlElement e = (System.Xml.XmlElement)book.SelectSingleNode("/workbook/sheet[@name='" + sheet + "']/cell[@r='" + r + "' and @c='" + c + "']");
            if (e == null)
                return null;
            return e.HasAttribute("s") ? e.GetAttribute("s") : e.GetAttribute("n");
        }
    }

    /// <summary>All test classes share the host; the user's registry values come back at the end.</summary>
    [CollectionDefinition("RmsMenu")]
    public class RmsMenuCollection : ICollectionFixture<RmsMenuCollection.UserRegistry>
    {
        public class UserRegistry : IDisposable
        {
            public void Dispose()
            {
                RmsHost.RestoreUserValues();
            }
        }
    }
}
