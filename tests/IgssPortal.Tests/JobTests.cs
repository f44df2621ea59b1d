/*
 * Drives the portal's pages through a Browser that logs in, clicks buttons by their text, posts
 * form fields given as name and value pairs, and exposes the resulting Text, Html and Address.
 * Each test walks one feature from login to logout. It then checks the outcome on the page or
 * underneath it, through portal.Scalar queries on the online database, the files under portal.Home
 * or the report database. One Portal instance is shared by the "portal" collection, so rows and
 * profile files changed by one test are seen by the next, and quick buttons a test creates are
 * deleted again.
 */
using System;
using System.Data.Odbc;
using System.IO;
using Xunit;

namespace IgssPortal.Tests
{
	/// <summary>One test a job of the portal, each through the pages as a browser uses them.</summary>
	[Collection("portal")]
	public class JobTests
	{
		/// <summary>
		/// The shared portal: its home and application folders, and a Scalar helper that runs a
		/// parameterised query and returns one value.
		/// </summary>
		private readonly Portal portal;

		/// <summary>
		/// xUnit hands the single Portal instance of the "portal" collection to every test class in
		/// it.
		/// </summary>
		public JobTests(Portal portal)
		{
			this.portal = portal;
		}

		[Fact]
		public void LoginShowsTheFeaturesAndLogoutEndsIt()
		{
			// Login and Click return a Browser, which lets the steps chain; the logged-in user's
			// name then shows in parentheses on the page.
			Browser b = new Browser(portal).Login("Operator", "oper");

			Assert.Contains("( Operator )", b.Text);
			// The feature name is the failure message, so a missing button is named in the result.
			foreach (string feature in new string[] { "Tags", "Alarms", "Historian", "Reports", "Manual report entry", "Predefined graphs" })
				Assert.True(b.HasButton(feature), feature);
			Assert.True(b.HasButton("Configure"));

			b.Click("Log out");
			Assert.Contains("You are logged out.", b.Text);
			// After logout the start page offers Log in again, and the following login and logout
			// in the same Browser prove a new session can start.
			Assert.True(b.Click("Home").HasButton("Log in"));
			b.Login("Operator", "oper").Click("Log out");
		}

		[Fact]
		public void ConfigurationAndQuickButtonsAreKeptInTheProfile()
		{
			Browser b = new Browser(portal).Login("Operator", "oper");
			// Two profile settings are posted with OK; reopening Configure must show 3 in the
			// EditConfMaxHistAlm input.
			b.Click("Configure").Click("OK", "EditConfMaxHistAlm", "3", "EditConfMaxHistHours", "12");
			Assert.Contains("name=\"EditConfMaxHistAlm\" value=\"3\"", b.Click("Configure").Html);
			// A non-numeric value is not taken: the configuration page with its Quick buttons
			// button stays, and after reloading Default.aspx the form still shows the stored 3.
			b.Click("OK", "EditConfMaxHistAlm", "many");
			Assert.True(b.HasButton("Quick buttons"), b.Text);
			Assert.Contains("name=\"EditConfMaxHistAlm\" value=\"3\"", b.Get("Default.aspx").Click("Configure").Html);

			b.Click("Quick buttons").Click("New");
			// b.Option turns the visible text of a choice in that select into the value the form
			// posts.
			b.Click("OK", "SelQuickType", b.Option("SelQuickType", "Tag list"), "EditQuickName", "Boilers");
			// Delete selected runs on the new list before anything is added, so the list checked
			// below holds only the tag added next.
			b.Click("Edit tags", "ListConfig", b.Option("ListConfig", "Boilers")).Click("Delete selected");
			b.Click("Add tags");
			// PT102 is added by exact name in area Boiler, and the edit page lists it as "PT102 @
			// Boiler Value".
			b.Click("By name").Click("Add", "ComboArea", b.Option("ComboArea", "Boiler"), "EditObjName", "PT102");
			Assert.Contains("PT102 @ Boiler Value", b.Text);
			b.Click("Done").Click("OK");
			// Closing the editor writes the user's profile as config/portal_Operator.xml under the
			// portal home.
			Assert.True(File.Exists(Path.Combine(portal.Home, "config", "portal_Operator.xml")));

			// The new button appears on the start page and opens a tag list holding PT102 and not
			// TT101.
			b.Click("Boilers");
			Assert.Contains("PT102 - Value", b.Text);
			Assert.DoesNotContain("TT101", b.Text);

			// The button is deleted because the profile is shared with later tests; afterwards the
			// start page no longer shows it.
			b.Click("Home").Click("Configure").Click("Quick buttons");
			b.Click("Delete", "ListConfig", b.Option("ListConfig", "Boilers")).Click("OK");
			Assert.False(b.HasButton("Boilers"));
			b.Click("Log out");
		}

		[Fact]
		public void TagsAreSelectedByNamePatternAndByGroup()
		{
			Browser b = new Browser(portal).Login("Operator", "oper").Click("Tags").Click("By name");
			// Area "*" searches every area; ?T10* needs one character, then T10, then anything, so
			// TT101 and PT102 match, while P101 fails because its second character is 1.
			b.Click("Show", "ComboArea", b.Option("ComboArea", "*"), "EditObjName", "?T10*");
			Assert.Contains("TT101 - Value", b.Text);
			Assert.Contains("PT102 - Value", b.Text);
			Assert.DoesNotContain("P101", b.Text);

			// New selection starts over; showing the group with its list left as it is yields P101
			// and TT101 but not PT102.
			b.Click("New selection").Click("By group").Click("Show group");
			Assert.Contains("P101 - State", b.Text);
			Assert.Contains("TT101 - Value", b.Text);
			Assert.DoesNotContain("PT102", b.Text);
			b.Click("Home").Click("Log out");
		}

		[Fact]
		public void TagsFoundByNameGoIntoTheOwnList()
		{
			Browser b = new Browser(portal).Login("Operator", "oper").Click("Tags").Click("By name");
			// another mode is picked, then the browser goes back to the name form
			string html = b.Html, address = b.Address;
			b.Click("By own list");
			// Restoring Html and Address makes the next Click post the name form from its old
			// page, as after the Back button, although the server last served the own-list page.
			b.Html = html;
			b.Address = address;
			// Add to list with TT* must put TT101 into the user's own list, which then shows it
			// with its area as "TT101 @ Plant".
			b.Click("Add to list", "ComboArea", b.Option("ComboArea", "*"), "EditObjName", "TT*");
			b.Click("By own list");
			Assert.Contains("TT101 @ Plant", b.Text);
			b.Click("Home").Click("Log out");
		}

		[Fact]
		public void QuickButtonByGroupReopensTheGroupsTags()
		{
			Browser b = new Browser(portal).Login("Operator", "oper");
			b.Click("Configure").Click("Quick buttons").Click("New");
			// A Tag list quick button named "Pump group" is created, and its tags come from the
			// Pumps group rather than from names.
			b.Click("OK", "SelQuickType", b.Option("SelQuickType", "Tag list"), "EditQuickName", "Pump group");
			b.Click("Edit tags", "ListConfig", b.Option("ListConfig", "Pump group")).Click("Add tags");
			b.Click("By group").Click("Add", "ComboGrp", b.Option("ComboGrp", "Pumps"));
			b.Click("Done").Click("OK");

			// Opening the button must give the same rows as showing the group directly: P101 and
			// TT101 without PT102.
			b.Click("Pump group");
			Assert.Contains("P101 - State", b.Text);
			Assert.Contains("TT101 - Value", b.Text);
			Assert.DoesNotContain("PT102", b.Text);
			b.Click("Home").Click("Log out");
		}

		[Fact]
		public void TagListShowsTheAlarmsOfItsLastObject()
		{
			Browser b = new Browser(portal).Login("Operator", "oper").Click("Tags").Click("By name");
			// P101, the only (so the last) object listed, has alarm 4 on
			b.Click("Show", "ComboArea", b.Option("ComboArea", "*"), "EditObjName", "P101");
			Assert.Contains("P101 - State", b.Text);
			// After the tag rows comes a row for the active alarm of the last object, labelled
			// with an asterisk instead of an object name.
			Assert.Contains("* - Active alarm", b.Text);
			b.Click("Home").Click("Log out");
		}

		[Fact]
		public void TagListWritesAValueAndAcknowledgesAnAlarm()
		{
			Browser b = new Browser(portal).Login("Administrator", "admin").Click("Tags").Click("By name");
			b.Click("Show", "ComboArea", b.Option("ComboArea", "*"), "EditObjName", "*");
			// A tag row opens its detail page; Edit then OK writes 75.25, which must show on the
			// page and in ATOM_ONLINE atom 2 of TT101.
			b.Click("TT101 - Value").Click("Edit").Click("OK", "EditValue", "75.25");
			Assert.Contains("75.25", b.Text);
			Assert.Equal(75.25, Convert.ToDouble(portal.Scalar("SELECT VALUE FROM ATOM_ONLINE WHERE ENAME = ? AND ATOM = 2", "TT101")));

			// a digital object's commands are those of its SUB_OAN
			b.Click("Close").Click("P101 - Command").Click("Edit");
			// The command is picked by its text in ComboTagCmd; choosing Stop must leave 2 in atom
			// 0 of P101.
			b.Click("OK", "ComboTagCmd", b.Option("ComboTagCmd", "Stop"));
			Assert.Equal(2.0, Convert.ToDouble(portal.Scalar("SELECT VALUE FROM ATOM_ONLINE WHERE ENAME = ? AND ATOM = 0", "P101")));

			// FT103's alarm (93, active) is listed under FT103, before PT102's rows
			b.Click("Close").Click("* - Active alarm");
			// The alarm detail names the area and the object the alarm belongs to.
			Assert.Contains("Boiler", b.Text);
			Assert.Contains("FT103", b.Text);
			b.Click("Acknowledge");
			// IsType<DateTime> fails on a DBNull, so this passes only once ACK_TIME holds a time.
			Assert.IsType<DateTime>(portal.Scalar("SELECT ACK_TIME FROM ALM_ONLINE WHERE ALMNO = 93"));
			b.Click("Home").Click("Log out");
		}

		[Fact]
		public void ActiveAlarmsAndHistorianEvents()
		{
			Browser b = new Browser(portal).Login("Operator", "oper").Click("Alarms");
			Assert.Contains("Pump fault", b.Text);
			// Clicking the object of an alarm row opens that alarm's detail with its text and
			// priority; acknowledging it must fill ACK_TIME of alarm 2.
			b.Click("PT102");
			Assert.Contains("Alarm text: High alarm", b.Text);
			Assert.Contains("Priority: 3", b.Text);
			b.Click("Acknowledge");
			Assert.IsType<DateTime>(portal.Scalar("SELECT ACK_TIME FROM ALM_ONLINE WHERE ALMNO = 2"));

			b.Click("Home").Click("Historian").Click("By name").Click("Show", "EditObjName", "*");
			// The historian query starts two days back with options 0, 1 and 2 chosen in ListOpt.
			DateTime from = DateTime.Now.AddDays(-2);
			b.Click("OK", "ListOpt", "0,1,2", "DateTimeStart$EditYear", from.Year.ToString(),
				"DateTimeStart$EditMonth", from.Month.ToString(), "DateTimeStart$EditDay", from.Day.ToString());
			// Pages are turned until an "Alarm begin" row shows or no Next button is left, so the
			// loop ends even when the event is absent and the assertion then fails.
			for (int page = 0; ; page++)
			{
				if (b.Text.Contains("Alarm begin") || !b.HasButton("Next"))
					break;
				b.Click("Next");
			}
			Assert.Contains("Alarm begin", b.Text);

			// user log-ins: LOG rows named LogUserLogin
			b.Click("Options").Click("OK", "ListOpt", "3", "DateTimeStart$EditYear", from.Year.ToString(),
				"DateTimeStart$EditMonth", from.Month.ToString(), "DateTimeStart$EditDay", from.Day.ToString());
			Assert.Contains("User login", b.Text);
			b.Click("Home").Click("Log out");
		}

		[Fact]
		public void ManualReportEntryReadsAndWritesHourValues()
		{
			Browser b = new Browser(portal).Login("Operator", "oper").Click("Manual report entry");
			b.Click("By report format").Click("Show report format", "ComboRepFmt", b.Option("ComboRepFmt", "Daily plant"));
			DateTime day = DateTime.Now.AddDays(-1);
			b.Click("OK", "ListSelHDM", b.Option("ListSelHDM", "Hour values"), "EditStartLine", "5", "EditEndLine", "5",
				"DateTimeStart$EditYear", day.Year.ToString(), "DateTimeStart$EditMonth", day.Month.ToString(), "DateTimeStart$EditDay", day.Day.ToString());
			Assert.Contains("PT102 (Average)", b.Text);

			// The regex takes the caption of the ListData button that starts with PT102; the
			// caption is HTML-encoded, hence the HtmlDecode calls.
			string row = System.Text.RegularExpressions.Regex.Match(b.Html, "name=\"ListData\" value=\"\\d+\">(PT102[^<]*)</button>").Groups[1].Value;
			// The hour is looked up in UTC, so local 05:00 becomes 04:00 where the local offset is
			// +1.
			DateTime at = new DateTime(day.Year, day.Month, day.Day, 5, 0, 0).ToUniversalTime();
			// The query reads the report database under report through ODBC; ReportIx 2 is PT102
			// at Boiler, as in the worker's rule tests.
			using (OdbcConnection con = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb)};DBQ=" + Path.Combine(portal.Home, "report", "genhdm.MDB")))
			using (OdbcCommand cmd = new OdbcCommand("SELECT Value FROM HourValues WHERE ReportIx = 2 AND DateTime = ?", con))
			{
				con.Open();
				cmd.Parameters.AddWithValue("?", at);
				// the row shows the stored value
				Assert.EndsWith(": " + Convert.ToDouble(cmd.ExecuteScalar()), System.Web.HttpUtility.HtmlDecode(row));
				// Clicking the decoded caption opens the line; Save with 42.5 must change the
				// stored value, read again by the same command.
				b.Click(System.Web.HttpUtility.HtmlDecode(row)).Click("Save", "EditValue", "42.5");
				Assert.Equal(42.5, Convert.ToDouble(cmd.ExecuteScalar()));
			}
			b.Click("Home").Click("Log out");
		}

		[Fact]
		public void ReportAndGraphAreShownAndFailuresGoToTheErrorPage()
		{
			Browser b = new Browser(portal).Login("Operator", "oper").Click("Reports");
			b.Click("Show report", "ComboRepFmt", b.Option("ComboRepFmt", "Daily plant"));
			// The report is written as ReportOutput/Operator.html, named after the user, and the
			// browser ends up at that address.
			Assert.EndsWith("/ReportOutput/Operator.html", b.Address);
			Assert.Contains("TT101", b.Text);

			b.Get("Default.aspx").Click("Predefined graphs").Click("By name").Click("Show", "EditObjNameGraph", "*");
			b.Click("Trend1").Click("Show graph", "PeriodList", b.Option("PeriodList", "Hours"), "TextBox1", "2");
			// The graph picture's src is a ReportOutput path that starts with the user name and
			// ends in .jpg; it is resolved against the application folder.
			string picture = System.Text.RegularExpressions.Regex.Match(b.Html, "<img src=\"(ReportOutput/Operator[^\"]*\\.jpg)\"").Groups[1].Value;
			Assert.True(File.Exists(Path.Combine(portal.AppDir, picture)), b.Text);

			// without the graph program the worker's call fails
			string def = Path.Combine(portal.Home, "work", "def.exe");
			// Renaming def.exe makes the graph call fail; the finally block renames it back even
			// when an assertion throws, so later tests on the shared portal still find it.
			File.Move(def, def + ".off");
			try
			{
				b.Click("Update");
				// The failure lands on ErrMsg.aspx with a message that names the worker call.
				Assert.EndsWith("/ErrMsg.aspx", b.Address);
				Assert.Contains("The portal's utility server did not answer.", b.Text);
				Assert.Contains("launchGraph:", b.Text);
			}
			finally
			{
				File.Move(def + ".off", def);
			}
			// The session outlives the error: the start page still offers Log out.
			Assert.True(b.Click("Home").HasButton("Log out"));
			b.Click("Log out");
		}
	}
}
