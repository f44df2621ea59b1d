namespace IgssPortal
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.HtmlControls;
	using System.Resources;
	using System.Reflection;
	using System.Web.UI.MobileControls;

	/// <summary>
	///	The HeaderControl class.
	/// </summary>

	public abstract class PortalHeaderControl : MobileUserControl
	{
		protected System.Web.UI.MobileControls.DeviceSpecific DeviceSpecific1;
		protected System.Web.UI.MobileControls.Panel Panel1;
		public String qqq;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Set user culture for language-specific resource manager
			Utilities.setCulture(Request);
			ResourceManager rm = new ResourceManager("IgssPortal.LangResource", typeof(IgssPortalDefault).Module.Assembly);  
			Label l0, l, l2;
			System.Web.UI.MobileControls.Image l3;

			// Locate the labels and the image in the Panel template and set their text and visible state
			TemplateContainer t = (TemplateContainer)Panel1.Controls[0];
			l0 = (Label)t.FindControl("Label1");
			l = (Label)t.FindControl("Label2");
			l2 = (Label)t.FindControl("Label3");
			l3 = (System.Web.UI.MobileControls.Image)t.FindControl("Image1");

			// Each control is optional in a device template, so a missing one is skipped.
			if (l2 != null)
				l2.Text = rm.GetString("IDS_PORTALHEADER");  
            
			if (l3 != null)
				l3.AlternateText = rm.GetString("IDS_PORTALHEADER");  

			String hdrText = (String)Session["HeaderText"];
			// HeaderText starts empty for every session, so both header labels stay hidden until a
			// page sets it.
			if ( hdrText != null && hdrText.Length > 0 )
			{
				if (l0 != null)
				{
					l0.Text = hdrText;
					l0.Visible = true;
				}

				if (l != null)
				{
					l.Text = hdrText;
					l.Visible = true;
					// Leaves the handler once Label2 is filled; nothing else follows in this
					// branch.
					return;
				}
			}
			else
			{
				if (l0 != null)
				{
					l0.Visible = false;
				}

				if (l != null)
				{
					l.Visible = false;
				}			
			}
		}

		override protected void OnInit(EventArgs e )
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
			Load += new System.EventHandler(Page_Load);
		}
	}
}
