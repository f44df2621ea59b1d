/*
 * Runs a wizard that produces an Excel workbook in one of two ways. In the user-defined flow it
 * copies a workbook the user picks to a chosen folder and name, then opens the copy. In the
 * standard flow it opens the RMSBOOK.xls template, loads the chosen report format's sections and
 * their objects from the database into ds, and writes the layout row by row or column by column.
 * That layout includes the title, headers, footers and the cells that carry markers through
 * ActionsPane1; the workbook is then saved and shown. The order is Load, then m_LoadWizSecondPage,
 * then the page-2 Next handler (which loads sections), then Finish, then PageValidation, then
 * m_UserDefinedReport or m_StandardReport. The static layout counters n_Row, n_Pos, n_xmlObjPos,
 * n_HeadPos, nTotalPos, nSize and ncount carry positions from one designer call to the next and
 * are reset after each standard build. strReportType is set by m_ReportType_DateTimeObject_Setter
 * and must be set before any layout method reads it.
 */
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.IO;
using System.Collections;
using System.Xml;
using RMS;
using System;
using System.Reflection;
using System.Windows.Forms;
using DataTable = System.Data.DataTable;

namespace RmsMenu
{
	/// <summary>
	/// Summary description for Designer.
	/// </summary>
	public class Designer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Output folder chosen on the output page, stored by PageValidation once the folder
		/// exists. PageValidation ends it with a separator, so on Windows the EndsWith("\\")
		/// branches that build the output path usually take the first form. Because it is static,
		/// every Designer instance sees the last folder that passed validation.
		/// </summary>
		public static string m_strFolderPath="";

    /// <summary>
    /// Row of the element-name line in the current columnar block. It starts at 5 and moves down by
    /// a fixed step per report type each time a block fills up. m_StandardReport sets it back to 5
    /// after a build.
    /// </summary>
    private static int n_Row = 5;

    /// <summary>
    /// Column of the next object in columnar layout, where 2 is column B. The print-preview
    /// designer starts a new block when it reaches 7, after columns B–F. The detail designer starts
    /// one when it reaches 10, after columns B–I. It is also the column used when some header row
    /// heights are set.
    /// </summary>
    private static int n_Pos = 2;

    /// <summary>
    /// Row of the first data marker in the current columnar block. It is always four rows below
    /// n_Row, so 9 for the first block.
    /// </summary>
    private static int n_xmlObjPos = 9;

    /// <summary>
    /// Running top offset for logos in later detail blocks. GetTopSize adds to it on every call and
    /// it is reset to 0 after a build.
    /// </summary>
    private static int nSize = 0;

    /// <summary>
    /// First row of the current block's title area, four rows above n_Row. A value of 1 means the
    /// first block, which SelLogoForDetailReport uses to place the logo at the top of the sheet.
    /// </summary>
    private static int n_HeadPos = 1;

    /// <summary>
    /// Last data row of the current block. The three footer rows (total, reduction, variance) sit
    /// at nTotalPos+1 to nTotalPos+3. For columnar reports m_StandardReport_Using_Wizard sets it
    /// per report type before the first block is drawn.
    /// </summary>
    private static int nTotalPos = 1;

    /// <summary>
    /// Count of print-preview columnar blocks since the last forced page break. It is compared to a
    /// per-type threshold and cleared when it reaches it.
    /// </summary>
    private static int ncount = 0;

    /// <summary>
    /// Input page of the user-defined flow, holding the source workbook path. It is created anew by
    /// each m_LoadWizSecondPage call.
    /// </summary>
    public InputPage ObjInput1;

    /// <summary>
    /// Output page with the FileName and FileLocation boxes, read at Finish and when saving. It is
    /// static, so a new Designer replaces the one that earlier instances see.
    /// </summary>
    public static OutputPage ObjOutput1;

    /// <summary>
    /// First standard page: the report-name list and the Daily/Weekly/Monthly/Quarterly/Yearly
    /// choice read by the layout code.
    /// </summary>
    public Standardrpt1 ObjStdPage1;

    /// <summary>
    /// Second standard page: SectionsInReport is the list that gets loaded, and AvailableSections
    /// decides whether it is reloaded.
    /// </summary>
    public Standardrpt2 ObjStdPage2;

    /// <summary>
    /// Third standard page: the Tabular or Columnar choice that picks the layout.
    /// </summary>
    public Standardrpt3 ObjStdPage3;

    public Standard ObjStandard;

    /// <summary>
    /// Selects the flow. "UsingUserDefinedReport" and "UsingStandardReport" are matched exactly;
    /// any other value still builds the standard page controls but adds none of them to a wizard
    /// page.
    /// </summary>
    private string strCallType=string.Empty;

    /// <summary>
    /// English period key ("Daily", "Weekly", "Monthly", "Quarterly", "Yearly") that the layout
    /// methods compare against to pick row spans, intervals and page breaks. It keeps its last
    /// value when no period radio button is checked.
    /// </summary>
    public static string strReportType;

    /// <summary>
    /// Localized period name, used as the start of the tabular title in cell C1.
    /// </summary>
    public string strReportDisplayType=string.Empty;

    /// <summary>
    /// Format id of the selected report, kept from m_AvailableSection so that
    /// m_DefaultAvailableSectionObj can query each section with it.
    /// </summary>
    private int n_ReportFormatID=0;

    /// <summary>
    /// When true, the next columnar designer call draws the title, header and footer before writing
    /// objects and then clears it. It is set to true before the section loop, so only the first
    /// section table draws them.
    /// </summary>
    private bool bCallHeaderDesign=true;

    /// <summary>
    /// Holds the rows returned for one section at a time inside m_DefaultAvailableSectionObj.
    /// </summary>
    private DataTable SectionObjectTable=new DataTable();

    /// <summary>
    /// One DataTable per section, named after the section. m_SaveSection_And_SectionObjects fills
    /// it and m_StandardReport_Using_Wizard walks it in table order to write the report.
    /// </summary>
    public DataSet ds=new DataSet("StandardReport");

    public System.Data.Odbc.OdbcConnection conn;

    /// <summary>
    /// Cleared the first time a logo insertion throws, so that no later logo insertion on this form
    /// is tried again.
    /// </summary>
    private bool bAddPicture=true;

    private DevComponents.DotNetBar.Wizard wizard1;

    private DevComponents.DotNetBar.WizardPage wizardPage1;

    private DevComponents.DotNetBar.WizardPage wizardPage2;

    private DevComponents.DotNetBar.WizardPage wizardPage4;

    private DevComponents.DotNetBar.WizardPage wizardPage3;

    private DevComponents.DotNetBar.WizardPage wizardPage5;

    public System.Windows.Forms.RadioButton UserDefined;

    public System.Windows.Forms.RadioButton Standard;

    private System.Windows.Forms.Label label1;

    private System.Windows.Forms.Button RMSMenuHelp;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components=null;

		/// <summary>
		/// Stores the call type before the controls are built, because the Load handler and every
		/// page handler branch on it.
		/// </summary>
		public Designer(string strType)
		{
			// Required designer support
            this.strCallType = strType;

			this.InitializeComponent();

		}

	
		/// <summary>
		/// Starts the wizard on page 2 and takes page 1, the report-type chooser, out of the
		/// wizard's controls, so the constructor's call type alone decides the flow. It then builds
		/// the page contents.
		/// </summary>
		private void Designer_Load(object sender, System.EventArgs e)
		{
			this.wizard1.SelectedPage = this.wizardPage2;
			// Removed from Controls only; the page object still exists and its Next handler stays
			// wired.
			this.wizard1.Controls.Remove(wizardPage1);
            wizardPage2.BackButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
			this.wizardPage2.Select();
			// Runs after the page switch so the new user controls land on pages that are already
			// set up.
			m_LoadWizSecondPage();
		}		
        
		/// <summary>
		/// Rebuilds the second-page controls exactly as on load.
		/// </summary>
		private void wizardPage1_NextButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			m_LoadWizSecondPage();
		}

		/// <summary>
		///  To Add UserControl To Appropriate Wizard Page according to call of this designer //
		/// </summary>
		public void m_LoadWizSecondPage()
		{
            // User-defined flow: the input page goes on page 2 and the output page on page 5.
            // Pages 3 and 4 are emptied and hidden, because the page-2 Next handler jumps straight
            // to page 5.
            if (this.strCallType == "UsingUserDefinedReport")
            {
                // Pages 2 to 4 are emptied first so a repeated call does not leave the previous
                // controls beside the new ones.
                this.wizardPage2.Controls.Clear();
                this.wizardPage3.Controls.Clear();
                this.wizardPage4.Controls.Clear();
                InputPage obj1 = new InputPage();
                ObjInput1 = obj1;
                OutputPage obj2 = new OutputPage();
                ObjOutput1 = obj2;
                this.wizardPage2.Controls.Add(obj1);
                this.wizardPage5.Controls.Add(obj2);
                this.wizardPage3.Visible = false;
                this.wizardPage4.Visible = false;
            }
            else if (this.strCallType == "UsingStandardReport")
            {
                this.wizardPage2.Controls.Clear();
                this.wizardPage3.Controls.Clear();
                this.wizardPage4.Controls.Clear();
                Standardrpt1 obj2 = new Standardrpt1();
                ObjStdPage1 = obj2;
                Standardrpt2 obj3 = new Standardrpt2();
                ObjStdPage2 = obj3;
                Standardrpt3 obj4 = new Standardrpt3();
                ObjStdPage3 = obj4;
                OutputPage obj5 = new OutputPage();
                ObjOutput1 = obj5;

                this.wizardPage2.Controls.Add(obj2);
                this.wizardPage3.Controls.Add(obj3);
                this.wizardPage4.Controls.Add(obj4);
                this.wizardPage5.Controls.Add(obj5);
                m_GetReportNames();
            }
            else
            {
                /// To create user control to wizard page-2 and wizard page-3 ///
                Standardrpt1 obj2 = new Standardrpt1();
                ObjStdPage1 = obj2;
                Standardrpt2 obj3 = new Standardrpt2();
                ObjStdPage2 = obj3;
                Standardrpt3 obj4 = new Standardrpt3();
                ObjStdPage3 = obj4;
                OutputPage obj5 = new OutputPage();
                ObjOutput1 = obj5;
                m_GetReportNames();
            }
		}
		/// <summary>
		/// pass query to DBAccess and select record to show it as selected
		/// </summary>
		private void m_GetReportNames()
		{
            // Fills the report-name list from the FormatName column of the first returned table. A
            // null DataSet leaves the list as it is.
            DataSet Ds = null;
		    Ds=DBAccess.m_GetReportNames();
            if (Ds != null)
            {
                DataTable Dt = Ds.Tables[0];
                if (Ds.Tables[0].Rows.Count > 0)
                {
                    foreach (System.Data.DataRow Dr in Dt.Rows)
                    {
                        // Items are appended without clearing, which gives no duplicates only
                        // because ObjStdPage1 is a new control on each m_LoadWizSecondPage call.
                        ObjStdPage1.ReportNames.Items.Add(Dr["FormatName"].ToString());
                    }
                }
                // The first name is selected so that ReportNames.Text is not empty.
                // m_Page2Validation and m_ReportFormatTypeIdentifier both read that text.
                if (this.ObjStdPage1.ReportNames.Items.Count > 0)
                {
                    this.ObjStdPage1.ReportNames.SelectedIndex = 0;
                }
            }
		}
		
		/// <summary>
		/// To get available sections from DB and to add it to UserControlListbox //
		/// </summary>
		public void m_AvailableSection()
		{
			// Rebuilds the report's section list only while no section has been taken out of it, so
			// going back and forward keeps the user's choice. In that case the format id also
			// keeps its earlier value.
			if (ObjStdPage2.AvailableSections.Items.Count<=0)
            {
            // Reached only while AvailableSections is empty. SectionsInReport is cleared and
            // reloaded from the database on every such pass.
            string strText = "";
			ObjStdPage2.SectionsInReport.Items.Clear();
			// Must come first: the sections query is keyed by the format id of the name now shown
			// in ReportNames.
			n_ReportFormatID=m_ReportFormatTypeIdentifier(); /// To get report format id of report selected //
			DataSet ds1=new DataSet();
			// Assumes the result has at least one table; every row's Description becomes one list
			// entry.
			ds1=DBAccess.m_GetAvailableSection(n_ReportFormatID);
			int len=ds1.Tables[0].Rows.Count;
			for(int i=0;i<len;i++)
			{
			  strText=ds1.Tables[0].Rows[i]["Description"].ToString();
                    // Description is used as both key and text. m_DefaultAvailableSectionObj later
                    // reads the Text back as the section name, and that name also becomes the ds
                    // table name.
                    ObjStdPage2.SectionsInReport.Items.Add(strText,strText);
			}
			}
			}

		/// <summary>
		/// Maps the selected report name to its format id with exact, case-sensitive matches. Any
		/// other name, including an empty one, gives 0. The ids do not follow list order:
		/// "Periodical_Report" gives 4 and "Manual_Report" gives 5.
		/// </summary>
		private int m_ReportFormatTypeIdentifier()
		{
			int n_Val=0;
			string strName=ObjStdPage1.ReportNames.Text;
			switch(strName)
			{
				case "Actual_Value_Report":
						n_Val=1;
						break;
				case "Alarm_Report":
						n_Val=2;
						break;
				case "Maintenance_Report":
						n_Val=3;
						break;
				case "Manual_Report":
						n_Val=5;
						break;
				case "Periodical_Report":
						n_Val=4;
						break;
				case "po":
						n_Val=7;
						break;
			}
				return n_Val;
		}
		///<summary>
		/// To Check validation of input file from wizard page-2 while Userdefined  report //
		/// </summary>
		private bool m_InputFileNameValidation(string strinputfilename)
		{
			// Validates the user-defined source file; each failure shows a warning and returns
			// false.
			bool bValid=false;
			// Forward slashes are removed, not converted, before the checks, where they are no
			// folder separator.
			if (Path.DirectorySeparatorChar != '/')
				strinputfilename = strinputfilename.Replace("/", "");
			// The empty check happens before trimming, so "   " gets past it. It is trimmed to "",
			// File.Exists("") is false, and the user sees the file-does-not-exist warning rather
			// than the blank-path one.
			if (strinputfilename != "")
			{
				
				strinputfilename = strinputfilename.Trim();
				// Any character from Path.GetInvalidPathChars rejects the path before the file
				// system is touched.
				if (strinputfilename.IndexOfAny(Path.GetInvalidPathChars()) == -1)
				{
                    // Success needs an existing file at the trimmed path; a folder path fails
                    // here.
                    if (File.Exists(strinputfilename))
                    {
                        bValid = true;
                    }
                    else
                    {
                        MessageBox.Show(RmsMenuUtilities.GetString("IDS_FILE_DOESNOT_EXIST"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bValid = false;
                    }
				}
				else
				{
					MessageBox.Show(RmsMenuUtilities.GetString("IDS_MSG_INVALID_PATH"),RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
					bValid=false;
				}
			}
			else
			{
				MessageBox.Show(RmsMenuUtilities.GetString("IDS_FILE_PATH_NOTBLANK"),RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				bValid=false;
			}
			return bValid;
		}
		/// <summary>
		/// To fetch available sections from DB to Standard Report //
		/// </summary>
		private void wizardPage2_NextButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // User-defined flow: a valid source file jumps straight to page 5, skipping the hidden
            // pages. An invalid one cancels the page change and puts focus back on the path box.
            if (this.strCallType == "UsingUserDefinedReport")
            {
                if (m_InputFileNameValidation(this.ObjInput1.InputFile.Text))
                {
                    this.wizard1.SelectedPage = this.wizardPage5;
                }
                else
                {
                    this.ObjInput1.InputFile.Focus();
                    // Setting Cancel keeps the wizard on page 2.
                    e.Cancel = true;
                }
            }
            else
            {
                // Standard flow: with a report name present, the sections are loaded before page 3
                // shows. Otherwise focus returns to the name list.
                if (m_Page2Validation())
                    m_AvailableSection();
                else
                    this.ObjStdPage1.ReportNames.Focus();
            }
		}
		#region Method For Wizard Pages Validation
		/// <summary>
		///  To do Wizard Page-1 Validation //
		/// </summary>
		private bool m_Page2Validation()
		{
			// Passes only when the report-name box shows text, and warns otherwise.
			bool bValid=false;
			if (ObjStdPage1.ReportNames.Text!="")
				bValid=true;
			else
			{
				MessageBox.Show(RmsMenuUtilities.GetString("IDS_MSG_REPORTNAMENOT_BLANK"),RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
				bValid=false;
			}
			return bValid;
		}
		#endregion
        #region Method to Call USer Defined REportDesigner

        private void m_UserDefinedReport()
        {
            // Copies the chosen workbook: it opens the source, saves it as an .xls under the
            // output folder and name, closes it, updates the manifest, then reopens the copy and
            // leaves Excel visible for the user.
            Cursor.Current = Cursors.WaitCursor;
            Microsoft.Office.Interop.Excel.Application app = new ApplicationClass();
            RmsMenuUtilities.SetUSCulture();
            // Alerts stay off while the source is opened and saved, so Excel raises no prompts
            // during these steps.
            app.DisplayAlerts = false;
            Microsoft.Office.Interop.Excel.Workbook theWorkbook;
            
            string path="";
            // Adds a separator only when the stored folder lacks one. For example, "D:\Out\" and
            // name "R1" give "D:\Out\R1.xls".
            if(m_strFolderPath.EndsWith("\\"))
                path = m_strFolderPath +ObjOutput1.FileName.Text+".xls";
            else
                path = m_strFolderPath +"\\"+ObjOutput1.FileName.Text+".xls";
            // Each group of interop calls below is bracketed by SetUSCulture and
            // ResetTheCurrentCulture.
            RmsMenuUtilities.ResetTheCurrentCulture();
            try
            {
                RmsMenuUtilities.SetUSCulture();
                // Opened with ReadOnly false, the third argument; the remaining arguments take
                // Excel defaults through Missing.Value.
                theWorkbook = app.Workbooks.Open(ObjInput1.InputFile.Text, Missing.Value, false, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                RmsMenuUtilities.ResetTheCurrentCulture();
                // Save and reopen happen only when Excel reports an open workbook.
                if (app.Workbooks.Count > 0)
                {
                    RmsMenuUtilities.SetUSCulture();
                    // Saved in the workbook-normal format to the path built above.
                    theWorkbook.SaveAs(path, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, Missing.Value, Missing.Value, false, Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, true);
                    // Closes the workbook before the manifest update and the reopen, which read
                    // and open the saved file.
                    theWorkbook.Close(Missing.Value, ObjInput1.InputFile.Text, Missing.Value);
                    RmsMenuUtilities.ResetTheCurrentCulture();

                    // Runs on the closed copy, before it is opened again.
                    ReportType.UpdateApplicationManifest(path);
                    RmsMenuUtilities.SetUSCulture();
                    theWorkbook = app.Workbooks.Open(path, Missing.Value, false, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                   // Excel is left running and visible with alerts back on, so the user takes over
                   // the copy.
                   app.Visible = true;
                    app.DisplayAlerts = true;
                    Cursor.Current = Cursors.Default;
                    RmsMenuUtilities.ResetTheCurrentCulture();
                }

            }
            catch (System.Exception exc)
            {
                PropertyInfo o = null;
                // Read through reflection, so any exception type that has an ErrorCode property is
                // handled here.
                o = exc.GetType().GetProperty("ErrorCode");
                if (o != null)
                {
                    // One fixed error code is shown as the target path being already open; every
                    // other error opens the details dialog.
                    if (o.GetValue(exc, null).ToString() == "-2146827284")
                    {
                        MessageBox.Show(path + " already opened");
                    }
                    else
                    {
                        ErrorExceptionDetails AddErr = new ErrorExceptionDetails(exc);
                        AddErr.ShowDialog();
                    }
                }
                else
                {
                    ErrorExceptionDetails AddErr = new ErrorExceptionDetails(exc);
                    AddErr.ShowDialog();
                }
            }
            return;
        }

        #endregion

		private void RMSMenuHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this designer, attached to whichever form is active.
			DBAccess.ShowFormHelp(System.Windows.Forms.Form.ActiveForm,Defines.HELP_DESIGNER);	
		}

		private void wizard1_WizardPageChanging(object sender, DevComponents.DotNetBar.WizardCancelPageChangeEventArgs e)
		{
			// In the user-defined flow, any page change away from page 5 (such as Back) goes to
			// page 2, because pages 3 and 4 were skipped going forward and are hidden.
			if(e.OldPage==this.wizardPage5)
			{
				if(this.strCallType=="UsingUserDefinedReport")
				{
					e.NewPage=this.wizardPage2;
				}
			}
		}

		#region Method To Add Standard Sections & Section Objects to DataSet
		/// <summary>
		/// To Prepare Standard Report according to Report format selected and making necessary header for those report //
		/// </summary>
		private bool m_DefaultAvailableSectionObj()
		{
			// Loads the objects of every section still listed on page 3 into ds. It returns false
			// as soon as one section's query gives null; sections loaded before that stay in ds.
			bool bValue=true;
			DataSet ds1=new DataSet();
            // i holds the item count and j is the index. Every section still listed in
            // SectionsInReport is loaded into ds, with one DB call per section.
            for (int i = this.ObjStdPage2.SectionsInReport.Items.Count, j = 0; j < i; j++)
            {
				// The table cleared here is the one kept from the previous section, whose rows
				// were already copied into ds.
				SectionObjectTable.Clear();
				string str=ObjStdPage2.SectionsInReport.Items[j].Text;
				// Queried with the format id chosen when the sections were loaded and the
				// section's list text.
				ds1=DBAccess.GetDefaultAvailableSectionObj(n_ReportFormatID,str);
				if(ds1!=null)
				{
					SectionObjectTable=ds1.Tables[0];
						// The list text is the section name, so it also becomes the table name in
						// ds.
						m_SaveSection_And_SectionObjects(ObjStdPage2.SectionsInReport.Items[j].Text,SectionObjectTable);
				}
				else
				{
					bValue=false;
					break;
				}
			}
			return bValue;
		}
		/// <summary>
		/// To add data table to dataset //
		/// </summary>
		public void m_SaveSection_And_SectionObjects(string strSectionName,DataTable SectionObjectTable)
		{
            // Rebuilds the section's table in ds from the query rows. A table that already has
            // this name is dropped first, so saving a section twice keeps one copy.
            if (ds.Tables.Contains(strSectionName))
                ds.Tables.Remove(strSectionName);

            // Every column is a string, whatever type the source column has.
            DataTable objTable = new DataTable(strSectionName.ToString());

            System.Data.DataColumn cName = new System.Data.DataColumn("ElemName", typeof(string));
            System.Data.DataColumn cArea = new System.Data.DataColumn("AreaName", typeof(string));
            System.Data.DataColumn cSection = new System.Data.DataColumn("SecDesrc", typeof(string));
            System.Data.DataColumn cReport = new System.Data.DataColumn("ReprtDes", typeof(string));
            System.Data.DataColumn cReduction = new System.Data.DataColumn("Reduction", typeof(string));
            System.Data.DataColumn cSectionID = new System.Data.DataColumn("SectionID", typeof(string));
            System.Data.DataColumn cUnits = new System.Data.DataColumn("Unit", typeof(string));
            System.Data.DataColumn cDecimals = new System.Data.DataColumn("Decimals", typeof(string));
            // Columns are added in a different order from the one they were created in; SecDesrc
            // is first.
            objTable.Columns.Add(cSection);
            objTable.Columns.Add(cName);
            objTable.Columns.Add(cArea);
            objTable.Columns.Add(cReport);
            objTable.Columns.Add(cReduction);
            objTable.Columns.Add(cUnits);
            objTable.Columns.Add(cSectionID);
            objTable.Columns.Add(cDecimals);


            // Each source row is copied field by field with ToString, so a DBNull value becomes an
            // empty string. Every row gets SecDesrc set to the section name, not the value from
            // the query.
            for (int i = 0; i < SectionObjectTable.Rows.Count; i++)
            {

                DataRow dRow = objTable.NewRow();
                dRow["ElemName"] = SectionObjectTable.Rows[i]["ElemName"].ToString();
                dRow["SecDesrc"] = strSectionName;
                dRow["AreaName"] = SectionObjectTable.Rows[i]["AreaName"].ToString();
                dRow["ReprtDes"] = SectionObjectTable.Rows[i]["ReprtDes"].ToString();
                dRow["SectionID"] = SectionObjectTable.Rows[i]["SectionID"].ToString();
                dRow["Reduction"] = SectionObjectTable.Rows[i]["Reduction"].ToString();
                dRow["Unit"] = SectionObjectTable.Rows[i]["Unit"].ToString();
                dRow["Decimals"] = SectionObjectTable.Rows[i]["Decimals"].ToString();
                objTable.Rows.Add(dRow);
            }
            // A replaced table is removed and added back, so it moves to the end of ds.Tables;
            // that order decides where sections appear in the report.
            ds.Tables.Add(objTable);
        }
        #endregion
        #region Method For Initialising AdditionalParameters

        private Hashtable GetNonIGSS_data()
        {
            // Builds a fresh parameter table for the non-object markers, the report start and stop
            // time cells. The caller sets AddOtherType before each marker call.
            Hashtable  AdditionalParameter = new Hashtable();
            AdditionalParameter["EventName"] = "" ;
            AdditionalParameter["EventNumber"] = "";
            AdditionalParameter["AddOtherType"] = "";
            AdditionalParameter["TextInserted"] = "False" ;
		    AdditionalParameter["Dfound"] = "False";
            AdditionalParameter["Eventfound"] = "False";
            AdditionalParameter["AfterData"] = "False";
            AdditionalParameter["Text"] = "";
            AdditionalParameter["ExpressionName"] = "";
            AdditionalParameter["ExpressionTxt"] = "";
            AdditionalParameter["CellReference"] = "";
            return AdditionalParameter;
        }
        #endregion

        #region Methods To Design Process
        #region Header Design Methods

        #region Method For Document Body Header Design
        /// <summary>
        /// Formats the detail (non-preview) block that begins at n_HeadPos and draws its rules from
        /// the current nTotalPos, so both must be set for the block first. For the first Daily
        /// block (n_HeadPos 1, nTotalPos 32) it draws double bottom lines on rows 4, 8 and 32
        /// across A–I. It shades row 4, draws vertical lines from row 5 to row 35 across A–J, and
        /// writes the footer labels in A33 to A35.
        /// </summary>
        private void m_HeaderDesign(Microsoft.Office.Interop.Excel.Application app)
        {
            RmsMenuUtilities.SetUSCulture();
            // Always the first sheet of the active workbook.
            Microsoft.Office.Interop.Excel.Worksheet ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,5]).Font.Size=16;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,5]).EntireRow.Font.Bold=true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,1]).EntireRow.RowHeight=20.25;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,1]).Font.Size=9;				
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos+1,1]).EntireRow.RowHeight=12;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos+1,1]).EntireRow.Font.Bold=true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos+1,1]).EntireRow.Font.Size=9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos+2,1]).EntireRow.Font.Bold=true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos+2,1]).EntireRow.Font.Size=9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos+2,1]).EntireRow.RowHeight=12;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,1]).EntireColumn.ColumnWidth=14;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,2]).EntireColumn.ColumnWidth=14;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,3]).EntireColumn.ColumnWidth=14;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,4]).EntireColumn.ColumnWidth=14;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,5]).EntireColumn.ColumnWidth=14;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,6]).EntireColumn.ColumnWidth=14;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,7]).EntireColumn.ColumnWidth=14;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,8]).EntireColumn.ColumnWidth=14;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos,9]).EntireColumn.ColumnWidth=14;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos+3,n_Pos]).EntireRow.RowHeight=12.75;
            // Culture is reset here because each helper below brackets its own calls.
            RmsMenuUtilities.ResetTheCurrentCulture();
            SetHorizontalDoubleLines(ActiveSheet,"A"+(n_HeadPos+3),"I"+(n_HeadPos+3));
            SetHorizontalDoubleLines(ActiveSheet,"A"+(n_HeadPos+7),"I"+(n_HeadPos+7));
            SetHorizontalDoubleLines(ActiveSheet,"A"+nTotalPos,"I"+nTotalPos);
            SetInteriorColor(ActiveSheet,"A"+(n_HeadPos+3),"I"+(n_HeadPos+3));
            SetVerticalLines(ActiveSheet,"A"+(n_HeadPos+4),"J"+(nTotalPos+3));

            RmsMenuUtilities.SetUSCulture();
            // Footer labels go below the block's last data row, matching the marker rows the
            // columnar designers fill at nTotalPos+1 to nTotalPos+3.
            ActiveSheet.Cells[nTotalPos+1,1] = RmsMenuUtilities.GetString("IDS_TXT_TOTAL");
            ActiveSheet.Cells[nTotalPos+2,1] = RmsMenuUtilities.GetString("IDS_TXT_RED");
            ActiveSheet.Cells[nTotalPos+3,1] = RmsMenuUtilities.GetString("IDS_TXT_VAR");
            RmsMenuUtilities.ResetTheCurrentCulture();

        }
        #endregion

        #region Method For Preview Header Design
        /// <summary>
        /// Print-preview version of the block rules: the same rows as m_HeaderDesign but across
        /// A–F, with vertical lines to column G. Unlike m_HeaderDesign it sets no fonts or widths.
        /// </summary>
        private void m_PreviewHeaderDesign(Microsoft.Office.Interop.Excel.Application app)
        {
            Microsoft.Office.Interop.Excel.Worksheet ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];
            SetHorizontalDoubleLines(ActiveSheet,"A"+(n_HeadPos+3),"F"+(n_HeadPos+3));
            SetHorizontalDoubleLines(ActiveSheet,"A"+(n_HeadPos+7),"F"+(n_HeadPos+7));
            SetHorizontalDoubleLines(ActiveSheet,"A"+nTotalPos,"F"+nTotalPos);					
            SetInteriorColor(ActiveSheet,"A"+(n_HeadPos+3),"F"+(n_HeadPos+3))	;				
            SetVerticalLines(ActiveSheet,"A"+(n_HeadPos+4),"G"+(nTotalPos+3));						
        }
        #endregion

        #region Method For Preview Footer Design
        /// <summary>
        /// Writes and styles the three footer labels for the current preview block in column A at
        /// nTotalPos+1 to nTotalPos+3. It then puts a double line under the last of them across
        /// A–F.
        /// </summary>
        private void m_PreviewFooterDesign(Microsoft.Office.Interop.Excel.Application app)
        {
            Microsoft.Office.Interop.Excel.Worksheet  ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];
            RmsMenuUtilities.SetUSCulture();
            ActiveSheet.Cells[nTotalPos+1,1] = RmsMenuUtilities.GetString("IDS_TXT_TOTAL");
            ActiveSheet.Cells[nTotalPos+2,1] = RmsMenuUtilities.GetString("IDS_TXT_RED");
            ActiveSheet.Cells[nTotalPos+3,1] = RmsMenuUtilities.GetString("IDS_TXT_VAR");
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos+1),1]).EntireRow.Font.Name = "Times New Roman";
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos+2),1]).EntireRow.Font.Name = "Times New Roman";
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos+3),1]).EntireRow.Font.Name = "Times New Roman";
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos+1),1]).Font.Italic=true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos+2),1]).Font.Italic = true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos+3),1]).Font.Italic=true;

            ((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range("A"+(nTotalPos+1),"A"+(nTotalPos+1)).HorizontalAlignment  = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            ((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range("A"+(nTotalPos+2),"A"+(nTotalPos+2)).HorizontalAlignment  = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            ((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range("A"+(nTotalPos+3),"A"+(nTotalPos+3)).HorizontalAlignment  = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
            RmsMenuUtilities.ResetTheCurrentCulture();
            SetHorizontalDoubleLines(ActiveSheet,"A"+(nTotalPos+3),"F"+(nTotalPos+3));
        }
        #endregion

        #region Method For Title Design
        private void m_TitleDesign(Microsoft.Office.Interop.Excel.Application app)
        {
            RmsMenuUtilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Worksheet  ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];
            // strReportType must already be set; the title is its English key followed by the
            // localized word for report.
            ActiveSheet.Cells[n_HeadPos,5] = strReportType+RmsMenuUtilities.GetString("IDS_TXT_REPORT");		
            ActiveSheet.Cells[n_HeadPos+2,1] = RmsMenuUtilities.GetString("IDS_TXT_PERIOD")+":";


            //////////Addition of XMl Markers to Title Design ////////////

            Hashtable  AdditionalParameter = GetNonIGSS_data();

            int markerrow = n_HeadPos+2;
            int markercol = 2;
            // The cell gets "0" before the marker is attached to it.
            ActiveSheet.Cells[markerrow,markercol] = "0";
            // The same parameter table serves both markers; only AddOtherType changes between the
            // calls.
            AdditionalParameter ["AddOtherType"] = "Report start time"  ;
           Microsoft.Office.Interop.Excel.Range itemfunction = (Microsoft.Office.Interop.Excel.Range )ActiveSheet.Cells[markerrow,markercol];

           // Culture is reset before each marker call and set again for the next cell write.
           RmsMenuUtilities.ResetTheCurrentCulture();
           ActionsPane1.m_Non_IGSS_Xml_Marker(app,true, AdditionalParameter,itemfunction,"");

            markercol++; RmsMenuUtilities.SetUSCulture();
            ActiveSheet.Cells[markerrow,markercol] = "0";
           itemfunction =(Microsoft.Office.Interop.Excel.Range ) ActiveSheet.Cells[markerrow,markercol]  ;
            AdditionalParameter ["AddOtherType"] = "Report stop time";

            RmsMenuUtilities.ResetTheCurrentCulture();
            ActionsPane1.m_Non_IGSS_Xml_Marker(app,true, AdditionalParameter,itemfunction,"");


                RmsMenuUtilities.SetUSCulture();
                ActiveSheet.Cells[n_HeadPos,1] = RmsMenuUtilities.m_getCompanyNameFromRegistry();
                ActiveSheet.Cells[n_HeadPos+1,1] = RmsMenuUtilities.m_getVersionNameFromRegistry();
                string start="A",end="I";
                

                // nTotalPos+3 is the last footer row, so this border closes the block's footer
                // from above.
                Microsoft.Office.Interop.Excel.Range oRng1 = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(start+(nTotalPos+3), end+(nTotalPos+3));
                oRng1.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeTop].LineStyle=Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            RmsMenuUtilities.ResetTheCurrentCulture();
		}

		#endregion

		#region Method For GetTopSize only for standard report
        /// <summary>
        /// Adds a fixed amount for the current report type to the static nSize and returns the new
        /// total, so each call gives a larger offset. For Daily the first call returns 467 and the
        /// second 934. Quarterly adds 1346 and then 1, so 1347 per call. An unknown type leaves
        /// nSize and the result unchanged.
        /// </summary>
        private int GetTopSize()
        {
            if (strReportType == "Daily")
            {
                nSize = nSize + 467;
            }
            else if (strReportType == "Weekly")
            {
                nSize = nSize + 250;
            }
            else if (strReportType == "Monthly")
            {
                nSize = nSize + 556;
            }
            else if (strReportType == "Quarterly")
            {
                nSize = nSize + 1346;
                nSize = nSize + 1;
            }
            else if (strReportType == "Yearly")
            {
                nSize = nSize + 314;
            }
            return nSize;
            
        }
        #endregion

        #region Method To SelLogo for Document Body

        /// <summary>
        /// Puts the logo on the current detail block when logos are still enabled. The lowercased
        /// path must be non-empty, exist and contain one of the listed extensions anywhere in it.
        /// </summary>
        private void SelLogoForDetailReport(Microsoft.Office.Interop.Excel.Application app)
		{				
			if(this.bAddPicture==true)
			{
				try
				{
					RmsMenuUtilities.SetUSCulture();
					string strPath=RmsMenuUtilities.m_getLogoPathFromRegistry();
					strPath=strPath.ToLower();
					if(strPath!="" && File.Exists(strPath))
					{
						if(strPath.Contains(".jpg") || strPath.Contains(".jpeg") || strPath.Contains(".bmp") || strPath.Contains(".gif"))
						{
							Microsoft.Office.Interop.Excel.Worksheet worksheet=(Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];

							// The first block (n_HeadPos 1) gets the logo at the top of the sheet.
							// Later blocks use the growing GetTopSize offset as the top in points,
							// with the same left position and 35×35 size.
							if(n_HeadPos==1)
							{
								worksheet.Shapes.AddPicture(strPath,Microsoft.Office.Core.MsoTriState.msoTrue,Microsoft.Office.Core.MsoTriState.msoTrue,618,0,35,35);
							}
							else
							{
								worksheet.Shapes.AddPicture(strPath,Microsoft.Office.Core.MsoTriState.msoTrue,Microsoft.Office.Core.MsoTriState.msoTrue,618,GetTopSize(),35,35);
							}
						}
					}
					
					RmsMenuUtilities.ResetTheCurrentCulture();
				}
				catch(System.Exception Exc)
				{
					// After any failure logos are off for the rest of this form's life, so the
					// error dialog appears once rather than once per block.
					bAddPicture=false;
					ErrorExceptionDetails AddErr = new ErrorExceptionDetails(Exc);
					AddErr.ShowDialog();
				}
			}
		}

		#endregion

		#region Method For Title Design for Preview
        /// <summary>
        /// Formats the first print-preview block and writes its title area. The row ranges per
        /// report type are fixed addresses for a block starting at row 5: Daily formats data rows
        /// 9–32 (24 rows), Weekly 9–15, Yearly 9–20, Monthly 9–39 and Quarterly 9–99. Row heights
        /// run three rows past each range so that the footer rows are covered.
        /// </summary>
        private void m_PreviewTitleDesign(Microsoft.Office.Interop.Excel.Application app)
        {
            Microsoft.Office.Interop.Excel.Worksheet ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];
            SetTitleRowHeight(ActiveSheet,"A5" ,"F8");
            if (strReportType == "Daily")
            {
               
                // A6 is the cell where m_ReportType_DateTimeObject_Setter writes the time-slot
                // label in preview mode (row 9 minus 3).
                SetFontStyleAndSizeforDateTimeColumn(ActiveSheet,"A6", "A6");
                SetDateTimeColumnAlignment(ActiveSheet, "A9", "A32");
                SetRowHeight(ActiveSheet, "A9", "F35");
            }
            else if (strReportType == "Weekly")
            {
                SetFontStyleAndSizeforDateTimeColumn(ActiveSheet,"A6", "A6");
                SetDateTimeColumnAlignment(ActiveSheet, "A9", "A15");
                SetRowHeight(ActiveSheet, "A9", "F18");
            }
            else if (strReportType == "Yearly")
            {
                SetFontStyleAndSizeforDateTimeColumn(ActiveSheet,"A6", "A6");
                SetDateTimeColumnAlignment(ActiveSheet, "A9", "A20");
                SetRowHeight(ActiveSheet, "A9", "F24");
                 
            }
            else if (strReportType == "Monthly")
            {
                SetFontStyleAndSizeforDateTimeColumn(ActiveSheet,"A6", "A6");
                SetDateTimeColumnAlignment(ActiveSheet, "A9", "A39");
                SetRowHeight(ActiveSheet, "A9", "F43");
                
            }
            else if (strReportType == "Quarterly")
            {
                SetFontStyleAndSizeforDateTimeColumn(ActiveSheet,"A6", "A6");
                SetDateTimeColumnAlignment(ActiveSheet, "A9", "A99");
                SetRowHeight(ActiveSheet, "A9", "F105");
                 
            }
            RmsMenuUtilities.SetUSCulture();
            // The preview title uses the literal " Report" after the English key, not the
            // localized word used in m_TitleDesign.
            ActiveSheet.Cells[n_HeadPos, 5] = strReportType + " Report";
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 5]).Font.Size = 18;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 5]).EntireRow.Font.Bold = true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 5]).Font.Italic = true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 1]).EntireRow.RowHeight = 20.25;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 1]).EntireRow.Font.Name = "Times New Roman";
            ActiveSheet.Cells[n_HeadPos, 1] = RmsMenuUtilities.m_getCompanyNameFromRegistry();
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 1]).Font.Size = 12;
            ActiveSheet.Cells[n_HeadPos + 1, 1] = RmsMenuUtilities.m_getVersionNameFromRegistry();
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 1, 1]).EntireRow.RowHeight = 12;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 1, 1]).EntireRow.Font.Bold = true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 1, 1]).EntireRow.Font.Size = 12;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 1, 1]).EntireRow.Font.Name = "Times New Roman";
            ActiveSheet.Cells[n_HeadPos + 2, 1] = RmsMenuUtilities.GetString("IDS_TXT_PERIOD");
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 2, 1]).EntireRow.Font.Name = "Times New Roman";
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 2, 1]).Font.Italic = true;

            /////// Addition Of XMl Marker to Title Preview ///////


            Hashtable AdditionalParameter = GetNonIGSS_data();

            int markerrow = n_HeadPos + 2;
            int markercol = 2;
            // The same start and stop time markers as in m_TitleDesign, at B and C of the period
            // row.
            ActiveSheet.Cells[markerrow, markercol] = "0";
            AdditionalParameter["AddOtherType"] = "Report start time";
            Microsoft.Office.Interop.Excel.Range itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[markerrow, markercol];
            RmsMenuUtilities.ResetTheCurrentCulture();
            ActionsPane1.m_Non_IGSS_Xml_Marker(app, true, AdditionalParameter, itemfunction, "");

            markercol++;
            RmsMenuUtilities.SetUSCulture();
            ActiveSheet.Cells[markerrow, markercol] = "0"; 
            AdditionalParameter["AddOtherType"] = "Report stop time";

            RmsMenuUtilities.ResetTheCurrentCulture();
            itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[markerrow, markercol];
            ActionsPane1.m_Non_IGSS_Xml_Marker(app, true, AdditionalParameter, itemfunction, "");

            /////////// End of Xml Marker Addition /////////
            RmsMenuUtilities.SetUSCulture();
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 2, 1]).Font.Bold = true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 2, 1]).EntireRow.Font.Size = 11;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 2, 1]).EntireRow.RowHeight = 12;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 1]).EntireColumn.ColumnWidth = 7;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 2]).EntireColumn.ColumnWidth = 16;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 3]).EntireColumn.ColumnWidth = 16;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 4]).EntireColumn.ColumnWidth = 16;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 5]).EntireColumn.ColumnWidth = 16;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 6]).EntireColumn.ColumnWidth = 16;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos, 7]).EntireColumn.ColumnWidth = 1.3;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 3, n_Pos]).EntireRow.RowHeight = 12.75;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_HeadPos + 3, n_Pos]).EntireRow.Font.Bold = true;

            ///////////// To Get Logo Path from Registry ///////////

            string strPath = RmsMenuUtilities.m_getLogoPathFromRegistry();
            // Lowercased so that the extension checks below ignore case.
            strPath = strPath.ToLower();
            RmsMenuUtilities.ResetTheCurrentCulture();
            if (this.bAddPicture == true)
            {
                RmsMenuUtilities.SetUSCulture();
                try
                {
                    if (strPath != "" && File.Exists(strPath))
                    {
                        if (strPath.Contains(".jpg") || strPath.Contains(".jpeg") || strPath.Contains(".bmp") || strPath.Contains(".gif"))
                        {
                            // A smaller logo at a fixed position near the top of the sheet, placed
                            // on every call of this method.
                            ActiveSheet.Shapes.AddPicture(strPath, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoTrue, 442, 3, 33, 35);
                        }

                    }
                }
                catch (System.Exception Exc)
                {
                    this.bAddPicture = false;
                    ErrorExceptionDetails AddErr = new ErrorExceptionDetails(Exc);
                    AddErr.ShowDialog();
                }
                RmsMenuUtilities.ResetTheCurrentCulture();
            }
        }
        #endregion
        
       
		#region Method to Set Header in Excel
        /// <summary>
        /// Draws inside vertical lines only, between the columns of the range; the outer edges are
        /// not touched.
        /// </summary>
        private void SetVerticalLines(Microsoft.Office.Interop.Excel.Worksheet ActiveSheet,string strStart, string strEnd)
        {
            RmsMenuUtilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Range oRng1= (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(strStart,strEnd);
            oRng1.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlInsideVertical].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
            RmsMenuUtilities.ResetTheCurrentCulture();
        }

        /// <summary>
        /// Draws a double line along the bottom edge of the range.
        /// </summary>
        private void SetHorizontalDoubleLines( Microsoft.Office.Interop.Excel.Worksheet  ActiveSheet,string strStart, string strEnd)
        {
            RmsMenuUtilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Range oRng2= (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(strStart,strEnd);
            oRng2.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble;
            RmsMenuUtilities.ResetTheCurrentCulture();
		}
        /// <summary>
        /// Shades the range and also sets the row height, a small bold italic font, and bold on
        /// each whole row it touches.
        /// </summary>
        private void SetInteriorColor(Microsoft.Office.Interop.Excel.Worksheet  ActiveSheet, string strStart, string strEnd)
        {
            RmsMenuUtilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Range oRng = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(strStart,strEnd);
            oRng.Interior.ColorIndex = 37;
            oRng.RowHeight = 14;
            oRng.Font.Size = 8;
            oRng.EntireRow.Font.Bold = true;
            oRng.Font.FontStyle = "Italic";
            RmsMenuUtilities.ResetTheCurrentCulture();
            
		}		
     
        /// <summary>
        /// Centres the time-slot values in column A.
        /// </summary>
        private void SetDateTimeColumnAlignment(Microsoft.Office.Interop.Excel.Worksheet  ActiveSheet, string strStart, string strEnd)
        {
            RmsMenuUtilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Range oRng = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(strStart,strEnd);
            oRng.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            RmsMenuUtilities.ResetTheCurrentCulture();
		}
		
        /// <summary>
        /// Bold italic size-8 font for the time-slot label cell.
        /// </summary>
        private void SetFontStyleAndSizeforDateTimeColumn(Microsoft.Office.Interop.Excel.Worksheet  ActiveSheet,string strStart,string strEnd)
        {
            RmsMenuUtilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Range oRng = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(strStart,strEnd);
            oRng.Font.Bold = true;
            oRng.Font.FontStyle = "Italic";
            oRng.Font.Size = 8;
            RmsMenuUtilities.ResetTheCurrentCulture();
        
		}		
		
		/// <summary>
		/// Sets the compact row height and font for the data and footer rows of a block.
		/// </summary>
		private void SetRowHeight(Microsoft.Office.Interop.Excel.Worksheet ActiveSheet, string strStart,string strEnd)
		{
			RmsMenuUtilities.SetUSCulture();
			Microsoft.Office.Interop.Excel.Range oRng = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(strStart,strEnd); 
			oRng.EntireRow.RowHeight = 10; 
			oRng.EntireRow.Font.Size = 7.5;
           RmsMenuUtilities.ResetTheCurrentCulture();
	    }

        /// <summary>
        /// Sets the slightly taller row height for the title rows of a block.
        /// </summary>
        private void SetTitleRowHeight(Microsoft.Office.Interop.Excel.Worksheet ActiveSheet, string strStart, string strEnd)
		{			
			RmsMenuUtilities.SetUSCulture();
			Microsoft.Office.Interop.Excel.Range oRng = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(strStart,strEnd); 
			oRng.EntireRow.RowHeight = 12; 
			oRng.EntireRow.Font.Size = 7.5;
           RmsMenuUtilities.ResetTheCurrentCulture();
		}
        

		/// <summary>
		/// Sets the number format for 0, 1 or 2 decimals. Any other value leaves the range's format
		/// as it is.
		/// </summary>
		private void SetDecimalPrecision(Microsoft.Office.Interop.Excel.Worksheet  ActiveSheet, string strStart, string strEnd, string strDecimalplace)
        {
            RmsMenuUtilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Range oRng = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(strStart,strEnd);
            if (strDecimalplace == "0")
                oRng.NumberFormat = "0";
            else if (strDecimalplace == "1")
                oRng.NumberFormat = "0.0";
            else if (strDecimalplace == "2")
                oRng.NumberFormat = "0.00";

            RmsMenuUtilities.ResetTheCurrentCulture();
		}
		
        /// <summary>
        /// Applies the object's decimal format to the column just written. Col is the already
        /// advanced n_Pos, so the letter is one to the left: Col 3 gives B. The range starts at
        /// Row+4, the block's first data row, and ends at the last footer row. For example, Daily
        /// with Row 5 and Col 3 gives B9 to B35, which is 9+23 data rows plus 3 footer rows.
        /// </summary>
        private void GetStartEndPos(Microsoft.Office.Interop.Excel.Worksheet ActiveSheet, int Row, int Col, string strDecimalplace)
        {
            int tRow = Row + 4;
            string strStartcol = "";
            string strStart = "";
            string strEnd = "";
            if (Col == 3)
            {
                strStartcol = "B";

            }
            else if (Col == 4)
            {
                strStartcol = "C";
            }
            else if (Col == 5)
            {
                strStartcol = "D";
            }
            else if (Col == 6)
            {
                strStartcol = "E";
            }
            else if (Col == 7)
            {
                strStartcol = "F";
            }
            else if (Col == 8)
            {
                strStartcol = "G";
            }
            else if (Col == 9)
            {
                strStartcol = "H";
            }
            else if (Col == 10)
            {
                strStartcol = "I";
            }
            strStart = strStartcol + tRow;

            // These per-type steps equal the spans used to set nTotalPos from n_xmlObjPos, so tRow
            // ends on nTotalPos.
            if (strReportType == "Daily")
            {
                tRow = tRow + 23;
            }
            else if (strReportType == "Weekly")
            {
                tRow = tRow + 6;
            }
            else if (strReportType == "Monthly")
            {
                tRow = tRow + 30;
            }
            else if (strReportType == "Quarterly")
            {
                tRow = tRow + 92;
            }
            else if (strReportType == "Yearly")
            {
                tRow = tRow + 11;
            }
            // The +3 takes in the three footer rows.
            strEnd = strStartcol + (tRow + 3);
            SetDecimalPrecision(ActiveSheet, strStart, strEnd, strDecimalplace);
		}
		
		#endregion
		#region StandardReport Design In Terms Of Data Form Of Report Format
        
        #region Method for Tabular Standard Report

        /// <summary>
        /// Writes one section as rows: a shaded heading row at n_Length, then one row per object
        /// below it. The object row holds description, element name, reduction and unit in A–D,
        /// plus four markers in E–H. Returns false only when the section has no rows. The caller
        /// moves n_Length down by the row count plus one.
        /// </summary>
        public bool m_TabularStandardSheetDesigner(Microsoft.Office.Interop.Excel.Application app, DataRow[] drObjDetails, int n_Length, bool bPreview)
        {
            bool bValue = true;
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];
           
                string strCompare = "";
                int nLoopPos = 0;
                int Length = n_Length;
                string[] grid_data = new string[8];
                Hashtable AdditionalParameter = new Hashtable();
                // Column H is the last tabular column, matching the headers written in row 4 by
                // m_TabularStdRprtText.
                string start = "A", end = "H";

                if(drObjDetails.Length>0)
                {
                    RmsMenuUtilities.SetUSCulture();
                    ActiveSheet.Cells[Length,1] = drObjDetails[0]["SecDesrc"].ToString();
                    Microsoft.Office.Interop.Excel.Range oRng2 = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(start+Length,end+Length);

                    oRng2.Interior.ColorIndex =37;
                    // Preview mode gives the heading a taller row and a larger italic serif font.
                    if(bPreview==false)
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length,1]).EntireRow.RowHeight=12;
                    else
                    {
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length,1]).EntireRow.RowHeight=17;
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length,1]).Font.FontStyle ="Italic";
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length,1]).Font.Name="Times New Roman";
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length,1]).Font.Size=11;
                    }
                    RmsMenuUtilities.ResetTheCurrentCulture();
                    DataSet m_DataSet = null;
                    // Element types are looked up in this data for each object. When it is null,
                    // only the heading row is written.
                    m_DataSet = DBAccess.m_GetHDM_Data();

                    // Derived from the period choice, so it is the same for every object in the
                    // section.
                    string strTableName = GetTableName();
                    if (m_DataSet != null)
                    {

                        for (int i = 0; i < drObjDetails.Length; i++)
                        {
                            RmsMenuUtilities.SetUSCulture();
                            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length + 1, 1]).EntireRow.RowHeight = 12;
                            RmsMenuUtilities.ResetTheCurrentCulture();
                            // For tables built by m_SaveSection_And_SectionObjects every row
                            // carries the same SecDesrc, so the first branch is taken. The second
                            // branch starts a new heading inside the loop when the name changes.
                            strCompare = drObjDetails[nLoopPos]["SecDesrc"].ToString();
                            
                            if (strCompare == drObjDetails[i]["SecDesrc"].ToString())
                            {
                                RmsMenuUtilities.SetUSCulture();
                                // The object fills the row right under the current one.
                                ActiveSheet.Cells[Length+1, 1] = drObjDetails[i]["ReprtDes"].ToString();
                                ActiveSheet.Cells[Length+1, 3] = m_ReductionFinder(drObjDetails[i]["Reduction"].ToString());
                                ActiveSheet.Cells[Length+1, 4] = drObjDetails[i]["Unit"].ToString();
                                ActiveSheet.Cells[Length+1, 2] = drObjDetails[i]["ElemName"].ToString();

                                
                                RmsMenuUtilities.ResetTheCurrentCulture();
                                // Runs before the marker loop: it refills grid_data and resets
                                // every parameter, including Reduction1, for this object.
                                m_xmlMaker(app,drObjDetails,grid_data,AdditionalParameter,i,strTableName,m_DataSet); 
                                 // Columns E to H get, in order, Count, Sum, the object's own
                                 // reduction and Var. These match the count, total, reduced and
                                 // variance headers in row 4.
                                 for (int j = 1; j <= 4; j++)
                                 {
                                     Microsoft.Office.Interop.Excel.Range itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length+1, j + 4];
                                     if (j == 3)
                                     {
                                         AdditionalParameter["Reduction1"] = m_ReductionFinder(drObjDetails[i]["Reduction"].ToString());
                                     }
                                     else
                                     {
                                         m_ReductionMethod_CellPos_Changer(AdditionalParameter, j);
                                     }
                                     ActionsPane1.m_ObjxmlMaker(grid_data, AdditionalParameter, true, itemfunction, app);
                                 }
                                if (bPreview == true)
                                {
                                    RmsMenuUtilities.SetUSCulture();
                                    ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length+1, 1]).EntireRow.Font.Size=8;
                                    ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length + 1, 3]).EntireRow.Font.Size = 8;
                                    ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length + 1, 4]).EntireRow.Font.Size = 8;
                                    ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length + 1, 2]).EntireRow.Font.Size = 8;
                                    RmsMenuUtilities.ResetTheCurrentCulture();
                                }
                            }
                            else
                            {
                                RmsMenuUtilities.SetUSCulture();
                                
                                // A changed section name takes its own row, and the object goes
                                // one row lower. Length then moves one extra row to keep the rows
                                // lined up.
                                ActiveSheet.Cells[Length+1, 1] =drObjDetails[i]["SecDesrc"].ToString();
                                ActiveSheet.Cells[Length+2, 1] = drObjDetails[i]["ReprtDes"].ToString(); 	 
                                ActiveSheet.Cells[Length+2, 3] = m_ReductionFinder(drObjDetails[i]["Reduction"].ToString());
                                ActiveSheet.Cells[Length+2, 4] = drObjDetails[i]["Unit"].ToString();
                                ActiveSheet.Cells[Length+2, 2] = drObjDetails[i]["ElemName"].ToString();
                                m_xmlMaker(app,drObjDetails,grid_data,AdditionalParameter,i,strTableName,m_DataSet);
                                RmsMenuUtilities.ResetTheCurrentCulture();
                                for ( int j = 1 ; j <= 4 ; j++ )
                                {
                                    Microsoft.Office.Interop.Excel.Range itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length+2, j +4];
                                    if ( j == 3 ) 
                                    {
                                        AdditionalParameter["Reduction1"] = m_ReductionFinder(drObjDetails[i]["Reduction"].ToString());
                                    }
                                    else 
                                    {
                                        m_ReductionMethod_CellPos_Changer ( AdditionalParameter, j ) ;
                                    }
                                    ActionsPane1.m_ObjxmlMaker(grid_data,AdditionalParameter,true,itemfunction,app) ;
                                }
                                if (bPreview == true)
                                {
                                    RmsMenuUtilities.SetUSCulture();
                                    ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length+1, 1]).EntireRow.Font.Size=8;
                                    ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length+2, 1]).EntireRow.Font.Size=8;
                                    ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length + 2, 3]).EntireRow.Font.Size = 8;
                                    ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length + 2, 4]).EntireRow.Font.Size = 8;
                                    ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[Length + 2, 2]).EntireRow.Font.Size = 8;
                                    RmsMenuUtilities.ResetTheCurrentCulture();
                                }
                                // Later rows are compared against the section that starts here.
                                nLoopPos = i + 1;
                                Length = Length + 1;
                            }
                            SetDecimalPrecision(ActiveSheet,"A"+(Length+1),"I"+(Length+1),drObjDetails[i]["Decimals"].ToString());
                            Length = Length + 1;
                        }
                        RmsMenuUtilities.SetUSCulture();
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,5]).EntireColumn.NumberFormat ="0";
                        RmsMenuUtilities.ResetTheCurrentCulture();
                    }
                }
                else
                {
                    bValue=false;
                }

            }
            catch(System.Exception exc)
            {
                ErrorExceptionDetails AddErr = new ErrorExceptionDetails(exc);
                AddErr.ShowDialog();
            }
            return bValue;
        }
        #endregion

        #region Method for Cell Position Changer
        /// <summary>
        /// Sets the marker reduction for tabular columns 1, 2 and 4 (Count, Sum, Var). Column 3 is
        /// left for the caller, which puts in the object's own reduction; other values change
        /// nothing.
        /// </summary>
        private void m_ReductionMethod_CellPos_Changer(Hashtable AdditionalParameter ,int nIndex)
        {
            int nSwitchCase=nIndex;
            switch(nSwitchCase)
            {
                case 1:
                    AdditionalParameter["Reduction1"]="Count";
                    break;
                case 2:
                    AdditionalParameter["Reduction1"]="Sum";
                    break;
                case 3:
                    break;
                case 4:
                    AdditionalParameter["Reduction1"]="Var";
                    break;
            }
        
            return;
        }
        #endregion

        #region Methods For grid_data and Additional Parameters Calls
        /// <summary>
        /// Loads one object's values into grid_data (slots 0–5; 6 and 7 are not written) and resets
        /// every marker parameter to its default. Each object therefore starts from the same state
        /// even though the caller reuses the Hashtable. Callers then override the interval and
        /// reduction keys.
        /// </summary>
        private void m_xmlMaker(Microsoft.Office.Interop.Excel.Application app,DataRow[] drObjDetails,string[] grid_data,Hashtable AdditionalParameter,int n_indx,string strTableName,DataSet dataSet)
        {
            // Application.Sheets gives the sheets of the active workbook, so this is the same
            // first sheet the callers write to; only its name is used.
            Microsoft.Office.Interop.Excel.Worksheet ActiveSheet =(Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Application)app).Sheets[1];
            grid_data[0]= drObjDetails[n_indx]["ElemName"].ToString();
            grid_data[1]= drObjDetails[n_indx]["ReprtDes"].ToString();
            grid_data[2]= drObjDetails[n_indx]["AreaName"].ToString();
            grid_data[4]= this.m_ReductionFinder(drObjDetails[n_indx]["Reduction"].ToString());
            grid_data[5]= drObjDetails[n_indx]["Unit"].ToString();

            AdditionalParameter["EventName"]="" ;
            AdditionalParameter["DataSource"]="GenHDM data";
            AdditionalParameter["Intervals"]="all";
            AdditionalParameter["Reduction1"]="" ;
            AdditionalParameter["Condition"]=""  ;
            AdditionalParameter["AdditionalRed"]="" ;
            AdditionalParameter["TimeStamps"]="false" ;
            AdditionalParameter["LimitOutput"]="false";
            // The table name from GetTableName: Hour, Day or Month.
            AdditionalParameter["GenHDM"]=strTableName;
            AdditionalParameter["TextInserted"]="false" ;
            AdditionalParameter["Dfound"]="false";
            AdditionalParameter["Eventfound"]="false";
            AdditionalParameter["AfterData"]="false";
            AdditionalParameter["Text"]="";
            AdditionalParameter["SkipCell"]="true";
            AdditionalParameter["LeaveCell"]="false";
            AdditionalParameter["ValueCount"]="";
            AdditionalParameter["SheetName"]=ActiveSheet.Name;
            AdditionalParameter["Direction"]="Top to bottom";
            AdditionalParameter["ValuesDir"]="";
            AdditionalParameter["CellCount"]="";
            AdditionalParameter["EventNumber"]="";
            AdditionalParameter["IntervalValue"]= "0";
            AdditionalParameter["InputReduction"]=drObjDetails[n_indx]["Reduction"].ToString();
            AdditionalParameter["AreaName"]=drObjDetails[n_indx]["AreaName"].ToString();

            string strType = "";
            int nType = 256;
            if (dataSet != null)
            {
                // Single quotes in names are doubled so that a name such as O'Neil cannot break
                // the filter expression.
                string selString = "ENAME='" + drObjDetails[n_indx]["ElemName"].ToString().Replace("'", "''") + "' and AREA='" + drObjDetails[n_indx]["AreaName"].ToString().Replace("'", "''") + "' ";
                DataRow[] drObjData = dataSet.Tables[0].Select(selString);
                if ((drObjData != null)&&(drObjData.Length>0))
                {
                    // The element type comes from the first row matching both name and area. With
                    // no match it stays 256, which gives "Digital".
                    nType = Convert.ToInt32(drObjData[0]["ETYPE"]);
                }
                // With a null data set the type stays empty rather than defaulting to "Digital".
                strType = GetETypeString(nType);
            }
            AdditionalParameter["Type"]= strType;
            grid_data[3]= strType;
            AdditionalParameter["Index"]="0";
           
        }

        /// <summary>
        /// Maps the numeric element type to its name; any value other than 256, 512, 1024 or 2048
        /// gives an empty string.
        /// </summary>
        private string GetETypeString(int nType)
        {
            string strType = "";
            switch (nType)
            {
                case 256:
                    strType = "Digital";
                    break;
                case 512:
                    strType = "Analogue";
                    break;
                case 1024:
                    strType = "Counter";
                    break;
                case 2048:
                    strType = "Table";
                    break;
                default:
                    strType = "";
                    break;
            }
            return strType;
        }

        #endregion

        #region Method for Reduction Value Corresponding to Reduction No
        /// <summary>
        /// Turns a reduction code from "1" to "16" into its localized name. "12", and any other
        /// text, gives an empty string, so that cell or parameter stays blank.
        /// </summary>
        private string m_ReductionFinder(string strReductionNumber)
        {
            string strReductionVal="";
            switch(strReductionNumber)
            {
                
                case "1":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_AVG");
                    break;
                case "2":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_MIN");
                    break;
                case "3":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_MAX");
                    break;
                case "4":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_SUM");
                    break;
                case "5":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_LASTVALUE");
                    break;
                case "6":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_CHANGE");
                    break;
                case "7":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_DIFF");
                    break;
                case "8":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_COUNT");
                    break;
                case "9":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_STDEV");
                    break;
                case "10":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_VAR");
                    break;
                case "11":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_FIRSTVALUE");
                    break;
                case "13":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_VALUE");
                    break;
                case "14":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_FLOATING_AVG");
                    break;
                case "15":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_PERIODS") ;
                    break;
                case "16":
                    strReductionVal=RmsMenuUtilities.GetString("IDS_TXT_TEXTSTRING");
                    break;

            }
            return strReductionVal;
        }
        #endregion

        #region Method for Columnar Standard Sheet


        /// <summary>
        /// To Write Data in Designed Report Header and To make all necessary calls //
        /// </summary>
        private void m_ColumnarStandardSheetDesigner(Microsoft.Office.Interop.Excel.Application app,DataRow[] drObjDetails,bool bPrint)
	    {
            // Print-preview columnar layout: each object takes one column from B to F under a
            // block's time rows. Element name, area and reduction go in the block's first three
            // rows, one average marker at the first data row, and three footer markers. When the
            // columns are used up the next object starts a new block lower on the sheet.
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];
                string[] grid_data = new string[8];
                Hashtable AdditionalParameter = new Hashtable();
                // The title, header and footer are drawn only for the first section table; later
                // tables carry on in the same block.
                if (bCallHeaderDesign == true)
                {
                    this.m_PreviewTitleDesign(app);
                    this.m_PreviewHeaderDesign(app);
                    this.m_PreviewFooterDesign(app);
                    bCallHeaderDesign = false;
                }
                DataSet m_DataSet = null;
                m_DataSet = DBAccess.m_GetHDM_Data();
                if (m_DataSet != null)
                {
                    for (int i = 0; i < drObjDetails.Length; i++)
                    {

                        // Column 7 means B–F are full. For Daily, n_Row moves from 5 to 37 (36
                        // rows down, then 4 back). That gives n_xmlObjPos 41, n_HeadPos 33 and
                        // nTotalPos 64.
                        if (n_Pos == 7)
                        {
                            n_Pos = 2;
                            // New blocks redraw the header and footer below but not the title.
                            bCallHeaderDesign = false;
                            switch (strReportType)
                            {
                                case "Daily":
                                    n_Row = n_Row + 36;
                                    ncount = ncount + 1;
                                    n_Row = n_Row - 4;
                                    // The page break is added before nTotalPos is moved on, so it
                                    // falls four rows after the previous block's last data row.
                                    // Daily breaks on every second block.
                                    if (ncount == 2)
                                    {
                                        RmsMenuUtilities.SetUSCulture();
                                        ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[nTotalPos + 4, 1]);
                                        RmsMenuUtilities.ResetTheCurrentCulture();
                                    }
                                    n_xmlObjPos = n_Row + 4;
                                    n_HeadPos = n_Row - 4;
                                    nTotalPos = n_xmlObjPos + 23;
                                    SetDateTimeColumnAlignment(ActiveSheet, "A" + n_xmlObjPos, "A" + nTotalPos);
                                    SetRowHeight(ActiveSheet, "A" + n_xmlObjPos, "F" + (nTotalPos + 2));

                                    this.m_PreviewHeaderDesign(app);
                                    SetTitleRowHeight(ActiveSheet, "A" + n_Row, "F" + (n_Row + 3));
                                    // n_xmlObjPos−3 equals n_Row+1, the same label row the other
                                    // report types use.
                                    SetFontStyleAndSizeforDateTimeColumn(ActiveSheet, "A" + (n_xmlObjPos - 3), "A" + (n_xmlObjPos - 3));
                                    if (ncount == 2)
                                    {
                                        ncount = 0;
                                    }
                                    this.m_PreviewFooterDesign(app);
                                    
                                    // Writes the time-slot label and the "0" time cell for the new
                                    // block's first data row.
                                    m_ReportType_DateTimeObject_Setter(app, n_xmlObjPos, true);
                                    break;

                                case "Weekly":
                                    // Weekly blocks are 15 rows apart, and every third block gets
                                    // a page break.
                                    n_Row = n_Row + 19;
                                    ncount = ncount + 1;
                                    n_Row = n_Row - 4;
                                        if (ncount == 3)
                                        {
                                            RmsMenuUtilities.SetUSCulture();
                                             ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[(nTotalPos + 4), 1]);
                                            RmsMenuUtilities.ResetTheCurrentCulture();
                                        }                                   
                                    n_xmlObjPos = n_Row + 4;
                                    n_HeadPos = n_Row - 4;
                                    nTotalPos = n_xmlObjPos + 6;
                                    SetDateTimeColumnAlignment(ActiveSheet, "A" + n_xmlObjPos, "A" + nTotalPos);
                                    SetRowHeight(ActiveSheet, "A" + n_xmlObjPos, "F" + (nTotalPos + 2));

                                    this.m_PreviewHeaderDesign(app);
                                    SetTitleRowHeight(ActiveSheet, "A" + n_Row, "F" + (n_Row + 3));
                                    SetFontStyleAndSizeforDateTimeColumn(ActiveSheet, "A" + (n_Row + 1), "A" + (n_Row + 1));
                                    if (ncount == 3)
                                    {
                                        ncount = 0;
                                    }
                                    this.m_PreviewFooterDesign(app);
                                   
                                    m_ReportType_DateTimeObject_Setter(app, n_xmlObjPos, true);
                                    break;

                                case "Yearly":
                                    // Yearly blocks are 20 rows apart, and every third block gets
                                    // a page break.
                                    n_Row = n_Row + 24;
                                    n_Row = n_Row - 4;
                                    ncount = ncount + 1;
                                    if (ncount == 3)
                                    {
                                        RmsMenuUtilities.SetUSCulture();
                                         ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[(nTotalPos + 4), 1]);
                                        RmsMenuUtilities.ResetTheCurrentCulture();
                                    }
                                    n_xmlObjPos = n_Row + 4;
                                    n_HeadPos = n_Row - 4;
                                    nTotalPos = n_xmlObjPos + 11;
                                    SetDateTimeColumnAlignment(ActiveSheet, "A" + n_xmlObjPos, "A" + nTotalPos);
                                    SetRowHeight(ActiveSheet, "A" + n_xmlObjPos, "F" + (nTotalPos + 2));

                                    this.m_PreviewHeaderDesign(app);
                                    SetTitleRowHeight(ActiveSheet, "A" + n_Row, "F" + (n_Row + 3));
                                    SetFontStyleAndSizeforDateTimeColumn(ActiveSheet, "A" + (n_Row + 1), "A" + (n_Row + 1));
                                    if (ncount == 3)
                                    {
                                        ncount = 0;
                                    }
                                    this.m_PreviewFooterDesign(app);
                                    
                                    m_ReportType_DateTimeObject_Setter(app, n_xmlObjPos, true);
                                    break;

                                case "Monthly":
                                    // Monthly blocks are 39 rows apart; the counter resets at 1,
                                    // so every block gets a page break.
                                    n_Row = n_Row + 43;
                                    ncount = ncount + 1;
                                    n_Row = n_Row - 4;
                                    if (ncount == 1)
                                    {
                                        RmsMenuUtilities.SetUSCulture();
                                         ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[(nTotalPos + 4), 1]);
                                        RmsMenuUtilities.ResetTheCurrentCulture();
                                    }
                                    n_xmlObjPos = n_Row + 4;
                                    n_HeadPos = n_Row - 4;
                                    nTotalPos = n_xmlObjPos + 30;
                                    SetDateTimeColumnAlignment(ActiveSheet, "A" + n_xmlObjPos, "A" + nTotalPos);
                                    SetRowHeight(ActiveSheet, "A" + n_xmlObjPos, "F" + (nTotalPos + 2));

                                    this.m_PreviewHeaderDesign(app);
                                    SetTitleRowHeight(ActiveSheet, "A" + n_Row, "F" + (n_Row + 3));
                                    SetFontStyleAndSizeforDateTimeColumn(ActiveSheet, "A" + (n_Row + 1), "A" + (n_Row + 1));
                                    if (ncount == 1)
                                    {
                                        ncount = 0;
                                    }

                                    this.m_PreviewFooterDesign(app);
                                    m_ReportType_DateTimeObject_Setter(app, n_xmlObjPos, true);

                                    break;

                                case "Quarterly":
                                    // Quarterly blocks are 101 rows apart, and every block gets a
                                    // page break.
                                    n_Row = n_Row + 105;
                                    n_Row = n_Row - 4;
                                    ncount = ncount + 1;
                                    if (ncount == 1)
                                    {
                                        RmsMenuUtilities.SetUSCulture();
                                         ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[nTotalPos + 4, 1]);
                                        RmsMenuUtilities.ResetTheCurrentCulture();
                                    }
                                    n_xmlObjPos = n_Row + 4;
                                    n_HeadPos = n_Row - 4;
                                    nTotalPos = n_xmlObjPos + 92;
                                    SetDateTimeColumnAlignment(ActiveSheet, "A" + n_xmlObjPos, "A" + nTotalPos);
                                    SetRowHeight(ActiveSheet, "A" + n_xmlObjPos, "F" + (nTotalPos + 2));

                                    this.m_PreviewHeaderDesign(app);
                                    SetTitleRowHeight(ActiveSheet, "A" + n_Row, "F" + (n_Row + 3));
                                    SetFontStyleAndSizeforDateTimeColumn(ActiveSheet, "A" + (n_Row + 1), "A" + (n_Row + 1));
                                    if (ncount == 1)
                                    {
                                        ncount = 0;
                                    }
                                    this.m_PreviewFooterDesign(app);
                                    
                                    m_ReportType_DateTimeObject_Setter(app, n_xmlObjPos, true);

                                    break;
                            }
                        }
                        // For Quarterly an extra break is added 64 rows into the current block for
                        // each object written, so long quarterly blocks split across pages.
                        if (strReportType == "Quarterly")
                        {
                            RmsMenuUtilities.SetUSCulture();
                             ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[(n_xmlObjPos + 64), 1]);
                            RmsMenuUtilities.ResetTheCurrentCulture();
                        }
                        RmsMenuUtilities.SetUSCulture();
                        ActiveSheet.Cells[n_Row, n_Pos] = drObjDetails[i]["ElemName"].ToString();
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_Row, n_Pos]).EntireRow.Font.Bold = true;
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_Row, n_Pos]).EntireRow.Font.Size = 7.5;
                        ActiveSheet.Cells[n_Row+1, n_Pos] = drObjDetails[i]["AreaName"].ToString();
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(n_Row+1), n_Pos]).EntireRow.Font.Bold = true;
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_Row, n_Pos]).EntireRow.Font.Size = 7.5;
                        ActiveSheet.Cells[n_Row+2, n_Pos] = this.m_ReductionFinder(drObjDetails[i]["Reduction"].ToString()) ;
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_Row, n_Pos]).EntireRow.Font.Size = 7.5;
                        ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(n_Row+2),n_Pos]).EntireRow.Font.Bold=true;

                        // The section name goes above the block: in column A when the object is in
                        // column B, or above the object when a section starts in the middle of a
                        // block. It always uses the first row's SecDesrc.
                        if (i == 0 && n_Pos == 2)
                        {
                            ActiveSheet.Cells[n_Row - 1, 1] = drObjDetails[0]["SecDesrc"].ToString();
                        }
                        else if (i == 0)
                        {
                            ActiveSheet.Cells[n_Row - 1, n_Pos] = drObjDetails[0]["SecDesrc"].ToString();
                        }
                        else if (n_Pos == 2)
                        {
                            ActiveSheet.Cells[n_Row - 1, 1] = drObjDetails[0]["SecDesrc"].ToString();
                        }

                        RmsMenuUtilities.ResetTheCurrentCulture();

                        string strTableName = GetTableName();

                        // Reset first, then this column's interval settings are laid over the
                        // defaults.
                        m_xmlMaker(app, drObjDetails, grid_data, AdditionalParameter, i, strTableName, m_DataSet);

                        // The main marker always averages over the interval, whatever the object's
                        // own reduction is.
                        AdditionalParameter["Reduction1"] = "Average";

                        Microsoft.Office.Interop.Excel.Range itemfunction= (Microsoft.Office.Interop.Excel.Range) ActiveSheet.Cells[n_xmlObjPos,n_Pos];

                        // Interval per period: Daily uses 1 hour (3600 s),
                        // Weekly/Monthly/Quarterly use 1 day (86400 s), and Yearly uses "all" with
                        // the value "Month".
                        if (strReportType == "Daily")
                        {
                            AdditionalParameter["Intervals"] = "1 hr";
                            AdditionalParameter["IntervalValue"] = "3600";
                        }
                        else if (strReportType == "Weekly" || strReportType == "Monthly" || strReportType == "Quarterly")
                        {
                            AdditionalParameter["Intervals"] = "1Day";
                            AdditionalParameter["IntervalValue"] = "86400";
                        }
                        else if (strReportType == "Yearly")
                        {
                            AdditionalParameter["Intervals"] = "all";
                            AdditionalParameter["IntervalValue"] = "Month"; 
                        }
                        ActionsPane1.m_ObjxmlMaker(grid_data,AdditionalParameter,true,itemfunction,app);

                        // The footer rows reuse the same grid_data and interval settings; only
                        // AdditionalRed changes. Total row gets Sum, reduction row the object's
                        // reduction, variance row Var.
                        itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos + 1), n_Pos];
                        AdditionalParameter["AdditionalRed"] = "Sum"; 
                        ActionsPane1.m_ObjxmlMaker(grid_data, AdditionalParameter, true, itemfunction, app);

                        AdditionalParameter["AdditionalRed"] = m_ReductionFinder(drObjDetails[i]["Reduction"].ToString());
                        itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos + 2), n_Pos];
                        ActionsPane1.m_ObjxmlMaker(grid_data, AdditionalParameter, true, itemfunction, app);

                        AdditionalParameter["AdditionalRed"] = "Var";
                        itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos + 3), n_Pos];
                        ActionsPane1.m_ObjxmlMaker(grid_data, AdditionalParameter, true, itemfunction, app);

                        // n_Pos is advanced before GetStartEndPos, which maps it back to the
                        // column just written.
                        n_Pos = n_Pos + 1;
                        GetStartEndPos(ActiveSheet, n_Row, n_Pos, drObjDetails[i]["Decimals"].ToString());
                    }
                }
            }
            catch (System.Exception exc)
            {
                ErrorExceptionDetails AddErr = new ErrorExceptionDetails(exc);
                AddErr.ShowDialog();
            }
        }
       
        #endregion

        #region Method for Columnar Detailed Sheet
       /// <summary>
       /// To Write Data in Designed Report Header and To make all necessary calls //
       /// </summary>
		private void m_ColumnarStandardSheetDesigner (Microsoft.Office.Interop.Excel.Application app,DataRow[] drObjDetails)
        {
            try
            {
                Microsoft.Office.Interop.Excel.Worksheet ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];
                string[] grid_data = new string[8];
                Hashtable AdditionalParameter = new Hashtable();
                // Title, header and logo are drawn when a call begins with this flag set, and for a
                // block begun inside the loop below as soon as its rows are set.
                if (bCallHeaderDesign == true)
                {
                    this.m_TitleDesign(app);
                    this.m_HeaderDesign(app);
                    this.SelLogoForDetailReport(app);
                    bCallHeaderDesign = false;
                }
                DataSet m_DataSet = null;
                m_DataSet = DBAccess.m_GetHDM_Data();
                if (m_DataSet != null)
                {
                    for (int i = 0; i < drObjDetails.Length; i++)
                    {
                        if (n_Pos == 10)
                        {
                            n_Pos = 2;
                            switch (strReportType)
                            {
                                case "Daily":
                                    n_Row = n_Row + 36;
                                    n_xmlObjPos = n_Row + 4;
                                    n_HeadPos = n_Row - 4;
                                    nTotalPos = n_xmlObjPos + 23;
                                    RmsMenuUtilities.SetUSCulture();
                                    // The break is placed at the new block's first title row, so
                                    // each block begins a page.
                                    ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[n_HeadPos, 1]);
                                    RmsMenuUtilities.ResetTheCurrentCulture();
                                    // Preview flag false: the time-slot label goes one row above
                                    // the first data row.
                                    m_ReportType_DateTimeObject_Setter(app, n_xmlObjPos, false);

                                    break;

                                case "Weekly":
                                    // Weekly blocks are 19 rows apart.
                                    n_Row = n_Row + 19;
                                    n_xmlObjPos = n_Row + 4;
                                    n_HeadPos = n_Row - 4;
                                    nTotalPos = n_xmlObjPos + 6;
                                    RmsMenuUtilities.SetUSCulture();
                                     ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[n_HeadPos,1]);
                                    RmsMenuUtilities.ResetTheCurrentCulture();
                                    m_ReportType_DateTimeObject_Setter(app, n_xmlObjPos, false);

                                    break;

                                case "Yearly":
                                    // Yearly blocks are 24 rows apart.
                                    n_Row = n_Row + 24;
                                    n_xmlObjPos = n_Row + 4;
                                    n_HeadPos = n_Row - 4;
                                    nTotalPos = n_xmlObjPos + 11;
                                    RmsMenuUtilities.SetUSCulture();
                                    ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[n_HeadPos, 1]);
                                    RmsMenuUtilities.ResetTheCurrentCulture();
                                    m_ReportType_DateTimeObject_Setter(app, n_xmlObjPos, false);

                                    break;

                                case "Monthly":

                                    // Monthly blocks are 43 rows apart.
                                    n_Row = n_Row + 43;
                                    n_xmlObjPos = n_Row + 4;
                                    n_HeadPos = n_Row - 4;
                                    nTotalPos = n_xmlObjPos + 30;
                                    RmsMenuUtilities.SetUSCulture();
                                     ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[n_HeadPos,1]);
                                    RmsMenuUtilities.ResetTheCurrentCulture();
                                    m_ReportType_DateTimeObject_Setter(app, n_xmlObjPos, false);

                                    break;

                                case "Quarterly":
                                    // Quarterly blocks are 105 rows apart.
                                    n_Row = n_Row + 105;
                                    n_xmlObjPos = n_Row + 4;
                                    n_HeadPos = n_Row - 4;
                                    nTotalPos = n_xmlObjPos + 92;
                                    RmsMenuUtilities.SetUSCulture();
                                    ActiveSheet.HPageBreaks.Add(ActiveSheet.Cells[n_HeadPos, 1]);
                                    RmsMenuUtilities.ResetTheCurrentCulture();
                                    m_ReportType_DateTimeObject_Setter(app, n_xmlObjPos, false);

                                    break;
                            }
                            // The new block's title, header and logo, at the rows just set.
                            this.m_TitleDesign(app);
                            // Must run after the switch, because these read the n_HeadPos and
                            // nTotalPos just set.
                            this.m_HeaderDesign(app);
                            this.SelLogoForDetailReport(app);
                        }
                        RmsMenuUtilities.SetUSCulture();
                        // Four header rows per object, each 12 high: element name, area, reduction
                        // and unit.
                        ActiveSheet.Cells[n_Row, n_Pos] = drObjDetails[i]["ElemName"].ToString();
                        ((Microsoft.Office.Interop.Excel.Range)(ActiveSheet.Cells[n_Row, n_Pos])).EntireRow.RowHeight=12;
                        ActiveSheet.Cells[(n_Row+1), n_Pos] = drObjDetails[i]["AreaName"].ToString();
                        ((Microsoft.Office.Interop.Excel.Range)(ActiveSheet.Cells[(n_Row+1), n_Pos])).EntireRow.RowHeight=12;
                        ActiveSheet.Cells[(n_Row+2), n_Pos] = this.m_ReductionFinder(drObjDetails[i]["Reduction"].ToString()) ;
                        ((Microsoft.Office.Interop.Excel.Range)(ActiveSheet.Cells[(n_Row+2), n_Pos])).EntireRow.RowHeight=12;
                        ActiveSheet.Cells[(n_Row+3), n_Pos] = drObjDetails[i]["Unit"].ToString();
                        ((Microsoft.Office.Interop.Excel.Range)(ActiveSheet.Cells[(n_Row+3), n_Pos])).EntireRow.RowHeight=12;

                        RmsMenuUtilities.ResetTheCurrentCulture();
                        string strTableName = GetTableName();
                        m_xmlMaker(app, drObjDetails, grid_data, AdditionalParameter, i, strTableName, m_DataSet);

                        AdditionalParameter["Reduction1"] = "Average";

                        Microsoft.Office.Interop.Excel.Range itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_xmlObjPos, n_Pos];
                        if (strReportType == "Daily")
                        {
                            // These equal the defaults m_xmlMaker has just set.
                            AdditionalParameter["SkipCell"] = "true";
                            AdditionalParameter["LeaveCell"] = "false";
                            AdditionalParameter["Intervals"] = "1 hr";
                            AdditionalParameter["IntervalValue"] = "3600";
                        }
                        else if (strReportType == "Weekly" || strReportType == "Monthly" || strReportType == "Quarterly")
                        {
                            AdditionalParameter["Intervals"] = "1Day";
                            AdditionalParameter["IntervalValue"] = "86400";
                        }
                        else if (strReportType == "Yearly")
                        {
                            AdditionalParameter["Intervals"] = "all";
                            AdditionalParameter["IntervalValue"] = "Month";
                        }
                        ActionsPane1.m_ObjxmlMaker(grid_data,AdditionalParameter,true,itemfunction,app);
                        
                        // Footer markers use the same Sum, own-reduction and Var sequence as the
                        // preview layout.
                        itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos + 1), n_Pos];
                        AdditionalParameter["AdditionalRed"] = "Sum";
                        ActionsPane1.m_ObjxmlMaker(grid_data, AdditionalParameter, true, itemfunction, app);

                        AdditionalParameter["AdditionalRed"] = m_ReductionFinder(drObjDetails[i]["Reduction"].ToString());
                        itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos + 2), n_Pos];
                        ActionsPane1.m_ObjxmlMaker(grid_data, AdditionalParameter, true, itemfunction, app);

                        AdditionalParameter["AdditionalRed"] = "Var";
                        itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[(nTotalPos + 3), n_Pos];
                        ActionsPane1.m_ObjxmlMaker(grid_data, AdditionalParameter, true, itemfunction, app);

                        n_Pos = n_Pos + 1;
                        GetStartEndPos(ActiveSheet, n_Row, n_Pos, drObjDetails[i]["Decimals"].ToString());
                    }
                }
            }
            catch (System.Exception exc)
            {
                ErrorExceptionDetails AddErr = new ErrorExceptionDetails(exc);
                AddErr.ShowDialog();
            }
        }

#endregion

#endregion

#endregion

#endregion
		
		#region Method To Check Integrity Of File and Make it to Read-Only
        /// <summary>
        /// Builds a standard report from the RMSBOOK.xls template, which is opened with alerts off.
        /// It needs both database checks to pass, and returns false without a message when either
        /// fails. Returns true once the template is open and the build has started; any exception
        /// shows the details dialog and returns false.
        /// </summary>
        public bool m_StandardReport(bool bStandard,bool bPrintView)
        {
            bool bReturnValue = false;
            bool bWorkbookFlag = false;
            Microsoft.Office.Interop.Excel.Application app = new ApplicationClass();
            Microsoft.Office.Interop.Excel.Workbook theWorkbook=null;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if (DBAccess.bReportAvailableConnection())
                {
                    if (DBAccess.bODBCConnection())
                    {
                        string excelpath = RmsMenuUtilities.m_getRMSDirectory() + "RMSBOOK.xls";
                        RmsMenuUtilities.SetUSCulture();
                        app.DisplayAlerts = false;

                        // The template is opened for writing; the result is saved under a new name
                        // below, so the template itself is never saved.
                        theWorkbook = app.Workbooks.Open(excelpath, Missing.Value, false, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                        bWorkbookFlag = true;

                        app.DisplayAlerts = true;
                        RmsMenuUtilities.ResetTheCurrentCulture();

                        // Set before any marker is written in this build.
                        ActionsPane1.maxxmlRow = 3;
                        if (app.Workbooks.Count > 0)
                        {
                            bReturnValue = true;

                            // The date-time setter runs before either layout because it sets
                            // strReportType. The tabular header rows are written first, before any
                            // section rows.
                            if (this.ObjStdPage3.Tabular.Checked == true)
                            {
                                m_ReportType_DateTimeObject_Setter(app, 9, bPrintView);
                                m_TabularStdRprtText(app, bPrintView);
                            }
                            else if (this.ObjStdPage3.Columnar.Checked == true)
                            {
                                // Row 9 is the first data row of the first columnar block.
                                m_ReportType_DateTimeObject_Setter(app, 9, bPrintView);
                            }
                            // ds must be filled before the layout; if any section query fails,
                            // nothing is laid out or saved.
                            if (m_DefaultAvailableSectionObj())
                            {
                                m_StandardReport_Using_Wizard(app, bPrintView);

                                // The static layout counters go back to their first-block values
                                // so the next build starts at the top of a fresh sheet.
                                Designer.n_Row = 5;
                                Designer.n_Pos = 2;
                                Designer.n_xmlObjPos = 9;
                                Designer.nSize = 0;
                                Designer.n_HeadPos = 1;
                                Designer.ncount = 0;

                                //Excel File Save
                                string path = "";
                                // Standard output (not a preview) goes to the report directory,
                                // and an existing file there is deleted first.
                                if (bStandard == true && bPrintView == false)
                                {
                                    path = RmsMenuUtilities.m_getReportDirectory() + ObjOutput1.FileName.Text + ".xls";
                                    if (File.Exists(path))
                                    {
                                        File.Delete(path);
                                    }
                                }
                                else if (bPrintView == false)
                                {
									if(Designer.m_strFolderPath.EndsWith("\\"))
										path = Designer.m_strFolderPath + ObjOutput1.FileName.Text + ".xls";
									else
										path = Designer.m_strFolderPath +"\\"+ ObjOutput1.FileName.Text+".xls";
                                }
                                else if (bPrintView == true)
                                {
                                    // Previews get a "PrintAndPreview " prefix in the report
                                    // directory, so they do not overwrite the report of the same
                                    // name.
                                    path = RmsMenuUtilities.m_getReportDirectory() + "PrintAndPreview " + ObjOutput1.FileName.Text + ".xls";
                                    if (File.Exists(path))
                                    {
                                        File.Delete(path);
                                    }
                                }
                                RmsMenuUtilities.SetUSCulture();
                                // Saved in the workbook-normal format, then closed before the
                                // manifest update.
                                theWorkbook.SaveAs(path, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, Missing.Value, Missing.Value, false, Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, true);
                                theWorkbook.Close(Missing.Value, path, Missing.Value);
                                bWorkbookFlag = false;
                                RmsMenuUtilities.ResetTheCurrentCulture();
                                ReportType.UpdateApplicationManifest(path);

                                if (bStandard == true)
                                {
                                    if(!bPrintView)
                                        RMS_ControlPanel.strFilePath = ObjOutput1.FileName.Text;

                                    if (bPrintView == true)
                                    {
                                        // Previews open a ReportType dialog after saving.
                                        ReportType obj = new ReportType();
                                        obj.ShowInTaskbar = false;
                                        obj.ShowDialog();
                                    }
                                }
                                else
                                {
                                    // Non-standard builds reopen the saved file and leave Excel
                                    // visible for the user.
                                    RmsMenuUtilities.SetUSCulture();                                
                                   theWorkbook = app.Workbooks.Open(path, Missing.Value, false, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                                   app.Visible = true;
                                    RmsMenuUtilities.ResetTheCurrentCulture();

                                }
                            }
                        }

                    }
                }
            }
            catch (System.Exception exc)
            {
                bReturnValue = false;
                ErrorExceptionDetails AddErr = new ErrorExceptionDetails(exc);
                // Set after the dialog object is created and before it is shown.
                ErrorExceptionDetails.strUserDefinedMessage = "File Handling Problem";
                AddErr.ShowDialog();
            }
            Cursor.Current = Cursors.Default;
            return bReturnValue;
        } 
        #endregion

        #region Method For Excel Page Properties in Programming Mode
        /// <summary>
        /// Sets up the first sheet's page and footer, then writes every ds table in order through
        /// the chosen layout. n starts at 5, the first tabular section row under the four header
        /// rows.
        /// </summary>
        private void m_StandardReport_Using_Wizard(Microsoft.Office.Interop.Excel.Application app,bool bPrintView)
        {
            RmsMenuUtilities.SetUSCulture();
            int x = ds.Tables.Count;
            int n = 5;
            int nRefID = 2;
            Microsoft.Office.Interop.Excel.Worksheet ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];

            if (x > 0)
            {
                // Keeps every row with a SectionID of zero or more.
                string strFilter = "SectionID>=0";

                // For columnar reports the first block's last data row is set here per type: Daily
                // 32, Weekly 15, Monthly 39, Quarterly 101, Yearly 20. Each is 9 plus the span
                // used for later blocks. The "Total" label goes in the row below it.
                if (this.ObjStdPage3.Columnar.Checked == true)
                {
                    if (Designer.strReportType == "Daily")
                    {
                        nTotalPos = 32;
                        ActiveSheet.Cells[nTotalPos + 1, 1] = RmsMenuUtilities.GetString("IDS_TXT_TOTAL");
                    }
                    if (Designer.strReportType == "Weekly")
                    {
                        nTotalPos = 15;
                        ActiveSheet.Cells[nTotalPos + 1, 1] = RmsMenuUtilities.GetString("IDS_TXT_TOTAL");
                    }
                    if (Designer.strReportType == "Monthly")
                    {
                        nTotalPos = 39;
                        ActiveSheet.Cells[nTotalPos + 1, 1] = RmsMenuUtilities.GetString("IDS_TXT_TOTAL");
                    }
                    if (Designer.strReportType == "Quarterly")
                    {
                        nTotalPos = 101;
                        ActiveSheet.Cells[nTotalPos + 1, 1] = RmsMenuUtilities.GetString("IDS_TXT_TOTAL");
                    }
                    if (Designer.strReportType == "Yearly")
                    {
                        nTotalPos = 20;
                        ActiveSheet.Cells[nTotalPos + 1, 1] = RmsMenuUtilities.GetString("IDS_TXT_TOTAL");
                    }
                }
                // Print view: A4 with margins that depend on the layout. The footers show the page
                // as "Page &P of &N" and today's long date, and rows 1–3 repeat on every printed
                // page.
                if (bPrintView == true)
                {
                    if (this.ObjStdPage3.Tabular.Checked == true)
                    {
                        ActiveSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
                        ActiveSheet.PageSetup.TopMargin = 42.5;
                        ActiveSheet.PageSetup.BottomMargin = 42.5;
                        ActiveSheet.PageSetup.LeftMargin = 64.8;
                        ActiveSheet.PageSetup.RightMargin = 42.5;
                    }
                    else if (this.ObjStdPage3.Columnar.Checked == true)
                    {
                        ActiveSheet.PageSetup.TopMargin = 57;
                        ActiveSheet.PageSetup.BottomMargin = 42.5;
                        ActiveSheet.PageSetup.LeftMargin = 61;
                        ActiveSheet.PageSetup.RightMargin = 5;
                        ActiveSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
                    }
                    ActiveSheet.PageSetup.RightFooter = "&B &I &08 Page &P of &N &08 &I &B";
                    ActiveSheet.PageSetup.LeftFooter = "&B &I &08" + DateTime.Now.ToLongDateString() + "&08 &I &B";
                    ActiveSheet.PageSetup.PrintTitleRows = "A1:f3";
                }
                else if (this.ObjStdPage3.Columnar.Checked == true)
                {
                    ActiveSheet.PageSetup.Orientation = Microsoft.Office.Interop.Excel.XlPageOrientation.xlLandscape;
                    ActiveSheet.PageSetup.PaperSize = Microsoft.Office.Interop.Excel.XlPaperSize.xlPaperA4;
                    ActiveSheet.PageSetup.TopMargin = 25;
                    ActiveSheet.PageSetup.BottomMargin = 10;
                    ActiveSheet.PageSetup.LeftMargin = 43.5;
                    ActiveSheet.PageSetup.RightMargin = 5;
                }
                RmsMenuUtilities.ResetTheCurrentCulture();
                //////// End of Excel Page Properties Settings ////////

                bCallHeaderDesign = true;
                // Only the first table sees bCallHeaderDesign as true, so the title and header are
                // drawn once.
                for (int i = 0; i < x; i++)
                {
                    bool bSuccess = true;
                    DataTable dt = ds.Tables[i];
                    // Each table's rows that pass the filter are written as one section.
                    DataRow[] drObjDetails = dt.Select(strFilter);
                    if (this.ObjStdPage3.Tabular.Checked == true)
                        bSuccess = m_TabularStandardSheetDesigner(app, drObjDetails, n, bPrintView);
                    else if (this.ObjStdPage3.Columnar.Checked == true)
                    {
                        // The three-argument overload is the print-preview layout; the
                        // two-argument one is the detail layout.
                        if (bPrintView == true)
                            m_ColumnarStandardSheetDesigner(app, drObjDetails,true);
                        else
                            m_ColumnarStandardSheetDesigner(app, drObjDetails);
                    }
                    if (bSuccess)
                    {


                        // n moves past the section's heading row and its object rows. A section of
                        // 3 objects written at row 5 takes rows 5–8, so the next starts at 9.
                        // Columnar layouts ignore n because they place by the static counters.
                        n = n + dt.Rows.Count + 1;
                    }
                    nRefID = nRefID + dt.Rows.Count;
                }
            }
        }

        

        #endregion

        #region Method For Additional Programming Action Pane call
        /// <summary>
        /// To Call all additional methods to Mark Date.Time in xml objects and to Mark Dates //
        /// </summary>
        public void m_ReportType_DateTimeObject_Setter(Microsoft.Office.Interop.Excel.Application app, int n_TimePos, bool bPrintpreview)
        {
            // Reads the period radio buttons into the time-slot label, the English strReportType
            // and the localized display name. With none checked, all three keep their earlier
            // values. For columnar reports it also writes the label and a "0" time cell in column
            // A of the block.
            Microsoft.Office.Interop.Excel.Worksheet ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];
            string strTimeSlot = "";
            if (this.ObjStdPage1.Daily.Checked == true)
            {
                strTimeSlot = RmsMenuUtilities.GetString("IDS_TXT_HOUR");
                strReportType = "Daily";
                strReportDisplayType = RmsMenuUtilities.GetString("IDS_TXT_DAILY");  
            }
            else if (this.ObjStdPage1.Weekly.Checked == true)
            {
                strTimeSlot = RmsMenuUtilities.GetString("IDS_TXT_DAY");
                strReportType = "Weekly";
                strReportDisplayType = RmsMenuUtilities.GetString("IDS_TXT_WEEKLY");
            }
            else if (this.ObjStdPage1.Monthly.Checked == true)
            {
                strTimeSlot = RmsMenuUtilities.GetString("IDS_TXT_DAY");
                strReportType = "Monthly";
                strReportDisplayType = RmsMenuUtilities.GetString("IDS_TXT_MONTHLY");
            }
            else if (this.ObjStdPage1.Quarterly.Checked == true)
            {
                strTimeSlot = RmsMenuUtilities.GetString("IDS_TXT_DAY");
                strReportType = "Quarterly";
                strReportDisplayType = RmsMenuUtilities.GetString("IDS_TXT_QUATERLY");

            }
            else if (this.ObjStdPage1.Yearly.Checked == true)
            {
                strTimeSlot = RmsMenuUtilities.GetString("IDS_TXT_MONTH");
                strReportType = "Yearly";
                strReportDisplayType = RmsMenuUtilities.GetString("IDS_TXT_YEARLY");
            }
            // Tabular reports only need the three values set; they write no time cells here.
            if (this.ObjStdPage3.Columnar.Checked == true)
            {
                RmsMenuUtilities.SetUSCulture();
                // The detail layout puts the label one row above n_TimePos. Preview puts it three
                // rows above, which for row 9 is A6, the cell m_PreviewTitleDesign styles.
                if (bPrintpreview == false)
                    ActiveSheet.Cells[n_TimePos - 1, 1] = strTimeSlot;
                else
                {
                    ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_TimePos - 3, 1]).Font.Name = "Times New Roman";
                    ActiveSheet.Cells[n_TimePos - 3, 1] = strTimeSlot;
                }

                ActiveSheet.Cells[n_TimePos, 1] = "0";
                RmsMenuUtilities.ResetTheCurrentCulture();
                string comment = strReportType;
                Microsoft.Office.Interop.Excel.Range itemfunction = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[n_TimePos, 1];
                // The English report type is attached as a cell comment, and only when the cell
                // has no comment yet, since AddComment fails on a cell that already has one.
                if (itemfunction.Comment== null)
                    itemfunction.AddComment(comment);
            }
        }
        #endregion

        #region Method For Additional Programming Action Pane call
        /// <summary>
        /// To call additional methods to insert texts above method in vertical orintation//
        /// </summary>
        public void m_TabularStdRprtText(Microsoft.Office.Interop.Excel.Application app, bool bPrintView)
        {
            // Writes the fixed four-row header of a tabular report. It holds company and version,
            // the period row with start and stop markers in B3 and C3, and column titles in row 4
            // for columns B–H. It also sets the title in C1, column widths and the logo, then
            // restyles everything for print view.
            RmsMenuUtilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Worksheet ActiveSheet = (Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel._Workbook)((Microsoft.Office.Interop.Excel._Application)app).ActiveWorkbook).Sheets[1];
            #region for header deisgn changes

            ActiveSheet.Cells[1,1] = RmsMenuUtilities.m_getCompanyNameFromRegistry();
            ActiveSheet.Cells[2, 1] = RmsMenuUtilities.m_getVersionNameFromRegistry();
            ((Microsoft.Office.Interop.Excel.Range)(ActiveSheet.Cells[1, 1])).EntireRow.Font.Bold = true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 1]).Font.Size =9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 1]).EntireRow.RowHeight = 20.25;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[2, 1]).EntireRow.Font.Bold = true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[2, 1]).EntireRow.RowHeight = 12;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[2, 1]).EntireRow.Font.Bold = true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[3,1]).EntireRow.Font.Bold=true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[3,1]).EntireRow.Font.Size=9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[3,1]).EntireRow.RowHeight=13.25;
            ActiveSheet.Cells[3, 1] = RmsMenuUtilities.GetString("IDS_TXT_PERIOD") + ":";
            #endregion

            //Addition of Xml Marker method
            Hashtable AdditionalParameter = GetNonIGSS_data();

            int markerrow = 3;
            int markercol = 2;
            // The same start and stop time markers as the other title methods, fixed at row 3.
            ActiveSheet.Cells[markerrow, markercol] = "0";
            AdditionalParameter["AddOtherType"] = "Report start time";

            Microsoft.Office.Interop.Excel.Range item = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[markerrow, markercol];
            RmsMenuUtilities.ResetTheCurrentCulture();
            ActionsPane1.m_Non_IGSS_Xml_Marker(app, true, AdditionalParameter, item, "");

            markercol++;
            RmsMenuUtilities.SetUSCulture();
            ActiveSheet.Cells[markerrow, markercol] = "0";
            item = (Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[markerrow, markercol];
            AdditionalParameter["AddOtherType"] = "Report stop time";
            RmsMenuUtilities.ResetTheCurrentCulture();
            ActionsPane1.m_Non_IGSS_Xml_Marker(app, true, AdditionalParameter, item, "");

            RmsMenuUtilities.SetUSCulture();
            ActiveSheet.Cells[4, 1] = RmsMenuUtilities.GetString("IDS_TXT_DESCRIPTION");
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 1]).EntireColumn.ColumnWidth = 22;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 2]).EntireColumn.ColumnWidth = 14.43;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 3]).EntireColumn.ColumnWidth = 14.29;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 4]).EntireColumn.ColumnWidth = 4.14;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 5]).EntireColumn.ColumnWidth = 4.71;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 6]).EntireColumn.ColumnWidth = 7;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 7]).EntireColumn.ColumnWidth = 7.71;     
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 8]).EntireColumn.ColumnWidth = 8;

            #region For Inserting logo
            string strPath = RmsMenuUtilities.m_getLogoPathFromRegistry();
            strPath = strPath.ToLower();
            // Logo failures turn logos off for this form, as in the other logo code.
            if(this.bAddPicture==true)
            {
                try
                {

                    if(strPath!="" && File.Exists(strPath))
                    {

                        if(strPath.Contains(".jpg") || strPath.Contains(".jpeg") || strPath.Contains(".bmp") || strPath.Contains(".gif"))
                        {
                            // The tabular logo sits further left than the detail one, within the
                            // narrower A–H layout.
                            ActiveSheet.Shapes.AddPicture(strPath,Microsoft.Office.Core.MsoTriState.msoTrue,Microsoft.Office.Core.MsoTriState.msoTrue,417,0,35,35);
                        }	
                    }
                }
                catch(System.Exception Exc)
                {
                    this.bAddPicture=false;
                    ErrorExceptionDetails AddErr = new ErrorExceptionDetails(Exc);
                    AddErr.ShowDialog();
                }
            }
            #endregion
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,1]).EntireColumn.Font.Size=9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,2]).EntireColumn.Font.Size=9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,3]).EntireColumn.Font.Size=9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,4]).EntireColumn.Font.Size=9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,5]).EntireColumn.Font.Size=9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,6]).EntireColumn.Font.Size=9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,7]).EntireColumn.Font.Size=9;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,8]).EntireColumn.Font.Size=9;
            
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,1]).EntireRow.Font.Bold=true;
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,1]).EntireRow.RowHeight=12.75;

            string start="A", end="H"; 
            Microsoft.Office.Interop.Excel.Range oRng2 = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(start+3,end+3);
            // Medium lines under rows 3 and 4 separate the header from the column titles and the
            // column titles from the data.
            oRng2.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight =Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
            
            oRng2 = (Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)ActiveSheet).get_Range(start+4,end+4);
            oRng2.Borders[Microsoft.Office.Interop.Excel.XlBordersIndex.xlEdgeBottom].Weight =Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;

            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,2]).Value2 = RmsMenuUtilities.GetString("IDS_TXT_OBJNAME");
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,3]).Value2 =RmsMenuUtilities.GetString("IDS_TXT_REDUCTION");
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,4]).Value2 =RmsMenuUtilities.GetString("IDS_TXT_UNIT");
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,5]).Value2 =RmsMenuUtilities.GetString("IDS_TXT_COUNT");
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,6]).Value2 =RmsMenuUtilities.GetString("IDS_TXT_TOTAL");
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,7]).Value2 =RmsMenuUtilities.GetString("IDS_TXT_REDUCED");
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4,8]).Value2 =RmsMenuUtilities.GetString("IDS_TXT_VARIANCE");

            // Uses the localized display name, unlike the detail title, which uses the English
            // key.
            ActiveSheet.Cells[1,3] = strReportDisplayType + RmsMenuUtilities.GetString("IDS_TXT_REPORT");
            ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1,3]).Font.Size=16;

            //For changing Style, Size Etc..if Print View nothing else should be there//
            if (bPrintView == true)
            {
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 1]).Font.Size = 12;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[2, 1]).Font.Size = 12;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[2, 1]).EntireRow.RowHeight = 13;

                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[3, 1]).EntireRow.Font.Size = 11;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 3]).Font.Size = 18;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[3, 1]).Font.FontStyle = "Bold Italic";
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[3, 2]).Font.Bold = false;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[3, 3]).Font.Bold = false;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[3, 4]).Font.Bold = false;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 1]).EntireRow.Font.FontStyle = "Bold Italic";
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 1]).EntireRow.Font.Name = "Times New Roman";
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[2, 1]).EntireRow.Font.Name = "Times New Roman";
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[3, 1]).EntireRow.Font.Name = "Times New Roman";
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 1]).EntireRow.Font.Name = "Times New Roman";
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 1]).EntireRow.Font.Bold = true;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[1, 3]).Font.FontStyle = "Bold Italic";
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 1]).EntireRow.Font.Size = 11;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 1]).EntireRow.RowHeight = 17;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 5]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 6]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 7]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 8]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 2]).Value2 = RmsMenuUtilities.GetString("IDS_OBJ_NAME");
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 3]).Value2 = RmsMenuUtilities.GetString("IDS_REDC");
                ((Microsoft.Office.Interop.Excel.Range)ActiveSheet.Cells[4, 5]).Value2 = "N";
            }
            RmsMenuUtilities.ResetTheCurrentCulture();
        }
        #endregion

        #region Method for TableName depending on date to be manipulated
		/// <summary>
		/// Picks the history table for the period: Hour for Daily, Day for Weekly, Monthly and
		/// Quarterly, Month for Yearly, and an empty string when no period is checked.
		/// </summary>
		private string GetTableName()
		{
			string strTable="";
			if(this.ObjStdPage1.Daily.Checked==true)
			{
				strTable="Hour";
			}
			else if(this.ObjStdPage1.Weekly.Checked==true)
			{
				strTable="Day";
			}
			else if(this.ObjStdPage1.Monthly.Checked==true)
			{
				strTable="Day";
			}
			else if(this.ObjStdPage1.Quarterly.Checked==true)
			{
				strTable="Day";
			}
			else if(this.ObjStdPage1.Yearly.Checked==true)
			{
				strTable="Month";
			}
            return strTable;
		}
	
        #endregion

        #region Method To Validate FileName
        /// <summary>
        /// Accepts any non-empty name without characters from Path.GetInvalidFileNameChars; it
        /// shows a warning and returns false otherwise. The extension is added later by the save
        /// code.
        /// </summary>
        public static bool FileNameValidation(string strFileName)
        {
            bool bValue = false;
            if (strFileName!="")
            {
                if (strFileName.IndexOfAny(Path.GetInvalidFileNameChars()) == -1)
                {
                    bValue = true;
                }
                else
                {
                    MessageBox.Show(RmsMenuUtilities.GetString("IDS_MSG_INVALID_NAME"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bValue = false;
                }
                
            }
            else
            {
                MessageBox.Show(RmsMenuUtilities.GetString("IDS_MSG_FILENAMENOT_BLANK"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bValue = false;
            }
            return bValue;
        }
        #endregion

        #region Method To Validate FileName and FilePath
        /// <summary>
        /// Validates the output folder, then the file name. strFocus names the field to focus on
        /// failure: "FilePath" for any folder problem, "FileName" for a bad name.
        /// </summary>
        public static bool PageValidation(System.Windows.Forms.TextBox txtFileName, System.Windows.Forms.TextBox txtFileLocation, ref string strFocus)
        {
            bool bValid = false;
            string strFileName = txtFileName.Text;
            string strFilePath = txtFileLocation.Text;
            // Forward slashes are removed, not converted, where they are no folder separator.
            if (Path.DirectorySeparatorChar != '/')
                strFilePath = strFilePath.Replace("/", "");
            // The empty check comes after slashes are removed, so a path made only of '/' counts
            // as blank on Windows.
            if (strFilePath != "")
            {
                if (strFilePath.IndexOfAny(Path.GetInvalidPathChars()) == -1)
                {

                    // The folder must already exist; it is not created.
                    if (Directory.Exists(strFilePath))
                    {
                        string strText = strFilePath;
                        string[] words = strText.Split(Path.DirectorySeparatorChar);

                        // Keeps the leading "\\" of a network path on Windows, or the root "/"
                        // where that is the separator. The loop then rebuilds the path without
                        // empty parts and with a trailing separator. For example,
                        // "C:\Reports\\Daily" becomes "C:\Reports\Daily\" and "\\srv\share"
                        // becomes "\\srv\share\".
                        strFilePath = Path.DirectorySeparatorChar == '/' ? (Path.IsPathRooted(strText) ? "/" : "") : (strText.StartsWith(@"\\") ? @"\\" : "");

                        for (int j = 0; j < words.Length; j++)
                        {
                            if (words[j] != "")
                            {
                                strFilePath = strFilePath + words[j] + Path.DirectorySeparatorChar;
                            }
                        }
                        bValid = true;
                    }
                    else
                    {
                        MessageBox.Show(RmsMenuUtilities.GetString("IDS_MSG_FOLDER_EXISTS"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        strFocus = "FilePath";
                        bValid = false;
                    }
                }
                else
                {
                    MessageBox.Show(RmsMenuUtilities.GetString("IDS_MSG_INVALID_PATH"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    strFocus = "FilePath";
                    bValid = false;
                }
            }
            else
            {
                MessageBox.Show(RmsMenuUtilities.GetString("IDS_MSG_FOLDERPATHNOT_BLANK"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                strFocus = "FilePath";
                bValid = false;
            }
            if (bValid == true)
            {
                // The folder is stored as soon as it passes, even if the file name then fails.
                m_strFolderPath = strFilePath;
                if (FileNameValidation(strFileName))
                {
                    bValid = true;
                }
                else
                {
                    bValid = false;
                    strFocus = "FileName";
                }
            }
            return bValid;
        }
        #endregion

        /// <summary>
        /// Finish: validates the output page first and moves focus to the failing box. Then it runs
        /// the flow for the call type and closes the form after the build, whatever
        /// m_StandardReport returns.
        /// </summary>
        private void wizard1_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool bFinish=false;
			string strFocus="";
			if(PageValidation(ObjOutput1.FileName,ObjOutput1.FileLocation,ref strFocus))
				bFinish=true;
			else
				bFinish=false;
			if(!bFinish)
			{
				if(strFocus=="FileName")
				{
					ObjOutput1.FileName.Focus();
				}
				else if(strFocus=="FilePath")
				{
					ObjOutput1.FileLocation.Focus();
               }
			}
			if(this.strCallType=="UsingUserDefinedReport")
			{
				if(bFinish)
				{
					// The user-defined copy runs only after folder and name pass.
					this.m_UserDefinedReport();
					this.Close();
				}
			}
			else if(this.strCallType=="UsingStandardReport")
			{
				if(bFinish)
				{	
					string path="";
					// The same path m_StandardReport(false, false) will save to, built here so an
					// existing file can be confirmed first.
					if(Designer.m_strFolderPath.EndsWith("\\"))
						path = Designer.m_strFolderPath +ObjOutput1.FileName.Text+".xls";
					else
						path = Designer.m_strFolderPath +"\\"+ObjOutput1.FileName.Text+".xls";
					try
					{
						if(System.IO.File.Exists(path))
						{
							DialogResult result;
							result=MessageBox.Show(RmsMenuUtilities.GetString("IDS_TXTFILENAME")+ " "+ path + " " + RmsMenuUtilities.GetString("IDS_FILE_ALREADY_EXISTS"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation );
							// Yes deletes the old file and builds; No leaves the form open with
							// focus on the file name.
							if(result==DialogResult.Yes)
							{
								System.IO.File.Delete(path);
								this.m_StandardReport(false,false);
								this.Close();
							}
							else
							{
								ObjOutput1.FileName.Focus();
							}
						}
						else
						{
							this.m_StandardReport(false,false);
							this.Close();
						}
					}

					catch(System.Exception exc)
					{
                        ErrorExceptionDetails AddErr = new ErrorExceptionDetails(exc);
                        AddErr.ShowDialog();
					}					
				}
			}
		}

		  #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			// Frees the designer-created components only on an explicit dispose, then hands on to
			// the base form.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizard1 = new DevComponents.DotNetBar.Wizard();
            this.wizardPage1 = new DevComponents.DotNetBar.WizardPage();
            this.RMSMenuHelp = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.UserDefined = new System.Windows.Forms.RadioButton();
            this.Standard = new System.Windows.Forms.RadioButton();
            this.wizardPage2 = new DevComponents.DotNetBar.WizardPage();
            this.wizardPage3 = new DevComponents.DotNetBar.WizardPage();
            this.wizardPage4 = new DevComponents.DotNetBar.WizardPage();
            this.wizardPage5 = new DevComponents.DotNetBar.WizardPage();
            this.wizard1.SuspendLayout();
            this.wizardPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard1
            // 
            this.wizard1.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard1.FinishButtonTabIndex = 3;
            // 
            // 
            // 
            this.wizard1.FooterStyle.BackColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BackColorGradientAngle = 90;
            this.wizard1.FooterStyle.BorderBottomWidth = 1;
            this.wizard1.FooterStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BorderLeftWidth = 1;
            this.wizard1.FooterStyle.BorderRightWidth = 1;
            this.wizard1.FooterStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizard1.FooterStyle.BorderTopColor = System.Drawing.SystemColors.Control;
            this.wizard1.FooterStyle.BorderTopWidth = 1;
            this.wizard1.FooterStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.FooterStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizard1.HeaderImageSize = new System.Drawing.Size(48, 48);
            // 
            // 
            // 
            this.wizard1.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.wizard1.HeaderStyle.BackColorGradientAngle = 90;
            this.wizard1.HeaderStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.wizard1.HeaderStyle.BorderBottomWidth = 1;
            this.wizard1.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            this.wizard1.HeaderStyle.BorderLeftWidth = 1;
            this.wizard1.HeaderStyle.BorderRightWidth = 1;
            this.wizard1.HeaderStyle.BorderTopWidth = 1;
            this.wizard1.HeaderStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.wizard1.HeaderStyle.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.wizard1.HelpButtonVisible = false;
            this.wizard1.LicenseKey = "YOUR_DOTNETBAR_LICENSE_KEY";
            this.wizard1.Location = new System.Drawing.Point(0, 0);
            this.wizard1.Name = "wizard1";
            this.wizard1.Size = new System.Drawing.Size(501, 356);
            this.wizard1.TabIndex = 0;
            this.wizard1.WizardPages.AddRange(new DevComponents.DotNetBar.WizardPage[] {
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage4,
            this.wizardPage5});
            this.wizard1.FinishButtonClick += new System.ComponentModel.CancelEventHandler(this.wizard1_FinishButtonClick);
            this.wizard1.WizardPageChanging += new DevComponents.DotNetBar.WizardCancelPageChangeEventHandler(this.wizard1_WizardPageChanging);
            // 
            // wizardPage1
            // 
            this.wizardPage1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.wizardPage1.Controls.Add(this.RMSMenuHelp);
            this.wizardPage1.Controls.Add(this.label1);
            this.wizardPage1.Controls.Add(this.UserDefined);
            this.wizardPage1.Controls.Add(this.Standard);
            this.wizardPage1.InteriorPage = false;
            this.wizardPage1.Location = new System.Drawing.Point(0, 0);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(501, 310);
            this.wizardPage1.TabIndex = 7;
            this.wizardPage1.Text = "wizardPage1";
            this.wizardPage1.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardPage1_NextButtonClick);
            // 
            // RMSMenuHelp
            // 
            this.RMSMenuHelp.BackColor = System.Drawing.Color.Transparent;
            this.RMSMenuHelp.FlatAppearance.BorderSize = 0;
            this.RMSMenuHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RMSMenuHelp.Image = global::RmsMenu.Properties.Resources.help_icon;
            this.RMSMenuHelp.Location = new System.Drawing.Point(479, 2);
            this.RMSMenuHelp.Name = "RMSMenuHelp";
            this.RMSMenuHelp.Size = new System.Drawing.Size(18, 18);
            this.RMSMenuHelp.TabIndex = 3;
            this.RMSMenuHelp.UseVisualStyleBackColor = false;
            this.RMSMenuHelp.Click += new System.EventHandler(this.RMSMenuHelp_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Choose report type";
            // 
            // UserDefined
            // 
            this.UserDefined.AutoSize = true;
            this.UserDefined.Location = new System.Drawing.Point(28, 83);
            this.UserDefined.Name = "UserDefined";
            this.UserDefined.Size = new System.Drawing.Size(115, 17);
            this.UserDefined.TabIndex = 1;
            this.UserDefined.TabStop = true;
            this.UserDefined.Text = "User defined report";
            this.UserDefined.UseVisualStyleBackColor = true;
            // 
            // Standard
            // 
            this.Standard.AutoSize = true;
            this.Standard.Location = new System.Drawing.Point(28, 56);
            this.Standard.Name = "Standard";
            this.Standard.Size = new System.Drawing.Size(98, 17);
            this.Standard.TabIndex = 0;
            this.Standard.TabStop = true;
            this.Standard.Text = "Standard report";
            this.Standard.UseVisualStyleBackColor = true;
            // 
            // wizardPage2
            // 
            this.wizardPage2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.wizardPage2.InteriorPage = false;
            this.wizardPage2.Location = new System.Drawing.Point(0, 0);
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Size = new System.Drawing.Size(501, 310);
            this.wizardPage2.TabIndex = 8;
            this.wizardPage2.Text = "wizardPage2";
            this.wizardPage2.NextButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardPage2_NextButtonClick);
            // 
            // wizardPage3
            // 
            this.wizardPage3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.wizardPage3.InteriorPage = false;
            this.wizardPage3.Location = new System.Drawing.Point(0, 0);
            this.wizardPage3.Name = "wizardPage3";
            this.wizardPage3.Size = new System.Drawing.Size(501, 310);
            this.wizardPage3.TabIndex = 11;
            this.wizardPage3.Text = "wizardPage3";
            // 
            // wizardPage4
            // 
            this.wizardPage4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.wizardPage4.InteriorPage = false;
            this.wizardPage4.Location = new System.Drawing.Point(0, 0);
            this.wizardPage4.Name = "wizardPage4";
            this.wizardPage4.Size = new System.Drawing.Size(501, 310);
            this.wizardPage4.TabIndex = 10;
            this.wizardPage4.Text = "wizardPage4";
            // 
            // wizardPage5
            // 
            this.wizardPage5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.wizardPage5.InteriorPage = false;
            this.wizardPage5.Location = new System.Drawing.Point(0, 0);
            this.wizardPage5.Name = "wizardPage5";
            this.wizardPage5.Size = new System.Drawing.Size(501, 310);
            this.wizardPage5.TabIndex = 12;
            this.wizardPage5.Text = "wizardPage5";
            // 
            // Designer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 356);
            this.Controls.Add(this.wizard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Designer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Design User Defined Report";
            this.Load += new System.EventHandler(this.Designer_Load);
            this.wizard1.ResumeLayout(false);
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
