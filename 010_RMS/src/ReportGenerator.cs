/*
 * Generates a report from the active Excel workbook. It saves a copy, reopens it, reads XML
 * definitions stored as comments in the hidden xml sheet and fills each cell whose comment matches
 * a definition's cell reference. It then previews, saves, publishes as HTML or prints the copy.
 * m_ReportGenerator walks the definition cells and passes each node to m_Non_IGSS_xml_Parser or
 * m_IGSS_xml_Parser, which query RMSREPORTS and call the export methods. Static fields carry the
 * current object, reductions, digital states and display flags between these calls, so
 * xlDataFormat must run before a value is written through DisplayFormat.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using System.Runtime.InteropServices;

namespace RMS
{
    /// <summary>
    /// All members are static, so every field keeps its value from one definition, sheet or run to
    /// the next unless a method overwrites it.
    /// </summary>
    public class ReportGenerator
    {
        /// <summary>
        /// The Excel application of the current run, stored by m_ReportGenerator before any parsing
        /// starts. m_IGSS_xml_Parser casts it back, and the event lookups pass it to
        /// ReportEventList.m_Events_Complete_Parser.
        /// </summary>
        public static object ExcelApp;

        /// <summary>
        /// Set to true for each Object node in m_IGSS_xml_Parser and cleared when the event window
        /// is missing or not positive. While false, the matching cells are emptied instead of
        /// filled.
        /// </summary>
        public static bool BatchListFound = true;
        /// <summary>
        /// Event name of the object being written, set in m_Write_ReductionValues_To_xl and passed
        /// by DisplayFormat to Utilities.DisplayFormat. m_IGSS_xml_Parser declares a local with the
        /// same name, which doesn't touch this field.
        /// </summary>
        public static string EventName = "";
        /// <summary>
        /// Set by GetReportTypeString to the first label among Daily, Monthly, Weekly, Quarterly
        /// and Yearly found as a cell comment. It picks the branch in
        /// m_PopulateDateTimeField_StandardReports, and it keeps its old value when no label is
        /// found.
        /// </summary>
        public static string strReportType = "";

        /// <summary>
        /// Object and area of the current OBJPARAMETER node, read in m_ReportGenerator. They feed
        /// Utilities.IsValidObject and DBAccess.m_Digital_State.
        /// </summary>
        public static string strObjectName = "";
        public static string strAreaName = "";
        /// <summary>
        /// Read by DisplayFormat to decide whether values are turned into digital state names.
        /// m_Write_ReductionValues_To_xl sets it from the Type parameter and m_Non_IGSS_xml_Parser
        /// clears it. The ObjType read in m_ReportGenerator goes to a local with the same name, not
        /// to this field.
        /// </summary>
        public static string strObjectType = "";

        /// <summary>
        /// Cell reference of the current object. When the object is not valid, m_ReportGenerator
        /// searches comments for it to empty that cell.
        /// </summary>
        public static string strcellref = "";

        /// <summary>
        /// Reduction and additional reduction of the object being written, set in m_IGSS_xml_Parser
        /// on the matching sheet. DisplayFormat reads them through Utilities.CheckDigitalState.
        /// </summary>
        private static string Redution = "";
        private static string strSubRedution = "";
        
        /// <summary>
        /// State table loaded for Digital objects in m_Write_ReductionValues_To_xl. It is only
        /// replaced when the next Digital object is written, so DisplayFormat uses the table of the
        /// last Digital object.
        /// </summary>
        private static DataSet dsDigitalState = null;

        /// <summary>
        /// Display flags and insert text copied from the object parameters by xlDataFormat.
        /// DisplayFormat passes them to Utilities.DisplayFormat, so they must be loaded for the
        /// current object before any value is formatted.
        /// </summary>
        public static string TextToInsert;
        public static bool DataFound;
        public static bool TextInsert;
        public static bool EventFound;
        public static bool AfterData;
        /// <summary>
        /// When true, the Values and SubReduction exporters move to the next cell only after a
        /// non-empty result, so empty results don't use up a cell.
        /// </summary>
        public static bool LeaveCell;

        /// <summary>
        /// Progress dialog of the current run. It is shown only outside command mode and closed
        /// both after the definition loop and in the finally block.
        /// </summary>
        public static ProgressDialog ObjProgressDlg;
        //This function drives the report.
        public static void m_ReportGenerator(object xlApp, string RepType)
        {
            // The dialog title comes from the report type. The total bar later shows the share of
            // definition cells processed.
            ObjProgressDlg = new ProgressDialog(RepType);
            ObjProgressDlg.ShowInTaskbar = false;
            if (!RMSREPORTS.bCmd) ObjProgressDlg.Show();
            ObjProgressDlg.IndividualObjPrgss.Value = 1;
            ObjProgressDlg.TotalObjPrgss.Value = 1;

            // Both bars are set to 1 and then to 0, so the run starts from an empty bar.
            ObjProgressDlg.IndividualObjPrgss.Value = 0;

            ObjProgressDlg.TotalObjPrgss.Value = 0;

            // Both tables live for the whole run and are never cleared. A key written for one
            // definition stays for later ones unless a later node writes the same key again.
            Hashtable arrAdditionalPar = new Hashtable();    //The Additional parameters from the Excel Object
            // Parameters of OBJPARAMETER objects, filled from the ADDITIONALOBJPAR sibling and
            // handed to m_IGSS_xml_Parser.
            Hashtable arrAdditionalParReductionEx = new Hashtable();    //The Additional parameters from the Excel Object
            // Stored statically so the parsers can reach the application without it being passed
            // to them.
            ExcelApp = xlApp;
            // RunBook first points at the template that is active when the run starts, and later
            // at the reopened copy.
            Excel.Workbook RunBook = ((Excel.Application)xlApp).ActiveWorkbook;

            // The template name, passed on to m_RMSReportGenerator.
            string SaveAsName = RunBook.Name;
            // Name of the reopened copy. The catch block closes RunBook only when its name equals
            // this, so the template is not closed by an error raised before the copy is opened.
            string OpenedBookName = "";
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // complete_objects holds the progress percentage. Setting incomplete ends the row
                // loop at the first empty definition cell.
                float complete_objects = 0;
                bool incomplete = false;

                Utilities.SetUSCulture();

                ((Excel.Application)xlApp).DisplayAlerts = false;

                float fTOtalCnt = 0;
                // The three assembly properties are read and deleted from the template before the
                // copy is saved, so the copy carries none of them.
                Office.DocumentProperties DocProps = (Office.DocumentProperties)RunBook.CustomDocumentProperties;

                int count = DocProps.Count;
                NameValueCollection AssemblyRefernce = new NameValueCollection();
                // Walks from the last property down to the first because Delete shifts the later
                // indexes. A forward loop would skip the property that follows each deleted one.
                for (int i = count; i >= 1; i--)
                {
                    if (DocProps[i].Name == "_AssemblyName" || DocProps[i].Name == "_AssemblyLocation" || DocProps[i].Name == "Solution ID")
                    {
                        // The values are kept in the collection so m_AssemblyWriter can add them
                        // back to the template afterwards.
                        AssemblyRefernce.Add(DocProps[i].Name, DocProps[i].Value.ToString());
                        DocProps[i].Delete();
                    }
                }

                Utilities.ResetTheCurrentCulture();

                // Path is set to empty just above, so the next branch runs on every call.
                string Path = "";

                if (Path == "")
                {
                    // The copy is written as REPORTS.xls in the directory returned by
                    // Utilities.m_getReportDirectory. An earlier copy with that name is replaced
                    // because alerts are off.
                    Path = Utilities.m_getReportDirectory() + "REPORTS.xls";
                }

                Utilities.SetUSCulture();
                // SaveCopyAs writes the copy without changing which workbook is active, so the
                // template is still active for m_AssemblyWriter below.
                RunBook.SaveCopyAs(Path);
                RunBook = null;

                // The assembly properties are written back when the loop above has removed any of
                // them, or when no custom property is left.
                if (DocProps.Count == 0 || AssemblyRefernce.Count > 0)
                {
                    // Adds the saved values back to the active workbook, which is still the
                    // template, and saves it. The copy on disk stays without them.
                    m_AssemblyWriter(((Excel.Application)xlApp), AssemblyRefernce);
                }
                
                // Opens the copy read-write. From here on RunBook, and the active workbook, is the
                // copy that gets filled.
                RunBook = ((Excel.Application)xlApp).Workbooks.Open(Path, 3, false,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                OpenedBookName = RunBook.Name;

                ((Excel.Application)xlApp).DisplayAlerts = false;

                // Hides the sheets listed under RMSSheets before any value is written.
                m_BlockedSheetsDeleter(RunBook, ((Excel.Application)xlApp));

                // The xml sheet of the copy holds the definitions. Making it very hidden keeps it
                // out of the sheet tabs of the report, and the finally block shows it again for
                // every type except SHOW.
                Excel.Worksheet sheet = (Excel.Worksheet)((Excel.Application)xlApp).ActiveWorkbook.Worksheets["xml"];
                ((Excel.Worksheet)((Excel.Application)xlApp).ActiveWorkbook.Worksheets["xml"]).Visible = Excel.XlSheetVisibility.xlSheetVeryHidden;

                int SheetCount = RunBook.Worksheets.Count;
                // The copy is taken to be the last workbook opened. Its window is hidden while
                // cells are filled.
                int Index = ((Excel.Application)xlApp).Workbooks.Count;
                ((Excel.Application)xlApp).Windows[((Excel.Application)xlApp).Workbooks[Index].Name].Visible = false;

                Utilities.ResetTheCurrentCulture();
                string pValue = "";
                // The condition stays true as the row grows, so the loop ends only through the
                // incomplete flag. Each row holds up to nine definition cells in columns 1 to 9,
                // and reading stops at the first cell that has no text or no comment. For example,
                // a full first row and three filled cells in the next row give twelve definitions.
                for (int rowPos = Defines.XML_IGSS_NONIGSS_ROW; rowPos >= Defines.XML_IGSS_NONIGSS_ROW; rowPos++)
                {
                    if (incomplete == true)
                        break;
                    
                    for (int colPos = 1; colPos <= 9; colPos++)
                    {
                        // Lets the progress dialog repaint and take input during the long scan.
                        System.Windows.Forms.Application.DoEvents();

                        Utilities.SetUSCulture();
                        // The cell text only shows that a definition is present; the XML itself is
                        // the cell's comment.
                        string cValue = ((Excel.Range)sheet.Cells[rowPos, colPos]).Text.ToString();
                        Utilities.ResetTheCurrentCulture();
                        
                        pValue = "";
                        if (cValue != "")
                        {
                            Utilities.SetUSCulture();
                            // The comment is read only for a cell with text, so an empty cell
                            // leaves pValue empty and ends the scan below.
                            pValue = ((Excel.Range)sheet.Cells[rowPos, colPos]).Comment.Text("", 1, false);
                            Utilities.ResetTheCurrentCulture();
                        }
                        
                        XmlDataDocument XDoc = new XmlDataDocument();
                        // With no resolver, loading the comment does not fetch any external DTD or
                        // entity it refers to.
                        XDoc.XmlResolver = null;

                        // An empty cell, or a cell with text but an empty comment, ends every
                        // loop. The definitions after it are not read.
                        if (pValue == "")
                        {
                            incomplete = true;
                            break;
                        }

                        if (pValue != "")
                        {
                            // Counts the definition cells loaded, which becomes the numerator of
                            // the progress percentage.
                            fTOtalCnt = fTOtalCnt + 1;
                            XDoc.LoadXml(pValue);
                            XmlElement root = XDoc.DocumentElement;
                            XmlNode parentNode = root.ParentNode;
                            XmlNode child = root.FirstChild;

                            string temp = "";
                            XmlNode t_child = null;

                            // Walks every child of the definition cell.
                            while (child != null)
                            {
                                // Children are handled in order. ADDOTHEROBJECT nodes are
                                // processed alone, while an OBJPARAMETER node uses the
                                // ADDITIONALOBJPAR node that follows it.
                                string child_name = child.Name;
                                string name = child.Name;
                                // This local hides the static field of the same name. The ObjType
                                // read below only supplies the Type parameter when
                                // ADDITIONALOBJPAR has none.
                                string strObjectType = "";

                                System.Windows.Forms.Application.DoEvents();

                                // Copies every child element into arrAdditionalPar, keyed by
                                // element name with trimmed text, and lets m_Non_IGSS_xml_Parser
                                // fill the matching cells.
                                if (name.ToUpper() == "ADDOTHEROBJECT")
                                {
                                    t_child = child.FirstChild;

                                    int icnt = 1;
                                    while (t_child != null)
                                    {
                                        temp = t_child.Name;
                                        arrAdditionalPar[temp] = t_child.InnerText.Trim();
                                        icnt++;
                                        t_child = t_child.NextSibling;
                                    }

                                    m_Non_IGSS_xml_Parser(RunBook, arrAdditionalPar, child, RepType);
                                    child = child.NextSibling;
                                }
                                else if (child_name.ToUpper() == "OBJPARAMETER")
                                {
                                    XmlNode objnode;
                                    // Reads Object, Area and ObjType, and stops at CellRef.
                                    // Elements after CellRef are not read, and a missing element
                                    // keeps its value from the previous object.
                                    for (objnode = child.FirstChild; objnode != null; objnode = objnode.NextSibling)
                                    {
                                        if (objnode.Name == "Object")
                                        {
                                            strObjectName = objnode.InnerText;
                                        }
                                        else if (objnode.Name == "Area")
                                        {
                                            strAreaName = objnode.InnerText;
                                        }
                                        else if (objnode.Name == "ObjType")
                                        {
                                            strObjectType = objnode.InnerText;
                                        }
                                        else if (objnode.Name == "CellRef")
                                        {
                                            strcellref = objnode.InnerText.Trim();
                                            break;
                                        }
                                    }

                                    // The ADDITIONALOBJPAR node is expected right after
                                    // OBJPARAMETER. name now holds that sibling's name for both
                                    // checks below.
                                    child = child.NextSibling;
                                    name = child.Name;

                                    string istValue = "";

                                    if (name.ToUpper() == "ADDITIONALOBJPAR")
                                    {
                                        t_child = child.FirstChild;

                                        // The data source goes to the validity check together with
                                        // the area and object names.
                                        XmlNode objDataSource = child.SelectSingleNode("DataSource");
                                        if (objDataSource != null)
                                            istValue = objDataSource.InnerText;
                                    }

                                    
                                    // For an object that fails the check, the first cell found
                                    // whose comment equals the cell reference loses its comment
                                    // and its value. The break after the sheet loop leaves the
                                    // child loop, so the remaining children of this definition
                                    // cell are skipped.
                                    if (!Utilities.IsValidObject(istValue, strAreaName, strObjectName, false))
                                    {
                                        int SheetsCount = RunBook.Worksheets.Count;

                                        for (int intSheetCount = 1; intSheetCount <= SheetsCount; intSheetCount++)
                                        {
                                            Excel.Worksheet RunSht = (Excel.Worksheet)RunBook.Worksheets[intSheetCount];
                                            Excel.Range RefCell = RunSht.get_Range("a1", "a1");

                                            Utilities.SetUSCulture();
                                            // Searches comment text for an exact, case-sensitive
                                            // match, row by row, starting after A1.
                                            RefCell = (Excel.Range)RunSht.Cells.Find(strcellref, RefCell, Excel.XlFindLookIn.xlComments, Excel.XlLookAt.xlWhole, Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlNext, true, Type.Missing, Type.Missing);

                                            Utilities.ResetTheCurrentCulture();
                                            if ((RefCell != null))
                                            {
                                                ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).Comment.Delete();

                                                Utilities.SetUSCulture();
                                                RunSht.Cells[RefCell.Row, RefCell.Column] = "";
                                                Utilities.ResetTheCurrentCulture();
                                                break;
                                            }
                                        }

                                        break;
                                    }

                                    // Copies the additional parameters, such as reduction,
                                    // interval, direction and sheet name, into the shared table
                                    // under their element names.
                                    if (name.ToUpper() == "ADDITIONALOBJPAR")
                                    {
                                        t_child = child.FirstChild;

                                        while (t_child != null)
                                        {
                                            temp = t_child.Name;
                                            arrAdditionalParReductionEx[temp] = t_child.InnerText.Trim();

                                            t_child = t_child.NextSibling;
                                        }
                                    }

                                    // Steps back to the OBJPARAMETER node, because
                                    // m_IGSS_xml_Parser only acts on a node with that name. The
                                    // two NextSibling calls below then skip past ADDITIONALOBJPAR.
                                    // With children OBJPARAMETER, ADDITIONALOBJPAR, OBJPARAMETER,
                                    // the loop continues at the third one.
                                    child = child.PreviousSibling;
                                    // Type is filled from ObjType only when absent. Since the
                                    // table is shared, the first object's type stays for later
                                    // objects unless their ADDITIONALOBJPAR supplies one.
                                    if (!arrAdditionalParReductionEx.ContainsKey("Type"))
                                    {
                                        arrAdditionalParReductionEx["Type"] = strObjectType;
                                    }

                                    m_IGSS_xml_Parser(RunBook, arrAdditionalParReductionEx, child, RepType);
                                    child = child.NextSibling;
                                    child = child.NextSibling;
                                }

                                if (!RMSREPORTS.bCmd)
                                {
                                    // m_TotalIGSSObjCount rescans the xml sheet on every child.
                                    // The bar shows cells loaded over cells present, so 3 of 12
                                    // gives 25.
                                    int intCnt = m_TotalIGSSObjCount(xlApp);
                                    if (intCnt > 0)
                                    {
                                        complete_objects = (fTOtalCnt / intCnt) * 100;
                                        ObjProgressDlg.TotalObjPrgss.Value = Convert.ToInt32(complete_objects);
                                    }
                                }

                            } // end of while
                        } // end of if
                    } // end of for
                } // end of for
                // Expression cells are evaluated only after all object and other values are in the
                // copy.
                ExpressionEvaluator.m_ExpressionValuePopulator(xlApp, RunBook);
                
                // Closed before the output step because preview, print and save can open their own
                // windows and messages.
                ObjProgressDlg.Close();
                // Dispatches on the report type to preview, save, export or print the filled copy.
                m_RMSReportGenerator(xlApp, RepType, RunBook, SaveAsName);

                Utilities.SetUSCulture();

                ((Excel.Application)xlApp).DisplayAlerts = true;
                Utilities.ResetTheCurrentCulture();
            } // end of try
            catch (Exception ex)
            {
                // Closes the copy only if RunBook points to it by this time, then shows the error
                // details.
                if (RunBook.Name == OpenedBookName)
                {
                    Utilities.SetUSCulture();
                    RunBook.Close(Type.Missing, Type.Missing, Type.Missing);
                    Utilities.ResetTheCurrentCulture();
                }
                ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                ErrorDetails.ShowDialog();
            }
            finally
            {
                if (ObjProgressDlg != null)
                {
                    // Closed again here so the dialog also goes away when the try block fails
                    // early.
                    ObjProgressDlg.Close();
                }
                RepType = RepType.ToUpper();

                // The type is upper-cased first, so any casing of show keeps the xml sheet hidden;
                // every other type makes the active workbook's xml sheet visible again.
                if (RepType != "SHOW")
                {
                    Utilities.SetUSCulture();
                    ((Excel.Worksheet)((Excel.Application)xlApp).ActiveWorkbook.Worksheets["xml"]).Visible = Excel.XlSheetVisibility.xlSheetVisible;
                    Utilities.ResetTheCurrentCulture();
                }
            }
        }

        /// <summary>
        /// Handles the filled copy by type, upper-cased first: PREVIEW, SHOW, EXCEL, HTML or PRINT.
        /// Any other value does nothing. Workbooks[Index], the last one opened, is used as the
        /// copy's window and Workbooks[Index - 1] as the template.
        /// </summary>
        public static void m_RMSReportGenerator(Object xlObj, string ReportType, Excel.Workbook RunBook, string strRMSBookName)
        {
            Excel.Application xl = (Excel.Application)xlObj;
            ReportType = ReportType.ToUpper();

            int SheetCount = RunBook.Worksheets.Count;
            int Index = xl.Workbooks.Count;
            // Interactive preview opens a print preview for each visible non-xml sheet in turn,
            // then shows the template window and closes the copy. Command mode instead saves the
            // template and leaves the copy open.
            if (ReportType == "PREVIEW")
            {
                Utilities.SetUSCulture();
                ((Excel.Application)xlObj).Windows[((Excel.Application)xlObj).Workbooks[Index].Name].Visible = true;

                if (!RMSREPORTS.bCmd)
                {
                    string strString = "";
                    try
                    {
                        for (int i = 1; i <= SheetCount; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (((Excel.Worksheet)RunBook.Worksheets[i]).Name != "xml")
                            {
                                Excel.Worksheet ToPrintsheet = (Excel.Worksheet)RunBook.Worksheets[i];
                                strString = ToPrintsheet.Name;
                                System.Windows.Forms.Cursor.Current = Cursors.Default;

                                ((Excel.Application)xlObj).Visible = true;
                                Excel.XlSheetVisibility val = ToPrintsheet.Visible;

                                // Sheets hidden by m_BlockedSheetsDeleter are skipped, so they
                                // never show in the preview.
                                if (val == Excel.XlSheetVisibility.xlSheetVisible)
                                {
                                    ((Excel.Worksheet)RunBook.Sheets[i]).Select(Type.Missing);
                                    // The sheet is selected first because PrintPreview runs on the
                                    // window's selected sheets.
                                    xl.Windows[((Excel.Application)xlObj).Workbooks[Index].Name].SelectedSheets.PrintPreview(Type.Missing);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                        ErrorDetails.ShowDialog();
                    }

                    ((Excel.Application)xlObj).Windows[((Excel.Application)xlObj).Workbooks[Index - 1].Name].Visible = true;

                    RunBook.Close(Type.Missing, Type.Missing, Type.Missing);
                }
                else
                {
                    ((Excel.Application)xlObj).Workbooks[Index - 1].Save();
                }
                Utilities.ResetTheCurrentCulture();
            }
            else if (ReportType == "SHOW")
            {
                // The base name comes from the first workbook and is cut at ".xls". A name without
                // ".xls" gives -1 from IndexOf, and Remove then throws.
                string filename = ((Excel.Application)xlObj).Workbooks[1].Name;
                bool bSaveFailed = false;
                int n_Inde = filename.IndexOf(".xls");

                filename = filename.Remove(n_Inde);

                string m_shtName = "";

                string sFolder = "";
                // An empty report directory skips saving and shows the configuration error.
                sFolder = Utilities.ReportDirctory();
                if (sFolder != "")
                {
                    DateTime dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);

                    // Standard reports are saved under a fixed name: the base name, an underscore,
                    // the start day as four-digit year, two-digit month and two-digit day, then
                    // .xls. Template.xls becomes Template_ followed by those eight digits and
                    // .xls, placed in the report directory.
                    if (ThisWorkbook.bStandardReport)
                    {
                        // Adds the backslash so the file name is not joined straight onto the last
                        // folder name.
                        if (sFolder != "" && !sFolder.EndsWith("\\")) sFolder += "\\";

                        filename = filename + "_" + dtStart.Year.ToString() + dtStart.ToString("MM") + dtStart.ToString("dd") + ".xls";

                        sFolder = sFolder + filename;

                        m_shtName = "REPORTS.xls";
                    }
                    else
                    {
                        // For other reports the user picks the target. An empty answer falls back
                        // to the dated name in the report directory, as for standard reports.
                        sFolder = Utilities.GetFileSaveLocation("excel", xl);

                        if (sFolder == "")
                        {
                            sFolder = Utilities.ReportDirctory();
                            if (sFolder != "" && !sFolder.EndsWith("\\")) sFolder += "\\";

                            filename = filename + "_" + dtStart.Year.ToString() + dtStart.ToString("MM") + dtStart.ToString("dd") + ".xls";

                            sFolder = sFolder + filename;
                            // m_shtName names the window to show. REPORTS.xls is the name the copy
                            // got from SaveCopyAs.
                            m_shtName = "REPORTS.xls";                            
                        }
                        else
                        {
                            m_shtName = ((Excel.Workbook)xl.Workbooks[Index]).Name;
                        }
                    }

                    ((Excel.Application)xlObj).Windows[m_shtName].Visible = true;

                    try
                    {
                        Utilities.SetUSCulture();
                        // Saves the copy in the normal workbook format with exclusive access; the
                        // last argument passes true for Local.
                        RunBook.SaveAs(sFolder, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, true);
                        Utilities.ResetTheCurrentCulture(); 
                    }
                    catch (Exception ex)
                    {
                        bSaveFailed = true;
                        PropertyInfo propinfo = null;
                        // ErrorCode is read by reflection because only some exception types have
                        // it; the others go to the generic error dialog.
                        propinfo = ex.GetType().GetProperty("ErrorCode");

                        // invoke the property and get the value 

                        if (propinfo != null)
                        {
                            // This one error code is reported as the target file already being
                            // open, and nothing is reopened afterwards.
                            if (propinfo.GetValue(ex, null).ToString() == "-2146827284")
                            {
                                // Workbook already opened
                                MessageBox.Show(filename + " already opened");
                            }
                            else
                            {
                                ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                                ErrorDetails.ShowDialog();
                            }
                        }
                        else
                        {
                            ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                            ErrorDetails.ShowDialog();
                        }
                    }
                    finally
                    {
                        Utilities.SetUSCulture();
                        // The copy is closed whether or not SaveAs worked, so a failed save leaves
                        // no generated workbook open.
                        RunBook.Close(Type.Missing, Type.Missing, Type.Missing);
                        Utilities.ResetTheCurrentCulture();
                    }

                    // Reopening   after close
                    try
                    {
                        Utilities.SetUSCulture();
                        // The saved file is reopened for the user only after a successful save.
                        if (!bSaveFailed) 
                            xl.Workbooks.Open(sFolder, Type.Missing, false, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                   
                        Utilities.ResetTheCurrentCulture();
                    }
                    catch (Exception ex)
                    {
                        ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                        ErrorDetails.ShowDialog();
                    }
                }
                else
                {
                    MessageBox.Show(Utilities.GetString("IDS_REPORT_CONFIG_FILE_ERROR"));
                }
            }
            else if (ReportType == "EXCEL")
            {
                // Saves the copy to a location the user picks and closes it.
                m_Generate_Excel_Report(xl, RunBook);
            }
            else if (ReportType == "HTML")
            {
                // Publishes every visible sheet as a static HTML page.
                m_Generate_HTML_Report(xl, RunBook);
            }
            else if (ReportType == "PRINT")
            {
                ((Excel.Application)xlObj).Windows[((Excel.Application)xlObj).Workbooks[Index].Name].Visible = true;

                // The dialog is not displayed, so its PrinterSettings keep the defaults they start
                // with: copies, printer name, print to file and collate come from there.
                PrintDialog printDialog = new PrintDialog();
                PrintDocument printDocument = new PrintDocument();
                printDialog.Document = printDocument;
                try
                {
                    if (RunBook.Sheets.Count > 0)
                    {
                        Utilities.SetUSCulture();
                        RunBook.PrintOut(Type.Missing, Type.Missing, printDialog.PrinterSettings.Copies, Type.Missing, printDialog.PrinterSettings.PrinterName,
                            printDialog.PrinterSettings.PrintToFile, printDialog.PrinterSettings.Collate, Type.Missing);
                        Utilities.ResetTheCurrentCulture();
                    }
                }
                catch (Exception ex)
                {
                    // A print failure shows a warning and is logged. The finally block still
                    // closes the copy.
                    MessageBox.Show(Utilities.GetString("IDS_PRINTOUT_MSG"), Utilities.GetString("IDS_TXT_RMS_REPORT"),
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ErrorExceptionDetails.WriteLog(ex);
                }
                finally
                {
                    Utilities.SetUSCulture();
                    Cursor.Current = Cursors.Default;
                    RunBook.Close(Type.Missing, Type.Missing, Type.Missing);
                    Utilities.ResetTheCurrentCulture();
                }
            }
        }

        private static void m_Generate_Excel_Report(Excel.Application app, Excel.Workbook RunBook)
        {
            // Despite its name this holds the number of open workbooks, and the last one is taken
            // as the copy whose window is shown.
            int SheetCount = app.Workbooks.Count;
            string sFolder = "";
            RunBook.Windows.Application.Visible = true;

            // An empty answer from the save dialog falls back to REPORTS.xls in the default report
            // location.
            sFolder = Utilities.GetFileSaveLocation("excel", app);

            if (sFolder == "" && sFolder == "")
            {
                sFolder = Utilities.m_DefaultReportLocation() + "REPORTS.xls";
            }
            app.Windows[app.Workbooks[SheetCount].Name].Visible = true;

            try
            {
                Utilities.SetUSCulture();
                // Uses the same SaveAs arguments as the SHOW path. A failure is shown, and the
                // copy is closed and Excel made visible in both cases.
                RunBook.SaveAs(sFolder, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, true);
                Utilities.ResetTheCurrentCulture();
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                ErrorDetails.ShowDialog();
            }
            finally
            {
                Utilities.SetUSCulture();
                RunBook.Close(Type.Missing, Type.Missing, Type.Missing);
                app.Visible = true;
                Cursor.Current = Cursors.Default;

                Utilities.ResetTheCurrentCulture();
            }
        }

        private static void m_Generate_HTML_Report(Excel.Application app, Excel.Workbook RunBook)
        {
            try
            {
                string sFolder = "";
                // The chosen location is joined directly with each sheet name, so it has to end
                // with a path separator. Folder F and sheet Summary give F followed by
                // Summary.htm.
                sFolder = Utilities.GetFileSaveLocation("html", app);
                if (sFolder == "" && sFolder == "")
                {
                    sFolder = Utilities.m_DefaultReportLocation();
                }

                int SheetCount = RunBook.Worksheets.Count;
                
                Utilities.SetUSCulture();
                for (int i = 1; i <= SheetCount; i++)
                {
                    Excel.Worksheet ToPrintsheet = (Excel.Worksheet)RunBook.Worksheets[i];
                    string strSheetName = ToPrintsheet.Name.ToString();

                    // The xml sheet and hidden sheets are never published.
                    if (strSheetName != "xml")
                    {
                        Excel.XlSheetVisibility val = ToPrintsheet.Visible;

                        if (val == Excel.XlSheetVisibility.xlSheetVisible)
                        {
                            string path = sFolder;
                            

                            // Each page holds the sheet's print area as static HTML; Publish(true)
                            // creates the file, replacing any file already there.
                            RunBook.PublishObjects.Add(Excel.XlSourceType.xlSourceSheet, path + strSheetName + ".htm",
                                ToPrintsheet.Name, Excel.XlSourceType.xlSourcePrintArea, Excel.XlHtmlType.xlHtmlStatic, Type.Missing, Type.Missing).Publish(true);
                        }
                    }
                }
                Utilities.ResetTheCurrentCulture();
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                ErrorDetails.ShowDialog();
            }
            finally
            {
                Utilities.SetUSCulture();
                Cursor.Current = Cursors.Default;
                // The copy is closed after publishing, or after a failure.
                RunBook.Close(Type.Missing, Type.Missing, Type.Missing);
                Utilities.ResetTheCurrentCulture();
            }
        }

        /// <summary>
        /// Hides the sheets named in the XML comment at the sheet-to-output cell. It collects the
        /// text of every child of each RMSSheets element, then hides every sheet whose name matches
        /// exactly. The xml sheet is never touched here. A cell without a comment gives an empty
        /// list and nothing is hidden.
        /// </summary>
        private static void m_BlockedSheetsDeleter(Excel.Workbook RunBook, object xl)
        {
            ArrayList SheetNames = new ArrayList();
            Excel.Application XLApp = (Excel.Application)xl;
            Excel.Worksheet xmlSht = (Excel.Worksheet)XLApp.ActiveWorkbook.Worksheets["xml"];
            string comments = "";
            // Comment is null when the cell has none, so the text is only read after this check.
            if (((Excel.Range)xmlSht.Cells[Defines.XML_SHEET_TO_OUTPUT_ROW, Defines.XML_SHEET_TO_OUTPUT_COL]).Comment != null)
                comments = ((Excel.Range)xmlSht.Cells[Defines.XML_SHEET_TO_OUTPUT_ROW, Defines.XML_SHEET_TO_OUTPUT_COL]).Comment.Text("", 1, false);

            XmlDataDocument XDoc = new XmlDataDocument();
            XDoc.XmlResolver = null;
            if (comments != "")
            {
                XDoc.LoadXml(comments);
                XmlElement root = XDoc.DocumentElement;
                XmlNode parentNode = root.ParentNode;
                XmlNode child = root.FirstChild;

                string temp = "";
                string value = "";
                XmlNode t_child = null;

                while (child != null)
                {
                    string name = child.Name;
                    if (name == "RMSSheets")
                    {
                        t_child = child.FirstChild;

                        while (t_child != null)
                        {
                            temp = t_child.Name;
                            if (temp != null)
                            {
                                value = t_child.InnerText.Trim();
                                // Values are trimmed, so the sheet names must match apart from
                                // outer spaces.
                                SheetNames.Add(value);
                            }
                            t_child = t_child.NextSibling;
                        }

                        value = "";
                    }
                    child = child.NextSibling;
                }
            }

            int SheetCount = RunBook.Worksheets.Count;

            // Every sheet is compared with every listed name. Duplicate names just hide the same
            // sheet again.
            for (int intSheetCount = 1; intSheetCount <= SheetCount; intSheetCount++)
            {
                Excel.Worksheet sheet = (Excel.Worksheet)RunBook.Worksheets[intSheetCount];
                string strOutputShtName = sheet.Name;

                for (int i = 1; i <= SheetNames.Count; i++)
                {
                    if (strOutputShtName == SheetNames[i - 1].ToString() && strOutputShtName != "xml")
                    {
                        // xlSheetHidden leaves the sheet in the copy but out of the preview and
                        // HTML loops, which both skip non-visible sheets.
                        sheet.Visible = Excel.XlSheetVisibility.xlSheetHidden;
                    }
                }
            }
        }

        public static void m_AssemblyWriter(Object xlObj, NameValueCollection reference)
        {
            // A null application does nothing. Otherwise the properties found in the collection
            // are added back, each as a string not linked to content, and the active workbook is
            // saved.
            if (xlObj != null)
            {
                Excel.Application xl = (Excel.Application)xlObj;
                Excel.Workbook RunBook = xl.ActiveWorkbook;

                try
                {
                    if (RunBook != null)
                    {
                        Office.DocumentProperties CProperty = (Office.DocumentProperties)RunBook.CustomDocumentProperties;

                        // Directory Reference 
                        if (CProperty != null && reference != null)
                        {
                            // Only names present in the collection are added, so properties
                            // missing from the template stay missing.
                            if (reference["_AssemblyName"] != null)
                                CProperty.Add("_AssemblyName", false, Office.MsoDocProperties.msoPropertyTypeString, reference["_AssemblyName"], Type.Missing);

                            if (reference["_AssemblyLocation"] != null)
                                CProperty.Add("_AssemblyLocation", false, Office.MsoDocProperties.msoPropertyTypeString, reference["_AssemblyLocation"], Type.Missing);

                            if (reference["Solution ID"] != null)
                                CProperty.Add("Solution ID", false, Office.MsoDocProperties.msoPropertyTypeString, reference["Solution ID"], Type.Missing);
                        }
                    }
                    // Saves the active workbook, which m_ReportGenerator leaves as the template
                    // when it calls this method.
                    xl.ActiveWorkbook.Save();
                }
                catch (Exception ex)
                {
                    ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                    ErrorDetails.ShowDialog();
                }
            }
        }

        //To know the total number of xml nodes generated while saving.
        public static int m_TotalIGSSObjCount(Object xl)
        {
            // Counts definition cells with the same scan as m_ReportGenerator but checks only cell
            // text: nine columns per row from XML_IGSS_NONIGSS_ROW, stopping at the first empty
            // cell. A full row plus two cells in the next row gives 11, and a full row followed by
            // an empty first cell gives 9.
            bool CellValueEpmty = true;
            int iTotalObjCount = 0;
            Excel.Application Xlobj = (Excel.Application)xl;
            Excel.Worksheet sheet = (Excel.Worksheet)Xlobj.ActiveWorkbook.Worksheets["xml"];

            for (int rowPos = Defines.XML_IGSS_NONIGSS_ROW; rowPos >= Defines.XML_IGSS_NONIGSS_ROW; rowPos++)
            {
                for (int colPos = 1; colPos <= 9; colPos++)
                {
                    System.Windows.Forms.Application.DoEvents();

                    Utilities.SetUSCulture();
                    string cValue = ((Excel.Range)sheet.Cells[rowPos, colPos]).Text.ToString();
                    Utilities.ResetTheCurrentCulture();
                    if (cValue != "")
                    {
                        iTotalObjCount = iTotalObjCount + 1;
                        CellValueEpmty = false;
                    }
                    else if (cValue == "")
                    {
                        // An empty cell ends the row, and the flag then ends the outer loop.
                        // Without it the row loop would never end.
                        CellValueEpmty = true;
                        break;
                    }
                }
                if (CellValueEpmty == true)
                    break;
            }

            return iTotalObjCount;
        }

        /// <summary>
        /// Loads the display flags from an object's parameters into the static fields. An empty
        /// table leaves the values of the previous object in place.
        /// </summary>
        private static void xlDataFormat(Hashtable arrAdditionalPar)
        {

            if (arrAdditionalPar.Count > 0)
            {
                // Convert.ToBoolean turns a missing key, which comes back as null, into false. The
                // Text key has no such fallback: ToString on a missing entry throws.
                AfterData = Convert.ToBoolean(arrAdditionalPar["AfterData"]);

                DataFound = Convert.ToBoolean(arrAdditionalPar["Dfound"]);

                TextInsert = Convert.ToBoolean(arrAdditionalPar["TextInserted"]);

                EventFound = Convert.ToBoolean(arrAdditionalPar["Eventfound"]);

                TextToInsert = arrAdditionalPar["Text"].ToString();

                LeaveCell = Convert.ToBoolean(arrAdditionalPar["LeaveCell"]);
            }

        }

        /// <summary>
        /// Chooses how an object's results are written, based on reduction, sub-reduction and
        /// interval. Changes with sub-reduction Count and interval 0 matches none of the branches
        /// and ends in the single-value block at the end. Period(s) with Count and interval 3600
        /// goes to m_Export_ReductionValues_To_xl. The parameters hide the static fields of the
        /// same name, but the caller passes those same fields.
        /// </summary>
        private static void m_Write_ReductionValues_To_xl(string Redution, string strSubRedution, Excel.Worksheet RunSht, Hashtable arrAdditionalPar, int rowPos, int colPos)
        {
            DateTime dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
            DateTime dtStartLocal = dtStart.ToLocalTime();

            // Type is expected in every parameter table, and a missing key throws here. Setting
            // the static type also decides whether DisplayFormat maps values to state names.
            strObjectType = arrAdditionalPar["Type"].ToString();
            if (strObjectType == "Digital")
            {
                // The state table is fetched once per written object, by the static object and
                // area names.
                dsDigitalState = DBAccess.m_Digital_State(strObjectName, strAreaName);
            }

            EventName = arrAdditionalPar["EventName"].ToString();

            // For Text String, a non-zero interval writes values per interval and interval 0
            // writes every row. With a sub-reduction nothing is written.
            if (Redution == "Text String")
            {
                if (strSubRedution == "" && arrAdditionalPar["IntervalValue"].ToString() != "0")
                {
                    m_Export_Values_Reduction_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }

                if (arrAdditionalPar["IntervalValue"].ToString() == "0" && strSubRedution == "")
                {
                    m_Export_ReductionValuesforAll_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }
            }
            else
            {
                // Reductions other than Value(s) and Changes with no sub-reduction or Value time
                // write one value per interval from arrObjectDBValue.
                if (strSubRedution == "" || strSubRedution == "Value time")
                {
                    if (Redution != "Value(s)" && Redution != "Changes")
                    {                        
                        m_Export_ReductionValues_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                        return;
                    }
                }

                // Period(s) is split by interval and by whether the sub-reduction is Duration(sum
                // period) or Count. Those two always write one value per interval; the others
                // write every row or values per interval.
                if (Redution == "Period(s)" && arrAdditionalPar["IntervalValue"].ToString() == "0" && strSubRedution != "Duration(sum period)" && strSubRedution != "Count")
                {
                    m_Export_ReductionValuesforAll_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }

                if (Redution == "Period(s)" && arrAdditionalPar["IntervalValue"].ToString() != "0" && strSubRedution != "Duration(sum period)" && strSubRedution != "Count")
                {                    
                    m_Export_Values_Reduction_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }

                if (Redution == "Period(s)" && arrAdditionalPar["IntervalValue"].ToString() != "0" && (strSubRedution == "Duration(sum period)" || strSubRedution == "Count"))
                {                    
                    m_Export_ReductionValues_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }

                if (Redution == "Period(s)" && arrAdditionalPar["IntervalValue"].ToString() == "0" && (strSubRedution == "Duration(sum period)" || strSubRedution == "Count"))
                {                    
                    m_Export_ReductionValues_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }

                // Value(s) with interval 0 writes every row whatever the sub-reduction. With a
                // non-zero interval only no sub-reduction or Value time write values; other
                // sub-reductions reach the return below and write nothing.
                if (Redution == "Value(s)" && (strSubRedution == "" || strSubRedution == "Value time") && arrAdditionalPar["IntervalValue"].ToString() != "0")
                {                    
                    m_Export_Values_Reduction_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }

                if (Redution == "Value(s)" && arrAdditionalPar["IntervalValue"].ToString() == "0")
                {
                    m_Export_ReductionValuesforAll_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }

                // Changes writes values per interval or every row depending on the interval. With
                // another sub-reduction and a non-zero interval, it writes the first row of each
                // interval's sub-reduction set.
                if (Redution == "Changes" && (strSubRedution == "" || strSubRedution == "Value time") && arrAdditionalPar["IntervalValue"].ToString() != "0")
                {
                    m_Export_Values_Reduction_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }

                if (Redution == "Changes" && (strSubRedution == "" || strSubRedution == "Value time") && arrAdditionalPar["IntervalValue"].ToString() == "0")
                {                    
                    m_Export_ReductionValuesforAll_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }

                if (Redution == "Changes" && (strSubRedution != "" || strSubRedution != "Value time") && arrAdditionalPar["IntervalValue"].ToString() != "0")
                {                    
                    m_Export_Values_SubReduction_To_xl(RunSht, arrAdditionalPar, rowPos, colPos);
                    return;
                }

                if (Redution == "Value(s)")
                    return;

                // The remaining cases write one value: the DVAL of the first sub-reduction row. A
                // null DVAL empties the cell.
                if (RMSREPORTS.SubReductionValues[0].IsNull("DVAL") == false)
                {
                    string strDVAL = RMSREPORTS.SubReductionValues[0]["DVAL"].ToString();                    

                    // With timestamps the start time takes the cell and the value goes one column
                    // to the right, UTC or local according to RMSREPORTS.UTC.
                    if (arrAdditionalPar.ContainsKey("TimeStamps") && arrAdditionalPar["TimeStamps"].ToString() == "True")
                    {
                        Utilities.SetUSCulture();
                        if (RMSREPORTS.UTC == true)
                            RunSht.Cells[rowPos, colPos] = dtStart.ToString();
                        else
                            RunSht.Cells[rowPos, colPos] = dtStartLocal.ToString();
                        Utilities.ResetTheCurrentCulture();

                        if (strDVAL != "")
                        {
                            // Parsing and printing again with the US culture set rewrites the
                            // number in one form: 12.50 becomes 12.5.
                            Double d_Value = Convert.ToDouble(strDVAL);
                            Utilities.SetUSCulture();
                            strDVAL = d_Value.ToString();
                            Utilities.ResetTheCurrentCulture();
                        }
                        
                        Utilities.SetUSCulture();
                        RunSht.Cells[rowPos, colPos + 1] = DisplayFormat(strDVAL);
                        Utilities.ResetTheCurrentCulture();
                    }
                    else
                    {
                        // Command mode writes the number itself, not formatted text, and leaves
                        // the cell unchanged when the value is empty.
                        if (RMSREPORTS.bCmd == true)
                        {
                            if (strDVAL != "")
                            {
                                Double d_Value = Convert.ToDouble(strDVAL);
                                Utilities.SetUSCulture();
                                RunSht.Cells[rowPos, colPos] = d_Value;
                                Utilities.ResetTheCurrentCulture();
                            }
                        }
                        else
                        {
                            if (strDVAL != "")
                            {
                                Double d_Value = Convert.ToDouble(strDVAL);
                                Utilities.SetUSCulture();
                                strDVAL = d_Value.ToString();
                                Utilities.ResetTheCurrentCulture();
                            }
                            Utilities.SetUSCulture();
                            RunSht.Cells[rowPos, colPos] = DisplayFormat(strDVAL);
                            Utilities.ResetTheCurrentCulture();
                        }
                    }
                }
                else
                {
                    Utilities.SetUSCulture();
                    RunSht.Cells[rowPos, colPos] = "";
                    Utilities.ResetTheCurrentCulture();
                }
            }
        }

        /// <summary>
        /// Writes one value per element of arrObjectDBValue, or fewer when CellCount is smaller.
        /// With timestamps the time goes at the current position and the value beside it. After
        /// each element the position advances by Direction. For example, Top to bottom with
        /// timestamps and interval 3600 starting at B5 puts the first time in B5 and value in C5,
        /// the next in B6 and C6 one hour later.
        /// </summary>
        private static void m_Export_ReductionValues_To_xl(Excel.Worksheet RunSht, Hashtable arrAdditionalPar, int rowPos, int colPos)
        {
            try
            {
                if (RMSREPORTS.arrObjectDBValue != null)
                {
                    int CellCount = RMSREPORTS.arrObjectDBValue.Length;

                    DateTime dtStart;

                    // An object bound to an event times its rows from
                    // RMSREPORTS.strEventStartTime, which m_IGSS_xml_Parser sets for the event.
                    // Other objects use the report start day.
                    if (arrAdditionalPar["EventName"].ToString().Trim() != "")
                    {
                        dtStart = Convert.ToDateTime(RMSREPORTS.strEventStartTime);
                    }
                    else
                    {
                        dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
                    }

                    if (RMSREPORTS.UTC == false)
                        dtStart = dtStart.ToLocalTime();

                    string strRed = arrAdditionalPar["Reduction1"].ToString();
                    string strAddRed = arrAdditionalPar["AdditionalRed"].ToString();
                    string strType = arrAdditionalPar["Type"].ToString();
                    bool boolTimeStamp = false;

                    if (arrAdditionalPar.ContainsKey("TimeStamps"))
                    {
                        boolTimeStamp = Convert.ToBoolean(arrAdditionalPar["TimeStamps"].ToString());
                    }

                    string strdir = arrAdditionalPar["Direction"].ToString();
                    string txext = arrAdditionalPar["Text"].ToString();
                    string ValuesDir = arrAdditionalPar["ValuesDir"].ToString();

                    // A CellCount can only shrink the number of written elements, never go past
                    // the result array.
                    if (arrAdditionalPar["CellCount"].ToString() != "")
                    {
                        int i_Val = Convert.ToInt32(arrAdditionalPar["CellCount"].ToString());

                        if (i_Val < CellCount)
                            CellCount = i_Val;
                    }
                    for (int n_Index = 1; n_Index <= CellCount; n_Index++)
                    {
                        // The limits are the 256 columns and 65536 rows of a sheet in the normal
                        // workbook format used for saving. Hitting them shows a message and stops
                        // this object.
                        if (colPos > 256 || rowPos > 65536)
                        {
                            System.Windows.Forms.MessageBox.Show(Utilities.GetString("IDS_EXCEL_ROWS_COL_EXCEEDS"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        int datarowPos = 0;
                        int datacolPos = 0;

                        // With timestamps, Top to bottom puts the value right of the time and any
                        // other direction puts it below.
                        if (boolTimeStamp == true)
                        {
                            if (strdir == "Top to bottom")
                            {
                                datarowPos = rowPos;
                                datacolPos = colPos + 1;
                            }
                            else
                            {
                                datarowPos = rowPos + 1;
                                datacolPos = colPos;
                            }
                        }
                        else
                        {
                            datarowPos = rowPos;
                            datacolPos = colPos;
                        }
                        string drValue = "";

                        // A null element writes no value, but its timestamp is still written and
                        // the time still advances.
                        if (RMSREPORTS.arrObjectDBValue[n_Index - 1] != null)
                        {
                            if (RMSREPORTS.arrObjectDBValue[n_Index - 1].IsNull("DVAL") == false && RMSREPORTS.arrObjectDBValue[n_Index - 1]["DVAL"].ToString() != "")
                            {
                                drValue = RMSREPORTS.arrObjectDBValue[n_Index - 1]["DVAL"].ToString();
                            }

                            if (drValue != "")
                            {
                                // For Value time the value is itself a timestamp, shown local
                                // unless UTC is set. Other numbers, except Duration(sum period)
                                // and String objects, are rounded to four decimals away from zero:
                                // 2.123456 becomes 2.1235.
                                if (strAddRed == "Value time")
                                {
                                    DateTime strDate =  Convert.ToDateTime(drValue);
                                    if (!RMSREPORTS.UTC)
                                        drValue = strDate.ToLocalTime().ToString();
                                }
                                else if (strAddRed != "Duration(sum period)" && strType != "String")
                                {
                                    Double d_Value = Convert.ToDouble(drValue);
                                    d_Value = Math.Round(d_Value, 4, MidpointRounding.AwayFromZero); // Round off
                                    drValue = d_Value.ToString();
                                }
                            }

                            // Reformats the number under the US culture before display. Value time
                            // and String values keep their text.
                            if (drValue != "" && strAddRed != "Value time" && strType != "String")
                            {
                                Double d_Value = Convert.ToDouble(drValue);
                                Utilities.SetUSCulture();
                                drValue = d_Value.ToString();
                                Utilities.ResetTheCurrentCulture();                                
                            }
                            
                            Utilities.SetUSCulture();                            
                            RunSht.Cells[datarowPos, datacolPos] = DisplayFormat(drValue);
                            Utilities.ResetTheCurrentCulture();                            
                        }

                        if (boolTimeStamp == true)
                        {
                            Utilities.SetUSCulture();
                            if (strdir == "Top to bottom")
                            {
                                RunSht.Cells[rowPos, colPos] = dtStart.ToString();
                            }
                            else if (strdir == "Left to right")
                            {
                                RunSht.Cells[rowPos, colPos] = dtStart.ToString();
                            }
                            Utilities.ResetTheCurrentCulture();

                            // MONTH steps the timestamp by one calendar month; any other interval
                            // is read as a number of seconds. A non-numeric value other than MONTH
                            // throws and ends the object at the catch block.
                            if (arrAdditionalPar["IntervalValue"].ToString().ToUpper() == "MONTH")
                            {
                                dtStart = dtStart.AddMonths(1);
                            }
                            else
                            {
                                dtStart = dtStart.AddSeconds(Convert.ToDouble(arrAdditionalPar["IntervalValue"].ToString()));
                            }
                        }

                        // With LeaveCell, m_LeaveCell moves only after a non-empty value, so the
                        // next element lands in the same cell.
                        if (Convert.ToBoolean(arrAdditionalPar["LeaveCell"].ToString()))
                        {
                            m_LeaveCell(arrAdditionalPar, ref n_Index, ref rowPos, ref colPos);
                        }
                        else
                        {
                            if (strdir == "Top to bottom")
                            {
                                rowPos = rowPos + 1;
                            }
                            else if (strdir == "Left to right")
                            {
                                colPos = colPos + 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                ErrorDetails.ShowDialog();
            }
        }

        /// <summary>
        /// Advances the position by Direction only when the current element holds a non-empty DVAL.
        /// Otherwise the position stays, so the next element overwrites the same cell. n_Index is
        /// passed by reference but not changed.
        /// </summary>
        private static void m_LeaveCell(Hashtable arrAdditionalPar, ref int n_Index, ref int rowPos, ref int colPos)
        {
            if (RMSREPORTS.arrObjectDBValue[n_Index - 1] != null && RMSREPORTS.arrObjectDBValue[n_Index - 1].IsNull("DVAL") == false && RMSREPORTS.arrObjectDBValue[n_Index - 1]["DVAL"].ToString() != "")
            {
                if (arrAdditionalPar["Direction"].ToString() == "Top to bottom")
                {
                    rowPos = rowPos + 1;
                }
                else if (arrAdditionalPar["Direction"].ToString() == "Left to right")
                {
                    colPos = colPos + 1;
                }
            }
        }

        /// <summary>
        /// Writes each interval entry of ArrayfinalValues, from index 1, where element 0 holds a
        /// leading value and element 1 the rows. For each entry up to ValueCount rows go along
        /// ValuesDir, then the position moves on by the pair of directions. With ValuesDir Left to
        /// right, Direction Top to bottom, ValueCount 3, no timestamps and start C4, the first
        /// entry fills C4, D4 and E4 and the next starts at C5.
        /// </summary>
        private static void m_Export_Values_Reduction_To_xl(Excel.Worksheet RunSht, Hashtable arrAdditionalPar, int rowPos, int colPos)
        {
            try
            {
                int CellCount = 0;
                // One value per entry unless ValueCount says otherwise.
                int Cellvalue = 1;

                if (arrAdditionalPar["ValueCount"].ToString() != "")
                {
                    Cellvalue = Convert.ToInt32(arrAdditionalPar["ValueCount"].ToString());
                }

                if (arrAdditionalPar["CellCount"].ToString() != "")
                {
                    CellCount = Convert.ToInt32(arrAdditionalPar["CellCount"].ToString());
                }
                else if (arrAdditionalPar["CellCount"].ToString() == "")
                {
                    // Without CellCount every entry after index 0 is written. A larger CellCount
                    // is cut to that below.
                    CellCount = RMSREPORTS.ArrayfinalValues.Length - 1;
                }

                DateTime dtStart;

                if (arrAdditionalPar["EventName"].ToString().Trim() != "")
                {
                    dtStart = Convert.ToDateTime(RMSREPORTS.strEventStartTime);
                }
                else
                {
                    dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
                }
                
                if (RMSREPORTS.UTC == false)
                    dtStart = dtStart.ToLocalTime();

                string strRed = arrAdditionalPar["Reduction1"].ToString();
                string strAddRed = arrAdditionalPar["AdditionalRed"].ToString();
                bool boolTimeStamp = false;
                
                if (arrAdditionalPar.ContainsKey("TimeStamps"))
                {
                    boolTimeStamp = Convert.ToBoolean(arrAdditionalPar["TimeStamps"].ToString());
                }

                string strdir = arrAdditionalPar["Direction"].ToString();
                string txext = arrAdditionalPar["Text"].ToString();
                string ValuesDir = arrAdditionalPar["ValuesDir"].ToString();
                bool bTime = false;
                
                // The time sub-reductions write the row's DATE instead of its DVAL.
                if (strAddRed == "Value time" || strAddRed == "Start time" || strAddRed == "Stop time" || strAddRed == "Stop time")
                    bTime = true;

                // Start position of the object, used to go back to the first row or column after
                // each entry.
                int temp_rowPos = rowPos;
                int temp_colPos = colPos;

                int datarowPos = 0;
                int datacolPos = 0;

                if (CellCount > RMSREPORTS.ArrayfinalValues.Length - 1)
                    CellCount = RMSREPORTS.ArrayfinalValues.Length - 1;

                for (int field_count = 1; field_count <= CellCount; field_count++)
                {
                    if (colPos > 256 || rowPos > 65536)
                    {
                        System.Windows.Forms.MessageBox.Show(Utilities.GetString("IDS_EXCEL_ROWS_COL_EXCEEDS"), Utilities.GetString("IDS_TXT_RMS_REPORT"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }
                    object[] temp = null;
                    DataRow[] rows = null;
                    temp = (object[])RMSREPORTS.ArrayfinalValues[field_count];
                    rows = (System.Data.DataRow[])temp[1];
                    if (rows != null)
                    {
                        string strColPos = "";
                        if (temp[0] != null)
                        {
                            strColPos = temp[0].ToString();
                        }

                        if (temp.Length > 0)
                        {
                            // Except for Changes, the entry's leading value goes to the current
                            // cell, or empty text when it is not a number.
                            if (strRed != "Changes")
                            {
                                double doutput;
                                bool bConvert = double.TryParse(strColPos, out doutput);
                                Utilities.SetUSCulture();
                                RunSht.Cells[rowPos, colPos] = DisplayFormat((bConvert ? doutput.ToString() : ""));
                                Utilities.ResetTheCurrentCulture();
                            }

                            // With timestamps the time is then written into the same cell, so it
                            // takes the place of that leading value.
                            if (boolTimeStamp == true)
                            {
                                Utilities.SetUSCulture();
                                if (strdir == "Top to bottom")
                                {
                                    RunSht.Cells[rowPos, colPos] = dtStart.ToString();
                                }
                                else if (strdir == "Left to right")
                                {
                                    RunSht.Cells[rowPos, colPos] = dtStart.ToString();
                                }
                                Utilities.ResetTheCurrentCulture();
                                if (arrAdditionalPar["IntervalValue"].ToString().ToUpper() == "MONTH")
                                {
                                    dtStart = dtStart.AddMonths(1);
                                }
                                else
                                {
                                    dtStart = dtStart.AddSeconds(Convert.ToDouble(arrAdditionalPar["IntervalValue"].ToString()));
                                }
                            }

                            // Writes up to ValueCount rows of the entry. Missing rows write an
                            // empty cell instead.
                            for (int i = 0; i < Cellvalue; i++)
                            {

                                if (rows.Length > 0 && i < rows.Length)
                                {
                                    if (boolTimeStamp == true)
                                    {
                                        if (strdir == "Top to bottom")
                                        {
                                            datarowPos = rowPos;
                                            datacolPos = colPos + 1;
                                        }
                                        else
                                        {
                                            datarowPos = rowPos + 1;
                                            datacolPos = colPos;
                                        }
                                    }
                                    else
                                    {
                                        datarowPos = rowPos;
                                        datacolPos = colPos;
                                    }

                                    string drValue;
                                    if (bTime == true)
                                    {
                                        drValue = "";
                                        // Period(s) times, except Duration(period), go through
                                        // Utilities.GetTime. Other times are the raw DATE, made
                                        // local unless UTC is set.
                                        if ((strRed == "Period(s)" && strAddRed != "Duration(period)"))
                                        {
                                            drValue = Utilities.GetTime(rows[i]["DATE"].ToString());
                                        }
                                        else
                                        {
                                            if (RMSREPORTS.UTC)
                                                drValue = rows[i]["DATE"].ToString();
                                            else
                                                drValue = Convert.ToDateTime(rows[i]["DATE"]).ToLocalTime().ToString();
                                        }
                                        Utilities.SetUSCulture();
                                        RunSht.Cells[datarowPos, datacolPos] = DisplayFormat(drValue);
                                        Utilities.ResetTheCurrentCulture();
                                    }
                                    else
                                    {
                                        drValue = "";
                                        if (rows[i].IsNull("DVAL") == false)
                                        {
                                            drValue = rows[i]["DVAL"].ToString();
                                        }
                                        double doutput;
                                        // Values that don't parse as numbers are written as empty
                                        // text.
                                        bool bConvert = double.TryParse(drValue, out doutput);
                                        Utilities.SetUSCulture();
                                        RunSht.Cells[datarowPos, datacolPos] = DisplayFormat(bConvert ? doutput.ToString() : "");
                                        Utilities.ResetTheCurrentCulture();                                        
                                    }   
                                }
                                else
                                {
                                    if (boolTimeStamp == true)
                                    {
                                        Utilities.SetUSCulture();
                                        if (strdir == "Top to bottom")
                                        {
                                            RunSht.Cells[rowPos, colPos + 1] = DisplayFormat("");
                                        }
                                        else
                                        {
                                            RunSht.Cells[rowPos + 1, colPos] = DisplayFormat("");
                                        }
                                        Utilities.ResetTheCurrentCulture();
                                    }
                                    else
                                    {                                        
                                        Utilities.SetUSCulture();
                                        RunSht.Cells[rowPos, colPos] = DisplayFormat("");
                                        Utilities.ResetTheCurrentCulture();
                                    }
                                }

                                bool bDoCellMove = false;

                                // Uses the static LeaveCell loaded by xlDataFormat. An entry
                                // without rows then doesn't move the position.
                                if (LeaveCell)
                                {
                                    if (rows.Length > 0)
                                    {
                                        bDoCellMove = true;
                                    }
                                }
                                else
                                {
                                    bDoCellMove = true;
                                }

                                if (bDoCellMove)
                                {
                                    if (ValuesDir == "Left to right")
                                    {
                                        colPos = colPos + 1;
                                    }
                                    else if (ValuesDir == "Top to bottom")
                                    {
                                        rowPos = rowPos + 1;
                                    }
                                }
                            }

                            bool bDoPosMove = false;

                            if (LeaveCell)
                            {
                                if (rows.Length > 0)
                                {
                                    bDoPosMove = true;
                                }
                            }
                            else
                            {
                                bDoPosMove = true;
                            }

                            // ValuesDir Top to bottom with Direction Left to right goes back to
                            // the first row and one column right, so each entry gets its own
                            // column. The mirrored pair gets its own row. Equal directions keep
                            // going the same way.
                            if (bDoPosMove)
                            {
                                if (ValuesDir == "Top to bottom" && strdir == "Left to right")
                                {
                                    rowPos = temp_rowPos;
                                    colPos = colPos + 1;
                                }
                                else if (ValuesDir == "Left to right" && strdir == "Top to bottom")
                                {
                                    colPos = temp_colPos;
                                    rowPos = rowPos + 1;
                                }
                                else if (ValuesDir == "Left to right" && strdir == "Left to right")
                                {
                                    colPos = colPos + 1;
                                }
                                else if (ValuesDir == "Top to bottom" && strdir == "Top to bottom")
                                {
                                    rowPos = rowPos + 1;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                ErrorDetails.ShowDialog();
            }
        }

        /// <summary>
        /// Writes every row of the first interval entry, ArrayfinalValues[1]: its DATE for time
        /// sub-reductions, otherwise its DVAL. With timestamps each row's own DATE goes beside the
        /// value. Three rows, both directions Top to bottom and timestamps starting at B2 fill B2
        /// with C2, B3 with C3 and B4 with C4.
        /// </summary>
        private static void m_Export_ReductionValuesforAll_To_xl(Excel.Worksheet RunSht, Hashtable arrAdditionalPar, int rowPos, int colPos)
        {
            try
            {
                int Cellvalue;

                if (arrAdditionalPar["ValueCount"].ToString() != "")
                {
                    Cellvalue = Convert.ToInt32(arrAdditionalPar["ValueCount"].ToString());
                }

                if (arrAdditionalPar["CellCount"].ToString() != "")
                {
                    Convert.ToInt32(arrAdditionalPar["CellCount"].ToString());
                }
                else if (arrAdditionalPar["CellCount"].ToString() == "")
                {
                    int CellCount = RMSREPORTS.ArrayfinalValues.Length;
                }

                DateTime dtStart;

                if (arrAdditionalPar["EventName"].ToString().Trim() != "")
                {
                    dtStart = Convert.ToDateTime(RMSREPORTS.strEventStartTime);
                }
                else
                {
                    dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
                }

                if (RMSREPORTS.UTC == false)
                    dtStart = dtStart.ToLocalTime();

                string strRed = arrAdditionalPar["Reduction1"].ToString();
                string strAddRed = arrAdditionalPar["AdditionalRed"].ToString();

                bool boolTimeStamp = false;

                if (arrAdditionalPar.ContainsKey("TimeStamps"))
                {
                    boolTimeStamp = Convert.ToBoolean(arrAdditionalPar["TimeStamps"].ToString());
                }

                string strdir = arrAdditionalPar["Direction"].ToString();
                string txext = arrAdditionalPar["Text"].ToString();
                string ValuesDir = arrAdditionalPar["ValuesDir"].ToString();
                bool bTime = false;

                if (strAddRed == "Value time" || strAddRed == "Start time" || strAddRed == "Stop time" || strAddRed == "Stop time")
                    bTime = true;

                int temp_rowPos = rowPos;
                int temp_colPos = colPos;

                int datarowPos = 0;
                int datacolPos = 0;

                object[] temp = null;
                DataRow[] rows = null;

                temp = (object[])RMSREPORTS.ArrayfinalValues[1];
                rows = (System.Data.DataRow[])temp[1];
                // An empty or null row set writes nothing.
                if (rows != null && rows.Length > 0)
                {
                    for (int i = 0; i <= rows.Length - 1; i++)
                    {

                        if (colPos > 256 || rowPos > 65536)
                        {
                            System.Windows.Forms.MessageBox.Show(Utilities.GetString("IDS_EXCEL_ROWS_COL_EXCEEDS"), Utilities.GetString("IDS_TXT_RMS_REPORT"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        string drValue;

                        if (bTime == true)
                        {
                            drValue = rows[i]["DATE"].ToString();

                            if (drValue != "")
                            {
                                DateTime dtvalue = Convert.ToDateTime(rows[i]["DATE"].ToString());
                                if (RMSREPORTS.UTC == false)
                                    drValue = dtvalue.ToLocalTime().ToString();
                            }
                        }
                        else
                        {
                            Utilities.SetUSCulture();
                            drValue = rows[i]["DVAL"].ToString();
                            Utilities.ResetTheCurrentCulture();
                        }

                        string d_ColValue = "";

                        // The timestamp is the row's own DATE, not a time stepped by the interval.
                        // An empty DATE keeps the previous time.
                        d_ColValue = rows[i]["DATE"].ToString();
                        if (d_ColValue != "")
                        {
                            dtStart = Convert.ToDateTime(d_ColValue);
                        }
                        if (RMSREPORTS.UTC == false)
                            dtStart = dtStart.ToLocalTime();


                        if (boolTimeStamp == true)
                        {
                            if (strdir == "Top to bottom")
                            {
                                datarowPos = rowPos;
                                datacolPos = colPos + 1;
                            }
                            else
                            {
                                datarowPos = rowPos + 1;
                                datacolPos = colPos;
                            }
                        }
                        else
                        {
                            datarowPos = rowPos;
                            datacolPos = colPos;
                        }

                        // Start time and Stop time values go through Utilities.GetTimeforAll
                        // before display.
                        if (strAddRed == "Start time" || strAddRed == "Stop time")
                        {
                            drValue = Utilities.GetTimeforAll(drValue);

                        }

                        Utilities.SetUSCulture();
                        RunSht.Cells[datarowPos, datacolPos] = DisplayFormat(drValue);
                        Utilities.ResetTheCurrentCulture();

                        if (boolTimeStamp == true)
                        {
                            Utilities.SetUSCulture();
                            if (strdir == "Top to bottom")
                            {
                                RunSht.Cells[rowPos, colPos] = dtStart.ToString();
                            }
                            else if (strdir == "Left to right")
                            {
                                RunSht.Cells[rowPos, colPos] = dtStart.ToString();
                            }
                            Utilities.ResetTheCurrentCulture();
                        }

                        // Moves as in m_Export_Values_Reduction_To_xl, but after every row, since
                        // each row counts as one entry here.
                        if (ValuesDir == "Top to bottom" && strdir == "Left to right")
                        {
                            rowPos = temp_rowPos;
                            colPos = colPos + 1;
                        }
                        else if (ValuesDir == "Left to right" && strdir == "Top to bottom")
                        {
                            colPos = temp_colPos;
                            rowPos = rowPos + 1;
                        }
                        else if (ValuesDir == "Left to right" && strdir == "Left to right")
                        {
                            colPos = colPos + 1;
                        }
                        else if (ValuesDir == "Top to bottom" && strdir == "Top to bottom")
                        {
                            rowPos = rowPos + 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                ErrorDetails.ShowDialog();
            }
        }

        /// <summary>
        /// For each interval entry writes the first row of its third element, the sub-reduction
        /// result, rounded to four decimals. Entries past the end of ArrayfinalValues write an
        /// empty value. With CellCount 5 and three entries, the last two are empty and, with
        /// LeaveCell set, stay in the same cell.
        /// </summary>
        private static void m_Export_Values_SubReduction_To_xl(Excel.Worksheet RunSht, Hashtable arrAdditionalPar, int rowPos, int colPos)
        {
            try
            {
                int CellCount = 0;
                if (arrAdditionalPar["CellCount"].ToString() != "")
                {
                    CellCount = Convert.ToInt32(arrAdditionalPar["CellCount"].ToString());
                }
                else
                {
                    // Without CellCount every entry after index 0 is written.
                    CellCount = RMSREPORTS.ArrayfinalValues.Length - 1;
                }

                object[] temp = null;

                DateTime dtStart;

                if (arrAdditionalPar["EventName"].ToString().Trim() != "")
                {
                    dtStart = Convert.ToDateTime(RMSREPORTS.strEventStartTime);
                }
                else
                {
                    dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
                }

                bool boolTimeStamp = false;

                if (arrAdditionalPar.ContainsKey("TimeStamps"))
                {
                    boolTimeStamp = Convert.ToBoolean(arrAdditionalPar["TimeStamps"].ToString());
                }

                string strdir = arrAdditionalPar["Direction"].ToString();

                if (RMSREPORTS.UTC == false)
                    dtStart = dtStart.ToLocalTime();

                for (int i = 1; i <= CellCount; i++)
                {
                    if (colPos > 256 || rowPos > 65536)
                    {
                        System.Windows.Forms.MessageBox.Show(Utilities.GetString("IDS_EXCEL_ROWS_COL_EXCEEDS"), Utilities.GetString("IDS_TXT_RMS_REPORT"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    }

                    string drValue = "";
                    DataRow[] rows;
                    // CellCount is not capped here, so this check keeps reads inside the array.
                    if (RMSREPORTS.ArrayfinalValues.Length - 1 >= i)
                    {
                        temp = (object[])RMSREPORTS.ArrayfinalValues[i];
                        rows = (System.Data.DataRow[])temp[2];
                        if (rows.Length >= 1)
                        {
                            drValue = rows[0]["DVAL"].ToString();
                            if (drValue != "")
                            {
                                Double d_Value = Convert.ToDouble(drValue);
                                // Rounds away from zero at four decimals, so 0.00005 becomes
                                // 0.0001.
                                d_Value = Math.Round(d_Value, 4, MidpointRounding.AwayFromZero); // Round off
                                drValue = d_Value.ToString();
                            }
                        }
                    }

                    int datarowPos = 0;
                    int datacolPos = 0;

                    if (boolTimeStamp == true)
                    {
                        if (strdir == "Top to bottom")
                        {
                            datarowPos = rowPos;
                            datacolPos = colPos + 1;
                        }
                        else
                        {
                            datarowPos = rowPos + 1;
                            datacolPos = colPos;
                        }
                    }
                    else
                    {
                        datarowPos = rowPos;
                        datacolPos = colPos;
                    }


                    // Command mode writes the number itself and leaves the cell unchanged for an
                    // empty value; otherwise the formatted text is written.
                    if (RMSREPORTS.bCmd == true)
                    {
                        if (drValue != "")
                        {
                            Double d_Value = Convert.ToDouble(drValue);
                            Utilities.SetUSCulture();
                            RunSht.Cells[datarowPos, datacolPos] = d_Value;
                            Utilities.ResetTheCurrentCulture();
                        }
                    }
                    else
                    {
                        Utilities.SetUSCulture();
                        RunSht.Cells[datarowPos, datacolPos] = DisplayFormat(drValue);
                        Utilities.ResetTheCurrentCulture();
                    }

                    bool bDoCellMove = false;

                    // With LeaveCell an empty value neither moves the position nor writes or
                    // advances the timestamp.
                    if (LeaveCell)
                    {
                        if (drValue != "")
                        {
                            bDoCellMove = true;
                        }
                    }
                    else
                    {
                        bDoCellMove = true;
                    }

                    if (bDoCellMove)
                    {
                        // The timestamp is written only when the position moves, so times stay
                        // paired with values that were kept.
                        if (boolTimeStamp == true)
                        {
                            Utilities.SetUSCulture();
                            if (strdir == "Top to bottom")
                            {
                                RunSht.Cells[rowPos, colPos] = dtStart.ToString();
                            }
                            else if (strdir == "Left to right")
                            {
                                RunSht.Cells[rowPos, colPos] = dtStart.ToString();
                            }
                            Utilities.ResetTheCurrentCulture();
                            if (arrAdditionalPar["IntervalValue"].ToString().ToUpper() == "MONTH")
                            {
                                dtStart = dtStart.AddMonths(1);
                            }
                            else
                            {
                                dtStart = dtStart.AddSeconds(Convert.ToDouble(arrAdditionalPar["IntervalValue"].ToString()));
                            }
                        }

                        if (strdir == "Top to bottom")
                        {
                            rowPos = rowPos + 1;
                        }
                        else if (strdir == "Left to right")
                        {
                            colPos = colPos + 1;
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails ErrorDetails = new ErrorExceptionDetails(ex);
                ErrorDetails.ShowDialog();
            }
        }

        /// <summary>
        /// Writes period labels down a column from the cell holding the report-type comment,
        /// according to strReportType. Print and preview get short labels, and the other types get
        /// longer text or day-month formatting. The monthly and quarterly lists remove unused
        /// template rows below the last label and draw a double bottom border on it. The caller
        /// wraps this call in SetUSCulture.
        /// </summary>
        private static void m_PopulateDateTimeField_StandardReports(Excel.Worksheet RunSht, DateTime datetime, int n_Row_Pos, int n_Col_Pos, string strRepType)
        {
            string n_StartCol = "A";
            string n_EndCol = "I";

            // Standard reports printed or previewed only format columns A to F; everything else
            // uses A to I.
            if (ThisWorkbook.bStandardReport)
            {
                if (strRepType == "PRINT" || strRepType == "PREVIEW")
                {
                    n_EndCol = "F";
                }
            }

            if (!RMSREPORTS.UTC)
                datetime = datetime.ToLocalTime();

            switch (strReportType)
            {
                case "Daily":
                    // One label per hour for 24 hours from the start time: 13 for print and
                    // preview, 13:00 otherwise.
                    for (int i = 0; i < 24; i++)
                    {
                        string d_str = "";
                        if (strRepType == "PRINT" || strRepType == "PREVIEW")
                        {
                            d_str = datetime.ToString("HH");
                        }
                        else
                        {
                            d_str = datetime.ToString("HH:mm");
                        }
                        RunSht.Cells[n_Row_Pos, n_Col_Pos] = d_str;
                        datetime = datetime.AddHours(1);
                        n_Row_Pos = n_Row_Pos + 1;
                    }
                    break;

                case "Weekly":
                    string strDate = "";
                    // Seven labels, one per day. Outside print and preview the cell is set to a
                    // day-month format before the full time text goes in.
                    for (int i = 0; i < 7; i++)
                    {
                        if (strRepType == "PRINT" || strRepType == "PREVIEW")
                        {
                            strDate = datetime.ToString("dd");
                        }
                        else
                        {
                            ((Excel.Range)RunSht.Cells[n_Row_Pos, n_Col_Pos]).NumberFormat = "d-mm";
                            strDate = datetime.ToString();
                        }

                        RunSht.Cells[n_Row_Pos, n_Col_Pos] = strDate;
                        datetime = datetime.AddDays(1);
                        n_Row_Pos = n_Row_Pos + 1;
                    }
                    break;

                case "Monthly":
                    string strDays = "";
                    int days = 1;
                    // Labels run from the start day through the day before the same day one month
                    // later. A 30-day month gives 30 labels.
                    DateTime d_Enddate = datetime.AddMonths(1);
                    d_Enddate = d_Enddate.AddDays(-1);
                    while (d_Enddate.Date >= datetime.Date)
                    {
                        if (strRepType == "PRINT" || strRepType == "PREVIEW")
                        {
                            strDays = datetime.ToString("dd");
                        }
                        else
                        {
                            ((Excel.Range)RunSht.Cells[n_Row_Pos, n_Col_Pos]).NumberFormat = "d-mm";
                            strDays = datetime.ToString();
                        }
                        RunSht.Cells[n_Row_Pos, n_Col_Pos] = strDays;
                        datetime = datetime.AddDays(1);
                        n_Row_Pos = n_Row_Pos + 1;
                        days = days + 1;
                    }
                    days = days - 1;
                    // The template reserves 31 rows. The spare ones are deleted at the row after
                    // the last label, each deletion moving the rows below up, so a 28-day month
                    // removes 3 rows.
                    int intCnt_diff = 31 - days;

                    for (int i = 1; i <= intCnt_diff; i++)
                    {
                        ((Excel.Range)RunSht.Cells[n_Row_Pos, n_Col_Pos]).EntireRow.Delete(true);
                    }

                    // Steps back to the last label row; the border is drawn on the range such as
                    // A35 to I35.
                    n_Row_Pos = n_Row_Pos - 1;

                    Excel.Range usedRange1 = RunSht.get_Range(n_StartCol + n_Row_Pos, n_EndCol + n_Row_Pos);
                    usedRange1.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;
                    break;

                case "Quarterly":
                    string strMonth = "";
                    // Same as the month case over three months, with 93 reserved rows. A 92-day
                    // quarter deletes one row and a 90-day quarter three.
                    DateTime d_Endmonth = datetime.AddMonths(3);
                    d_Endmonth = d_Endmonth.AddDays(-1);
                    int month = 1;
                    while (d_Endmonth.Date >= datetime.Date)
                    {
                        if (strRepType == "PRINT" || strRepType == "PREVIEW")
                        {
                            strMonth = datetime.ToString("dd");
                        }
                        else
                        {
                            ((Excel.Range)RunSht.Cells[n_Row_Pos, n_Col_Pos]).NumberFormat = "d-mm";
                            strMonth = datetime.ToString();
                        }
                        RunSht.Cells[n_Row_Pos, n_Col_Pos] = strMonth;
                        datetime = datetime.AddDays(1);
                        n_Row_Pos = n_Row_Pos + 1;
                        month = month + 1;
                    }
                    month = month - 1;
                    int intCnt_diff1 = 93 - month;

                    for (int i = 1; i <= intCnt_diff1; i++)
                    {
                        ((Excel.Range)RunSht.Cells[n_Row_Pos, n_Col_Pos]).EntireRow.Delete(true);
                    }

                    n_Row_Pos = n_Row_Pos - 1;

                    Excel.Range usedRange = RunSht.get_Range(n_StartCol + n_Row_Pos, n_EndCol + n_Row_Pos);
                    usedRange.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlDouble;

                    // The first cell of the last label row is centred for print and preview and
                    // right-aligned for non-standard reports. For a non-standard print both apply,
                    // ending right-aligned.
                    if (strRepType == "PRINT" || strRepType == "PREVIEW")
                    {
                        usedRange = RunSht.get_Range(n_StartCol + n_Row_Pos, n_StartCol + n_Row_Pos);
                        usedRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    }

                    if (!ThisWorkbook.bStandardReport)
                    {
                        usedRange = RunSht.get_Range(n_StartCol + n_Row_Pos, n_StartCol + n_Row_Pos);
                        usedRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                    }
                    break;

                case "Yearly":
                    string strPrint = "";
                    // Twelve month labels: the two-digit month for print and preview, otherwise
                    // the full month name right-aligned.
                    for (int i = 0; i < 12; i++)
                    {
                        if (strRepType == "PRINT" || strRepType == "PREVIEW")
                        {
                            strPrint = datetime.ToString("MM");
                        }
                        else
                        {
                            strPrint = datetime.ToString("MMMM");
                            ((Excel.Range)RunSht.Cells[n_Row_Pos, n_Col_Pos]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                            
                        }

                        RunSht.Cells[n_Row_Pos, n_Col_Pos] = strPrint;
                        datetime = datetime.AddMonths(1);
                        n_Row_Pos = n_Row_Pos + 1;
                    }
                    break;
            }
        }


        /// <summary>
        /// Fills report and event information cells for an ADDOTHEROBJECT node. On the sheet named
        /// by SheetName, each CellReference child is searched among comments. Every matching cell
        /// gets a value chosen by AddOtherType, loses its comment, and the search moves on. The
        /// display flags are reloaded on every sheet before any value is written.
        /// </summary>
        private static void m_Non_IGSS_xml_Parser(Excel.Workbook RunBook, Hashtable NonIGSSObjects, XmlNode xmlnod, string strRepType)
        {
            strObjectType = "";
            string strref = "";
            string Others = "";

            DateTime dtStart = new DateTime();
            DateTime dtEnd = new DateTime();

            XmlNode p_child = null;

            int SheetsCount = RunBook.Worksheets.Count;

            for (int intSheetCount = 1; intSheetCount <= SheetsCount; intSheetCount++)
            {
                Excel.Worksheet RunSht = (Excel.Worksheet)RunBook.Worksheets[intSheetCount];
                Excel.Range RefCell = RunSht.get_Range("a1", "a1");

                string shtName = RunSht.Name;

                RefCell = RunSht.get_Range("a1", "a1");
                xlDataFormat(NonIGSSObjects);

                // Only the sheet named in the parameters is filled. SheetName and AddOtherType
                // must be in the table or ToString on a missing entry throws.
                if (NonIGSSObjects != null && NonIGSSObjects.Count > 0 && shtName == NonIGSSObjects["SheetName"].ToString() && NonIGSSObjects["AddOtherType"].ToString() != null)
                {
                    p_child = xmlnod.FirstChild;

                    while (p_child != null)
                    {
                        System.Windows.Forms.Application.DoEvents();

                        Others = p_child.Name;

                        if (Others == "CellReference")
                        {
                            strref = p_child.InnerText.Trim();

                            RefCell = RunSht.get_Range("a1", "a1");
                            Utilities.SetUSCulture();
                            RefCell = (Excel.Range)RunSht.Cells.Find(strref, RefCell, Excel.XlFindLookIn.xlComments, Excel.XlLookAt.xlWhole, Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlNext, true, Type.Missing, Type.Missing);
                            Utilities.ResetTheCurrentCulture();
                            // Find continues from the last match and wraps around. Deleting each
                            // filled cell's comment before the next Find is what ends this loop;
                            // otherwise the same cell would be found again without end.
                            while ((RefCell != null))
                            {
                                string addOtherType = NonIGSSObjects["AddOtherType"].ToString();

                                // Interactive runs write the report start as formatted text, local
                                // unless UTC is set. Command mode also sets a number format first,
                                // m/d/yyyy H:mm for print and preview and dd-mm-yyyy HH:mm
                                // otherwise; standard and other reports take the same steps.
                                if (addOtherType == "Report start time")
                                {
                                    if (!RMSREPORTS.bCmd)
                                    {
                                        if (RMSREPORTS.UTC)
                                        {
                                            dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
                                            Utilities.SetUSCulture();
                                            RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(dtStart.ToString());
                                            Utilities.ResetTheCurrentCulture();
                                        }
                                        else
                                        {
                                            DateTime strTime = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
                                            dtStart = strTime.ToLocalTime();
                                            Utilities.SetUSCulture();
                                            RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(dtStart.ToString());
                                            Utilities.ResetTheCurrentCulture();
                                        }
                                    }
                                    else
                                    {
                                        if (ThisWorkbook.bStandardReport)
                                        {
                                            dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);

                                            if (!RMSREPORTS.UTC)
                                                dtStart = dtStart.ToLocalTime();

                                            Utilities.SetUSCulture();

                                            if (strRepType == "PRINT" || strRepType == "PREVIEW")
                                            {
                                                ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).NumberFormat = "m/d/yyyy H:mm";
                                            }
                                            else
                                            {
                                                ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).NumberFormat = "dd-mm-yyyy HH:mm";
                                            }

                                            RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(dtStart.ToString());
                                            Utilities.ResetTheCurrentCulture();
                                        }
                                        else
                                        {
                                            dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);

                                            if (!RMSREPORTS.UTC)
                                                dtStart = dtStart.ToLocalTime();

                                            Utilities.SetUSCulture();

                                            if (strRepType == "PRINT" || strRepType == "PREVIEW")
                                            {
                                                ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).NumberFormat = "m/d/yyyy H:mm";
                                            }
                                            else
                                            {
                                                ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).NumberFormat = "dd-mm-yyyy HH:mm";
                                            }

                                            RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(dtStart.ToString());
                                            Utilities.ResetTheCurrentCulture();
                                        }
                                    }
                                    Utilities.SetUSCulture();
                                    ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).ColumnWidth = 14.43;
                                    Utilities.ResetTheCurrentCulture();
                                }
                                else if (addOtherType == "Report stop time")
                                {
                                    if (!RMSREPORTS.bCmd)
                                    {
                                        if (RMSREPORTS.UTC)
                                        {
                                            dtEnd = Convert.ToDateTime(RMSREPORTS.strStopDayTime);
                                            Utilities.SetUSCulture();
                                            RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(dtEnd.ToString());
                                            Utilities.ResetTheCurrentCulture();
                                        }
                                        else
                                        {
                                            dtEnd = Convert.ToDateTime(RMSREPORTS.strStopDayTime).ToLocalTime();
                                            Utilities.SetUSCulture();
                                            RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(dtEnd.ToString());
                                            Utilities.ResetTheCurrentCulture();
                                        }
                                    }
                                    else
                                    {
                                        if (ThisWorkbook.bStandardReport)
                                        {
                                            dtEnd = Convert.ToDateTime(RMSREPORTS.strStopDayTime);

                                            if (!RMSREPORTS.UTC)
                                                dtEnd = dtEnd.ToLocalTime();

                                            Utilities.SetUSCulture();

                                            if (strRepType == "PRINT" || strRepType == "PREVIEW")
                                            {
                                                ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).NumberFormat = "m/d/yyyy H:mm";
                                            }
                                            else
                                            {
                                                ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).NumberFormat = "dd-mm-yyyy HH:mm";
                                            }

                                            RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(dtEnd.ToString());
                                            Utilities.ResetTheCurrentCulture();
                                        }
                                        else
                                        {
                                            dtEnd = Convert.ToDateTime(RMSREPORTS.strStopDayTime);
                                            
                                            if (!RMSREPORTS.UTC)
                                                dtEnd = dtEnd.ToLocalTime();

                                            Utilities.SetUSCulture();

                                            if (strRepType == "PRINT" || strRepType == "PREVIEW")
                                            {
                                                ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).NumberFormat = "m/d/yyyy H:mm";
                                            }
                                            else
                                            {
                                                ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).NumberFormat = "dd-mm-yyyy HH:mm";
                                            }

                                            RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(dtEnd.ToString());
                                            Utilities.ResetTheCurrentCulture();
                                        }
                                    }
                                    Utilities.SetUSCulture();
                                    ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).ColumnWidth = 14.43;
                                    Utilities.ResetTheCurrentCulture();
                                }
                                else if (addOtherType == "Event start time")
                                {
                                    string strEventName = NonIGSSObjects["EventName"].ToString();
                                    Hashtable arrAdditionalPar = new Hashtable();

                                    // Event cells look up the event's index, let ReportEventList
                                    // load its table, then pick the row by event name and number.
                                    // Quotes in the name are doubled to keep the filter valid; the
                                    // number is inserted unquoted, so it must be numeric.
                                    int iIndex = m_Refer_Active_Event(RunBook, strEventName);

                                    ReportEventList.m_Events_Complete_Parser(ExcelApp, arrAdditionalPar, iIndex);
                                    string expression = "EventName = '" + NonIGSSObjects["EventName"].ToString().Replace("'", "''") + "' and EventNO = " + NonIGSSObjects["EventNumber"].ToString();

                                    DataRow[] foundRows;
                                    foundRows = ReportEventList.EventTabel.Select(expression);

                                    if (foundRows.Length > 0 && foundRows[0]["EventStartTime"].ToString() != "")
                                    {
                                        dtStart = Convert.ToDateTime(foundRows[0]["EventStartTime"].ToString());

                                        if (!RMSREPORTS.UTC)
                                            dtStart = dtStart.ToLocalTime();

                                        Utilities.SetUSCulture();
                                        // Event times are written in year-first order, local
                                        // unless UTC is set. A missing row or empty time leaves
                                        // the cell's template content.
                                        RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(dtStart.ToString("yyyy/MM/dd HH:mm:ss"));
                                        Utilities.ResetTheCurrentCulture();
                                    }
                                }
                                else if (addOtherType == "Event end time")
                                {

                                    string strEventName = NonIGSSObjects["EventName"].ToString();
                                    Hashtable arrAdditionalPar = new Hashtable();

                                    int iIndex = m_Refer_Active_Event(RunBook, strEventName);

                                    ReportEventList.m_Events_Complete_Parser(ExcelApp, arrAdditionalPar, iIndex);
                                    string expression = "EventName = '" + NonIGSSObjects["EventName"].ToString().Replace("'", "''") + "' and EventNO = " + NonIGSSObjects["EventNumber"].ToString();

                                    DataRow[] foundRows;
                                    foundRows = ReportEventList.EventTabel.Select(expression);
                                    if (foundRows.Length > 0 && foundRows[0]["EventStopTime"].ToString() != "")
                                    {
                                        dtStart = Convert.ToDateTime(foundRows[0]["EventStopTime"].ToString());

                                        if (!RMSREPORTS.UTC)
                                            dtStart = dtStart.ToLocalTime();

                                        Utilities.SetUSCulture();
                                        RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(dtStart.ToString("yyyy/MM/dd HH:mm:ss"));
                                        Utilities.ResetTheCurrentCulture();
                                    }
                                }
                                else if (addOtherType == "Event xx of yy")
                                {

                                    string strEventName = NonIGSSObjects["EventName"].ToString();
                                    Hashtable arrAdditionalPar = new Hashtable();

                                    int iIndex = m_Refer_Active_Event(RunBook, strEventName);

                                    ReportEventList.m_Events_Complete_Parser(ExcelApp, arrAdditionalPar, iIndex);
                                    string n_EventNumber = NonIGSSObjects["EventNumber"].ToString();

                                    // Writes the event number over the number of loaded events as
                                    // text, for example 2/5. A number above the count writes 0.
                                    if (ReportEventList.EventTabel.Rows.Count > 0 && ReportEventList.EventTabel.Rows.Count >= Convert.ToInt32(n_EventNumber))
                                    {
                                        Utilities.SetUSCulture();
                                        ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).HorizontalAlignment = Excel.XlHAlign.xlHAlignRight;
                                        ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).NumberFormat = "@";
                                        RunSht.Cells[RefCell.Row, RefCell.Column] = n_EventNumber + "/" + ReportEventList.EventTabel.Rows.Count;
                                        Utilities.ResetTheCurrentCulture();
                                    }
                                    else
                                    {
                                        Utilities.SetUSCulture();
                                        RunSht.Cells[RefCell.Row, RefCell.Column] = "0";
                                        Utilities.ResetTheCurrentCulture();
                                    }
                                }
                                else if (addOtherType == "Event duration")
                                {

                                    string strEventName = NonIGSSObjects["EventName"].ToString();
                                    Hashtable arrAdditionalPar = new Hashtable();

                                    int iIndex = m_Refer_Active_Event(RunBook, strEventName);
                                    
                                    ReportEventList.m_Events_Complete_Parser(ExcelApp, arrAdditionalPar, iIndex);
                                    string expression = "EventName = '" + NonIGSSObjects["EventName"].ToString().Replace("'", "''") + "' and EventNO = " + NonIGSSObjects["EventNumber"].ToString();

                                    DataRow[] foundRows;
                                    foundRows = ReportEventList.EventTabel.Select(expression);
                                    if (foundRows.Length > 0 && foundRows[0]["EventStartTime"].ToString() != "" && foundRows[0]["EventStopTime"].ToString() != "")
                                    {
                                        string strStart = foundRows[0]["EventStartTime"].ToString();
                                        string strEnd = foundRows[0]["EventStopTime"].ToString();

                                        DateTime strStartDateTime = new DateTime();

                                        strStartDateTime = Convert.ToDateTime(strStart);

                                        DateTime strEndDateTime = new DateTime();

                                        strEndDateTime = Convert.ToDateTime(strEnd);

                                        if (!RMSREPORTS.UTC)
                                        {
                                            strStartDateTime = strStartDateTime.ToLocalTime();
                                            strEndDateTime = strEndDateTime.ToLocalTime();
                                        }

                                        // Duration is stop minus start as a TimeSpan string, so
                                        // one and a half hours gives 01:30:00.
                                        TimeSpan diff = strEndDateTime.Subtract(strStartDateTime);
                                        
                                        Utilities.SetUSCulture();
                                        RunSht.Cells[RefCell.Row, RefCell.Column] = DisplayFormat(diff.ToString());
                                        Utilities.ResetTheCurrentCulture();
                                    }
                                }

                                ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).Comment.Delete();
                                
                                Utilities.SetUSCulture();
                                RefCell = (Excel.Range)RunSht.Cells.Find(strref, RefCell, Excel.XlFindLookIn.xlComments, Excel.XlLookAt.xlWhole, Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlNext, true, Type.Missing, Type.Missing);
                                Utilities.ResetTheCurrentCulture();
                            }
                        }
                        p_child = p_child.NextSibling;
                    }
                }
            }
        }

        /// <summary>
        /// Looks for a cell whose whole comment is one of the five report-type labels, checking
        /// them in the listed order. The first label found is stored in strReportType and its cell
        /// returned. When none is found null is returned and strReportType keeps its old value.
        /// </summary>
        private static Excel.Range GetReportTypeString(Excel.Worksheet RunSht)
        {
            Excel.Range RefCell = null;
            string[] ReportTypes = new string[] { "Daily", "Monthly", "Weekly", "Quarterly", "Yearly" };
            foreach (string strReportTypes in ReportTypes)
            {
                Excel.Range RefCell1 = RunSht.get_Range("a1", "a1");
                RefCell = (Excel.Range)RunSht.Cells.Find(strReportTypes, RefCell1, Excel.XlFindLookIn.xlComments, Excel.XlLookAt.xlWhole, Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlNext, true, Type.Missing, Type.Missing);

                if ((RefCell != null))
                {
                    strReportType = strReportTypes;
                    break;
                }
            }
            return RefCell;
        }

        /// <summary>
        /// Fills the cells of one OBJPARAMETER object on every sheet. On each sheet the report-type
        /// cell is filled with period labels and its comment deleted, so later calls don't fill it
        /// again. On the sheet named SheetName the reductions and data source are set up. The
        /// Object child runs the data query for the event or report window, and each CellRef child
        /// writes the results into every cell whose comment matches.
        /// </summary>
        private static void m_IGSS_xml_Parser(Excel.Workbook RunBook, Hashtable arrAdditionalPar, XmlNode xmlnod, string strRepType)
        {
            string strref = "";
            string Others = "";
            string cName = xmlnod.Name;

            string name = xmlnod.Name;

            int intCellColumn = 0;
            int intCellRow = 0;

            string objValue = "";
            System.Xml.XmlNode p_child = null;
            int SheetsCount = RunBook.Worksheets.Count;
            Excel.Application XLApp = (Excel.Application)ExcelApp;

            for (int intSheetCount = 1; intSheetCount <= SheetsCount; intSheetCount++)
            {
                Excel.Worksheet RunSht = (Excel.Worksheet)RunBook.Worksheets[intSheetCount];

                Excel.Range RefCell = RunSht.get_Range("a1", "a1");

                string shtName = RunSht.Name;

                DateTime dtStart = new DateTime();

                // Standard labels always count from the report start day, not from an event.
                dtStart = Convert.ToDateTime(RMSREPORTS.strStartDayTime);

                Utilities.SetUSCulture();
                RefCell = GetReportTypeString(RunSht);
                Utilities.ResetTheCurrentCulture();

                if ((RefCell != null))
                {
                    int intRow = RefCell.Row;
                    int intCol = RefCell.Column;
                    Utilities.SetUSCulture();
                    m_PopulateDateTimeField_StandardReports(RunSht, dtStart, intRow, intCol, strRepType);
                    Utilities.ResetTheCurrentCulture();
                    ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).Comment.Delete();
                }

                // SheetName must be in the table or ToString throws. The static reductions are set
                // here and read by DisplayFormat and the export methods.
                if (shtName == arrAdditionalPar["SheetName"].ToString())
                {
                    Redution = arrAdditionalPar["Reduction1"].ToString();
                    strSubRedution = arrAdditionalPar["AdditionalRed"].ToString();

                    string strdsname = arrAdditionalPar["DataSource"].ToString();

                    // Any data source starting with GenHDM data is reduced to that prefix, and the
                    // GenHDM value goes to ThisWorkbook.hdmType. Other sources clear it.
                    if (strdsname.StartsWith("GenHDM data"))
                        strdsname = "GenHDM data";

                    string strareaname = arrAdditionalPar["AreaName"].ToString();

                    string inputReduction = "";

                    // Log data takes its input reduction from Atom; other sources from
                    // InputReduction.
                    if (strdsname == "Log data")
                    {
                        inputReduction = arrAdditionalPar["Atom"].ToString();
                    }
                    else
                    {
                        inputReduction = arrAdditionalPar["InputReduction"].ToString();
                    }

                    if (strdsname == "GenHDM data")
                    {
                        ThisWorkbook.hdmType = arrAdditionalPar["GenHDM"].ToString();
                    }
                    else
                    {
                        ThisWorkbook.hdmType = "";
                    }

                    if (cName.ToUpper() == "OBJPARAMETER")
                    {
                        Excel.Range RefCellobj = null;
                        string strref_obj = "";
                        // Nothing is queried or written unless a cell on this sheet carries the
                        // object's CellRef as a comment.
                        XmlNode objnode = xmlnod.SelectSingleNode("CellRef");

                        if (objnode != null)
                            strref_obj = objnode.InnerText;

                        if (strref_obj != "")
                        {
                            Utilities.SetUSCulture();
                            RefCellobj = RunSht.get_Range("a1", "a1");
                            RefCellobj = (Excel.Range)RunSht.Cells.Find(strref_obj, RefCellobj, Excel.XlFindLookIn.xlComments, Excel.XlLookAt.xlWhole, Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlNext, true, Type.Missing, Type.Missing);
                            Utilities.ResetTheCurrentCulture();
                        }
                        
                        if (RefCellobj != null)
                        {
                            p_child = xmlnod.FirstChild;

                            // Children are handled in order. The Object step runs the query before
                            // the CellRef step writes, so Object must come first in the node.
                            while (p_child != null)
                            {
                                Others = p_child.Name;

                                if (Others.ToUpper() == "OBJECT")
                                {
                                    // Reset for each object, so a missing event window only blanks
                                    // the cells of that object.
                                    BatchListFound = true;

                                    objValue = p_child.InnerText.Trim();

                                    string shortkey = arrAdditionalPar["IntervalValue"].ToString();
                                    string type = arrAdditionalPar["Type"].ToString();
                                    bool EventFound = false;

                                    string EventName = arrAdditionalPar["EventName"].ToString().Trim();
                                    string EventNumber = arrAdditionalPar["EventNumber"].ToString().Trim();

                                    string index = "0";

                                    if (arrAdditionalPar.ContainsKey("Index"))
                                    {
                                        index = arrAdditionalPar["Index"].ToString();
                                    }

                                    string timestart = "";
                                    string timeEnd = "";

                                    // An object bound to an event gets a time window from that
                                    // event's row. Without an event, timestart and timeEnd stay
                                    // empty.
                                    if (EventName != "" && EventNumber != "")
                                    {
                                        EventFound = true;
                                        double excludeforStart = 0;
                                        double excludeforEnd = 0;

                                        
                                        Hashtable EventList = new Hashtable();

                                        DataRow[] foundRows;

                                        int iIndex = m_Refer_Active_Event(RunBook, EventName);
                                        ReportEventList.m_Events_Complete_Parser(ExcelApp, EventList, iIndex);
                                       
                                        string expression = "EventName = '" + EventName.Replace("'", "''") + "' and EventNO = " + EventNumber;

                                        foundRows = ReportEventList.EventTabel.Select(expression);

                                        if (foundRows.Length > 0)
                                        {
                                            if (EventList["FirstEventExclude"].ToString() != "")
                                            {
                                                excludeforStart = Convert.ToDouble(EventList["FirstEventExclude"].ToString());
                                            }

                                            if (EventList["SecondEventExclude"].ToString() != "")
                                            {
                                                excludeforEnd = Convert.ToDouble(EventList["SecondEventExclude"].ToString());
                                            }

                                            // The end exclusion is negated so AddSeconds moves the
                                            // stop time earlier.
                                            excludeforEnd = (0 - excludeforEnd);

                                            if (foundRows[0]["EventStartTime"].ToString() != "" && foundRows[0]["EventStopTime"].ToString() != "")
                                            {
                                                DateTime EventXMLStartDate = new DateTime();

                                                EventXMLStartDate = Convert.ToDateTime(foundRows[0]["EventStartTime"].ToString());

                                                EventXMLStartDate = EventXMLStartDate.AddSeconds(excludeforStart);
                                                
                                                DateTime EventXMLEndDate = new DateTime();
                                                
                                                EventXMLEndDate = Convert.ToDateTime(foundRows[0]["EventStopTime"].ToString());

                                                EventXMLEndDate = EventXMLEndDate.AddSeconds(excludeforEnd);

                                                timestart = EventXMLStartDate.ToString();
                                                timeEnd = EventXMLEndDate.ToString();

                                                // With start 10:00, stop 12:00, exclusions 300 and
                                                // 600 and EventDuration 3600, the window is 10:05 to
                                                // 11:55, 6600 seconds. That is longer than the
                                                // duration, so the end becomes 11:05. A shorter or
                                                // equal window is kept.
                                                double hourdiff = EventXMLEndDate.Subtract(EventXMLStartDate).TotalSeconds;

                                                if (EventList["EventDuration"].ToString() != "")
                                                {
                                                    if (hourdiff < Convert.ToDouble(EventList["EventDuration"].ToString()))
                                                    {
                                                        timestart = EventXMLStartDate.ToString();
                                                        timeEnd = EventXMLEndDate.ToString();
                                                    }
                                                    else if (hourdiff > Convert.ToDouble(EventList["EventDuration"].ToString()))
                                                    {
                                                        timestart = EventXMLStartDate.ToString();
                                                        timeEnd = EventXMLStartDate.AddSeconds(Convert.ToDouble(EventList["EventDuration"].ToString())).ToString();
                                                    }
                                                }
                                                else
                                                {
                                                    timestart = EventXMLStartDate.ToString();
                                                    timeEnd = EventXMLEndDate.ToString();
                                                }

                                                // The export methods read this to time their rows
                                                // for event objects.
                                                RMSREPORTS.strEventStartTime = timestart;
                                                TimeSpan span = EventXMLEndDate.Subtract(EventXMLStartDate);
                                                
                                                // A window that is empty or ends before it starts
                                                // marks the object as without data, so its cells are
                                                // emptied. The check uses the window before the
                                                // duration cap.
                                                if (span.TotalSeconds <= 0)
                                                    BatchListFound = false;
                                            }
                                        }
                                    }

                                    string filter = m_MakeFilter(arrAdditionalPar["Condition"].ToString());

                                    // An event that was not found or has an empty start or stop
                                    // time also empties the cells.
                                    if (timestart == "" || timeEnd == "")
                                    {
                                        if (EventFound)
                                            BatchListFound = false;
                                    }                                    

                                    if (BatchListFound)
                                    {
                                        // The query gets the data source, interval, object,
                                        // reductions, filter, event window, area, input reduction,
                                        // index and type.
                                        RMSREPORTS.m_DATASOURCETABLEVALUE(strdsname, shortkey, objValue, Redution, filter,
                                            strSubRedution, timestart, timeEnd, EventFound, false, false, strareaname,
                                             inputReduction, index, type);
                                    }
                                }
                                else if (Others == "CellRef")
                                {
                                    Utilities.SetUSCulture();
                                    
                                    strref = p_child.InnerText.Trim(); 
                                    
                                    RefCell = RunSht.get_Range("a1", "a1");
                                    RefCell = (Excel.Range)RunSht.Cells.Find(strref, RefCell, Excel.XlFindLookIn.xlComments,
                                        Excel.XlLookAt.xlWhole, Excel.XlSearchOrder.xlByRows,
                                        Excel.XlSearchDirection.xlNext, true, Type.Missing, Type.Missing);
                                    
                                    Utilities.ResetTheCurrentCulture();
                                    // Each matching cell is filled or emptied, loses its comment,
                                    // and the search goes on from it. Deleting the comment ends
                                    // the loop once every match is done.
                                    while ((RefCell != null))
                                    {
                                        intCellColumn = RefCell.Column;
                                        intCellRow = RefCell.Row;
                                        // Reloads the display flags before each write, since other
                                        // objects may have changed them.
                                        xlDataFormat(arrAdditionalPar);
                                        
                                        if (BatchListFound)
                                        {
                                            m_Write_ReductionValues_To_xl(Redution, strSubRedution, RunSht, arrAdditionalPar, intCellRow, intCellColumn);
                                        }
                                        else
                                        {
                                            Utilities.SetUSCulture();
                                            RunSht.Cells[intCellRow, intCellColumn] = "";
                                            Utilities.ResetTheCurrentCulture();
                                        }

                                        Utilities.SetUSCulture();
                                        ((Excel.Range)RunSht.Cells[RefCell.Row, RefCell.Column]).Comment.Delete();
                                        RefCell = (Excel.Range)RunSht.Cells.Find(strref, RefCell, Excel.XlFindLookIn.xlComments, Excel.XlLookAt.xlWhole,
                                            Excel.XlSearchOrder.xlByRows, Excel.XlSearchDirection.xlNext, true, Type.Missing, Type.Missing);
                                        Utilities.ResetTheCurrentCulture();
                                    }
                                }
                                p_child = p_child.NextSibling;
                            }
                            objValue = "";
                        }
                    }
                }
            }
        }
        
        //Decodes the comparison operators of a filter condition
        public static string m_MakeFilter(string strFilter)
        {
            // Decodes the comparison entities of the stored condition: Value &gt;= 5 becomes Value
            // >= 5.
            strFilter = strFilter.Replace("&gt;", ">");
            strFilter = strFilter.Replace("&lt;", "<");
            strFilter = strFilter.Replace("&gt;=", ">=");
            strFilter = strFilter.Replace("&lt;=", "<=");
            return strFilter;
        }

        //Finds the index of the given event in the event list of the workbook
        public static int m_Refer_Active_Event(Excel.Workbook RunBook, string strEventName)
        {
            // Returns 1 when the event list comment is missing or has no event with this name.
            string Comment_Value = "";
            string event_value = "";
            int index = 1;
            Excel.Worksheet sheet = (Excel.Worksheet)RunBook.Worksheets["xml"];
            // The event list is an XML comment on a fixed cell of the xml sheet.
            if (((Excel.Range)sheet.Cells[Defines.XML_EVENT_LIST_ROW, Defines.XML_EVENT_LIST_COL]).Comment != null)
                Comment_Value = ((Excel.Range)sheet.Cells[Defines.XML_EVENT_LIST_ROW, Defines.XML_EVENT_LIST_COL]).Comment.Text("", 1, false);

            XmlDataDocument XDoc = new XmlDataDocument();
            XDoc.XmlResolver = null;

            if (Comment_Value != "")
            {
                XDoc.LoadXml(Comment_Value);
                XmlElement root = XDoc.DocumentElement;
                XmlNode parentNode = root.ParentNode;
                XmlNode child = root.FirstChild;
                XmlNode t_child = null;

                while (child != null)
                {
                    t_child = child.FirstChild;

                    // Each event entry holds its name in the first child and its definition text
                    // in the last child. The search stops at the first matching name.
                    if (t_child.InnerText.Trim() == strEventName)
                    {
                        t_child = child.LastChild;
                        event_value = t_child.InnerText.Trim();
                        index = m_ActiveEventXmlFinder(event_value);
                        break;
                    }
                    child = child.NextSibling;
                }
            }
            return index;
        }

        //Extracts the event index from the event definition text
        public static int m_ActiveEventXmlFinder(string strEventXmlReader)
        {
            // Returns the number between the first comma and the first closing parenthesis: (A,3)
            // gives 3, and (A, 3) also gives 3 because Convert.ToInt32 accepts surrounding spaces.
            // Empty text gives 0. Text without a closing parenthesis after the comma makes
            // Substring throw.
            int index= 0;

            if (strEventXmlReader != "")
            {
                int StartString = strEventXmlReader.IndexOf(",");
                int EndString = strEventXmlReader.IndexOf(")");

                StartString = StartString + 1;
                string strInt = strEventXmlReader.Substring(StartString, EndString - StartString);
                index = Convert.ToInt32(strInt);
            }
            return index;
        }

        public static string DisplayFormat(string strObjValue)
        {
            
            // For Digital objects whose reduction pair passes Utilities.CheckDigitalState, the
            // value is replaced by its state name from dsDigitalState. Such a value must be
            // integer text, since Convert.ToInt32 throws on 1.5.
            if (strObjectType == "Digital" && Utilities.CheckDigitalState(Redution, strSubRedution) && strObjValue != "")
            {                
                strObjValue = RMSREPORTS.GetDigitalStateName(dsDigitalState, Convert.ToInt32(strObjValue));
            }
            // Final formatting uses the static flags and insert text that xlDataFormat last
            // loaded, and the event name from m_Write_ReductionValues_To_xl.
            return Utilities.DisplayFormat(DataFound, EventFound, AfterData, EventName, strObjValue, TextToInsert);
        }

	}
}
