/*
 * Tests the command line in two ways. The relative date syntax is called directly through
 * Validation.GetFormatDate. Program.Main is run whole in a separate mono process through a small
 * harness that prints every message box, and the tests assert on that process's output. The
 * Collection attribute puts this class in one xUnit collection with the other RmsMenu test
 * classes, so they do not run in parallel with each other.
 */
using System;
using System.IO;
using Xunit;

namespace RmsMenu.Tests
{
    /// <summary>
    /// The command line's dates (Validation) and its checks, which Program.Main reports in a message
    /// box titled "Error" and with "RmsMenu Aborted!" on the console.
    /// </summary>
    [Collection("RmsMenu")]
    public class CommandLineTests
    {
        private static DateTime Date(string arg, out string error)
        {
            // GetFormatDate fills error by ref, so clearing it first leaves each call's text its
            // own.
            error = "";
            return Validation.GetFormatDate(arg, ref error);
        }

        [Fact]
        public void RelativeDates_CountFromTodayAtMidnight()
        {
            DateTime today = DateTime.Today;
            string error;
            // A bare day offset counts from today at midnight: "$+2" is midnight two days ahead.
            Assert.Equal(today.AddDays(2), Date("$+2", out error));
            // A day offset, a space, then a full HH:MM:SS time added to that day.
            Assert.Equal(today.AddDays(-1).AddHours(12).AddMinutes(30), Date("$-1 12:30:00", out error));
            // A time with no day offset means today at that time.
            Assert.Equal(today.AddHours(6), Date("$06:00:00", out error));
            // MONTH moves from the first of the current month; in mid-March, "$(MONTH-1) 08:00:00"
            // gives 1 February at 08:00.
            Assert.Equal(new DateTime(today.Year, today.Month, 1).AddMonths(-1).AddHours(8), Date("$(MONTH-1) 08:00:00", out error));
            // YEAR moves from 1 January of the current year.
            Assert.Equal(new DateTime(today.Year, 1, 1).AddYears(1), Date("$(YEAR+1)", out error));
            // The unit name is not case-sensitive, and spaces around the operator are allowed.
            Assert.Equal(today.AddDays(-3), Date("$(date - 3)", out error));
            Assert.Equal("", error);
            // an empty field of the time counts as 0
            Assert.Equal(today.AddDays(1).AddHours(8), Date("$+1 8::", out error));
            Assert.Equal("", error);
        }

        [Fact]
        public void BadDates_AreNamed()
        {
            string error;
            // A letter where the sign should be, and trailing text after the number, give two
            // different messages.
            Date("$x", out error);
            Assert.Equal("Invalid add or subtract value", error);
            Date("$+1x", out error);
            Assert.Equal("Invalid Add/sub value", error);
            // A two-part time with no day offset is not read as a time, so it fails as an offset;
            // after a day offset, the same time fails the HH:MM:SS check.
            Date("$12:30", out error);
            Assert.Equal("Invalid add or subtract value", error);
            Date("$-1 12:30", out error);
            Assert.Equal("Invalid HH:MM:SS format", error);
            // An unknown unit and a missing closing parenthesis both give "Invalid date".
            Date("$(WEEK-1)", out error);
            Assert.Equal("Invalid date", error);
            Date("$(MONTH-1", out error);
            Assert.Equal("Invalid date", error);
            // More than one operator inside the parentheses is refused.
            Date("$(MONTH+1-1)", out error);
            Assert.Equal("Operator error", error);
            // An hour of 25 and fields that are not numbers fail; only the presence of a message
            // is checked here.
            Date("$25:00:00", out error);
            Assert.NotEqual("", error);
            Date("$-1 aa:bb:cc", out error);
            Assert.NotEqual("", error);
            // Text that is not a date and has no $ is named by the missing symbol.
            Date("yesterday", out error);
            Assert.Equal("$ symbol missing for date offset", error);
            // A date written out in the current culture's format is parsed as an absolute date,
            // with no error.
            Assert.Equal(new DateTime(2024, 3, 5, 6, 7, 8), Date(new DateTime(2024, 3, 5, 6, 7, 8).ToString(), out error));
            Assert.Equal("", error);
        }

        /// <summary>
        /// Program.Main in a process of its own, whose command line is args, with every message
        /// box answered and written to the console as "MESSAGE: title: text".
        /// </summary>
        private static string RunMain(params string[] args)
        {
            // Init has to run before RmsHost.Temp is used.
            RmsHost.Init();
            string harness = Path.Combine(RmsHost.Temp, "harness.exe");
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The harness is compiled only once and is reused for as long as its file remains in
            // Temp.
            if (!File.Exists(harness))
            {
                string source = Path.Combine(RmsHost.Temp, "harness.cs");
                // Every 100 ms a WinForms timer looks for an open form whose type name is
                // MessageBoxForm. It prints that form's title and its private msgbox_text field,
                // then closes it so Main can go on. Main is fetched as a static non-public method
                // and invoked with no arguments, so it gets the command line only from the harness
                // process's own arguments.
                File.WriteAllText(source, @"
using System; using System.Reflection; using System.Windows.Forms;
class Harness { [STAThread] static void Main() {
  Timer t = new Timer(); t.Interval = 100;
  t.Tick += delegate { foreach (Form f in Application.OpenForms) if (f.GetType().Name == ""MessageBoxForm"") {
    Console.WriteLine(""MESSAGE: "" + f.Text + "": "" + f.GetType().GetField(""msgbox_text"", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)); f.Close(); break; } };
  t.Start();
  Assembly.LoadFrom(Environment.GetEnvironmentVariable(""RMSMENU_EXE"")).GetType(""RmsMenu.Program"").GetMethod(""Main"", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
} }");
                // The compiler's output becomes the assert message if no harness was built.
                string compiled = RmsHost.Run("mcs", "-r:System.Windows.Forms -out:" + RmsHost.Q(harness) + " " + RmsHost.Q(source));
                Assert.True(File.Exists(harness), compiled);
            }
            // Each argument is added on its own, so an argument such as "-sd$-1 25:00" reaches
            // Main as a single argument.
            string line = RmsHost.Q(harness);
            foreach (string a in args)
                line += " " + RmsHost.Q(a);
            // RMSMENU_EXE tells the harness which assembly to load. XDG_CONFIG_HOME is the folder
            // Mono uses for the application data special folder, so files the program writes there
            // land inside Temp.
            return RmsHost.Run("bash", "-c " + RmsHost.Q("cd " + RmsHost.Q(bin) + " && mono " + line),
                "RMSMENU_EXE=" + Path.Combine(bin, "RmsMenu.exe"), "XDG_CONFIG_HOME=" + RmsHost.Temp + "/appdata");
        }

        [Fact]
        public void Checks_ReportTheFirstFault()
        {
            RmsHost.Init();
            string template = Path.Combine(RmsHost.Temp, "cli template.xls");
            // The template's name has a space in it, so the -ex path must come through the command
            // line in one piece.
            File.Copy(RmsHost.Work + "RMSBOOK.xls", template, true);

            // With only two arguments, the count check fails before any single argument is looked
            // at.
            Assert.Contains("MESSAGE: Error: Argument missing!", RunMain("-sd$-1", "-ex" + template));
            // Six arguments are too many, and that message is in lower case.
            Assert.Contains("MESSAGE: Error: invalid arguments", RunMain("-sd$-1", "-ed$DATE", "-ex" + template, "-h", "-lt", "-k"));
            // A run that fails its checks also prints the abort line.
            string output = RunMain("-ed$+1", "-ex" + template, "-h");
            Assert.Contains("MESSAGE: Error: -sd argument missing", output);
            Assert.Contains("RmsMenu Aborted!", output);
            Assert.Contains("MESSAGE: Error: -ex argument missing", RunMain("-sd$-1", "-ed$+1", "-h"));
            Assert.Contains("MESSAGE: Error: -v or -p or -h only one argument should be entered", RunMain("-sd$-1", "-ex" + template, "-h", "-v"));
            // A bad date is reported as its switch name followed by GetFormatDate's own text.
            Assert.Contains("MESSAGE: Error: -sd :Invalid HH:MM:SS format", RunMain("-sd$-1 25:00", "-ex" + template, "-h"));
            Assert.Contains("MESSAGE: Error: -ed :$ symbol missing for date offset", RunMain("-sd$-1", "-edtomorrow", "-ex" + template));
            // A start a day ahead, with no -ed given, fails the ordering check; the message has
            // two spaces after "Error:".
            Assert.Contains("MESSAGE: Error:  -sd greater or equal than -ed", RunMain("-sd$+1", "-ex" + template, "-p"));
            // The template's existence is checked after the dates pass.
            Assert.Contains("MESSAGE: Error: File doesn't exists: " + template + ".missing", RunMain("-sd$-1", "-ex" + template + ".missing", "-v"));
            // only an unknown fifth argument makes the command line invalid
            Assert.Contains("MESSAGE: Error: Invalid arguments", RunMain("-sd$-1", "-ed$+1", "-ex" + template, "-h", "-x"));
            // None of these runs got as far as writing date.txt.
            Assert.False(File.Exists(RmsHost.ReportDir + "date.txt"));
        }
    }
}
