/*
 * Drives an action pane inside Excel that places data objects, expressions and events into a
 * report workbook. Load builds five tab controls (LOG, BCL and generic hour, day and month) that
 * share one grid_data array with this pane. Placing an object writes a readable locator comment on
 * the chosen report cell. It also writes a matching XML block, built with DataSet.GetXml, as the
 * comment of a cell on the protected "xml" worksheet, labelled "IGSS-xml" or "Non-IGSS-xml".
 * Expressions and events are XML comments on fixed rows of that sheet: the list views are filled
 * from them, and the edit and delete handlers read, rewrite or clear them. Static fields such as
 * strUserDataSrc, strGenType and EventValues carry state between the tab handlers, the dialogs and
 * the static marker methods, and ExcelApp must be set before any handler runs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RMS
{
    public partial class ActionsPane1 : UserControl
    {
        /// <summary>
        /// Password given to every Unprotect and Protect of the "xml" sheet in this class; each
        /// write unprotects the sheet, changes one area and protects it again with this same value.
        /// </summary>
        private const string XmlSheetPassword = "<xml-sheet-password>";

        /// <summary>
        /// Held as object and cast to Microsoft.Office.Interop.Excel.Application at each use, so
        /// every Excel handler below depends on it being assigned before it runs.
        /// </summary>
        public object ExcelApp;
        public DataSet ReportData = new DataSet();
        /// <summary>
        /// References to the five tab controls created at load; navigationPane1_SizeChanged resizes
        /// them only when all five are non-null, so a failed or skipped load leaves resizing
        /// inactive.
        /// </summary>
        private LOG ObjLog1;
        private BCL ObjBCL1;
        private GenHour ObjGenHour1;
        private GenDay ObjGenDay1;
        private GenMonth ObjGenMonth1;
        private string strEditingExpressionString = "";
        /// <summary>
        /// Event table of 100 rows by 2 columns that is handed to each ReportEventList dialog
        /// opened from this pane; this class only passes it on.
        /// </summary>
        private string[,] strEvent = new string[100, 2];
        /// <summary>
        /// Passed by ref to Utilities.GetXMLSheetRowAndCol on every placement, so that helper can
        /// read and update it across calls; it starts at the first row of the IGSS/non-IGSS area of
        /// the xml sheet.
        /// </summary>
        public static int maxxmlRow = Defines.XML_IGSS_NONIGSS_ROW;
        /// <summary>
        /// Shared data-source text. Tab clicks set it to "Log data", "BCL data" or "GenHDM data",
        /// load copies it from each tab control, and m_ObjxmlMaker writes it into the cell comment
        /// and compares it with "Log data" to choose the Atom or InputReduction column.
        /// </summary>
        public static string strUserDataSrc = "";
        /// <summary>
        /// Generic period set by the HOUR, DAY and MONTH tabs; right after load it holds the
        /// GenMonth control's strDataSrcType, because that tab is set up last.
        /// </summary>
        public static string strGenType = "Hour";
        /// <summary>
        /// Static name-to-text map filled by m_EventEdit from an EVENTLIST element; nothing in this
        /// class clears it, so keys from one edit stay until a later edit overwrites them.
        /// </summary>
        public static Hashtable EventValues = new Hashtable();
        /// <summary>
        /// Passed to every ReportEventList dialog opened from this pane, in both add and edit mode.
        /// </summary>
        public static Hashtable EventDetails = new Hashtable();
        public static string[] ExpressionName = new string[100];
        /// <summary>
        /// The same array instance is given to all five tab controls, so they and this pane share
        /// it; indices 0 to 5 are read as object, description, area, object type, reduction and
        /// unit.
        /// </summary>
        private string[] grid_data = new string[8];
        /// <summary>
        /// Cleared and handed to the Wizard before each placement; m_xmlMaker then reads the same
        /// Hashtable, so after the Wizard it must hold every key that m_ObjxmlMaker looks up.
        /// </summary>
        public Hashtable Additional_data = new Hashtable();
        private Hashtable LastAccessed = new Hashtable();

        public ActionsPane1()
        {
            InitializeComponent();
        }

        private void ActionsPane1_Load(object sender, EventArgs e)
        {
            // The pane is built only when Utilities.IsConnectionAvailable returns true; otherwise
            // no tab control exists and the later size handler does nothing.
            if (Utilities.IsConnectionAvailable())
            {
                try
                {
                    // Unit texts are loaded before any tab is created. Each m_*_DataSrc call
                    // overwrites strUserDataSrc, so the value left after load is the one from
                    // m_GenMonth_DataSrc. An exception stops the sequence, keeps the tabs created
                    // so far and shows the error dialog.
                    DBAccess.m_LoadUnitText();
                    // LOG Tab values 
                    m_LOG_DataSrc();
                    // BCL Tab values 
                    m_BCL_DataSrc();
                    // GenDay Tab values 
                    m_GenDay_DataSrc();
                    // GenHour Tab values
                    m_GenHour_DataSrc();
                    // GenMonth Tab values 
                    m_GenMonth_DataSrc();
                    // Shows the first tab and hides the add-expression button, which only
                    // ExpressionBuilder_Click makes visible again.
                    tabControl1.SelectedTabIndex = 0;
                    ExprAddtoReprt.Visible = false;
                }
                catch (Exception ex)
                {
                    ErrorExceptionDetails exDlg = new ErrorExceptionDetails(ex);
                    exDlg.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Double-clicking the grid places the selected object, exactly like the Paste and Add
        /// buttons.
        /// </summary>
        private void m_Grid_DoubleClick(object sender, EventArgs e)
        {
            m_IGSS_Object_xml_marker();
        }

        public void m_IGSS_Object_xml_marker()
        {
            // Excel calls in this class sit between Utilities.SetUSCulture and
            // Utilities.ResetTheCurrentCulture; here the reset comes before any dialog or message
            // box opens.
            Utilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            // The active cell's displayed text is read. Any non-empty text blocks a placement,
            // including the "0" that an earlier placement leaves behind, so one cell cannot
            // receive two objects this way.
            string bActiveCell = ((Microsoft.Office.Interop.Excel.Range)excel.ActiveCell[1, 1]).Text.ToString();
            Utilities.ResetTheCurrentCulture();
            if (bActiveCell == "")
            {
                // Only indices 0, 2 and 3 are needed to open the Wizard; the other indices are
                // read later by m_ObjxmlMaker. An empty or null object name shows a warning
                // instead.
                string ons = grid_data[0];
                string areaname = grid_data[2];
                string ot = grid_data[3];
                if (ons != "" && ons != null)
                {
                    // Cleared so no key from an earlier placement carries over; the Wizard
                    // receives this same Hashtable instance, and m_xmlMaker reads it afterwards.
                    Additional_data.Clear();
                    Wizard objwiz = new Wizard(Additional_data, ons, areaname, ot);
                    objwiz.xl = excel.Application;
                    objwiz.ActPane = this;
                    objwiz.ShowDialog();
                    // When the Wizard does not report success, nothing is written to the report
                    // cell or the xml sheet.
                    if (objwiz.WizardResult)
                    {
                        m_xmlMaker();
                    }
                }
                else if (ons == "" || ons == null)
                    MessageBox.Show(Utilities.GetString("IDS_SEL_OBJ_ACTPANE_CONT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (bActiveCell != "")
                MessageBox.Show(Utilities.GetString("IDS_SEL_EMPTY_CELL_PLACEONOBJ"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// xml placement to objects
        /// </summary>
        /// <returns></returns>
        public void m_xmlMaker()
        {
            // Interactive mode: bStandardRprt false together with a null cell makes m_ObjxmlMaker
            // take the current active cell, and the static strUserDataSrc is used as the data
            // source.
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            bool bStandardRprt = false;
            Microsoft.Office.Interop.Excel.Range Active_Cell = null;
            
            m_ObjxmlMaker(grid_data, Additional_data, bStandardRprt, Active_Cell, excel);
        }

        /// <summary>
        /// Writes one IGSS object placement. Interactive mode (bStandardRprt false) uses the active
        /// cell and the static strUserDataSrc. Standard mode needs Active_Cell from the caller and
        /// takes the source from Additional_data["DataSource"]. Every Additional_data key read
        /// below must exist, because a missing key yields null and the ToString call throws.
        /// </summary>
        public static void m_ObjxmlMaker(string[] grid_data, Hashtable Additional_data, bool bStandardRprt, Microsoft.Office.Interop.Excel.Range Active_Cell, object xl)
        {

            Utilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)xl;
            DataTable objTable_IGSSObj = new DataTable("ObjParameter");
            DataColumn colObject = new DataColumn("Object", typeof(System.String));
            DataColumn colDescription = new DataColumn("Description", typeof(System.String));
            DataColumn colArea = new DataColumn("Area", typeof(System.String));
            DataColumn colOT = new DataColumn("ObjType", typeof(System.String));
            DataColumn colReduction = new DataColumn("Reduction", typeof(System.String));
            DataColumn colUnit = new DataColumn("Unit", typeof(System.String));
            DataColumn colCell = new DataColumn("CellRef", typeof(System.String));

            // The workbook must contain a worksheet named "xml"; the Worksheets lookup fails
            // otherwise.
            Microsoft.Office.Interop.Excel.Worksheet myxmlSheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Worksheets["xml"];
            int ContentRowCount = 0, columnNo = 0; ;
            // Reserves the next free slot on the xml sheet; ContentRowCount and columnNo then
            // address both the locator text in the report comment and the cell that stores the
            // XML.
            Utilities.GetXMLSheetRowAndCol(ref maxxmlRow, ref ContentRowCount, ref columnNo, excel);
            Microsoft.Office.Interop.Excel.Worksheet activeSheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet;
            if (bStandardRprt == false)
            {
                // Captured before the value is written, so the comment below goes on this cell.
                // The "0" is also what makes m_IGSS_Object_xml_marker refuse this cell next time.
                Active_Cell = (Microsoft.Office.Interop.Excel.Range)excel.ActiveCell[1, 1];
                excel.ActiveCell[1, 1] = "0";
            }

            if (bStandardRprt == true)
            {
                // A standard report overwrites the static source. That value then also decides the
                // Atom or InputReduction column below, and it stays set for later interactive
                // placements.
                strUserDataSrc = Additional_data["DataSource"].ToString();
            }
            // The last line is the locator that ties the report cell to its xml slot. For
            // grid_data[0] = " Tank1 " and slot row 5, column 3 it ends with "Tank1_5:3xml@"; only
            // this line trims the name, and the Object line keeps the spaces.
            string commenttext = "Object:" + grid_data[0] + "\nPeriod:" + Additional_data["Intervals"].ToString() + "\nReduction:" +
                                Additional_data["Reduction1"].ToString() + "\nAdditional Reduction:" + Additional_data["AdditionalRed"].ToString() + "\nData Source:" + strUserDataSrc
                                + "\n" + grid_data[0].Trim() + "_" + ContentRowCount + ":" + columnNo + "xml@";

            // An existing comment is deleted first, because Excel's AddComment fails on a cell
            // that already has one.
            if (Active_Cell.Comment != null)
            {
                Active_Cell.Comment.Delete();
            }
            Active_Cell.AddComment(commenttext);
            // Written again after the comment, so standard mode, which skipped the write above,
            // also leaves "0" in the cell.
            Active_Cell[1, 1] = "0";
            Active_Cell.Comment.Shape.Width = 150;

            objTable_IGSSObj.Columns.Add(colObject);
            objTable_IGSSObj.Columns.Add(colDescription);
            objTable_IGSSObj.Columns.Add(colArea);
            objTable_IGSSObj.Columns.Add(colOT);
            objTable_IGSSObj.Columns.Add(colReduction);
            objTable_IGSSObj.Columns.Add(colUnit);
            objTable_IGSSObj.Columns.Add(colCell);
                    
            // ObjParameter gets exactly one row, filled from grid_data indices 0 to 5; CellRef
            // holds the whole comment text, with the locator line included.
            DataRow dataRow = objTable_IGSSObj.NewRow();
            dataRow["Object"] = grid_data[0];
            dataRow["Description"] = grid_data[1];
            dataRow["Area"] = grid_data[2];
            dataRow["ObjType"] = grid_data[3];
            dataRow["Reduction"] = grid_data[4];
            dataRow["Unit"] = grid_data[5];
            dataRow["CellRef"] = commenttext;
            objTable_IGSSObj.Rows.Add(dataRow);

            DataSet objDataSetIGSSObj = new DataSet("RMSObjects");
            objDataSetIGSSObj.Tables.Add(objTable_IGSSObj);

            DataTable objTable_AdditionalObjPar = new DataTable("AdditionalObjPar");
            DataColumn colEventName = new DataColumn("EventName", typeof(System.String));
            DataColumn colDataSource = new DataColumn("DataSource", typeof(System.String));
            DataColumn colGenHDM = new DataColumn("GenHDM", typeof(System.String));
            DataColumn colIntervals = new DataColumn("Intervals", typeof(System.String));
            DataColumn colReduction1 = new DataColumn("Reduction1", typeof(System.String));
            DataColumn colCondition = new DataColumn("Condition", typeof(System.String));
            DataColumn colAdditionalRed = new DataColumn("AdditionalRed", typeof(System.String));
            DataColumn colTimeStamps = new DataColumn("TimeStamps", typeof(System.String));
            DataColumn colLimitOutput = new DataColumn("LimitOutput", typeof(System.String));
            DataColumn colTextInserted = new DataColumn("TextInserted", typeof(System.String));
            DataColumn colDfound = new DataColumn("Dfound", typeof(System.String));
            DataColumn colEventfound = new DataColumn("Eventfound", typeof(System.String));
            DataColumn colAfterData = new DataColumn("AfterData", typeof(System.String));
            DataColumn colText = new DataColumn("Text", typeof(System.String));
            DataColumn colSkipCell = new DataColumn("SkipCell", typeof(System.String));
            DataColumn colLeaveCell = new DataColumn("LeaveCell", typeof(System.String));
            DataColumn colSheetName = new DataColumn("SheetName", typeof(System.String));
            DataColumn colDirection = new DataColumn("Direction", typeof(System.String));
            DataColumn colValuesDir = new DataColumn("ValuesDir", typeof(System.String));
            DataColumn colValueCount = new DataColumn("ValueCount", typeof(System.String));
            DataColumn colCellCount = new DataColumn("CellCount", typeof(System.String));
            DataColumn colEventNumber = new DataColumn("EventNumber", typeof(System.String));
            DataColumn colIntervalValue = new DataColumn("IntervalValue", typeof(System.String));
            DataColumn colAreaName = new DataColumn("AreaName", typeof(System.String));
            DataColumn colAtom = new DataColumn("Atom", typeof(System.String));
            DataColumn colInputReduction = new DataColumn("InputReduction", typeof(System.String));
            DataColumn colType = new DataColumn("Type", typeof(System.String));
            DataColumn colIndex = new DataColumn("Index", typeof(System.String));
            
            // Add order sets the element order in the XML. EventName and EventNumber come right
            // before DataSource, and m_ParsingIGSS_Object_xml depends on that order when it
            // rebuilds the text between <EventName> and <DataSource>.
            objTable_AdditionalObjPar.Columns.Add(colEventName);
            objTable_AdditionalObjPar.Columns.Add(colEventNumber);
            objTable_AdditionalObjPar.Columns.Add(colDataSource);
            objTable_AdditionalObjPar.Columns.Add(colGenHDM);
            objTable_AdditionalObjPar.Columns.Add(colIntervals);
            objTable_AdditionalObjPar.Columns.Add(colReduction1);
            objTable_AdditionalObjPar.Columns.Add(colCondition);
            objTable_AdditionalObjPar.Columns.Add(colAdditionalRed);
            objTable_AdditionalObjPar.Columns.Add(colTimeStamps);
            objTable_AdditionalObjPar.Columns.Add(colLimitOutput);
            objTable_AdditionalObjPar.Columns.Add(colTextInserted);
            objTable_AdditionalObjPar.Columns.Add(colDfound);
            objTable_AdditionalObjPar.Columns.Add(colEventfound);
            objTable_AdditionalObjPar.Columns.Add(colAfterData);
            objTable_AdditionalObjPar.Columns.Add(colText);
            objTable_AdditionalObjPar.Columns.Add(colSkipCell);
            objTable_AdditionalObjPar.Columns.Add(colLeaveCell);
            objTable_AdditionalObjPar.Columns.Add(colSheetName);
            objTable_AdditionalObjPar.Columns.Add(colDirection);
            objTable_AdditionalObjPar.Columns.Add(colValuesDir);
            objTable_AdditionalObjPar.Columns.Add(colValueCount);
            objTable_AdditionalObjPar.Columns.Add(colCellCount);
            objTable_AdditionalObjPar.Columns.Add(colIntervalValue);
            objTable_AdditionalObjPar.Columns.Add(colAreaName);
            objTable_AdditionalObjPar.Columns.Add(colIndex);
            // Exactly one of Atom or InputReduction is added, and the same test decides which
            // value is filled below. Only the exact text "Log data", as set by LOGTab_Click,
            // selects Atom.
            if (strUserDataSrc.CompareTo("Log data") == 0)
            {
                objTable_AdditionalObjPar.Columns.Add(colAtom);
            }
            else
            {
                objTable_AdditionalObjPar.Columns.Add(colInputReduction);
            }
            objTable_AdditionalObjPar.Columns.Add(colType);

            // One row is built from Additional_data; every value goes through ToString, so all
            // columns hold text whatever type the caller stored.
            DataRow objRow = objTable_AdditionalObjPar.NewRow();
            objRow["EventName"] = Additional_data["EventName"].ToString();
            objRow["DataSource"] = Additional_data["DataSource"].ToString();
            objRow["GenHDM"] = Additional_data["GenHDM"].ToString();
            objRow["Intervals"] = Additional_data["Intervals"].ToString();
            objRow["Reduction1"] = Additional_data["Reduction1"].ToString();
            objRow["Condition"] = Additional_data["Condition"].ToString();
            objRow["AdditionalRed"] = Additional_data["AdditionalRed"].ToString();
            objRow["TimeStamps"] = Additional_data["TimeStamps"].ToString();
            objRow["LimitOutput"] = Additional_data["LimitOutput"].ToString();
            objRow["TextInserted"] = Additional_data["TextInserted"].ToString();
            objRow["Dfound"] = Additional_data["Dfound"].ToString();
            objRow["Eventfound"] = Additional_data["Eventfound"].ToString();
            objRow["AfterData"] = Additional_data["AfterData"].ToString();
            objRow["Text"] = Additional_data["Text"].ToString();
            objRow["SkipCell"] = Additional_data["SkipCell"].ToString();
            objRow["LeaveCell"] = Additional_data["LeaveCell"].ToString();
            objRow["ValueCount"] = Additional_data["ValueCount"].ToString();
            objRow["SheetName"] = Additional_data["SheetName"].ToString();
            objRow["Direction"] = Additional_data["Direction"].ToString();
            objRow["ValuesDir"] = Additional_data["ValuesDir"].ToString();
            objRow["CellCount"] = Additional_data["CellCount"].ToString();
            objRow["EventNumber"] = Additional_data["EventNumber"].ToString();
            objRow["IntervalValue"] = Additional_data["IntervalValue"].ToString();
            if (strUserDataSrc.CompareTo("Log data") == 0)
            {
                objRow["Atom"] = Additional_data["Atom"].ToString();
            }
            else
            {
                objRow["InputReduction"] = Additional_data["InputReduction"].ToString();
            }
            objRow["AreaName"] = Additional_data["AreaName"].ToString();
            objRow["Type"] = Additional_data["Type"].ToString();
            objRow["Index"] = Additional_data["Index"].ToString();

            objTable_AdditionalObjPar.Rows.Add(objRow);
            objDataSetIGSSObj.Tables.Add(objTable_AdditionalObjPar);

            // GetXml serialises both tables under the RMSObjects root. This string becomes the
            // comment of the slot cell.
            string objRmsString = objDataSetIGSSObj.GetXml();

            // The sheet is unprotected only for this write and protected again with the same
            // password. The label "IGSS-xml" written next is what m_ParsingIGSS_Object_xml and
            // m_RemoveDeletedEventRef_From_xml look for.
            myxmlSheet.Unprotect(XmlSheetPassword);
            myxmlSheet.Cells[ContentRowCount, columnNo] = "IGSS-xml";
            ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[ContentRowCount, columnNo]).AddComment(objRmsString);
            myxmlSheet.Protect(XmlSheetPassword, false, true, true,
                        true, false, false, false, false, false, false, false,
                        false, false, false, false);
            Utilities.ResetTheCurrentCulture();
        }

        private void AddOther_Click(object sender, EventArgs e)
        {
            // AddOther fills its own Additional_data. The marker then reserves a new slot if the
            // dialog left CellReference empty, or rewrites the slot that CellReference names.
            AddOther objAddOther = new AddOther(this.Exp_listView);
            objAddOther.ExcelApplication = ExcelApp;
            objAddOther.ShowDialog();
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            if (objAddOther.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                Microsoft.Office.Interop.Excel.Range Active_Cell = null;
                string cellRefNo = "";
                // Interactive mode with no cell, so the marker works on the active cell.
                m_Non_IGSS_Xml_Marker(excel, false, objAddOther.Additional_data, Active_Cell, cellRefNo);

            }
        }

        /// <summary>
        /// Writes a non-IGSS placement as a NonIGSSObjects XML block. An empty
        /// NonIGSS_data["CellReference"] means a new placement: a fresh slot is reserved and a
        /// "NonIGSS@type_row:colxml@" locator goes on the report cell. A non-empty one names an
        /// existing slot, whose row and column are parsed from it and whose old XML is replaced,
        /// while the report cell's comment is left unchanged.
        /// </summary>
        public static void m_Non_IGSS_Xml_Marker(Microsoft.Office.Interop.Excel.Application xl, bool bStandard, Hashtable NonIGSS_data, Microsoft.Office.Interop.Excel.Range Active_Cell, string strNonIGSS_Comment)
        {
            Microsoft.Office.Interop.Excel.Application excel = xl;
            DataSet objDataSet = new DataSet("NonIGSSObjects");
            DataTable objTable_NonIGSSObj = new DataTable("AddOtherObject");

            DataColumn colCellReference = new DataColumn("CellReference", typeof(System.String));
            DataColumn colEventName = new DataColumn("EventName", typeof(System.String));
            DataColumn colEventNumber = new DataColumn("EventNumber", typeof(System.String));
            DataColumn colAddOtherType = new DataColumn("AddOtherType", typeof(System.String));
            DataColumn colUDText = new DataColumn("TextInserted", typeof(System.String));
            DataColumn colDfound = new DataColumn("Dfound", typeof(System.String));
            DataColumn colEventFound = new DataColumn("Eventfound", typeof(System.String));
            DataColumn colAfterData = new DataColumn("AfterData", typeof(System.String));
            DataColumn colAddOText = new DataColumn("Text", typeof(System.String));
            DataColumn colSheetName = new DataColumn("SheetName", typeof(System.String));
            DataColumn colExpressionName = new DataColumn("ExpressionName", typeof(System.String));
            DataColumn colExpressionTxt = new DataColumn("ExpressionTxt", typeof(System.String));

            objTable_NonIGSSObj.Columns.Add(colCellReference);
            objTable_NonIGSSObj.Columns.Add(colEventName);
            objTable_NonIGSSObj.Columns.Add(colEventNumber);
            objTable_NonIGSSObj.Columns.Add(colAddOtherType);
            objTable_NonIGSSObj.Columns.Add(colUDText);
            objTable_NonIGSSObj.Columns.Add(colDfound);
            objTable_NonIGSSObj.Columns.Add(colEventFound);
            objTable_NonIGSSObj.Columns.Add(colAfterData);
            objTable_NonIGSSObj.Columns.Add(colAddOText);
            objTable_NonIGSSObj.Columns.Add(colSheetName);
            objTable_NonIGSSObj.Columns.Add(colExpressionName);
            objTable_NonIGSSObj.Columns.Add(colExpressionTxt);

            Utilities.SetUSCulture();
            Microsoft.Office.Interop.Excel.Worksheet myxmlSheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Worksheets["xml"];
            Microsoft.Office.Interop.Excel.Range objActive_Cell = null;
            // Interactive mode takes the active cell and writes "0" into it, as IGSS placements
            // do; standard mode uses the cell the caller passes.
            if (bStandard == false)
            {
                objActive_Cell = (Microsoft.Office.Interop.Excel.Range)excel.ActiveCell[1, 1];
                excel.ActiveCell[1, 1] = "0";
            }
            else
            {
                objActive_Cell = Active_Cell;
            }
            
            int ContentRowCount = 0, columnNo = 0;
            string strRow, strColumn;
            if (NonIGSS_data["CellReference"].ToString() == "")
            {
                Utilities.GetXMLSheetRowAndCol(ref maxxmlRow, ref ContentRowCount, ref columnNo, excel);
                // The locator is built from the AddOtherType and the reserved slot, and the same
                // row and column are used for the xml cell written below.
                strNonIGSS_Comment = "NonIGSS@" + NonIGSS_data["AddOtherType"].ToString() + "_" + ContentRowCount + ":" + columnNo + "xml@";
                if (objActive_Cell.Comment != null)
                {
                    objActive_Cell.Comment.Delete();
                }
                objActive_Cell.AddComment(strNonIGSS_Comment);
                objActive_Cell.Comment.Shape.Width = 150;
            }
            else
            {
                strRow = "";
                strColumn = "";
                // Recovers row and column from the stored locator, so an edit rewrites the same
                // xml cell instead of reserving another one. Text that is not numeric makes
                // Convert.ToInt32 throw.
                Utilities.m_GetxmlPos_for_SelectedObject(NonIGSS_data["CellReference"].ToString(), ref strRow, ref strColumn);
                ContentRowCount = System.Convert.ToInt32(strRow);
                columnNo = System.Convert.ToInt32(strColumn);
            }
            
            
            DataRow dRow = objTable_NonIGSSObj.NewRow();
            // CellReference stores the locator string, passed in or built above, which links this
            // XML back to its report cell.
            dRow["CellReference"] = strNonIGSS_Comment;
            dRow["EventName"] = NonIGSS_data["EventName"].ToString();
            dRow["EventNumber"] = NonIGSS_data["EventNumber"].ToString();
            dRow["AddOtherType"] = NonIGSS_data["AddOtherType"].ToString();
            dRow["TextInserted"] = NonIGSS_data["TextInserted"].ToString();
            dRow["Dfound"] = NonIGSS_data["Dfound"].ToString();
            dRow["Eventfound"] = NonIGSS_data["Eventfound"].ToString();
            dRow["AfterData"] = NonIGSS_data["AfterData"].ToString();
            dRow["Text"] = NonIGSS_data["Text"].ToString();
            dRow["ExpressionName"] = NonIGSS_data["ExpressionName"].ToString();
            dRow["ExpressionTxt"] = NonIGSS_data["ExpressionTxt"].ToString();
            Microsoft.Office.Interop.Excel.Worksheet activeSheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.ActiveSheet;
            // SheetName comes from the workbook's active sheet at the time of writing, not from
            // NonIGSS_data.
            dRow["SheetName"] = activeSheet.Name;
            objTable_NonIGSSObj.Rows.Add(dRow);

            objDataSet.Tables.Add(objTable_NonIGSSObj);
            string objRmsString = objDataSet.GetXml();
            myxmlSheet.Unprotect(XmlSheetPassword);
            // An old block in the slot is deleted and the cell cleared before rewriting, because
            // AddComment fails on a cell that already carries a comment.
            if (((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[ContentRowCount, columnNo]).Comment != null)
            {
                ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[ContentRowCount, columnNo]).Comment.Delete();
                myxmlSheet.Cells[ContentRowCount, columnNo] = "";
            }
            myxmlSheet.Cells[ContentRowCount, columnNo] = "Non-IGSS-xml";
            ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[ContentRowCount, columnNo]).AddComment(objRmsString);
            myxmlSheet.Protect(XmlSheetPassword, false, true, true,
                        true, false, false, false, false, false, false, false,
                        false, false, false, false);
            Utilities.ResetTheCurrentCulture();
        }
        
        private void Paste_Click(object sender, EventArgs e)
        {
            m_IGSS_Object_xml_marker();
        }

        /// <summary>
        /// this function parse the xml string and Add the object values or
        /// event values to the already existed xml string in Excel workbook.
        /// 
        /// </summary>
        /// <param name="n_Row"></param>
        /// <param name="n_column"></param>
        /// <param name="strEventName"></param>
        /// <param name="strEventNumber"></param>
        /// <returns></returns>
        public static void m_ParsingIGSS_Object_xml(int n_Row, int n_column, string strEventName, string strEventNumber, object xl)
        {
            // Assigns an event to one IGSS slot by editing the stored XML as plain text. A cell
            // with no comment, or one not labelled "IGSS-xml", is left unchanged.
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)xl;
            string strCellComment;

            Microsoft.Office.Interop.Excel.Worksheet myxmlSheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Worksheets["xml"];

            if (((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[n_Row, n_column]).Comment != null && ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[n_Row, n_column]).Text.ToString() == "IGSS-xml")
            {
                strCellComment = ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[n_Row, n_column]).Comment.Text("", 1, false);
                string str = "";
                int nIndex = strCellComment.IndexOf("<EventName>");
                // No <EventName> start tag means the event fields were written empty, as the
                // self-closing <EventName /> and <EventNumber />, so both tags are replaced in
                // place.
                if (nIndex == -1)
                {
                    str = "<EventName>" + strEventName + "</EventName>";
                    strCellComment = strCellComment.Replace("<EventName />", str);
                    str = "<EventNumber>" + strEventNumber + "</EventNumber>";
                    strCellComment = strCellComment.Replace("<EventNumber />", str);
                    ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[n_Row, n_column]).Comment.Delete();
                    ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[n_Row, n_column]).AddComment(strCellComment);
                }
                else
                {
                    // An event is already set, so the text from <EventName> up to <DataSource> is
                    // cut and rebuilt. For
                    // "...<EventName>E1</EventName><EventNumber>3</EventNumber><DataSource>..."
                    // both old elements are removed and the new pair is inserted just before
                    // <DataSource>. This relies on DataSource following EventNumber in the stored
                    // XML.
                    int nEventIndex = strCellComment.IndexOf("<EventName>");
                    int ntimeStamp = strCellComment.IndexOf("<DataSource>");
                    strCellComment = strCellComment.Remove(nEventIndex, ntimeStamp - nEventIndex);
                    str = "<EventName>" + strEventName + "</EventName><EventNumber>" + strEventNumber + "</EventNumber>";
                    nIndex = strCellComment.IndexOf("<DataSource>");
                    strCellComment = strCellComment.Insert(nIndex, str);
                    ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[n_Row, n_column]).Comment.Delete();
                    ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[n_Row, n_column]).AddComment(strCellComment);
                }
            }        
        }
        /// <summary>
        /// while deleting the event, checking whether any object included in the delted event
        /// from the objects existing in the xml sheet, if exists clear the Event name and 
        /// event number from the xml string 
        /// </summary>
        /// <param name="strDeletedEvent"></param>
        /// <param name="strEventRef"></param>
        public void m_RemoveDeletedEventRef_From_xml(string strDeletedEvent, string strEventRef)
        {

            string strText = "";
            // Set when an empty cell is met. Both loops test it first, so the scan runs row by row
            // over columns 1 to 9 and stops at the first empty cell.
            bool bTrue = false;
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            Microsoft.Office.Interop.Excel.Worksheet myxmlSheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Worksheets["xml"];
            Utilities.SetUSCulture();
            // The row loop has no upper limit of its own and ends only through bTrue, so it keeps
            // moving down rows until it reaches an empty cell in columns 1 to 9.
            for (int i = Defines.XML_IGSS_NONIGSS_ROW; i >= Defines.XML_IGSS_NONIGSS_ROW; i++)
            {
                if (bTrue)
                {
                    break;
                }
                for (int j = 1; j <= 9; j++)
                {
                    if (bTrue)
                    {
                        break;
                    }
                    if (((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[i, j]).Comment != null && ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[i, j]).Text.ToString() == "IGSS-xml")
                    {
                        strText = ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[i, j]).Comment.Text("", 1, false);

                        // A null XmlResolver stops LoadXml from fetching external DTDs or entities
                        // named in the comment text; the other XML readers in this class do the
                        // same.
                        System.Xml.XmlDataDocument xDoc = new System.Xml.XmlDataDocument();
                        xDoc.XmlResolver = null;
                        if (strText != "")
                        {
                            xDoc.LoadXml(strText);
                            System.Xml.XmlElement root = xDoc.DocumentElement;
                            System.Xml.XmlNode node = root.ParentNode;
                            System.Xml.XmlNode childnode = root.FirstChild;
                            string nodeValue = "";
                            System.Xml.XmlNode xNode = null; ;
                            for (; childnode != null; childnode = childnode.NextSibling)
                            {
                                //fetching first element of Additional Object Parameters and its value
                                string str = childnode.Name;
                                // Only the AdditionalObjPar element carries the event, and its
                                // EventName text is compared with the deleted event's name.
                                if (str.ToUpper() == "ADDITIONALOBJPAR")
                                {
                                    xNode = childnode.SelectSingleNode("EventName");
                                    nodeValue = xNode.InnerText.ToString();
                                    if (nodeValue == strDeletedEvent)
                                    {
                                        // RemoveAll empties EventName only, and EventNumber keeps
                                        // its text. The comment is replaced with the edited
                                        // document, and the break ends the search in this cell
                                        // while the scan goes on to the next cell.
                                        xNode.RemoveAll();
                                        strText = xDoc.OuterXml;
                                        ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[i, j]).Comment.Delete();
                                        ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[i, j]).AddComment(strText);
                                        break;
                                    }
                                }
                            }
                        }      
                    }
                    // Tested after the cell is handled, so the empty cell itself ends the scan.
                    if (((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[i, j]).Text.ToString() == "")
                    {
                        bTrue = true;
                    }
                }
            }
            Utilities.ResetTheCurrentCulture();
            //deleting event ref from xml sheet
            int Cell_Ref_Column = ReportGenerator.m_ActiveEventXmlFinder(strEventRef);
            // The event's own XML lies on XML_EVENT_ROW, in the column that
            // ReportGenerator.m_ActiveEventXmlFinder returns for strEventRef. It is cleared, under
            // unprotection, only when that cell has a comment.
            if (((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[Defines.XML_EVENT_ROW, Cell_Ref_Column]).Comment != null)
            {
                Utilities.SetUSCulture();
                myxmlSheet.Unprotect(XmlSheetPassword);
                myxmlSheet.Cells[Defines.XML_EVENT_ROW, Cell_Ref_Column] = "";
                ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[Defines.XML_EVENT_ROW, Cell_Ref_Column]).Comment.Delete();
                myxmlSheet.Protect(XmlSheetPassword, false, true, true,
                        true, false, false, false, false, false, false, false,
                        false, false, false, false);
                Utilities.ResetTheCurrentCulture();
            }
        }

        /// <summary>
        /// Source: LOG 
        /// </summary>
        private void m_LOG_DataSrc()
        {
            // Each tab set-up builds its control with the shared grid_data array, gives it
            // ExcelApp and this pane, keeps a reference for resizing, copies its data source into
            // the static strUserDataSrc and resets Utilities.bEventDialog.
            string headerText =  Utilities.GetString("IDS_TXT_ACTIONPANE");
            LOG logControl = new LOG(headerText, grid_data);
            logControl.ExcelApplication = ExcelApp;
            ObjLog1 = logControl;
            logControl.ObjActionPane = this ;
            strUserDataSrc = logControl.strDataSource;
            Utilities.bEventDialog = false;
            this.LOGTab.AttachedControl.Controls.Add(logControl);
        }

        /// <summary>
        /// Source: BCL
        /// </summary>
        private void m_BCL_DataSrc()
        {
            string headerText = Utilities.GetString("IDS_TXT_ACTIONPANE"); 
            BCL ObjBCL = new BCL(headerText, grid_data);
            ObjBCL.ExcelApp = ExcelApp;
            ObjBCL1 = ObjBCL;
            ObjBCL.ObjActionPane = this;
            strUserDataSrc = ObjBCL.strDataSource;
            Utilities.bEventDialog = false;
            this.BCLTab.AttachedControl.Controls.Add(ObjBCL);
        }
        /// <summary>
        /// Source: Generic -> Day
        /// </summary>
        private void m_GenDay_DataSrc()
        {
            // Generic tabs also copy strDataSrcType into strGenType. Because load runs Day, Hour
            // and Month in that order, Month's values are the ones left.
            string headerText = Utilities.GetString("IDS_TXT_ACTIONPANE"); 
            GenDay ObjGenDay = new GenDay(headerText, grid_data);
            ObjGenDay.ExcelApp = ExcelApp;
            ObjGenDay1 = ObjGenDay;
            ObjGenDay.ObjActionPane = this;
            strUserDataSrc = ObjGenDay.strDataSource;
            strGenType = ObjGenDay.strDataSrcType;
            Utilities.bEventDialog = false;
            this.DAY.AttachedControl.Controls.Add(ObjGenDay);
            
        }
        /// <summary>
        /// Source: Generic -> Hour
        /// </summary>
        private void m_GenHour_DataSrc()
        {
            string headerText = Utilities.GetString("IDS_TXT_ACTIONPANE"); 
            GenHour ObjGenHour = new GenHour(headerText, grid_data);
            ObjGenHour.ExcelApp = ExcelApp;
            ObjGenHour1 = ObjGenHour;
            ObjGenHour.ObjActionPane = this;
            strUserDataSrc = ObjGenHour.strDataSource;
            strGenType = ObjGenHour.strDataSrcType;
            Utilities.bEventDialog = false;
            this.HOUR.AttachedControl.Controls.Add(ObjGenHour);
        }
        /// <summary>
        /// Source: Generic -> Month
        /// </summary>
        private void m_GenMonth_DataSrc()
        {
            string headerText = Utilities.GetString("IDS_TXT_ACTIONPANE"); 
            GenMonth ObjGenMonth = new GenMonth(headerText, grid_data);
            ObjGenMonth.ExcelApp = ExcelApp;
            ObjGenMonth1 = ObjGenMonth;
            ObjGenMonth.ObjActionPane = this;
            strUserDataSrc = ObjGenMonth.strDataSource;
            strGenType = ObjGenMonth.strDataSrcType;
            Utilities.bEventDialog = false;
            this.MONTH.AttachedControl.Controls.Add(ObjGenMonth);
        }

        private void BCLTab_Click(object sender, EventArgs e)
        {
            // Sets the source text that m_ObjxmlMaker writes into comments for placements made
            // while this tab is active.
            strUserDataSrc = "BCL data";
            if(BCLTab.AttachedControl.Controls.Count == -1)
            {
                m_BCL_DataSrc();
            }
            
        }

        private void HOUR_Click(object sender, EventArgs e)
        {
            strUserDataSrc = "GenHDM data";
            // Hour, Day and Month share the "GenHDM data" source and differ only in strGenType.
            strGenType = "Hour";
            if (HOUR.AttachedControl.Controls.Count == -1)
            {
                m_GenHour_DataSrc();
            }
        }

        private void DAY_Click(object sender, EventArgs e)
        {
            strUserDataSrc = "GenHDM data";
            strGenType = "Day";
            if (DAY.AttachedControl.Controls.Count == -1)
            {
                m_GenDay_DataSrc();
            }
        }

        private void MONTH_Click(object sender, EventArgs e)
        {
            strUserDataSrc = "GenHDM data";
            strGenType = "Month";
            if (MONTH.AttachedControl.Controls.Count == -1)
            {
                m_GenMonth_DataSrc();
            }
        }

        private void LOGTab_Click(object sender, EventArgs e)
        {
            // Exactly "Log data", the value m_ObjxmlMaker tests for to store Atom instead of
            // InputReduction.
            strUserDataSrc = "Log data";
            if (LOGTab.AttachedControl.Controls.Count == -1)
            {
                m_LOG_DataSrc();
            }
        }

        private void Option_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            RMSOption form = new RMSOption();
            form.xl = excel;
            // Each click adds a new RMSOption control to the third navigation panel and enables
            // the add button again.
            navigationPanePanel3.Controls.Add(form);
            ActionpaneAdd.Enabled = true;
        }

        private void ExprAdd_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            // Opens the expression builder in new mode on the same list view, with its edit button
            // hidden.
            RMSExpressionBuilder frm = new RMSExpressionBuilder(this.Exp_listView, Utilities.GetString("IDS_TXT_NEW"));
            frm.xl = excel;
            frm.Editbutt.Visible = false;
            frm.ShowDialog();
        }

        private void ExprEdit_Click(object sender, EventArgs e)
        {
            m_ExprEdit();
        }
        
        private void ExprDelete_Click(object sender, EventArgs e)
        {
            if (this.Exp_listView.SelectedItems.Count > 0)
            {
                ConfirmBeforeDelete delDlg=new ConfirmBeforeDelete();
                delDlg.Text = Utilities.GetString("IDS_TXT_EXPR_DEL");
                delDlg.ShowDialog();
                if (delDlg.DialogResult == DialogResult.Yes) // deleting an expression
                {
                    Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
                    Microsoft.Office.Interop.Excel.Worksheet myxmlSheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Worksheets["xml"];
                    Utilities.SetUSCulture();
                    myxmlSheet.Unprotect(XmlSheetPassword);
                    // Every cell in the expression row from XML_EXPRESSION_COL up to column 59
                    // whose text equals the selected name and has a comment is cleared, so
                    // duplicate entries are all removed.
                    for (int i = Defines.XML_EXPRESSION_COL; i < 60; i++)
                    {
                        if (((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[Defines.XML_EXPRESSION_ROW, i]).Text.ToString() == this.Exp_listView.SelectedItems[0].Text
                           && ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[Defines.XML_EXPRESSION_ROW, i]).Comment != null)
                        {
                            ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[Defines.XML_EXPRESSION_ROW, i]).Comment.Delete();
                            myxmlSheet.Cells[Defines.XML_EXPRESSION_ROW, i] = "";
                        }
                    }
                    myxmlSheet.Protect(XmlSheetPassword, false, true, true, true, false, false, false, false, false, false, false, false, false,
                        false, false);
                    Utilities.ResetTheCurrentCulture();
                    // The list item is removed only after the sheet is updated, and
                    // m_BeforeClosing then receives the reduced list.
                    this.Exp_listView.SelectedItems[0].Remove();
                    RMSExpressionBuilder.m_BeforeClosing(this.Exp_listView, ExcelApp);
                }
            }
            else
            {
                MessageBox.Show(Utilities.GetString("IDS_SEL_EXPRTODEL"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
             
        }

        private void EventAdd_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            ReportEventList EventDlg = new ReportEventList(strEvent, EventDetails, Event_listView);
            EventDlg.xl = excel;
            EventDlg.Ok_Click.Visible = false;
            // Utilities.bEventDialog is true only while the event dialog is open; in add mode the
            // dialog's Ok_Click button is hidden.
            Utilities.bEventDialog = true;
            EventDlg.ShowDialog();
            Utilities.bEventDialog = false ;
        }

        private void EventEdit_Click(object sender, EventArgs e)
        {
            m_EventEdit();
        }


        private void EventDelete_Click(object sender, EventArgs e)
        {
            
            if (this.Event_listView.SelectedItems.Count > 0)
            {

                ConfirmBeforeDelete delDlg = new ConfirmBeforeDelete();
                delDlg.Text = Utilities.GetString("IDS_TXT_EVENT_DEL");
                delDlg.ShowDialog();
                // The reference is read from the hidden second column before the answer is
                // checked; it locates the event's XML cell.
                string strRef = this.Event_listView.SelectedItems[0].SubItems[1].Text;
                if (delDlg.DialogResult == DialogResult.Yes) // deleting an event
                {
                    // The XML is cleaned before the list item is removed, because the selected
                    // item supplies both the event name and its reference.
                    m_RemoveDeletedEventRef_From_xml(Event_listView.SelectedItems[0].Text.ToString(), strRef);
                    this.Event_listView.SelectedItems[0].Remove();
                    ReportEventList.m_BeforeClosing(this.Event_listView, ExcelApp);
                }
            }
            else
            {
                MessageBox.Show(Utilities.GetString("IDS_SEL_EVENTDEL"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
        }
        

        /// <summary>
        /// adding the expressions to the list view
        /// </summary>
        /// <returns></returns>
        private void ExpressionBuilder_Click(object sender, EventArgs e)
        {
            Exp_listView.Items.Clear();
            ActionpaneAdd.Enabled = false;
            // The expression view disables object placement and shows the add-expression button.
            ExprAddtoReprt.Visible = true;
            ArrayList Ref_Expr_Name = new ArrayList();
            m_Exp_Ref_Provider(Ref_Expr_Name);
            if (Ref_Expr_Name.Count > 0)
            {
                int strindex = 0;
                // The list is rebuilt from the sheet on every click. Entries come as name and
                // reference pairs, so the ArrayList count must be even; the name becomes the item
                // text and the reference its hidden subitem.
                for (int i = 0; i < Ref_Expr_Name.Count; i += 2)
                {
                    this.Exp_listView.Items.Add(Ref_Expr_Name[i].ToString());
                    this.Exp_listView.Items[strindex].SubItems.Add(Ref_Expr_Name[i + 1].ToString());
                    strindex++;
                }
            }
        }
        /// <summary>
        /// used to fill Exp_List view. 
        /// giving expression name and cell ref of the expressions existing in the xml sheet
        /// </summary>
        /// <returns></returns>
        public void m_Exp_Ref_Provider(ArrayList expr)
        {
            // Reuses the caller's list, so its earlier contents are discarded; with no comment on
            // the list cell the list stays empty.
            expr.Clear();
            string strcomment = "";
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            Microsoft.Office.Interop.Excel.Worksheet myxmlSheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Worksheets["xml"];
            if (((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[Defines.XML_EXPRESSION_LIST_ROW, Defines.XML_EXPRESSION_LIST_COL]).Comment != null)
            {
                strcomment = ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[Defines.XML_EXPRESSION_LIST_ROW, Defines.XML_EXPRESSION_LIST_COL]).Comment.Text("", 1, false);
            }
            System.Xml.XmlDataDocument xDoc = new System.Xml.XmlDataDocument();
            xDoc.XmlResolver = null;
            if (strcomment != "")
            {
                xDoc.LoadXml(strcomment);
                System.Xml.XmlElement root = xDoc.DocumentElement;
                System.Xml.XmlNode node = root.ParentNode;
                System.Xml.XmlNode childnode = root.FirstChild;
                System.Xml.XmlNode xNode = null;
                // Each child of the root adds two entries: its first child's text, then its last
                // child's text, both trimmed. A child with three elements skips the middle one,
                // and a child with one element adds that text twice.
                for (; childnode != null; childnode = childnode.NextSibling)
                {
                    xNode = childnode.FirstChild;
                    expr.Add(xNode.InnerText.Trim());
                    xNode = childnode.LastChild;
                    expr.Add(xNode.InnerText.Trim());
                }
            }
        }

        private void EventList_Click_1(object sender, EventArgs e)
        {
            ActionpaneAdd.Enabled = false;
            ExprAddtoReprt.Visible = false;
            Event_listView.Items.Clear();
            // Zero width hides the reference column; edit and delete still read it through
            // SubItems[1].
            Event_listView.Columns[1].Width = 0;
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            // Refreshes the static ReportEventList.EventNames, which is then read back as name and
            // reference pairs, in the same way as the expression list.
            ReportEventList.m_EventName_Ref_Provider(excel);
            if (ReportEventList.EventNames.Count > 0)
            {
                int strindex = 0;
                for (int i = 0; i < ReportEventList.EventNames.Count; i += 2)
                {
                    Event_listView.Items.Add(ReportEventList.EventNames[i].ToString());
                    Event_listView.Items[strindex].SubItems.Add(ReportEventList.EventNames[i + 1].ToString());
                    strindex++;
                }
            }

        }


        private void UserDefinedReport_Click(object sender, EventArgs e)
        {
            // Returns to placement mode: shows and enables the add button and hides the
            // add-expression button.
            ActionpaneAdd.Visible = true;
            ActionpaneAdd.Enabled = true;
            ExprAddtoReprt.Visible = false;
        }

        private void ActionpanePreview_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            // In preview mode the RMSREPORTS dialog shows only Continue, and the report runs in
            // "Preview" mode only when the dialog returns OK.
            RMSREPORTS frmreports = new RMSREPORTS("Preview");
            frmreports.Continue.Visible = true;
            frmreports.xlsOk.Visible = false;
            frmreports.htmlOK.Visible = false;
            frmreports.PrintOK.Visible = false;
            frmreports.ExportRep.Visible = false;
            frmreports.ExcelApplication = excel;
            frmreports.ShowDialog();
            if (frmreports.DialogResult == DialogResult.OK)
            {
                ReportGenerator.m_ReportGenerator(ExcelApp, "Preview");
            }
        }

        private void ActionpanePrint_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            // In print mode the dialog shows only the print button before "Print" runs.
            RMSREPORTS frmreports = new RMSREPORTS("Print");
            frmreports.Continue.Visible = false;
            frmreports.xlsOk.Visible = false;
            frmreports.htmlOK.Visible = false;
            frmreports.PrintOK.Visible = true;
            frmreports.ExportRep.Visible = false;
            frmreports.ExcelApplication = excel;
            frmreports.ShowDialog();
            if (frmreports.DialogResult == DialogResult.OK)
            {
                ReportGenerator.m_ReportGenerator(ExcelApp, "Print");
            }
        }

        private void ActionpaneExport_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            // Two dialogs in a row: Export picks the format, then RMSREPORTS must also return OK
            // before anything is generated.
            Export exportdlg = new Export();
            exportdlg.ExcelApp = excel;
            exportdlg.ShowDialog();
            if (exportdlg.DialogResult == DialogResult.OK)
            {
                RMSREPORTS frmreports = new RMSREPORTS("Export");
                frmreports.ExcelApplication = excel;
                frmreports.Continue.Visible = false;
                frmreports.xlsOk.Visible = false;
                frmreports.htmlOK.Visible = false;
                frmreports.PrintOK.Visible = true;
                frmreports.ExportRep.Visible = true;
                // Stays empty when neither format is checked, and that empty string is then passed
                // to m_ReportGenerator.
                string strExportFormat = "";
                if (exportdlg.Exportexcel.Checked)
                {
                    strExportFormat = "Excel";
                }
                else if (exportdlg.ExportHtml.Checked)
                {
                    strExportFormat = "HTML";
                }

                frmreports.ShowDialog();
                if (frmreports.DialogResult == DialogResult.OK)
                {
                    ReportGenerator.m_ReportGenerator(ExcelApp, strExportFormat);
                }
            }
        }

        private void ExprAddtoReprt_Click(object sender, EventArgs e)
        {

            string Txt = "";
            string strExpId = "";

            if (this.Exp_listView.SelectedItems.Count > 0)
            {
                strExpId = this.Exp_listView.SelectedItems[0].Text;
                Txt = this.Exp_listView.SelectedItems[0].SubItems[1].Text;
                Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
                Txt = "Expression: " + strExpId + "\n" + Txt;
                // A cell that already has a comment is refused, so an existing placement here is
                // never overwritten.
                if (excel.ActiveCell.Comment != null)
                {
                    MessageBox.Show(Utilities.GetString("IDS_CHOOSE_EMPTYCELL"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Utilities.SetUSCulture();
                // The cell shows the expression id, and its comment holds "Expression: id"
                // followed by the expression text from the hidden subitem.
                excel.ActiveCell[1, 1] = strExpId;
                excel.ActiveCell.AddComment(Txt);
                Utilities.ResetTheCurrentCulture();
            }
            else
            {
                MessageBox.Show(Utilities.GetString("IDS_EXPRTOCONT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ActionpaneAdd_Click(object sender, EventArgs e)
        {
            m_IGSS_Object_xml_marker();
        }

        private void ActionpaneAddother_Click(object sender, EventArgs e)
        {
            AddOther AOdlg = new AddOther(this.Exp_listView);
            AOdlg.ExcelApplication = ExcelApp;
            AOdlg.ShowDialog();
            Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
            if (AOdlg.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                int ContentRowCount = 0, columnNo = 0;
                Utilities.SetUSCulture();
                // Reserves a slot first, so the locator can go into the report cell before the XML
                // block exists.
                Utilities.GetXMLSheetRowAndCol(ref maxxmlRow, ref ContentRowCount, ref columnNo, excel);
                Microsoft.Office.Interop.Excel.Range Active_Cell = null;
                Active_Cell = (Microsoft.Office.Interop.Excel.Range)excel.ActiveCell[1, 1];
                excel.ActiveCell[1, 1] = "0";
                // For an AddOthertype text of "T" and slot row 7, column 2 the locator is
                // "NonIGSS@T_7:2xml@".
                string commenttext = "NonIGSS@"+AOdlg.AddOthertype.Text + "_" + ContentRowCount + ":" + columnNo + "xml@";
                if (Active_Cell.Comment != null)
                {
                    Active_Cell.Comment.Delete();
                }

                // Expressions are placed on the report sheet only. The cell shows the expression
                // name, the comment holds the text from the selected ListItem's Value, and no XML
                // slot is written for them.
                if (AOdlg.AddOthertype.Text == "Expression")
                {
                    string Expr_Text="";
                    System.Web.UI.WebControls.ListItem obj = (System.Web.UI.WebControls.ListItem)AOdlg.ExpressionCombo.SelectedItem;
                    if (obj != null)
                    {
                        Expr_Text = obj.Value;
                    }
                    commenttext ="Expression: "+ AOdlg.ExpressionCombo.Text + "\n" + Expr_Text;
                    excel.ActiveCell[1, 1] = AOdlg.ExpressionCombo.Text;
                }
                Active_Cell.AddComment(commenttext);
                Active_Cell.Comment.Shape.Width = 150;
                // Storing the locator as CellReference makes m_Non_IGSS_Xml_Marker take its
                // existing-slot branch and parse this same row and column back out, instead of
                // reserving another slot.
                AOdlg.Additional_data["CellReference"] = commenttext;
                Utilities.ResetTheCurrentCulture();
                Microsoft.Office.Interop.Excel.Range objActive_Cell = null;
                if (AOdlg.AddOthertype.Text != "Expression")
                {
                    // A null cell with bStandard false makes the marker take the active cell again
                    // and write "0" into it.
                    m_Non_IGSS_Xml_Marker(excel, false, AOdlg.Additional_data, objActive_Cell, commenttext);
                }
            }
        }
        #region Size_Change
        private void navigationPane1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the button panel 150 pixels from the right edge. The tab controls are
            // stretched only once all five exist. For a 400-pixel pane each grid is 400 wide, each
            // filter 390, and each grid's button panel sits at x = 310.
            Point buttonpoint = new Point(this.navigationPane1.Width-150,3);
            panel1.Location = buttonpoint;
            if (ObjLog1 != null && ObjBCL1 != null && ObjGenHour1 != null && 
                ObjGenDay1 != null && ObjGenMonth1 != null)
            {
                ObjLog1.Width = this.navigationPane1.Width;
                ObjLog1.panelEx1.Width = this.navigationPane1.Width;
                Point gridPoint = new Point(0,36);
                ObjLog1.LOG_Grid.Width = this.navigationPane1.Width;
                ObjLog1.Log_Filter.Width = this.navigationPane1.Width - 10;
                ObjLog1.Height = this.navigationPanePanel1.Height;
                ObjLog1.panelEx1.Height = this.navigationPanePanel1.Height;
                // Grids are 60 pixels shorter than the panel and start at y = 36; the same sizes
                // are repeated for every tab below.
                ObjLog1.LOG_Grid.Height = this.navigationPanePanel1.Height - 60;
                this.tabControl1.Height = this.navigationPane1.Height;
                ObjLog1.LOG_Grid.Location = gridPoint;
                Point ButtonPoint = new Point(ObjLog1.LOG_Grid.Width - 90, 3);
                ObjLog1.panel1.Location = ButtonPoint;

                ObjBCL1.Width = this.navigationPane1.Width;
                ObjBCL1.panelEx1.Width = this.navigationPane1.Width;
                ObjBCL1.BCL_Grid.Width = this.navigationPane1.Width;
                ObjBCL1.BCL_filter.Width = this.navigationPane1.Width - 10;
                ObjBCL1.Height = this.navigationPanePanel1.Height;
                ObjBCL1.panelEx1.Height = this.navigationPanePanel1.Height;
                ObjBCL1.BCL_Grid.Height = this.navigationPanePanel1.Height - 60;
                // Only the BCL grid starts at x = 1; the other grids use gridPoint at x = 0.
                Point bcl_gridpoint = new Point(1, 36);
                ObjBCL1.BCL_Grid.Location = bcl_gridpoint;
                ButtonPoint = new Point(ObjBCL1.BCL_Grid.Width - 90, 3);
                ObjBCL1.panel1.Location = ButtonPoint;

                ObjGenHour1.Width = this.navigationPane1.Width;
                ObjGenHour1.panelEx1.Width = this.navigationPane1.Width;
                ObjGenHour1.GenHour_Grid.Width = this.navigationPane1.Width;
                ObjGenHour1.Hourfilter.Width = this.navigationPane1.Width - 10;
                ObjGenHour1.Height = this.navigationPanePanel1.Height;
                ObjGenHour1.panelEx1.Height = this.navigationPanePanel1.Height;
                ObjGenHour1.GenHour_Grid.Height = this.navigationPanePanel1.Height - 60;
                ObjGenHour1.GenHour_Grid.Location = gridPoint;
                ButtonPoint = new Point(ObjGenHour1.GenHour_Grid.Width - 90, 3);
                ObjGenHour1.panel1.Location = ButtonPoint;


                ObjGenDay1.Width = this.navigationPane1.Width;
                ObjGenDay1.panelEx1.Width = this.navigationPane1.Width;
                ObjGenDay1.GenDay_Grid.Width = this.navigationPane1.Width;
                ObjGenDay1.DayFilter.Width = this.navigationPane1.Width - 10;
                ObjGenDay1.Height = this.navigationPanePanel1.Height;
                ObjGenDay1.panelEx1.Height = this.navigationPanePanel1.Height;
                ObjGenDay1.GenDay_Grid.Height = this.navigationPanePanel1.Height - 60;
                ObjGenDay1.GenDay_Grid.Location = gridPoint;
                ButtonPoint = new Point(ObjGenDay1.GenDay_Grid.Width - 90, 3);
                ObjGenDay1.panel1.Location = ButtonPoint;
                
                ObjGenMonth1.Width = this.navigationPane1.Width;
                ObjGenMonth1.panelEx1.Width = this.navigationPane1.Width;
                ObjGenMonth1.GenMonth_Grid.Width = this.navigationPane1.Width;
                ObjGenMonth1.Monthfilter.Width = this.navigationPane1.Width - 10;
                ObjGenMonth1.Height = this.navigationPanePanel1.Height;
                ObjGenMonth1.panelEx1.Height = this.navigationPanePanel1.Height;
                ObjGenMonth1.GenMonth_Grid.Height = this.navigationPanePanel1.Height - 60;
                ObjGenMonth1.GenMonth_Grid.Location = gridPoint;
                ButtonPoint = new Point(ObjGenMonth1.GenMonth_Grid.Width - 90, 3);
                ObjGenMonth1.panel1.Location = ButtonPoint;
                
            }
        }
        #endregion
        #region MouseHover
        private void ActionpanePreview_MouseHover(object sender, EventArgs e)
        {
            // Each hover creates a new ToolTip and attaches the localised text to its button; the
            // hover handlers below follow the same pattern.
            ToolTip toolTip1 = new ToolTip();

            toolTip1.Active = true;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(ActionpanePreview, Utilities.GetString("IDS_TXT_PREVIEW"));
        }

        private void ActionpanePrint_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();

            toolTip1.Active = true;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(ActionpanePrint, Utilities.GetString("IDS_TXT_PRINT"));
        }

        private void ActionpaneExport_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();

            toolTip1.Active = true;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(ActionpaneExport, Utilities.GetString("IDS_TXT_EXPORT"));
        }

        private void ExprAddtoReprt_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();

            toolTip1.Active = true;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(ExprAddtoReprt, Utilities.GetString("IDS_TXT_ADD_EXPR"));
        }

        private void ActionpaneAddother_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();

            toolTip1.Active = true;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(ActionpaneAddother, Utilities.GetString("IDS_TXT_ADDOTHER"));
        }

        private void ActionpaneAdd_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();

            toolTip1.Active = true;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(ActionpaneAdd, Utilities.GetString("IDS_TXT_ADD"));
        }

        #endregion
        
        private void help_Click(object sender, EventArgs e)
        {
            // Opens the action-pane help topic, anchored on the currently active control.
            Utilities.ShowFormHelp(this.ActiveControl, Defines.HELP_ACTIONSPANE );
        }

        private void help_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();

            toolTip1.Active = true;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(help, Utilities.GetString("IDS_TXT_HELP"));
        }

        private void m_ExprEdit()
        {
            bool bXmlRead = false;
            try
            {
                // Stays XML_EXPRESSION_COL when no cell in the expression row, up to column 99,
                // matches the selected name; the dialog still opens with that column.
                int N_Cellvalue = Defines.XML_EXPRESSION_COL;
                if (this.Exp_listView.SelectedItems.Count > 0)
                {
                    Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;
                    Microsoft.Office.Interop.Excel.Worksheet myxmlSheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Worksheets["xml"];
                    Utilities.SetUSCulture();
                    for (int i = Defines.XML_EXPRESSION_COL; i < 100; i++)
                    {
                        if (((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[Defines.XML_EXPRESSION_ROW, i]).Text.ToString() == this.Exp_listView.SelectedItems[0].Text)
                        {
                            System.Xml.XmlDataDocument objxml = new System.Xml.XmlDataDocument();
                            objxml.XmlResolver = null;
                            // A matching cell without a comment throws here. Since bXmlRead is still
                            // false, this is reported as missing expression xml.
                            string str = ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[Defines.XML_EXPRESSION_ROW, i]).Comment.Text("", 1, false);
                            objxml.LoadXml(str);
                            System.Xml.XmlElement root = objxml.DocumentElement;
                            System.Xml.XmlNode node = root.ParentNode;
                            System.Xml.XmlNode childnode = root.FirstChild;
                            string nodeValue = "";
                            System.Xml.XmlNode xNode = null;
                            for (; childnode != null; childnode = childnode.NextSibling)
                            {
                                str = childnode.Name;
                                if (str.ToUpper() == "EXPRESSION")
                                {
                                    xNode = childnode.FirstChild;
                                    for (; xNode != null; xNode = xNode.NextSibling)
                                    {
                                        nodeValue = xNode.Name;
                                        // Copies each child element of EXPRESSION into the static
                                        // RMSExpressionBuilder.ExprValues by element name,
                                        // overwriting keys left by earlier edits.
                                        RMSExpressionBuilder.ExprValues[nodeValue] = xNode.InnerText.Trim();
                                    }
                                }
                            }
                            N_Cellvalue = i;
                            // Needs ExpId and ExpText in ExprValues; a missing key throws while
                            // bXmlRead is false and is reported as missing expression xml.
                            strEditingExpressionString = "Expression: " + RMSExpressionBuilder.ExprValues["ExpId"].ToString()
                                                                      + "\n" + RMSExpressionBuilder.ExprValues["ExpText"].ToString();
                            // Stops at the first matching cell, so a duplicate name further right
                            // is never read.
                            break;
                        }
                    }
                    Utilities.ResetTheCurrentCulture();
                    bXmlRead = true;
                    RMSExpressionBuilder frm = new RMSExpressionBuilder(this.Exp_listView, Utilities.GetString("IDS_TXT_EDIT"));
                    // n_EditCell tells the builder which xml column to rewrite, and the save
                    // button is hidden in edit mode.
                    frm.n_EditCell = N_Cellvalue;
                    frm.xl = excel;
                    frm.strExpressionName = this.Exp_listView.SelectedItems[0].Text;
                    frm.Save.Visible = false;
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show(Utilities.GetString("IDS_SEL_EXPRTOEDIT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // bXmlRead false means the failure happened while reading the stored xml; true means
                // it happened after the dialog was set up.
                if (bXmlRead == false)
                {
                    MessageBox.Show(Utilities.GetString("IDS_EXPRESSION_XML_MISSING"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    ErrorExceptionDetails exDlg = new ErrorExceptionDetails(ex);
                    exDlg.ShowDialog();
                }
            }
        }

        private void m_EventEdit()
        {    
            bool bXmlRead = false;
            try
            {
                if (this.Event_listView.SelectedItems.Count > 0)
                {
                    ReportEventList EventDlg = new ReportEventList(strEvent, EventDetails, Event_listView);
                    Microsoft.Office.Interop.Excel.Application excel = (Microsoft.Office.Interop.Excel.Application)ExcelApp;

                    string s = "";
                    if (this.Event_listView.SelectedItems.Count > 0)
                    {
                        s = this.Event_listView.SelectedItems[0].SubItems[1].Text;
                    }
                    if (s != "")
                    {
                        // Takes the text between the first comma and the first closing bracket as
                        // the column number. For a reference "R(5,12)" the comma is at 3, so the
                        // start is 4, the bracket is at 6, and Substring(4, 2) gives 12.
                        int nCommaIndex = s.IndexOf(",");
                        int nCloseBIndex = s.IndexOf(")");
                        nCommaIndex++;
                        string strIndex = s.Substring(nCommaIndex, nCloseBIndex - nCommaIndex);
                        int nCellNo = Convert.ToInt32(strIndex);
                        Microsoft.Office.Interop.Excel.Worksheet myxmlSheet = (Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveWorkbook.Worksheets["xml"];
                        Utilities.SetUSCulture();
                        // If the cell has no comment, Comment is null and this throws. bXmlRead is
                        // still false, so the missing-xml message is shown.
                        string str = ((Microsoft.Office.Interop.Excel.Range)myxmlSheet.Cells[Defines.XML_EVENT_ROW, nCellNo]).Comment.Text("", 1, false);
                        Utilities.ResetTheCurrentCulture();
                        System.Xml.XmlDataDocument objxml = new System.Xml.XmlDataDocument();
                        objxml.XmlResolver = null;
                        if (str != "")
                        {
                            objxml.LoadXml(str);
                            System.Xml.XmlElement root = objxml.DocumentElement;
                            System.Xml.XmlNode node = root.ParentNode;
                            System.Xml.XmlNode childnode = root.FirstChild;
                            string nodeValue = "";
                            System.Xml.XmlNode xNode = null;
                            if (childnode != null)
                            {
                                string str1 = childnode.Name;
                                int i = 0;
                                // Only a first child named EVENTLIST is read; each of its child
                                // elements is copied into EventValues under its own name.
                                if (str1.ToUpper() == "EVENTLIST")
                                {
                                    xNode = childnode.FirstChild;
                                    for (; xNode != null; xNode = xNode.NextSibling)
                                    {
                                        nodeValue = xNode.Name;
                                        EventValues[nodeValue] = xNode.InnerText.Trim();
                                        i++;
                                    }
                                }
                            }
                        }
                        // Set before m_EventPropertiesBuilder, so errors from that point on show
                        // the exception dialog instead of the missing-xml message.
                        bXmlRead = true;
                        EventDlg.m_EventPropertiesBuilder(EventValues);
                    }
                    
                    EventDlg.xl = excel;
                    // The event name cannot be changed, OK is hidden, and the edit flags are set
                    // before the dialog opens.
                    EventDlg.EventNameTxt.Enabled = false;
                    EventDlg.OK.Visible = false;
                    EventDlg.m_bEditMode = true;
                    EventDlg.m_bStObjEdit = true;
                    EventDlg.m_bSpObjEdit = true;
                    // EventStDataSrc and EventSpDataSrc must be present in EventValues. With an
                    // empty reference, values from an earlier edit are used; if none exist, the
                    // lookup throws while bXmlRead is false and is reported as missing event xml.
                    ReportEventList.strStDataSrc = EventValues["EventStDataSrc"].ToString();
                    ReportEventList.strSpDataSrc = EventValues["EventSpDataSrc"].ToString();
                    // Selects the whole duration text when the dialog opens.
                    EventDlg.EventDurationTxt.SelectionLength = EventDlg.EventDurationTxt.Text.Length;
                    Utilities.bEventDialog = true;
                    EventDlg.ShowDialog();
                    Utilities.bEventDialog = false;
                }
                else
                {

                    MessageBox.Show(Utilities.GetString("IDS_SEL_EVENTTOEDIT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch(Exception ex)
            {
                if (bXmlRead == false)
                {
                    MessageBox.Show(Utilities.GetString("IDS_EVENT_XML_MISSING"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    ErrorExceptionDetails exDlg = new ErrorExceptionDetails(ex);
                    exDlg.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Double-clicking an expression opens the same editor as the Edit button.
        /// </summary>
        private void Exp_listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            m_ExprEdit();
        }

        /// <summary>
        /// Double-clicking an event opens the same editor as the Edit button.
        /// </summary>
        private void Event_listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            m_EventEdit();
        }
    }
}
