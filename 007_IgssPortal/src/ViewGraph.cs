/*
 * Mobile page that lists graph elements from a database, lets the user pick one plus a start time
 * and period, and shows a generated graph image. Page_Load sets the language texts, then loads the
 * tag list into ListTags, but only on the first request. Choosing a list item stores the graph
 * name in session and switches to DefineForm. MakeGraph_Click then builds a command line, has
 * IgssAccess launch the graph program, and points OutputImage at the output JPEG. Navigation
 * buttons either switch forms or redirect to default.aspx.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Mobile;
using System.Web.Security;
using System.Web.UI.MobileControls;
using System.Data.Odbc;
using System.Resources;


namespace IgssPortal
{
	public class ViewGraph : MobilePage
	{
public const int iGraphWidth = 804;
public const int iGraphHeight = 590;
	
		protected ResourceManager LocRM;
		protected Command ButHome;
		protected ObjectList ListTags;
		protected Form Form1;
		/// <summary>
		/// Localized column titles; setLangTexts fills these and GetDataFromDb reads them, so
		/// setLangTexts must run first.
		/// </summary>
		public string strTitleArea;
		public string strTitleEname;
		public string strTitleDescr;
		protected Form DefineForm;
		protected Label GraphPeriodLabel;
		protected SelectionList PeriodList;
		protected Command ButHome2;
		protected Command MakeGraph;
		protected Form FormWarnBrowser;
		protected Label LblRepWarnBrowser;
		protected Command ButRepWarHome;
		protected Form DisplayForm;
		protected Image OutputImage;
		protected Command UpdateButton;
		protected Command ButHome3;
		protected Form LogoutForm;
		protected System.Web.UI.MobileControls.Label Label1;
		protected Command ButLogoutHome;
		protected System.Web.UI.MobileControls.Label LabelLogout;
		protected System.Web.UI.MobileControls.TextBox TextBox1;
		protected System.Web.UI.MobileControls.Command editParamBut;
		protected System.Web.UI.MobileControls.Command listGraphsBut;
		private DateTimeControl DateTimeStart;

		private void Page_Load(object sender, System.EventArgs e)
		{
			LocRM = new ResourceManager("IgssPortal.LangResource",
										 typeof(IgssPortalDefault).Module.Assembly);												   

			//set user culture
			Utilities.setCulture(Request);
			
			
			// Found by ID on every load, because setLangTexts and MakeGraph_Click both use it.
			DateTimeStart = (DateTimeControl) FindControl("DateTimeStart");
			
			bool loggedIn = (bool) Session["LoggedIn"];
			
			// These headers stop browsers and proxies from reusing the page, whose image URL
			// changes on every graph request.
			Response.Cache.SetCacheability(HttpCacheability.NoCache); 
			Response.Expires=-1; 
			Response.ExpiresAbsolute=System.DateTime.Now.AddDays(-2) ; 
			Response.AddHeader("pragma","no-cache"); 
			Response.AddHeader("cache-control","private"); 
			Response.CacheControl="Private"; 
		
			MobileCapabilities mCapabilities;  mCapabilities=(MobileCapabilities)Request.Browser;
			// Browsers without HTML 3.2 support are shown the warning form instead of the list.
			if (!mCapabilities.HasCapability("isHTML32", null)){
				ActiveForm=FormWarnBrowser;

			}

			if (loggedIn==false) {
				// The home page reads these session values after the redirect to know it should
				// run a login.
				Session.Add("DefaultCommand", DEFAULTCOMMAND.LOGIN) ;
				Session.Add("DefaultCommandArgs",LocRM.GetString("IDS_TAGS"));
				RedirectToMobilePage("default.aspx");			
			}

			// Runs only on the first request; on postbacks the list items and texts come back from
			// view state, so PeriodList does not get its items twice.
			if (! IsPostBack) {
				populateSelModeCombo();	
				
				setLangTexts(LocRM);
			    GetDataFromDb();		

			}
		}

		protected override void OnInit(EventArgs e)
		{
			
			InitializeComponent();
			base.OnInit(e);
		}
			
		private void InitializeComponent()
		{    
			this.ListTags.ItemCommand += new System.Web.UI.MobileControls.ObjectListCommandEventHandler(this.ListTags_ItemCommand);
			this.ButHome.Click += new System.EventHandler(this.ButHome_Click);
			this.MakeGraph.Click += new System.EventHandler(this.MakeGraph_Click);
			this.ButHome2.Click += new System.EventHandler(this.ButHome2_Click);
			this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
			this.ButHome3.Click += new System.EventHandler(this.ButHome3_Click);
			this.ButRepWarHome.Click += new System.EventHandler(this.ButRepWarHome_Click);
			this.ButLogoutHome.Click += new System.EventHandler(this.ButLogoutHome_Click);
			this.editParamBut.Click += new System.EventHandler(this.editParamBut_Click);
			this.listGraphsBut.Click += new System.EventHandler(this.listGraphsBut_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void ButHome_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage("default.aspx");
		}


		private void populateSelModeCombo()
		{
			ArrayList MyArrayList = new ArrayList();
		}
		

		private	 void ListSelType_ItemCommand(object sender, ListCommandEventArgs e)
		{
		}
		private	 void setLangTexts(ResourceManager LocRM)
		{
			strTitleArea=LocRM.GetString("IDS_TAGSLISTTIT_AREA");		
			strTitleEname=LocRM.GetString("IDS_TAGSLISTTIT_ENAME");		
			strTitleDescr=LocRM.GetString("IDS_TAGSLISTTIT_DESCR");		

			GraphPeriodLabel.Text=LocRM.GetString("IDS_GRAPHPERIOD");		
			// Added in the order days, hours, minutes, which is the SelectedIndex order of 0, 1
			// and 2 that MakeGraph_Click switches on.
			PeriodList.Items.Add(LocRM.GetString("IDS_GRAPHDAYS"));
			PeriodList.Items.Add(LocRM.GetString("IDS_GRAPHHRS"));
			PeriodList.Items.Add(LocRM.GetString("IDS_GRAPHMIN"));
	
			ButRepWarHome.Text=LocRM.GetString("IDS_BUTREPWARNHOME");
			LblRepWarnBrowser.Text=LocRM.GetString("IDS_LBLREPWARNBROWSERGRAPH");		
			MakeGraph.Text=LocRM.GetString("IDS_MAKEGRAPH");

			ButHome2.Text=ButRepWarHome.Text;
			ButHome.Text=ButRepWarHome.Text;
			ButHome3.Text=ButRepWarHome.Text;
			UpdateButton.Text=LocRM.GetString("IDS_UPDATE");

			OutputImage.AlternateText=LocRM.GetString("IDS_GRAPH");		
			DateTimeStart.CaptionText=LocRM.GetString("IDS_HISTSTARTDATE");		

			ButLogoutHome.Text=ButRepWarHome.Text;
			LabelLogout.Text=LocRM.GetString("IDS_LOGGEDOUT");		

			listGraphsBut.Text=LocRM.GetString("IDS_LISTGRAPHS");		
			editParamBut.Text=LocRM.GetString("IDS_EDITPARAM");				
		}

	/// <summary>
	/// Wraps a value in double quotes for a Windows-style command line. Backslashes are counted and
	/// only written once the next character is known: before a quote they are doubled and one more
	/// escapes the quote, so a\"b becomes "a\\\"b". Trailing backslashes are doubled so they do not
	/// escape the closing quote, so a\ becomes "a\\". Null is treated as empty and gives "".
	/// </summary>
	private static string quoteArgument(string value)
	{
		if (value==null)
			value="";
		System.Text.StringBuilder sb=new System.Text.StringBuilder("\"");
		int backslashes=0;
		foreach (char c in value) {
			if (c=='\\') {
				backslashes++;
				continue;
			}
			if (c=='"') {
				sb.Append('\\', backslashes*2+1);
				sb.Append('"');
			} else {
				sb.Append('\\', backslashes);
				sb.Append(c);
			}
			backslashes=0;
		}
		sb.Append('\\', backslashes*2);
		sb.Append('"');
		return sb.ToString();
	}

	/// <summary>
	/// Doubles single quotes so a value can sit inside a SQL string literal, e.g. it's becomes
	/// it''s; null is returned as null.
	/// </summary>
	private static string sqlEscape(string value)
	{
		if (value==null)
			return value;
		return value.Replace("'","''");
	}
		
	private		 void GetDataFromDb()
	{
		OdbcDataReader dbResult=null;
		
		// Tag filter values come from session and are set by other pages before this one opens.
		string area=(string) Session["TagArea"];
		string tagEname=(string) Session["TagEname"];
		string oan=(string) Session["OAN"];
		OPENBY openBy=(OPENBY) Session["OpenBy"];

		string dsn="DSN="+IgssAccess.getODBCdsn(this);
		OdbcConnection dbCon = new OdbcConnection(dsn);
		
		String query="";
		ArrayList listTags=new ArrayList();
		query="SELECT AREA,ENAME,DESCRIPTION FROM CONF WHERE ";
		
		switch(openBy) {
			case OPENBY.GRAPH:
				// An area of "%" means all areas, so the AREA condition is dropped. ENAME is
				// matched with LIKE, so wildcards in tagEname still apply.
				if (area!="%")
					query+="ENAME LIKE '"+sqlEscape(tagEname)+"' AND ETYPE=2 AND AREA='"+sqlEscape(area)+"' AND ENAME <> 'Graph'";
				else
					query+="ENAME LIKE '"+sqlEscape(tagEname)+"' AND ETYPE=2 AND ENAME <> 'Graph'";
				break;
		}

		OdbcCommand dbCmd = new OdbcCommand(query,dbCon);
		
		try {
			dbCon.Open();
						
			dbResult=dbCmd.ExecuteReader();
			while (dbResult.Read()) {
				// Each row is wrapped in a GraphInfo, whose Area, Ename and Descr properties the
				// list fields bind to below.
				listTags.Add(new GraphInfo(dbResult));
			}
		}
		finally {
			// The finally block closes the reader and connection even when the query throws.
			if (dbResult!=null)
				dbResult.Close();
			dbCon.Close();
		}
		
		ListTags.DataSource=listTags;
		// Only the three fields added below are shown, in this order, which fixes the column
		// indexes read in ListTags_ItemCommand.
		ListTags.AutoGenerateFields=false;

		ObjectListField myListField=new ObjectListField();
		myListField.DataField="Area";
		myListField.Title=strTitleArea;
		ListTags.Fields.Add(myListField);

		myListField=new ObjectListField();
		myListField.DataField="Ename";
		myListField.Title=strTitleEname;
		ListTags.Fields.Add(myListField);

		myListField=new ObjectListField();
		myListField.DataField="Descr";
		myListField.Title=strTitleDescr;
		ListTags.Fields.Add(myListField);


		ListTags.DataBind();
		ListTags.ViewMode=ObjectListViewMode.List;
		
		ListTags.ItemsPerPage=20;
		MobileCapabilities mCapabilities;  mCapabilities=(MobileCapabilities)Request.Browser;
		if (mCapabilities.HasCapability("isHTML32", null)){
			if(mCapabilities.HasCapability("isPocketIE", null)){
				ListTags.ItemsPerPage=10;
			}else{
				ListTags.ItemsPerPage=25;
			}
		} else{
			// For non-HTML browsers the page size is the screen height in pixels divided by its
			// height in characters, capped at the character height, minus 2. For example, 160
			// pixels over 20 characters gives 8, which is not over 20, so 6 items per page.
			ListTags.ItemsPerPage=mCapabilities.ScreenPixelsHeight/mCapabilities.ScreenCharactersHeight;
			if(ListTags.ItemsPerPage>mCapabilities.ScreenCharactersHeight ) {
				ListTags.ItemsPerPage=mCapabilities.ScreenCharactersHeight;
			}
			ListTags.ItemsPerPage-=2;
		}
				
	}	
		private void ListTags_ItemCommand(object sender, ObjectListCommandEventArgs e)
		{
			// Index 1 is the second field added in GetDataFromDb, the element name;
			// MakeGraph_Click passes it with -g.
			Session["SelectedGraph"]=e.ListItem[1];
			ActiveForm=DefineForm;
		}


		private void ButHome2_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage("default.aspx");
		
		}




		private void MakeGraph_Click(object sender, System.EventArgs e)
		{
			bool flagLoggedIn=false;
			int i;
			
			for (i=0;i<Session.Keys.Count;i++) {
				if (Session.Keys.Get(i)=="UserName") {
					flagLoggedIn=true;
					break;
				}
				
			}
			
			if (flagLoggedIn==false) {
				ActiveForm=LogoutForm;
			}

			string graphArgs="";
			
			// The user name plus a new GUID gives each request its own file, so a browser never
			// shows an older cached image.
			string fileName=(string) Session["UserName"] +Guid.NewGuid().ToString()+".jpg";
			
			string fullPath=HttpRuntime.AppDomainAppPath+"ReportOutput"+System.IO.Path.DirectorySeparatorChar+ fileName;

			Response.Cache.SetCacheability(HttpCacheability.NoCache);

			System.DateTime ds;
			System.DateTime de;
			int selMode;
			int nMode;
			ds=DateTimeStart.SelectedDate;
			de=DateTimeStart.SelectedDate;			
			selMode=0;
			nMode=0;

					
			graphArgs="-r";
			graphArgs+=" -g "+ quoteArgument((string) Session["SelectedGraph"]);

			// Parsed as base 10; text that is not a number throws.
			nMode=Convert.ToInt32(TextBox1.Text, 10);
			
			
			string executablePath=AppDomain.CurrentDomain.BaseDirectory;
			
			selMode=PeriodList.SelectedIndex;
			
			// The end time is the start plus nMode days, hours or minutes, and both are written as
			// unpadded year/month/day and hour:minute:second. For example, in hours mode with 3, a
			// start of 22:00:00 gives an end of 1:0:0 on the next day. A SelectedIndex outside 0
			// to 2 adds no date arguments.
			switch (selMode) {
				case 0: //Days
					//nMode = days
					de=de.AddDays(nMode);
							
					graphArgs+=" -ds "+string.Format("{0}/{1}/{2}",ds.Year,ds.Month,ds.Day);
					graphArgs+=" -ts "+string.Format("{0}:{1}:{2}",ds.Hour,ds.Minute,ds.Second);
		
					graphArgs+=" -de "+string.Format("{0}/{1}/{2}",de.Year,de.Month,de.Day);
					graphArgs+=" -te "+string.Format("{0}:{1}:{2}",de.Hour,de.Minute,de.Second);
					break;

				case 1: //Hrs
					//nMode = hours
					de= ds;
					de=de.AddHours(nMode);
							
					graphArgs+=" -ds "+string.Format("{0}/{1}/{2}",ds.Year,ds.Month,ds.Day);
					graphArgs+=" -ts "+string.Format("{0}:{1}:{2}",ds.Hour,ds.Minute,ds.Second);
		
					graphArgs+=" -de "+string.Format("{0}/{1}/{2}",de.Year,de.Month,de.Day);
					graphArgs+=" -te "+string.Format("{0}:{1}:{2}",de.Hour,de.Minute,de.Second);
					break;

				case 2: //mins
					//nMode = mins
					de = ds;
					de=de.AddMinutes(nMode);
							
					graphArgs+=" -ds "+string.Format("{0}/{1}/{2}",ds.Year,ds.Month,ds.Day);
					graphArgs+=" -ts "+string.Format("{0}:{1}:{2}",ds.Hour,ds.Minute,ds.Second);
		
					graphArgs+=" -de "+string.Format("{0}/{1}/{2}",de.Year,de.Month,de.Day);
					graphArgs+=" -te "+string.Format("{0}:{1}:{2}",de.Hour,de.Minute,de.Second);
					break;

			
			}
			
			graphArgs+=" -f "+quoteArgument(fullPath);
			
			// The output path passed with -f is where the image is expected to appear, and
			// ImageUrl below points to that same file through the relative ReportOutput folder.
			IgssAccess.launchGraph(graphArgs, executablePath,(string) Session["UserName"],this);
			
			ActiveForm=DisplayForm;
			OutputImage.ImageUrl="ReportOutput/"+fileName;
			
			
		}

		private void ButRepWarHome_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage("default.aspx");
		
		}

		private void UpdateButton_Click(object sender, System.EventArgs e)
		{
			// Reuses the full build path, so each update writes a new file with a new GUID name.
			MakeGraph_Click(sender, e);		
		}

		private void ButHome3_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage("default.aspx");		
		}

		private void ButLogoutHome_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage("default.aspx");		
		}

		private void editParamBut_Click(object sender, System.EventArgs e)
		{
			ActiveForm=DefineForm;		
		}

		private void listGraphsBut_Click(object sender, System.EventArgs e)
		{
			ActiveForm=Form1;		
		}
		
	}
}
