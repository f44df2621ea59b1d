/*
 * Shows the currently active alarms on a mobile page and lets the user open one alarm's details
 * and acknowledge it. Page_Load loads localized texts, sends users who are not logged in to the
 * login flow, and on the first request reads alarm rows over ODBC into CalmInfo objects bound to
 * an object list. Picking a list item copies that item's fields, by position, into the detail
 * labels and switches to the details form. The order in which Page_Load adds list fields fixes the
 * indexes that ListAlm_ItemCommand reads.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Resources;
using System.Web.Mobile;
using System.Web.UI;
using System.Web.UI.MobileControls;

namespace IgssPortal
{
	/// <summary>
	///		Summary description for ViewAlarms.
	/// </summary>
	public class ViewAlarms : System.Web.UI.MobileControls.MobilePage
	{
		/// <summary>
		/// A new manager is created on every load and used both for the page texts and for building
		/// each CalmInfo.
		/// </summary>
		protected System.Resources.ResourceManager LocRM;

		protected System.Web.UI.MobileControls.Command ButALMHome;
		protected System.Web.UI.MobileControls.ObjectList ListAlm;
		protected System.Web.UI.MobileControls.Command ButAlmRequery;
		/// <summary>
		/// The Title strings are filled by setLangTexts and serve twice, as detail label captions
		/// and as object list field titles.
		/// </summary>
		public String TitleArea;
		public String TitleEname;
		public String TitleAlmno;
		public String TitlePrio;
		public String TitleStartTime;
		public String TitleAckTime;
		public String TitleEndTime;
		public String TitleWorst;
		public String TitleAlmTitle;
		public String TitleDrvID;
		public String TitleDescr;

		protected System.Web.UI.MobileControls.Label LblAreaText;
		protected System.Web.UI.MobileControls.Label LblAreaInfo;
		protected System.Web.UI.MobileControls.Label LblObjText;
		protected System.Web.UI.MobileControls.Label LblObjInfo;
		protected System.Web.UI.MobileControls.Label LblAlmnoInfo;
		protected System.Web.UI.MobileControls.Label LblPrioText;
		protected System.Web.UI.MobileControls.Label LblPrioInfo;
		protected System.Web.UI.MobileControls.Label LblStartTimeText;
		protected System.Web.UI.MobileControls.Label LblStartTimeInfo;
		protected System.Web.UI.MobileControls.Label LblAckTimeText;
		protected System.Web.UI.MobileControls.Label LblAckTimeInfo;
		protected System.Web.UI.MobileControls.Label LblEndTimeText;
		protected System.Web.UI.MobileControls.Label LblEndTimeInfo;
		protected System.Web.UI.MobileControls.Label LblWorstText;
		protected System.Web.UI.MobileControls.Label LblWorstInfo;
		protected System.Web.UI.MobileControls.Label LblTitleText;
		protected System.Web.UI.MobileControls.Label LblTitleInfo;
		protected System.Web.UI.MobileControls.Label LblDrvidText;
		protected System.Web.UI.MobileControls.Label LblDrvidInfo;
		protected System.Web.UI.MobileControls.Label LblNodeText;
		protected System.Web.UI.MobileControls.Label LblNodeInfo;
		protected System.Web.UI.MobileControls.Label LblDescrText;
		protected System.Web.UI.MobileControls.Label LblDescrInfo;

		protected System.Web.UI.MobileControls.Command ButClose;
		protected System.Web.UI.MobileControls.Command ButAck;

		protected System.Web.UI.MobileControls.Form FormDetails;
		protected System.Web.UI.MobileControls.Form FormActiveAlarms;
		protected System.Web.UI.MobileControls.Label LblAlmnoText;
		public String TitleNode;

		/// <summary>
		/// This writes to controls, so it can only run once OnInit has wired up the page. Only the
		/// description title has a fallback. Any other missing key yields null, and concatenating
		/// null leaves just ":  " on its label.
		/// </summary>
		private void setLangTexts(ResourceManager LocRM)
		{
			this.TitleArea		= LocRM.GetString("IDS_ALMTIT_AREA");
			this.TitleEname		= LocRM.GetString("IDS_ALMTIT_ENAME");
			this.TitleAlmno		= LocRM.GetString("IDS_ALMTIT_ALMNO");
			this.TitlePrio		= LocRM.GetString("IDS_ALMTIT_PRIO");
			this.TitleStartTime	= LocRM.GetString("IDS_ALMTIT_BEGTIME");
			this.TitleAckTime	= LocRM.GetString("IDS_ALMTIT_ACKTIME");
			this.TitleEndTime	= LocRM.GetString("IDS_ALMTIT_ENDTIME");
			this.TitleWorst		= LocRM.GetString("IDS_ALMTIT_WORST");
			this.TitleAlmTitle	= LocRM.GetString("IDS_ALMTIT_TITLE");
			this.TitleDrvID		= LocRM.GetString("IDS_ALMTIT_DRVID");
			this.TitleNode		= LocRM.GetString("IDS_ALMTIT_NODE");
			this.TitleDescr		= LocRM.GetString("IDS_ALMTIT_DESCR");
			// Without this fallback, a resource set that lacks this key would leave the
			// description title null.
			if(this.TitleDescr==null)
				this.TitleDescr="Description"; //for PDAs that have replaced the Resource dll with the obsolete version

			this.LblAreaText.Text		= this.TitleArea + ":  ";
			this.LblObjText.Text		= this.TitleEname + ":  ";
			this.LblAlmnoText.Text		= this.TitleAlmno + ":  ";
			this.LblPrioText.Text		= this.TitlePrio + ":  ";
			this.LblStartTimeText.Text	= this.TitleStartTime + ":  ";
			this.LblAckTimeText.Text	= this.TitleAckTime + ":  ";
			this.LblEndTimeText.Text	= this.TitleEndTime + ":  ";
			this.LblWorstText.Text		= this.TitleWorst + ":  ";
			this.LblTitleText.Text		= this.TitleAlmTitle + ":  ";
			this.LblDrvidText.Text		= this.TitleDrvID + ":  ";
			this.LblNodeText.Text		= this.TitleNode + ":  ";
			this.LblDescrText.Text		= this.TitleDescr + ":  ";

			// The chained assignment gives each command the same string as its text and its
			// softkey label.
			this.ButALMHome.SoftkeyLabel = this.ButALMHome.Text			= LocRM.GetString("IDS_BUTALMHOME");
			this.ButAlmRequery.SoftkeyLabel = this.ButAlmRequery.Text	= LocRM.GetString("IDS_BUTALMREQUERY");
			this.ButClose.SoftkeyLabel = this.ButClose.Text				= LocRM.GetString("IDS_BUTALMCLOSE");
			this.ButAck.SoftkeyLabel = this.ButAck.Text					= LocRM.GetString("IDS_BUTALMACK");

			// The pager texts are wrapped in brackets, so a next text of "Next" shows as "[Next]".
			this.FormActiveAlarms.PagerStyle.NextPageText	    = "[" + LocRM.GetString("IDS_BUTNEXT") + "]";
			this.FormActiveAlarms.PagerStyle.PreviousPageText = "[" + LocRM.GetString("IDS_BUTPREV") + "]";
			this.FormActiveAlarms.PagerStyle.PageLabel		  = LocRM.GetString("IDS_TAGLISTPAGELABEL");
		}
		


		private void Page_Load(object sender, System.EventArgs e)
		{
			// setLangTexts reads strings only after the culture call below has run.
			this.LocRM = new ResourceManager("IgssPortal.LangResource", typeof(IgssPortalDefault).Module.Assembly);
			Utilities.setCulture(Request);
			this.setLangTexts(LocRM);

			// The session entry must hold a Boolean, because a missing entry makes this unboxing
			// cast throw.
			bool LoggedIn = (Boolean)Session["LoggedIn"];
			if(LoggedIn==false)
			{
				// The login command and its argument are stored in the session for default.aspx to
				// pick up.
				this.Session["DefaultCommand"] = DEFAULTCOMMAND.LOGIN;
				this.Session["DefaultCommandArgs"] = LocRM.GetString("IDS_TAGS");
				RedirectToMobilePage("default.aspx");
			}//IF(LoggedIn==false)

			// The list is built only on the first request. Postbacks such as item selection depend
			// on the state the list kept from that first request.
			if(!IsPostBack)
			{
				//'open database
				string odbcConStr = "DSN=" + IgssAccess.getODBCdsn(this);
				OdbcConnection IGSIAWACCESSConnection = new OdbcConnection(odbcConStr);

				// Alarm rows are joined to configuration rows on OAN so that each alarm carries
				// its description, and they are sorted by ALMSTATE in descending order.
				String strSQL = "SELECT ALM_ONLINE.AREA, ALM_ONLINE.ENAME, ALM_ONLINE.ALMNO, ALM_ONLINE.BEG_TIME, ALM_ONLINE.BEG_MSEC,       " +
					"ALM_ONLINE.ACK_TIME, ALM_ONLINE.ACK_MSEC, ALM_ONLINE.END_TIME, ALM_ONLINE.END_MSEC,       " +
					"ALM_ONLINE.WORSTVAL, ALM_ONLINE.DRIVERID, ALM_ONLINE.NODE_NUMBER, CONF.DESCRIPTION " +
					"FROM   " +
					"ALM_ONLINE, CONF " +
					"WHERE  " +
					"ALM_ONLINE.OAN = CONF.OAN " +
					"ORDER BY " +
					"ALMSTATE DESC";
				ArrayList aList = new ArrayList();

				int i = 0;
				OdbcCommand command = new OdbcCommand(strSQL, IGSIAWACCESSConnection);

				IGSIAWACCESSConnection.Open();
				OdbcDataReader reader = command.ExecuteReader();
				// The finally block closes the reader and the connection even if building a
				// CalmInfo throws partway through the rows.
				try
				{
					while(reader.Read())
					{
						i++;
						// Each CalmInfo is built from the reader's current row, so it has to be
						// created before the next Read.
						aList.Add(new CalmInfo(reader, LocRM));
					}
				}
				finally
				{
					reader.Close();
					IGSIAWACCESSConnection.Close();
				}

				this.ListAlm.DataSource = aList;
				// In list view each line shows only the Ename value.
				this.ListAlm.LabelField = "Ename";

				// Turn off auto-generated fields so the fields defined below will be used.
				this.ListAlm.AutoGenerateFields = false;

				// Field positions matter because ListAlm_ItemCommand reads them by index: 0 Ename,
				// 1 Almno, 2 Prio, 3 StartTime, 4 AckTime, 5 EndTime, 6 Worstval, 7 AlmTitle, 8
				// DrvID, 9 Node, 10 Area, 11 AlnoEname, 12 Description. Inserting or reordering a
				// field shifts those indexes.
				ObjectListField field=new ObjectListField();
				field.DataField="Ename";
				field.Title = this.TitleEname;
				this.ListAlm.Fields.Add(field);

				field=new ObjectListField();
				field.DataField="Almno";
				field.Title = this.TitleAlmno;
				this.ListAlm.Fields.Add(field);

				field=new ObjectListField();
				field.DataField="Prio";
				field.Title = this.TitlePrio;
				this.ListAlm.Fields.Add(field);

				field=new ObjectListField();
				field.DataField="StartTime";
				field.Title = this.TitleStartTime;
				this.ListAlm.Fields.Add(field);


				field=new ObjectListField();
				field.DataField="AckTime";
				field.Title = this.TitleAckTime;
				this.ListAlm.Fields.Add(field);


				field=new ObjectListField();
				field.DataField="EndTime";
				field.Title = this.TitleEndTime;
				this.ListAlm.Fields.Add(field);

				field=new ObjectListField();
				field.DataField="Worstval";
				field.Title = this.TitleWorst;
				this.ListAlm.Fields.Add(field);


				field=new ObjectListField();
				field.DataField="AlmTitle";
				field.Title = this.TitleAlmTitle;
				this.ListAlm.Fields.Add(field);


				field=new ObjectListField();
				field.DataField="DrvID";
				field.Title = this.TitleDrvID;
				this.ListAlm.Fields.Add(field);

				field=new ObjectListField();
				field.DataField="Node";
				field.Title = this.TitleNode;
				this.ListAlm.Fields.Add(field);

				field=new ObjectListField();
				field.DataField="Area";
				field.Title = this.TitleArea;
				this.ListAlm.Fields.Add(field);

				//--- Hidden fields ---
				field=new ObjectListField();
				// This hidden field takes index 11, which the details code skips.
				field.DataField="AlnoEname";
				field.Title = "AlnoEname";
				field.Visible = false;
				this.ListAlm.Fields.Add(field);

				//--- Hidden fields ---
				field=new ObjectListField();
				// Description is hidden in the list but still sits at index 12, where the details
				// form reads it.
				field.DataField="Description";
				field.Title = this.TitleDescr;
				field.Visible = false;
				this.ListAlm.Fields.Add(field);

				// Binding happens after every field is defined, so the list uses only these
				// fields.
				this.ListAlm.DataBind();

				ListAlm.ViewMode = System.Web.UI.MobileControls.ObjectListViewMode.List;
				// Both branches below overwrite this value of 20.
				ListAlm.ItemsPerPage = 20;

				MobileCapabilities capabilities = (MobileCapabilities) Request.Browser;
				// HTML 3.2 browsers get a fixed page size, 10 items on Pocket IE and 25 on the
				// rest.
				if(capabilities.HasCapability("isHTML32",null))
				{
					//NOTE: we have to do this, else some devices choke

					if(capabilities.HasCapability("isPocketIE",null))
						this.ListAlm.ItemsPerPage=10; 
					else
						this.ListAlm.ItemsPerPage=25; 
				}
				else
				{
					// For other devices the page size comes from integer division, then a cap at
					// the character height, then minus 2. For example, 320 px / 16 lines gives 20,
					// which is capped to 16 and ends at 14.
					this.ListAlm.ItemsPerPage = capabilities.ScreenPixelsHeight / capabilities.ScreenCharactersHeight;
					//NOTE: PocketPC gives faulty values
					if(this.ListAlm.ItemsPerPage>capabilities.ScreenCharactersHeight)
						this.ListAlm.ItemsPerPage=capabilities.ScreenCharactersHeight;
					this.ListAlm.ItemsPerPage = this.ListAlm.ItemsPerPage - 2;
				}
			}//IF(!IsPostBack)
		}//PRIVATE SUB Page_Load








		#region Web Form Designer generated code
		/// <summary>
		/// Handlers are wired before the base init runs, so the Load event reaches Page_Load.
		/// </summary>
		override protected void OnInit(EventArgs e)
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
			this.ButAlmRequery.Click += new System.EventHandler(this.ButAlmRequery_Click);
			this.ButALMHome.Click += new System.EventHandler(this.ButALMHome_Click);
			this.ListAlm.ItemCommand += new System.Web.UI.MobileControls.ObjectListCommandEventHandler(this.ListAlm_ItemCommand);
			this.ButClose.Click += new System.EventHandler(this.ButClose_Click);
			this.ButAck.Click += new System.EventHandler(this.ButAck_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ButALMHome_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage("default.aspx");
		}
		
		/// <summary>
		/// Redirecting to the same page makes a fresh non-postback load, which reads the alarms
		/// again.
		/// </summary>
		private void ButAlmRequery_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage("ViewAlarms.aspx");
		}

		/// <summary>
		/// This switches back to the list already bound on the page, without querying again.
		/// </summary>
		private void ButClose_Click(object sender, System.EventArgs e)
		{
			ActiveForm = this.FormActiveAlarms;
		}

		/// <summary>
		/// The area, object and alarm number come from the detail labels that ListAlm_ItemCommand
		/// filled. The right is checked again here, and the list reloads whether or not the
		/// acknowledge ran.
		/// </summary>
		private void ButAck_Click(object sender, System.EventArgs e)
		{
			string UserName = (String)Session["UserName"];
			Boolean AckRight = IgssAccess.hasAckRight(this.LblAreaInfo.Text, this.LblObjInfo.Text, UserName, this);
			if(AckRight)
				IgssAccess.AckAlarm(this.LblAreaInfo.Text, this.LblObjInfo.Text, Convert.ToInt32(this.LblAlmnoInfo.Text), this);
			RedirectToMobilePage("ViewAlarms.aspx");
		}


		private void ListAlm_ItemCommand(Object source, ObjectListCommandEventArgs e)
		{
			// Area is read from index 10 because it was the last visible field added in Page_Load.
			LblAreaInfo.Text = e.ListItem[10];
			LblObjInfo.Text = e.ListItem[0];
			LblAlmnoInfo.Text = e.ListItem[1];
			LblPrioInfo.Text = e.ListItem[2];
			LblStartTimeInfo.Text = e.ListItem[3];
			LblAckTimeInfo.Text = e.ListItem[4];
			LblEndTimeInfo.Text = e.ListItem[5];
			LblWorstInfo.Text = e.ListItem[6];
			LblTitleInfo.Text = e.ListItem[7];
			LblDrvidInfo.Text = e.ListItem[8];
			LblNodeInfo.Text = e.ListItem[9];
			LblDescrInfo.Text = e.ListItem[12];

			string UserName = (String)Session["UserName"];
			Boolean AckRight = IgssAccess.hasAckRight(this.LblAreaInfo.Text, this.LblObjInfo.Text, UserName, this);
			// ButAck is shown or hidden here for each alarm opened, following the user's right
			// for that alarm.
			this.ButAck.Visible=AckRight;
			// The details form opens only after every label and the ack button have been set.
			ActiveForm = FormDetails;
		}


	}
}
