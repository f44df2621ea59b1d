using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Web.UI.MobileControls;

namespace IgssPortal
{
	/// <summary>
	///		Summary description for Errmsg.
	/// </summary>
	public class ErrMsg : MobilePage
	{
		protected System.Web.UI.MobileControls.Label LblErrHead;
		protected System.Web.UI.MobileControls.Label LblErrMsg1;
		protected System.Web.UI.MobileControls.Label LblErrMsg2;
		protected System.Web.UI.MobileControls.Command ButErrHome;
		protected System.Web.UI.MobileControls.Form Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			ResourceManager rm = new ResourceManager("IgssPortal.LangResource", typeof(IgssPortalDefault).Module.Assembly);  
			// Set user culture for language-specific resource manager
			Utilities.setCulture(Request);

			LblErrHead.Text = rm.GetString("IDS_ERRMSGHEAD");
			// reportError fills both session values before it redirects here; it stores an empty
			// string for a null argument, so ErrMsg2 is not null on that path.
			LblErrMsg1.Text = (String)Session["ErrMsg1"];
			String s2 = (String)Session["ErrMsg2"];
			// Line breaks in the detail text become spaces so the label shows it on one line;
			// "a\r\nb" becomes "a  b".
			s2 = s2.Replace('\n',' ');
			s2 = s2.Replace('\r',' ');
			LblErrMsg2.Text = s2;
			ButErrHome.SoftkeyLabel = ButErrHome.Text = rm.GetString("IDS_BUTERRMSGHOME");
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.ButErrHome.Click += new System.EventHandler(this.ButErrHome_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ButErrHome_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage("default.aspx");
		}

		/// <summary>
		/// Stores a localized message for errID and free-form detail in the session, then sends the
		/// caller to the error page. A null argument is stored as an empty string.
		/// </summary>
		public static void reportError(MobilePage caller, String errID, String suppInfo)
		{
			// User related error
			ResourceManager rm = new ResourceManager("IgssPortal.LangResource", typeof(IgssPortalDefault).Module.Assembly);  
			// Set user culture for language-specific resource manager
			Utilities.setCulture(caller.Request);

			if ( errID != null )
			{
				String s1 = rm.GetString(errID);
				caller.Session["ErrMsg1"] = s1;
			}
			else
				caller.Session["ErrMsg1"] = "";

			if ( suppInfo != null )
				caller.Session["ErrMsg2"] = suppInfo;
			else
				caller.Session["ErrMsg2"] = "";

			// Must come after both session values are set, because the error page reads them on
			// load.
			caller.RedirectToMobilePage("ErrMsg.aspx");
		}
	}
}
