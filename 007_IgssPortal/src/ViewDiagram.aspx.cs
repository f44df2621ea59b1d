using System.Resources;
using System.Web.UI;
using System.Web.UI.MobileControls;

namespace IgssPortal
{
	/// <summary>
	///		Summary description for ViewDiagram.
	/// </summary>
	public class ViewDiagram : System.Web.UI.MobileControls.MobilePage
	{
		protected System.Resources.ResourceManager LocRM;

		protected System.Web.UI.MobileControls.Label Label1;
		protected System.Web.UI.MobileControls.Command ButHome;
		protected System.Web.UI.MobileControls.Label Label2;
		protected System.Web.UI.MobileControls.DeviceSpecific DeviceSpecific1;
		protected System.Web.UI.MobileControls.Form Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			this.LocRM = new ResourceManager("IgssPortal.LangResource", typeof(IgssPortalDefault).Module.Assembly);
			Utilities.setCulture(Request);

			// The cast throws if the session has no "LoggedIn" entry.
			bool LoggedIn = (System.Boolean)Session["LoggedIn"];
			if(LoggedIn==false)
			{
				this.Session["DefaultCommand"] = DEFAULTCOMMAND.LOGIN;
				this.Session["DefaultCommandArgs"] = LocRM.GetString("IDS_TAGS");
				// The login command and its argument are left in session for default.aspx to act
				// on.
				this.RedirectToMobilePage("default.aspx");
			}

			// Resolves the data-binding expressions in the form, such as ones reading MyAddress,
			// on every request.
			Form1.DataBind();
		}

		/// <summary>
		/// Host name of the current request, for data-binding expressions in the page markup.
		/// </summary>
		public string MyAddress
		{
			get
			{
				return Request.Url.Host;
			}
		}



		#region Web Form Designer generated code
		override protected void OnInit(System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			this.InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.ButHome.Click += new System.EventHandler(this.ButHome_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ButHome_Click(object sender, System.EventArgs e)
		{
			this.RedirectToMobilePage("default.aspx");
		}


	}
}
