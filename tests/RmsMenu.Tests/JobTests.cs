/*
 * Drives the menu's WinForms windows inside the test process. A test builds a form, shows it and
 * pumps messages with Application.DoEvents, then clicks buttons or calls private handlers and
 * reads private fields through RmsHost. Modal dialogs that a click opens are answered inside
 * RmsHost.WithDialogs, whose collected messages become assert texts. The results are checked in
 * the workbook XML that RmsHost.Workbook returns, in files in the report folder and in
 * RmsConfigure.xml. BuildStandardTemplate is also called from LayoutTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace RmsMenu.Tests
{
    /// <summary>
    /// The menu's jobs as the program joins them: the control panel, the Designer wizard, the
    /// Standard and ReportType dialogs and the report add-in in the stand-in Excel.
    /// </summary>
    [Collection("RmsMenu")]
    public class JobTests
    {
        /// <summary>The control panel, loaded (which also loads the menu's texts).</summary>
        private static RMS_ControlPanel Panel()
        {
            // Init has to run before any form is built.
            RmsHost.Init();
            RMS_ControlPanel panel = new RMS_ControlPanel();
            // Showing the form and pumping messages lets its load code run before the test goes
            // on.
            panel.Show();
            Application.DoEvents();
            return panel;
        }

        /// <summary>
        /// A template built from the standard format "Periodical_Report" through the Designer
        /// wizard: format and period, sections (one moved out and back with the four buttons),
        /// layout, output folder and name; Finish builds it from RMSBOOK.xls and reopens it.
        /// </summary>
        internal static string BuildStandardTemplate(string name, bool columnar, bool daily = false)
        {
            // The panel is opened only so its load puts the menu texts in place for the Designer,
            // and it is closed straight away.
            RMS_ControlPanel panel = Panel();
            panel.Close();
            string folder = Path.Combine(RmsHost.Temp, "templates");
            Directory.CreateDirectory(folder);
            // The mode string picks the wizard's path that starts from a standard format.
            Designer designer = new Designer("UsingStandardReport");
            designer.Show();
            Application.DoEvents();
            designer.ObjStdPage1.ReportNames.SelectedItem = "Periodical_Report";
            // Weekly and Daily are set opposite to each other, so only one period is chosen.
            designer.ObjStdPage1.Weekly.Checked = !daily;
            designer.ObjStdPage1.Daily.Checked = daily;
            // The same "Next >" button moves through every page, so it is found once by its text.
            Button next = RmsHost.FindButton(designer, "Next >");
            next.PerformClick();
            Assert.Equal(new[] { "Temperatures", "Boiler" }, designer.ObjStdPage2.SectionsInReport.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The handlers are called by name with a null sender. Moving "Boiler" out leaves one
            // section, and the group move brings it back, giving two.
            designer.ObjStdPage2.SectionsInReport.Items[1].Selected = true;
            RmsHost.Invoke(designer.ObjStdPage2, "ShiftLeft_Click", null, EventArgs.Empty);
            Assert.Equal(1, designer.ObjStdPage2.SectionsInReport.Items.Count);
            designer.ObjStdPage2.AvailableSections.Items[0].Selected = true;
            RmsHost.Invoke(designer.ObjStdPage2, "GroupShiftRt_Click", null, EventArgs.Empty);
            Assert.Equal(2, designer.ObjStdPage2.SectionsInReport.Items.Count);
            next.PerformClick();
            designer.ObjStdPage3.Columnar.Checked = columnar;
            designer.ObjStdPage3.Tabular.Checked = !columnar;
            next.PerformClick();
            // ObjOutput1 is reached through the Designer type, not through this instance.
            Designer.ObjOutput1.FileName.Text = name;
            Designer.ObjOutput1.FileLocation.Text = folder;
            RmsHost.WithDialogs(() => RmsHost.FindButton(designer, "Finish").PerformClick());
            // The wizard is disposed only if Finish went through and closed it.
            Assert.True(designer.IsDisposed);
            // The returned path is the folder plus the name with ".xls" added.
            return Path.Combine(folder, name + ".xls");
        }

        [Fact]
        public void ControlPanel_OpensWithRecentReports()
        {
            RmsHost.Init();
            // A backslash path of more than 80 characters, used for the shortening rule.
            string longPath = @"C:\Documents and Settings\operator\Application Data\plant reports\boiler house\weekly\Boiler pressures of the week";
            // The file is written before the panel loads, so the load reads these entries.
            File.WriteAllText(RmsHost.ReportDir + "RmsConfigure.xml", "<RmsConfigure><UserDefinedReport><History1>" + longPath + "</History1>"
                + "<History2>/plant/reports/Boiler week</History2><History3></History3></UserDefinedReport><StandardReport><History1>" + longPath + "</History1>"
                + "<History2></History2><History3></History3></StandardReport><DefaultLocation></DefaultLocation></RmsConfigure>");
            RMS_ControlPanel panel = Panel();
            try
            {
                Assert.True(panel.Visible);
                // user-defined paths over 80 characters keep their root and last two parts
                Assert.Equal(@"     C:\...weekly\Boiler pressures of the week", RmsHost.Field<LinkLabel>(panel, "history1").Text);
                Assert.Equal("     /plant/reports/Boiler week", RmsHost.Field<LinkLabel>(panel, "history2").Text);
                // An empty History3 shows the placeholder "UserDefinedReport3"; every link text
                // starts with five spaces.
                Assert.Equal("     UserDefinedReport3", RmsHost.Field<LinkLabel>(panel, "history3").Text);
                // standard entries are shown in full
                Assert.Equal("     " + longPath, RmsHost.Field<LinkLabel>(panel, "StdHistory1").Text);
            }
            finally
            {
                panel.Close();
                // The file is deleted so later tests start with no history.
                File.Delete(RmsHost.ReportDir + "RmsConfigure.xml");
            }
        }

        [Fact]
        public void Designer_BuildsTemplateFromStandardFormat()
        {
            string path = BuildStandardTemplate("Boiler week", false);
            XmlDocument book = RmsHost.Workbook(path);
            Assert.Equal("RMS", book.SelectSingleNode("/workbook/property[@name='_AssemblyName']").InnerText);
            Assert.NotNull(book.SelectSingleNode("/workbook/sheet[@name='xml']"));
            // The s attribute of every cell on the first sheet is joined with "|", so one Contains
            // can check for a section or element name anywhere.
            string cells = string.Join("|", book.SelectNodes("/workbook/sheet[1]/cell/@s").Cast<XmlNode>().Select(n => n.Value));
            Assert.Contains("Temperatures", cells);
            Assert.Contains("Boiler pressure", cells);
        }

        [Fact]
        public void UserDefinedReport_RunsFromRecentLinkAsHtml()
        {
            string template = BuildStandardTemplate("Html run", false);
            // The recent-reports entry is the template path without its four-character ".xls"
            // ending.
            string recent = template.Substring(0, template.Length - 4);
            ReportType.m_UpdateHistory("UserDefinedReport", recent);
            RMS_ControlPanel panel = Panel();
            try
            {
                // Clicking the first recent link opens the ReportType dialog, where the callback
                // picks HTML output and runs the report.
                string messages = string.Join("\n", RmsHost.WithDialogs(() => RmsHost.Invoke(panel, "history1_LinkClicked", null, null), f =>
                {
                    ((ReportType)f).HtmlReport.Checked = true;
                    ((ReportType)f).Run.PerformClick();
                }));
                // The link sets the current report path and clears the standard-report flag, and
                // this run writes no date.txt.
                Assert.Equal(recent, RMS_ControlPanel.strFilePath);
                Assert.False(ReportType.bStandardReport);
                Assert.False(File.Exists(RmsHost.ReportDir + "date.txt"));
                string html = RmsHost.ReportDir + "Sheet1.htm";
                Assert.True(File.Exists(html), messages);
                // The HTML holds a row for the element: description, name, reduction and unit,
                // followed by its value cell.
                Assert.Contains("<td>Boiler pressure</td><td>PT102</td><td>Average</td><td>bar</td><td>", File.ReadAllText(html));
                XmlDocument config = new XmlDocument();
                config.Load(RmsHost.ReportDir + "RmsConfigure.xml");
                // After the run, the same path is still the first user-defined history entry.
                Assert.Equal(recent, config.SelectSingleNode("/RmsConfigure/UserDefinedReport/History1").InnerText);
            }
            finally
            {
                panel.Close();
            }
        }

        [Fact]
        public void StandardReport_RunsThroughStandardAndShowsWorkbook()
        {
            RMS_ControlPanel panel = Panel();
            try
            {
                // The static flag is set before Standard is built, and the run through ReportType
                // is taken as a standard report.
                ReportType.bStandardReport = true;
                Standard standard = new Standard();
                standard.Show();
                Application.DoEvents();
                standard.ObjDesigner.ObjStdPage1.ReportNames.SelectedItem = "Periodical_Report";
                string messages = string.Join("\n", RmsHost.WithDialogs(() => standard.OK.PerformClick(), f =>
                {
                    ((ReportType)f).ShowReport.Checked = true;
                    ((ReportType)f).Run.PerformClick();
                }));
                Assert.True(standard.IsDisposed, messages);
                // No period is picked here, and the report path comes out as the format name
                // followed by "Daily".
                Assert.Equal("Periodical_Report Daily", RMS_ControlPanel.strFilePath);
                Assert.True(File.Exists(RmsHost.ReportDir + "Periodical_Report Daily.xls"));
                // The dated copy's name ends with the start date, yesterday, as yyyyMMdd.
                string start = DateTime.Today.AddDays(-1).ToString("yyyyMMdd");
                Assert.True(File.Exists(RmsHost.ReportDir + "Periodical_Report Daily_" + start + ".xls"));
            }
            finally
            {
                panel.Close();
            }
        }

        [Fact]
        public void ErrorDialog_ShowsDetailsAndWritesLog()
        {
            RmsHost.Init();
            Exception ex;
            // The exception is thrown and caught so that it carries a stack trace naming this test
            // method, which the details text is checked for.
            try
            {
                throw new InvalidOperationException("broken template");
            }
            catch (Exception e)
            {
                ex = e;
            }
            // The static message is set before the dialog is built, and it appears in the log as
            // UserDefinedError.
            ErrorExceptionDetails.strUserDefinedMessage = "File Handling Problem";
            ErrorExceptionDetails dlg = new ErrorExceptionDetails(ex);
            dlg.Show();
            Application.DoEvents();
            TextBox details = RmsHost.Field<TextBox>(dlg, "ExceptionDetails");
            // The details box stays hidden until ErrorBtn is clicked.
            Assert.False(details.Visible);
            RmsHost.Field<Button>(dlg, "ErrorBtn").PerformClick();
            Assert.True(details.Visible);
            Assert.Contains("ErrorDialog_ShowsDetailsAndWritesLog", details.Text);
            dlg.Close();
            // Single requires exactly one log file in the report folder, and the last Error entry
            // in it is this one.
            string log = Directory.GetFiles(RmsHost.ReportDir, "*Exception.log.xml").Single();
            XmlDocument doc = new XmlDocument();
            doc.Load(log);
            XmlNode entry = doc.SelectNodes("/ErrorLog/Error").Cast<XmlNode>().Last();
            Assert.Equal("broken template", entry.Attributes["Message"].Value);
            Assert.Equal("File Handling Problem", entry.SelectSingleNode("ExceptionDetails/UserDefinedError").InnerText);
        }

        [Fact]
        public void Designer_BuildsTemplateFromExistingTemplate()
        {
            string source = BuildStandardTemplate("Existing source", false);
            // This mode starts from an existing template, so one Next leads to the output page.
            Designer designer = new Designer("UsingUserDefinedReport");
            designer.Show();
            Application.DoEvents();
            designer.ObjInput1.InputFile.Text = source;
            RmsHost.FindButton(designer, "Next >").PerformClick();
            Designer.ObjOutput1.FileName.Text = "From existing";
            Designer.ObjOutput1.FileLocation.Text = Path.GetDirectoryName(source);
            string messages = string.Join("\n", RmsHost.WithDialogs(() => RmsHost.FindButton(designer, "Finish").PerformClick()));
            string copy = Path.Combine(Path.GetDirectoryName(source), "From existing.xls");
            Assert.True(File.Exists(copy), messages);
            XmlDocument book = RmsHost.Workbook(copy);
            // The source's tabular layout comes through into the copy: row 6, column 1 still holds
            // the first element's description.
            Assert.Equal("Supply temperature", RmsHost.Cell(book, "Sheet1", 6, 1));
            Assert.NotNull(book.SelectSingleNode("/workbook/property[@name='_AssemblyLocation']"));
        }

        [Fact]
        public void CreateNewRepDesign_MakesEmptyTemplate()
        {
            RmsHost.Init();
            string folder = Path.Combine(RmsHost.Temp, "new");
            Directory.CreateDirectory(folder);
            CreateNewRepDesign dlg = new CreateNewRepDesign();
            dlg.Show();
            dlg.ObjOutput.FileName.Text = "Empty";
            dlg.ObjOutput.FileLocation.Text = folder;
            string messages = string.Join("\n", RmsHost.WithDialogs(() => dlg.OK.PerformClick()));
            XmlDocument book = RmsHost.Workbook(Path.Combine(folder, "Empty.xls"));
            // The assert message carries any dialog texts if OK did not close the dialog.
            Assert.True(dlg.IsDisposed, messages);
            Assert.Equal("RMS", book.SelectSingleNode("/workbook/property[@name='_AssemblyName']").InnerText);
            // The xml sheet's visible attribute is "2".
            Assert.Equal("2", ((XmlElement)book.SelectSingleNode("/workbook/sheet[@name='xml']")).GetAttribute("visible"));
        }

        [Fact]
        public void HelpLinks_OpenTheirTopicsInTheHelpFile()
        {
            RMS_ControlPanel panel = Panel();
            string viewer = Path.Combine(RmsHost.Temp, "viewer.sh");
            string shown = Path.Combine(RmsHost.Temp, "viewer.out");
            // A small script that appends all its arguments to viewer.out and is then made
            // executable, so each help request leaves one line.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" >> " + RmsHost.Q(shown) + "\n");
            RmsHost.Run("chmod", "+x " + RmsHost.Q(viewer));
            // Mono's help viewer (chmsee unless this names another)
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                RmsHost.Invoke(panel, "RunningIGSS_LinkClicked", null, null);
                RmsHost.Invoke(panel, "DesigningIGSS_LinkClicked", null, null);
                // The viewer runs in another process, so the test polls for up to 50 × 100 ms = 5
                // s until both lines are there.
                for (int i = 0; i < 50 && (!File.Exists(shown) || File.ReadAllLines(shown).Length < 2); i++)
                    System.Threading.Thread.Sleep(100);
                string[] lines = File.ReadAllLines(shown);
                // Each link opens RMS.chm at its own topic, written as "RMS.chm::/topic".
                Assert.Contains(lines, l => l.EndsWith("RMS.chm::/" + Defines.HELP_RUN_IGSS_RMSREPORT));
                Assert.Contains(lines, l => l.EndsWith("RMS.chm::/" + Defines.HELP_DESIGN_IGSS_RMSREPORT));
            }
            finally
            {
                // The variable is cleared so later tests in this process do not use the script.
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
                panel.Close();
            }
        }

        [Fact]
        public void CommandLine_RunsReportFromStartScript()
        {
            string template = BuildStandardTemplate("Cli week", false);
            string home = Path.Combine(RmsHost.Temp, "cli");
            // the README's start command, in a home and IGSS_HOME of its own
            string output = RmsHost.Run("bash", RmsHost.Q(RmsHost.Root + "/011_RmsMenu/start.sh") + " '-sd$-1 06:00:00' '-ed$(DATE)' " + RmsHost.Q("-ex" + template) + " -h -ut",
                "HOME=" + home, "IGSS_HOME=" + home + "/igss");
            Assert.Contains("Report generated successfully!", output);
            // The report is written under the appdata folder of the home given on the command
            // line.
            string html = home + "/igss/appdata/zenriza/igss32/v8.0/rms/Sheet1.htm";
            Assert.True(File.Exists(html), output);
            string text = File.ReadAllText(html);
            Assert.Contains("Supply temperature", text);
            // The element's row shows its name, reduction and unit, then 1 as its value.
            Assert.Contains("<td>TT101</td><td>Average</td><td>degC</td><td>1</td>", text);
        }
    }
}
