/*
 * Lets a logged-in user choose which tags to open, on a mobile page that adapts to the browser.
 * The user can choose by a name and area pattern, a group, a diagram, a report format, a
 * session-held user list or the graph variant of the name search. Page_Load sets the localized
 * texts and checks the login. On the first request it also fills the combos from the database and
 * builds the mode list from one-shot session flags. Choosing a mode stores it in
 * Session["OpenBy"], and enablePanels then shows the matching panel. Each confirm handler writes
 * its result to session keys such as TagArea, TagEname, OAN, RepFmt or SelTagList, then redirects
 * to Session["DestinationPage"] when that key is set.
 */
namespace IgssPortal {
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.MobileControls;
	using System.Web.UI;
	using System.Resources;
	using System.Data.Odbc;
	using System.Collections;
	using PortalUtilServerWorker;
	using System.Web.SessionState;
	using System.Web.Mobile;

	public class SelectTags : System.Web.UI.MobileControls.MobilePage	{
		/// <summary>
		/// Built again on every request, first in Page_Load and then in setLangTexts, and passed to
		/// the Utilities helpers and CselMode so that their texts use the same resource set.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;
		protected System.Web.UI.MobileControls.Label LblOpenBy;
		protected System.Web.UI.MobileControls.Panel PanelByName;
		protected System.Web.UI.MobileControls.Panel PanelByGroup;
		protected System.Web.UI.MobileControls.SelectionList ComboArea;
		protected System.Web.UI.MobileControls.TextBox EditObjName;
		protected System.Web.UI.MobileControls.Command ButOKbyName;
		protected System.Web.UI.MobileControls.Command ButHome;
		protected System.Web.UI.MobileControls.Command ButOKbyGroup;
		protected System.Web.UI.MobileControls.Label LblObject;
		protected System.Web.UI.MobileControls.Label LblArea;
		protected System.Web.UI.MobileControls.Form FormHTMLentry;
		protected System.Web.UI.MobileControls.Panel PanelSelMode;
		protected System.Web.UI.MobileControls.Panel PanelByDiagram;
		protected System.Web.UI.MobileControls.Command ButOKbyGrp;
		protected System.Web.UI.MobileControls.SelectionList ComboGrp;
		protected System.Web.UI.MobileControls.Label LblDiagram;
		protected System.Web.UI.MobileControls.SelectionList ComboDiagram;
		protected System.Web.UI.MobileControls.Command ButOKbyDiagram;
		protected System.Web.UI.MobileControls.Label LblDiagramWap;
		protected System.Web.UI.MobileControls.List ListDiagramWap;
		protected System.Web.UI.MobileControls.Form FormDiagramSelect;
		protected System.Web.UI.MobileControls.Form FormGroupSelect;
		protected System.Web.UI.MobileControls.Label LblGroupWap;
		protected System.Web.UI.MobileControls.List ListGroupWap;
		protected System.Web.UI.MobileControls.List ListOpenBy;
		protected System.Web.UI.MobileControls.Label LblGroup;
		protected System.Web.UI.MobileControls.Label LblTagSelByGroup;
		protected System.Web.UI.MobileControls.Label LblTagSelByDiagram;
		protected System.Web.UI.MobileControls.Panel PanelByUserList;
		protected System.Web.UI.MobileControls.Label LblTagSelByUserList;
		protected System.Web.UI.MobileControls.SelectionList ListUserList;
		protected System.Web.UI.MobileControls.Command ButAddListByName;
		protected System.Web.UI.MobileControls.Form FormWarnLongList;
		protected System.Web.UI.MobileControls.Label LblWarnLongList;
		protected System.Web.UI.MobileControls.Command ButOKWarnLongList;
		protected System.Web.UI.MobileControls.List ListUserListAction;
		protected System.Web.UI.MobileControls.Panel PanelByRepFmt;
		protected System.Web.UI.MobileControls.Label LblTagSelByRepFmt;
		protected System.Web.UI.MobileControls.Label LblRepFmt;
		protected System.Web.UI.MobileControls.SelectionList ComboRepFmt;
		protected System.Web.UI.MobileControls.Command ButOKbyRepFmt;
		protected System.Web.UI.MobileControls.Command ButClosebyDiagramWap;
		protected System.Web.UI.MobileControls.Command ButClosebyGroupWap;
		protected System.Web.UI.MobileControls.Label LblTagSelByName;
		protected System.Web.UI.MobileControls.Command ButOKbyGraph;
		protected System.Web.UI.MobileControls.Label LblObjectGraph;
		protected System.Web.UI.MobileControls.Label LblAreaGraph;
		protected System.Web.UI.MobileControls.Label LblTagSelByNameGraph;
		protected System.Web.UI.MobileControls.Panel PanelByGraph;
		protected System.Web.UI.MobileControls.SelectionList comboAreaGraph;
		protected System.Web.UI.MobileControls.TextBox EditObjNameGraph;
		/// <summary>
		/// Has no designer declaration. Page_Load looks it up by the ID "DelimiterControl1" on
		/// every request, before anything sets its Visible.
		/// </summary>
		private DelimiterControl delimiter1;

		/// <summary>
		/// Resets to NAME on every request. Handlers that need the chosen mode read
		/// Session["OpenBy"], and only ListOpenBy_ItemCommand assigns this field before calling
		/// enablePanels.
		/// </summary>
		private OPENBY openBy = OPENBY.NAME;
		/// <summary>
		/// Fills every label and button text from the resource set for the current culture, so it
		/// runs on every request, postbacks included.
		/// </summary>
		private void setLangTexts() {
			bool openByGraph = false;

			LocRM = new ResourceManager("IgssPortal.LangResource",typeof(IgssPortalDefault).Module.Assembly);

			LblOpenBy.Text = LocRM.GetString("IDS_TAGSLBLSELMODE");
			LblTagSelByName.Text = LocRM.GetString("IDS_TAGSLBLSELBYNAME");
			LblArea.Text = LocRM.GetString("IDS_TAGSLBLAREA");
			LblObject.Text = LocRM.GetString("IDS_TAGSLBLOBJECT");
			ButAddListByName.Text = LocRM.GetString("IDS_TAGSADDLISTBYNAME");

			// In quick-configure mode all four OK buttons share the IDS_TAGSBUTOKBYNAME2 text,
			// while the normal mode gives each button its own text.
			if (DEFAULTCOMMAND.CONFIGQUICK == (DEFAULTCOMMAND)Session["DefaultCommand"]) {
				ButOKbyName.SoftkeyLabel = ButOKbyName.Text = LocRM.GetString("IDS_TAGSBUTOKBYNAME2");
				ButHome.Text = LocRM.GetString("IDS_TAGSBUTHOME2");

				ButOKbyGroup.SoftkeyLabel = ButOKbyGroup.Text = LocRM.GetString("IDS_TAGSBUTOKBYNAME2");

				ButOKbyDiagram.SoftkeyLabel = ButOKbyDiagram.Text = LocRM.GetString("IDS_TAGSBUTOKBYNAME2");
				ButOKbyRepFmt.SoftkeyLabel = ButOKbyRepFmt.Text = LocRM.GetString("IDS_TAGSBUTOKBYNAME2");
			} else {
				ButOKbyName.SoftkeyLabel = ButOKbyName.Text = LocRM.GetString("IDS_TAGSBUTOKBYNAME");
				ButHome.Text = LocRM.GetString("IDS_TAGSBUTHOME");

				ButOKbyGroup.SoftkeyLabel = ButOKbyGroup.Text = LocRM.GetString("IDS_TAGSBUTOKBYGRP");

				ButOKbyDiagram.SoftkeyLabel = ButOKbyDiagram.Text = LocRM.GetString("IDS_TAGSBUTOKBYDIAG");
				ButOKbyRepFmt.SoftkeyLabel = ButOKbyRepFmt.Text = LocRM.GetString("IDS_TAGSBUTOKBYREPFMT");
			}

			LblTagSelByGroup.Text = LocRM.GetString("IDS_TAGSLBLSELBYGROUP");
			LblGroup.Text = LocRM.GetString("IDS_TAGSLBLGRP");

			LblTagSelByDiagram.Text = LocRM.GetString("IDS_TAGSLBLSELBYDIAGRAM");
			LblDiagram.Text = LocRM.GetString("IDS_TAGSLBLDIAG");

			LblTagSelByRepFmt.Text = LocRM.GetString("IDS_TAGSLBLSELBYREPFMT");
			LblRepFmt.Text = LocRM.GetString("IDS_TAGSLBLREPFMT");

			LblTagSelByUserList.Text = LocRM.GetString("IDS_TAGSLBLSELBYUSERLIST");

			LblGroupWap.Text = LocRM.GetString("IDS_TAGSLBLGRP");
			ButClosebyGroupWap.SoftkeyLabel = ButClosebyGroupWap.Text = "[" + LocRM.GetString("IDS_TAGSLISTCLOSE") + "]";

			LblDiagramWap.Text = LocRM.GetString("IDS_TAGSLBLDIAG");
			ButClosebyDiagramWap.SoftkeyLabel = ButClosebyDiagramWap.Text = "[" + LocRM.GetString("IDS_TAGSLISTCLOSE") + "]";


			// Must run before populateSelModeCombo, which clears this flag. On later postbacks the
			// flag is null, so the label falls back to IDS_TAGSLBLSELMODE.
			if (Session["OPENBYGRAPH"] != null) {
				openByGraph = (bool)Session["OPENBYGRAPH"];
			}

			if (openByGraph) {
				LblOpenBy.Text = LocRM.GetString("IDS_TAGSLBLSELMODEGRAPH");
			}

			LblTagSelByNameGraph.Text = LocRM.GetString("IDS_TAGSLBLSELBYNAME");
			LblAreaGraph.Text = LocRM.GetString("IDS_TAGSLBLAREA");
			LblObjectGraph.Text = LocRM.GetString("IDS_TAGSLBLOBJECT");
			ButOKbyGraph.Text = LocRM.GetString("IDS_TAGSBUTOKBYNAME");


			LblWarnLongList.Text = LocRM.GetString("IDS_WARNLONGLIST");
			ButOKWarnLongList.SoftkeyLabel = ButOKWarnLongList.Text = LocRM.GetString("IDS_BUTWARNLONGLIST");

			MobileCapabilities mc = (MobileCapabilities)Request.Browser;
			// Browsers with the isHTML32 capability get plain pager texts. Other browsers get the
			// texts wrapped in brackets, the same way as the WAP close buttons above.
			if (mc.HasCapability("isHTML32",null)) {
				FormDiagramSelect.PagerStyle.NextPageText = LocRM.GetString("IDS_BUTNEXT");
				FormDiagramSelect.PagerStyle.PreviousPageText = LocRM.GetString("IDS_BUTPREV");

				FormGroupSelect.PagerStyle.NextPageText = LocRM.GetString("IDS_BUTNEXT");
				FormGroupSelect.PagerStyle.PreviousPageText = LocRM.GetString("IDS_BUTPREV");
			} else {
				FormDiagramSelect.PagerStyle.NextPageText = "[" + LocRM.GetString("IDS_BUTNEXT") + "]";
				FormDiagramSelect.PagerStyle.PreviousPageText = "[" + LocRM.GetString("IDS_BUTPREV") + "]";

				FormGroupSelect.PagerStyle.NextPageText = "[" + LocRM.GetString("IDS_BUTNEXT") + "]";
				FormGroupSelect.PagerStyle.PreviousPageText = "[" + LocRM.GetString("IDS_BUTPREV") + "]";
			}
		}

		/// <summary>
		/// Builds the list of offered modes from per-session switches. Every switch defaults to
		/// shown except graph, which defaults to hidden.
		/// </summary>
		private void populateSelModeCombo() {
			bool openByName = true,openByGroup = true,openByDiagram = true,openByRepFmt = true,openByUserLIst=true,openByGraph = false;

			if (Session["OPENBYNAME"] != null) {
				openByName = (bool)Session["OPENBYNAME"];
			}
			if (Session["OPENBYGROUP"] != null) {
				openByGroup = (bool)Session["OPENBYGROUP"];
			}
			if (Session["OPENBYDIAGRAM"] != null) {
				openByDiagram = (bool)Session["OPENBYDIAGRAM"];
			}
			if (Session["OPENBYREPFMT"] != null) {
				openByRepFmt = (bool)Session["OPENBYREPFMT"];
			}
			if (Session["OPENBYUSERLIST"] != null) {
				openByUserLIst = (bool)Session["OPENBYUSERLIST"];
			}
			if (Session["OPENBYGRAPH"] != null) {
				openByGraph = (bool)Session["OPENBYGRAPH"];
			}


			ArrayList selModeObjs = new ArrayList();

			// Entries are added in a fixed order: name, group, diagram, report format, user list,
			// graph. Graph mode reuses the wildcard-search text of name mode.
			if (openByName) {
				selModeObjs.Add(new CselMode("IDS_TAGSELWILD",OPENBY.NAME,LocRM));
			}
			if (openByGroup) {
				selModeObjs.Add(new CselMode("IDS_TAGSELGROUP",OPENBY.GROUP,LocRM));
			}
			if (openByDiagram) {
				selModeObjs.Add(new CselMode("IDS_TAGSELDIAGRAM",OPENBY.DIAGRAM,LocRM));
			}
			if (openByRepFmt) {
				selModeObjs.Add(new CselMode("IDS_TAGSELREPFMT",OPENBY.REPFMT,LocRM));
			}

			if (openByUserLIst) {
				selModeObjs.Add(new CselMode("IDS_TAGSEL_USERLIST",OPENBY.USERLIST,LocRM));
			}
			if (openByGraph) {
				selModeObjs.Add(new CselMode("IDS_TAGSELWILD",OPENBY.GRAPH,LocRM));
			}

			// ListOpenBy_ItemCommand matches the bound Value of the chosen item against "NAME",
			// "GROUP", "DIAGRAM", "REPFMT", "USERLIST" and "GRAPH".
			ListOpenBy.DataSource      = selModeObjs;
			ListOpenBy.DataTextField   = "Text";
			ListOpenBy.DataValueField  = "Value";
			ListOpenBy.DataBind();

			// The switches only affect the first load after they are set. Clearing them makes a
			// later first load fall back to the defaults unless the caller sets them again.
			Session["OPENBYNAME"] = null;
			Session["OPENBYGROUP"] = null;
			Session["OPENBYDIAGRAM"] = null;
			Session["OPENBYREPFMT"] = null;
			Session["OPENBYUSERLIST"] = null;
			Session["OPENBYGRAPH"] = null;
		}

		/// <summary>
		/// The four actions are added in the order GETSEL, GETALL, DELSEL, DELALL.
		/// ListUserListAction_ItemCommand casts the clicked item's index to USERLISTACTION, so this
		/// order must match the enum's numeric values.
		/// </summary>
		private void populateSelUserListActionCombo() {
			ArrayList selModeObjs = new ArrayList();

			if (DEFAULTCOMMAND.CONFIGQUICK == (DEFAULTCOMMAND)Session["DefaultCommand"]) {
				selModeObjs.Add(new CselMode("IDS_TAGSBUTOKBYUSERLIST2",USERLISTACTION.GETSEL,LocRM));
				selModeObjs.Add(new CselMode("IDS_TAGSBUTOKBYUSERLISTALL2",USERLISTACTION.GETALL,LocRM));
			} else {
				selModeObjs.Add(new CselMode("IDS_TAGSBUTOKBYUSERLIST",USERLISTACTION.GETSEL,LocRM));
				selModeObjs.Add(new CselMode("IDS_TAGSBUTOKBYUSERLISTALL",USERLISTACTION.GETALL,LocRM));
			}

			selModeObjs.Add(new CselMode("IDS_TAGSBUTOKBYUSERLISTDEL",USERLISTACTION.DELSEL,LocRM));
			selModeObjs.Add(new CselMode("IDS_TAGSBUTOKBYUSERLISTDELALL",USERLISTACTION.DELALL,LocRM));
			ListUserListAction.DataSource      = selModeObjs;
			ListUserListAction.DataTextField   = "Text";
			ListUserListAction.DataValueField  = "Value";
			ListUserListAction.DataBind();
		}

		/// <summary>
		/// Shows the one input panel that matches openBy and hides the others. An openBy value with
		/// no case leaves every panel as it was.
		/// </summary>
		private void enablePanels() {
			MobileCapabilities mc = (MobileCapabilities)Request.Browser;
			delimiter1.Visible = true;
			switch (openBy) {
				case OPENBY.NAME:
					PanelByName.Visible = true;
					PanelByGroup.Visible = false;
					PanelByDiagram.Visible = false;
					PanelByUserList.Visible = false;
					PanelByRepFmt.Visible = false;
					PanelByGraph.Visible = false;
					break;

				case OPENBY.GROUP:
					PanelByName.Visible = false;
					// Browsers without the isHTML32 capability cannot use the group combo. They
					// are switched to FormGroupSelect, whose ListGroupWap is paged and fires its
					// own item command.
					if (mc.HasCapability("isHTML32",null)) {
						PanelByGroup.Visible = true;
					} else {
						PanelByGroup.Visible = false;
						ActiveForm = FormGroupSelect;
					}

					PanelByDiagram.Visible = false;
					PanelByRepFmt.Visible = false;
					PanelByUserList.Visible = false;
					PanelByGraph.Visible = false;
					break;

				case OPENBY.DIAGRAM:
					PanelByName.Visible = false;
					PanelByGroup.Visible = false;
					PanelByRepFmt.Visible = false;
					PanelByUserList.Visible = false;
					PanelByGraph.Visible = false;

					if (mc.HasCapability("isHTML32",null)) {
						PanelByDiagram.Visible = true;
					} else {
						PanelByDiagram.Visible = false;
						ActiveForm = FormDiagramSelect;
					}
					break;

				case OPENBY.REPFMT:
					PanelByName.Visible = false;
					PanelByGroup.Visible = false;
					PanelByDiagram.Visible = false;
					PanelByRepFmt.Visible = true;
					PanelByUserList.Visible = false;
					PanelByGraph.Visible = false;
					break;

				case OPENBY.GRAPH:
					PanelByName.Visible = false;
					PanelByGroup.Visible = false;
					PanelByDiagram.Visible = false;
					PanelByRepFmt.Visible = false;
					PanelByUserList.Visible = false;
					PanelByGraph.Visible = true;
					break;

				// The user-list panel is rebound from Session["UserList"] each time it is shown,
				// so it reflects additions made by ButAddListByName_Click. The action list is
				// rebuilt as well.
				case OPENBY.USERLIST:
					// reset the listbox items
					ArrayList selUserList = (ArrayList)Session["UserList"];
					ListUserList.DataSource      = selUserList;
					ListUserList.DataTextField   = "Field";
					ListUserList.DataValueField  = "Value";
					ListUserList.DataBind();
					populateSelUserListActionCombo();
					PanelByName.Visible = false;
					PanelByGroup.Visible = false;
					PanelByDiagram.Visible = false;
					PanelByRepFmt.Visible = false;
					PanelByUserList.Visible = true;
					PanelByGraph.Visible = false;
					break;
			}

			// On the smaller browsers only the chosen panel stays visible, and the close buttons
			// bring the mode panel back.
			if (!mc.HasCapability("isHTML32",null)) {
				PanelSelMode.Visible = false;
			}
		}

		private void Page_Load(object sender, System.EventArgs e) {
			LocRM = new ResourceManager("IgssPortal.LangResource",typeof(IgssPortalDefault).Module.Assembly);
			Utilities.setCulture(Request);

			setLangTexts();

			// Session["LoggedIn"] is unboxed directly, so it must already hold a bool. When it is
			// false, the default page is told to show the login and then return here.
			bool loggedIn = (bool)Session["LoggedIn"];
			if (!loggedIn) {
				Session["DefaultCommand"] = DEFAULTCOMMAND.LOGIN;
				Session["DefaultCommandArgs"] = LocRM.GetString("IDS_TAGS"); 
				RedirectToMobilePage("default.aspx");
			}

			delimiter1 = (DelimiterControl)this.FindControl("DelimiterControl1");

			// The combos and lists keep their items across postbacks, so the database is queried
			// only on the first request.
			if (!IsPostBack) {
				populateSelModeCombo();
				populateSelUserListActionCombo();
				// Both area combos receive "*" as an argument. readControls turns a selected "*"
				// area into the SQL LIKE wildcard "%", so that area matches everything.
				Utilities.populateSingleFieldCombo(ComboArea,null,"SELECT AREA, OAN from AREA","*",this,LocRM);
				Utilities.populateSingleFieldCombo(comboAreaGraph,null,"SELECT AREA, OAN from AREA","*",this,LocRM);
				// repfmt stuff
				if ("ViewMRE.aspx" == (string)Session["DestinationPage"]) {
					Utilities.populateRepFmtCombo(ComboRepFmt,null,1,this);
				} else {
					Utilities.populateRepFmtCombo(ComboRepFmt,null,2,this);
				}
				// repfmt stuff

				MobileCapabilities mc = (MobileCapabilities)Request.Browser;
				int nGroup;
				if (mc.HasCapability("isHTML32",null)) {
					// The helper returns the number of rows it loaded. The OK button is hidden
					// when that count is zero, so an empty group or diagram table cannot be
					// confirmed.
					nGroup = Utilities.populateSingleFieldCombo(ComboGrp,null,"SELECT ENAME, OAN from GROUPOBJ WHERE (GROUPOBJ.ONPORTAL=1)",null,this,LocRM);
					ButOKbyGroup.Visible = (nGroup > 0);

					nGroup = Utilities.populateSingleFieldCombo(ComboDiagram,null,"SELECT PICTURE.ENAME + ' @ ' + PICTURE.AREA AS Diagram, PICTURE.OAN FROM PICTURE WHERE (PICTURE.ONPORTAL=1) ORDER BY PICTURE.ENAME",null,this,LocRM);
					ButOKbyDiagram.Visible = (nGroup > 0);
				} else {
					nGroup = Utilities.populateSingleFieldCombo(null,ListGroupWap,"SELECT ENAME, OAN from GROUPOBJ WHERE (GROUPOBJ.ONPORTAL=1)",null,this,LocRM);
					ButOKbyGroup.Visible = (nGroup > 0);

					nGroup = Utilities.populateSingleFieldCombo(null,ListDiagramWap,"SELECT PICTURE.ENAME + ' @ ' + PICTURE.AREA AS Diagram, PICTURE.OAN FROM PICTURE "+
						" WHERE (PICTURE.ONPORTAL=1) ORDER BY PICTURE.ENAME",null,this,LocRM);
					ButOKbyDiagram.Visible = (nGroup>0);

					// Estimates the text rows per screen, caps it at ScreenCharactersHeight, then
					// reserves two rows. For example, 160 pixels over 10 characters gives 16, the
					// cap lowers it to 10, and the result is 8 items per page.
					int itemsPerPage = mc.ScreenPixelsHeight / mc.ScreenCharactersHeight;
					if (itemsPerPage > mc.ScreenCharactersHeight) {
						itemsPerPage = mc.ScreenCharactersHeight;
					}
					itemsPerPage -= 2;
					ListGroupWap.ItemsPerPage = itemsPerPage;
					ListDiagramWap.ItemsPerPage = itemsPerPage;
				}

				// Every panel except PanelByGraph starts hidden, and so does the delimiter, until
				// a mode is picked from ListOpenBy.
				PanelByName.Visible     = false;
				PanelByGroup.Visible    = false;
				PanelByDiagram.Visible  = false;
				PanelByRepFmt.Visible   = false;
				PanelByUserList.Visible = false;
				delimiter1.Visible = false;
			}
		}

		/// <summary>
		/// An unmatched item value leaves openBy at its NAME default. The mode is saved in the
		/// session because this field does not survive to the later confirm postback.
		/// </summary>
		private void ListOpenBy_ItemCommand(object sender, System.Web.UI.MobileControls.ListCommandEventArgs e) {
			switch (e.ListItem.Value) {
				case "NAME":
					openBy = OPENBY.NAME;
					break;
				case "GROUP":
					openBy = OPENBY.GROUP;
					break;
				case "DIAGRAM":
					openBy = OPENBY.DIAGRAM;
					break;
				case "REPFMT":
					openBy = OPENBY.REPFMT;
					break;
				case "USERLIST":
					openBy = OPENBY.USERLIST;
					break;
				case "GRAPH":
					openBy = OPENBY.GRAPH;
					break;
			}
			Session["OpenBy"] = openBy;
			enablePanels();
		}

		private void ButHome_Click(object sender, System.EventArgs e) {
			RedirectToMobilePage("default.aspx");		
		}

		#region Web Form Designer generated code
		/// <summary>
		/// The handlers are attached on every request, before base.OnInit, because event wiring is
		/// not kept between requests.
		/// </summary>
		protected override void OnInit(EventArgs e) {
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
		private void InitializeComponent() {    
			ListOpenBy.ItemCommand += new System.Web.UI.MobileControls.ListCommandEventHandler(this.ListOpenBy_ItemCommand);
			ButOKbyName.Click += new System.EventHandler(this.ButOKbyName_Click);
			ButAddListByName.Click += new System.EventHandler(this.ButAddListByName_Click);
			ButOKbyGroup.Click += new System.EventHandler(this.ButOKbyGroup_Click);
			ButOKbyDiagram.Click += new System.EventHandler(this.ButOKbyDiagram_Click);
			ButOKbyRepFmt.Click += new System.EventHandler(this.ButOKbyRepFmt_Click);
			ListUserListAction.ItemCommand += new System.Web.UI.MobileControls.ListCommandEventHandler(this.ListUserListAction_ItemCommand);
			ButHome.Click += new System.EventHandler(this.ButHome_Click);
			ListDiagramWap.ItemCommand += new System.Web.UI.MobileControls.ListCommandEventHandler(this.ListDiagramWap_ItemCommand);
			ButClosebyDiagramWap.Click += new System.EventHandler(this.ButClosebyDiagramWap_Click);
			ListGroupWap.ItemCommand += new System.Web.UI.MobileControls.ListCommandEventHandler(this.ListGroupWap_ItemCommand);
			ButClosebyGroupWap.Click += new System.EventHandler(this.ButClosebyGroupWap_Click);
			ButOKWarnLongList.Click += new System.EventHandler(this.ButOKWarnLongList_Click);
			ButOKbyGraph.Click += new EventHandler(ButOKbyGraph_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Turns the user's search input into SQL LIKE patterns and stores them as TagArea and
		/// TagEname. Callers must set Session["OpenBy"] first, because the switch below casts it.
		/// </summary>
		private void readControls() {
			string area = ComboArea.Selection.Text;
			string ename = "";

			// Only the name and graph modes have a text box, so any other OpenBy value leaves the
			// pattern empty. In graph mode the area is read from comboAreaGraph, which that form
			// shows instead of ComboArea.
			switch ((OPENBY)Session["OpenBy"]) {
				case OPENBY.NAME:
					ename = EditObjName.Text;
					break;

				case OPENBY.GRAPH:
					ename = EditObjNameGraph.Text;
					area = comboAreaGraph.Selection.Text;
					break;
			}

			string escapedEname = "";
			// Literal '%' and '_' get a backslash escape, and the user wildcards '*' and '?'
			// become '%' and '_'. For example, "PUMP_1*" becomes "PUMP\_1%", and "A?%" becomes
			// "A_\%".
			for(int i=0;i<ename.Length;i++) {
				switch (ename[i]) {
					case '%':
						escapedEname += @"\%";
						break;

					case '_':
						escapedEname += @"\_";
						break;

					case '*':
						escapedEname += '%';
						break;

					case '?':
						escapedEname += '_';
						break;

					default:
						escapedEname += ename[i];
						break;
				}
			}
			if (area == "*") {
				area = "%";
			}

			Session["TagArea"] = area;
			Session["TagEname"] = escapedEname;
		}

		/// <summary>
		/// The mode is set before readControls so that the pattern is read from EditObjName and
		/// ComboArea.
		/// </summary>
		private void ButOKbyName_Click(object sender, System.EventArgs e) {
			Session["OpenBy"] = OPENBY.NAME;
			readControls();

			if (null!=Session["DestinationPage"]) {
				RedirectToMobilePage((string)Session["DestinationPage"]);
			}

			MobileCapabilities mc = (MobileCapabilities)Request.Browser;
			if (!mc.HasCapability("isHTML32",null)) {
				PanelByName.Visible = false;
			}
		}

		/// <summary>
		/// Runs the name and area search and appends each matching tag to the session user list
		/// instead of redirecting. The list is capped at 25 entries on browsers without the
		/// isHTML32 capability and at 200 on others.
		/// </summary>
		private void ButAddListByName_Click(object sender, System.EventArgs e) {
			MobileCapabilities mc = (MobileCapabilities)Request.Browser;
			int userListLength;
			if (!mc.HasCapability("isHTML32",null)) {
				userListLength = 25;
			} else {
				userListLength = 200;
			}

			Session["OpenBy"] = OPENBY.NAME;
			readControls();
			// Reads back the escaped patterns that readControls just stored.
			string area  = (string)Session["TagArea"];
			string ename = (string)Session["TagEname"];

			string dsnWmh = "DSN=" + IgssAccess.getODBCdsn(this);

			OdbcConnection cWmh = new OdbcConnection(dsnWmh);
			string sqlWmh = "";

			ArrayList userList = (ArrayList)Session["UserList"];
			PortalUtilServerWorker.CselSingleField selObj;
			sqlWmh = "SELECT CONF.AREA, CONF.ENAME, CONF.OAN, CONF.ETYPE, ATOM_ONLINE.ATOM "
				+ "FROM   CONF, ATOM_ONLINE "
				+ "WHERE  ( ((CONF.ENAME) LIKE ? ) "
				+ " AND          ((CONF.AREA)  LIKE ? ) "
				+ " AND          (CONF.OAN = ATOM_ONLINE.OAN) ) "
				+ "ORDER BY CONF.AREA, CONF.ENAME, ATOM_ONLINE.ATOM ";
			OdbcCommand cmdWmh = new OdbcCommand(sqlWmh, cWmh);
			// ODBC binds "?" placeholders by position, so ename must be added before area to match
			// the order in the query.
			cmdWmh.Parameters.AddWithValue("@ename", (object)ename ?? DBNull.Value);
			cmdWmh.Parameters.AddWithValue("@area", (object)area ?? DBNull.Value);
			cWmh.Open();
			OdbcDataReader drWmh = cmdWmh.ExecuteReader();

			bool moreWmh = true;
			int index=0;


			try {
				// Read() runs before the limit is checked, so one more row is fetched after the
				// limit is hit. That row is discarded.
				while (drWmh.Read() && moreWmh!=false) {
					int etype;
					int atom;
					string atomText;

					etype = drWmh.GetInt32(3);
					atom  = drWmh.GetInt32(4);

					atomText = Utilities.getAtomName(etype,atom,LocRM);

					// The index counts rows read in this search only, starting at 0 each time; it
					// becomes the item's value in ListUserList, but entries are found by position.
					selObj    =  new PortalUtilServerWorker.CselSingleField(drWmh.GetString(1) + " @ " + drWmh.GetString(0) + " : " + atomText,drWmh.GetInt32(2),atom,etype,index++);

					// A duplicate is skipped only when Contains finds an equal CselSingleField,
					// which depends on that type's equality.
					if (!userList.Contains(selObj)) {
						userList.Add(selObj);
					}

					// Stops once the list grows past the limit. A limit of 25 ends the loop at 26
					// entries, and a list already over the limit still takes the first row found.
					moreWmh = (userList.Count <= userListLength);
				}

			} finally {
				drWmh.Close();
				cWmh.Close();
			}

			// An empty result or a search that stayed under the limit keeps moreWmh true, so the
			// warning form appears only when the limit stopped the search.
			if (!moreWmh) {
				ActiveForm = FormWarnLongList;
			}

			if (!mc.HasCapability("isHTML32",null)) {
				PanelByName.Visible = false;
				PanelSelMode.Visible = true;
			}
		}

		/// <summary>
		/// Stores both the group's OAN and its display name. The WAP group list stores only the
		/// name.
		/// </summary>
		private void ButOKbyGroup_Click(object sender, System.EventArgs e) {
			string val = ComboGrp.Selection.Value;

			Session["OpenBy"] = OPENBY.GROUP;
			Session["OAN"] = val;
			Session["TagEname"] = ComboGrp.Selection.Text;

			if (null!=Session["DestinationPage"]) {
				RedirectToMobilePage((string)Session["DestinationPage"]);
			}

			MobileCapabilities mc = (MobileCapabilities)Request.Browser;
			if (!mc.HasCapability("isHTML32",null)) {
				PanelByGroup.Visible = false;
			}
		}

		/// <summary>
		/// Stores only the diagram's OAN, taken from the combo's value field.
		/// </summary>
		private void ButOKbyDiagram_Click(object sender, System.EventArgs e) {
			string val = ComboDiagram.Selection.Value;

			Session["OpenBy"] = OPENBY.DIAGRAM;
			Session["OAN"] = val;

			if (null!=Session["DestinationPage"]) {
				RedirectToMobilePage((string)Session["DestinationPage"]);
			}

			MobileCapabilities mc = (MobileCapabilities)Request.Browser;
			if (!mc.HasCapability("isHTML32",null)) {
				PanelByDiagram.Visible = false;
			}
		}

		/// <summary>
		/// A report-format value that cannot be converted, or a failure while loading its objects,
		/// is logged with code -1. The user then stays on this page.
		/// </summary>
		private void ButOKbyRepFmt_Click(object sender, System.EventArgs e) {
			try {
				int repfmt = Convert.ToInt32(ComboRepFmt.Selection.Value);

				Session["OpenBy"] = OPENBY.REPFMT;
				Session["RepFmt"] = repfmt;
				// The tag list for the chosen format is resolved here, so the destination page
				// receives it ready in SelTagList.
				Session["SelTagList"] = IgssAccess.getRepFmtObjects(repfmt,this);

				if (null!=Session["DestinationPage"]) {
					RedirectToMobilePage((string)Session["DestinationPage"]);
				}

				MobileCapabilities mc = (MobileCapabilities)Request.Browser;
				if (!mc.HasCapability("isHTML32",null)) {
					PanelByDiagram.Visible = false;
				}
			} catch (Exception ex) {
				IgssAccess.logEvent(-1,"ButOKbyRepFmt_Click " + ex.Message + ex.StackTrace);
			}

		}

		/// <summary>
		/// The action comes from the clicked item's position in ListUserListAction, not from its
		/// value.
		/// </summary>
		private void ListUserListAction_ItemCommand(object sender, System.Web.UI.MobileControls.ListCommandEventArgs e) {
			USERLISTACTION action =(USERLISTACTION)e.ListItem.Index;

			MobileListItemCollection userList = ListUserList.Items;

			ArrayList selUserList = (ArrayList)Session["UserList"];
			Session["OpenBy"] = OPENBY.USERLIST;

			PortalUtilServerWorker.USERLISTSEL[] selTagListFromUserList;
			switch (action) {
				case USERLISTACTION.GETSEL:
					// nSel and nObj share the switch block's scope, so GETALL reuses them after
					// resetting nSel to 0.
					int nSel=0;
					int nObj;

					// The first pass counts the selected items so that the array can be sized
					// exactly. The second pass fills it.
					foreach(MobileListItem item in userList) {
						if (item.Selected) {
							nSel++;
						}
					}

					if (nSel > 0) {
						// Fields are set directly on the array elements, which needs USERLISTSEL
						// to be a value type.
						selTagListFromUserList = new PortalUtilServerWorker.USERLISTSEL[nSel];
						nSel = 0;

						foreach(MobileListItem item in userList) {
							if (item.Selected) {
								nObj = item.Index;
								// The item's position is used as an index into the session list. This
								// depends on ListUserList being bound from that same list.
								selTagListFromUserList[nSel].oan = ((PortalUtilServerWorker.CselSingleField)selUserList[nObj]).Oan;
								selTagListFromUserList[nSel].atom = ((PortalUtilServerWorker.CselSingleField)selUserList[nObj]).Atom;
								nSel++;
							}
						}

						Session["SelTagList"] = selTagListFromUserList;
					} else {
						// With no item selected, SelTagList is cleared and the redirect below
						// still happens.
						Session["SelTagList"] = null;
					}
					break;

				case USERLISTACTION.GETALL:
					if (userList.Count>0) {
						selTagListFromUserList = new PortalUtilServerWorker.USERLISTSEL[userList.Count];
						nSel = 0;

						foreach(MobileListItem item in userList) {
							nObj = item.Index;
							selTagListFromUserList[nSel].oan = ((PortalUtilServerWorker.CselSingleField)selUserList[nObj]).Oan;
							selTagListFromUserList[nSel].atom = ((PortalUtilServerWorker.CselSingleField)selUserList[nObj]).Atom;
							nSel++;
						}

						Session["SelTagList"] = selTagListFromUserList;
					} else {				
						Session["SelTagList"] = null;
					}
					break;

				case USERLISTACTION.DELSEL:
					// Walks backwards so that each RemoveAt leaves the lower positions unchanged.
					// With items 1 and 3 selected out of 5, item 3 is removed first, and item 1
					// still points at the same entry.
					for(int i=userList.Count-1;i>=0;i--) {
						if (userList[i].Selected) {
							selUserList.RemoveAt(i);
						}
					}

					break;

				case USERLISTACTION.DELALL:
					selUserList.Clear();
					break;
			}

			if ((action == USERLISTACTION.GETSEL) || (action == USERLISTACTION.GETALL)) {
				if (null!=Session["DestinationPage"]) {
					RedirectToMobilePage((string)Session["DestinationPage"]);
				}

				MobileCapabilities mc = (MobileCapabilities)Request.Browser;
				if (!mc.HasCapability("isHTML32",null)) {
					PanelByUserList.Visible = false;
				}
			}

			// After a delete, the list is rebound from the changed session list so that the
			// positions match again for the next action.
			if ((action == USERLISTACTION.DELSEL) || (action == USERLISTACTION.DELALL)) {
				// reset the listbox items
				ListUserList.DataSource      = selUserList;
				ListUserList.DataTextField   = "Field";
				ListUserList.DataValueField  = "Value";
				ListUserList.DataBind();
			}
		}

		/// <summary>
		/// The paged WAP list carries the diagram's OAN as the item value. That value is stored
		/// just as ButOKbyDiagram_Click stores it.
		/// </summary>
		private void ListDiagramWap_ItemCommand(object sender, System.Web.UI.MobileControls.ListCommandEventArgs e) {
			string val = e.ListItem.Value;

			Session["OpenBy"] = OPENBY.DIAGRAM;
			Session["OAN"] = val;

			if (null!=Session["DestinationPage"]) {
				RedirectToMobilePage((string)Session["DestinationPage"]);
			}
		}

		/// <summary>
		/// openBy still holds its initial NAME value here, so enablePanels shows the name panel.
		/// The mode panel, which enablePanels hides on these browsers, is then shown again.
		/// </summary>
		private void ButClosebyDiagramWap_Click(object sender, System.EventArgs e) {
			enablePanels();
			PanelSelMode.Visible = true;
			ActiveForm = FormHTMLentry;
		}

		private void ListGroupWap_ItemCommand(object sender, System.Web.UI.MobileControls.ListCommandEventArgs e) {
			// The group name, not the OAN, is stored here as TagEname, while the HTML 3.2 group
			// button stores both, the OAN in Session["OAN"] and the name in TagEname.
			string val = e.ListItem.Text;

			Session["OpenBy"] = OPENBY.GROUP;
			Session["TagEname"] = val;

			if (null!=Session["DestinationPage"]) {
				RedirectToMobilePage((string)Session["DestinationPage"]);
			}
		}

		private void ButClosebyGroupWap_Click(object sender, System.EventArgs e) {
			enablePanels();
			PanelSelMode.Visible = true;
			ActiveForm = FormHTMLentry;
		}

		/// <summary>
		/// Returns to the entry form. The entries added before the limit was reached stay in the
		/// session list.
		/// </summary>
		private void ButOKWarnLongList_Click(object sender, System.EventArgs e) {
			ActiveForm = FormHTMLentry;
		}

		/// <summary>
		/// Works like the name search but reads EditObjNameGraph and comboAreaGraph, because
		/// readControls checks the GRAPH mode set here.
		/// </summary>
		private void ButOKbyGraph_Click(object sender, EventArgs e) {
			Session["OpenBy"] = OPENBY.GRAPH;
			readControls();

			if (null!=Session["DestinationPage"]) {
				RedirectToMobilePage((string)Session["DestinationPage"]);
			}

			MobileCapabilities mc = (MobileCapabilities)Request.Browser;
			if (!mc.HasCapability("isHTML32",null)) {
				PanelByName.Visible = false;
			}
		}

	}
}
