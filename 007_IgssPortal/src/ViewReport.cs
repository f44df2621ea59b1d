/*
 * A mobile page where a logged-in user picks one of three report kinds, sets that kind's options
 * and launches an external report, then is sent to the report's HTML output. On the first load,
 * Page_Load localises every caption, fills each selection list with CselMode items and stores the
 * report kind and AST mode in session. Later postbacks read those session values back through
 * enablePanels and enableASTdates, which show the matching panel and date controls.
 * ButShowReport_Click builds a space-separated argument string from the active panel's controls,
 * passes it to IgssAccess.launchReport and redirects to ReportOutput/<user name>.html. Browsers
 * that lack the isHTML32 capability only get a warning form.
 */
namespace IgssPortal
{
	using System;
	using System.Data;
	using System.Resources;
	using System.Collections;
	using System.Web.UI;
	using System.Web.UI.MobileControls;

	/// <summary>
	/// Mobile page for selecting and launching reports.
	/// </summary>
	public class ViewReport : System.Web.UI.MobileControls.MobilePage
	{
		/// <summary>
		/// Created anew in every Page_Load and used by all handlers for localised text.
		/// </summary>
		protected ResourceManager LocRM;
		protected System.Web.UI.MobileControls.Form FormViewReport;
		protected System.Web.UI.MobileControls.SelectionList ComboRepFmt;
		protected System.Web.UI.MobileControls.Command ButShowReport;

		// Mine
		protected System.Web.UI.MobileControls.List ListSelType;
		protected System.Web.UI.MobileControls.Panel PanelDmyRep;		// Panel dmy report options 
		protected System.Web.UI.MobileControls.Panel PanelActRep;		// Panel Alarm current report options 
		protected System.Web.UI.MobileControls.Panel PanelAstRep;		// Panel Alarm stat report options 

		// DMY report
		protected System.Web.UI.MobileControls.SelectionList ListDMYtype;
		protected System.Web.UI.MobileControls.SelectionList ListDMYoptions;
		protected System.Web.UI.MobileControls.Command ButHome;

		// Labels
		protected System.Web.UI.MobileControls.Label LblRepFmt;
		/// <summary>
		/// The three DateTimeControl fields are private and only assigned through FindControl in
		/// Page_Load. Any use before that lookup would find them null.
		/// </summary>
		private DateTimeControl DateTimeDMY;

		// AST
		private DateTimeControl DateTimeASTstart;
		private DateTimeControl DateTimeASTend;
		protected System.Web.UI.MobileControls.Label LblDMYtype;
		protected System.Web.UI.MobileControls.Label LblDMYoptions;
		protected System.Web.UI.MobileControls.Label LblDMY;
		protected System.Web.UI.MobileControls.Label LblACT;
		protected System.Web.UI.MobileControls.Label LblAST;
		protected System.Web.UI.MobileControls.Label LblRepWarnBrowser;
		protected System.Web.UI.MobileControls.Form FormWarnBrowser;
		protected System.Web.UI.MobileControls.Command ButRepWarHome;
		protected System.Web.UI.MobileControls.SelectionList ListACTarea;
		protected System.Web.UI.MobileControls.SelectionList ListACToptions;
		protected System.Web.UI.MobileControls.Label LblACTarea;

		// AST report
		protected System.Web.UI.MobileControls.SelectionList ListASToptions;
		protected System.Web.UI.MobileControls.SelectionList ListASTarea;
		protected System.Web.UI.MobileControls.Label LblASToptions;
		protected System.Web.UI.MobileControls.Label LblASTarea;
		protected System.Web.UI.MobileControls.Label LblASTmode;
		protected System.Web.UI.MobileControls.List ListASTmode;
		protected System.Web.UI.MobileControls.Label LblACToptions;

		//######################################################################################
		private void populateSelModeCombo()
		{
			// ListSelType_ItemCommand casts the clicked item's position, not its Value, to
			// REPTYPE. Reordering these items therefore changes which report kind a click selects.
			ArrayList lstMode = new ArrayList();

			lstMode.Add( new CselMode( "IDS_REPSELDMY", IgssPortal.REPTYPE.DMY , LocRM ) );
			lstMode.Add( new CselMode( "IDS_REPSELACT", IgssPortal.REPTYPE.ACT , LocRM ) );
			lstMode.Add( new CselMode( "IDS_REPSELAST", IgssPortal.REPTYPE.AST , LocRM ) );

			this.ListSelType.DataSource = lstMode;
			this.ListSelType.DataTextField = "Text";
			this.ListSelType.DataValueField = "Value";
			this.ListSelType.DataBind();
		}

		//######################################################################################
		private void populateDMYperiodeCombo()
		{
			ArrayList lstMode = new ArrayList();

			// ButShowReport_Click casts ListDMYtype.SelectedIndex to DMYPERIODE, so the position
			// of each item here decides the period flag that gets sent.
			lstMode.Add( new CselMode( "IDS_DMYPERDAY", IgssPortal.DMYPERIODE.DAY , LocRM ) );
			lstMode.Add( new CselMode( "IDS_DMYPERWEEK", IgssPortal.DMYPERIODE.WEEK , LocRM ) );
			lstMode.Add( new CselMode( "IDS_DMYPERMONTH", IgssPortal.DMYPERIODE.MONTH , LocRM ) );
			lstMode.Add( new CselMode( "IDS_DMYPERQUARTER", IgssPortal.DMYPERIODE.QUARTER , LocRM ) );
			lstMode.Add( new CselMode( "IDS_DMYPERYEAR", IgssPortal.DMYPERIODE.YEAR , LocRM ) );

			this.ListDMYtype.DataSource = lstMode;
			this.ListDMYtype.DataTextField = "Text";
			this.ListDMYtype.DataValueField = "Value";
			this.ListDMYtype.DataBind();
			// The period defaults to the first item, so a selected index always exists when the
			// report is built.
			this.ListDMYtype.SelectedIndex = 0;
		}

		//######################################################################################
		private void populateDMYoptionsCombo()
		{
			ArrayList lstMode = new ArrayList();

			// The options are read back by item position cast to DMYOPTIONS. Position 0 maps to
			// the -d flag and position 1 to -wi.
			lstMode.Add( new CselMode( "IDS_DMYOPTDETAILS", IgssPortal.DMYOPTIONS.DETAILS , LocRM ) );
			lstMode.Add( new CselMode( "IDS_DMYOPTWIDE", IgssPortal.DMYOPTIONS.WIDE , LocRM ) );

			this.ListDMYoptions.DataSource = lstMode;
			this.ListDMYoptions.DataTextField = "Text";
			this.ListDMYoptions.DataValueField = "Value";
			this.ListDMYoptions.DataBind();
		}

		//######################################################################################
		private void populateACToptionsCombo()
		{
			ArrayList lstMode = new ArrayList();

			// These are read back by position cast to ACTOPTIONS: the UTC item removes -l and the
			// WIDE item appends -w.
			lstMode.Add( new CselMode( "IDS_ACTOPTUTC", IgssPortal.ACTOPTIONS.UTC , LocRM ) );
			lstMode.Add( new CselMode( "IDS_ACTOPTWIDE", IgssPortal.ACTOPTIONS.WIDE , LocRM ) );

			this.ListACToptions.DataSource = lstMode;
			this.ListACToptions.DataTextField = "Text";
			this.ListACToptions.DataValueField = "Value";
			this.ListACToptions.DataBind();
		}

		//######################################################################################
		private void populateASToptionsCombo()
		{
			ArrayList lstMode = new ArrayList();

			lstMode.Add( new CselMode( "IDS_ASTOPTUTC", IgssPortal.ASTOPTIONS.UTC , LocRM ) );
			lstMode.Add( new CselMode( "IDS_ASTOPTWIDE", IgssPortal.ASTOPTIONS.WIDE , LocRM ) );

			this.ListASToptions.DataSource = lstMode;
			this.ListASToptions.DataTextField = "Text";
			this.ListASToptions.DataValueField = "Value";
			this.ListASToptions.DataBind();
		}

		//######################################################################################
		private void populateASTmodeCombo()
		{
			ArrayList lstMode = new ArrayList();

			// ListASTmode_ItemCommand casts the clicked position to ASTMODE and stores it in
			// session, so this order decides which mode each item selects.
			lstMode.Add( new CselMode( "IDS_ASTMODEPERIODE", IgssPortal.ASTMODE.PERIODE , LocRM ) );
			lstMode.Add( new CselMode( "IDS_ASTMODEDAY", IgssPortal.ASTMODE.DAY , LocRM ) );
			lstMode.Add( new CselMode( "IDS_ASTMODEWEEK", IgssPortal.ASTMODE.WEEK , LocRM ) );
			lstMode.Add( new CselMode( "IDS_ASTMODEMONTH", IgssPortal.ASTMODE.MONTH , LocRM ) );

			this.ListASTmode.DataSource = lstMode;
			this.ListASTmode.DataTextField = "Text";
			this.ListASTmode.DataValueField = "Value";
			this.ListASTmode.DataBind();
		}

		//######################################################################################
		private void setLangTexts( ResourceManager LocRM )
		{
			// Runs on every request, including postbacks, after Utilities.setCulture, so all
			// captions come from LocRM each time.
			LblDMY.Text = LocRM.GetString( "IDS_LBLDMY" );
			LblRepFmt.Text = LocRM.GetString( "IDS_LBLREPFMT" );
			LblDMYtype.Text = LocRM.GetString( "IDS_LBLDMYTYPE" );
			LblDMYoptions.Text = LocRM.GetString( "IDS_LBLDMYOPTIONS" );
			DateTimeDMY.CaptionText = LocRM.GetString( "IDS_HISTSTARTDATE" );
			LblACT.Text = LocRM.GetString( "IDS_LBLACT" );
			LblACTarea.Text = LocRM.GetString( "IDS_LBLACTAREA" );
			LblACToptions.Text = LocRM.GetString( "IDS_LBLACTOPTIONS" );
			LblAST.Text = LocRM.GetString( "IDS_LBLAST" );
			LblASToptions.Text = LocRM.GetString( "IDS_LBLASTOPTIONS" );
			LblASTarea.Text = LocRM.GetString( "IDS_LBLASTAREA" );
			DateTimeASTstart.CaptionText = LocRM.GetString( "IDS_HISTSTARTDATE" );
			DateTimeASTend.CaptionText = LocRM.GetString( "IDS_HISTENDDATE" );
			// The chained assignment gives the warning form's home button the same string for both
			// its softkey label and its text.
			ButRepWarHome.SoftkeyLabel = ButRepWarHome.Text = LocRM.GetString( "IDS_BUTREPWARNHOME" );

			this.LblRepWarnBrowser.Text = LocRM.GetString( "IDS_LBLREPWARNBROWSER" );

			this.ButShowReport.Text = LocRM.GetString( "IDS_VIEWREPORT" );

			this.ButHome.Text = LocRM.GetString( "IDS_BUTHOME" );
		}

		//######################################################################################
		private void enablePanels()
		{
			// Shows exactly one options panel for the session's report kind and refills
			// ComboRepFmt with code 1, 2 or 3. A session value outside the three cases leaves the
			// panels and the combo as they were.
			switch ((IgssPortal.REPTYPE)this.Session[ "ReportTypeOpenBy" ])
			{
				case IgssPortal.REPTYPE.DMY:
					Utilities.populateRepFmtCombo( this.ComboRepFmt, null, 1 , this );
					this.PanelDmyRep.Visible = true;
					this.PanelActRep.Visible = false;
					this.PanelAstRep.Visible = false;
					break;
				case IgssPortal.REPTYPE.ACT:
					Utilities.populateRepFmtCombo( this.ComboRepFmt, null, 2 , this );
					this.PanelDmyRep.Visible = false;
					this.PanelActRep.Visible = true;
					this.PanelAstRep.Visible = false;
					break;
				case IgssPortal.REPTYPE.AST:
					Utilities.populateRepFmtCombo( this.ComboRepFmt, null, 3 , this );
					this.PanelDmyRep.Visible = false;
					this.PanelActRep.Visible = false;
					this.PanelAstRep.Visible = true;
					break;
			}
		}

		//######################################################################################
		private void enableASTdates()
		{
			// Only PERIODE shows the end date and enables time entry. DAY, MONTH and WEEK hide the
			// end control and take a date-only start. LblASTmode shows the name of the current
			// mode.
			switch ((IgssPortal.ASTMODE)this.Session[ "AstReportMode" ])
			{
				case IgssPortal.ASTMODE.DAY:	// Day
					this.LblASTmode.Text = LocRM.GetString( "IDS_ASTMODEDAY" );
					this.DateTimeASTend.Visible = false;
					this.DateTimeASTstart.enableTime( false );
					this.DateTimeASTend.enableTime( false );
					break;
				case IgssPortal.ASTMODE.MONTH:	// Month
					this.LblASTmode.Text = LocRM.GetString( "IDS_ASTMODEMONTH" );
					this.DateTimeASTend.Visible = false;
					this.DateTimeASTstart.enableTime( false );
					this.DateTimeASTend.enableTime( false );
					break;
				case IgssPortal.ASTMODE.PERIODE:	// Periode
					this.LblASTmode.Text = LocRM.GetString( "IDS_ASTMODEPERIODE" );
					this.DateTimeASTend.Visible = true;
					this.DateTimeASTstart.enableTime( true );
					this.DateTimeASTend.enableTime( true );
					break;
				case IgssPortal.ASTMODE.WEEK:	// Week
					this.LblASTmode.Text = LocRM.GetString( "IDS_ASTMODEWEEK" );
					this.DateTimeASTend.Visible = false;
					this.DateTimeASTstart.enableTime( false );
					this.DateTimeASTend.enableTime( false );
					break;
			}
		}

		//######################################################################################
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The resource manager and culture must be set before any localised string is read
			// below.
			LocRM = new System.Resources.ResourceManager( "IgssPortal.LangResource" , typeof( IgssPortal.IgssPortalDefault ).Module.Assembly );
			Utilities.setCulture( this.Request );

			// These lookups must come before setLangTexts, which sets their captions.
			DateTimeDMY = (DateTimeControl)this.FindControl( "DateTimeDMY" );
			DateTimeASTstart = (DateTimeControl)this.FindControl( "DateTimeASTstart" );
			DateTimeASTend = (DateTimeControl)this.FindControl( "DateTimeASTend" );

			this.setLangTexts( LocRM );

			System.Web.Mobile.MobileCapabilities devCapabilities = (System.Web.Mobile.MobileCapabilities)Request.Browser;

			// Only browsers reporting isHTML32 get the report forms. Every other browser skips all
			// setup and session handling below.
			if ( devCapabilities.HasCapability( "isHTML32", null ) )
			{
				// First load only: session state is reset to the DMY kind and DAY mode, and all
				// lists are bound. On postbacks these values come from session and the lists keep
				// their items.
				if (!IsPostBack)
				{
					// Reset report type
					this.Session[ "ReportTypeOpenBy" ] = IgssPortal.REPTYPE.DMY;
					this.Session[ "AstReportMode" ] = IgssPortal.ASTMODE.DAY;

					string strACTareaWild = LocRM.GetString( "IDS_STRACTAREAWILD" );

					this.populateSelModeCombo();
					this.populateDMYperiodeCombo();
					this.populateDMYoptionsCombo();
					// ACT and AST areas are both filled from the AREA query with the wildcard
					// text. ButShowReport_Click treats index 0 of these lists as the case that
					// sends -e with the report format instead of -a with an area name.
					Utilities.populateSingleFieldCombo( this.ListACTarea ,
						null ,
						"SELECT AREA, OAN from AREA" ,
						strACTareaWild , this , LocRM );
					this.populateACToptionsCombo();
					Utilities.populateSingleFieldCombo( this.ListASTarea ,
						null ,
						"SELECT AREA, OAN from AREA" ,
						strACTareaWild , this , LocRM );
					this.populateASToptionsCombo();
					this.populateASTmodeCombo();
					this.populateSelModeCombo();

					this.DateTimeDMY.enableTime( false );
					// The DMY date defaults to the current moment with time entry turned off, so
					// only its date part matters.
					this.DateTimeDMY.SelectedDate = DateTime.Now;
					// Reset report type
					this.Session[ "ReportTypeOpenBy" ] = IgssPortal.REPTYPE.DMY;

					enablePanels();
				}
				// Runs on every accepted request so the AST date controls keep following the
				// session mode after postbacks.
				this.enableASTdates();
				// A user who is not logged in is sent to default.aspx with a login command and its
				// argument left in session. Passing true ends the current response.
				bool bok = (bool)Session[ "LoggedIn" ];
				if ( !bok )
				{
					this.Session[ "DefaultCommand" ] = IgssPortal.DEFAULTCOMMAND.LOGIN;
					this.Session[ "DefaultCommandArgs" ] = LocRM.GetString( "IDS_TAGS" );
					RedirectToMobilePage( "default.aspx", true );
				}
			}
			else
			{
				// Browsers without HTML 3.2 are shown only the warning form with its home button.
				ActiveForm = FormWarnBrowser;
			}
		}

		//############################################################################################
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP+ Designer.
			//
			InitializeComponent();
			// InitializeComponent attaches all handlers, Page_Load included, before base.OnInit
			// runs.
			base.OnInit(e);
		}
		
		/// 
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// 
		private void InitializeComponent()
		{
			this.ListSelType.ItemCommand += new ListCommandEventHandler( ListSelType_ItemCommand );
			this.ListASTmode.ItemCommand += new ListCommandEventHandler( ListASTmode_ItemCommand );
			this.ButShowReport.Click += new EventHandler( ButShowReport_Click );
			this.ButHome.Click += new EventHandler( ButHome_Click );
			this.ButRepWarHome.Click += new EventHandler( ButRepWarHome_Click );

			this.Load += new System.EventHandler(this.Page_Load);
		}

		//######################################################################################
		private void ButHome_Click(object sender, System.EventArgs e)
		{
			RedirectToMobilePage( "default.aspx" );
		}

		//######################################################################################
		private void ButShowReport_Click(object sender, System.EventArgs e)
		{
			// Checks login again here, treating a missing or non-bool session value as logged out,
			// and returns after the redirect.
			if ( !(this.Session[ "LoggedIn" ] is bool) || !(bool)this.Session[ "LoggedIn" ] )
			{
				this.Session[ "DefaultCommand" ] = IgssPortal.DEFAULTCOMMAND.LOGIN;
				this.Session[ "DefaultCommandArgs" ] = LocRM.GetString( "IDS_TAGS" );
				RedirectToMobilePage( "default.aspx", true );
				return;
			}

			string cmdArgs = "";
			// The report file is named after the session user and placed in ReportOutput under the
			// application root. The same name is used for the -h path and the final redirect.
			string strRepFile = ((string)this.Session[ "UserName" ] + ".html");
			string strWebDirectory = System.Web.HttpRuntime.AppDomainAppPath;
			string strRepFullname = strWebDirectory + "ReportOutput" + System.IO.Path.DirectorySeparatorChar + strRepFile;
			DateTime qdate;

			// Set cmd args
			switch( (IgssPortal.REPTYPE)this.Session[ "ReportTypeOpenBy" ] )
			{
				case IgssPortal.REPTYPE.DMY:

					qdate = DateTimeDMY.SelectedDate;
					// The date is written as a four-digit year, two-digit month and two-digit day
					// joined by slashes.
					cmdArgs += qdate.Year.ToString("D4") + "/" + qdate.Month.ToString("D2") + "/" + qdate.Day.ToString("D2");
					cmdArgs += " ";
					cmdArgs += "-e" + ComboRepFmt.Selection.Text;
					cmdArgs += " ";

					// DAY appends no flag, so the space after it leaves two spaces in a row.
					switch ((IgssPortal.DMYPERIODE)this.ListDMYtype.SelectedIndex )
					{
						case DMYPERIODE.WEEK: cmdArgs += "-we"; break;
						case DMYPERIODE.MONTH: cmdArgs += "-m"; break;
						case DMYPERIODE.QUARTER: cmdArgs += "-q"; break;
						case DMYPERIODE.YEAR: cmdArgs += "-y"; break;
						case DMYPERIODE.DAY: break;
					}
					cmdArgs += " ";

					// Each selected option appends its flag followed by a space. Unselected
					// options add nothing.
					foreach ( MobileListItem theItem in ListDMYoptions.Items )
					{
						if ( theItem.Selected )
						{
							switch ((IgssPortal.DMYOPTIONS)theItem.Index )
							{
								case IgssPortal.DMYOPTIONS.DETAILS: cmdArgs += "-d"; break;
								case IgssPortal.DMYOPTIONS.WIDE: cmdArgs += "-wi"; break;
							}
							cmdArgs += " ";
						}
					}
					// Every DMY command ends with -l and then -h with the full output path. With
					// DAY and no options the string is: date, space, -e plus format text, two
					// spaces, -l, space, -h plus path, space.
					cmdArgs += "-l" + " ";
					cmdArgs += "-h" + strRepFullname;
					cmdArgs += " ";

					break;

				case IgssPortal.REPTYPE.ACT:

					// Log is turned on but can be turned off with UTC checkmark
					if (this.ListACTarea.SelectedIndex == 0)
					{
						cmdArgs += "-e" + this.ComboRepFmt.Selection.Text;
					}
					else
					{
						cmdArgs += "-a" + this.ListACTarea.Selection.Text;
					}
					cmdArgs += " ";

					// cmdLog starts as -l, and selecting the UTC option empties it so no -l is
					// sent. Every selected option still appends a space, so UTC leaves an extra
					// blank.
					string cmdLog = "-l";

					foreach ( MobileListItem theItem in ListACToptions.Items )
					{
						if ( theItem.Selected )
						{
							switch ((IgssPortal.ACTOPTIONS)theItem.Index )
							{
								case IgssPortal.ACTOPTIONS.UTC:cmdLog = "" ; break;
								case IgssPortal.ACTOPTIONS.WIDE: cmdArgs += "-w"; break;
							}
							cmdArgs += " ";
						}
					}
					cmdArgs += cmdLog;
					cmdArgs += " ";
					cmdArgs += "-h" + strRepFullname;
					cmdArgs += " ";
					break;

				case IgssPortal.REPTYPE.AST:

					qdate = DateTimeASTstart.SelectedDate;
					cmdArgs += qdate.Year.ToString("D4") + "/" + qdate.Month.ToString("D2") + "/" + qdate.Day.ToString("D2");
					cmdArgs += " ";
					// Only PERIODE mode adds the end date as a second date argument. The other
					// modes send the start date alone.
					if ( (IgssPortal.ASTMODE)this.Session[ "AstReportMode" ] == ASTMODE.PERIODE)
					{
						qdate = DateTimeASTend.SelectedDate;
						cmdArgs += qdate.Year.ToString("D4") + "/" + qdate.Month.ToString("D2") + "/" + qdate.Day.ToString("D2");
						cmdArgs += " ";
					}
					if (this.ListASTarea.SelectedIndex == 0)
					{
						cmdArgs += "-e" + this.ComboRepFmt.Selection.Text;
					}
					else
					{
						cmdArgs += "-a" + this.ListASTarea.Selection.Text;
					}
					cmdArgs += " ";

					// Each of the four AST modes appends its own -t flag.
					switch ((IgssPortal.ASTMODE)this.Session[ "AstReportMode" ] )
					{
						case ASTMODE.PERIODE: cmdArgs += "-ta"; break;
						case ASTMODE.DAY: cmdArgs += "-td"; break;
						case ASTMODE.WEEK: cmdArgs += "-tw"; break;
						case ASTMODE.MONTH: cmdArgs += "-tm"; break;
					}
					cmdArgs += " ";

					// cmdLog was declared in the ACT case. Because a switch block forms one scope,
					// it is only reassigned here and must be reset to -l first.
					cmdLog = "-l";
					foreach ( MobileListItem theItem in ListASToptions.Items )
					{
						if ( theItem.Selected )
						{
							switch ((IgssPortal.ASTOPTIONS)theItem.Index )
							{
								case IgssPortal.ASTOPTIONS.UTC:cmdLog = "" ; break;
								case IgssPortal.ASTOPTIONS.WIDE: cmdArgs += "-w"; break;
							}
							cmdArgs += " ";
						}
					}
					cmdArgs += cmdLog;
					cmdArgs += " ";
					cmdArgs += "-h" + strRepFullname;
					cmdArgs += " ";
					break;
			}
			// The report kind goes in as an int together with the built arguments and the page.
			IgssAccess.launchReport(
				(int)(REPTYPE)this.Session["ReportTypeOpenBy"] ,
				cmdArgs ,
				this );

			// The redirect uses the relative URL of the same file that -h named for the report
			// program.
			this.RedirectToMobilePage( "ReportOutput/" + strRepFile );

		}// end button
		
		//######################################################################################
		private void ListSelType_ItemCommand(object sender, System.Web.UI.MobileControls.ListCommandEventArgs e)
		{
			// The clicked position becomes the session report kind, and enablePanels then switches
			// the visible panel and the format list.
			this.Session[ "ReportTypeOpenBy" ] = (IgssPortal.REPTYPE)e.ListItem.Index;
			this.enablePanels();
		}

		//######################################################################################
		private void ButRepWarHome_Click(object sender, System.EventArgs e)
		{
			// The warning form's home button goes to default.aspx, the same target as ButHome.
			RedirectToMobilePage( "default.aspx" );
		}

		//######################################################################################
		private void ListASTmode_ItemCommand(object sender, System.Web.UI.MobileControls.ListCommandEventArgs e)
		{
			// Stores the clicked mode in session. enableASTdates then shows or hides the end date
			// and time entry to match it.
			this.Session[ "AstReportMode" ] = (IgssPortal.ASTMODE)e.ListItem.Index;
			this.enableASTdates();
		}
	}
}
