/*
 * Portal tests for the rules the pages enforce: start page settings and user links from igss.ini,
 * login and session limits, edit rights, value and date validation. They use the same shared
 * Portal fixture as JobTests. Where a test changes shared state, it restores that state in a
 * finally block or by logging its sessions out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace IgssPortal.Tests
{
	/// <summary>The settings, rights and error paths the pages check.</summary>
	[Collection("portal")]
	public class RuleTests
	{
		private readonly Portal portal;

		public RuleTests(Portal portal)
		{
			this.portal = portal;
		}

		[Fact]
		public void StartPageFollowsTheEnableSettingsAndTheUserLinks()
		{
			string ini = Path.Combine(portal.Home, "igss.ini");
			// igss.ini is saved and written back in the finally block, so the changed settings do
			// not reach other tests.
			string saved = File.ReadAllText(ini);
			try
			{
				// The test expects the portal to read these sections on the next login, with no
				// restart. Text_1 has no Link_1, so the user link list stops there and Diagrams
				// (entry 2) is never shown.
				File.AppendAllText(ini, "[IgssPortal]\nEnableReport=0\nEnableBrowse&Configure=0\n" +
					"[IgssPortal\\UserLinks]\nLink_0=ViewMNT.aspx\nText_0=Maintenance\nText_1=No link, so the list ends\nLink_2=ViewDiagram.aspx\nText_2=Diagrams\n");
				Browser b = new Browser(portal).Login("Operator", "oper");
				// EnableReport=0 hides Reports, and EnableBrowse&Configure=0 hides Configure,
				// while Alarms stays.
				Assert.False(b.HasButton("Reports"));
				Assert.True(b.HasButton("Alarms"));
				Assert.False(b.HasButton("Configure"));
				Assert.False(b.HasButton("Diagrams"));
				Assert.EndsWith("/ViewMNT.aspx", b.Click("Maintenance").Address);
				b.Get("Default.aspx").Click("Log out");
			}
			finally
			{
				File.WriteAllText(ini, saved);
			}
		}

		[Fact]
		public void WrongPasswordLeavesTheUserLoggedOut()
		{
			// A wrong password gives no error page. The start page simply stays logged out.
			Browser b = new Browser(portal).Login("Operator", "wrong");
			Assert.True(b.HasButton("Log in"));
			Assert.False(b.HasButton("Log out"));
			Assert.DoesNotContain("( Operator )", b.Text);
		}

		[Fact]
		public void FeatureWithoutLoginAsksForItAndContinuesAfterwards()
		{
			Browser b = new Browser(portal).Get("ViewAlarms.aspx");
			// Without a session the feature page sends the browser to the start page's login form.
			Assert.EndsWith("/default.aspx", b.Address);
			Assert.True(b.HasButton("Cancel"));
			Assert.Contains("Tags", b.Text);

			b.Click("Log in", "EditUser", "Operator", "EditPwd", "oper");
			// After logging in, the browser goes on to a feature page instead of the start page.
			Assert.EndsWith("/SelectTags.aspx", b.Address);
			b.Click("Home").Click("Log out");
		}

		[Fact]
		public void AtMostTwentyUsersAreLoggedInAtOnce()
		{
			List<Browser> sessions = new List<Browser>();
			Browser refused = null;
			// Up to 21 logins are tried. The test needs one refused by then, so the limit must be
			// reached within 21 sessions.
			for (int i = 0; i < 21 && refused == null; i++)
			{
				Browser b = new Browser(portal).Login("Operator", "oper");
				if (b.Text.Contains("Too many users are logged in."))
					refused = b;
				else
					sessions.Add(b);
			}
			Assert.NotNull(refused);

			// Logging one session out frees a slot, so the next login succeeds.
			sessions[0].Click("Log out");
			sessions.RemoveAt(0);
			Browser again = new Browser(portal).Login("Operator", "oper");
			Assert.Contains("( Operator )", again.Text);
			sessions.Add(again);
			// All sessions are logged out so later tests are not refused.
			foreach (Browser b in sessions)
				b.Click("Log out");
		}

		[Fact]
		public void TagValueNeedsTheEditRightAndANumber()
		{
			Browser op = new Browser(portal).Login("Operator", "oper").Click("Tags").Click("By name");
			op.Click("Show", "EditObjName", "PT102").Click("PT102 - High limit");
			Assert.Contains("Value: 4.25", op.Text);
			// Operator can view the value but gets no Edit button.
			Assert.False(op.HasButton("Edit"));
			op.Click("Close").Click("Home").Click("Log out");

			Browser admin = new Browser(portal).Login("Administrator", "admin").Click("Tags").Click("By name");
			admin.Click("Show", "EditObjName", "PT102").Click("PT102 - High limit").Click("Edit");
			// Non-numeric input is rejected with a message and nothing is written.
			admin.Click("OK", "EditValue", "high");
			Assert.Contains("The value must be a number.", admin.Text);
			// The stored high limit is still 4.25 after the rejected edit.
			Assert.Equal(4.25, Convert.ToDouble(portal.Scalar("SELECT VALUE FROM ATOM_ONLINE WHERE ENAME = ? AND ATOM = 1", "PT102")));
			admin.Click("OK").Click("Cancel").Click("Close").Click("Home").Click("Log out");
		}

		[Fact]
		public void HistorianRefusesAnInvalidDate()
		{
			Browser b = new Browser(portal).Login("Operator", "oper").Click("Historian").Click("By name");
			// Month 13 is posted into the start date field and must be rejected.
			b.Click("Show", "EditObjName", "*").Click("OK", "DateTimeStart$EditMonth", "13");
			Assert.Contains("Start : invalid date", b.Text);
			b.Click("OK");
			// After the message, OK leads to a page with the "Until now" button.
			Assert.True(b.HasButton("Until now"));
			b.Click("Cancel").Click("Home").Click("Log out");
		}
	}
}
