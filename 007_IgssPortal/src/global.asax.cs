using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;

namespace IgssPortal
{
	/// <summary>
	///		Summary description for Global.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		public Global()
		{
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{
			// Count of logged-in portal users, shared by all sessions; Session_End lowers it.
			Application["UserCount"] = 0;
			// The channel to the worker, with its formatter, is set in web.config.
			System.Runtime.Remoting.RemotingConfiguration.Configure(HttpRuntime.AppDomainAppPath + "web.config", false);
		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{
			// These keys are seeded here so that pages casting them on a fresh session find a
			// known default rather than a missing entry.
			Session.Add("DefaultCommand",DEFAULTCOMMAND.NONE);	// give the command to run when Login button is pressed
			Session.Add("DefaultCommandArgs","");				// arguments for the command
			Session.Add("LoggedIn",false);	
			Session.Add("UserName","");
			Session.Add("HeaderText","");
			Session.Add("Profile","");

			Session.Add("PendingQuick",null);					// Alarm summary request that will be done before rest of the
																// normal log in procedure.

			Session.Add("TagArea","");	// used for passing args from alarm detail to 
			Session.Add("TagEname","");	// tag operation page
			Session.Add("OAN","");

			// -1 means no report format has been chosen yet.
			Session.Add("RepFmt",-1);

			Session.Add("SelTagList",null);						// selected tags from trend summary
			Session.Add("OpenBy",OPENBY.NAME);					// Report summary list open by area,time or name

			Session.Add("UserList", new ArrayList());			// collection/log Report users // UserList[1] = users list  // UserList[2] = users level

			Session.Add("DestinationPage",null);				// default page to go from Error Message page

			Session.Add("QuickPreList",null);					// Pre Quick list from dropDownlist 

			Session.Add("StartedFromOptions", false);
			Session.Add("StartTime", null);
			Session.Add("EndTime", null);

			Session.Add("SelLOG",true);							// Event Report dmy selections
			Session.Add("SelALM",true);
			Session.Add("SelBCL",true);
			Session.Add("SelUsr",true);

			Session.Add("EndNow",null);							// Generated Report end time

			// Report.aspx
			//-------------
			// Event Log Report type
			Session.Add("ReportTypeOpenBy",REPTYPE.DMY);

			// Function Report mode ---> 
			Session.Add("AstReportMode",ASTMODE.DAY);

			// HDM.aspx (Trend History data)
			//---------------------------
			Session.Add("ItemCount",1); // Number of items in the dropdown list
			// 0 is the default data type selection until a button on the trend history page
			// changes it.
			Session.Add("HDMdataType",0); // which buttom is pressed
			Session.Add("HDMsortOrder",0); // 0 - asc, 1 - desc
			Session.Add("SelRepIx",0);
			Session.Add("SelRepTime",DateTime.Now);

			// For error message page
			// ---------------------
			Session.Add("ErrMsg1","");
			Session.Add("ErrMsg2","");

			Session.Add("Counter",1);
		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{
		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{
		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{
		}

		protected void Application_Error(Object sender, EventArgs e)
		{
		}

		protected void Session_End(Object sender, EventArgs e)
		{
			int UserCount = (int)Application["UserCount"];
			bool LoggedIN = (bool)Session["LoggedIN"];
			String UserName = (String)Session["UserName"];
			// Lowers the count only for a logged-in session with a non-empty user name, and only
			// while the count is above zero, so it never goes below zero here.
			if (LoggedIN && UserName.Length > 0 && UserCount > 0)
			{
				--UserCount;
				Application["UserCount"] = UserCount;
			}
		}

		protected void Application_End(Object sender, EventArgs e)
		{
		}
			
		#region Web Form Designer generated code
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
