/*
 * Drives the portal's mobile start page, which shows feature buttons, configured links and the
 * logged-in user's saved quick entries, and handles login, logout and profile settings. The user's
 * profile lives in Session["Profile"] as an ArrayList. Entry 0 holds the settings, and the later
 * entries are quick entries. Page_Load rebuilds the lists on every request so that the event
 * handlers that run after it can search them, but it binds them to controls only on the first
 * load. Handlers either switch ActiveForm between the forms or redirect, passing state to other
 * pages through session keys. Editing a quick entry's objects goes out to SelectTags.aspx and
 * comes back here with DefaultCommand CONFIGQUICK, which Page_Load turns into a call to
 * addObjectFromTaglist.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Web;
using System.Web.Mobile;
using System.Web.UI;
using System.Web.UI.MobileControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace IgssPortal
{
	/// <summary>
	/// One MobilePage with several forms; handlers show a form by assigning ActiveForm instead of
	/// navigating, so all forms share this page's fields and session state.
	/// </summary>
	public class IgssPortalDefault : System.Web.UI.MobileControls.MobilePage
	{
		/// <summary>
		/// Links built from the QUICK profile entries by populateQuickList; the same list feeds
		/// both ListQuickBut on the start form and ListConfig on the configuration form.
		/// </summary>
		protected ArrayList QuickList = null;
		/// <summary>
		/// Created in setLangTexts; Page_Load calls that before the populate methods, which pass
		/// LocRM to CfrontPageButton and CselMode, so it must not run later.
		/// </summary>
		protected ResourceManager LocRM;

		/// <summary>
		/// Feature buttons rebuilt each request by populateFeatureList; extractNextPage searches it
		/// by the clicked button's text.
		/// </summary>
		protected ArrayList selList;
		/// <summary>
		/// Configured user links rebuilt each request by populateLinkList and searched by
		/// extractLink.
		/// </summary>
		protected ArrayList linkList;

		protected System.Web.UI.MobileControls.Form FormStart;
		protected System.Web.UI.MobileControls.TextBox EditUser;
		protected System.Web.UI.MobileControls.TextBox EditPwd;
		protected System.Web.UI.MobileControls.Form FormLogin;
		protected System.Web.UI.MobileControls.Form FormLogout;
		protected System.Web.UI.MobileControls.Command ButLogout;
		protected System.Web.UI.MobileControls.Command ButLogin;
		protected System.Web.UI.MobileControls.Label LblTarget;
		protected System.Web.UI.MobileControls.Command ButLoginOK;
		protected System.Web.UI.MobileControls.Command ButLoginCancel;
		protected System.Web.UI.MobileControls.Command ButLogoutHome;
		protected System.Web.UI.MobileControls.Form FormTooManyUsers;
		protected System.Web.UI.MobileControls.Command ButUserWarnHome;
		protected System.Web.UI.MobileControls.Label LblUserWarning1;
		protected System.Web.UI.MobileControls.Label LblPwd;
		protected System.Web.UI.MobileControls.Label LblLogoutMsg1;
		protected System.Web.UI.MobileControls.StyleSheet StyleSheetDefault;
		protected System.Web.UI.MobileControls.Label LblLogoutMsg2;
		protected System.Web.UI.MobileControls.Label LblUserCur;
		protected System.Web.UI.MobileControls.Label LblUser;
		protected System.Web.UI.MobileControls.List ListSelFeature;
		protected System.Web.UI.MobileControls.List ListLinks;
		protected System.Web.UI.WebControls.LinkButton LinkButton1;
		protected System.Web.UI.MobileControls.List ListQuickBut;
		protected System.Web.UI.MobileControls.Command ButConfig;
		protected System.Web.UI.MobileControls.Form FormConfig;
		/// <summary>
		/// Multi-select list of quick entries; ButQuickDelete and ButQuickEdit read its selected
		/// rows.
		/// </summary>
		protected System.Web.UI.MobileControls.SelectionList ListConfig;
		protected System.Web.UI.MobileControls.Command ButConfigOK;
		protected System.Web.UI.MobileControls.Command ButConfigCancel;
		protected System.Web.UI.MobileControls.Label LblConfCapTag;
		protected System.Web.UI.MobileControls.Label LblConfCapQuick;
		protected System.Web.UI.MobileControls.Label LblConfMaxHistAlm;
		protected System.Web.UI.MobileControls.TextBox EditConfMaxHistAlm;
		protected System.Web.UI.MobileControls.SelectionList ListConfShowAlm;
		protected System.Web.UI.MobileControls.Label LblConfMaxHistHours;
		protected System.Web.UI.MobileControls.TextBox EditConfMaxHistHours;
		protected System.Web.UI.MobileControls.Panel PanelConfigQuick;
		protected System.Web.UI.MobileControls.Panel PanelConfigTags;
		protected System.Web.UI.MobileControls.List ListConfigPage;
		protected System.Web.UI.MobileControls.Label LblConfigHead;
		protected System.Web.UI.MobileControls.Panel PanelSelMode;
		protected System.Web.UI.MobileControls.Command ButQuickNew;
		protected System.Web.UI.MobileControls.Command ButQuickDelete;
		protected System.Web.UI.MobileControls.Command ButQuickEdit;
		protected System.Web.UI.MobileControls.Command ButQuicExistNo;
		protected System.Web.UI.MobileControls.Command ButQuickExistYes;
		protected System.Web.UI.MobileControls.Label LblQuickExist2;
		protected System.Web.UI.MobileControls.Label LabelQuickName;
		protected System.Web.UI.MobileControls.Label LblQuickExist1;
		protected System.Web.UI.MobileControls.Form FormQuickExists;
		protected System.Web.UI.MobileControls.Command ButCancelQuick;
		protected System.Web.UI.MobileControls.Command ButOKQuick;
		protected System.Web.UI.MobileControls.TextBox EditQuickName;
		protected System.Web.UI.MobileControls.Label LblQuickName;
		protected System.Web.UI.MobileControls.Form FormQuick;
		protected System.Web.UI.MobileControls.SelectionList SelQuickType;
		protected System.Web.UI.MobileControls.Label LblQuickType;
		protected System.Web.UI.MobileControls.Form FormEditQuickList;
		protected System.Web.UI.MobileControls.Command ButEditQuickOK;
		/// <summary>
		/// Objects of the quick entry being edited; each item's value is "oan,atom", which
		/// ButEditQuickDelete splits.
		/// </summary>
		protected System.Web.UI.MobileControls.SelectionList SelEditQuickList;
		protected System.Web.UI.MobileControls.Command ButEditQuickDelete;
		protected System.Web.UI.MobileControls.Command ButEditQuickAdd;
		protected System.Web.UI.MobileControls.Label LblEditQuickListHead;
		protected System.Web.UI.MobileControls.Label LbldEditQuickListName;
		protected System.Web.UI.MobileControls.Label LblUserWarning2;
		 
		 
		/// <summary>
		/// Runs on every request, because control texts set here are not kept between posts by this
		/// code; the resources come from "IgssPortal.LangResource" in this assembly.
		/// </summary>
		private void setLangTexts()
		{
			//
			// Set all translatable text
			//
			LocRM = new ResourceManager("IgssPortal.LangResource", typeof(IgssPortalDefault).Module.Assembly);

			// The chained assignment gives the softkey label and the visible text the same
			// localized string.
			ButLogout.SoftkeyLabel = ButLogout.Text = LocRM.GetString("IDS_BUTLOGOUT");
			ButLogin.SoftkeyLabel  = ButLogin.Text  = LocRM.GetString("IDS_BUTLOGON");
			ButConfig.SoftkeyLabel = ButConfig.Text = LocRM.GetString("IDS_BUTCONFIG");

			ButLoginOK.SoftkeyLabel      = ButLoginOK.Text     = LocRM.GetString("IDS_BUTLOGINOK");
			ButLoginCancel.SoftkeyLabel  = ButLoginCancel.Text = LocRM.GetString("IDS_BUTLOGINCANCEL");
			ButLogoutHome.SoftkeyLabel   = ButLogoutHome.Text  = LocRM.GetString("IDS_BUTHOME");
			// The too-many-users form reuses the home text, and the quick form reuses the config
			// OK/cancel strings below.
			ButUserWarnHome.SoftkeyLabel = ButUserWarnHome.Text  = LocRM.GetString("IDS_BUTHOME");

			ButConfigOK.SoftkeyLabel     = ButConfigOK.Text     = LocRM.GetString("IDS_BUTCONFIGOK");
			ButConfigCancel.SoftkeyLabel = ButConfigCancel.Text = LocRM.GetString("IDS_BUTCONFIGCANCEL");

			LblConfCapTag.Text        = LocRM.GetString("IDS_LBLCONFCAPTAGS");
			LblConfCapQuick.Text      = LocRM.GetString("IDS_LBLCONFCAPQUICK");
			LblConfMaxHistAlm.Text    = LocRM.GetString("IDS_LBLCONFMAXHISTALM");
			LblConfMaxHistHours.Text  = LocRM.GetString("IDS_LBLCONFMAXHISTHOURS");

			LblUser.Text              = LocRM.GetString("IDS_LBLUSER");
			LblPwd.Text               = LocRM.GetString("IDS_LBLPWD");
			LblLogoutMsg1.Text        = LocRM.GetString("IDS_LBLLOGOUTMSG1");
			LblLogoutMsg2.Text        = LocRM.GetString("IDS_LBLLOGOUTMSG2");

			LblUserWarning1.Text      = LocRM.GetString("IDS_LBLUSERWARNING1");
			LblUserWarning2.Text      = LocRM.GetString("IDS_LBLUSERWARNING2");
			
			LblConfigHead.Text        = LocRM.GetString("IDS_LBLCONFIGHEAD");

			LblQuickType.Text         = LocRM.GetString("IDS_LBLQUICKTYPE");
			LblQuickName.Text         = LocRM.GetString("IDS_LBLQUICKNAME");
			// These commands get only Text, not a SoftkeyLabel.
			ButQuickNew.Text          = LocRM.GetString("IDS_LBLQUICKNEW");
			ButQuickDelete.Text       = LocRM.GetString("IDS_BUTQUICKDEL");
			ButQuickEdit.Text         = LocRM.GetString("IDS_BUTQUICKEDIT");
			ButOKQuick.SoftkeyLabel   = ButOKQuick.Text     = LocRM.GetString("IDS_BUTCONFIGOK");
			ButCancelQuick.SoftkeyLabel = ButCancelQuick.Text = LocRM.GetString("IDS_BUTCONFIGCANCEL");

			ButQuickExistYes.Text     = LocRM.GetString("IDS_BUTQUICKEXISTYES");
			ButQuicExistNo.Text       = LocRM.GetString("IDS_BUTQUICKEXISTNO");
			LblQuickExist1.Text       = LocRM.GetString("IDS_LBLQUICKEXIST1");
			LblQuickExist2.Text       = LocRM.GetString("IDS_LBLQUICKEXIST2");

			LblEditQuickListHead.Text = LocRM.GetString("IDS_LBLEDITQUICKLISTHEAD");
			ButEditQuickAdd.Text      = LocRM.GetString("IDS_BUTEDITQUICKADD");
			ButEditQuickDelete.Text   = LocRM.GetString("IDS_BUTEDITQUICKDEL");
			ButEditQuickOK.Text       = LocRM.GetString("IDS_BUTEDITQUICKOK");
		}

		/// <summary>
		/// Takes the first button whose displayed text equals dest. It stores that button's
		/// DestPage and text in the session, copies any SelTags pairs into the session under their
		/// own keys, and returns NextPage for the caller to redirect to.
		/// </summary>
		private string extractNextPage(string dest)
		{
			for(int i = 0 ; i < selList.Count ; i++)
			{
				CfrontPageButton btn = (CfrontPageButton)selList[i];

				if( btn.ButText == dest )
				{
					Session["DestinationPage"] = btn.DestPage;
					Session["HeaderText"]      = btn.ButText;

					// Only the predefined-graph button supplies a SelTags table, so only it writes
					// the OPENBY… flags.
					if( null != btn.SelTags )
					{
						IDictionaryEnumerator Enumerator = btn.SelTags.GetEnumerator();
						while( Enumerator.MoveNext())
						{
							Session[Enumerator.Key.ToString()] = Enumerator.Value;
						}
					}

					return btn.NextPage;
				}
			}

			// No matching text gives an empty string, which the callers pass straight to
			// RedirectToMobilePage.
			return  "";
		}
		
		/// <summary>
		/// Same lookup as extractNextPage but over linkList, returning the configured link for the
		/// first entry whose text equals dest, or "" when none matches.
		/// </summary>
		private string extractLink(string dest)
		{
			for(int i = 0 ; i < linkList.Count ; i++)
			{
				CfrontPageLink link = (CfrontPageLink)linkList[i];

				if( link.Text == dest )
					return link.Link;
			}

			return  "";
		}

		/// <summary>
		/// Rebuilds QuickList from the session profile on every call. It binds the two quick lists
		/// only on the first load, or when bForce is true after the profile was changed; otherwise
		/// the list controls keep the items they already hold.
		/// </summary>
		private void populateQuickList( bool bForce )
		{

			QuickList = new ArrayList();

			try
			{ 
				int      j   = 0;
				// If the session has no profile list, or it holds something else, the loop throws
				// and the catch below hides the quick buttons.
				ArrayList lst = (ArrayList)Session["Profile"];

				foreach(PortalUtilServerWorker.CuserProfileEntry pEntry in lst)
				{
					if( pEntry.EntryType == PortalUtilServerWorker.ENTRYTYPE.QUICK )
					{
						// Rows are told apart by their position in the list, not by this value
						// string.
						CfrontPageLink link = new CfrontPageLink( pEntry.ButText, j.ToString() );
						QuickList.Add(link);
					}
				}
			}
			catch //Quick Tags are irrelvant if we can't read the user profile
			{
				// The binding below still runs afterwards with whatever QuickList holds.
				ListQuickBut.Visible = false;
			}

			if(( false == IsPostBack ) || bForce )
			{
				ListQuickBut.DataSource = QuickList;
				ListQuickBut.DataBind();

				// ListConfig's visible rows are clamped to between 3 and 10: 12 entries show 10
				// rows, 1 entry shows 3, and 5 entries show 5.
				ListConfig.DataSource   = QuickList;
				ListConfig.DataBind();

				//"Magic Numbers" for Config Screen quick list
				if( QuickList.Count > 10 )
					ListConfig.Rows = 10;
				else if( QuickList.Count < 3 )
					ListConfig.Rows = 3;
				else
					ListConfig.Rows = QuickList.Count;
			}
		}

		/// <summary>
		/// Adds one button per enabled feature in a fixed order: tags, alarms, historian, report,
		/// MRE, predefined graph.
		/// </summary>
		private void populateFeatureList()
		{
			selList = new ArrayList();

			// The default of 1 enables a feature whose key is missing; any value other than 1
			// disables it.
			if( IgssAccess.getPrivateProfileInt("", "EnableTags",1)==1 )
			{
				selList.Add(new CfrontPageButton (  "IDS_TAGS", "IDS_TAGSIMAGE","SelectTags.aspx","ViewTagsList.aspx", LocRM ) );
			}

			if( IgssAccess.getPrivateProfileInt("", "EnableAlarms",1)==1 )
			{
				selList.Add(new CfrontPageButton (  "IDS_ALARMTEXT","IDS_ALARMIMAGE","ViewAlarms.aspx",null, LocRM  ) );
			}

			if( IgssAccess.getPrivateProfileInt("", "EnableHistorian",1)==1 )
			{
				selList.Add(new CfrontPageButton (  "IDS_HISTORIANTEXT","IDS_HISTORIANIMAGE","SelectTags.aspx","ViewHistorian.aspx", LocRM   ) );
			}

			if( IgssAccess.getPrivateProfileInt("", "EnableReport",1)==1 )
			{
				selList.Add(new CfrontPageButton (  "IDS_REPORTTEXT","IDS_REPORTIMAGE","ViewReport.aspx",null, LocRM  ) );
			}

			if( IgssAccess.getPrivateProfileInt("", "EnableMRE",1)==1 )
			{
				selList.Add( new CfrontPageButton(   "IDS_MRETEXT","IDS_MREIMAGE","SelectTags.aspx","ViewMRE.aspx",LocRM   ) );
			}

			if( IgssAccess.getPrivateProfileInt("", "EnablePreDefGraph",1)==1 )
			{
				// Keys are "OPENBY" plus the enum name, for example "OPENBYGRAPH"; only GRAPH is
				// true. extractNextPage writes these flags into the session when this button is
				// chosen.
				Hashtable SelTags = new Hashtable();

				SelTags.Add ( "OPENBY"+OPENBY.NAME.ToString(), false );
				SelTags.Add ( "OPENBY"+OPENBY.GROUP.ToString(), false );
				SelTags.Add ( "OPENBY"+OPENBY.REPFMT.ToString(), false );
				SelTags.Add ( "OPENBY"+OPENBY.USERLIST.ToString(), false );
				SelTags.Add ( "OPENBY"+OPENBY.DIAGRAM.ToString(), false );
				SelTags.Add ( "OPENBY"+OPENBY.GRAPH.ToString(), true );
			
				selList.Add( new CfrontPageButton ( "IDS_PREDEFGRAPHTEXT","IDS_PREDEFGRAPHIMAGE","SelectTags.aspx","ViewPreDefGraph.aspx", SelTags, LocRM  ) );
			}

			// The list is rebuilt above on every request so extractNextPage can search it on
			// postbacks, but the control is bound only once.
			if( !IsPostBack )
			{
				ListSelFeature.DataSource = selList;
				ListSelFeature.DataBind();
			}
		}

		/// <summary>
		/// Reads Link_0/Text_0 up to Link_9/Text_9 from the UserLinks section and stops at the
		/// first pair where either value is empty. For example, if pair 2 is missing, only pairs 0
		/// and 1 are shown even when pair 3 is set.
		/// </summary>
		private void populateLinkList()
		{

			linkList = new ArrayList();

			for(int i = 0 ; i < 10 ; i++)
			{
				string link  = IgssAccess.getPrivateProfileString("UserLinks", "Link_"+i.ToString(),"");
				string text = IgssAccess.getPrivateProfileString("UserLinks", "Text_"+i.ToString(),"");

				if( ( link.Length <= 0 ) || ( text.Length <= 0 ) )
					break;

				linkList.Add(new CfrontPageLink  (  text, link ));
			}

			if( !IsPostBack )
			{
				ListLinks.DataSource = linkList;
				ListLinks.DataBind();
			}
		}

		/// <summary>
		/// The order matters: culture and texts first (this creates LocRM), then visibility from
		/// the login flag, then the lists the handlers search, first-load setup, the config fields,
		/// and finally any pending DefaultCommand. It expects the session to already hold the login
		/// flag, the user name and DefaultCommand.
		/// </summary>
		private void Page_Load(Object sender, EventArgs e)
		{
			Utilities.setCulture (Request);
			setLangTexts	     ();

			// Cleared on every request; extractNextPage and ButEditQuickAdd set it again just
			// before redirecting.
			Session["HeaderText"] = "";

			ButLogin.Visible      = ! (bool)Session["LoggedIN"];
			ButLogout.Visible     = (bool)Session["LoggedIN"];
			LblUserCur.Visible    = (bool)Session["LoggedIN"];
			ButConfig.Visible     = (bool)Session["LoggedIN"];
			
			// The configure button stays hidden unless this setting is 1, even for a logged-in
			// user.
			if( 1 != IgssAccess.getPrivateProfileInt("", "EnableBrowse&Configure", 1) )
			{
				ButConfig.Visible = false;
			}
			
			// These run during Load, before the postback event handlers, so extractNextPage and
			// extractLink find filled lists.
			populateQuickList ( false );
			populateFeatureList();
			populateLinkList   ();

			// The combo lists keep their items across posts, so they are bound only once.
			if( !IsPostBack )
			{
				LblTarget.Text    = "";
				populateConfigModeCombo();
				populateQuickTypeCombo ();
			}

			string user = (string)Session["UserName"];
	
			LblUserCur.Text = "  ( " + user + " )";

			// Fills the settings form from profile entry 0, only on the first load, so values the
			// user typed survive a postback.
			if( (bool)Session["LoggedIn"] && !IsPostBack)
			{
				//Populate config fields
				ArrayList lst       = (ArrayList)Session["Profile"];
				PortalUtilServerWorker.CuserProfileEntry  pEntry = (PortalUtilServerWorker.CuserProfileEntry)lst[0];

				EditConfMaxHistAlm.Text = pEntry.ItemCount.ToString();
				EditConfMaxHistHours.Text = pEntry.AlmHours.ToString();

				ArrayList ShowAlmList = new ArrayList();
				// A single-item list acts as a checkbox whose selected state mirrors bShow.
				ShowAlmList.Add( new CfrontPageLink( LocRM.GetString("IDS_LBLCONFSHOWALM"),"0") );
				ListConfShowAlm.DataSource  = ShowAlmList;
				ListConfShowAlm.DataBind();

				if( pEntry.bShow )
					ListConfShowAlm.Items[0].Selected = true;
			}

			// DefaultCommand carries an action across a redirect to this page. Each case resets it
			// to NONE so the action runs only once.
			switch((DEFAULTCOMMAND)Session["DefaultCommand"])
			{
				case DEFAULTCOMMAND.NONE:
					break;

				//User clicked a tag whilst not logged in
				case DEFAULTCOMMAND.LOGIN:

					// Shows the login form with the feature text the user asked for;
					// ButLoginOK_Click continues to that feature after a successful login.
					LblTarget.Text = (string)Session["DefaultCommandArgs"];
					Session["DefaultCommand"] = DEFAULTCOMMAND.NONE;
					ActiveForm = FormLogin;
					break;

				// The user is returning from SelectTags.aspx after ButEditQuickAdd. The chosen
				// objects are added to PendingQuick, and the edit form opens with the quick panel.
				case DEFAULTCOMMAND.CONFIGQUICK:
						
					Session["DefaultCommand"] = DEFAULTCOMMAND.NONE;
					addObjectFromTaglist();
					PanelConfigTags.Visible  = false;
					PanelConfigQuick.Visible = true;
					ActiveForm               = FormEditQuickList;
					break;
			}
		}


		/// <summary>
		/// Handlers are wired before base.OnInit so the Load handler is already attached when the
		/// Load event fires.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
		
			base.OnInit(e);
		}
		
		/// <summary>
		/// Attaches one handler to each command and list, plus Page_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.ButLogin.Click          += new System.EventHandler(this.ButLogin_Click);
			this.ButLogout.Click         += new System.EventHandler(this.ButLogout_Click);
			this.ListQuickBut.ItemCommand+= new System.Web.UI.MobileControls.ListCommandEventHandler(this.ListQuickBut_ItemCommand);
			this.ListSelFeature.ItemCommand+= new System.Web.UI.MobileControls.ListCommandEventHandler(this.ListSelFeature_ItemCommand);
			this.ListLinks.ItemCommand   += new System.Web.UI.MobileControls.ListCommandEventHandler(this.ListLinks_ItemCommand);
			this.ButConfig.Click         += new System.EventHandler(this.ButConfig_Click);
			this.ButLoginOK.Click        += new System.EventHandler(this.ButLoginOK_Click);
			this.ButLoginCancel.Click    += new System.EventHandler(this.ButLoginCancel_Click);
			this.ButLogoutHome.Click     += new System.EventHandler(this.ButLogoutHome_Click);
			this.ButUserWarnHome.Click    += new System.EventHandler(this.ButUserWarnHome_Click);
			this.ListConfigPage.ItemCommand += new System.Web.UI.MobileControls.ListCommandEventHandler(this.ListConfigPage_ItemCommand);
			this.ButQuickNew.Click       += new System.EventHandler(this.ButQuickNew_Click);
			this.ButQuickDelete.Click    += new System.EventHandler(this.ButQuickDelete_Click);
			this.ButQuickEdit.Click      += new System.EventHandler(this.ButQuickEdit_Click);
			this.ButConfigOK.Click       += new System.EventHandler(this.ButConfigOK_Click);
			this.ButConfigCancel.Click   += new System.EventHandler(this.ButConfigCancel_Click);
			this.ButOKQuick.Click        += new System.EventHandler(this.ButOKQuick_Click);
			this.ButCancelQuick.Click    += new System.EventHandler(this.ButCancelQuick_Click);
			this.ButQuickExistYes.Click  += new System.EventHandler(this.ButQuickExistYes_Click);
			this.ButQuicExistNo.Click    += new System.EventHandler(this.ButQuicExistNo_Click);
			this.ButEditQuickAdd.Click   += new System.EventHandler(this.ButEditQuickAdd_Click);
			this.ButEditQuickDelete.Click+= new System.EventHandler(this.ButEditQuickDelete_Click);
			this.ButEditQuickOK.Click    += new System.EventHandler(this.ButEditQuickOK_Click);
			this.Load                    += new System.EventHandler(this.Page_Load);
		}

		/// <summary>
		/// Clearing LblTarget makes a later successful login return to Default.aspx instead of a
		/// feature page.
		/// </summary>
		private void ButLogin_Click(object sender, System.EventArgs e)
		{
			LblTarget.Text	  = "";
			ActiveForm        = FormLogin;
		}

		/// <summary>
		/// Decrements the application-wide user count only when this session held a non-empty user
		/// name and the count is above zero, so it never goes below zero. It then clears the login
		/// flag, updates the buttons and shows the logout form.
		/// </summary>
		private void ButLogout_Click(object sender, System.EventArgs e)
		{
			int total = (int)Application["UserCount"];
			bool bLoggedIn  = (bool)Session["LoggedIN"];

			string user = (string)Session["UserName"];

			if( user.Length > 0 )
			{
				Session["UserName"]  = "";
				if( total > 0 )
				{
					total--;
					Application["UserCount"] = total;
				}
			}

			Session["LoggedIN"]  = false;

			ButLogin.Visible      = ! (bool)Session["LoggedIN"];
			ButLogout.Visible     =   (bool)Session["LoggedIN"];
			LblUserCur.Visible    =   (bool)Session["LoggedIN"];
			ButConfig.Visible     =   (bool)Session["LoggedIN"];

			ActiveForm = FormLogout;
		}

		/// <summary>
		/// Maps the clicked row to a profile entry, copies that entry's stored settings into the
		/// session keys the destination page reads, and redirects to the entry's page.
		/// </summary>
		private void ListQuickBut_ItemCommand(object sender, System.Web.UI.MobileControls.ListCommandEventArgs e)
		{

			int fieldindex    = e.ListItem.Index;

			//Grab the profile list for this user
			ArrayList lst       = (ArrayList)Session["Profile"];
			//the i'th entry will be the one this button represents
			//the index in the selList is off by 1, as the user profile list
			//includes admin info in it's first entry
			PortalUtilServerWorker.CuserProfileEntry  pEntry = (PortalUtilServerWorker.CuserProfileEntry)lst[fieldindex+1];

			Session["OpenBy"]      = (OPENBY)pEntry.Openby;
			// The stored object selection that the destination page opens.
			Session["SelTagList"]  = pEntry.ulList;

			//handle Hist & MRE specific values
			switch(pEntry.ViewType)
			{
				case PortalUtilServerWorker.VIEWTYPE.HIST:
					//Handle Hist Date boundaries
					DateTime Start;
					DateTime End;

					// With EndNow set, the saved length of the window is kept but it ends at the
					// current time. For example, a saved window of 08:00 to 12:00 opened at 15:30
					// becomes 11:30 to 15:30.
					if(pEntry.EndNow)
					{
						TimeSpan delta = pEntry.EndTime.Subtract(pEntry.StartTime);
						End            = DateTime.Now;
						Start          = End.Subtract(delta);
					}
					else
					{
						Start          = pEntry.StartTime;
						End            = pEntry.EndTime;
					}

					Session["StartTime"]	  = Start;
					Session["EndTime"]		  = End;

					Session["SelLOG"]		  = pEntry.SelLog;
					Session["SelALM"]		  = pEntry.SelAlm;
					Session["SelBCL"]		  = pEntry.SelBcl;
					Session["SelUsr"]		  = pEntry.SelUsr;
					// StartedFromOptions is stored as the opposite of viaOptions.
					Session["StartedFromOptions"] = !(pEntry.viaOptions);

					break;

				// The saved start is stored first and is overwritten below once it has been
				// adjusted for EndNow.
				case PortalUtilServerWorker.VIEWTYPE.MRE:
					//Handle MRE specific Config

					DateTime MREStart = pEntry.StartTime;

					Session["StartTime"]      = MREStart;
					Session["ItemCount"]      = pEntry.ItemCount;
					Session["HDMdataType"]    = (PortalUtilServerWorker.HDMDATATYPE)pEntry.HdmDataType;
					Session["HDMsortOrder"]   = (PortalUtilServerWorker.HDMSORTORDER)pEntry.HdmSortOrder;
					Session["RepFmt"]         = pEntry.Repfmt;

					//Always extract correct dat from "now" if applicable
					DateTime NOW;
					// EndNow moves the saved start into the present. HOURS keeps the time of day
					// on today's date, DAYS keeps the day of the month in the current month, and
					// MONTHS keeps the month and day in the current year.
					if(pEntry.EndNow)
					{
						NOW  = DateTime.Now;

						switch((PortalUtilServerWorker.HDMDATATYPE)pEntry.HdmDataType) 
						{
							case PortalUtilServerWorker.HDMDATATYPE.HOURS:
								// For example, a start saved days ago at 06:15:00 becomes 06:15:00
								// today.
								MREStart = new DateTime( NOW.Year,  NOW.Month, NOW.Day, MREStart.Hour, MREStart.Minute, MREStart.Second);
								break;
							case PortalUtilServerWorker.HDMDATATYPE.DAYS:
								// A saved day that does not exist in the current month, such as
								// the 31st in a 30-day month, is moved to the month's last day.
								MREStart = new DateTime( NOW.Year,  NOW.Month, Math.Min(MREStart.Day, DateTime.DaysInMonth(NOW.Year, NOW.Month)), MREStart.Hour, MREStart.Minute, MREStart.Second);
								break;
							// For example, a saved day 29 in a month that has only 28 days this
							// year becomes day 28.
							case PortalUtilServerWorker.HDMDATATYPE.MONTHS:
								MREStart = new DateTime( NOW.Year,  MREStart.Month, Math.Min(MREStart.Day, DateTime.DaysInMonth(NOW.Year, MREStart.Month)), MREStart.Hour, MREStart.Minute, MREStart.Second);
								break;
						}
					}

					// Replaces the value written before the adjustment.
					Session["StartTime"]	  = MREStart;
					Session["StartedFromOptions"] = !(pEntry.viaOptions);
					break;

				// Tag views need only the OpenBy and SelTagList values set above.
				case PortalUtilServerWorker.VIEWTYPE.TAGS:
					break;
			}

			RedirectToMobilePage(pEntry.DestLink);
		}
		
		/// <summary>
		/// A logged-out user is sent to the login form with the button text remembered in
		/// LblTarget; a logged-in user is redirected to the page found by extractNextPage.
		/// </summary>
		private void ListSelFeature_ItemCommand(object sender, System.Web.UI.MobileControls.ListCommandEventArgs e)
		{
			string btext = e.ListItem.Text;

			bool bLoggedIn  = (bool)Session["LoggedIn"];

			if( bLoggedIn == false )
			{
				LblTarget.Text	  = btext;
				ActiveForm        = FormLogin;
				return;
			}
			RedirectToMobilePage(extractNextPage(btext));
		}

		/// <summary>
		/// Rows with empty text are ignored; other rows redirect to the configured link.
		/// </summary>
		private void ListLinks_ItemCommand(object sender, System.Web.UI.MobileControls.ListCommandEventArgs e)
		{
			string btext = e.ListItem.Text;

			//Skip empty entry
			if( btext.Length > 0 )
				RedirectToMobilePage(extractLink(btext));
		}

		private void ButConfig_Click(object sender, System.EventArgs e)
		{
			ActiveForm = FormConfig;
		}


		/// <summary>
		/// Checks capacity before checking the password. With a maximum of 5 and 5 users counted,
		/// the too-many-users form is shown and nothing is validated. On success it counts the
		/// user, stores the name and loads the profile, then continues to a pending feature or to
		/// Default.aspx.
		/// </summary>
		private void ButLoginOK_Click(object sender, System.EventArgs e)
		{
			
			int total = (int)Application["UserCount"];

			//Validate Number of active users
			int max_users = IgssAccess.getMaxPortalUsers ();

			if( total >= max_users )
			{
				ActiveForm = FormTooManyUsers;
				return;
			}

			bool bOK = IgssAccess.validateUser ( EditUser.Text, EditPwd.Text, this );

			// The flag is stored for both outcomes; a failed login also ends on the redirect to
			// Default.aspx below.
			Session["LoggedIN"] = bOK;

			ButLogin.Visible      = ! (bool)Session["LoggedIN"];
			ButLogout.Visible     = (bool)Session["LoggedIN"];
			LblUserCur.Visible    = (bool)Session["LoggedIN"];
			ButConfig.Visible     = (bool)Session["LoggedIN"];

			if(bOK)
			{
				total++;
				Application["UserCount"] = total;
				Session["UserName"]      = EditUser.Text;

				LblUserCur.Text = "  ( " + EditUser.Text + " )";

				// The profile must be in the session before the redirect, because the next page
				// load's populateQuickList reads it.
				Session["Profile"] = IgssAccess.readUserProfile(EditUser.Text);

				//A previously selected object exists
				if( LblTarget.Text.Length > 0 )
				{
					// LblTarget holds the feature text set by ListSelFeature_ItemCommand or by the
					// LOGIN case in Page_Load.
					RedirectToMobilePage(extractNextPage(LblTarget.Text));
					return;
				}
			}

			RedirectToMobilePage("Default.aspx");
		}

		private void ButLoginCancel_Click(object sender, System.EventArgs e)
		{
			ActiveForm = FormStart;
		}

		/// <summary>
		/// After logout the quick entries belong to nobody, so the list is hidden on the start
		/// form.
		/// </summary>
		private void ButLogoutHome_Click(object sender, System.EventArgs e)
		{
			ListQuickBut.Visible = false;
			ActiveForm = FormStart;
		}

		private void ButUserWarnHome_Click(object sender, System.EventArgs e)
		{
			ActiveForm = FormStart;
		}

		/// <summary>
		/// Writes the settings into profile entry 0 and saves the whole session list. Unsaved
		/// quick-entry deletions made on the config form are saved along with it.
		/// </summary>
		private void ButConfigOK_Click(object sender, System.EventArgs e)
		{
			ArrayList lst       = (ArrayList)Session["Profile"];
			string    userName  = (string)Session["UserName"];

			//Store Changes to user profile 0
			PortalUtilServerWorker.CuserProfileEntry  pEntry = (PortalUtilServerWorker.CuserProfileEntry)lst[0];
			// On non-numeric text the profile is neither changed nor saved, and the
			// configuration form stays open.
			int itemCount;
			int almHours;
			if( !Int32.TryParse(EditConfMaxHistAlm.Text, out itemCount) ||
				!Int32.TryParse(EditConfMaxHistHours.Text, out almHours) )
			{
				ActiveForm = FormConfig;
				return;
			}
			pEntry.ItemCount = itemCount;
			pEntry.AlmHours  = almHours;

			// The single item in ListConfShowAlm stands for the show-alarms option.
			pEntry.bShow = ListConfShowAlm.Items[0].Selected;

			IgssAccess.saveUserProfile(lst, userName);

			RedirectToMobilePage("Default.aspx");
		}

		/// <summary>
		/// Rereads the stored profile, which drops unsaved changes such as quick entries deleted on
		/// the config form, and rebinds both quick lists.
		/// </summary>
		private void ButConfigCancel_Click(object sender, System.EventArgs e)
		{
			string userName  = (string)Session["UserName"];
			Session["Profile"] = IgssAccess.readUserProfile(userName);

			populateQuickList(true);

			ActiveForm = FormStart;
		}

		private void ButQuickNew_Click(object sender, System.EventArgs e)
		{
			ActiveForm = FormQuick;
		}

		/// <summary>
		/// For each selected row, removes the first profile entry from index 1 onward with the same
		/// button text; entry 0 is skipped because it holds the settings. The change stays in the
		/// session until ButConfigOK_Click saves it.
		/// </summary>
		private void ButQuickDelete_Click(object sender, System.EventArgs e)
		{
			ArrayList lst = (ArrayList)Session["Profile"];

			foreach (MobileListItem item in ListConfig.Items)
			{
				if (item.Selected)
				{
					// Iterate to find the correct string
					for (int i = 1;i < lst.Count;i++)
					{
						PortalUtilServerWorker.CuserProfileEntry pEntry = (PortalUtilServerWorker.CuserProfileEntry)lst[i];
						if( pEntry.ButText == item.Text)
						{
							// Only one entry is removed per selected row, even if several share
							// the name.
							lst.RemoveAt(i);
							break;
						}
					}
				}
			}
			populateQuickList(true);
		}

		/// <summary>
		/// Takes the first selected row and pairs its position with profile index i, which starts
		/// at 1 to skip the settings entry. That entry becomes PendingQuick, and the edit form
		/// opens.
		/// </summary>
		private void ButQuickEdit_Click(object sender, System.EventArgs e)
		{
			ArrayList lst = (ArrayList)Session["Profile"];
			int i = 1;

			foreach (MobileListItem item in ListConfig.Items)
			{
				if (item.Selected)
				{
					PortalUtilServerWorker.CuserProfileEntry pEntry = (PortalUtilServerWorker.CuserProfileEntry)lst[i];
					Session["PendingQuick"] = pEntry;

					populateEditQuickList();
					ActiveForm = FormEditQuickList;
					break;
				}
				i++;
			}
		}

		/// <summary>
		/// ListConfigPage_ItemCommand casts the clicked item index straight to CONFIGPANEL, so the
		/// items must be added in the order of that enum's numeric values.
		/// </summary>
		private void populateConfigModeCombo()
		{
			ArrayList selQucikTypes  = new ArrayList();
			selQucikTypes.Add( new CselMode ( "IDS_CONFIGSELTAGLIST", CONFIGPANEL.TAGS, LocRM ));
			selQucikTypes.Add( new CselMode ( "IDS_CONFIGSELQUICK", CONFIGPANEL.QUICK, LocRM ));

			
			ListConfigPage.DataSource = selQucikTypes;
			ListConfigPage.DataTextField = "Text";
			ListConfigPage.DataValueField = "Value";
			ListConfigPage.DataBind();

			// The configuration form opens on the tags panel.
			PanelConfigTags.Visible  = true;
			PanelConfigQuick.Visible = false;
		}

		/// <summary>
		/// ButOKQuick_Click converts the selected item's Value back to a VIEWTYPE with
		/// Convert.ToInt32.
		/// </summary>
		private void populateQuickTypeCombo()
		{
			ArrayList selQucikTypes  = new ArrayList();
			selQucikTypes.Add( new CselMode ( "IDS_QUICKTYPE_TAGS", PortalUtilServerWorker.VIEWTYPE.TAGS, LocRM ));
			selQucikTypes.Add( new CselMode ( "IDS_QUICKTYPE_HIST", PortalUtilServerWorker.VIEWTYPE.HIST, LocRM ));
			selQucikTypes.Add( new CselMode ( "IDS_QUICKTYPE_MRE", PortalUtilServerWorker.VIEWTYPE.MRE, LocRM ));
			
			SelQuickType.DataSource       = selQucikTypes;
			SelQuickType.DataTextField    = "Text";
			SelQuickType.DataValueField   = "Value";
			SelQuickType.DataBind();
		}
	
		/// <summary>
		/// Shows exactly one of the two configuration panels, chosen by the clicked item's index.
		/// </summary>
		private void ListConfigPage_ItemCommand(object sender, System.Web.UI.MobileControls.ListCommandEventArgs e)
		{
			CONFIGPANEL selModeIndex = (CONFIGPANEL)e.ListItem.Index;

			switch(selModeIndex)
			{
				case CONFIGPANEL.TAGS:
					PanelConfigTags.Visible  = true;
					PanelConfigQuick.Visible = false;
					break;

				case CONFIGPANEL.QUICK:
					PanelConfigTags.Visible  = false;
					PanelConfigQuick.Visible = true;
					break;
			}
		}

		/// <summary>
		/// Builds a new quick entry of the chosen type with an empty object list and USERLIST as
		/// its open mode. A new name is appended and saved at once. An existing name is kept as
		/// PendingQuick, with the index it would replace, and the overwrite question is shown.
		/// </summary>
		private void ButOKQuick_Click(object sender, System.EventArgs e)
		{

			PortalUtilServerWorker.VIEWTYPE selQucikType  = (PortalUtilServerWorker.VIEWTYPE)Convert.ToInt32( SelQuickType.Items[SelQuickType.SelectedIndex].Value );
			string       name         = EditQuickName.Text;
			ArrayList    lst          = (ArrayList)Session["Profile"];
			string       userName     = (string)Session["UserName"];
			int          exists       = -1;

			string       dest = "";
			
			// Only these three types map to a page; any other value leaves dest empty.
			switch( selQucikType )
			{
				case PortalUtilServerWorker.VIEWTYPE.TAGS:
					dest = "ViewTagsList.aspx";
					break;
				case PortalUtilServerWorker.VIEWTYPE.HIST:
					dest = "ViewHistorian.aspx";
					break;
				case PortalUtilServerWorker.VIEWTYPE.MRE:
					dest = "ViewMRE.aspx";
					break;
				//there is no quick for reports or graphs 
			}

			PortalUtilServerWorker.CuserProfileEntry  pEntry = new PortalUtilServerWorker.CuserProfileEntry (selQucikType, name, dest, (int)OPENBY.USERLIST, null);

			//Check for overwrite
			for(int i = 0 ; i < lst.Count ; i++ )
			{
				// The search starts at index 0, so a name equal to the settings entry's ButText
				// also counts as existing.
				PortalUtilServerWorker.CuserProfileEntry  pEntry0 = (PortalUtilServerWorker.CuserProfileEntry)lst[i];
				if( pEntry0.ButText == name )
				{
					exists = i;
					break;
				}
			}

			if( -1 == exists )
			{
				// Unlike a deletion, adding a quick entry is saved immediately.
				lst.Add(pEntry);

				IgssAccess.saveUserProfile(lst, userName);
				populateQuickList(true);
				ActiveForm = FormConfig;
			}
			else
			{
				pEntry.substID  = exists;
				Session["PendingQuick"] = pEntry;

				LabelQuickName.Text    = " "+ name +" ";

				ActiveForm = FormQuickExists;
			}
		}

		private void ButCancelQuick_Click(object sender, System.EventArgs e)
		{
			ActiveForm = FormConfig;
		}

		/// <summary>
		/// Replaces the entry at the index recorded by ButOKQuick_Click and appends the new one, so
		/// the replacement moves to the end of the quick list. It relies on the profile list being
		/// unchanged since that index was taken, and it does nothing while PendingQuick is null.
		/// </summary>
		private void ButQuickExistYes_Click(object sender, System.EventArgs e)
		{
			ArrayList lst = (ArrayList)Session["Profile"];
			PortalUtilServerWorker.CuserProfileEntry pEntry = (PortalUtilServerWorker.CuserProfileEntry)Session["PendingQuick"];
			string    userName     = (string)Session["UserName"];

			if( null != pEntry )
			{
				lst.RemoveAt(pEntry.substID);
				lst.Add(pEntry);

				IgssAccess.saveUserProfile(lst, userName);
				populateQuickList(true);
				ActiveForm = FormConfig;
			}
		}

		private void ButQuicExistNo_Click(object sender, System.EventArgs e)
		{
			ActiveForm = FormConfig;
		}
		
		/// <summary>
		/// Lists the objects of PendingQuick's ulList by joining CONF and ATOM_ONLINE for every
		/// (oan, atom) pair and sorting by area, name and atom. Each row shows "ename @ area   atom
		/// name" and carries "oan,atom" as its value. A null or empty ulList skips the database and
		/// binds an empty list. The local selList is separate from the feature-button field.
		/// </summary>
		private void populateEditQuickList()
		{
			ArrayList lst        = (ArrayList)Session["Profile"];
			PortalUtilServerWorker.CuserProfileEntry  pEntry = (PortalUtilServerWorker.CuserProfileEntry)Session["PendingQuick"];
			string    userName   = (string)Session["UserName"];
			ArrayList selList    = new ArrayList();
			int       entrynum   = 0;

			// The ODBC connection string names a DSN supplied by IgssAccess.
			string cs         = "DSN=" + IgssAccess.getODBCdsn(this);
			OdbcConnection cn = new OdbcConnection (cs);
			string sql        = "";

			bool bFirst = true;
			if( null != pEntry.ulList )
			{
				if( pEntry.ulList.Length > 0 )
				{
					// With pairs (10,1) and (12,3), the condition becomes the join plus "((
					// CONF.OAN = 10 ) AND (ATOM_ONLINE.ATOM = 1 ) ) OR (( CONF.OAN = 12 ) AND
					// (ATOM_ONLINE.ATOM = 3 ) )".
					sql = "SELECT CONF.AREA,  CONF.ENAME, CONF.ETYPE, ATOM_ONLINE.ATOM, CONF.OAN FROM   CONF, ATOM_ONLINE WHERE  ( (CONF.OAN = ATOM_ONLINE.OAN) AND (";
					foreach( PortalUtilServerWorker.USERLISTSEL USEL in pEntry.ulList )
					{
						if( !bFirst )
							sql+= " OR ";
						else
							bFirst = false;

						sql += "(( CONF.OAN = " + USEL.oan +" ) AND (ATOM_ONLINE.ATOM = "+USEL.atom +" ) )";
					}
					sql += "))";
				
					//Sort the list before populating it
					sql += " ORDER BY CONF.AREA, CONF.ENAME, ATOM_ONLINE.ATOM ";

					OdbcCommand cmd = new OdbcCommand (sql, cn);
					cn.Open ();

					OdbcDataReader dr =   cmd.ExecuteReader();

					// The finally closes the reader and the connection even if reading a row
					// throws.
					try
					{
						while (dr.Read())
						{

							string area   = dr.GetString(0);
							string ename  = dr.GetString(1);
							int    type   = dr.GetInt32(2);
							int    atom   = dr.GetInt32(3);
							int    oan    = dr.GetInt32(4);

							string showText = ename + " @ " + area +"   "+ Utilities.getAtomName(type, atom, LocRM);
							string resText  = oan.ToString() + "," + atom.ToString();

							selList.Add( new CselMode ( showText, resText, LocRM ));
							entrynum++;
						}
					}
					finally
					{
						dr.Close();
						cn.Close();
					}
				}
			}

			// Visible rows are clamped to between 3 and 50: 60 items show 50 rows, 0 items show 3,
			// and 7 items show 7.
			SelEditQuickList.DataSource       = selList;
			SelEditQuickList.DataTextField    = "Text";
			SelEditQuickList.DataValueField   = "Value";
			SelEditQuickList.DataBind();

			//Verify Number of available items then Adapt Rows accordingly
			if( selList.Count > 50 )
				SelEditQuickList.Rows = 50;
			else if( selList.Count < 3 )
				SelEditQuickList.Rows = 3;
			else
				SelEditQuickList.Rows = selList.Count;

			LbldEditQuickListName.Text = "  " + pEntry.ButText;
		}

		/// <summary>
		/// Leaves the edit form without calling saveUserProfile and clears PendingQuick.
		/// </summary>
		private void ButEditQuickOK_Click(object sender, System.EventArgs e)
		{
			Session["PendingQuick"] = null;
			ActiveForm = FormConfig;
		}

		/// <summary>
		/// Works in two passes. Each entry matching a selected "oan,atom" value is marked by
		/// setting its oan to 0, then the unmarked entries are copied into an array shorter by the
		/// number of selected rows. For example, 4 entries with 1 selected row give an array of 3.
		/// Each selected row must therefore match exactly one entry, and oan 0 serves as the
		/// deletion mark.
		/// </summary>
		private void ButEditQuickDelete_Click(object sender, System.EventArgs e)
		{

			PortalUtilServerWorker.CuserProfileEntry  pEntry = (PortalUtilServerWorker.CuserProfileEntry)Session["PendingQuick"];
			int       numDel   = 0;
			int       entrynum = 0;

			//For Each selected item
			foreach( MobileListItem item in SelEditQuickList.Items )
			{
				if( item.Selected )
				{
					numDel++;

					string[] comma    = item.Value.Split(',');
					int      oan      = Convert.ToInt32 (comma[0]);
					int      atom     = Convert.ToInt32 (comma[1]);
					// The scan over ulList restarts from its first entry for every selected row.
					entrynum          = 0;

					//Mark items to be deleted in ulList
					for( ; entrynum < pEntry.ulList.Length ; entrynum++ )
					{
						if( (pEntry.ulList[entrynum].oan  == oan ) &&
							(pEntry.ulList[entrynum].atom == atom ) )
						{
							pEntry.ulList[entrynum].oan  = 0;
						}
					}
				}
			}

			// When there is no object list, the form is simply rebuilt.
			if( null == pEntry.ulList )
			{
				populateEditQuickList();
				return;
			}

			//Allocate the new, smaller list
			PortalUtilServerWorker.USERLISTSEL[] newList = new PortalUtilServerWorker.USERLISTSEL[ pEntry.ulList.Length - numDel ];

			entrynum = 0;

			foreach( PortalUtilServerWorker.USERLISTSEL entry in pEntry.ulList )
			{
				if( entry.oan != 0 )
				{
					newList[entrynum] = entry;

					entrynum++;
				}
			}

			pEntry.ulList = newList;

			populateEditQuickList();
		}

		/// <summary>
		/// Sends the user to SelectTags.aspx with a header naming the quick entry. DestinationPage
		/// and DefaultCommand bring the user back here, and PendingQuick stays in the session for
		/// Page_Load's CONFIGQUICK case.
		/// </summary>
		private void ButEditQuickAdd_Click(object sender, System.EventArgs e)
		{
			PortalUtilServerWorker.CuserProfileEntry  pEntry = (PortalUtilServerWorker.CuserProfileEntry)Session["PendingQuick"];

			Session["HeaderText"]        = LocRM.GetString("IDS_EDITQUICKADDHEADER")+": "+pEntry.ButText;
			Session["DestinationPage"]   = "Default.aspx"; //Default page will handle the selected tags immediately
			Session["DefaultCommand"]    = DEFAULTCOMMAND.CONFIGQUICK;

			RedirectToMobilePage("SelectTags.aspx");
		}

		/// <summary>
		/// Reads the selection the tag page left in the session, queries the matching (OAN, ATOM)
		/// pairs according to the OpenBy mode, and appends them after PendingQuick's existing
		/// objects. It then rebuilds the edit list.
		/// </summary>
		private void addObjectFromTaglist()
		{
			PortalUtilServerWorker.CuserProfileEntry  pEntry = (PortalUtilServerWorker.CuserProfileEntry)Session["PendingQuick"];
			string             area      = (string)Session["TagArea"];
			string             enam      = (string)Session["TagEname"];
			string             oan       = (string)Session["OAN"];
			OPENBY             openBy    = (OPENBY)Session["OpenBy"];

			string cs         = "DSN=" + IgssAccess.getODBCdsn(this);
			OdbcConnection cn = new OdbcConnection (cs);
			string sql        = "";
			ArrayList sqlParams = new ArrayList();

			//
			//Generate SQL depending on the OPENBY mode
			//
			switch(openBy)
			{
				// Both names are matched with LIKE through positional parameters; prefixing ""
				// turns a null session string into an empty one.
				case OPENBY.NAME:
					sql = "SELECT ATOM.OAN, ATOM.ATOM FROM   ATOM WHERE  ( ((ATOM.ENAME) LIKE ? ) AND          ((ATOM.AREA)  LIKE ? )      )";
					sqlParams.Add("" + enam);
					sqlParams.Add("" + area);
					break;
				// Selects every object whose configuration row has this group name.
				case OPENBY.GROUP:
					sql = "SELECT ATOM.OAN,  ATOM.ATOM FROM   ATOM, CONF WHERE  ( ( CONF.GROUP_ENAME = ? ) AND          ( ATOM.OAN  = CONF.OAN ) )";
					sqlParams.Add("" + enam);
					break;
				// The session OAN string is converted to Int32 before it is placed in the text; a
				// non-numeric value throws FormatException.
				case OPENBY.DIAGRAM:
					sql = "SELECT ATOM.OAN,   ATOM.ATOM FROM   ATOM, DSC_MAIN WHERE  ( ( DSC_MAIN.PICTUREOAN = "+ Convert.ToInt32(oan) + " )  AND          ( DSC_MAIN.OAN        = ATOM.OAN) )";
					break;
				// Each CselSingleField adds an area-and-name pair with two parameters in order,
				// Field then Value. For example, two fields give "( (ATOM.AREA = ?) AND
				// (ATOM.ENAME = ?) ) OR ( … )" with four parameters.
				case OPENBY.REPFMT:
					ArrayList Selection = (ArrayList)Session["SelTagList"];

					if( (null != Selection) && (Selection.Count > 0) )
					{
						sql = "SELECT ATOM.OAN, ATOM.ATOM FROM   ATOM WHERE  ( ";
						bool bFirst = true;

						//For Each Entry in the user's selection, construct a valid sql clausle
						foreach(PortalUtilServerWorker.CselSingleField SF in Selection)
						{
							if( !bFirst )
								sql += " OR ";
							sql += "( (ATOM.AREA  = ?) AND ";
							sql += "  (ATOM.ENAME = ?) ) ";
							sqlParams.Add("" + SF.Field);
							sqlParams.Add("" + SF.Value);
							bFirst = false;
						}

						sql += ") ";
					}
					else
					{
						// An empty or missing selection falls back to a query filtered on OAN = 0.
						sql = "SELECT ATOM.OAN, ATOM.ATOM FROM ATOM WHERE OAN = 0";
					}
						
						
					break;
				// Each stored (oan, atom) pair becomes one ORed condition, written directly into
				// the text.
				case OPENBY.USERLIST:
					PortalUtilServerWorker.USERLISTSEL[] ulSelection = (PortalUtilServerWorker.USERLISTSEL[])Session["SelTagList"];

					if( (null != ulSelection) && (ulSelection.Length > 0) )
					{
						sql = "SELECT ATOM.OAN, ATOM.ATOM FROM   ATOM WHERE  ( (";
						bool bFirst = true;

						foreach(PortalUtilServerWorker.USERLISTSEL USEL in ulSelection)
						{
							if( !bFirst )
								sql += " OR ";

							sql += "(ATOM.OAN = " + USEL.oan + " AND ATOM.ATOM = " + USEL.atom + ")";
							bFirst = false;
						}
						sql += ")) ";
					}
					else
					{
						sql = "SELECT ATOM.OAN, ATOM.ATOM FROM ATOM WHERE OAN = 0";
					}						
						break;
				}

					//Sort the list before populating it
					sql += " ORDER BY ATOM.AREA, ATOM.ENAME, ATOM.ATOM ";

					ArrayList PendingObjects = new ArrayList();
			
					OdbcCommand cmd = new OdbcCommand (sql, cn);
					// ODBC binds parameters by position to the ? markers, so they must be added in
					// the order the markers appear; the "@p" names are only labels.
					for(int p = 0 ; p < sqlParams.Count ; p++)
						cmd.Parameters.AddWithValue("@p" + p.ToString(), sqlParams[p]);
					cn.Open ();

					OdbcDataReader dr =   cmd.ExecuteReader();

					// The finally closes the reader and the connection even if a read fails.
					try
					{
						while (dr.Read())
						{
							PortalUtilServerWorker.USERLISTSEL USEL = new PortalUtilServerWorker.USERLISTSEL();

							USEL.oan  = dr.GetInt32(0);
							USEL.atom = dr.GetInt32(1);

							PendingObjects.Add(USEL);
						}
					}
					finally
					{
						dr.Close();
						cn.Close();

					}

					// Existing objects keep their places and the found ones follow. For example, 3
					// old entries and 2 found give 5, with the new ones at indices 3 and 4.
					int Size = pEntry.ulList != null? pEntry.ulList.Length : 0;
					PortalUtilServerWorker.USERLISTSEL[] newList = new PortalUtilServerWorker.USERLISTSEL[PendingObjects.Count + Size];

					int i = 0;
					if( null != pEntry.ulList )
					{
						foreach(PortalUtilServerWorker.USERLISTSEL OLD in pEntry.ulList )
						{
							newList[i] = OLD;
							i++;
						}
					}

					foreach( PortalUtilServerWorker.USERLISTSEL New in PendingObjects )
					{
						newList[i] = New;
						i++;
					}

					// The merged array replaces the entry's list, and the edit form is rebuilt
					// from it.
					pEntry.ulList = newList;
					populateEditQuickList();
		}
	}
}
