using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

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
