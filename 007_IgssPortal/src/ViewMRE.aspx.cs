/*
 * Shows HDM values for a set of objects in a paged mobile list and lets the user edit single
 * values. On a first request Page_Load either shows the options form or binds the list from
 * queryData. It binds only when Session["StartedFromOptions"] was set before a redirect back to
 * this page. queryData calls extractData, which fetches the rows and stores the listed object
 * numbers in Session["QuickPreList"]. The edit form writes changed values through
 * IgssAccess.puthdmData and steps between rows with stepEdit. The quick form turns the current
 * selection into a user profile entry and asks before replacing one with the same button text.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.MobileControls;
using System.Data.Odbc;
using System.Resources;
using System.Text;
using PortalUtilServerWorker;

namespace IgssPortal
{
	public class ViewMRE: System.Web.UI.MobileControls.MobilePage
	{
		/// <summary>
		/// Column captions, filled on every request by setLangTexts from the language resources.
		/// </summary>
		public  string TitleArea, TitleEname, TitleRed, TitleValue, TitleTime;

        /// <summary>
        /// Created at the start of each Page_Load; every populate method and setLangTexts reads it,
        /// so none of them may run before that.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;
        
        protected System.Web.UI.MobileControls.Command ButHome;
        
        protected System.Web.UI.MobileControls.Form FormOptions;
        
        protected System.Web.UI.MobileControls.SelectionList ListSelHDM;
        
        protected System.Web.UI.MobileControls.Command ButOK;
        
        protected System.Web.UI.MobileControls.Command ButNew;
        
        protected System.Web.UI.MobileControls.Command ButOptions;
        
        protected System.Web.UI.MobileControls.ObjectList ListData;
        
        protected System.Web.UI.MobileControls.TextBox EditEndLine;
        
        protected System.Web.UI.MobileControls.TextBox EditStartLine;
        
        protected System.Web.UI.MobileControls.SelectionList ComboSortOrder;
        
        protected System.Web.UI.MobileControls.Form FormEdit;
        
        protected System.Web.UI.MobileControls.TextBox EditValue;
        
        protected System.Web.UI.MobileControls.Label LblEdit1;
        
        protected System.Web.UI.MobileControls.Label LblEdit2;
        
        protected System.Web.UI.MobileControls.Form FormMRElist;
        
        protected System.Web.UI.MobileControls.Label LblEditHidRepIx;
        
        protected System.Web.UI.MobileControls.List ListEditCmd;
        
        protected System.Web.UI.MobileControls.Label LblQuick;
        
        protected System.Web.UI.MobileControls.TextBox EditQuick;
        
        protected System.Web.UI.MobileControls.Command ButOKQuick;
        
        protected System.Web.UI.MobileControls.Command ButCancelQuick;
        
        protected System.Web.UI.MobileControls.Form FormQuick;
        
        protected System.Web.UI.MobileControls.Command ButTagListQuick;
        
        protected System.Web.UI.MobileControls.Label LblMREoptType;
        
        protected System.Web.UI.MobileControls.Label LblMREoptStart;
        
        protected System.Web.UI.MobileControls.Label LblMREoptEnd;
        
        protected System.Web.UI.MobileControls.Label LblMREoptOrder;
        
        protected System.Web.UI.MobileControls.Label LblMREoptCaption;
        
        protected System.Web.UI.MobileControls.Command ButQuicExistNo;
        
        protected System.Web.UI.MobileControls.Command ButQuickExistYes;
        
        protected System.Web.UI.MobileControls.Label LblQuickExist2;
        
        protected System.Web.UI.MobileControls.Label LabelQuickName;
        
        protected System.Web.UI.MobileControls.Label LblQuickExist1;
        
        protected System.Web.UI.MobileControls.Form FormQuickExists;
        
        protected System.Web.UI.MobileControls.SelectionList ListQuickOption;
        
        /// <summary>
        /// Not a designer field; Page_Load looks it up with FindControl on each request before any
        /// other code uses it.
        /// </summary>
        DateTimeControl DateTimeStart;

		private void populateHDMtypeCombo()
		{
			// Each CselMode pairs a resource text with an enum value. ButOK_Click casts the
			// selected index straight to HDMDATATYPE, so the order of these items must match the
			// enum's numeric values.
			ArrayList indicationList=new ArrayList();

			indicationList.Add(new CselMode("IDS_HDMMODEHOUR", HDMDATATYPE.HDMHOUR, LocRM));
			indicationList.Add(new CselMode("IDS_HDMMODEDAY", HDMDATATYPE.HDMDAY, LocRM));
			indicationList.Add(new CselMode("IDS_HDMMODEMONTH", HDMDATATYPE.HDMMONTH, LocRM));
			
			ListSelHDM.DataSource=indicationList;
			ListSelHDM.DataTextField="Text";
			ListSelHDM.DataValueField="Value";
			ListSelHDM.DataBind();
		}

		private void populateSortOrderCombo()
		{
			// ButOK_Click also casts the selected index to HDMSORTORDER. The item position, not
			// the Value stored here, is what reaches Session["HDMsortOrder"].
			ArrayList indicationList=new ArrayList();

			indicationList.Add(new CselMode("IDS_SORTBYOBJECT", HDMSORTORDER.hasObjName, LocRM));
			indicationList.Add(new CselMode("IDS_SORTBYTIME", HDMSORTORDER.hasTime, LocRM));
			indicationList.Add(new CselMode("IDS_SORTSERIAL", HDMSORTORDER.hasObjName, LocRM));

			ComboSortOrder.DataSource=indicationList;
			ComboSortOrder.DataTextField="Text";
			ComboSortOrder.DataValueField="Value";
			ComboSortOrder.DataBind();
		} 

		private void populateEditCmdCombo()
		{
			// ListEditCmd_ItemCommand casts the clicked item's index to MREEDITCMD, so the order
			// here decides which command each entry runs.
			ArrayList commandList=new ArrayList();

			commandList.Add(new CselMode("IDS_MREEDITCMDOK", MREEDITCMD.OK, LocRM));
			commandList.Add(new CselMode("IDS_MREEDITCMDNEXT", MREEDITCMD.NEXT, LocRM));
			commandList.Add(new CselMode("IDS_MREEDITCMDPREV", MREEDITCMD.PREV, LocRM));
			commandList.Add(new CselMode("IDS_MREEDITCMDCANCEL", MREEDITCMD.CANCEL, LocRM));

			ListEditCmd.DataSource=commandList;
			ListEditCmd.DataTextField="Text";
			ListEditCmd.DataValueField="Value";
			ListEditCmd.DataBind();
		}

		/// <summary>
		/// Doubles every single quote so a value can sit inside a quoted SQL literal; for example
		/// O'Neil becomes O''Neil. A null value becomes an empty string through Convert.ToString.
		/// </summary>
		private static string sqlQuote(object value)
		{
			return System.Convert.ToString(value).Replace("'", "''");
		}

		/// <summary>
		/// Runs a query whose first two columns are strings and wraps each row as
		/// CselSingleField(first, second). In this page that gives (AREA, ENAME) pairs, which
		/// gethdmData receives as its object list.
		/// </summary>
		private ArrayList extractObjects(string qry)
        {
            string connString = "DSN=" + IgssAccess.getODBCdsn(this);

            OdbcConnection conn = new OdbcConnection(connString);

            ArrayList list = new ArrayList();
			OdbcCommand cmd = new OdbcCommand(qry, conn);
			conn.Open();

			string s1, s2;
			OdbcDataReader reader=cmd.ExecuteReader();
			try
			{
				while (reader.Read())
				{
					s1=reader.GetString(0);
					s2=reader.GetString(1);
					list.Add(new CselSingleField(s1,s2));
				}
			}
			finally
			{
				// The reader is closed before its connection, in the finally block, so both are
				// released even when reading a row throws.
				reader.Close();
				conn.Close();
			}
			return list;
		}

		/// <summary>
		/// Reads the view settings from the session, which ButOK_Click and earlier pages set; a
		/// missing key makes its unboxing cast throw. The method does two jobs for each OPENBY
		/// mode: it fetches the HDM rows, and it stores the OANs of the shown objects in
		/// Session["QuickPreList"] for ButOKQuick_Click.
		/// </summary>
		private ArrayList extractData()
		{
			DateTime startTime=(DateTime)Session["StartTime"];
			int itemCount=(int)Session["ItemCount"];
			HDMDATATYPE dataType=(HDMDATATYPE)Session["HDMdataType"];
			string ename=(string) Session["TagEname"];
			string area=(string) Session["TagArea"];
			string OAN=(string) Session["OAN"];
			int fmt=(int)Session["RepFmt"];
			OPENBY openBy=(OPENBY)Session["OpenBy"];
			string qry="";
			ArrayList tagList;
			ArrayList qryData=null;
			ArrayList userListQuery;
			ArrayList preList=new ArrayList();

			// The start time is kept as local time in the session but passed to gethdmData as UTC.
			// queryData converts each returned time back to local.
			startTime=Utilities.toUTCTime(startTime);

			switch (openBy)
			{
				case OPENBY.NAME:
					// For a single object, the name and area go straight to gethdmData. The OAN
					// query compares them with LIKE, so any SQL wildcards they contain also match
					// other objects.
					qryData=IgssAccess.gethdmData(dataType, startTime, itemCount, ename, area, -1, null);
					qry="SELECT CONF.OAN FROM CONF WHERE " +
						" ( ((CONF.ENAME) LIKE '"+sqlQuote(ename)+"' ) AND "+
						"          ((CONF.AREA)  LIKE '"+sqlQuote(area)+"' ))";
					
					break;

				case OPENBY.GROUP:
				    // Collects the (AREA, ENAME) pairs of every object whose GROUP_ENAME equals
				    // the name, ordered by area and then name.
				    qry= "SELECT AREA,  ENAME FROM   CONF WHERE "+
						"( CONF.GROUP_ENAME = '"+ sqlQuote(ename) +"' ) ORDER BY AREA, ENAME";
					userListQuery=extractObjects(qry);
					qryData=IgssAccess.gethdmData(dataType, startTime, itemCount, null, null, -1, userListQuery);
					qry="SELECT CONF.OAN FROM CONF WHERE " +
						" (CONF.GROUP_ENAME = '"+ sqlQuote(ename) +"' )";
					break;
				case OPENBY.DIAGRAM:
					// Joins DSC_MAIN to CONF to find every object placed on the diagram whose OAN
					// is in Session["OAN"]. Convert.ToInt32 throws on a non-numeric value, so only
					// a number is ever inserted into the SQL text.
					qry="SELECT CONF.AREA, CONF.ENAME FROM "+
						"  CONF, DSC_MAIN WHERE "+
						" ( ( DSC_MAIN.PICTUREOAN = " + System.Convert.ToInt32(OAN) + " ) "+
						" AND "+
						"          ( DSC_MAIN.OAN        = CONF.OAN) ) ORDER BY CONF.AREA, CONF.ENAME";
					userListQuery=extractObjects(qry);
					qryData=IgssAccess.gethdmData(dataType, startTime, itemCount, null, null, -1, userListQuery);
					qry="SELECT CONF.OAN FROM CONF, DSC_MAIN WHERE " +
						" ( ( DSC_MAIN.PICTUREOAN = " + System.Convert.ToInt32(OAN) + " )" +
						" AND "+
						"          ( CONF.OAN   = DSC_MAIN.OAN))";
					break;
				case OPENBY.REPFMT:
					// For a report format, gethdmData receives the format number instead of an
					// object list. The selected tags are used only to build the OAN query.
					qryData=IgssAccess.gethdmData(dataType, startTime, itemCount, null, null, fmt, null);
					qry="SELECT CONF.OAN FROM CONF WHERE " +
						"( ";
					tagList=(ArrayList)Session["SelTagList"];
					bool bfirst=true;
					// Builds one OR-joined (AREA, ENAME) pair per selected tag. An empty or missing
					// tag list selects OAN 0, so no OANs are listed.
					foreach (CselSingleField itm in (tagList != null ? tagList : new ArrayList()))
					{
						if(!bfirst)
						{
							qry +=" OR ";
						}
						qry +="( (CONF.AREA  = '"+sqlQuote(itm.Field)+"') AND ";
						qry +="  (CONF.ENAME = '"+sqlQuote(itm.Value)+"') ) ";
						bfirst=false;
					}
					// No tag was added, so the clause becomes "( (CONF.OAN = 0) )" to keep the
					// WHERE valid.
					if(bfirst)
						qry +="(CONF.OAN = 0)";
					qry +=") ";

					break;
				case OPENBY.USERLIST:
					// Here the session holds a USERLISTSEL array, not the ArrayList used by
					// REPFMT. With two entries of OAN 12 and 40 the query reads "... WHERE ((OAN =
					// 12) OR (OAN = 40)) ORDER BY AREA, ENAME".
					USERLISTSEL[] sel=(USERLISTSEL[])Session["SelTagList"];
					if(sel!=null && sel.Length>0)
					{
						bool bFirst=true;
						qry="SELECT AREA, ENAME FROM   CONF WHERE  (";
						foreach (USERLISTSEL itm in sel)
						{
							if(!bFirst)
							{
								qry +=" OR ";
							}
							qry +="(OAN = "+itm.oan+")";
							bFirst=false;
						}

						qry +=") ";
						qry +="ORDER BY AREA, ENAME";
					}
					else
					{
						qry="SELECT AREA FROM ATOM_ONLINE WHERE OAN = 0";
					}

					userListQuery = extractObjects(qry);
					qryData = IgssAccess.gethdmData(dataType, startTime, itemCount, null, null, -1, userListQuery);
					break;
			}
			// A user list already holds OANs, so it is stored as the quick list directly. Every
			// other mode runs the OAN query built above and stores an ArrayList of USERLISTSEL
			// with atom set to 0.
			if(openBy==OPENBY.USERLIST)
			{
				Session["QuickPreList"]=Session["SelTagList"];
			}
			else
			{
				string connString = "DSN=" + IgssAccess.getODBCdsn(this);

				OdbcConnection conn = new OdbcConnection(connString);

				OdbcCommand cmd = new OdbcCommand(qry, conn);
				conn.Open();

				OdbcDataReader reader=cmd.ExecuteReader();
				try
				{
					while (reader.Read())
					{
						if(openBy!=OPENBY.USERLIST)
						{
							USERLISTSEL itm;
							itm.atom=0;
							itm.oan=reader.GetInt32(0);
							preList.Add(itm);
						}
					}
					Session["QuickPreList"]=preList;
				}
				finally
				{
					reader.Close();
					conn.Close();
				}
			}
			return qryData;
		}

		/// <summary>
		/// Sets every caption on the page's forms. Page_Load calls it on every request, before the
		/// login check, so the texts do not depend on postback state.
		/// </summary>
		private void setLangTexts(ResourceManager LocRM)
		{
			TitleArea=LocRM.GetString("IDS_TAGSLISTTIT_AREA");
			TitleEname=LocRM.GetString("IDS_TAGSLISTTIT_ENAME");
			TitleRed=LocRM.GetString("IDS_MRELISTTIT_RED");
			TitleValue=LocRM.GetString("IDS_TAGSLISTTIT_VALUE");
			TitleTime=LocRM.GetString("IDS_TAGSLISTTIT_TIME");

			FormMRElist.PagerStyle.PageLabel=LocRM.GetString("IDS_TAGLISTPAGELABEL");

			System.Web.Mobile.MobileCapabilities caps =(System.Web.Mobile.MobileCapabilities) Request.Browser;
			// HTML 3.2 browsers get the plain texts; other devices get each text wrapped in square
			// brackets.
			if (caps.HasCapability("isHTML32", null))
			{
				ButHome.Text=LocRM.GetString("IDS_TAGSLISTHOME");
				ButNew.Text=LocRM.GetString("IDS_TAGSLISTNEW");
				ButOptions.Text=LocRM.GetString("IDS_BUTMREOPTIONS");
				ButTagListQuick.Text=LocRM.GetString("IDS_TAGSLISTQUICK");
				FormMRElist.PagerStyle.NextPageText=LocRM.GetString("IDS_BUTNEXT");
				FormMRElist.PagerStyle.PreviousPageText=LocRM.GetString("IDS_BUTPREV");
			}
			else
			{
				ButHome.Text="["+LocRM.GetString("IDS_TAGSLISTHOME")+"]";
				ButNew.Text="["+LocRM.GetString("IDS_TAGSLISTNEW")+"]";
				ButOptions.Text="["+LocRM.GetString("IDS_BUTMREOPTIONS")+"]";
				ButTagListQuick.Text="["+LocRM.GetString("IDS_TAGSLISTQUICK")+"]";
				FormMRElist.PagerStyle.NextPageText="["+LocRM.GetString("IDS_BUTNEXT")+"]";
				FormMRElist.PagerStyle.PreviousPageText="["+LocRM.GetString("IDS_BUTPREV")+"]";
			}
			// Soft keys copy the final button texts, so they include the brackets on devices that
			// get them.
			ButHome.SoftkeyLabel=ButHome.Text;
			ButNew.SoftkeyLabel=ButNew.Text;
			ButOptions.SoftkeyLabel=ButOptions.Text;
			ButTagListQuick.SoftkeyLabel=ButTagListQuick.Text;

			// The profile setting defaults to 1. Any other value hides both the new-selection
			// button and the quick-save button.
			if(1==IgssAccess.getPrivateProfileInt("", "EnableBrowse&Configure", 1))
			{
				ButNew.Visible=true;
				ButTagListQuick.Visible=true;
			}
			else
			{
				ButNew.Visible=false;
				ButTagListQuick.Visible=false;
			}

			DateTimeStart.CaptionText=LocRM.GetString("IDS_LBLMREOPTDATE");

			LblMREoptCaption.Text=LocRM.GetString("IDS_LBLMREOPTCAPTION");
			LblMREoptType.Text=LocRM.GetString("IDS_LBLMREOPTTYPE");
			LblMREoptStart.Text=LocRM.GetString("IDS_LBLMREOPTSTART");
			LblMREoptEnd.Text=LocRM.GetString("IDS_LBLMREOPTEND");
			LblMREoptOrder.Text=LocRM.GetString("IDS_LBLMREOPTORDER");
			LblQuick.Text=LocRM.GetString("IDS_LBLQUICK");

			ButOKQuick.SoftkeyLabel=ButOKQuick.Text=LocRM.GetString("IDS_BUTOKQUICK");
			ButCancelQuick.SoftkeyLabel=ButCancelQuick.Text=LocRM.GetString("IDS_BUTCANCELQUICK");
			ButQuickExistYes.Text=LocRM.GetString("IDS_BUTQUICKEXISTYES");
			ButQuicExistNo.Text=LocRM.GetString("IDS_BUTQUICKEXISTNO");

			LblQuickExist1.Text=LocRM.GetString("IDS_LBLQUICKEXIST1");
			LblQuickExist2.Text=LocRM.GetString("IDS_LBLQUICKEXIST2");
		}

		/// <summary>
		/// Returns the rows from extractData with a localized reduction text and local times,
		/// sorted by the session's sort order.
		/// </summary>
		private ArrayList queryData()
		{
			ArrayList alis= extractData();
			foreach (ChdmData itm in alis)
			{
				itm.redStr=Utilities.getReduction(itm.Reduction, LocRM);
				itm.Time=Utilities.toLocalTime(itm.Time);
			}
			// The sort order is set through the type, not an instance, so it must be assigned
			// right before Sort for the comparisons to use this session's choice.
			ChdmData.hdmDataSortOrder=(HDMSORTORDER)Session["HDMsortOrder"];
			alis.Sort();

			return alis;
		}

		/// <summary>
		/// Settings, culture and captions are applied on every request. The list itself is bound
		/// only on the first request of a visit; the ObjectList keeps its items across postbacks,
		/// where stepEdit reads them.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			LocRM = new System.Resources.ResourceManager("IgssPortal.LangResource", typeof(IgssPortalDefault).Module.Assembly);
			Utilities.setCulture(Request);
			DateTimeStart=(DateTimeControl)FindControl("DateTimeStart");

			setLangTexts(LocRM);
			// Unboxing throws if the session has no LoggedIn entry. A user who is not logged in is
			// sent to default.aspx with a login command that returns to the tags view.
			bool loggedIn=(bool)Session["LoggedIn"];
			if(!loggedIn)
			{
				Session.Add("DefaultCommand", DEFAULTCOMMAND.LOGIN);
				Session.Add("DefaultCommandArgs", LocRM.GetString("IDS_TAGS"));
				RedirectToMobilePage ("default.aspx");
			}

			DateTimeStart.enableTime(false);

			if (!IsPostBack)
			{
				DateTimeStart.Changed=false;
				populateHDMtypeCombo();
				populateSortOrderCombo();
				populateEditCmdCombo();

				EditStartLine.Text="0";
				EditEndLine.Text="1";

				ArrayList combo=new ArrayList();
				// The quick-save option list has a single entry; ButOKQuick_Click reads only
				// whether item 0 is selected.
				combo.Add(new CselSingleField(LocRM.GetString("IDS_PROMPTOPTIONS"), 0));

				ListQuickOption.DataSource=combo;
				ListQuickOption.DataTextField="Field";
				ListQuickOption.DataValueField="Value";
				ListQuickOption.DataBind();

				
				{
					// ButOK_Click and the edit OK command set this flag before redirecting here,
					// so only those paths bind the data. Any other first load opens the options
					// form instead.
					if((bool)(Session["StartedFromOptions"]))
					{
						ListData.DataSource = queryData();

                        
						// The field order below fixes the ListItem indexes that the edit code
						// relies on. They are 0 ObjName, 1 RedStr, 2 Time, 3 ValStr, 4 AreaName, 5
						// repIx, 6 objStr and 7 QualityStr.
						ListData.LabelField="objStr";
						ListData.AutoGenerateFields=false;

						ObjectListField fld=new ObjectListField();
						fld.DataField="ObjName";
						fld.Title="GYlle1";
						ListData.Fields.Add(fld);

						fld=new ObjectListField();
						fld.DataField="RedStr";
						fld.Title="Gylle2";
						ListData.Fields.Add(fld);

						fld=new ObjectListField();
						fld.DataField="Time";
						fld.Title="GYlle 3";
						ListData.Fields.Add(fld);

						fld=new ObjectListField();
						fld.DataField="ValStr";
						fld.Title="Gylle 4";
						ListData.Fields.Add(fld);

						fld=new ObjectListField();
						fld.DataField="AreaName";
						fld.Title="Gylle 5";
						ListData.Fields.Add(fld);
												
						fld=new ObjectListField();
						fld.DataField="repIx";
						fld.Title="repIx";
						ListData.Fields.Add(fld);

						fld=new ObjectListField();
						fld.DataField="objStr";
						fld.Title="objStr";
						ListData.Fields.Add(fld);

						fld=new ObjectListField();
						fld.DataField="QualityStr";
						fld.Title="QualityStr";
						ListData.Fields.Add(fld);

						ListData.DataBind();
						ListData.ViewMode=ObjectListViewMode.List;
						ListData.ItemsPerPage=20;

						System.Web.Mobile.MobileCapabilities caps =(System.Web.Mobile.MobileCapabilities) Request.Browser;
						if (caps.HasCapability("isHTML32", null))
						{
							if (caps.HasCapability("isPocketIE", null))
							{
								ListData.ItemsPerPage=10;
							}
							else
							{
								ListData.ItemsPerPage=25;
							}
						}
						else
						{
							// For other devices the page size derives from the screen. For
							// example, 80 pixels over 6 character rows gives 13, which is capped
							// to 6 rows and then reduced by 2, leaving 4 items per page.
							ListData.ItemsPerPage=caps.ScreenPixelsHeight/caps.ScreenCharactersHeight;
							if(ListData.ItemsPerPage>caps.ScreenCharactersHeight)
							{
								ListData.ItemsPerPage=caps.ScreenCharactersHeight;
							}
							ListData.ItemsPerPage=ListData.ItemsPerPage-2;
						}
					}
					else
					{
						ActiveForm = FormOptions;
					}
				}
				// The flag is cleared on every first load, so a later visit that does not come
				// through the options shows the options form.
				Session["StartedFromOptions"]=false;
			}
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// Handlers are wired before base.OnInit so the page's events reach them.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.ButHome.Click += new System.EventHandler(this.ButHome_Click);
			this.ButNew.Click += new System.EventHandler(this.ButNew_Click);
			this.ButOptions.Click += new System.EventHandler(this.ButOptions_Click);
			this.ButTagListQuick.Click += new System.EventHandler(this.ButTagListQuick_Click);
			this.ListData.ItemCommand += new ObjectListCommandEventHandler(this.ListData_ItemCommand);
			this.ButOK.Click += new System.EventHandler(this.ButOK_Click);
			this.ListEditCmd.ItemCommand += new ListCommandEventHandler(this.ListEditCmd_ItemCommand);
			this.ButOKQuick.Click += new System.EventHandler(this.ButOKQuick_Click);
			this.ButCancelQuick.Click += new System.EventHandler(this.ButCancelQuick_Click);
			this.ButQuicExistNo.Click += new System.EventHandler(this.ButQuicExistNo_Click);
			this.ButQuickExistYes.Click += new System.EventHandler(this.ButQuickExistYes_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void ButHome_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage("default.aspx");
		}

		private void ButNew_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage("SelectTags.aspx");
		}

		private void ButOptions_Click(object sender, System.EventArgs e)
		{
			ActiveForm = FormOptions;
		}

		private void ListData_ItemCommand(object source, ObjectListCommandEventArgs e)
		{
			// Fills the edit form from the clicked row. It shows the name with the reduction text
			// in brackets, the time followed by the quality text, and the value.
			LblEdit1.Text=""+e.ListItem[0]+"("+e.ListItem[1]+")";
			LblEdit2.Text=""+e.ListItem[2]+e.ListItem[7];
			EditValue.Text=e.ListItem[3];
			// The report index and time identify the row being edited. stepEdit and the OK command
			// read them back from the session.
			Session["SelRepIx"]=System.Convert.ToInt32(e.ListItem[5]);
			Session["SelRepTime"]=System.Convert.ToDateTime(e.ListItem[2]);
			ActiveForm = FormEdit;
		}

		/// <summary>
		/// Turns the start line and line count into a start time and an item count. For hours,
		/// start "5" and count "3" give a start of midnight plus 5 hours, an end line of 7, and an
		/// ItemCount of 3.
		/// </summary>
		private void ButOK_Click(object sender, System.EventArgs e)
		{
			Session["StartedFromOptions"]=true;
			int dStart=-1;
			int dEnd=-1;
			DateTime nowDate=DateTimeStart.SelectedDate;
			bool bnow=!DateTimeStart.Changed; 

			try
			{
				dStart=System.Convert.ToInt32(EditStartLine.Text);
				dEnd=dStart+System.Convert.ToInt32(EditEndLine.Text)-1;
			}
			catch
			{
			}

			// The selected index is cast directly to HDMDATATYPE, relying on the item order in
			// populateHDMtypeCombo.
			Session["HDMdataType"]=(HDMDATATYPE)ListSelHDM.SelectedIndex;
            switch((HDMDATATYPE)ListSelHDM.SelectedIndex)
            {
                case HDMDATATYPE.HDMHOUR:
                    if(dStart<0 || dStart>23)
                    {
                        dStart=0;
                    }
					if(dEnd<0 || dEnd>23)
					{
						dEnd=23;
					}
					Session["StartTime"]=new DateTime(nowDate.Year, nowDate.Month, nowDate.Day, 0, 0, 0).AddHours(dStart);
                    break;

                case HDMDATATYPE.HDMDAY:
                    if(dStart<1 || dStart>31)
                    {
                        dStart=1;
                    }
					if(dEnd<0 || dEnd>31)
					{
						dEnd=31;
					}
					Session["StartTime"]=new DateTime(nowDate.Year, nowDate.Month, 1, 0, 0, 0).AddDays(dStart-1);
                    break;

                case HDMDATATYPE.HDMMONTH:
                    if(dStart<1 || dStart>12)
                    {
                        dStart=1;
                    }
					if(dEnd<1 || dEnd>12)
					{
						dEnd=12;
					}
					Session["StartTime"]=new DateTime(nowDate.Year, 1, 1, 0, 0, 0).AddMonths(dStart-1);
                   break;
            }
			Session["ItemCount"]=dEnd-dStart+1;

			Session["HDMsortOrder"]=(HDMSORTORDER)ComboSortOrder.SelectedIndex;

			// bnow is true when the date control was not changed. EndNow then equals StartTime,
			// and ButOKQuick_Click stores that equality as a flag in the profile entry.
			if(bnow)
			{
				Session["EndNow"]=(DateTime)Session["StartTime"];
			}
			else
			{
				Session["EndNow"]=DateTime.Now;
			}
			// Redirects back to this page so the next first load sees StartedFromOptions and binds
			// fresh data.
			RedirectToMobilePage("ViewMRE.aspx");
		}

		private void ButCancel_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Finds the current row by both report index and time, since one index can appear at
		/// several times. If the edit box differs from the row's value, it writes the new value.
		/// Then it loads the previous or next row into the edit form. If that row would fall
		/// outside the list, or the current row is not found, the form stays as it is.
		/// </summary>
		private void stepEdit(bool bprev)
		{
			int idx=-1;
			bool bfound=false;

			int Rix=(int)Session["SelRepIx"];
			DateTime Rtime=(DateTime)Session["SelRepTime"];

			foreach (ObjectListItem itm in ListData.Items)
			{
				idx++;
				if(Rix==System.Convert.ToInt32(itm[5]) && Rtime==System.Convert.ToDateTime(itm[2]))
				{
					bfound=true;
					if(EditValue.Text!=itm[3])
					{
						try
						{
							// A non-numeric entry throws here. The failure is only logged, and
							// stepping carries on.
							double cVal=System.Convert.ToDouble(EditValue.Text);

							HDMDATATYPE hdmDataType=(HDMDATATYPE)Session["HDMdataType"];
							Rtime=Utilities.toUTCTime(Rtime);
							IgssAccess.puthdmData(hdmDataType, Rix, Rtime, cVal);
						}
						catch (Exception ex)
						{
							IgssAccess.logEvent(-1, "MRE user date entry failed: "+ex.Message);
						}
						itm[3]=EditValue.Text;
					}
					break;
				}
			}

			if(bfound)
			{
				if(bprev)
					idx--;
				else
					idx++;

				// Items holds the whole bound list, not only the visible page, so stepping can go
				// past page breaks.
				if(idx>=0 && idx<ListData.Items.Count)
				{
					LblEdit1.Text=""+ListData.Items[idx][0]+"("+ListData.Items[idx][1]+")";
					LblEdit2.Text=""+ListData.Items[idx][2]+ListData.Items[idx][7];
					EditValue.Text=ListData.Items[idx][3];
					Session["SelRepIx"]=System.Convert.ToInt32(ListData.Items[idx][5]);
					Session["SelRepTime"]=System.Convert.ToDateTime(ListData.Items[idx][2]);
				}
			}
		}

		private void ListEditCmd_ItemCommand(object source, ListCommandEventArgs e)
		{
			// The clicked item's index is cast to MREEDITCMD, relying on the item order in
			// populateEditCmdCombo.
			switch ((MREEDITCMD)e.ListItem.Index)
			{
				case MREEDITCMD.OK:
					int Rix=(int)Session["SelRepIx"];
					DateTime Rtime=(DateTime)Session["SelRepTime"];
					try
					{
						// OK writes the edited value without comparing it to the old one. A
						// conversion or write failure is logged together with the entered text.
						double cVal=System.Convert.ToDouble(EditValue.Text);

						HDMDATATYPE hdmDataType=(HDMDATATYPE)Session["HDMdataType"];
						Rtime=Utilities.toUTCTime(Rtime);
						IgssAccess.puthdmData(hdmDataType,  Rix, Rtime, cVal);
					}
					catch (Exception ex)
					{
						IgssAccess.logEvent(-1, "MRE user date entry failed: <"+EditValue.Text+">"+ex.Message);
					}
					// Setting the flag before redirecting makes the reloaded page rebind the list,
					// so the new value shows.
					Session["StartedFromOptions"]=true;
					RedirectToMobilePage("ViewMRE.aspx");
					ActiveForm = FormMRElist;
					break;
				case MREEDITCMD.NEXT:
					stepEdit(false);
					break;
				case MREEDITCMD.PREV:
					stepEdit(true);
					break;
				case MREEDITCMD.CANCEL:
					ActiveForm = FormMRElist;
					break;
			}
		}

		private void ButTagListQuick_Click(object sender, System.EventArgs e)
		{
			ActiveForm = FormQuick;
		}

		/// <summary>
		/// Builds a profile entry from the current view: its objects as a user list, which
		/// Default.aspx reopens. If an entry with the same button text
		/// already exists, it is kept in PendingQuick and the user is asked whether to replace it.
		/// </summary>
		private void ButOKQuick_Click(object sender, System.EventArgs e)
		{
			ArrayList usr=(ArrayList)Session["Profile"];
			string username=(string)Session["UserName"];
			OPENBY openBy=(OPENBY)Session["OpenBy"];
			USERLISTSEL[] userlist=null;
			HDMSORTORDER hdmSortOrder=(HDMSORTORDER)Session["HDMsortOrder"];
			DateTime startTime=(DateTime)Session["StartTime"];
			DateTime EndNow=(DateTime)Session["EndNow"];
			int itemCount=(int)Session["ItemCount"];
			HDMDATATYPE hdmDataType=(HDMDATATYPE)Session["HDMdataType"];
			int repFmt=(int)Session["RepFmt"];
			int exists=-1;

			// The stored quick list is either a USERLISTSEL array or an ArrayList, depending on
			// the open mode. The utility receives the mode so it can turn either form into an
			// array.
			userlist = Utilities.userListFromQuickPreList(openBy, Session["QuickPreList"]);

			// The entry is always saved as a USERLIST view of ViewMRE.aspx, whatever mode opened
			// this view. It therefore reopens the same objects by OAN.
			CuserProfileEntry profile=new CuserProfileEntry(
				VIEWTYPE.HDMview,
				EditQuick.Text,
				@"ViewMRE.aspx",
				(int)OPENBY.USERLIST,
				userlist,
				startTime,
				itemCount, 
				(int)hdmDataType, 
				(int)hdmSortOrder, 
				repFmt, 
				startTime==EndNow, 
				ListQuickOption.Items[0].Selected);

			// Only the first entry with the same button text is found. Its index is kept so the
			// Yes button can replace it.
			for(int i=0; i<usr.Count; i++)
			{
				if(((CuserProfileEntry)usr[i]).ButText==EditQuick.Text)
				{
					exists=i; 
					break;
				}
			}

			if(exists==-1)
			{
				Session["PendingQuick"]=null;
				usr.Add(profile);
				IgssAccess.saveUserProfile(usr, username);
				RedirectToMobilePage("Default.aspx");
			}
			else
			{
				profile.substID=exists;
				Session["PendingQuick"]=profile;
				LabelQuickName.Text=" "+EditQuick.Text+" ";
				ActiveForm = FormQuickExists;
			}
		}

		private void ButCancelQuick_Click(object sender, System.EventArgs e)
		{
			ActiveForm = FormMRElist;
		}

		/// <summary>
		/// Replaces the entry at the index found by ButOKQuick_Click by removing it and appending
		/// the new one. The replaced entry therefore moves to the end of the profile list. The
		/// index is only valid while Session["Profile"] is unchanged between the two clicks.
		/// </summary>
		private void ButQuickExistYes_Click(object sender, System.EventArgs e)
		{
			ArrayList list=(ArrayList)Session["Profile"];
			CuserProfileEntry profile=(CuserProfileEntry)Session["PendingQuick"];
			string username=(string)Session["UserName"];

			if(profile!=null)
			{
				list.RemoveAt(profile.substID);
				list.Add(profile);
				IgssAccess.saveUserProfile(list, username);
				RedirectToMobilePage("Default.aspx");
			}
		}

		private void ButQuicExistNo_Click(object sender, System.EventArgs e)
		{
			ActiveForm = FormMRElist;
		}
	}
}
