/*
 * Lists live tag values read over ODBC and lets the user view a tag's details, edit its value,
 * look at and acknowledge its alarms, and save the current selection as a named quick entry in the
 * user profile. On the first request, Page_Load builds a query from the session's OpenBy mode and
 * reads the tag rows. After each object's rows it adds that object's alarm rows through getAlarms,
 * then binds the combined list to ListTags. Later postbacks only switch ActiveForm between forms.
 * The labels on FormDetails hold the selected row, and ButEdit_Click and ButEditOK_Click read them
 * back. Session keys carry state in and out: LoggedIn, TagArea, TagEname, OAN, OpenBy, SelTagList,
 * Profile, UserName, QuickPreList and PendingQuick.
 */
namespace IgssPortal {
	using System;
	using System.Collections;
	using System.Web;
	using System.Web.Mobile;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.MobileControls;
	using PortalUtilServerWorker;
	using System.Data;
	using System.Data.Odbc;
	using System.Resources;


	
	/// <summary>
	/// One page with several forms; only the form set as ActiveForm is rendered, and every handler
	/// below ends by choosing one or by redirecting.
	/// </summary>
	public class ViewTagsList : System.Web.UI.MobileControls.MobilePage {

		/// <summary>
		/// ListTags holds both tag rows and alarm rows; the fields added in Page_Load fix the
		/// indexes that ListTags_ItemCommand reads from each item.
		/// </summary>
		protected System.Web.UI.MobileControls.ObjectList ListTags;
		protected System.Web.UI.MobileControls.Command ButTagListHome;
		protected System.Web.UI.MobileControls.Command ButTagListNew;
		protected System.Web.UI.MobileControls.Form FormTagList;


		protected System.Web.UI.MobileControls.Label LblAreaText;
		protected System.Web.UI.MobileControls.Label LblAreaInfo;
		protected System.Web.UI.MobileControls.Label LblObjText;
		protected System.Web.UI.MobileControls.Label LblObjInfo;
		protected System.Web.UI.MobileControls.Label LblAtomText;
		protected System.Web.UI.MobileControls.Label LblAtomInfo;
		protected System.Web.UI.MobileControls.Label LblValueText;

		protected System.Web.UI.MobileControls.Label LblTimeText;
		protected System.Web.UI.MobileControls.Label LblTimeInfo;

		protected System.Web.UI.MobileControls.Label LblDescText;
		protected System.Web.UI.MobileControls.Label LblDescInfo;
		protected System.Web.UI.MobileControls.Form FormDetails;

		/// <summary>
		/// Filled from resources by setLangTexts on every request; Page_Load reuses them as column
		/// titles.
		/// </summary>
		public String TitleArea;
		public String TitleEname;
		public String TitleDescr;
		public String TitleAtom;
		public String TitleValue;
		public String TitleTime;
		/// <summary>
		/// The session's profile list, assigned in Page_Load before the reader loop; getAlarms
		/// reads its first entry, so getAlarms must not run before that assignment.
		/// </summary>
		private System.Collections.ArrayList profile;
		protected System.Web.UI.MobileControls.Label LblValueInfo;
		protected System.Web.UI.MobileControls.Command ButEdit;
		protected System.Web.UI.MobileControls.Command ButClose;
		protected System.Web.UI.MobileControls.Form FormTagEdit;
		protected System.Web.UI.MobileControls.Label LblObject;
		protected System.Web.UI.MobileControls.TextBox EditValue;
		protected System.Web.UI.MobileControls.Command ButEditOK;
		protected System.Web.UI.MobileControls.Command ButEditCancel;
		protected System.Web.UI.MobileControls.Label LblAtnoInfo;
		protected System.Web.UI.MobileControls.Label LblTypeInfo;
		protected System.Web.UI.MobileControls.SelectionList ComboTagCmd;
		protected System.Web.UI.MobileControls.Form FormFailedUpdate;
		protected System.Web.UI.MobileControls.Label LblFailedUpdate1;
		protected System.Web.UI.MobileControls.Label LblFailedUpdate2;
		protected System.Web.UI.MobileControls.Command ButFailedUpdateOK;
		protected System.Web.UI.MobileControls.Command ButTagListRefresh;
		protected System.Web.UI.MobileControls.Command ButTagListQuick;
		protected System.Web.UI.MobileControls.Form FormQuick;
		protected System.Web.UI.MobileControls.Label LblQuick;
		protected System.Web.UI.MobileControls.TextBox EditQuick;
		protected System.Web.UI.MobileControls.Command ButCancelQuick;
		protected System.Web.UI.MobileControls.Command ButOKQuick;
		protected System.Web.UI.MobileControls.Form FormAlmDetails;
		protected System.Web.UI.MobileControls.Label LblAlmTextArea;
		protected System.Web.UI.MobileControls.Label LblAlmInfoArea;
		protected System.Web.UI.MobileControls.Label LblAlmTextObject;
		protected System.Web.UI.MobileControls.Label LblAlmInfoObject;
		protected System.Web.UI.MobileControls.Label LblAlmTextAlmno;
		protected System.Web.UI.MobileControls.Label LblAlmInfoAlmno;
		protected System.Web.UI.MobileControls.Label LblAlmTextBeg;
		protected System.Web.UI.MobileControls.Label LblAlmInfoBeg;
		protected System.Web.UI.MobileControls.Label LblAlmTextAck;
		protected System.Web.UI.MobileControls.Label LblAlmInfoAck;
		protected System.Web.UI.MobileControls.Label LblAlmTextEnd;
		protected System.Web.UI.MobileControls.Label LblAlmInfoEnd;
		protected System.Web.UI.MobileControls.Label LblAlmTextWorst;
		protected System.Web.UI.MobileControls.Label LblAlmInfoWorst;
		protected System.Web.UI.MobileControls.Label LblAlmTextDrv;
		protected System.Web.UI.MobileControls.Label LblAlmInfoDrv;
		protected System.Web.UI.MobileControls.Label LblAlmTextNode;
		protected System.Web.UI.MobileControls.Label LblAlmInfoNode;
		protected System.Web.UI.MobileControls.Command ButAlmDetailsAck;
		protected System.Web.UI.MobileControls.Command ButAlmDetailsClose;
		protected System.Web.UI.MobileControls.Form FormQuickExists;
		protected System.Web.UI.MobileControls.Label LabelQuickName;
		protected System.Web.UI.MobileControls.Command ButQuicExistNo;
		protected System.Web.UI.MobileControls.Label LblQuickExist1;
		protected System.Web.UI.MobileControls.Label LblQuickExist2;
		protected System.Web.UI.MobileControls.Command ButQuickExistYes;


		/// <summary>
		/// Created anew at the start of each Page_Load, so event handlers that run after it on a
		/// postback can use it.
		/// </summary>
		private System.Resources.ResourceManager LocRM;


		/// <summary>
		/// Sets every visible text from the resource manager. It runs on every request, postbacks
		/// included, right after the culture is set. Browsers without the isHTML32 capability get
		/// the list buttons and pager texts wrapped in brackets: a text X becomes "[X]". The soft
		/// key labels are copied from the button texts after this wrapping, so they match what is
		/// shown.
		/// </summary>
		private void setLangTexts(ResourceManager LocRM) {
			TitleArea = LocRM.GetString("IDS_TAGSLISTTIT_AREA");
			TitleEname = LocRM.GetString("IDS_TAGSLISTTIT_ENAME");
			TitleDescr = LocRM.GetString("IDS_TAGSLISTTIT_DESCR");
			TitleAtom = LocRM.GetString("IDS_TAGSLISTTIT_ATOM");
			TitleValue = LocRM.GetString("IDS_TAGSLISTTIT_VALUE");
			TitleTime = LocRM.GetString("IDS_TAGSLISTTIT_TIME");
				
			LblAreaText.Text = TitleArea + ":  ";
			LblObjText.Text = TitleEname + ":  ";
			LblDescText.Text = TitleDescr + ":  ";
			LblAtomText.Text = TitleAtom + ":  ";
			LblValueText.Text = TitleValue + ":  ";
			LblTimeText.Text = TitleTime + ":  ";

			ButClose.SoftkeyLabel = ButClose.Text = LocRM.GetString("IDS_TAGSLISTCLOSE");
			ButEdit.SoftkeyLabel = ButEdit.Text = LocRM.GetString("IDS_TAGSLISTEDIT");

			FormTagList.PagerStyle.PageLabel =
				LocRM.GetString("IDS_TAGLISTPAGELABEL");

			MobileCapabilities mobileCaps = (MobileCapabilities)Request.Browser;
			if (mobileCaps.HasCapability("isHTML32", null)) {
				ButTagListHome.Text = LocRM.GetString("IDS_TAGSLISTHOME");
				ButTagListNew.Text  = LocRM.GetString("IDS_TAGSLISTNEW");
				ButTagListRefresh.Text  = LocRM.GetString("IDS_TAGSLISTREFRESH");
				ButTagListQuick.Text  = LocRM.GetString("IDS_TAGSLISTQUICK");
				FormTagList.PagerStyle.NextPageText = LocRM.GetString("IDS_BUTNEXT");
				FormTagList.PagerStyle.PreviousPageText = LocRM.GetString("IDS_BUTPREV");
			} else {
				ButTagListHome.Text = "[" + LocRM.GetString("IDS_TAGSLISTHOME")  + "]";
				ButTagListNew.Text  = "[" + LocRM.GetString("IDS_TAGSLISTNEW")    + "]";
				ButTagListRefresh.Text  = "[" + LocRM.GetString("IDS_TAGSLISTREFRESH")    + "]";
				ButTagListQuick.Text  = "[" + LocRM.GetString("IDS_TAGSLISTQUICK")    + "]";
				FormTagList.PagerStyle.NextPageText = "[" + LocRM.GetString("IDS_BUTNEXT") + "]";
				FormTagList.PagerStyle.PreviousPageText = "[" + LocRM.GetString("IDS_BUTPREV") + "]";
			}
			ButTagListHome.SoftkeyLabel = ButTagListHome.Text;
			ButTagListNew.SoftkeyLabel = ButTagListNew.Text;
			ButTagListRefresh.SoftkeyLabel = ButTagListRefresh.Text;
			ButTagListQuick.SoftkeyLabel = ButTagListQuick.Text;

			// The New and Quick buttons show only when the setting reads exactly 1; any other
			// value hides both, so the user can neither pick new tags nor save a quick entry from
			// this page.
			if (1 == IgssAccess.getPrivateProfileInt("", "EnableBrowse&Configure", 1)) {
				ButTagListNew.Visible = true;
				ButTagListQuick.Visible = true;
			} else {
				ButTagListNew.Visible = false;
				ButTagListQuick.Visible = false;
			}

			ButFailedUpdateOK.SoftkeyLabel = ButFailedUpdateOK.Text 
				= LocRM.GetString("IDS_TAGSLISTUPDFAILEDOK"); 
			LblFailedUpdate1.Text = LocRM.GetString("IDS_TAGSLISTUPDFAILEDLBL1"); 

			LblQuick.Text = LocRM.GetString("IDS_LBLQUICK");

			ButOKQuick.SoftkeyLabel = ButOKQuick.Text = LocRM.GetString("IDS_BUTOKQUICK"); 
			ButCancelQuick.SoftkeyLabel = ButCancelQuick.Text = LocRM.GetString("IDS_BUTCANCELQUICK");

			LblAlmTextArea.Text = LocRM.GetString("IDS_ALMTEXTAREA");
			LblAlmTextObject.Text = LocRM.GetString("IDS_ALMTEXTOBJECT");
			LblAlmTextAlmno.Text = LocRM.GetString("IDS_ALMTEXTALMNO");
			LblAlmTextBeg.Text = LocRM.GetString("IDS_ALMTEXTBEG");
			LblAlmTextAck.Text = LocRM.GetString("IDS_ALMTEXTACK");
			LblAlmTextEnd.Text = LocRM.GetString("IDS_ALMTEXTEND");
			LblAlmTextWorst.Text = LocRM.GetString("IDS_ALMTEXTWORST");
			LblAlmTextDrv.Text = LocRM.GetString("IDS_ALMTEXTDRV");
			LblAlmTextNode.Text = LocRM.GetString("IDS_ALMTEXTNODE");

			ButAlmDetailsAck.SoftkeyLabel = ButAlmDetailsAck.Text = LocRM.GetString("IDS_BUTALMDETAILSACK");
			ButAlmDetailsClose.SoftkeyLabel = ButAlmDetailsClose.Text = LocRM.GetString("IDS_BUTALMDETAILSCLOSE");

			ButQuickExistYes.Text = LocRM.GetString("IDS_BUTQUICKEXISTYES");
			ButQuicExistNo.Text = LocRM.GetString("IDS_BUTQUICKEXISTNO");
			LblQuickExist1.Text = LocRM.GetString("IDS_LBLQUICKEXIST1");
			LblQuickExist2.Text = LocRM.GetString("IDS_LBLQUICKEXIST2");

		}

		/// <summary>
		/// Appends the alarm rows of one area and object to outputList, right after that object's
		/// tag rows. The first profile entry controls two separate parts. If bShow is set, every
		/// row of ALM_ONLINE for the object is added, oldest first. If ItemCount is above zero, up
		/// to ItemCount rows from ALM within the last AlmHours hours are added after them. Each
		/// part opens the connection and closes it in its own finally block, so the same connection
		/// object can be opened twice in turn.
		/// </summary>
		private void getAlarms(
			string area,
			string obj,
			ArrayList outputList,
			ResourceManager LocRM
			) {
			string odbcString = "DSN=" + IgssAccess.getODBCdsn(this);
			OdbcConnection m_connection = new OdbcConnection(odbcString);
			string selectString = "";
			OdbcCommand m_command;
			OdbcDataReader m_DataReader;

			// The session profile must hold at least one entry; ArrayList indexing throws on an
			// empty list.
			CuserProfileEntry prf = (CuserProfileEntry)profile[0];
			if (prf.bShow) {
				selectString = "SELECT ALMNO, BEG_TIME, BEG_MSEC" 
					+ " FROM   ALM_ONLINE"
					+ " WHERE  ( (ALM_ONLINE.ENAME = ? )"
					+ " AND"
					+ "          (ALM_ONLINE.AREA  = ? )"
					+ " )"
					+ " ORDER BY BEG_TIME";
					
				m_command = new OdbcCommand(selectString, m_connection);
				// OdbcCommand binds "?" markers by position and ignores the names, so ENAME must
				// be added before AREA to match the query text; a null name is sent as an empty
				// string.
				m_command.Parameters.AddWithValue("@obj", obj ?? "");
				m_command.Parameters.AddWithValue("@area", area ?? "");
				m_connection.Open();
				m_DataReader = m_command.ExecuteReader();
				try {
					while (m_DataReader.Read()) {
						outputList.Add(new CtagInfo(m_DataReader, LocRM, true, false));
					}
				} finally {
					m_DataReader.Close();
					m_connection.Close();
				}
			}

			if (prf.ItemCount > 0) {
				DateTime now = DateTime.Now;
				// The window ends now and starts AlmHours earlier: with AlmHours 8 and now at
				// 14:00, it runs from 06:00 to 14:00. In the WHERE clause AND binds tighter than
				// OR, so a row matches when its begin, ack or end time falls inside the window.
				DateTime inPast = now.AddHours(-prf.AlmHours);
				int cnt = prf.ItemCount;
				int i = 0;
				selectString = "SELECT ALMNO, BEG_TIME, BEG_MSEC"
					+ " FROM   ALM"
					+ " WHERE  ( (ALM.ENAME = ? )"
					+ " AND"
					+ "          (ALM.AREA  = ? )"
					+ " AND"
					+ "          ( (BEG_TIME >=" + Utilities.fmtSQLtime(inPast) + ")"
					+ " AND"
					+ "            (BEG_TIME <=" + Utilities.fmtSQLtime(now) + ")"
					+ " OR"
					+ "            (ACK_TIME >=" + Utilities.fmtSQLtime(inPast) + ")"
					+ " AND"
					+ "            (ACK_TIME <=" + Utilities.fmtSQLtime(now) + ")"
					+ " OR"
					+ "            (END_TIME >=" + Utilities.fmtSQLtime(inPast) + ")"
					+ " AND"
					+ "            (END_TIME <=" + Utilities.fmtSQLtime(now) + ")"
					+ " ) )"
					+ "ORDER BY BEG_TIME, BEG_MSEC ";

				m_command = new OdbcCommand(selectString, m_connection);
				m_command.Parameters.AddWithValue("@obj", obj ?? "");
				m_command.Parameters.AddWithValue("@area", area ?? "");
				m_connection.Open();
				m_DataReader = m_command.ExecuteReader();
				try {
					// i < cnt is tested before Read, so once ItemCount rows are added no further
					// row is fetched. With ItemCount 3 and ten matching rows, only the three
					// earliest by BEG_TIME and BEG_MSEC are added.
					while (i < cnt && m_DataReader.Read()) {
						outputList.Add(new CtagInfo(m_DataReader, LocRM, true, true));
						i++;
					}
				} finally {
					m_DataReader.Close();
					m_connection.Close();
				}
			}
		}

		/// <summary>
		/// Each request sets the culture, fills the texts and checks the login. Only the first
		/// request builds and binds the tag list; postbacks keep the bound list and only switch
		/// forms.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e) {
			LocRM = new System.Resources.ResourceManager("IgssPortal.LangResource", 
				typeof(IgssPortalDefault).Module.Assembly);
			Utilities.setCulture(Request);
			setLangTexts(LocRM);
			// The session must already hold a bool under LoggedIn; the unboxing cast cannot read a
			// missing key.
			bool loggedIn = (bool)Session["LoggedIn"];
			if (!loggedIn) {
				// Records a login command and the tags resource text in the session for
				// default.aspx to pick up after the redirect.
				Session.Add("DefaultCommand", DEFAULTCOMMAND.LOGIN);
				Session.Add("DefaultCommandArgs", LocRM.GetString("IDS_TAGS"));
				RedirectToMobilePage("default.aspx");
			}

			if (!IsPostBack) {
				String Area = (String)Session["TagArea"];
				String Ename = (String)Session["TagEname"];
				string diaOAN = (string)Session["OAN"];
				OPENBY openby = (OPENBY)Session["OpenBy"];

				string odbcString = "DSN=" + IgssAccess.getODBCdsn(this);
				OdbcConnection m_connection = new OdbcConnection(odbcString);

				string selectString = "";
				ArrayList selectParams = new ArrayList();
				// Each branch that finds a selection returns the same twelve columns in the same
				// order. CtagInfo reads them, and the loop below takes column 2 as atom and column
				// 11 as OAN.
				switch(openby) {
					// LIKE lets the session area and name hold patterns. The parameters are added
					// name first, then area, in the same order as the "?" markers.
					case OPENBY.NAME : {
						selectString = 
							"SELECT ATOM_ONLINE.AREA,  ATOM_ONLINE.ENAME,   ATOM_ONLINE.ATOM" +
							"      ,ATOM_ONLINE.VALUE, ATOM_ONLINE.STRING,  ATOM_ONLINE.DATE" +
							"      ,ATOM_ONLINE.MSEC,  ATOM_ONLINE.QUALITY, ATOM_ONLINE.IGSSUSER" +
							"      ,CONF.ETYPE" +
							"      ,CONF.DESCRIPTION" +
							"      ,CONF.OAN" + 
							" FROM   ATOM_ONLINE , CONF" +
							" WHERE  ( ((ATOM_ONLINE.ENAME) LIKE ? )" +
							"                           AND " +
							"          ((ATOM_ONLINE.AREA)  LIKE ? )" +
							"                           AND " +
							"          ((ATOM_ONLINE.OAN) = CONF.OAN )) " +
							" ORDER BY ATOM_ONLINE.AREA, ATOM_ONLINE.ENAME, ATOM_ONLINE.ATOM"
							;
						selectParams.Add(Ename ?? "");
						selectParams.Add(Area ?? "");
						break;
					} 
					// Group members are matched through MEMBERS. The session OAN string is turned
					// into an int before it goes into the text: Convert.ToInt32 gives 0 for null
					// and throws FormatException for text that is not a number.
					case OPENBY.GROUP : {
						selectString =
						    "SELECT ATOM_ONLINE.AREA,  ATOM_ONLINE.ENAME,   ATOM_ONLINE.ATOM" +
							"      ,ATOM_ONLINE.VALUE, ATOM_ONLINE.STRING,  ATOM_ONLINE.DATE" +
							"      ,ATOM_ONLINE.MSEC,  ATOM_ONLINE.QUALITY, ATOM_ONLINE.IGSSUSER" +
							"      ,CONF.ETYPE" +
							"      ,CONF.DESCRIPTION " +
							"      ,CONF.OAN" + 
							" FROM   ATOM_ONLINE , CONF, MEMBERS" +
							" WHERE  ( ( MEMBERS.GROUP_OAN = " + Convert.ToInt32(diaOAN) + " ) AND " +
							"          ( MEMBERS.MEMBER_OAN = CONF.OAN ) AND " +
							"          ( ATOM_ONLINE.OAN  = CONF.OAN ) )" +
							" ORDER BY ATOM_ONLINE.AREA, ATOM_ONLINE.ENAME, ATOM_ONLINE.ATOM";
						break;
					} 
					// DISTINCT drops the duplicate rows that the join through DSC_MAIN can produce
					// for the same atom.
					case OPENBY.DIAGRAM : {
						selectString =
							"SELECT DISTINCT ATOM_ONLINE.AREA,  ATOM_ONLINE.ENAME,   ATOM_ONLINE.ATOM" +
							"      ,ATOM_ONLINE.VALUE, ATOM_ONLINE.STRING,  ATOM_ONLINE.DATE" +
							"      ,ATOM_ONLINE.MSEC,  ATOM_ONLINE.QUALITY, ATOM_ONLINE.IGSSUSER" +
							"      ,CONF.ETYPE" +
							"      ,CONF.DESCRIPTION" +
							"      ,CONF.OAN" + 
							" FROM   CONF, ATOM_ONLINE , DSC_MAIN" +
							" WHERE  ( ( DSC_MAIN.PICTUREOAN = " + Convert.ToInt32(diaOAN) + " )  AND" +
							"                ( DSC_MAIN.OAN        = ATOM_ONLINE.OAN) AND" +
							"                ( ATOM_ONLINE.OAN     = CONF.OAN )) " +
							" ORDER BY ATOM_ONLINE.AREA, ATOM_ONLINE.ENAME, ATOM_ONLINE.ATOM";
						break;
					}
					// Here SelTagList is an ArrayList of CselSingleField. Each item adds one
					// "(AREA = ?) AND (ENAME = ?)" term with Field as area and Value as name. Two
					// items give two terms joined by OR and four parameters, in item order.
					case OPENBY.REPFMT : {
						ArrayList selectList = (ArrayList)Session["SelTagList"];
						if (selectList != null && selectList.Count > 0) {
							selectString =
								"SELECT ATOM_ONLINE.AREA,  ATOM_ONLINE.ENAME,   ATOM_ONLINE.ATOM" +
								"      ,ATOM_ONLINE.VALUE, ATOM_ONLINE.STRING,  ATOM_ONLINE.DATE" +
								"      ,ATOM_ONLINE.MSEC,  ATOM_ONLINE.QUALITY, ATOM_ONLINE.IGSSUSER" +
								"      ,CONF.ETYPE" +
								"      ,CONF.DESCRIPTION" +
								"      ,CONF.OAN" + 
								" FROM   CONF, ATOM_ONLINE" +
								" WHERE  ( ( ATOM_ONLINE.OAN = CONF.OAN ) AND (";
							// f is true only before the first term, so " OR " goes only between
							// terms.
							bool f = true;
							foreach (CselSingleField item in selectList ) {
								if (!f) {
									selectString = selectString + " OR ";
								}
								selectString = selectString 
									+ "( (ATOM_ONLINE.AREA  = ?) AND ";
								selectString = selectString 
									+ "  (ATOM_ONLINE.ENAME = ?) ) ";
								selectParams.Add(item.Field ?? "");
								selectParams.Add(item.Value ?? "");
								f = false;
							}
							selectString = selectString + ")) " ;
							selectString = selectString + 
								"ORDER BY ATOM_ONLINE.AREA, ATOM_ONLINE.ENAME, ATOM_ONLINE.ATOM";
						} else {
							// With no selection, a one-column query on OAN = 0 is run instead of
							// the full column list.
							selectString =
							    "SELECT AREA FROM ATOM_ONLINE WHERE OAN = 0";
						}
						break;
					} 
					// In this mode the same session key holds a USERLISTSEL array rather than an
					// ArrayList. Each entry matches one OAN and atom number, and the numbers are
					// written straight into the text, so there are no parameters.
					case OPENBY.USERLIST: {
						USERLISTSEL[] selectList = (USERLISTSEL[])Session["SelTagList"];
						if (selectList != null && selectList.Length > 0) {
							selectString =
								"SELECT ATOM_ONLINE.AREA,  ATOM_ONLINE.ENAME,   ATOM_ONLINE.ATOM" +
								"      ,ATOM_ONLINE.VALUE, ATOM_ONLINE.STRING,  ATOM_ONLINE.DATE" +
								"      ,ATOM_ONLINE.MSEC,  ATOM_ONLINE.QUALITY, ATOM_ONLINE.IGSSUSER" +
								"      ,CONF.ETYPE" +
								"      ,CONF.DESCRIPTION" +
								"      ,CONF.OAN" + 
								" FROM   CONF, ATOM_ONLINE" +
								" WHERE  ( ( ATOM_ONLINE.OAN = CONF.OAN ) AND (";
							bool f = true;
							foreach (USERLISTSEL item in selectList ) {
								if (!f) {
									selectString = selectString + " OR ";
								}
								selectString = selectString 
									+ "(ATOM_ONLINE.OAN = " + item.oan + " AND ATOM_ONLINE.ATOM = " + item.atom + ")";
								f = false;
							}
							selectString = selectString + ")) " ;
							selectString = selectString + 
								"ORDER BY ATOM_ONLINE.AREA, ATOM_ONLINE.ENAME, ATOM_ONLINE.ATOM";
						} else {
							selectString =
								"SELECT AREA FROM ATOM_ONLINE WHERE OAN = 0";
						}

						break;
					} 
				} // switch
				// outputList gets tag rows and alarm rows interleaved in display order. preList
				// collects an atom and OAN pair per tag row for a later quick save.
				ArrayList outputList = new ArrayList();
				ArrayList preList = new ArrayList();
				int recCount = 0;
				// An empty lastArea marks that no object has been seen yet, so the first row does
				// not fetch alarms for a previous object.
				string lastArea = "";
				string lastEname = "";
				string rowArea;
				profile = (ArrayList)Session["Profile"];

				OdbcCommand m_command = new OdbcCommand(selectString, m_connection);
				// The names @p0, @p1 and so on only label the parameters; binding follows the
				// order of selectParams, which each case above filled in marker order.
				for (int p = 0; p < selectParams.Count; p++) {
					m_command.Parameters.AddWithValue("@p" + p, selectParams[p]);
				}
				m_connection.Open();
				OdbcDataReader m_DataReader = m_command.ExecuteReader();
				try {
					// Rows come ordered by area, name and atom, so an object's rows are next to
					// each other. When the area or name changes, the previous object's alarms are
					// added before the new object's first row. Rows (A,X,1), (A,X,2), (A,Y,1) give
					// X1, X2, X's alarms, Y1, and then Y's alarms after the loop. getAlarms opens
					// its own connection, so this reader stays open during it.
					while (m_DataReader.Read()) {
						recCount++;
						rowArea = m_DataReader.GetString(0);
						String rowEname = m_DataReader.GetString(1);
						if (rowArea != lastArea || rowEname != lastEname) {
							if (lastArea != "") {
								getAlarms(lastArea, lastEname, outputList, LocRM);
							}
						}
						lastArea = rowArea;
						lastEname = rowEname;
						outputList.Add(new CtagInfo(m_DataReader, LocRM, false, false));
						// In USERLIST mode the session selection already is the USERLISTSEL list
						// and is reused as it is below; the other modes rebuild it from each row.
						if (openby != OPENBY.USERLIST) {
							USERLISTSEL up = new USERLISTSEL();
							up.atom = m_DataReader.GetInt32(2);
							up.oan = m_DataReader.GetInt32(11);
							preList.Add(up);
						}
					};
					// After the loop, the last object's alarms are fetched here, because
					// getAlarms runs in the loop only when the area or object changes.
					if (lastArea != "") {
						getAlarms(lastArea, lastEname, outputList, LocRM);
					}
					// QuickPreList thus holds either the USERLISTSEL array or an ArrayList of
					// USERLISTSEL; ButOKQuick_Click passes openby along with it to
					// Utilities.userListFromQuickPreList.
					if (openby == OPENBY.USERLIST) {
						Session["QuickPreList"] = Session["SelTagList"];
					} else {
						Session["QuickPreList"] = preList;
					}
				} finally {
					m_DataReader.Close();
					m_connection.Close();
				}

				MobileCapabilities mobileCaps = (MobileCapabilities)Request.Browser;
				// Each list entry is labelled with its EnameAtom value.
				ListTags.DataSource = outputList;

				ListTags.LabelField = "EnameAtom";


				// With auto fields off, only these fields exist, in this order.
				// ListTags_ItemCommand reads them by index 0 to 7: area, name, atom, value, time,
				// description, type, atom number. Type and Atno are hidden but still present in
				// each item, which is how the details form learns them.
				ListTags.AutoGenerateFields = false;
				ObjectListField listField = new ObjectListField();
				listField.DataField = "Area";
				listField.Title = TitleArea;
				ListTags.Fields.Add(listField);
				listField = new ObjectListField();
				listField.DataField = "Ename";
				listField.Title = TitleEname;
				ListTags.Fields.Add(listField);
				listField = new ObjectListField();
				listField.DataField = "Atom";
				listField.Title = TitleAtom;
				ListTags.Fields.Add(listField);
				listField = new ObjectListField();
				listField.DataField = "Value";
				listField.Title = TitleValue;
				ListTags.Fields.Add(listField);
				listField = new ObjectListField();
				listField.DataField = "time";
				listField.Title = TitleTime;
				ListTags.Fields.Add(listField);
				listField = new ObjectListField();
				listField.DataField = "Descr";
				listField.Title = TitleDescr;
				ListTags.Fields.Add(listField);

				listField = new ObjectListField();
				listField.DataField = "Type";
				listField.Title = "etype";
				listField.Visible = false;
				ListTags.Fields.Add(listField);

				listField = new ObjectListField();
				listField.DataField = "Atno";
				listField.Title = "atno";
				listField.Visible = false;
				ListTags.Fields.Add(listField);

				listField = new ObjectListField();
				listField.DataField = "EnameAtom";
				listField.Title = "EnameAtom";
				listField.Visible = true;
				ListTags.Fields.Add(listField);

				ListTags.DataBind();
	
				ListTags.ViewMode = ObjectListViewMode.List;
				// HTML 3.2 browsers get 10 rows per page on Pocket IE and 25 elsewhere. Other
				// devices get pixel height divided by character height, capped at the character
				// height, minus 2. With 160 pixels and 8 lines: 160 / 8 = 20, capped to 8, minus 2
				// gives 6.
				ListTags.ItemsPerPage = 20;

				if (mobileCaps.HasCapability("isHTML32", null)) {
					if (mobileCaps.HasCapability("isPocketIE", null)) {
						ListTags.ItemsPerPage = 10;
					} else {
						ListTags.ItemsPerPage = 25;
					}
				} else {
					ListTags.ItemsPerPage = mobileCaps.ScreenPixelsHeight / mobileCaps.ScreenCharactersHeight;
					if (ListTags.ItemsPerPage > mobileCaps.ScreenCharactersHeight)
						ListTags.ItemsPerPage = mobileCaps.ScreenCharactersHeight;
					ListTags.ItemsPerPage -= 2;
				}
			}
		}

		#region Web Form Designer generated code
		/// <summary>
		/// The handlers, including Page_Load, are attached before base.OnInit so they are in place
		/// when the page events fire.
		/// </summary>
		protected override void OnInit(EventArgs e) {
			//
			// CODEGEN: This call is required by the ASP.NET Mobile Web Form Designer.
			//
			InitializeComponent();
	        base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {    
			this.ButTagListRefresh.Click += new System.EventHandler(this.ButTagListRefresh_Click);			
			this.ButTagListNew.Click += new System.EventHandler(this.ButTagListNew_Click);
			this.ButTagListHome.Click += new System.EventHandler(this.ButTagListHome_Click);
			this.ButTagListQuick.Click += new System.EventHandler(this.ButTagListQuick_Click);
			this.ListTags.ItemCommand += new System.Web.UI.MobileControls.ObjectListCommandEventHandler(this.ListTags_ItemCommand);
			this.ButClose.Click += new System.EventHandler(this.ButClose_Click);
			this.ButEdit.Click += new System.EventHandler(this.ButEdit_Click);
			this.ButAlmDetailsAck.Click += new System.EventHandler(this.ButAlmDetailsAck_Click);
			this.ButAlmDetailsClose.Click += new System.EventHandler(this.ButAlmDetailsClose_Click);
			this.ButEditOK.Click += new System.EventHandler(this.ButEditOK_Click);
			this.ButEditCancel.Click += new System.EventHandler(this.ButEditCancel_Click);
			this.ButFailedUpdateOK.Click += new System.EventHandler(this.ButFailedUpdateOK_Click);
			this.ButOKQuick.Click += new System.EventHandler(this.ButOKQuick_Click);
			this.ButCancelQuick.Click += new System.EventHandler(this.ButCancelQuick_Click);
			this.ButQuickExistYes.Click += new System.EventHandler(this.ButQuicExistYes_Click);
			this.ButQuicExistNo.Click += new System.EventHandler(this.ButQuicExistNo_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// A redirect starts a new request, so the list is not kept.
		/// </summary>
		private void ButTagListHome_Click(object sender, System.EventArgs e) {
            RedirectToMobilePage("Default.aspx");
		}

		/// <summary>
		/// Leaves to SelectTags.aspx to pick a new set of tags.
		/// </summary>
		private void ButTagListNew_Click(object sender, System.EventArgs e) {
            RedirectToMobilePage("SelectTags.aspx");
		}

		/// <summary>
		/// Shows the naming form; ButOKQuick_Click reads the name typed into EditQuick.
		/// </summary>
		private void ButTagListQuick_Click(object sender, System.EventArgs e) {
			ActiveForm = FormQuick;
		}

		/// <summary>
		/// Alarm rows are told apart by their second field. "*" marks a row that is looked up in
		/// ALM_ONLINE and can be acknowledged; "**" marks a row looked up in ALM, treated as an
		/// event and never offered for acknowledging. Any other row is a tag row and opens
		/// FormDetails.
		/// </summary>
		private void ListTags_ItemCommand(object sender, System.Web.UI.MobileControls.ObjectListCommandEventArgs e) {

			if (e.ListItem[1] == "*" || e.ListItem[1] == "**") {
				// display alarm details
				string atime = e.ListItem[4];
				// The last "." is the one before msec; the date may hold dots too. If the time text
				// has no ".", LastIndexOf returns -1: the whole text becomes msec and Substring(0, -1)
				// throws.
				int f = atime.LastIndexOf(".");
				// For a time text "T.042", msec is "042" and T is parsed by Convert.ToDateTime
				// under the current culture.
				string msec = atime.Substring(f + 1);
				DateTime tim = Convert.ToDateTime(atime.Substring(0, f));
				// For alarm rows the fourth field, the Value column, is read as the alarm number.
				string almno = e.ListItem[3];
				string odbcString = "DSN=" + IgssAccess.getODBCdsn(this);
				OdbcConnection m_connection = new OdbcConnection(odbcString);
				string selectString = "";
				if (e.ListItem[1] == "*") {
					selectString =
						"SELECT AREA, ENAME, ALMNO, BEG_TIME, BEG_MSEC," +
						       "        ACK_TIME, ACK_MSEC, END_TIME, END_MSEC," +
						       "        WORSTVAL, DRIVERID, NODE_NUMBER FROM  ALM_ONLINE"
						+ " WHERE ( (ALMNO = "    + Convert.ToInt32(almno)  + " )"
						+ " AND         (BEG_TIME = " + Utilities.fmtSQLtime(tim) + " )"
						+ " AND         (BEG_MSEC = "   + Convert.ToInt32(msec) + " ) ) ";
				} else {
					selectString =
						"SELECT AREA, ENAME, ALMNO, BEG_TIME, BEG_MSEC," +
						       "        ACK_TIME, ACK_MSEC, END_TIME, END_MSEC," +
						       "        WORSTVAL, DRIVERID, NODE_NUMBER FROM  ALM"
						+ " WHERE ( (ALMNO = "    + Convert.ToInt32(almno)  + " )"
						+ " AND         (BEG_TIME = " + Utilities.fmtSQLtime(tim) + " )"
						+ " AND         (BEG_MSEC = "   + Convert.ToInt32(msec) + " ) ) ";
				}

				// This query has no parameters; the alarm number and msec are converted to int and
				// the time is formatted before they go into the text.
				OdbcCommand m_command = new OdbcCommand(selectString, m_connection);
				m_connection.Open();
				OdbcDataReader m_DataReader = m_command.ExecuteReader();
				try {
					// Only the first matching row is shown. If none matches, the labels keep the
					// texts they already had.
					if (m_DataReader.Read()) {
						LblAlmInfoArea.Text = m_DataReader.GetString(0);
						LblAlmInfoObject.Text = m_DataReader.GetString(1);
						LblAlmInfoAlmno.Text = m_DataReader.GetInt32(2).ToString();
						tim = m_DataReader.GetDateTime(3);
						tim = Utilities.toLocalTime(tim);
						int ms = m_DataReader.GetInt32(4);
						// Times are converted with Utilities.toLocalTime, and milliseconds are
						// padded to three digits: 7 becomes "007".
						LblAlmInfoBeg.Text = tim.ToString() + "." + ms.ToString("D3");
						// A NULL ack time leaves the ack label empty; the end time below is
						// handled the same way.
						if (!m_DataReader.IsDBNull(5)) {
							tim = m_DataReader.GetDateTime(5);
							tim = Utilities.toLocalTime(tim);
							ms = m_DataReader.GetInt32(6);
							LblAlmInfoAck.Text = tim.ToString() + "." + ms.ToString("D3");
						} else {
							LblAlmInfoAck.Text = "";
						}
						if (!m_DataReader.IsDBNull(7)) {
							tim = m_DataReader.GetDateTime(7);
							tim = Utilities.toLocalTime(tim);
							ms = m_DataReader.GetInt32(8);
							LblAlmInfoEnd.Text = tim.ToString() + "." + ms.ToString("D3");
						} else {
							LblAlmInfoEnd.Text = "";
						}
						LblAlmInfoWorst.Text = m_DataReader.GetDouble(9).ToString();
						LblAlmInfoDrv.Text = m_DataReader.GetInt32(10).ToString();
						LblAlmInfoNode.Text = m_DataReader.GetInt32(11).ToString();
					}
				} catch(Exception ee) {
					// Any read or conversion error is shown in the end label, and the form still
					// opens.
					LblAlmInfoEnd.Text = ee.Message;
				} finally {
					m_DataReader.Close();
					m_connection.Close();
				}

				if (e.ListItem[1] == "**") {
					 // this is an event
					ButAlmDetailsAck.Visible = false;
				} else {
					// make sure that user has access rigths to ack the alarm if setting is
					//	"Alarms are acknowledged by recognized users only"
					string username = (string)Session["UserName"];
					// The ack button's visibility follows the user's ack right for this area and
					// object; ButAlmDetailsAck_Click checks the right again before it
					// acknowledges.
					ButAlmDetailsAck.Visible = IgssAccess.hasAckRight(LblAlmInfoArea.Text, LblAlmInfoObject.Text,
								username, this);
				}

				ActiveForm = FormAlmDetails;
			} else {
				// These labels become the state of the selected tag. ButEdit_Click and
				// ButEditOK_Click read the area, name, atom, value, type and atom number back from
				// them on later postbacks.
				LblAreaInfo.Text = e.ListItem[0];
				LblObjInfo.Text = e.ListItem[1];
				LblAtomInfo.Text = e.ListItem[2];
				LblValueInfo.Text = e.ListItem[3];
				LblTimeInfo.Text = e.ListItem[4];
				LblDescInfo.Text = e.ListItem[5];
				LblTypeInfo.Text = e.ListItem[6];
				LblAtnoInfo.Text = e.ListItem[7];

				// Only these types and atom numbers can be edited: 256 with atom number 0 or 2,
				// 512 with 0 to 5, and 1024, 2048 or 4096 with any. Any other type keeps the
				// button hidden. The edit right check below can only hide the button, never show
				// it. ButEdit_Click must keep the same cases.
				int etype = Convert.ToInt32(LblTypeInfo.Text);
				int atno = Convert.ToInt32(LblAtnoInfo.Text);
				ButEdit.Visible = false;
				switch(etype) {
					case 256: {
						if (atno == 0 || atno == 2) {
							ButEdit.Visible = true;
						}
						break;
					} 
					case 512: {
						if (atno >= 0 && atno <= 5) {
							ButEdit.Visible = true;
						}
						break;
					} 
					case 1024: {
						ButEdit.Visible = true;
						break;
					} 
					case 2048: {
						ButEdit.Visible = true;
						break;
					} 
					case 4096: {
						ButEdit.Visible = true;
						break;
					} 
				} // switch

				string username = (string)Session["UserName"];
				if (!IgssAccess.hasEditRight(LblAreaInfo.Text, LblObjInfo.Text, atno, username, this)) {
					ButEdit.Visible = false;
				}

				ActiveForm = FormDetails;
			}
		}

		/// <summary>
		/// Redirecting to the page itself makes a fresh first request, so Page_Load queries the
		/// list again; Refresh below does the same.
		/// </summary>
		private void ButClose_Click(object sender, System.EventArgs e) {
            RedirectToMobilePage("ViewTAgsList.aspx");
		}

		private void ButTagListRefresh_Click(object sender, System.EventArgs e) {
            RedirectToMobilePage("ViewTAgsList.aspx");
		}

		/// <summary>
		/// Prepares FormTagEdit for the tag held in the detail labels. Type 256 with atom number 0
		/// shows a list of commands instead of the text box. The other editable cases keep the text
		/// box and set whether it is numeric. ComboTagCmd.Visible is the flag ButEditOK_Click uses
		/// to tell which editor was used.
		/// </summary>
		private void ButEdit_Click(object sender, System.EventArgs e) {
			int etype = Convert.ToInt32(LblTypeInfo.Text);
			int atno = Convert.ToInt32(LblAtnoInfo.Text);

			LblObject.Text = LblObjInfo.Text + " @ " + LblAreaInfo.Text + " : " + LblAtomInfo.Text;
			
			EditValue.Text = LblValueInfo.Text;
			ComboTagCmd.Visible = false;
			EditValue.Visible = true;

			string selectString;

			switch(etype) {
				case 256: {
					if (atno == 0) {
						ComboTagCmd.Visible = true;
						EditValue.Visible = false;
						// Apostrophes are doubled so a name stays inside its quoted literal: O'K
						// becomes 'O''K'.
						selectString = "SELECT DIG_CMD.NAME, DIG_CMD.COMMAND "
							+ " FROM   CONF "
							+ ", DIG_CMD WHERE ( (CONF.AREA='" + LblAreaInfo.Text.Replace("'", "''") + "')"
							+ " AND         (CONF.ENAME='" + LblObjInfo.Text.Replace("'", "''") + "')"
							+ " AND         (CONF.ETYPE=256)"
							+ " AND         (CONF.SUB_OAN = DIG_CMD.OAN) )";
						// ButEditOK_Click converts the chosen item's Value to a double and writes
						// it as the atom value, so the list's values must be numeric text.
						Utilities.populateSingleFieldCombo(ComboTagCmd, null, selectString, 
							null, this, LocRM);
					} 
					if (atno == 2) {
						EditValue.Numeric = true;
					} 
					break;
				} 
				case 512: {
					if (atno >= 0 && atno <= 5) {
						EditValue.Numeric = true;
					} 
					break;
				} 
				case 1024: {
					EditValue.Numeric = true;
					break;
				} 
				case 2048: {
					EditValue.Numeric = true;
					break;
				} 
				case 4096: {
					EditValue.Numeric = false;
					break;
				} 
			} // switch
			ActiveForm = FormTagEdit;
		}

		/// <summary>
		/// Writes one atom of ATOM_ONLINE. A non-null sval goes to the STRING column; otherwise val
		/// goes to VALUE. It returns false after any exception, logs it and puts the message into
		/// LblFailedUpdate2 for FormFailedUpdate to show. The connection is closed in finally only
		/// if it was created.
		/// </summary>
		private bool updateAtomValue(
				string area, 
				string obj, 
				int atno, 
				double val, 
				string sval,
				MobilePage caller) {
			string odbcString = "DSN=" + IgssAccess.getODBCdsn(caller);
			string updateString;
			OdbcConnection m_connection = null;
			OdbcCommand m_command;
			bool success = true;

			if (sval != null) {
				updateString = "UPDATE ATOM_ONLINE SET    STRING = ?"
					+ " WHERE  ( (AREA = ?)"
					+ " AND"
					+ "          (ENAME = ?)"
					+ " AND"
					+ "          (ATOM = " + atno + "))";
			} else {
				updateString = "UPDATE ATOM_ONLINE SET    VALUE = ?"
					+ " WHERE  ( (AREA = ?)"
					+ " AND"
					+ "          (ENAME = ?)"
					+ " AND"
					+ "          (ATOM = " + atno + "))";
			}
			try {
				m_connection = new OdbcConnection(odbcString);
				m_command = new OdbcCommand(updateString, m_connection);
				// The first "?" is the value, so it is bound first; area and name follow in the
				// order of their markers.
				if (sval != null) {
					m_command.Parameters.AddWithValue("@sval", sval);
				} else {
					m_command.Parameters.AddWithValue("@val", val);
				}
				m_command.Parameters.AddWithValue("@area", area ?? "");
				m_command.Parameters.AddWithValue("@obj", obj ?? "");
				m_connection.Open();
				m_command.ExecuteNonQuery();
			} catch (Exception e) {
				IgssAccess.logEvent(-1, "updateAtomValue: " + e.Message);
				LblFailedUpdate2.Text = e.Message;
				success = false;
			} finally {
				if (m_connection != null) {
					m_connection.Close();
				}
			}
			return success;
		}

		/// <summary>
		/// Checks the edit right again when the user submits, then writes through one of three
		/// paths: the command list, numeric text, or plain string text.
		/// </summary>
		private void ButEditOK_Click(object sender, System.EventArgs e) {
			double val  = 0;
			int atno = Convert.ToInt32(LblAtnoInfo.Text);
			bool success = false;
			string newValString = "";
			string username = (string)Session["UserName"];
			if (!IgssAccess.hasEditRight(LblAreaInfo.Text, LblObjInfo.Text, atno, username, this)) {
				ActiveForm = FormFailedUpdate;
				return;
			}
			if (ComboTagCmd.Visible) {
				val = Convert.ToDouble(ComboTagCmd.Selection.Value);
				success = updateAtomValue(LblAreaInfo.Text, LblObjInfo.Text, atno, val, null, this);
				newValString = ComboTagCmd.Selection.Text;
			} else {
				if (EditValue.Numeric) {
					try {
						val = Convert.ToDouble(EditValue.Text);
						success = updateAtomValue(LblAreaInfo.Text, LblObjInfo.Text, atno, val, null, this);
						newValString = EditValue.Text;
					} catch {
						ResourceManager LocRM = new System.Resources.ResourceManager("IgssPortal.LangResource", 
							typeof(IgssPortalDefault).Module.Assembly);
						LblFailedUpdate2.Text = LocRM.GetString("IDS_MUSTBENUMBER"); 
					}
				} else {
					success = updateAtomValue(LblAreaInfo.Text, LblObjInfo.Text, atno, val, EditValue.Text, this);
					newValString = EditValue.Text;
				}
			}
			// On success the details form shows the text the user saw: the command's display text,
			// or the typed value. ListTags is not read again until Close or Refresh.
			if (success) {
				// set new value to the returned form
				LblValueInfo.Text = newValString; 
				ActiveForm = FormDetails;
			} else {
				ActiveForm = FormFailedUpdate;
			}
		}

		/// <summary>
		/// Returns to the details form with its labels unchanged.
		/// </summary>
		private void ButEditCancel_Click(object sender, System.EventArgs e) {
			ActiveForm = FormDetails;
		}

		/// <summary>
		/// Goes back to the edit form so the user can try again.
		/// </summary>
		private void ButFailedUpdateOK_Click(object sender, System.EventArgs e) {
			ActiveForm = FormTagEdit;
		}

		/// <summary>
		/// Builds a profile entry named by the typed text from the current selection in
		/// QuickPreList. The name is compared with each ButText by exact, case-sensitive equality.
		/// With no match, the entry is appended, the profile is saved and the user goes home. With
		/// a match, the entry and the index of the old one wait in the session for FormQuickExists
		/// to confirm.
		/// </summary>
		private void ButOKQuick_Click(object sender, System.EventArgs e) {
			ArrayList profile = (ArrayList)Session["Profile"];
			string loginUser = (string)Session["UserName"];
			OPENBY openby = (OPENBY)Session["OpenBy"];
			USERLISTSEL[] userListSel = null;
			int foundFromProfile = -1;

			userListSel = Utilities.userListFromQuickPreList(openby, Session["QuickPreList"]);

			CuserProfileEntry entry = new CuserProfileEntry(VIEWTYPE.UNDEF, EditQuick.Text,
				"ViewTagsList.aspx", CURRENTVIEW.TAGSLIST, userListSel);
			
			for (int i = 0; i < profile.Count; i++) {
				if (((CuserProfileEntry)profile[i]).ButText == EditQuick.Text) {
					foundFromProfile = i;
					break;
				}
			}

			if (foundFromProfile == -1) {
				// Clears any entry left from an earlier prompt that was not confirmed.
				Session["PendingQuick"] = null;
				profile.Add(entry);
				IgssAccess.saveUserProfile(profile, loginUser);
				RedirectToMobilePage("Default.aspx");
			} else {
				entry.substID = foundFromProfile;
				Session["PendingQuick"]	= entry;
				LabelQuickName.Text = " " + EditQuick.Text + " ";
				ActiveForm = FormQuickExists;
			}
		}

		private void ButCancelQuick_Click(object sender, System.EventArgs e) {
			ActiveForm = FormTagList;
		}

		/// <summary>
		/// Replaces the matching entry by removing it at substID and appending the new one, so the
		/// replaced entry moves to the end: [A, B, C] with B at index 1 becomes [A, C, B']. substID
		/// holds only while the profile is unchanged between the prompt and this click. With no
		/// pending entry, nothing happens and the form stays.
		/// </summary>
		private void ButQuicExistYes_Click(object sender, System.EventArgs e) {
			ArrayList profile = (ArrayList)Session["Profile"];			
			CuserProfileEntry entry = (CuserProfileEntry)Session["PendingQuick"];
			String loginUser = (String)Session["UserName"];

			if (entry != null) {
				profile.RemoveAt(entry.substID);
				profile.Add(entry);
				IgssAccess.saveUserProfile(profile, loginUser);
				RedirectToMobilePage("Default.aspx");
			}
		}

		private void ButQuicExistNo_Click(object sender, System.EventArgs e) {
			ActiveForm = FormTagList;
		}

		/// <summary>
		/// The ack right is checked again at click time. The redirect comes either way, so the list
		/// is read again and shows the alarm's new state.
		/// </summary>
		private void ButAlmDetailsAck_Click(object sender, System.EventArgs e) {
			string username = (string)Session["UserName"];
			if (IgssAccess.hasAckRight(LblAlmInfoArea.Text, LblAlmInfoObject.Text,
						username, this)) {
				IgssAccess.AckAlarm(LblAlmInfoArea.Text, LblAlmInfoObject.Text, 
					Convert.ToInt32(LblAlmInfoAlmno.Text), this);
			}
			RedirectToMobilePage("ViewTAgsList.aspx");
		}

		/// <summary>
		/// Returns to the list already bound, without reading it again.
		/// </summary>
		private void ButAlmDetailsClose_Click(object sender, System.EventArgs e) {
			ActiveForm = FormTagList;
		}

	}
}
