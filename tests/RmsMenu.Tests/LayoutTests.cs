using System.Xml;
using Xunit;

namespace RmsMenu.Tests
{
    /// <summary>
    /// The standard template's two layouts as the Designer writes them into RMSBOOK.xls: the
    /// overview (tabular) one with a row per element under its section, and the detail (columnar)
    /// one with a column per element and a row per time slot of the period.
    /// </summary>
    [Collection("RmsMenu")]
    public class LayoutTests
    {
        [Fact]
        public void Tabular_RowPerElementUnderItsSection()
        {
            XmlDocument book = RmsHost.Workbook(JobTests.BuildStandardTemplate("Tabular week", false));
            Assert.Equal("Weekly Report", RmsHost.Cell(book, "Sheet1", 1, 3));
            Assert.Equal("Description", RmsHost.Cell(book, "Sheet1", 4, 1));
            Assert.Equal("Temperatures", RmsHost.Cell(book, "Sheet1", 5, 1));
            Assert.Equal("Supply temperature", RmsHost.Cell(book, "Sheet1", 6, 1));
            Assert.Equal("TT101", RmsHost.Cell(book, "Sheet1", 6, 2));
            Assert.Equal("Average", RmsHost.Cell(book, "Sheet1", 6, 3));
            Assert.Equal("Boiler", RmsHost.Cell(book, "Sheet1", 7, 1));
            Assert.Equal("FT103", RmsHost.Cell(book, "Sheet1", 9, 2));
            Assert.Equal("Sum", RmsHost.Cell(book, "Sheet1", 9, 3));
            // the report's period and its objects are marked for the add-in
            Assert.Equal("Period:", RmsHost.Cell(book, "Sheet1", 3, 1));
            Assert.StartsWith("NonIGSS@Report start time", Comment(book, 3, 2));
            Assert.StartsWith("NonIGSS@Report stop time", Comment(book, 3, 3));
            Assert.StartsWith("Object:TT101\nPeriod:all\nReduction:Count\n", Comment(book, 6, 5));
            Assert.Contains("Reduction:Var", Comment(book, 9, 8));
        }

        private static string Comment(XmlDocument book, int r, int c)
        {
            return book.SelectSingleNode("/workbook/sheet[@name='Sheet1']/cell[@r='" + r + "' and @c='" + c + "']/comment").InnerText;
        }

        [Fact]
        public void Columnar_ColumnPerElementAndRowPerHour()
        {
            XmlDocument book = RmsHost.Workbook(JobTests.BuildStandardTemplate("Columnar day", true, true));
            Assert.Equal("Daily Report", RmsHost.Cell(book, "Sheet1", 1, 5));
            Assert.Equal(new[] { "TT101", "PT102", "FT103" }, new[] { RmsHost.Cell(book, "Sheet1", 5, 2), RmsHost.Cell(book, "Sheet1", 5, 3), RmsHost.Cell(book, "Sheet1", 5, 4) });
            Assert.Equal("Boiler", RmsHost.Cell(book, "Sheet1", 6, 3));
            Assert.Equal("Sum", RmsHost.Cell(book, "Sheet1", 7, 4));
            Assert.Equal("Hour", RmsHost.Cell(book, "Sheet1", 8, 1));
            // the first of the 24 hour rows carries the period the add-in fills the column by
            Assert.Equal("Daily", Comment(book, 9, 1));
            Assert.Equal("Total", RmsHost.Cell(book, "Sheet1", 33, 1));
            Assert.StartsWith("Object:FT103", Comment(book, 33, 4));
        }

        [Fact]
        public void Columnar_ABlockOfMoreThanEightElementsGetsItsTitle()
        {
            RmsHost.Init();
            // seven more elements in the last section: its last two begin a second block
            string mdb = RmsHost.Q(RmsHost.IgssHome + "/config/Plant.MDB");
            RmsHost.Run("bash", "-c " + RmsHost.Q("sqlite3 " + mdb + " \"INSERT INTO ReportElements SELECT 6, 'Plant', 'TT101', 0, 1, 1, 'Supply temperature', 'degC', 1 FROM (VALUES (1), (2), (3), (4), (5), (6), (7))\""));
            try
            {
                XmlDocument book = RmsHost.Workbook(JobTests.BuildStandardTemplate("Columnar blocks", true, true));
                Assert.Equal("TT101", RmsHost.Cell(book, "Sheet1", 41, 2));
                Assert.Equal("Daily Report", RmsHost.Cell(book, "Sheet1", 37, 5));
            }
            finally
            {
                RmsHost.Run("bash", "-c " + RmsHost.Q("sqlite3 " + mdb + " \"DELETE FROM ReportElements WHERE SectionID = 6 AND ElemName = 'TT101'\""));
            }
        }
    }
}
