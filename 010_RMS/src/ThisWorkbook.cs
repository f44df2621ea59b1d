/*
 * Connects an Excel workbook customization to the report tools. At Startup it loads the resource
 * manager, records the starting culture, puts an ActionsPane1 control in the actions pane and adds
 * two temporary buttons, Properties and Associate Event, to the Cell context menu. When a workbook
 * is activated and carries the "_AssemblyName" custom property, RMSMENU reads a one-shot
 * "date.txt" command file, turns its times into UTC and hands the command to
 * RMSREPORTS.RunRMSMENU. Both buttons check the active cell's comment: text ending in "xml@" marks
 * a report object, and a "NonIGSS" prefix separates other objects. Startup must run before any
 * handler, because it creates ObjAction and the button fields they use.
 */
using System;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Resources;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;


namespace RMS
{
    public partial class ThisWorkbook
    {
        string[] grid_data = new string[8];
        public Hashtable Additional_data = new Hashtable();
        object missing = Type.Missing;
        Microsoft.Office.Core.CommandBarButton Properties;
        Microsoft.Office.Core.CommandBarButton AssociateEvent;
        public static object RMSapp;
        public ActionsPane1 ObjActionPane;
        /// <summary>
        /// Pane control created in ThisWorkbook_Startup; it stays null until then, and the resize
        /// and Properties handlers read it.
        /// </summary>
        ActionsPane1 ObjAction;
        public static string hdmType;
        /// <summary>
        /// Static, and assigned only when RMSMENU reads the fifth field of date.txt, so it holds
        /// the last value read until the next command file.
        /// </summary>
        public static bool bStandardReport = false;
        /// <summary>
        /// Scans the 1-based Worksheets collection for a sheet named exactly "xml" (case-sensitive)
        /// and returns false when there is none, including for an empty collection.
        /// </summary>
        private bool WorkSheetFound()
        {
            bool FoundSheet = false;
            int nWorkSheetCount = ThisApplication.Worksheets.Count;
            for (int i = 1; i <= nWorkSheetCount; i++)
            {           
                if (((Excel.Worksheet)ThisApplication.Worksheets[i]).Name == "xml")
                {
                    FoundSheet = true;
                    break;
                }
            }
            return FoundSheet;
        }            
        /// <summary>
        /// Keeps the hosted control filling the pane: for a 300 x 600 pane the navigation pane
        /// becomes 300 x 575 and the tab control 298 wide; any exception is caught and its text
        /// discarded.
        /// </summary>
        private void ActionsPane_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                ObjAction.Width = ActionsPane.Size.Width;
                ObjAction.Height = ActionsPane.Size.Height;
                ObjAction.navigationPane1.Width = ActionsPane.Size.Width;
                ObjAction.navigationPane1.Height = ActionsPane.Size.Height - 25;
                ObjAction.tabControl1.Width = ObjAction.navigationPane1.Width - 2;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        /// <summary>
        /// ActiveCell[1, 1] is the top-left cell of the active range, so only that cell's comment
        /// decides what happens.
        /// </summary>
        private void AssociateEvent_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            if (((Excel.Range)ThisApplication.ActiveCell[1, 1]).Comment == null)
            {
                MessageBox.Show(Utilities.GetString("IDS_PLE_CHOOSE_IGSSOBJ_CONT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (((Excel.Range)ThisApplication.ActiveCell[1, 1]).Comment != null)
            {
                try
                {
                    string commentPath = ((Excel.Range)ThisApplication.ActiveCell[1, 1]).Comment.Text();
                    // Only report object cells, whose comment ends in "xml@" and doesn't start
                    // with "NonIGSS", can take an event.
                    if (commentPath.EndsWith("xml@") == true && !commentPath.StartsWith("NonIGSS"))
                    {
                        ReportEventList.m_EventName_Ref_Provider(ThisApplication);
                        // The AddEvent dialog opens only if the list EventNames is non-empty after
                        // m_EventName_Ref_Provider has run; otherwise the user is told there is
                        // nothing to associate.
                        if (ReportEventList.EventNames.Count > 0)
                        {
                            AddEvent frmAddEvent = new AddEvent(ThisApplication);
                            frmAddEvent.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show(Utilities.GetString("IDS_CREATE_EVENT_CONT"),// There are no events to associate
                                Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                        }
                    }
                    else
                    {
                        MessageBox.Show(Utilities.GetString("IDS_ASSOCIATE_EVENT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception xmlException)
                {
                    // Any failure during the lookup or the dialog is shown in full in the
                    // error-details dialog.
                    ErrorExceptionDetails erroeDialog = new ErrorExceptionDetails(xmlException);
                    erroeDialog.ShowDialog();
                }
            }
        }
        /// <summary>
        /// The last argument to Controls.Add is Office's Temporary flag, so both buttons go away
        /// when Excel closes; the fields must be set here before Startup attaches the Click
        /// handlers.
        /// </summary>
        public void m_CellProperty()
        {
            int n = ThisApplication.CommandBars["Cell"].Controls.Count;
            Properties = (Office.CommandBarButton)ThisApplication.CommandBars["Cell"].Controls.Add(Office.MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
            Properties.Caption = Utilities.GetString("IDS_TXT_PROPERTIES");
            AssociateEvent = (Office.CommandBarButton)ThisApplication.CommandBars["Cell"].Controls.Add(Office.MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
            Properties.Caption = Utilities.GetString("IDS_TXT_PROPERTIES");
            AssociateEvent.Caption = Utilities.GetString("IDS_TXT_ASSOCIATE_EVENT");            
        }
        /// <summary>
        /// Follows the active cell's comment to a cell on the "xml" sheet whose comment holds the
        /// object's XML, then asks Utilities whether that object exists. A non-numeric position, a
        /// missing comment or a missing sheet throws, and Properties_Click turns that into its
        /// "choose a valid object" warning.
        /// </summary>
        private bool CheckObjectIsValid()
        {
            bool isvalidobject = true;
            string commentPath = ThisApplication.ActiveCell.Comment.Text();
            string xmlrowpos = "";
            string xmlcellpos = "";

            // The helper fills the row and column text, and both are parsed with Convert.ToInt32
            // before the cell is read.
            Utilities.m_GetxmlPos_for_SelectedObject(commentPath, ref xmlrowpos, ref xmlcellpos);
            int colvalue = Convert.ToInt32(xmlcellpos);
            int rowvalue = Convert.ToInt32(xmlrowpos);
            Excel.Worksheet Xml_Sheet = (Excel.Worksheet)ThisApplication.ActiveWorkbook.Worksheets["xml"];


            string Xmltext = ((Excel.Range)Xml_Sheet.Cells[rowvalue, colvalue]).Comment.Text();

            XmlDataDocument xmldoc = new XmlDataDocument();
            // With no resolver, external references in the comment XML are not fetched.
            xmldoc.XmlResolver = null;
            string _ObjDatasourceName = "";
            string _ObjectName = "";
            string System = "";
            if (Xmltext != "")
            {
                xmldoc.LoadXml(Xmltext);
                XmlElement root = xmldoc.DocumentElement;
                XmlNode parentnode = root.ParentNode;
                XmlNode xmlnode = root.FirstChild;
                XmlNode Objparam = null; ;

                // Walks only the root's direct children, matching names case-insensitively through
                // ToUpper.
                while (xmlnode != null)
                {
                    string strName = xmlnode.Name;

                    if (strName.ToUpper() == "OBJPARAMETER")
                    {
                        Objparam = xmlnode.FirstChild;
                        // An XPath starting with "//" searches the whole document, so this takes
                        // the first Area and Object elements anywhere, not only those under
                        // Objparam.
                        System = Objparam.SelectSingleNode("//Area").InnerText;
                        _ObjectName = Objparam.SelectSingleNode("//Object").InnerText;
                    }
                    else if (strName.ToUpper() == "ADDITIONALOBJPAR")
                    {
                        // Reading DataSource ends the walk, so siblings after ADDITIONALOBJPAR are
                        // not examined.
                        _ObjDatasourceName = Objparam.SelectSingleNode("//DataSource").InnerText;
                        break;
                    }

                    xmlnode = xmlnode.NextSibling;
                }
            }
            isvalidobject = Utilities.IsValidObject(_ObjDatasourceName, System, _ObjectName, false);
            if(!isvalidobject)
                MessageBox.Show("[" + _ObjectName + "] object not found");
            return isvalidobject;
        }
        
        /// <summary>
        /// Picks a branch from the comment: report object cells are validated and then edited in
        /// ObjectProperties, "NonIGSS" cells open AddOther in property mode with the pane's
        /// explorer list, and any other comment gets a warning.
        /// </summary>
        private void Properties_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            // This warning doesn't return; the following non-null check is what stops further work
            // for cells without a comment.
            if (((Excel.Range)ThisApplication.ActiveCell[1, 1]).Comment == null)
            {
                 MessageBox.Show(Utilities.GetString("IDS_PLE_CHOOSE_IGSSOBJ_CONT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }
            if (((Excel.Range)ThisApplication.ActiveCell[1, 1]).Comment != null)
            {
                try
                {
                    string commentPath = ThisApplication.ActiveCell.Comment.Text();
                    if (commentPath.EndsWith("xml@") == true && !commentPath.StartsWith("NonIGSS"))
                    {
                        if (CheckObjectIsValid())
                        {
                        ObjectProperties objProperties = new ObjectProperties();
                        objProperties.ExcelApp = ThisApplication;
                        objProperties.ShowDialog();
                        }
                    }
                    else if (commentPath.EndsWith("xml@") == true && commentPath.StartsWith("NonIGSS"))
                    {
                        AddOther objAddOther = new AddOther(ObjAction.Exp_listView);
                        objAddOther.ExcelApplication = ThisApplication;
                        objAddOther.PropertyClicked = true;
                        objAddOther.ShowDialog();
                    }
                    else if (commentPath.EndsWith("xml@") == false)
                    {
                        MessageBox.Show(Utilities.GetString("IDS_PLE_CHOOSE_IGSSOBJ_CONT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                    }
                }
                catch (Exception)
                {
                    // Every exception, including parse and lookup failures from
                    // CheckObjectIsValid, ends in the same warning.
                    MessageBox.Show(Utilities.GetString("IDS_CHOOSE_VALIDOBJ"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
            }
        }
        /// <summary>
        /// Runs a report command handed over in date.txt in the report directory, '@'-separated as
        /// command, start, stop, UTC flag and standard-report flag. The file is deleted right after
        /// reading, so each command runs only once and later activations do nothing. For
        /// "Print@start@stop@False@True" the command becomes PRINT, both times are turned into UTC
        /// and cell D3 of the first sheet gets the local zone's standard name.
        /// </summary>
        private void RMSMENU()
        {
            string obj = "";
            string reportFile = Utilities.m_getReportDirectory();
            reportFile += "date.txt";
            if (File.Exists(reportFile))
            {
                Cursor.Current = Cursors.WaitCursor;
                obj = File.ReadAllText(reportFile);
                string[] tempArray = obj.Split('@');
                File.Delete(reportFile);

                string commandType = tempArray[0];
                RMSREPORTS.strStartDayTime = tempArray[1];
                RMSREPORTS.strStopDayTime = tempArray[2];
                if (tempArray[3] != null)
                {
                    RMSREPORTS.UTC = Convert.ToBoolean(tempArray[3]);

                }
                // Local times are parsed with the current culture, converted to UTC and written
                // back as strings, so RunRMSMENU always receives UTC times.
                if (!RMSREPORTS.UTC)// If UTC==false Local Time
                {
                    DateTime localtime = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
                    DateTime UTCTime = localtime.ToUniversalTime();// converting local time to UTC Start Time
                    RMSREPORTS.strStartDayTime = UTCTime.ToString();//UTC Start Time

                    DateTime localtime1 = Convert.ToDateTime(RMSREPORTS.strStopDayTime);
                    DateTime UTCTime1 = localtime1.ToUniversalTime();
                    RMSREPORTS.strStopDayTime = UTCTime1.ToString();//UTC End time
                }
                if (tempArray[4] != null)
                {
                    bStandardReport = Convert.ToBoolean(tempArray[4]);
                }

                commandType = commandType.ToUpper();
                Excel.Worksheet oSheet1 = (Excel.Worksheet)ThisApplication.Worksheets[1];
                // Cell [3, 4] is D3 of the first worksheet; it is written under the US culture,
                // showing the zone for PRINT and PREVIEW and cleared for other commands.
                if (bStandardReport)
                {
                    Utilities.SetUSCulture();
                    if (commandType == "PRINT" || commandType == "PREVIEW")
                    {
                        if (RMSREPORTS.UTC)
                        {

                            oSheet1.Cells[3, 4] = "UTC";
                        }
                        else
                        {
                            string strTimezone = System.TimeZone.CurrentTimeZone.StandardName;
                            oSheet1.Cells[3, 4] = strTimezone;
                        }
                    }
                    else
                    {
                        oSheet1.Cells[3, 4] =  "";
                    }
                    Utilities.ResetTheCurrentCulture();
                }
                // The command is upper-cased before it is passed on, so the file's command text is
                // case-insensitive.
                RMSREPORTS.RunRMSMENU(ThisApplication, commandType);
                Cursor.Current = Cursors.Default;
            }
        }        
        /// <summary>
        /// With no pending date.txt the workbook is in interactive use, so the task pane is shown;
        /// with one present the pane is left alone while the command runs.
        /// </summary>
        private void ThisApplication_WorkbookActivate(Excel.Workbook Wb)
        {
            string dateFile = Utilities.m_getReportDirectory();
            dateFile += "date.txt";
            if (!File.Exists(dateFile))
            {
                ThisApplication.AlertBeforeOverwriting = true;
                Globals.ThisWorkbook.Application.DisplayDocumentActionTaskPane = true;
                Globals.ThisWorkbook.ActionsPane.Visible = true;
            }
            // The check uses ThisApplication.ActiveWorkbook rather than the Wb argument, and any
            // custom property named "_AssemblyName" marks the workbook as one of these report
            // documents.
            Excel.Workbook oWorkbook = ThisApplication.ActiveWorkbook;
            Office.DocumentProperties docProps =
                (Office.DocumentProperties)oWorkbook.CustomDocumentProperties;

            bool isRMSDoc = false;

            if (docProps != null)
            {                 
                foreach (Office.DocumentProperty prop in docProps)
                {                 
               
                    if (prop.Name == "_AssemblyName")
                    {

                        isRMSDoc = true;
                        
                    }
                }
            }

            if (isRMSDoc)
            {
        
                RMSMENU();
            }
        }
               
        /// <summary>
        /// Order matters here: the buttons must exist before their Click handlers are attached, and
        /// ObjAction must be in the pane before resize events arrive.
        /// </summary>
        private void ThisWorkbook_Startup(object sender, System.EventArgs e)
        {
            // Stored in the static RM, which GetResourceManager hands out; it is null until this
            // line runs.
            RM = new ResourceManager("RMS.RMSDefines", Assembly.GetExecutingAssembly());
            // The culture in force at start-up is the one ResetTheCurrentCulture restores.
            if (Utilities.currentCulture == null)
                Utilities.currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            ObjAction = new ActionsPane1();
            ObjAction.ExcelApp = ThisApplication;
            ActionsPane.Controls.Add(ObjAction);
            ActionsPane.SizeChanged += new EventHandler(ActionsPane_SizeChanged);
            m_CellProperty();
            Properties.Click += new Office._CommandBarButtonEvents_ClickEventHandler(Properties_Click);
            AssociateEvent.Click += new Office._CommandBarButtonEvents_ClickEventHandler(AssociateEvent_Click);
            ThisApplication.WorkbookActivate += new Excel.AppEvents_WorkbookActivateEventHandler(ThisApplication_WorkbookActivate);
        }

        /// <summary>
        /// Resets the command bar named by the IDS_TXT_CELL resource string, which restores its
        /// built-in state and removes the buttons added by m_CellProperty.
        /// </summary>
        private void ThisWorkbook_Shutdown(object sender, EventArgs e)
        {
            GC.Collect();
            ThisApplication.CommandBars[Utilities.GetString("IDS_TXT_CELL")].Reset();
        }

        #region VSTO Designer generated code
        static object defaultParameter = Type.Missing;
        static ResourceManager RM = null;
        public static ResourceManager GetResourceManager()
        {
            return (RM);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            // FinishInitialization calls this before OnStartup, so both handlers are attached
            // before Startup is raised.
            this.Startup += new System.EventHandler(ThisWorkbook_Startup);
            this.Shutdown += new System.EventHandler(ThisWorkbook_Shutdown);

        }

        #endregion
    }
}
