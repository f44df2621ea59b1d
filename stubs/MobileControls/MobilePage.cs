// Stand-in for the ASP.NET MobileControls page model (System.Web.UI.MobileControls.MobilePage,
// MobileUserControl, System.Web.Mobile.MobileCapabilities), which no package serves and Mono's
// System.Web.Mobile.dll does not hold. Only the members the portal (007_IgssPortal) uses: a page
// holds several Forms and renders only the active one as a plain HTML form that posts back to the
// same URL; the view state travels in a hidden field.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Web.Mobile;
using System.Web.UI;

namespace System.Web.Mobile
{
	/// <summary>Browser capabilities as the mobile pages query them (Request.Browser is one once a MobilePage runs).</summary>
	public class MobileCapabilities : HttpBrowserCapabilities
	{
		/// <summary>
		/// Evaluates the standard device filters the pages name: isHTML32 (an HTML browser) and
		/// isPocketIE (Pocket Internet Explorer).
		/// </summary>
		public bool HasCapability(string delegateName, string optionalParameter)
		{
			switch (delegateName)
			{
				case "isHTML32":
					return PreferredRenderingType == "html32";
				case "isPocketIE":
					return Browser == "Pocket IE";
			}
			throw new ArgumentOutOfRangeException("delegateName", delegateName);
		}

		public override string PreferredRenderingType
		{
			get
			{
				string s = Capabilities == null ? null : Capabilities["preferredRenderingType"] as string;
				return string.IsNullOrEmpty(s) ? "html32" : s;
			}
		}

		public override int ScreenPixelsHeight { get { return 480; } }

		public override int ScreenCharactersHeight { get { return 40; } }
	}
}

namespace System.Web.UI.MobileControls
{
	public class MobilePage : Page
	{
		private Form activeForm;
		private string stateField;

		public bool AllowCustomAttributes { get; set; }

		/// <summary>The form shown; it stays the same across postbacks until code sets another.</summary>
		public Form ActiveForm
		{
			get
			{
				if (activeForm == null)
				{
					string id = (string)ViewState["ActiveForm"];
					if (id != null)
						activeForm = FindControl(id) as Form;
					if (activeForm == null)
						activeForm = FirstForm(this);
				}
				return activeForm;
			}
			set
			{
				activeForm = value;
				if (value != null)
				{
					value.CurrentPage = 0;
					ViewState["ActiveForm"] = value.UniqueID;
				}
			}
		}

		private static Form FirstForm(Control c)
		{
			foreach (Control child in c.Controls)
			{
				if (child is Form)
					return (Form)child;
				Form f = FirstForm(child);
				if (f != null)
					return f;
			}
			return null;
		}

		public void RedirectToMobilePage(string url)
		{
			Response.Redirect(url);
		}

		public void RedirectToMobilePage(string url, bool endResponse)
		{
			Response.Redirect(url, endResponse);
		}

		protected override void OnPreInit(EventArgs e)
		{
			if (!(Request.Browser is MobileCapabilities))
			{
				MobileCapabilities caps = new MobileCapabilities();
				caps.Capabilities = Request.Browser.Capabilities;
				Request.Browser = caps;
			}
			// There is no HtmlForm to ask for the view state: the page renders the field itself.
			RegisterViewStateHandler();
			base.OnPreInit(e);
		}

		private PageStatePersister persister;

		protected override PageStatePersister PageStatePersister
		{
			get
			{
				if (persister == null)
					persister = new FieldStatePersister(this);
				return persister;
			}
		}

		/// <summary>Keeps the page state in the hidden __VIEWSTATE field of the rendered form.</summary>
		private class FieldStatePersister : PageStatePersister
		{
			private readonly MobilePage page;

			public FieldStatePersister(MobilePage page) : base(page)
			{
				this.page = page;
			}

			public override void Load()
			{
				string s = page.Request.Form["__VIEWSTATE"];
				if (string.IsNullOrEmpty(s))
					return;
				Pair p = (Pair)new ObjectStateFormatter().Deserialize(s);
				ViewState = p.First;
				ControlState = p.Second;
			}

			public override void Save()
			{
				page.stateField = new ObjectStateFormatter().Serialize(new Pair(ViewState, ControlState));
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			Form form = ActiveForm;
			writer.Write("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title></title><style>button.lnk{background:none;border:none;color:#00c;text-decoration:underline;cursor:pointer;padding:0;font:inherit}</style></head><body>\n");
			writer.Write("<form method=\"post\" action=\"");
			writer.WriteEncodedText(Path.GetFileName(Request.FilePath));
			writer.Write("\">\n<input type=\"hidden\" name=\"__VIEWSTATE\" value=\"");
			writer.WriteEncodedText(stateField ?? "");
			writer.Write("\" />\n");
			if (form != null)
				form.RenderControl(writer);
			writer.Write("</form></body></html>\n");
		}
	}

	public class MobileUserControl : UserControl
	{
	}
}
