using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RMS.Tests
{
    /// <summary>
    /// The host of the add-in's code in the tests: the culture the add-in restores, the SCADA
    /// database stand-in built by stubs/setup.sh in a temporary IGSS_HOME (DSN "IGSS", sample rows
    /// over the last three days), and a workbook with the hidden "xml" sheet on the Excel stand-in.
    /// </summary>
    internal static class Host
    {
        private static bool dbReady;

        public static void InitCulture()
        {
            Utilities.currentCulture = CultureInfo.CurrentCulture;
            // command-line mode: no progress dialog is shown or updated
            RMSREPORTS.bCmd = true;
        }

        public static void InitDatabase()
        {
            InitCulture();
            if (dbReady)
                return;
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "setup.sh")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            string home = Path.Combine(Path.GetTempPath(), "rms-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            ProcessStartInfo psi = new ProcessStartInfo("bash", "'" + root + "/stubs/setup.sh'");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.EnvironmentVariables["IGSS_HOME"] = home;
            using (Process p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
            Environment.SetEnvironmentVariable("IGSS_HOME", home);
            Environment.SetEnvironmentVariable("IGSS_INI", home + "/igss.ini");
            Environment.SetEnvironmentVariable("ODBCSYSINI", home);
            Environment.SetEnvironmentVariable("ODBCINI", home + "/odbc.ini");
            // the DSN the add-in otherwise reads from the registry
            typeof(Utilities).GetField("m_strConnection", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "dsn=IGSS");
            dbReady = true;
        }

        /// <summary>A saved report template: the add-in's property and the hidden "xml" sheet.</summary>
        public static string SaveTemplate(Excel.Application app, string folder, Action<Excel.Workbook> design)
        {
            Excel.Workbook book = NewTemplate(app);
            ((Excel.Worksheet)book.Worksheets["xml"]).Visible = Excel.XlSheetVisibility.xlSheetVeryHidden;
            ((Office.DocumentProperties)book.CustomDocumentProperties).Add("_AssemblyName", false, Office.MsoDocProperties.msoPropertyTypeString, "RMS", Type.Missing);
            if (design != null)
                design(book);
            string file = folder + "Plant.xls";
            book.SaveAs(file, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, Type.Missing,
                Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            book.Close(false, Type.Missing, Type.Missing);
            return file;
        }

        public static Excel.Workbook Open(Excel.Application app, string file)
        {
            return app.Workbooks.Open(file, Type.Missing, false, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        /// <summary>The control of that name inside root.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>Runs a handler on the add-in's control as the framework would.</summary>
        public static void Raise(object control, string handler, EventArgs e)
        {
            control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(control, new object[] { null, e });
        }

        /// <summary>A field of the add-in's object that the program keeps private.</summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        private static Timer watch;
        private static System.Threading.Thread watchThread;
        private static readonly List<KeyValuePair<Type, Action<Form>>> pending = new List<KeyValuePair<Type, Action<Form>>>();

        /// <summary>Once a dialog of type T is shown (modally), does the user's part in it.</summary>
        public static void WhenShown<T>(Action<T> user) where T : Form
        {
            pending.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), delegate(Form f) { user((T)f); }));
            Watch();
        }

        /// <summary>
        /// Watches the dialogs the add-in shows: the one a test waits for gets the user's part, any
        /// other modal one is noted in Unexpected and closed.
        /// </summary>
        public static void Watch()
        {
            // a timer ticks on the thread that made it, and tests may run on another thread
            if (watch != null && watchThread == System.Threading.Thread.CurrentThread)
                return;
            if (watch != null)
                watch.Dispose();
            watchThread = System.Threading.Thread.CurrentThread;
            watch = new Timer();
            watch.Interval = 50;
            watch.Tick += delegate
            {
                // the last form opened and shown (not one its loading opened in turn)
                Form f = null;
                for (int n = Application.OpenForms.Count - 1; n >= 0 && f == null; n--)
                    if (Application.OpenForms[n].Visible)
                        f = Application.OpenForms[n];
                if (f == null || f.Tag as string == "handled")
                    return;
                int i = pending.FindIndex(p => p.Key.IsInstanceOfType(f));
                if (i >= 0)
                {
                    Action<Form> user = pending[i].Value;
                    pending.RemoveAt(i);
                    f.Tag = "handled";
                    f.BeginInvoke((MethodInvoker)delegate { user(f); });
                }
                else if (f.Modal)
                {
                    // a message or error the job should not show: noted, and closed
                    Unexpected += f.GetType().Name + ": " + Texts(f) + "\n";
                    f.Close();
                }
            };
            watch.Start();
        }

        /// <summary>Dialogs shown that the test did not expect.</summary>
        public static string Unexpected = "";

        private static string Texts(Control c)
        {
            string s = c.Text;
            foreach (Control child in c.Controls)
                s += " " + Texts(child);
            return s;
        }

        /// <summary>Clicks the button with that text inside root.</summary>
        public static void Click(Control root, string text)
        {
            foreach (Control c in root.Controls)
            {
                if (c is Button && c.Text == text)
                {
                    ((Button)c).PerformClick();
                    return;
                }
                Click(c, text);
            }
        }

        /// <summary>A new workbook whose last sheet is the "xml" sheet.</summary>
        public static Excel.Workbook NewTemplate(Excel.Application app)
        {
            Excel.Workbook book = app.Workbooks.Add(Type.Missing);
            Excel.Worksheet xml = (Excel.Worksheet)book.Worksheets.Add(Type.Missing, book.Worksheets[book.Worksheets.Count], Type.Missing, Type.Missing);
            xml.Name = "xml";
            ((Excel.Worksheet)book.Worksheets[1]).Activate();
            return book;
        }
    }
}
