/*
 * Mobile page that checks the session login flag and offers a button back to the start page.
 * Page_Load loads the localized resources and sets the culture from the request. If the session is
 * not logged in, it stores a login command with the tags text as its argument and redirects to
 * default.aspx.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.MobileControls;
using System.Resources;
using IgssPortal;

namespace IgssPortal {
  public class ViewMNT : MobilePage {
    protected System.Resources.ResourceManager LocRM;
    protected System.Web.UI.MobileControls.Label Label1;
    protected System.Web.UI.MobileControls.Command ButHome;
    protected System.Web.UI.MobileControls.Label Label2;
    protected System.Web.UI.MobileControls.Form Form1;

    private void Page_Load(object sender, System.EventArgs e) {
      LocRM = new System.Resources.ResourceManager("IgssPortal.LangResource", typeof(IgssPortalDefault).Module.Assembly);
      Utilities.setCulture(Request);
      // The session must already hold a boolean under "LoggedIn"; the cast throws otherwise.
      bool LoggedIn = (bool)Session["LoggedIn"];
      if (!LoggedIn) {
        Session["DefaultCommand"] = DEFAULTCOMMAND.LOGIN;
        Session["DefaultCommandArgs"] = LocRM.GetString("IDS_TAGS");
        RedirectToMobilePage("default.aspx");
      }
    }

    override protected void OnInit(EventArgs e) {
      //
      // CODEGEN: This call is required by the ASP.NET Mobile Web Form Designer.
      //
      InitializeComponent();
      // Handlers are wired before the base call so the Load handler is in place when the Load
      // event is raised.
      base.OnInit(e);
    }
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      this.ButHome.Click += new System.EventHandler(this.ButHome_Click);
      this.Load += new System.EventHandler(this.Page_Load);
    }

    /// <summary>
    /// Redirects without setting any session command values.
    /// </summary>
    private void ButHome_Click(object sender, System.EventArgs e) {
      RedirectToMobilePage("default.aspx");
    }
  }
}
