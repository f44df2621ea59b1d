/*
 * Lets the user choose how Excel and HTML report files are named, which folder they go to, and
 * whether day, month and year subfolders are used, and keeps these choices as XML in a cell
 * comment on the workbook's "xml" sheet. When the form loads, it takes the Excel application from
 * ExcelApplicationHandle, reads that comment, parses it into the shared static hashtable through
 * LoadArrayFromXml, and sets the controls from it. On OK, PageValidation checks the typed names
 * and the folder, and only then are the control states written to the hashtable and to a one-row
 * DataSet, whose XML replaces the cell comment. ExcelApplicationHandle must be set before the form
 * is shown, because OK_Click reuses the app field that Load assigns.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using Excel=Microsoft.Office.Interop.Excel;

namespace RMS
{
    /// <summary>
    /// Modal settings dialog; the Cancel button only closes it, because nothing is written to the
    /// sheet except from OK_Click.
    /// </summary>
    public class FileNameLocation : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ReportStDate;
        private System.Windows.Forms.TextBox FileNameTxt;
        private System.Windows.Forms.RadioButton FileName;
        private System.Windows.Forms.RadioButton ReportTemp;
        private System.Windows.Forms.CheckBox MultipageHtml;
        private System.Windows.Forms.CheckBox HtmlDate;
        private System.Windows.Forms.TextBox HtmlFilePath;
        private System.Windows.Forms.RadioButton htmlFileName;
        private System.Windows.Forms.RadioButton HtmlRepTemp;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button Browse;
        private System.Windows.Forms.TextBox ExportFolder;
        private System.Windows.Forms.Label folder;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox year;
        private System.Windows.Forms.CheckBox month;
        private System.Windows.Forms.CheckBox Day;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button RMSHelp;
        private System.ComponentModel.IContainer components;

        #region HashTable
        /// <summary>
        /// Keyed by the same names as the DataTable columns, and every value is a string, with
        /// flags stored as "True" or "False". It is static, so it outlives the form and is shared
        /// by every instance and by any caller of LoadArrayFromXml.
        /// </summary>
        public static System.Collections.Hashtable htFilePathDetails = new System.Collections.Hashtable();
        #endregion
        #region PrivateVariables
        /// <summary>
        /// Filled by PageValidation with the trimmed, normalised folder text, ending in a backslash
        /// when valid; OK_Click saves this value rather than the raw text box text.
        /// </summary>
        private string m_strFolderPath = "";
        //Variable to hold excel reference
        public object ExcelApplicationHandle;
        //Actual Excel Handle
        Excel.Application app;
        #endregion
 
        #region Constructor

        public FileNameLocation()
        {
            InitializeComponent();
        }

        #endregion
 
        #region EventHandlers
        /// <summary>
        /// Does nothing unless validation passes, so on bad input the form stays open with focus on
        /// the offending box.
        /// </summary>
        private void OK_Click(object sender, System.EventArgs e)
        {
                 
            if (PageValidation())
            {
                // bool.ToString yields exactly "True" or "False", which Convert.ToBoolean in the
                // Load handler turns back into a flag.
                htFilePathDetails["ReportTemp"] = ReportTemp.Checked.ToString();
                htFilePathDetails["FileNameChk"] = (FileName.Checked).ToString();               
               
                // Comparing with "True" works only because the value was just produced by
                // bool.ToString.
                if (htFilePathDetails["FileNameChk"].ToString() == "True")
                {
                    htFilePathDetails["FileName"] = FileNameTxt.Text;
                }
                else
                {
                    // Clearing the name when the template option is used keeps an old typed name
                    // out of the saved XML.
                    htFilePathDetails["FileName"] = "";
                }
                htFilePathDetails["ReportStDate"] = ReportStDate.Checked.ToString();
                htFilePathDetails["HtmlRepTemp"] = HtmlRepTemp.Checked.ToString();
                htFilePathDetails["HtmlFileName"] = htmlFileName.Checked.ToString();
                htFilePathDetails["HtmlFilePath"] = HtmlFilePath.Text;
                htFilePathDetails["MultiPageHtml"] = MultipageHtml.Checked.ToString();
                htFilePathDetails["HtmlDate"] = HtmlDate.Checked.ToString();
                // Saves the normalised path, so a folder typed as C:\Reports is stored as
                // C:\Reports\.
                htFilePathDetails["ExportFolder"] = m_strFolderPath;

                htFilePathDetails["Day"] = Day.Checked.ToString();
                htFilePathDetails["Month"] = month.Checked.ToString();
                htFilePathDetails["Year"] = year.Checked.ToString();

                string strArray = "";

                Excel.Worksheet m_xlWorkSheet = (Excel.Worksheet)app.ActiveWorkbook.Worksheets["xml"];

                // Each column name matches a hashtable key, so every element name in the XML maps
                // back to the same key when LoadArrayFromXml reads it.
                DataTable dtLocations = CreateDataTable();
                DataRow dr = dtLocations.NewRow();

                dr["ReportTemp"] = htFilePathDetails["ReportTemp"].ToString();
                dr["FileNameChk"] = htFilePathDetails["FileNameChk"].ToString();
                dr["FileName"] = htFilePathDetails["FileName"].ToString();
                dr["ReportStDate"] = htFilePathDetails["ReportStDate"].ToString();
                dr["HtmlRepTemp"] = htFilePathDetails["HtmlRepTemp"].ToString();
                dr["HtmlFileName"] = htFilePathDetails["HtmlFileName"].ToString();
                dr["HtmlFilePath"] = htFilePathDetails["HtmlFilePath"].ToString();
                dr["MultiPageHtml"] = htFilePathDetails["MultiPageHtml"].ToString();
                dr["HtmlDate"] = htFilePathDetails["HtmlDate"].ToString();
                dr["ExportFolder"] = htFilePathDetails["ExportFolder"].ToString();

                dr["Day"] = htFilePathDetails["Day"].ToString();
                dr["Month"] = htFilePathDetails["Month"].ToString();
                dr["Year"] = htFilePathDetails["Year"].ToString();

                // GetXml uses the DataSet name as the root element and the table name as the row
                // element, giving a FilePathDetails root with one FileLocation child holding
                // thirteen field elements, the layout LoadArrayFromXml walks.
                DataSet dsLocations = new DataSet("FilePathDetails");

                dtLocations.Rows.Add(dr);
                dsLocations.Tables.Add(dtLocations);

                strArray = dsLocations.GetXml();
                // The culture is switched to US only for the Excel calls and is restored after the
                // sheet is protected again.
                Utilities.SetUSCulture();
                // The sheet is unprotected so that the cell and its comment can be changed, and it
                // is protected again right after.
                m_xlWorkSheet.Unprotect("kom7");
                // The cell holds only a label; the settings live in its comment.
                m_xlWorkSheet.Cells[Defines.XML_FILELOCATION_ROW, Defines.XML_FILELOCATION_COL] = "FilePath";
                // Any existing comment is deleted before AddComment, so the new XML replaces the
                // old one instead of being added next to it.
                if (m_xlWorkSheet.Cells[Defines.XML_FILELOCATION_ROW, Defines.XML_FILELOCATION_COL].Comment != null)
                    m_xlWorkSheet.Cells[Defines.XML_FILELOCATION_ROW, Defines.XML_FILELOCATION_COL].Comment.Delete();

                m_xlWorkSheet.Cells[Defines.XML_FILELOCATION_ROW, Defines.XML_FILELOCATION_COL].AddComment(strArray);
                // The positional Protect arguments leave drawing objects unprotected and protect
                // contents and scenarios with user-interface-only protection, which still allows
                // programmatic changes from automation.
                m_xlWorkSheet.Protect("kom7", false, true, true, true, false, false, false, false, false, false, false, false, false, false, false);
                Utilities.ResetTheCurrentCulture();
                // Closes without setting DialogResult, so callers can see settings only through
                // the hashtable or the sheet.
                this.Close();
            }            
        }
	

        /// <summary>
        /// Builds a new, empty table on each call, with thirteen string columns whose order sets
        /// the element order in the saved XML.
        /// </summary>
        private DataTable CreateDataTable()
        {
            System.Data.DataTable m_tab = new DataTable("FileLocation");
            m_tab.Columns.Clear();

            DataColumn dcReportTemp = new DataColumn("ReportTemp", typeof(System.String));
            m_tab.Columns.Add(dcReportTemp);

            DataColumn dcFileNameChk = new DataColumn("FileNameChk", typeof(System.String));
            m_tab.Columns.Add(dcFileNameChk);

            DataColumn dcFileName = new DataColumn("FileName", typeof(System.String));
            m_tab.Columns.Add(dcFileName);

            DataColumn dcReportStDate = new DataColumn("ReportStDate", typeof(System.String));
            m_tab.Columns.Add(dcReportStDate);

            DataColumn dcHtmlRepTemp = new DataColumn("HtmlRepTemp", typeof(System.String));
            m_tab.Columns.Add(dcHtmlRepTemp);

            DataColumn dcHtmlFileName = new DataColumn("HtmlFileName", typeof(System.String));
            m_tab.Columns.Add(dcHtmlFileName);

            DataColumn dcHtmlFilePath = new DataColumn("HtmlFilePath", typeof(System.String));
            m_tab.Columns.Add(dcHtmlFilePath);

            DataColumn dcMultiPageHtml = new DataColumn("MultiPageHtml", typeof(System.String));
            m_tab.Columns.Add(dcMultiPageHtml);

            DataColumn dcHtmlDate = new DataColumn("HtmlDate", typeof(System.String));
            m_tab.Columns.Add(dcHtmlDate);

            DataColumn dcExportFolder = new DataColumn("ExportFolder", typeof(System.String));
            m_tab.Columns.Add(dcExportFolder);

            DataColumn dcDay = new DataColumn("Day", typeof(System.String));
            m_tab.Columns.Add(dcDay);

            DataColumn dcMonth = new DataColumn("Month", typeof(System.String));
            m_tab.Columns.Add(dcMonth);

            DataColumn dcYear = new DataColumn("Year", typeof(System.String));
            m_tab.Columns.Add(dcYear);
            

            return m_tab;
        }
        
        /// <summary>
        /// To validate the values entered in the fields.
        /// </summary>
        private bool PageValidation()
        {
            // blvalue records whether the filename checks passed; blResult becomes true only when
            // the folder check also passes.
            bool blResult = false;
            bool blvalue = true;
            string sFilename = this.FileNameTxt.Text.Trim();
            //folder validation for checking unix style path name
            m_strFolderPath = this.ExportFolder.Text.Trim();
            // Every forward slash is removed before the folder is checked.
            m_strFolderPath = m_strFolderPath.Replace("/", "");
            string sHtmlFilename = this.HtmlFilePath.Text.Trim();
            bool FileNameChk = this.FileName.Checked;
            // The typed Excel filename is checked only when its radio button is chosen.
            if (FileNameChk.ToString() == "True")
            {
                if (FileNameValidation(this.FileNameTxt, sFilename))
                blvalue=true;
                else
                {
                    blvalue=false;
                    this.FileNameTxt.Focus();
                }
                
            }
                // The HTML name is checked only if the Excel name passed, so the user sees one
                // error message at a time.
                if (this.htmlFileName.Checked.ToString() == "True")
                {
                    if (blvalue)
                    {
                        if (FileNameValidation(this.HtmlFilePath, sHtmlFilename))
                            blvalue = true;
                        else
                        {
                            this.HtmlFilePath.Focus();
                            blvalue = false;
                        }
                    }
                    
                }
            

           
            
            // The folder is checked only after both filename checks pass, in this order: not
            // blank, no invalid path characters, then the directory exists.
            if (blvalue)
            {
                if (m_strFolderPath != "")
                {
                    if (m_strFolderPath.IndexOfAny(Path.GetInvalidPathChars()) == -1)
                    {
                        if (Directory.Exists(m_strFolderPath))
                        {
                            // The trailing backslash lets later code append a file name straight
                            // to the folder.
                            if (!m_strFolderPath.EndsWith("\\"))
                            {
                                m_strFolderPath = m_strFolderPath + "\\";
                            }
                            blResult = true;
                        }
                        else
                        {
                            // Each failure shows a resource string through ErrorMessageBox, which
                            // also moves focus back to the folder box.
                            ErrorMessageBox(this.ExportFolder, Utilities.GetString("IDS_FOLDER_DOSNTEXISTS"));
                            blResult = false;
                        }
                    }
                    else
                    {
                        ErrorMessageBox(this.ExportFolder, Utilities.GetString("IDS_INVALID_FOLDERPATH"));
                        blResult = false;
                    }
                }
                else
                {
                    ErrorMessageBox(this.ExportFolder, Utilities.GetString("IDS_FOLDERPATH_NOTBLANK"));
                    blResult = false;
                }
            }
            return blResult;
        }
        /// <summary>
        /// To validate the filename and its location.
        /// </summary>
        private bool FileNameValidation(TextBox txtBoxName, string strFileName)
        {
            //Validation for filename
            bool blResult = false;
            // The caller passes the trimmed text, so a name of only spaces is treated as blank.
            if (strFileName != "")
            {
                // GetInvalidFileNameChars includes path separators, so only a bare name passes; a
                // value such as sub\report is rejected.
                if (strFileName.IndexOfAny(Path.GetInvalidFileNameChars()) == -1)
                {
                    blResult = true;
                }
                else
                {
                    ErrorMessageBox(txtBoxName, Utilities.GetString("IDS_INVALID_FILENAME"));
                    blResult = false;
                }
            }
            else
            {
                ErrorMessageBox(txtBoxName, Utilities.GetString("IDS_FILENAME_NOTBLANK"));
                blResult = false;
            }
            return blResult;
        }
        /// <summary>
        /// To show the error message if invalid values are entered in the fields.
        /// </summary>
        private void ErrorMessageBox(TextBox txtBox, string strErrMessage)
        {
            // The caption also comes from the resource strings, and focus returns to the box named
            // in the call so the user can fix it.
            MessageBox.Show(strErrMessage, Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            txtBox.Focus();
        }
        /// <summary>
        /// To show and set the foldername where the reports will be created.
        /// </summary>
        private void Browse_Click(object sender, System.EventArgs e)
        {
            // The chosen path is copied only when the dialog returns OK; it is still checked by
            // PageValidation when OK is pressed.
            FolderBrowserDialog exportFolderBrowser = new FolderBrowserDialog();
            if (exportFolderBrowser.ShowDialog() == DialogResult.OK)
                ExportFolder.Text = exportFolderBrowser.SelectedPath;
        }
        private void RMSHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help topic for this dialog, anchored to whichever form is active.
            Utilities.ShowFormHelp(Form.ActiveForm, Defines.HELP_FILENAMEANDLOCATION);
        }

        #endregion

        #region UIControlMethods
        /// <summary>
        /// To get the stored hashtable from the xml tab and display it in the page.
        /// </summary>
        private void FileNameLocation_Load(object sender, System.EventArgs e)
        {
            // Must come first, since both this handler and OK_Click use app; the handle must
            // already hold an Excel.Application.
            app=(Excel.Application)ExcelApplicationHandle;
            string strXMLData = "";
            Excel.Worksheet m_xlWorkSheet = (Excel.Worksheet)app.ActiveWorkbook.Worksheets["xml"];
            Utilities.SetUSCulture();

            // A cell with no comment leaves strXMLData empty, and the form keeps its designer
            // defaults.
            if (m_xlWorkSheet.Cells[Defines.XML_FILELOCATION_ROW, Defines.XML_FILELOCATION_COL].Comment != null)
            {
                // Reads the comment's whole text, which is the XML written by OK_Click.
                strXMLData = m_xlWorkSheet.Cells[Defines.XML_FILELOCATION_ROW, Defines.XML_FILELOCATION_COL].Comment.Text("", 1, false);
            }

            Utilities.ResetTheCurrentCulture();

            // On an empty read only the Excel filename box is disabled; every other control keeps
            // its designer state.
            if (strXMLData != "")
            {
                // Every key read below must be in the hashtable after parsing, or ToString on the
                // missing entry throws.
                LoadArrayFromXml(strXMLData);
                this.ReportTemp.Checked = Convert.ToBoolean(htFilePathDetails["ReportTemp"].ToString());
                this.FileName.Checked = Convert.ToBoolean(htFilePathDetails["FileNameChk"].ToString());
                // Setting Checked above fires the CheckedChanged handlers, which change the text
                // box; this branch runs after them, so the saved values decide the box's final
                // state.
                if (FileName.Checked == true)
                {
                    FileNameTxt.Enabled = true;
                    FileNameTxt.Text = htFilePathDetails["FileName"].ToString();
                }
                else
                {
                    FileNameTxt.Enabled = false;
                    FileNameTxt.Text="";
                }
                this.ReportStDate.Checked = Convert.ToBoolean(htFilePathDetails["ReportStDate"].ToString());
                this.HtmlRepTemp.Checked = Convert.ToBoolean(htFilePathDetails["HtmlRepTemp"].ToString());
                this.htmlFileName.Checked = Convert.ToBoolean(htFilePathDetails["HtmlFileName"].ToString());
                if (htmlFileName.Checked == true)
                {
                    HtmlFilePath.Enabled = true;
                    this.HtmlFilePath.Text = htFilePathDetails["HtmlFilePath"].ToString();
                }
                else
                {
                    HtmlFilePath.Enabled = false;
                    HtmlFilePath.Text="";
                }
                this.MultipageHtml.Checked = Convert.ToBoolean(htFilePathDetails["MultiPageHtml"].ToString());
                this.HtmlDate.Checked = Convert.ToBoolean(htFilePathDetails["HtmlDate"].ToString());
                // Shows the saved, normalised path, including the trailing backslash added at
                // validation.
                this.ExportFolder.Text = htFilePathDetails["ExportFolder"].ToString();

                this.Day.Checked = Convert.ToBoolean(htFilePathDetails["Day"].ToString());
                this.month.Checked = Convert.ToBoolean(htFilePathDetails["Month"].ToString());
                this.year.Checked = Convert.ToBoolean(htFilePathDetails["Year"].ToString());
            }
            else
            {
                FileNameTxt.Enabled = false;
            }
        }
        /// <summary>
        /// To load the values from the input strings.
        /// </summary>
        public static void LoadArrayFromXml(string strXml)
        {
            XmlDataDocument x = new XmlDataDocument();
            // With no resolver, loading the XML does not fetch any external resource.
            x.XmlResolver = null;
            x.LoadXml(strXml);
            XmlElement docElem = x.DocumentElement;
            XmlNode n = docElem.ParentNode;

            XmlNode cNode = null;
            XmlNode cNode2 = null;

            int iCnt = 0;
            string strValue = "";
            string strField = "";
            // The document element is the DataSet root, so its children are the saved rows.
            cNode = docElem.FirstChild; // FilePathDetails
            while (cNode != null)
            {
                string strNodeName = cNode.Name;
               
                if (strNodeName == "FileLocation")
                {
                    cNode2 = cNode.FirstChild;
                    while (cNode2 != null)
                    {
                        strField = cNode2.Name;
                        if (strValue != null)
                        {
                            strValue = cNode2.InnerText.Trim();
                            // The element name is used directly as the key, e.g. an element named
                            // ExportFolder with text C:\Reports\ sets that key to C:\Reports\.
                            htFilePathDetails[strField] = strValue;
                            iCnt++;
                        }
                        cNode2 = cNode2.NextSibling;
                    }
                }
               cNode = cNode.NextSibling;
            }
        } 
        /// <summary>
        /// To enable the TextBox are input when user selects this option.
        /// </summary>
        private void FileName_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs on every change of the checked state, including unchecking, and always enables
            // the box; the ReportTemp handler is the one that disables it.
            FileNameTxt.Enabled=true;
        }            
        /// <summary>
        /// To delete the filename typed in the TextBox.
        /// </summary>
        private void ReportTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clears and disables the typed name when the template option changes, so an old name
            // does not linger in the box.
            FileNameTxt.Text="";
            FileNameTxt.Enabled = false;	
        }
        /// <summary>
        /// To delete the filename typed in the TextBox.
        /// </summary>
        private void HtmlRepTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirrors the ReportTemp handler for the HTML filename box.
            HtmlFilePath.Enabled=false;
            HtmlFilePath.Text="";
        }
        /// <summary>
        /// To enable the TextBox are input when user selects this option.
        /// </summary>
        private void htmlFileName_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirrors FileName_CheckedChanged, enabling the HTML name box on any change of state.
            HtmlFilePath.Enabled=true;
        }
        #endregion

        #region InitializeCode
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are released here, and only when called from Dispose rather
            // than the finaliser.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ReportStDate = new System.Windows.Forms.CheckBox();
            this.FileNameTxt = new System.Windows.Forms.TextBox();
            this.FileName = new System.Windows.Forms.RadioButton();
            this.ReportTemp = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.MultipageHtml = new System.Windows.Forms.CheckBox();
            this.HtmlDate = new System.Windows.Forms.CheckBox();
            this.HtmlFilePath = new System.Windows.Forms.TextBox();
            this.htmlFileName = new System.Windows.Forms.RadioButton();
            this.HtmlRepTemp = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Browse = new System.Windows.Forms.Button();
            this.ExportFolder = new System.Windows.Forms.TextBox();
            this.folder = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.year = new System.Windows.Forms.CheckBox();
            this.month = new System.Windows.Forms.CheckBox();
            this.Day = new System.Windows.Forms.CheckBox();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.RMSHelp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ReportStDate);
            this.groupBox1.Controls.Add(this.FileNameTxt);
            this.groupBox1.Controls.Add(this.FileName);
            this.groupBox1.Controls.Add(this.ReportTemp);
            this.groupBox1.Location = new System.Drawing.Point(9, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 148);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Excel filename";
            // 
            // ReportStDate
            // 
            this.ReportStDate.AutoSize = true;
            this.ReportStDate.Location = new System.Drawing.Point(11, 103);
            this.ReportStDate.Name = "ReportStDate";
            this.ReportStDate.Size = new System.Drawing.Size(245, 17);
            this.ReportStDate.TabIndex = 4;
            this.ReportStDate.Text = "Include report start date as part of the filename";
            this.ReportStDate.UseVisualStyleBackColor = true;
            // 
            // FileNameTxt
            // 
            this.FileNameTxt.Location = new System.Drawing.Point(148, 63);
            this.FileNameTxt.Name = "FileNameTxt";
            this.FileNameTxt.Size = new System.Drawing.Size(187, 20);
            this.FileNameTxt.TabIndex = 3;
            // 
            // FileName
            // 
            this.FileName.AutoSize = true;
            this.FileName.Location = new System.Drawing.Point(11, 66);
            this.FileName.Name = "FileName";
            this.FileName.Size = new System.Drawing.Size(115, 17);
            this.FileName.TabIndex = 2;
            this.FileName.TabStop = true;
            this.FileName.Text = "Use typed filename";
            this.FileName.UseVisualStyleBackColor = true;
            this.FileName.CheckedChanged += new System.EventHandler(this.FileName_CheckedChanged);
            // 
            // ReportTemp
            // 
            this.ReportTemp.AutoSize = true;
            this.ReportTemp.Location = new System.Drawing.Point(11, 34);
            this.ReportTemp.Name = "ReportTemp";
            this.ReportTemp.Size = new System.Drawing.Size(204, 17);
            this.ReportTemp.TabIndex = 1;
            this.ReportTemp.TabStop = true;
            this.ReportTemp.Text = "Use RMS templates name as filename";
            this.ReportTemp.UseVisualStyleBackColor = true;
            this.ReportTemp.CheckedChanged += new System.EventHandler(this.ReportTemp_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.MultipageHtml);
            this.groupBox2.Controls.Add(this.HtmlDate);
            this.groupBox2.Controls.Add(this.HtmlFilePath);
            this.groupBox2.Controls.Add(this.htmlFileName);
            this.groupBox2.Controls.Add(this.HtmlRepTemp);
            this.groupBox2.Location = new System.Drawing.Point(363, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(342, 148);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "HTML filename";
            // 
            // MultipageHtml
            // 
            this.MultipageHtml.AutoSize = true;
            this.MultipageHtml.Location = new System.Drawing.Point(6, 98);
            this.MultipageHtml.Name = "MultipageHtml";
            this.MultipageHtml.Size = new System.Drawing.Size(229, 17);
            this.MultipageHtml.TabIndex = 3;
            this.MultipageHtml.Text = "Export multipage report as one HTML page";
            this.MultipageHtml.UseVisualStyleBackColor = true;
            // 
            // HtmlDate
            // 
            this.HtmlDate.AutoSize = true;
            this.HtmlDate.Location = new System.Drawing.Point(6, 121);
            this.HtmlDate.Name = "HtmlDate";
            this.HtmlDate.Size = new System.Drawing.Size(281, 17);
            this.HtmlDate.TabIndex = 4;
            this.HtmlDate.Text = "Include report start date as part of the HTML  filename";
            this.HtmlDate.UseVisualStyleBackColor = true;
            // 
            // HtmlFilePath
            // 
            this.HtmlFilePath.Location = new System.Drawing.Point(143, 63);
            this.HtmlFilePath.Name = "HtmlFilePath";
            this.HtmlFilePath.Size = new System.Drawing.Size(187, 20);
            this.HtmlFilePath.TabIndex = 2;
            // 
            // htmlFileName
            // 
            this.htmlFileName.AutoSize = true;
            this.htmlFileName.Location = new System.Drawing.Point(6, 66);
            this.htmlFileName.Name = "htmlFileName";
            this.htmlFileName.Size = new System.Drawing.Size(115, 17);
            this.htmlFileName.TabIndex = 2;
            this.htmlFileName.TabStop = true;
            this.htmlFileName.Text = "Use typed filename";
            this.htmlFileName.UseVisualStyleBackColor = true;
            this.htmlFileName.CheckedChanged += new System.EventHandler(this.htmlFileName_CheckedChanged);
            // 
            // HtmlRepTemp
            // 
            this.HtmlRepTemp.AutoSize = true;
            this.HtmlRepTemp.Location = new System.Drawing.Point(6, 34);
            this.HtmlRepTemp.Name = "HtmlRepTemp";
            this.HtmlRepTemp.Size = new System.Drawing.Size(240, 17);
            this.HtmlRepTemp.TabIndex = 0;
            this.HtmlRepTemp.TabStop = true;
            this.HtmlRepTemp.Text = "Use RMS templates name as HTML  filename";
            this.HtmlRepTemp.UseVisualStyleBackColor = true;
            this.HtmlRepTemp.CheckedChanged += new System.EventHandler(this.HtmlRepTemp_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Browse);
            this.groupBox3.Controls.Add(this.ExportFolder);
            this.groupBox3.Controls.Add(this.folder);
            this.groupBox3.Location = new System.Drawing.Point(7, 177);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(698, 80);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "RMS report folder";
            // 
            // Browse
            // 
            this.Browse.Location = new System.Drawing.Point(604, 28);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(82, 23);
            this.Browse.TabIndex = 2;
            this.Browse.Text = "Browse...";
            this.Browse.UseVisualStyleBackColor = true;
            this.Browse.Click += new System.EventHandler(this.Browse_Click);
            // 
            // ExportFolder
            // 
            this.ExportFolder.Location = new System.Drawing.Point(72, 32);
            this.ExportFolder.Name = "ExportFolder";
            this.ExportFolder.Size = new System.Drawing.Size(503, 20);
            this.ExportFolder.TabIndex = 1;
            // 
            // folder
            // 
            this.folder.AutoSize = true;
            this.folder.Location = new System.Drawing.Point(19, 33);
            this.folder.Name = "folder";
            this.folder.Size = new System.Drawing.Size(39, 13);
            this.folder.TabIndex = 0;
            this.folder.Text = "Folder:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.year);
            this.groupBox4.Controls.Add(this.month);
            this.groupBox4.Controls.Add(this.Day);
            this.groupBox4.Location = new System.Drawing.Point(7, 255);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(698, 50);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            // 
            // year
            // 
            this.year.AutoSize = true;
            this.year.Location = new System.Drawing.Point(534, 19);
            this.year.Name = "year";
            this.year.Size = new System.Drawing.Size(109, 17);
            this.year.TabIndex = 2;
            this.year.Text = "Create year folder";
            this.year.UseVisualStyleBackColor = true;
            // 
            // month
            // 
            this.month.AutoSize = true;
            this.month.Location = new System.Drawing.Point(282, 19);
            this.month.Name = "month";
            this.month.Size = new System.Drawing.Size(118, 17);
            this.month.TabIndex = 1;
            this.month.Text = "Create month folder";
            this.month.UseVisualStyleBackColor = true;
            // 
            // Day
            // 
            this.Day.AutoSize = true;
            this.Day.Location = new System.Drawing.Point(40, 19);
            this.Day.Name = "Day";
            this.Day.Size = new System.Drawing.Size(106, 17);
            this.Day.TabIndex = 0;
            this.Day.Text = "Create day folder";
            this.Day.UseVisualStyleBackColor = true;
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(547, 320);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(70, 27);
            this.OK.TabIndex = 4;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(635, 320);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(70, 27);
            this.Cancel.TabIndex = 5;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // RMSHelp
            // 
            this.RMSHelp.BackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RMSHelp.Image = global::RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new System.Drawing.Point(705, 3);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new System.Drawing.Size(17, 17);
            this.RMSHelp.TabIndex = 113;
            this.RMSHelp.UseVisualStyleBackColor = false;
            this.RMSHelp.Click += new System.EventHandler(this.RMSHelp_Click);
            // 
            // FileNameLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(726, 359);
            this.Controls.Add(this.RMSHelp);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileNameLocation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Filename and Location for Reports";
            this.Load += new System.EventHandler(this.FileNameLocation_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
