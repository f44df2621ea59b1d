/*
 * Queries an industrial historian over ODBC for the logged values, alarms, BCL rows and user
 * logins of the objects the user selected, and shows them as a paged list on a mobile page with a
 * details view. Page_Load sets up the texts and redirects a user who is not logged in. On the
 * first request it either runs the query, when Session["StartedFromOptions"] is set and the times
 * are in session, or it sets defaults and opens the options form. ButOptionsOK_Click stores the
 * chosen event types and times in session, sets that flag and reloads the page, which is how a
 * query gets triggered. reqestEvents builds SQL for the way the selection was opened, runs each
 * query through addList, and leaves the object numbers in Session["QuickPreList"], which
 * ButOKQuick_Click turns into a saved quick entry in the user's profile.
 */
namespace IgssPortal
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Web;
	using System.Resources;
	using System.Web.Mobile;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.MobileControls;
	using System.Data.Odbc;
	using PortalUtilServerWorker;

	/// <summary>
	/// Code-behind for a page with several forms (history list, options, details, bad date, quick
	/// save, quick exists); only one is active at a time. All state that must survive between
	/// requests is kept in Session, not in fields.
	/// </summary>
	public class ViewHistorian:System.Web.UI.MobileControls.MobilePage
	{
		protected System.Web.UI.MobileControls.Command ButHome;
		protected System.Web.UI.MobileControls.Command ButNew;
		protected System.Web.UI.MobileControls.Command ButOptions;
		protected System.Web.UI.MobileControls.Command ButOptionsOK;
		protected System.Web.UI.MobileControls.Command ButOptionsCancel;
		protected System.Web.UI.MobileControls.ObjectList ListHist;
		protected System.Web.UI.MobileControls.Form FormOptions;
		/// <summary>
		/// Holds a value for one request only: set in Page_Load or ButOptionsOK_Click and read by
		/// reqestEvents. Session["StartTime"] and Session["EndTime"] carry the times between
		/// requests.
		/// </summary>
		protected System.DateTime startTime;
		protected System.DateTime endTime;
		/// <summary>
		/// The Title* strings are filled by setLangTexts and used both as prefixes of the detail
		/// labels and as ObjectList column titles in Page_Load, so setLangTexts must run before the
		/// columns are built.
		/// </summary>
		protected string TitleDateTime;
		protected string TitleEvtType;
		protected string TitleObj;
		protected string TitleArea;
		protected string TitleValue;
		protected System.Web.UI.MobileControls.Label LblDateText;
		protected System.Web.UI.MobileControls.Label LblDateInfo;
		protected System.Web.UI.MobileControls.Label LblEvtTypeText;
		protected System.Web.UI.MobileControls.Label LblEvtTypeInfo;
		protected System.Web.UI.MobileControls.Label LblObjText;
		protected System.Web.UI.MobileControls.Label LblObjInfo;
		protected System.Web.UI.MobileControls.Label LblAreaText;
		protected System.Web.UI.MobileControls.Label LblAreaInfo;
		protected System.Web.UI.MobileControls.Label LblValueText;
		protected System.Web.UI.MobileControls.Label LblValueInfo;
		protected System.Web.UI.MobileControls.Label LblInfoText;
		protected System.Web.UI.MobileControls.Label LblInfoInfo;
		protected System.Web.UI.MobileControls.Form FormDetails;
		protected System.Web.UI.MobileControls.Form FormHistList;
		protected System.Web.UI.MobileControls.SelectionList ListOpt;
		protected string TitleInfo;
		/// <summary>
		/// Not wired by the designer; Page_Load assigns it with FindControl on every request before
		/// any handler uses it.
		/// </summary>
		private DateTimeControl DateTimeStart;

		protected System.Web.UI.MobileControls.Label LblHistOptShow;
		protected System.Web.UI.MobileControls.Label LblHistListBadDate;
		protected System.Web.UI.MobileControls.Command ButHistListBadDate;
		protected System.Web.UI.MobileControls.Form FormBadDate;
		protected System.Web.UI.MobileControls.Command ButClose;
		protected System.Web.UI.MobileControls.Command ButTagListQuick;
		protected System.Web.UI.MobileControls.Label LblQuick;
		protected System.Web.UI.MobileControls.TextBox EditQuick;
		protected System.Web.UI.MobileControls.Command ButOKQuick;

		protected System.Web.UI.MobileControls.Command ButCancelQuick;
		protected System.Web.UI.MobileControls.Form FormQuick;
		protected System.Web.UI.MobileControls.Command ButHistOptNow;
		protected System.Web.UI.MobileControls.Command ButQuicExistNo;
		protected System.Web.UI.MobileControls.Command ButQuickExistYes;
		protected System.Web.UI.MobileControls.Label LblQuickExist2;
		protected System.Web.UI.MobileControls.Label LabelQuickName;
		protected System.Web.UI.MobileControls.Label LblQuickExist1;
		protected System.Web.UI.MobileControls.Form FormQuickExists;
		/// <summary>
		/// Has a single item whose selected state is stored in the quick profile entry built by
		/// ButOKQuick_Click.
		/// </summary>
		protected System.Web.UI.MobileControls.SelectionList ListQuickOption;
		private DateTimeControl DateTimeEnd;

		/// <summary>
		/// Sets every localized caption from LocRM on each request, because these texts are not
		/// bound from data. The two selection lists are the exception and are bound only on the
		/// first request.
		/// </summary>
		void setLangTexts (ResourceManager LocRM)
		{
			TitleDateTime = LocRM.GetString ("IDS_HISTLISTTIT_DATETIME");
			TitleEvtType = LocRM.GetString ("IDS_HISTLISTTIT_EVTTYPE");
			TitleObj = LocRM.GetString ("IDS_HISTLISTTIT_OBJ");
			TitleArea = LocRM.GetString ("IDS_HISTLISTTIT_AREA");
			TitleValue = LocRM.GetString ("IDS_HISTLISTTIT_VALUE");
			TitleInfo = LocRM.GetString ("IDS_HISTLISTTIT_INFO");
			LblDateText.Text = TitleDateTime + ":  ";
			LblEvtTypeText.Text = TitleEvtType + ":  ";
			LblObjText.Text = TitleObj + ":  ";
			LblAreaText.Text = TitleArea + ":  ";
			LblValueText.Text = TitleValue + ":  ";
			LblInfoText.Text = TitleInfo + ":  ";
			ButOptionsOK.SoftkeyLabel = ButOptionsOK.Text = LocRM.GetString ("IDS_HISTBUTOPTOK");
			ButOptionsCancel.SoftkeyLabel = ButOptionsCancel.Text = LocRM.GetString ("IDS_HISTBUTOPTCANCEL");
			ButHistOptNow.SoftkeyLabel = ButHistOptNow.Text = LocRM.GetString ("IDS_HISTBUTOPTNOW");
			ButClose.SoftkeyLabel = ButClose.Text = LocRM.GetString ("IDS_HISTBUTDETALJECANCEL");

			MobileCapabilities MC = (MobileCapabilities)Request.Browser;
			// HTML 3.2 browsers get the plain texts. Other devices get the text wrapped in
			// brackets, so a text X becomes "[X]", which marks the link as a command.
			if (MC.HasCapability ("isHTML32", null))
			{
				ButHome.Text = LocRM.GetString ("IDS_HISTBUTHOME");
				ButNew.Text = LocRM.GetString ("IDS_HISTBUTNEW");
				ButOptions.Text = LocRM.GetString ("IDS_HISTBUTOPT");
				ButTagListQuick.Text = LocRM.GetString ("IDS_TAGSLISTQUICK");
				FormHistList.PagerStyle.NextPageText = LocRM.GetString ("IDS_BUTNEXT");
				FormHistList.PagerStyle.PreviousPageText = LocRM.GetString ("IDS_BUTPREV");

			}
			else
			{
				ButHome.Text = "[" + LocRM.GetString ("IDS_HISTBUTHOME") + "]";
				ButNew.Text = "[" + LocRM.GetString ("IDS_HISTBUTNEW") + "]";
				ButOptions.Text = "[" + LocRM.GetString ("IDS_HISTBUTOPT") + "]";
				ButTagListQuick.Text = "[" + LocRM.GetString ("IDS_TAGSLISTQUICK") + "]";
				FormHistList.PagerStyle.NextPageText = "[" + LocRM.GetString ("IDS_BUTNEXT") + "]";
				FormHistList.PagerStyle.PreviousPageText = "[" + LocRM.GetString ("IDS_BUTPREV") + "]";
			}
			// Softkey labels are copied after the branch so they match whichever form of Text was
			// chosen.
			ButHome.SoftkeyLabel = ButHome.Text;
			ButNew.SoftkeyLabel = ButNew.Text;
			ButOptions.SoftkeyLabel = ButOptions.Text;
			ButTagListQuick.SoftkeyLabel = ButTagListQuick.Text;

			// Reads a profile integer with default 1 when it is absent. Only the value 1 shows the
			// buttons for a new selection and for quick save; any other value hides both.
			if (IgssAccess.getPrivateProfileInt ("", "EnableBrowse&Configure", 1) == 1)
			{
				ButNew.Visible = true;
				ButTagListQuick.Visible = true;
			}
			else
			{
				ButNew.Visible = false;
				ButTagListQuick.Visible = false;
			}

			FormHistList.PagerStyle.PageLabel = LocRM.GetString ("IDS_TAGLISTPAGELABEL");

			LblQuick.Text = LocRM.GetString ("IDS_LBLQUICK");
			ButOKQuick.SoftkeyLabel = ButOKQuick.Text = LocRM.GetString ("IDS_BUTOKQUICK");
			ButCancelQuick.SoftkeyLabel = ButCancelQuick.Text = LocRM.GetString ("IDS_BUTCANCELQUICK");

			ButHistListBadDate.SoftkeyLabel = ButHistListBadDate.Text = LocRM.GetString ("IDS_BUTHISTLISTBADDATE");

			LblHistOptShow.Text = LocRM.GetString ("IDS_LBLHISTOPTSHOW");
			// Bound only on the first request: rebinding on a postback would replace the items and
			// lose the user's ticks before ButOptionsOK_Click reads them.
			if (!IsPostBack)
			{
				ArrayList al =new  ArrayList ();
				// Each item's value is the EVTTYPE as an int. Page_Load and ButOptionsOK_Click
				// cast it back to map the item to its Session flag (SelLOG, SelALM, SelBCL,
				// SelUsr).
				al.Add (new CselSingleField (LocRM.GetString ("IDS_HISTLISTOPTLOG"), (int)EVTTYPE.LOG));
				al.Add (new CselSingleField (LocRM.GetString ("IDS_HISTLISTOPTALM"), (int)EVTTYPE.ALM));
				al.Add (new CselSingleField (LocRM.GetString ("IDS_HISTLISTOPTBCL"), (int)EVTTYPE.BCL));
				al.Add (new CselSingleField (LocRM.GetString ("IDS_HISTLISTOPTUSR"), (int)EVTTYPE.USR));
				ListOpt.DataSource = al;
				ListOpt.DataTextField = "Field";
				ListOpt.DataValueField = "Value";
				ListOpt.DataBind ();
			
				// The quick-save option list has one entry with value 0. ButOKQuick_Click reads
				// only Items[0].Selected.
				al =new  ArrayList ();
				al.Add (new CselSingleField (LocRM.GetString ("IDS_PROMPTOPTIONS"), 0));
				ListQuickOption.DataSource = al;
				ListQuickOption.DataTextField = "Field";
				ListQuickOption.DataValueField = "Value";
				ListQuickOption.DataBind ();
			}

			ButQuickExistYes.Text = LocRM.GetString ("IDS_BUTQUICKEXISTYES");
			ButQuicExistNo.Text = LocRM.GetString ("IDS_BUTQUICKEXISTNO");

			LblQuickExist1.Text = LocRM.GetString ("IDS_LBLQUICKEXIST1");
			LblQuickExist2.Text = LocRM.GetString ("IDS_LBLQUICKEXIST2");



		}

		/// <summary>
		/// Runs one query and appends a ChistInfo to outputList for each hit, returning how many
		/// were added. It opens the connection itself and closes reader and connection in finally.
		/// The caller must pass a closed connection, and reqestEvents reuses the same one for each
		/// query in turn.
		/// </summary>
		int addList (EVTTYPE evttype, string qry, OdbcConnection con, DateTime start, DateTime end, ArrayList outputList, ResourceManager LocRM)
		{
			int cnt = 0;
			OdbcCommand cmd = new OdbcCommand (qry, con);

			con.Open ();
			OdbcDataReader rd = cmd.ExecuteReader ();
			// The bounds are converted with Utilities.toUTCTime before they are compared with the
			// alarm timestamps read from the reader, so both sides of those comparisons use the
			// same form.
			start = Utilities.toUTCTime (start);
			end = Utilities.toUTCTime (end);

			try
			{
				while (rd.Read ())
				{
					// One alarm row can give up to three entries: begin (column 0), acknowledge
					// (column 2) and end (column 4), matching the SELECT order BEG_TIME, ACK_TIME,
					// END_TIME. Each is added only when non-null and within start..end inclusive.
					// Example: an alarm begun before start but acknowledged and ended inside the
					// range adds ALMACK and ALMEND, and cnt grows by 2.
					if (evttype == EVTTYPE.ALM)
					{
						//Could match several dates, fmt as LOG
						DateTime dt;
						if (!rd.IsDBNull (0))   // BEG
						{
							dt = rd.GetDateTime (0);
							if (dt >= start && dt <= end)
							{
								cnt++;
								dt = Utilities.toLocalTime (dt);
								outputList.Add (new ChistInfo (EVTTYPE.ALMBEG, rd, LocRM));
							}
						}

						if (!rd.IsDBNull (2))  // ACK
						{
							dt = rd.GetDateTime (2);
							if (dt >= start && dt <= end)
							{
								cnt++;
								dt = Utilities.toLocalTime (dt);
								outputList.Add (new ChistInfo (EVTTYPE.ALMACK, rd, LocRM));
							}
						}

						if (!rd.IsDBNull (4))  // END
						{
							dt = rd.GetDateTime (4);
							if (dt >= start && dt <= end)
							{
								cnt++;
								dt = Utilities.toLocalTime (dt);
								outputList.Add (new ChistInfo (EVTTYPE.ALMEND, rd, LocRM));
							}
						}

					}
					else
					{
						// LOG, BCL and USR rows were already limited by date in SQL, so every row
						// read is added once with the caller's event type.
						cnt++;
						outputList.Add (new ChistInfo (evttype, rd, LocRM));
					}
				}

			}
			finally
			{
				rd.Close ();
				con.Close ();
			}

			return cnt;
		}

		/// <summary>
		/// Turns the value into a string and doubles each single quote so it can sit inside a '...'
		/// SQL literal. Example: O'Hara becomes O''Hara.
		/// </summary>
		static string sqlText (object value)
		{
			return Convert.ToString (value).Replace ("'", "''");
		}

		/// <summary>
		/// Parses as a 64-bit integer with the invariant culture and writes it back, so only a
		/// plain number reaches the SQL text. Leading or trailing spaces and a sign are accepted ("
		/// 42" gives "42"); anything else, including null or "4x", gives "0".
		/// </summary>
		static string sqlNumber (string value)
		{
			long number;
			if (long.TryParse (value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out number))
				return number.ToString (System.Globalization.CultureInfo.InvariantCulture);
			return "0";
		}

		/// <summary>
		/// Builds the SQL for the selection in Session["OpenBy"] and for each event type ticked in
		/// SelLOG, SelALM and SelBCL, and collects all hits in one list. It then stores the
		/// matching object numbers in Session["QuickPreList"], adds user logins when SelUsr is set,
		/// sorts the list and sets it as ListHist's DataSource. Page_Load does the DataBind
		/// afterwards.
		/// </summary>
		void reqestEvents ()
		{
			ResourceManager LocRM =	new ResourceManager ("IgssPortal.LangResource",	typeof (IgssPortalDefault).Module.Assembly);

			ArrayList outputList =  new ArrayList ();
			ArrayList userListAl = new ArrayList ();
			int numMatch = 0;
			// Used as a first-term flag in the OR lists below: true until the first term is
			// written, so " OR " is put only between terms.
			bool fullName = true;

			// Area and name are used with LIKE in the NAME mode, so SQL wildcards in the session
			// values act as patterns.
			string TagArea = sqlText (Session["TagArea"]);
			string TagEname = sqlText (Session["TagEname"]);
			string OAN = sqlNumber ((string)Session["OAN"]);
			OPENBY openBy = (OPENBY)Session["OpenBy"];

			// One connection object serves every query here; addList and the OAN query below each
			// open and close it.
			string dsn = "DSN=" + IgssAccess.getODBCdsn (this);
			OdbcConnection conn = new OdbcConnection (dsn);

			string sql = "";
			// Each case runs up to four event queries (LOG, ALM, ALM_ONLINE, BCL) depending on the
			// Sel* flags. It also leaves in sql a query returning CONF.OAN values, which is run
			// after the switch to fill QuickPreList.
			switch (openBy)
			{
				// NAME mode: objects are matched by ENAME and AREA with LIKE.
				case	OPENBY.NAME:
					if ((bool)Session["SelLOG"])
					{
						// LOG is joined to CONF on OAN only to get the object type ETYPE for each
						// row.
						sql = "SELECT LOG.DATE, LOG.MSEC, LOG.ENAME, LOG.AREA, LOG.DVAL, LOG.SVAL, LOG.ATOM, LOG.OUT, CONF.ETYPE "
							   + "FROM   LOG, CONF "
							   + "WHERE  ( (LOG.ENAME LIKE '" + TagEname + "' ) "
							   + "AND          (LOG.AREA  LIKE '" + TagArea + "' ) "
							   + "AND          (LOG.OAN = CONF.OAN ) "
							   + "AND         (LOG.DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND          (LOG.DATE <=" + Utilities.fmtSQLtime (endTime) + ") )";

						numMatch += addList (EVTTYPE.LOG, sql, conn, startTime, endTime, outputList, LocRM);

					}

					// Alarms are read from both ALM and ALM_ONLINE, and both go through addList as
					// ALM so each row is split per timestamp. In the WHERE clause AND binds
					// tighter than OR, so the three pairs form three ranges and a row is returned
					// when any of its timestamps falls in the range.
					if ((bool)Session["SelALM"])
					{
						sql = "SELECT BEG_TIME, BEG_MSEC, ACK_TIME, ACK_MSEC, END_TIME, END_MSEC, AREA, ENAME, ALMNO "
							   + "FROM   ALM "
							   + "WHERE  ( (ALM.ENAME LIKE '" + TagEname + "' ) "
							   + "AND          (ALM.AREA  LIKE '" + TagArea + "' ) "
							   + "AND          ( (BEG_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (BEG_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (ACK_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (ACK_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (END_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (END_TIME <=" + Utilities.fmtSQLtime (endTime) + ") ) )";

						numMatch += addList (EVTTYPE.ALM, sql, conn, startTime, endTime, outputList, LocRM);

						sql = "SELECT BEG_TIME, BEG_MSEC, ACK_TIME, ACK_MSEC, END_TIME, END_MSEC, AREA, ENAME, ALMNO "
							   + "FROM   ALM_ONLINE "
							   + "WHERE  ( (ALM_ONLINE.ENAME LIKE '" + TagEname + "' ) "
							   + "AND          (ALM_ONLINE.AREA  LIKE '" + TagArea + "' ) "
							   + "AND          ( (BEG_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (BEG_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (ACK_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (ACK_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (END_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (END_TIME <=" + Utilities.fmtSQLtime (endTime) + ") ) )";

						numMatch += addList (EVTTYPE.ALM, sql, conn, startTime, endTime, outputList, LocRM);

					}

					if ((bool)Session["SelBCL"])
					{
						sql = "SELECT DATE, ENAME, AREA, IDX, REDUCTION, VALUE "
							   + "FROM   BCL "
							   + "WHERE  ( (ENAME LIKE '" + TagEname + "' ) "
							   + "AND          (AREA  LIKE '" + TagArea + "' ) "
							   + "AND          (DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND          (DATE <=" + Utilities.fmtSQLtime (endTime) + ") )";
						numMatch += addList (EVTTYPE.BCL, sql, conn, startTime, endTime, outputList, LocRM);

					}

					// Not run here; after the switch it yields the OANs of the matched objects for
					// a later quick save.
					sql = "SELECT CONF.OAN "
						   + "FROM CONF "
						   + "WHERE  ( ((CONF.ENAME) LIKE '" + TagEname + "' ) "
						   + "AND          ((CONF.AREA)  LIKE '" + TagArea + "' ))";

					break;

				// GROUP mode: objects are those whose CONF.GROUP_ENAME equals TagEname exactly.
				// Event tables are joined to CONF on OAN.
				case	OPENBY.GROUP:
					if ((bool)Session["SelLOG"])
					{
						sql = "SELECT LOG.DATE, LOG.MSEC, LOG.ENAME, LOG.AREA, LOG.DVAL, LOG.SVAL, LOG.ATOM, LOG.OUT, CONF.ETYPE "
							   + "FROM   LOG, CONF "
							   + "WHERE  ( (CONF.GROUP_ENAME = '" + TagEname + "' ) "
							   + "AND          (LOG.OAN = CONF.OAN ) "
							   + "AND         (LOG.DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND          (LOG.DATE <=" + Utilities.fmtSQLtime (endTime) + ") )";

						numMatch += addList (EVTTYPE.LOG, sql, conn, startTime, endTime, outputList, LocRM);

					}

					if ((bool)Session["SelALM"])
					{
						sql = "SELECT BEG_TIME, BEG_MSEC, ACK_TIME, ACK_MSEC, END_TIME, END_MSEC, ALM.AREA, ALM.ENAME, ALMNO "
							   + "FROM   ALM, CONF "
							   + "WHERE  ( (CONF.GROUP_ENAME = '" + TagEname + "' ) "
							   + "AND          (ALM.OAN = CONF.OAN ) "
							   + "AND         ( (BEG_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (BEG_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (ACK_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (ACK_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (END_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (END_TIME <=" + Utilities.fmtSQLtime (endTime) + ") ) )";

						numMatch += addList (EVTTYPE.ALM, sql, conn, startTime, endTime, outputList, LocRM);

						sql = "SELECT BEG_TIME, BEG_MSEC, ACK_TIME, ACK_MSEC, END_TIME, END_MSEC, ALM_ONLINE.AREA, ALM_ONLINE.ENAME, ALMNO "
							   + "FROM   ALM_ONLINE, CONF "
							   + "WHERE  ( (CONF.GROUP_ENAME = '" + TagEname + "' ) "
							   + "AND          (ALM_ONLINE.OAN = CONF.OAN ) "
							   + "AND         ( (BEG_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (BEG_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (ACK_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (ACK_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (END_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (END_TIME <=" + Utilities.fmtSQLtime (endTime) + ") ) )";

						numMatch += addList (EVTTYPE.ALM, sql, conn, startTime, endTime, outputList, LocRM);

					}

					if ((bool)Session["SelBCL"])
					{
						// BCL is joined to CONF on ENAME and AREA rather than on OAN.
						sql = "SELECT DATE, BCL.ENAME, BCL.AREA, IDX, REDUCTION, VALUE "
							   + "FROM   BCL, CONF "
							   + "WHERE  ( (CONF.GROUP_ENAME = '" + TagEname + "' ) "
							   + "AND          (CONF.ENAME = BCL.ENAME) "
							   + "AND          (CONF.AREA  = BCL.AREA ) "
							   + "AND          (DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND          (DATE <=" + Utilities.fmtSQLtime (endTime) + ") )";

						numMatch += addList (EVTTYPE.BCL, sql, conn, startTime, endTime, outputList, LocRM);

					}

					sql = "SELECT CONF.OAN "
						   + "FROM CONF "
						   + "WHERE  (CONF.GROUP_ENAME = '" + TagEname + "' )";

					break;

				// DIAGRAM mode: objects are those listed in DSC_MAIN for the picture whose number
				// is in OAN. OAN went through sqlNumber, so it is always a digit string, with "0"
				// for anything unparsable.
				case	OPENBY.DIAGRAM:
					if ((bool)Session["SelLOG"])
					{
						sql = "SELECT LOG.DATE, LOG.MSEC, LOG.ENAME, LOG.AREA, LOG.DVAL, LOG.SVAL, LOG.ATOM, LOG.OUT, CONF.ETYPE "
							   + "FROM   LOG, CONF, DSC_MAIN "
							   + "WHERE  ( ( DSC_MAIN.PICTUREOAN = " + OAN + " ) "
							   + "AND          ( LOG.OAN             = CONF.OAN ) "
							   + "AND          ( LOG.OAN             = DSC_MAIN.OAN) "
							   + "AND          (LOG.DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND          (LOG.DATE <=" + Utilities.fmtSQLtime (endTime) + ") )";

						numMatch += addList (EVTTYPE.LOG, sql, conn, startTime, endTime, outputList, LocRM);

					}

					if ((bool)Session["SelALM"])
					{
						sql = "SELECT BEG_TIME, BEG_MSEC, ACK_TIME, ACK_MSEC, END_TIME, END_MSEC, ALM.AREA, ALM.ENAME, ALMNO "
							   + "FROM   ALM, DSC_MAIN "
							   + "WHERE  ( ( DSC_MAIN.PICTUREOAN = " + OAN + " ) "
							   + "AND          ( ALM.OAN             = DSC_MAIN.OAN) "
							   + "AND          ( (BEG_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (BEG_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (ACK_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (ACK_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (END_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (END_TIME <=" + Utilities.fmtSQLtime (endTime) + ") ) )";

						numMatch += addList (EVTTYPE.ALM, sql, conn, startTime, endTime, outputList, LocRM);

						sql = "SELECT BEG_TIME, BEG_MSEC, ACK_TIME, ACK_MSEC, END_TIME, END_MSEC, ALM_ONLINE.AREA, ALM_ONLINE.ENAME, ALMNO "
							   + "FROM   ALM_ONLINE, DSC_MAIN "
							   + "WHERE  ( ( DSC_MAIN.PICTUREOAN = " + OAN + " ) "
							   + "AND          ( ALM_ONLINE.OAN      = DSC_MAIN.OAN) "
							   + "AND          ( (BEG_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (BEG_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (ACK_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (ACK_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
							   + "OR            (END_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND            (END_TIME <=" + Utilities.fmtSQLtime (endTime) + ") ) )";

						numMatch += addList (EVTTYPE.ALM, sql, conn, startTime, endTime, outputList, LocRM);

					}

					if ((bool)Session["SelBCL"])
					{
						sql = "SELECT DATE, BCL.ENAME, BCL.AREA, IDX, REDUCTION, VALUE "
							   + "FROM   BCL, CONF, DSC_MAIN "
							   + "WHERE  ( ( DSC_MAIN.PICTUREOAN = " + OAN + " ) "
							   + "AND          ( CONF.ENAME = BCL.ENAME) "
							   + "AND          ( CONF.AREA  = BCL.AREA ) "
							   + "AND          ( CONF.OAN   = DSC_MAIN.OAN) "
							   + "AND          ( DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
							   + "AND          ( DATE <=" + Utilities.fmtSQLtime (endTime) + ") )";

						numMatch += addList (EVTTYPE.BCL, sql, conn, startTime, endTime, outputList, LocRM);

					}

					sql = "SELECT CONF.OAN "
						   + "FROM CONF, DSC_MAIN "
						   + "WHERE  ( ( DSC_MAIN.PICTUREOAN = " + OAN + " ) "
						   + "AND          ( CONF.OAN   = DSC_MAIN.OAN))";

					break;

				// REPFMT mode: Session["SelTagList"] is an ArrayList of CselSingleField, with
				// Field used as the area and Value as the name. When the list is null or empty, no
				// event query runs.
				case	OPENBY.REPFMT:
					ArrayList taglistArray = (ArrayList)Session["SelTagList"];
					if (taglistArray != null && taglistArray.Count > 0)
					{
						if ((bool)Session["SelLOG"])
						{
							sql = "SELECT LOG.DATE, LOG.MSEC, LOG.ENAME, LOG.AREA, LOG.DVAL, LOG.SVAL, LOG.ATOM, LOG.OUT, CONF.ETYPE "
								   + "FROM   LOG, CONF "
								   + "WHERE  ( (LOG.OAN = CONF.OAN ) "
								   + "AND         (LOG.DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND          (LOG.DATE <=" + Utilities.fmtSQLtime (endTime) + ") AND (";

							fullName = true;
							// Each pair adds one term. Two pairs give "( (LOG.AREA = 'a1') AND
							// (LOG.ENAME = 'n1') ) OR ( (LOG.AREA = 'a2') AND (LOG.ENAME = 'n2')
							// )", closed by the "))" that follows.
							foreach (CselSingleField CsF in taglistArray)
							{
								if (!fullName)
									sql += " OR ";

								sql += "( (LOG.AREA  = '" + sqlText (CsF.Field) + "') AND ";
								sql += "  (LOG.ENAME = '" + sqlText (CsF.Value) + "') ) ";
								fullName = false;
							}
							sql += ")) ";
							numMatch += addList (EVTTYPE.LOG, sql, conn, startTime, endTime, outputList, LocRM);

						}

						if ((bool)Session["SelALM"])
						{
							sql = "SELECT BEG_TIME, BEG_MSEC, ACK_TIME, ACK_MSEC, END_TIME, END_MSEC, ALM.AREA, ALM.ENAME, ALMNO "
								   + "FROM   ALM "
								   + "WHERE  ( ( (BEG_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (BEG_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
								   + "OR            (ACK_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (ACK_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
								   + "OR            (END_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (END_TIME <=" + Utilities.fmtSQLtime (endTime) + ") ) AND (";

							fullName = true;
							foreach (CselSingleField CsF in taglistArray)
							{
								if (!fullName)
									sql += " OR ";

								sql += "( (ALM.AREA  = '" + sqlText (CsF.Field) + "') AND ";
								sql += "  (ALM.ENAME = '" + sqlText (CsF.Value) + "') ) ";
								fullName = false;
							}
							sql += ")) ";
							numMatch += addList (EVTTYPE.ALM, sql, conn, startTime, endTime, outputList, LocRM);

							sql = "SELECT BEG_TIME, BEG_MSEC, ACK_TIME, ACK_MSEC, END_TIME, END_MSEC, ALM_ONLINE.AREA, ALM_ONLINE.ENAME, ALMNO "
								   + "FROM   ALM_ONLINE "
								   + "WHERE  ( ( (BEG_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (BEG_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
								   + "OR            (ACK_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (ACK_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
								   + "OR            (END_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (END_TIME <=" + Utilities.fmtSQLtime (endTime) + ") ) AND (";

							fullName = true;
							foreach (CselSingleField CsF in taglistArray)
							{
								if (!fullName)
									sql += " OR ";

								sql += "( (ALM_ONLINE.AREA  = '" + sqlText (CsF.Field) + "') AND ";
								sql += "  (ALM_ONLINE.ENAME = '" + sqlText (CsF.Value) + "') ) ";
								fullName = false;
							}
							sql += ")) ";

							numMatch += addList (EVTTYPE.ALM, sql, conn, startTime, endTime, outputList, LocRM);

						}

						if ((bool)Session["SelBCL"])
						{
							sql = "SELECT DATE, BCL.ENAME, BCL.AREA, IDX, REDUCTION, VALUE "
								   + "FROM   BCL, CONF "
								   + "WHERE  ( (BCL.ENAME = CONF.ENAME ) "
								   + "AND          (BCL.AREA  = CONF.AREA  ) "
								   + "AND          (DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND          (DATE <=" + Utilities.fmtSQLtime (endTime) + ")  AND (";

							fullName = true;
							foreach (CselSingleField CsF in taglistArray)
							{
								if (!fullName)
									sql += " OR ";

								sql += "( (BCL.AREA  = '" + sqlText (CsF.Field) + "') AND ";
								sql += "  (BCL.ENAME = '" + sqlText (CsF.Value) + "') ) ";
								fullName = false;
							}
							sql += ")) ";
							numMatch += addList (EVTTYPE.BCL, sql, conn, startTime, endTime, outputList, LocRM);
						}
					}
					sql = "SELECT CONF.OAN "
						   + "FROM CONF "
						   + "WHERE  ( ";
					fullName = true;
					// A null list is replaced by an empty one so the loop runs zero times instead
					// of failing.
					foreach (CselSingleField CsF in (taglistArray != null ? taglistArray : new ArrayList ()))
					{
						if (!fullName)
							sql += " OR ";

						sql += "( (CONF.AREA  = '" + sqlText (CsF.Field) + "') AND ";
						sql += "  (CONF.ENAME = '" + sqlText (CsF.Value) + "') ) ";
						fullName = false;
					}

					// No entries: an empty select, so no OANs are listed.
					if (fullName)
						sql += "(CONF.OAN = 0)";
					// With no entries the text ends as "WHERE ( (CONF.OAN = 0)) ".
					sql += ") ";

					break;

				// USERLIST mode: here Session["SelTagList"] holds a USERLISTSEL array, and events
				// are matched on each entry's oan.
				case	OPENBY.USERLIST:
					USERLISTSEL[] uls = (USERLISTSEL[])Session["SelTagList"];

					if (uls != null && uls.Length > 0)
					{
						if ((bool)Session["SelLOG"])
						{
							sql = "SELECT LOG.DATE, LOG.MSEC, LOG.ENAME, LOG.AREA, LOG.DVAL, LOG.SVAL, LOG.ATOM, LOG.OUT, CONF.ETYPE "
								   + "FROM   LOG, CONF "
								   + "WHERE  ( (LOG.OAN = CONF.OAN ) "
								   + "AND         (LOG.DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND          (LOG.DATE <=" + Utilities.fmtSQLtime (endTime) + ") AND (";

							fullName = true;

							// -1 makes sure the first entry is always written. lastOan drops only
							// consecutive repeats: oans 5,5,7 give "(LOG.OAN = 5) OR (LOG.OAN =
							// 7)", while 5,7,5 writes 5 twice.
							Int32 lastOan = -1;
							foreach (USERLISTSEL ul in uls)
							{
								if (ul.oan != lastOan)
								{
									if (!fullName)
									{
										sql += " OR ";
									}
									sql += "(LOG.OAN = " + ul.oan.ToString () + ")";
									fullName = false;

								}
								lastOan = ul.oan;
							}

							sql += ")) ";
							numMatch += addList (EVTTYPE.LOG, sql, conn, startTime, endTime, outputList, LocRM);

						}

						if ((bool)Session["SelALM"])
						{
							sql = "SELECT BEG_TIME, BEG_MSEC, ACK_TIME, ACK_MSEC, END_TIME, END_MSEC, ALM.AREA, ALM.ENAME, ALMNO "
								   + "FROM   ALM "
								   + "WHERE  ( ( (BEG_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (BEG_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
								   + "OR            (ACK_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (ACK_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
								   + "OR            (END_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (END_TIME <=" + Utilities.fmtSQLtime (endTime) + ") ) AND (";

							fullName = true;

							Int32 lastOan = -1;
							foreach (USERLISTSEL ul in uls)
							{
								if (ul.oan != lastOan)
								{
									if (!fullName)
									{
										sql += " OR ";
									}
									sql += "(ALM.OAN = " + ul.oan.ToString () + ")";
									fullName = false;

								}
								lastOan = ul.oan;
							}

							sql += ")) ";
							numMatch += addList (EVTTYPE.ALM, sql, conn, startTime, endTime, outputList, LocRM);

							sql = "SELECT BEG_TIME, BEG_MSEC, ACK_TIME, ACK_MSEC, END_TIME, END_MSEC, ALM_ONLINE.AREA, ALM_ONLINE.ENAME, ALMNO "
								   + "FROM   ALM_ONLINE "
								   + "WHERE  ( ( (BEG_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (BEG_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
								   + "OR            (ACK_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (ACK_TIME <=" + Utilities.fmtSQLtime (endTime) + ") "
								   + "OR            (END_TIME >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND            (END_TIME <=" + Utilities.fmtSQLtime (endTime) + ") ) AND (";

							fullName = true;

							lastOan = -1;
							foreach (USERLISTSEL ul in uls)
							{
								if (ul.oan != lastOan)
								{
									if (!fullName)
									{
										sql += " OR ";
									}
									sql += "(ALM_ONLINE.OAN = " + ul.oan.ToString () + ")";
									fullName = false;

								}
								lastOan = ul.oan;
							}

							sql += ")) ";

							numMatch += addList (EVTTYPE.ALM, sql, conn, startTime, endTime, outputList, LocRM);

						}

						if ((bool)Session["SelBCL"])
						{
							sql = "SELECT DATE, BCL.ENAME, BCL.AREA, IDX, REDUCTION, VALUE "
								   + "FROM   BCL, CONF "
								   + "WHERE  ( (BCL.ENAME = CONF.ENAME ) "
								   + "AND          (BCL.AREA  = CONF.AREA  ) "
								   + "AND          (DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
								   + "AND          (DATE <=" + Utilities.fmtSQLtime (endTime) + ")  AND (";

							fullName = true;

							Int32 lastOan = -1;
							foreach (USERLISTSEL ul in uls)
							{
								if (ul.oan != lastOan)
								{
									if (!fullName)
									{
										sql += " OR ";
									}
									// BCL has no OAN filter of its own here, so it is matched
									// through CONF, which is joined on ENAME and AREA.
									sql += "(CONF.OAN = " + ul.oan.ToString () + ")";
									fullName = false;

								}
								lastOan = ul.oan;
							}

							sql += ")) ";
							numMatch += addList (EVTTYPE.BCL, sql, conn, startTime, endTime, outputList, LocRM);
						}
					}
					else
					{
						// No matches from limited search, do empty select to avoid search for all oans
						sql = "SELECT AREA "
							   + "FROM ATOM_ONLINE "
							   + "WHERE OAN = 0";
					}
					break;
			}



			// In USERLIST mode the selection already is a list of OANs, so it is copied as is.
			// Every other mode runs the OAN query held in sql.
			if (openBy == OPENBY.USERLIST)
			{
				Session["QuickPreList"] = Session["SelTagList"];
			}
			else
			{
				OdbcCommand cmd = new OdbcCommand (sql, conn);

				conn.Open ();
				OdbcDataReader rd = cmd.ExecuteReader ();



				try
				{
					USERLISTSEL uls;
					while (rd.Read ())
					{
						numMatch++;
						if (openBy != OPENBY.USERLIST)
						{
							// Each returned OAN becomes a USERLISTSEL with atom 0. This is the
							// shape that Utilities.userListFromQuickPreList gets in
							// ButOKQuick_Click.
							uls = new USERLISTSEL ();
							uls.atom = 0;
							uls.oan = rd.GetInt32 (0);
							userListAl.Add (uls);
						}
					}

					// Set only after all rows are read. If reading fails, the previous
					// QuickPreList stays in session.
					Session["QuickPreList"] = userListAl;

				}
				finally
				{
					rd.Close ();
					conn.Close ();

				}

			}

			// User logins are LOG rows with the fixed name LogUserLogin. They are queried
			// regardless of OpenBy and of the tag selection.
			if ((bool)Session["SelUsr"])
			{
				sql = "SELECT LOG.DATE, LOG.MSEC, LOG.SVAL "
					   + "FROM   LOG "
					   + "WHERE  ( (LOG.ENAME ='" + "LogUserLogin" + "' ) "
					   + "AND          (LOG.DATE >=" + Utilities.fmtSQLtime (startTime) + ") "
					   + "AND          (LOG.DATE <=" + Utilities.fmtSQLtime (endTime) + ") )";

				numMatch += addList (EVTTYPE.USR, sql, conn, startTime, endTime, outputList, LocRM);
			}

			// ArrayList.Sort uses the order defined by ChistInfo's own comparison, so events from
			// all queries end up mixed into one sequence.
			outputList.Sort ();

			ListHist.DataSource = outputList;

		} //reqestEvents

		/// <summary>
		/// Runs on every request, postbacks included. The query and the column setup are done only
		/// on the first request of each page load cycle.
		/// </summary>
		private void Page_Load (object sender, System.EventArgs e)
		{
		
			// Must come before any text lookup so the strings below follow the request's culture.
			Utilities.setCulture (Request);
			ResourceManager LocRM =	new ResourceManager ("IgssPortal.LangResource",	typeof (IgssPortalDefault).Module.Assembly);

			setLangTexts (LocRM);
			// Session["LoggedIn"] must already hold a bool; the cast reads it directly.
			bool LoggedIn = (bool)Session["LoggedIn"];

			if (!LoggedIn)
			{
				// Before redirecting, the login command and its argument are left in session for
				// default.aspx.
				Session["DefaultCommand"] = DEFAULTCOMMAND.LOGIN;
				Session["DefaultCommandArgs"] = LocRM.GetString ("IDS_TAGS");
				RedirectToMobilePage ("default.aspx");
			}

			// Both date controls are found by ID on every request, since handlers such as
			// ButOptionsOK_Click and ButHistOptNow_Click use them.
			DateTimeStart = (DateTimeControl)FindControl ("DateTimeStart");

			DateTimeEnd = (DateTimeControl)FindControl ("DateTimeEnd");

			DateTimeStart.CaptionText = LocRM.GetString ("IDS_HISTSTARTDATE");
			DateTimeEnd.CaptionText = LocRM.GetString ("IDS_HISTENDDATE");

			if (!IsPostBack)
			{
				// True only when ButOptionsOK_Click reloaded the page. The times then come from
				// session and the query runs. Otherwise the defaults are the last ten minutes with
				// only LOG ticked, and the options form opens. Example: opened at 14:30 gives
				// start 14:20 and end 14:30.
				if ((bool)Session["StartedFromOptions"])
				{
					startTime = (DateTime)Session["StartTime"];
					endTime = (DateTime)Session["EndTime"];
					reqestEvents ();
				}
				else
				{
					//Init date and time
					startTime = System.DateTime.Now;
					endTime = System.DateTime.Now;
					startTime = startTime.AddMinutes (-10);
					// EndNow records the default end so that ButOKQuick_Click can tell whether the
					// end time is still "now".
					Session["EndNow"] = endTime;
					Session["SelLOG"] = true;
					Session["SelALM"] = false;
					Session["SelBCL"] = false;
					Session["SelUsr"] = false;

					ActiveForm = FormOptions;
				}
				// Cleared so a later fresh visit starts from the defaults instead of rerunning the
				// last query.
				Session["StartedFromOptions"] = false;

				DateTimeStart.SelectedDate = startTime;
				DateTimeEnd.SelectedDate = endTime;

				// Puts the ticks in the options list back in line with the session flags, so
				// reopening the options form shows the current choice.
				MobileListItemCollection Items = ListOpt.Items;
				foreach (MobileListItem li in Items)
				{
					switch ((EVTTYPE)Convert.ToInt32 (li.Value))
					{
						case EVTTYPE.LOG:
							li.Selected = (bool)Session["SelLOG"];
							break;

						case EVTTYPE.ALM:
							li.Selected = (bool)Session["SelALM"];
							break;

						case EVTTYPE.BCL:
							li.Selected = (bool)Session["SelBCL"];
							break;

						case EVTTYPE.USR:
							li.Selected = (bool)Session["SelUsr"];
							break;

					}
				}

				ListHist.AutoGenerateFields = false;

				MobileCapabilities MC = (MobileCapabilities)Request.Browser;
				// HTML 3.2 browsers show the DateTime property and use it as the row label. Other
				// devices show CompactInfo and label rows with DateType. These are property names
				// of ChistInfo.
				if (MC.HasCapability ("isHTML32", null))
				{
					ObjectListField DateField = new ObjectListField ();
					DateField.DataField = "DateTime";
					DateField.Title = TitleDateTime;
					ListHist.Fields.Add (DateField);
					ListHist.LabelField = "DateTime";
				}
				else
				{
					ObjectListField DateField = new ObjectListField ();
					DateField.DataField = "CompactInfo";
					DateField.Title = TitleDateTime;
					ListHist.Fields.Add (DateField);
					ListHist.LabelField = "DateType";
				}

				ObjectListField EvtType = new ObjectListField ();
				EvtType.DataField = "EvtType";
				EvtType.Title = TitleEvtType;
				ListHist.Fields.Add (EvtType);

				ObjectListField ObjName = new ObjectListField ();
				ObjName.DataField = "ObjName";
				ObjName.Title = TitleObj;
				ListHist.Fields.Add (ObjName);

				ObjectListField Area = new ObjectListField ();
				Area.DataField = "Area";
				Area.Title = TitleArea;
				ListHist.Fields.Add (Area);

				ObjectListField Value = new ObjectListField ();
				Value.DataField = "Value";
				Value.Title = TitleValue;
				ListHist.Fields.Add (Value);

				ObjectListField Info = new ObjectListField ();
				Info.DataField = "Info";
				Info.Title = TitleInfo;
				ListHist.Fields.Add (Info);


				// When reqestEvents did not run, DataSource was not set by this request.
				ListHist.DataBind ();

				ListHist.ViewMode = ObjectListViewMode.List;
				ListHist.ItemsPerPage = 20;

				if (MC.HasCapability ("isHTML32", null))
				{
					// Pocket IE gets 10 rows a page and other HTML 3.2 browsers get 25, replacing
					// the 20 set above.
					if (MC.HasCapability ("isPocketIE", null))
						ListHist.ItemsPerPage = 10;
					else
						ListHist.ItemsPerPage = 25;
				}
				else
				{
					// For other devices, integer pixel height divided by character rows, capped at
					// the number of character rows, then minus 2. Example: 160 px and 10 rows give
					// 16, capped to 10, minus 2 gives 8.
					ListHist.ItemsPerPage = MC.ScreenPixelsHeight / MC.ScreenCharactersHeight;
					if (ListHist.ItemsPerPage > MC.ScreenCharactersHeight)
						ListHist.ItemsPerPage = MC.ScreenCharactersHeight;
					ListHist.ItemsPerPage -= 2;
				}



			}


		}

		/// <summary>
		/// Copies the six field values by position, which follows the order in which Page_Load adds
		/// the fields: date, event type, object, area, value, info. Reordering the fields there
		/// shifts these labels.
		/// </summary>
		private void ListHist_ItemCommand (object sender, System.Web.UI.MobileControls.ObjectListCommandEventArgs e)
		{
			LblDateInfo.Text = e.ListItem[0];
			LblEvtTypeInfo.Text = e.ListItem[1];
			LblObjInfo.Text = e.ListItem[2];
			LblAreaInfo.Text = e.ListItem[3];
			LblValueInfo.Text = e.ListItem[4];
			LblInfoInfo.Text = e.ListItem[5];
			ActiveForm = FormDetails;
		}

		/// <summary>
		/// Opens the form where the user names a quick entry for the current selection.
		/// </summary>
		private void ButTagListQuick_Click (object sender, System.EventArgs e)
		{
			ActiveForm = FormQuick;
		}

		protected override void OnInit (EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent ();
			// InitializeComponent runs before base.OnInit, so the Load and click handlers are
			// attached before those events fire.
			base.OnInit (e);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			// Attaches every button, the list item command and Page_Load; a handler not listed
			// here is never called.
			this.ButHome.Click += new System.EventHandler (this.ButHome_Click);
			this.ButNew.Click += new System.EventHandler (this.ButNew_Click);
			this.ButOptions.Click += new System.EventHandler (this.ButOptions_Click);
			this.ButTagListQuick.Click += new System.EventHandler (this.ButTagListQuick_Click);
			this.ListHist.ItemCommand += new System.Web.UI.MobileControls.ObjectListCommandEventHandler (this.ListHist_ItemCommand);
			this.ButHistOptNow.Click += new System.EventHandler (this.ButHistOptNow_Click);
			this.ButOptionsOK.Click += new System.EventHandler (this.ButOptionsOK_Click);
			this.ButOptionsCancel.Click += new System.EventHandler (this.ButOptionsCancel_Click);
			this.ButClose.Click += new System.EventHandler (this.ButClose_Click);
			this.ButHistListBadDate.Click += new System.EventHandler (this.ButHistListBadDate_Click);
			this.ButOKQuick.Click += new System.EventHandler (this.ButOKQuick_Click);
			this.ButCancelQuick.Click += new System.EventHandler (this.ButCancelQuick_Click);
			this.ButQuickExistYes.Click += new System.EventHandler (this.ButQuickExistYes_Click);
			this.ButQuicExistNo.Click += new System.EventHandler (this.ButQuicExistNo_Click);
			this.Load += new System.EventHandler (this.Page_Load);

		}

		private void ButHome_Click (object sender, System.EventArgs e)
		{
			RedirectToMobilePage ("default.aspx");
		}

		private void ButNew_Click (object sender, System.EventArgs e)
		{
			// Leaves this page to pick a new set of objects.
			RedirectToMobilePage ("SelectTags.aspx");
		}

		private void ButOptions_Click (object sender, System.EventArgs e)
		{
			ActiveForm = FormOptions;
		}

		/// <summary>
		/// Stores the ticked event types in session, then validates the two dates. On the first
		/// invalid date it shows FormBadDate with that control's caption and stops. In that case
		/// the type flags are already saved but the times are not.
		/// </summary>
		private void ButOptionsOK_Click (object sender, System.EventArgs e)
		{
			Utilities.setCulture (Request);
			ResourceManager LocRM =	new ResourceManager ("IgssPortal.LangResource",	typeof (IgssPortalDefault).Module.Assembly);
			MobileListItemCollection Items = ListOpt.Items;
			foreach (MobileListItem li in Items)
			{
				switch ((EVTTYPE)Convert.ToInt32 (li.Value))
				{
					case EVTTYPE.LOG:
						Session["SelLOG"] = li.Selected;
						break;

					case EVTTYPE.ALM:
						Session["SelALM"] = li.Selected;
						break;

					case EVTTYPE.BCL:
						Session["SelBCL"] = li.Selected;
						break;
					
					case EVTTYPE.USR:
						Session["SelUsr"] = li.Selected;
						break;

				}
			}

			if (DateTimeStart.Valid)
			{
				startTime = DateTimeStart.SelectedDate;
				Session["StartTime"] = startTime;			}
			else
			{
				LblHistListBadDate.Text = DateTimeStart.CaptionText + " : " + LocRM.GetString ("IDS_LBLHISTLISTBADDATE");
				ActiveForm = FormBadDate;
				return;
			}
			if (DateTimeEnd.Valid)
			{
				endTime = DateTimeEnd.SelectedDate;
				Session["EndTime"] = endTime;
			}
			else
			{
				LblHistListBadDate.Text = DateTimeEnd.CaptionText + " : " + LocRM.GetString ("IDS_LBLHISTLISTBADDATE");
				ActiveForm = FormBadDate;
				return;
			}
			// Reloading this page as a fresh request makes Page_Load take the StartedFromOptions
			// branch and run reqestEvents with the saved times.
			Session["StartedFromOptions"] = true;

			RedirectToMobilePage ("ViewHistorian.aspx");

		}

		private void ButOptionsCancel_Click (object sender, System.EventArgs e)
		{
			ActiveForm = FormHistList;
		}

		private void ButHistListBadDate_Click (object sender, System.EventArgs e)
		{
			ActiveForm = FormOptions;
		}

		private void ButClose_Click (object sender, System.EventArgs e)
		{
			ActiveForm = FormHistList;

		}

		/// <summary>
		/// Sets the end date to the current moment and records the same value as EndNow.
		/// ButOKQuick_Click compares against it to mark the entry as ending "now".
		/// </summary>
		private void ButHistOptNow_Click (object sender, System.EventArgs e)
		{
			endTime = System.DateTime.Now;
			Session["EndNow"] = endTime;
			DateTimeEnd.SelectedDate = endTime;
		}

		/// <summary>
		/// Builds a profile entry from the session's times, type flags and QuickPreList. The entry
		/// is always stored as USERLIST, so a saved quick view reopens by object numbers whatever
		/// mode produced it. When no entry has the typed button text, the entry is appended, the
		/// profile is saved and the user goes to Default.aspx. Otherwise the entry is parked in
		/// PendingQuick and the user is asked whether to replace.
		/// </summary>
		private void ButOKQuick_Click (object sender, System.EventArgs e)
		{
			ArrayList al = (ArrayList)Session["Profile"];

			String UserName = (string)Session["UserName"];

			OPENBY openBy = (OPENBY)Session["OpenBy"];

			USERLISTSEL[] uls = null;
			int substID = -1;

			// Session["StartTime"] and Session["EndTime"] are written only by ButOptionsOK_Click,
			// so they must have been set before this runs.
			DateTime startTime = (DateTime)Session["StartTime"];
			DateTime endTime = (DateTime)Session["EndTime"];
			DateTime EndNow = (DateTime)Session["EndNow"];
			bool EvtLog = (bool)Session["SelLOG"];
			bool EvtAlm = (bool)Session["SelALM"];
			bool EvtBcl = (bool)Session["SelBCL"];
			bool EvtUsr = (bool)Session["SelUsr"];

			uls = Utilities.userListFromQuickPreList (openBy, Session["QuickPreList"]);


			// The end-is-now flag is true only when endTime equals the stored EndNow exactly.
			// Example: an end left at the value set by the Now button gives true; any edited end
			// gives false.
			CuserProfileEntry newCpe = new CuserProfileEntry (VIEWTYPE.Basic, EditQuick.Text, "ViewHistorian.aspx", (int)OPENBY.USERLIST, uls, startTime, endTime, endTime == EndNow, EvtLog, EvtAlm, EvtBcl, EvtUsr, ListQuickOption.Items[0].Selected);



			// Finds the first entry with exactly the same button text; the comparison is ordinal
			// and case-sensitive.
			for (int i = 0; i < al.Count; i++)
			{
				if (((CuserProfileEntry)al[i]).ButText == EditQuick.Text)
				{
					substID = i;
					break;
				}
			}

			if (substID == -1)
			{
				Session["PendingQuick"] = null;
				al.Add (newCpe);
				IgssAccess.saveUserProfile (al, UserName);
				
				RedirectToMobilePage ("Default.aspx");
			}
			else
			{
				// substID records which entry to replace if the user confirms.
				newCpe.substID = substID;
				Session["PendingQuick"] = newCpe;
				LabelQuickName.Text = " " + EditQuick.Text + " ";
				ActiveForm =  FormQuickExists;
			}
		}

		private void ButCancelQuick_Click (object sender, System.EventArgs e)
		{
			ActiveForm = FormHistList;
		}

		/// <summary>
		/// Replaces the entry found in ButOKQuick_Click. RemoveAt and then Add move the replaced
		/// entry to the end of the profile list. With no pending entry nothing happens and the form
		/// stays.
		/// </summary>
		private void ButQuickExistYes_Click (object sender, System.EventArgs e)
		{
			ArrayList al = (ArrayList)Session["Profile"];
			CuserProfileEntry newCpe = (CuserProfileEntry)Session["PendingQuick"];
			String UserName = (String)Session["UserName"];

			if (newCpe != null)
			{
				al.RemoveAt (newCpe.substID);
				al.Add (newCpe);
				IgssAccess.saveUserProfile (al, UserName);
				RedirectToMobilePage ("Default.aspx");
			}
		}

		/// <summary>
		/// Returns to the list without saving. PendingQuick stays in session until the next save
		/// attempt overwrites or clears it.
		/// </summary>
		private void ButQuicExistNo_Click (object sender, System.EventArgs e)
		{
			ActiveForm = FormHistList;
		}

	}
}
