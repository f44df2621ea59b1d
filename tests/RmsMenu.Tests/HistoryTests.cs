using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace RmsMenu.Tests
{
    /// <summary>
    /// The recent reports in RmsConfigure.xml, as ReportType keeps them and the control panel
    /// shows them.
    /// </summary>
    [Collection("RmsMenu")]
    public class HistoryTests
    {
        [Fact]
        public void History_NewestFirstWithoutRepeats_LongPathsShortened()
        {
            RmsHost.Init();
            string file = RmsHost.ReportDir + "RmsConfigure.xml";
            File.Delete(file);
            foreach (string entry in new[] { "/r/one", "/r/two", "/r/three", "/r/two", "/r/four" })
                ReportType.m_UpdateHistory("UserDefinedReport", entry);
            ReportType.m_UpdateHistory("StandardReport", "Periodical_Report Monthly");
            string longPath = @"C:\Documents and Settings\operator\Application Data\plant reports\boiler house\weekly\Boiler pressures of the week";
            ReportType.m_UpdateHistory("StandardReport", longPath);

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Assert.Equal("/r/four", doc.SelectSingleNode("/RmsConfigure/UserDefinedReport/History1").InnerText);
            Assert.Equal("/r/two", doc.SelectSingleNode("/RmsConfigure/UserDefinedReport/History2").InnerText);
            Assert.Equal("/r/three", doc.SelectSingleNode("/RmsConfigure/UserDefinedReport/History3").InnerText);
            Assert.Equal("Periodical_Report Monthly", doc.SelectSingleNode("/RmsConfigure/StandardReport/History2").InnerText);
            Assert.Equal("", doc.SelectSingleNode("/RmsConfigure/StandardReport/History3").InnerText);
            Assert.NotNull(doc.SelectSingleNode("/RmsConfigure/DefaultLocation"));

            ReportType.m_UpdateHistory("UserDefinedReport", longPath);
            RMS_ControlPanel panel = new RMS_ControlPanel();
            panel.Show();
            try
            {
                // user-defined paths over 80 characters keep their root and last two parts
                Assert.Equal(@"     C:\...weekly\Boiler pressures of the week", RmsHost.Field<LinkLabel>(panel, "history1").Text);
                Assert.Equal("     /r/four", RmsHost.Field<LinkLabel>(panel, "history2").Text);
                // standard entries are shown in full
                Assert.Equal("     " + longPath, RmsHost.Field<LinkLabel>(panel, "StdHistory1").Text);
                Assert.Equal("     StandardReport3", RmsHost.Field<LinkLabel>(panel, "StdHistory3").Text);
            }
            finally
            {
                panel.Close();
                File.Delete(file);
            }
        }
    }
}
