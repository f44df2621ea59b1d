/*
 * Runs a two-page data-extraction dialog on top of an Excel session, with both page controls
 * sharing one DataExtractionProperty object. On Load the pages are built and page one is
 * pre-filled from the last-used settings, which are kept as XML in a cell comment on the
 * workbook's "xml" sheet. Next validates page one and loads the preview on page two, and Back
 * validates page two before returning. Finish validates page two, copies every setting into
 * Additional_data for the caller, writes the settings back into that comment and activates the
 * chosen output cell. xl must hold the Excel Application before Load runs, because every Excel
 * access casts it.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Xml;
using System.Web;
using System.Web.UI.WebControls;
using System.ComponentModel;
using RMS.Properties;

namespace RMS
{
    public partial class Wizard :Form
    {
        /// <summary>
        /// Keeps the selected object, area and type for test_Load. It also adopts the caller's
        /// hashtable, so the values written on Finish reach the caller through the same instance.
        /// None of these fields is read by InitializeComponent.
        /// </summary>
        public Wizard(System.Collections.Hashtable AdditionalData, string strObjectName, string strArea, string strType)
        {
            strObjectSel = strObjectName;
            Additional_data = AdditionalData;
            strAreaName = strArea;
            strObjType = strType;
            InitializeComponent();
        }
        /// <summary>
        /// Fills LastAccessValue from the XML that m_SaveLastChanges stores in the last-access
        /// cell's comment. It walks the root's children, and for each one named LASTACCESS in any
        /// letter case it copies every child element's trimmed text under its element name. For
        /// example,
        /// &lt;NewDataSet&gt;&lt;LastAccess&gt;&lt;Interval&gt;60&lt;/Interval&gt;&lt;/LastAccess&gt;&lt;/NewDataSet&gt;
        /// yields LastAccessValue["Interval"] = "60". A repeated tag overwrites the earlier value,
        /// and a missing comment leaves the table untouched.
        /// </summary>
        public static void InitializeDataExtraction(Hashtable LastAccessValue,object xl)
        {
            string strXml="";
            Microsoft.Office.Interop.Excel.Application ExcelObj = (Microsoft.Office.Interop.Excel.Application)xl;
            // The sheet is looked up by the name "xml", so the active workbook is expected to
            // contain a sheet with that name.
            Worksheet objSheet = (Worksheet)((Workbook)ExcelObj.ActiveWorkbook).Worksheets["xml"];
            // Each Excel call in this class is bracketed by SetUSCulture and
            // ResetTheCurrentCulture. Keep that pairing when adding new Excel access.
            Utilities.SetUSCulture();
            if (((Range)objSheet.Cells[Defines.XML_LASTACCESS_ROW, Defines.XML_LASTACCESS_COL]).Comment != null)
            {
                // Because the new-text argument is Type.Missing, Comment.Text reads the existing
                // text from position 1 and changes nothing.
                strXml = ((Range)objSheet.Cells[Defines.XML_LASTACCESS_ROW, Defines.XML_LASTACCESS_COL]).Comment.Text(Type.Missing, 1, false);
            }
            Utilities.ResetTheCurrentCulture();
            XmlDataDocument sDoc=new XmlDataDocument();
            // An empty string means no comment was found. Nothing is parsed then, and
            // m_SetLastAccessedValues will skip its work.
            if(strXml!="")
            {
                sDoc.LoadXml(strXml);
                XmlElement root = sDoc.DocumentElement;
                XmlNode parent = root.ParentNode;
                XmlNode node = root.FirstChild;
                string tagName = "";
                XmlNode child = null;
                while (node != null)
                {
                    string colName = node.Name;
                    if (colName.ToUpper() == "LASTACCESS")
                    {
                        child = node.FirstChild;
                        while (child != null)
                        {
                            tagName = child.Name;
                            LastAccessValue[tagName] = child.InnerText.Trim();
                            child = child.NextSibling;
                        }
                    }
                    node = node.NextSibling;
                }
            }
        }
        /// <summary>
        /// Copies the stored settings into page one's controls, but only when
        /// InitializeDataExtraction found any. Each key read here is one of the ten columns
        /// m_SaveLastChanges writes. If one is missing, the Hashtable indexer gives null and
        /// ToString throws, and test_Load's catch then reports the error. Dates were saved in US
        /// form and are converted back to the current culture for display.
        /// </summary>
        private void m_SetLastAccessedValues()
        {
            if (LastAccessValue.Count > 0)
            {
                ObjDataExtrPage1.StartTime.Text = Utilities.GetCurrent_Culture_DateString(LastAccessValue["StartTime"].ToString());
                ObjDataExtrPage1.StopTime.Text = Utilities.GetCurrent_Culture_DateString(LastAccessValue["StopTime"].ToString());
                // A stored reduction of "Text String" is deliberately not written into
                // ReductionPar. Every other value is converted through GetReductionMethodString.
                if (LastAccessValue["Reduction"].ToString() != "Text String")
                {
                    ObjDataExtrPage1.ReductionPar.Text = Utilities.GetReductionMethodString(LastAccessValue["Reduction"].ToString());
                }
                ObjDataExtrPage1.IntervalCombo.Text = LastAccessValue["Interval"].ToString();
                ObjDataExtrPage1.AdditionalRedt.Text = Utilities.GetReductionMethodString(LastAccessValue["AdditionalReduction"].ToString());
                ObjDataExtrPage1.Condition.Text = LastAccessValue["Condition"].ToString();
                ObjDataExtrPage1.StartHr.Text = LastAccessValue["StartHr"].ToString();
                ObjDataExtrPage1.StartMin.Text = LastAccessValue["StartMin"].ToString();
                ObjDataExtrPage1.StopHr.Text = LastAccessValue["StopHr"].ToString();
                ObjDataExtrPage1.StopMin.Text = LastAccessValue["StopMin"].ToString();
            }
        }
        /// <summary>
        /// WizardResult becomes true as soon as Finish is pressed, even before any check runs. Page
        /// validity, the output limit and, when shown, the value count must each pass. Only then
        /// are the settings exported, saved and pushed into the shared property, and the dialog
        /// closed. If a check fails the method just returns, so the dialog stays open.
        /// </summary>
        private void wizard1_FinishButtonClick(object sender, CancelEventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = (Microsoft.Office.Interop.Excel.Application)xl;
            WizardResult = true;
            if (ObjDataExtrPage2.IsPageValid())
            {
                if (ObjDataExtrPage2.CheckLimitOutPut())
                {
                    bool Success = true;
                    if (ObjDataExtrPage2.ValueCount.Visible)
                    {
                        Success = ObjDataExtrPage2.m_CheckForValueCount();
                    }
                    if (Success)
                    {
                        m_ObjectAdditionalProperties();
                        m_SaveLastChanges();
                        m_UpdatePage2Content();
                        // GridRow and GridCol text are passed to Cells as they are, so the cell
                        // they name becomes the active cell after the dialog closes.
                        Utilities.SetUSCulture();
                        ((Range)xlApp.Cells[ObjDataExtrPage2.GridRow.Text.Trim(), ObjDataExtrPage2.GridCol.Text.Trim()]).Activate();
                        Utilities.ResetTheCurrentCulture();
                        Close();
                    }
                }
            }
        }
        /// <summary>
        /// Builds the page controls and pre-fills them. Both pages receive the same
        /// DataExtractionProperty by ref, and the wizard keeps it as ObjDataExtrProperty, so all
        /// three see the same state. The pages must be created before InitializeDataExtraction and
        /// m_SetLastAccessedValues, since those write into page one's controls. Any exception is
        /// shown in an ErrorExceptionDetails dialog and the form stays open.
        /// </summary>
        private void test_Load(object sender, EventArgs e)
        {
            try
            {
                RMS.DataExtractionProperty DaExProperty = new DataExtractionProperty();
                ObjDataExtrProperty = DaExProperty;
                DataextractionPage1 FirstPage = new DataextractionPage1(strObjectSel, strAreaName, strObjType, ref DaExProperty, xl,"DataExtraction");
                FirstPage.DataExtractionWiz = this;
                // panelEx3 sits on the first wizard page and panelEx2 on the second, which sets
                // the order in which the pages are shown.
                this.panelEx3.Controls.Add(FirstPage);
                ObjDataExtrPage1 = FirstPage;
                DataextractionPage2 SecondPage = new DataextractionPage2(ref DaExProperty, xl,"DataExtraction"); SecondPage.DataExtractionWiz = this; 
                SecondPage.ExcelApp = xl; this.panelEx2.Controls.Add(SecondPage);
                ObjDataExtrPage2 = SecondPage;
                // For "GenHDM data" the generation type is appended after a slash. For example, a
                // type "T" displays "GenHDM data/T" and sets ThisWorkbook.hdmType to "T"; any
                // other source clears hdmType.
                if (ActionsPane1.strUserDataSrc == "GenHDM data")
                {
                    ObjDataExtrPage1.DataSource.Text = ActionsPane1.strUserDataSrc + "/" + ActionsPane1.strGenType;
                    ThisWorkbook.hdmType = ActionsPane1.strGenType;
                }
                else
                {
                    ObjDataExtrPage1.DataSource.Text = ActionsPane1.strUserDataSrc;
                    ThisWorkbook.hdmType = "";
                }
                ObjDataExtrPage1.ObjectTxt.Text = strObjectSel;
                InitializeDataExtraction(LastAccessValue, xl);
                m_SetLastAccessedValues();
                // m_DataProvider runs last, after the object name and the restored settings are in
                // place on page one.
                FirstPage.m_DataProvider();
            }
            catch(Exception ex)
            {
                ErrorExceptionDetails ErrorDialog = new ErrorExceptionDetails(ex);
                ErrorDialog.ShowDialog();
            }
        }
        /// <summary>
        /// Copies the settings from both pages into Additional_data, which the caller reads after
        /// the dialog closes. The data-source entries follow the same GenHDM rule as test_Load.
        /// SheetName records the active sheet of the active workbook at the moment Finish is
        /// pressed.
        /// </summary>
        private void m_ObjectAdditionalProperties()
        {
            Microsoft.Office.Interop.Excel.Application xlApp = (Microsoft.Office.Interop.Excel.Application)xl;
            Worksheet objActiveSheet = (Worksheet)((Workbook)xlApp.ActiveWorkbook).ActiveSheet;
            Additional_data["EventName"] = ObjDataExtrPage1.EventName.Text;
            if (ActionsPane1.strUserDataSrc != "GenHDM data")
            {
                Additional_data["DataSource"] = ActionsPane1.strUserDataSrc;
                Additional_data["GenHDM"] = "";
            }
            else if (ActionsPane1.strUserDataSrc == "GenHDM data")
            {
                Additional_data["DataSource"] = ActionsPane1.strUserDataSrc + "/" + ActionsPane1.strGenType;
                Additional_data["GenHDM"] = ActionsPane1.strGenType;
            }
            Additional_data["Intervals"] = ObjDataExtrPage1.IntervalCombo.Text;
            Additional_data["Reduction1"] = ObjDataExtrPage1.GetReductionText();
            Additional_data["Condition"] = ObjDataExtrPage1.Condition.Text;
            Additional_data["AdditionalRed"] = ObjDataExtrPage1.GetSubReductionText();
            Additional_data["TimeStamps"] = ObjDataExtrPage2.TimeStamps.Checked.ToString();
            Additional_data["LimitOutput"] = ObjDataExtrPage2.LimitOutput.Checked.ToString();
            Additional_data["TextInserted"] = ObjDataExtrPage2.TextInsert.Checked.ToString();
            Additional_data["Dfound"] = ObjDataExtrPage2.DataFound.Checked.ToString();
            Additional_data["Eventfound"] = ObjDataExtrPage2.EventFound.Checked.ToString();
            Additional_data["AfterData"] = ObjDataExtrPage2.AfterData.Checked.ToString();
            Additional_data["Text"] = ObjDataExtrPage2.TextToInsert.Text;
            Additional_data["SkipCell"] = ObjDataExtrPage2.SkipCell.Checked.ToString();
            Additional_data["LeaveCell"] = ObjDataExtrPage2.LeaveCell.Checked.ToString();
            Additional_data["SheetName"] = objActiveSheet.Name;
            Additional_data["Direction"] = ObjDataExtrPage2.strDirection;
            Additional_data["ValueCount"] = "";
            Additional_data["ValuesDir"] = "";
            // Only the four listed reductions fill ValueCount and ValuesDir; for any other
            // reduction both stay empty. ValuesDir runs across the output direction: "Top to
            // bottom" gives "Left to right" and the reverse. Any other direction leaves ValuesDir
            // empty.
            if (ObjDataExtrPage1.GetReductionText() == "Value(s)" || ObjDataExtrPage1.GetReductionText() == "Changes" || ObjDataExtrPage1.GetReductionText() == "Text String"||ObjDataExtrPage1.GetReductionText()=="Period(s)")
            {
                if (ObjDataExtrPage2.strDirection == "Top to bottom")
                {
                    Additional_data["ValuesDir"] = "Left to right";
                }
                else if (ObjDataExtrPage2.strDirection == "Left to right")
                {
                    Additional_data["ValuesDir"] = "Top to bottom";
                }
                Additional_data["ValueCount"] = ObjDataExtrPage2.ValueCount.Text.ToString();
            }
            Additional_data["CellCount"] = ObjDataExtrPage2.CellCount.Text;
            Additional_data["EventNumber"] = ObjDataExtrPage1.EventNumber.Text;
            Additional_data["IntervalValue"] = ObjDataExtrPage1.m_IntervalInSeconds().Trim();
            string strAtomReduction = "";
            // The selected atom item is read as a ListItem and its Value is used. It is stored
            // under "Atom" for "Log data" and under "InputReduction" for every other source, so
            // only one of the two keys is written.
            ListItem SelectedItem=(ListItem)ObjDataExtrPage1.AtomReduction.SelectedItem;
            if (SelectedItem!= null)
            {
                strAtomReduction=SelectedItem.Value;
            }
            if (ActionsPane1.strUserDataSrc == "Log data")
            {
                Additional_data["Atom"] = strAtomReduction;
            }
            else
            {
                Additional_data["InputReduction"] = strAtomReduction;
            }
            Additional_data["AreaName"] = ObjDataExtrPage1.AreaTxt.Text;
            Additional_data["Type"] = ObjDataExtrPage1.strObjType;
            Additional_data["Index"] = ObjDataExtrPage1.GetTableIndex();
        }
        /// <summary>
        /// Saves page one's current settings as the next session's defaults. It builds a one-row
        /// DataTable named "LastAccess" with ten string columns and serialises it with
        /// DataSet.GetXml. The default DataSet name makes that XML a NewDataSet root holding one
        /// LastAccess element, which is the shape InitializeDataExtraction parses. The XML then
        /// replaces the comment on the last-access cell.
        /// </summary>
        private void m_SaveLastChanges()
        {
            Microsoft.Office.Interop.Excel.Application xlApp = (Microsoft.Office.Interop.Excel.Application)xl;
            System.Data.DataTable objDataTable = new System.Data.DataTable("LastAccess");
            DataColumn ReductionCol = new DataColumn("Reduction", typeof(System.String));
            DataColumn ConditionCol = new DataColumn("Condition", typeof(System.String));
            DataColumn IntervalCol = new DataColumn("Interval", typeof(System.String));
            DataColumn AdditionalReduct = new DataColumn("AdditionalReduction", typeof(System.String));
            DataColumn StartTimeCol = new DataColumn("StartTime", typeof(System.String));
            DataColumn StopTimeCol = new DataColumn("StopTime", typeof(System.String));
            DataColumn StartHrCol = new DataColumn("StartHr", typeof(System.String));
            DataColumn StartMinCol = new DataColumn("StartMin", typeof(System.String));
            DataColumn StopHrCol = new DataColumn("StopHr", typeof(System.String));
            DataColumn StopMinCol = new DataColumn("StopMin", typeof(System.String));
            objDataTable.Columns.Add(ReductionCol);
            objDataTable.Columns.Add(ConditionCol);
            objDataTable.Columns.Add(IntervalCol);
            objDataTable.Columns.Add(AdditionalReduct);
            objDataTable.Columns.Add(StartTimeCol);
            objDataTable.Columns.Add(StopTimeCol);
            objDataTable.Columns.Add(StartHrCol);
            objDataTable.Columns.Add(StartMinCol);
            objDataTable.Columns.Add(StopHrCol);
            objDataTable.Columns.Add(StopMinCol);
            DataRow row = objDataTable.NewRow();
            row["Reduction"] = ObjDataExtrPage1.GetReductionText();
            row["Interval"] = ObjDataExtrPage1.IntervalCombo.Text;
            row["Condition"] = ObjDataExtrPage1.Condition.Text;
            row["AdditionalReduction"] = ObjDataExtrPage1.GetSubReductionText();
            // Start and stop dates are stored in US form, so they can be read back whatever
            // culture the next session uses.
            row["StartTime"] = Utilities.GetUS_Culture_DateString(ObjDataExtrPage1.StartTime.Text.ToString());
            row["StopTime"] = Utilities.GetUS_Culture_DateString(ObjDataExtrPage1.StopTime.Text.ToString());
            row["StartHr"] = ObjDataExtrPage1.StartHr.Text;
            row["StartMin"] = ObjDataExtrPage1.StartMin.Text;
            row["StopHr"] = ObjDataExtrPage1.StopHr.Text;
            row["StopMin"] = ObjDataExtrPage1.StopMin.Text;
            objDataTable.Rows.Add(row);
            DataSet objDataSet = new DataSet();
            objDataSet.Tables.Add(objDataTable);
            string strXmlTab = objDataSet.GetXml();
            Worksheet objSheet = (Worksheet)((Workbook)xlApp.ActiveWorkbook).Worksheets["xml"];
            Utilities.SetUSCulture();
            // The sheet is unprotected only for the write and protected again right after.
            objSheet.Unprotect("SHEET_PASSWORD_PLACEHOLDER");
            // The cell's visible value is set to a fixed label; the settings themselves live only
            // in the comment.
            objSheet.Cells[Defines.XML_LASTACCESS_ROW, Defines.XML_LASTACCESS_COL] = "Last Accessed";
            // Any existing comment is deleted first, because Excel's AddComment fails on a cell
            // that already has one.
            if (((Range)objSheet.Cells[Defines.XML_LASTACCESS_ROW, Defines.XML_LASTACCESS_COL]).Comment != null)
            {
                ((Range)objSheet.Cells[Defines.XML_LASTACCESS_ROW, Defines.XML_LASTACCESS_COL]).Comment.Delete();
            }
            ((Range)objSheet.Cells[Defines.XML_LASTACCESS_ROW, Defines.XML_LASTACCESS_COL]).AddComment(strXmlTab);
            // Protect's positional flags leave drawing objects unprotected and protect contents
            // and scenarios. UserInterfaceOnly is true, so code can still edit the sheet, and
            // every Allow option is turned off.
            objSheet.Protect("SHEET_PASSWORD_PLACEHOLDER", false, true, true, true, false, false, false, false, false, false, false, false, false, false, false);
            Utilities.ResetTheCurrentCulture();
        }
        /// <summary>
        /// A false WizardResult tells the caller that nothing was accepted.
        /// </summary>
        private void wizard1_CancelButtonClick(object sender, CancelEventArgs e)
        {
            WizardResult = false;
            Close();
        }
        /// <summary>
        /// Decides whether the wizard may move to page two; any failed check sets e.Cancel, which
        /// keeps page one showing. The reduction, event and date checks always run, so several
        /// message boxes can appear one after another. The interval check runs only when a
        /// reduction is set, and the condition check only when the interval is also valid. If none
        /// of the checks fails, the preview is loaded and the method returns without cancelling.
        /// </summary>
        private void wizard1_NextButtonClick(object sender, CancelEventArgs e)
        {
            bool Success = m_CheckForReduction_And_Interval(ObjDataExtrPage1);
            bool CheckEvent = m_CheckForEvent(ObjDataExtrPage1);
            bool CorrectDateTime = m_Validate_DateTime();
            bool CorrectCondition = true;
            bool ValidIntervalSet = true;
            string strMessage = "";
            string strCaption = "";
            if (Success)
            {
                ValidIntervalSet = Utilities.IsValidIntervalSet(ObjDataExtrPage1.IntervalCombo, ref strMessage, ref strCaption);
            }
            if (ValidIntervalSet == true)
            {
                if (Success)
                {
                    CorrectCondition = Utilities.CheckValidCondition(ObjDataExtrPage1.Condition.Text.ToString(), ObjDataExtrPage1.GetReductionText());
                }
            }
            if (CorrectCondition == false)
            {
                ObjDataExtrPage1.Condition.Focus();
            }
            if (ValidIntervalSet == false)
            {
                MessageBox.Show(strMessage, Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ObjDataExtrPage1.IntervalCombo.Focus();
            }
            if (Success)
            {
                if (CheckEvent == true)
                {
                    if (CorrectDateTime)
                    {
                        if (ValidIntervalSet)
                        {
                            if (CorrectCondition)
                            {
                                if (m_VisibleValueCount())
                                {
                                    // When the value count is shown, it starts at 10 each time
                                    // page two is entered.
                                    ObjDataExtrPage2.ValueCount.Text = "10";
                                }
                                m_SecondPageLoader();
                                return;
                            }
                        }
                    }
                }
            }
            e.Cancel = true;
        }
        /// <summary>
        /// Shows or hides label3 and ValueCount together, as GetValueCountVisible decides. Finish
        /// later reads ValueCount.Visible to decide whether to run m_CheckForValueCount.
        /// </summary>
        private bool m_VisibleValueCount()
        {
            bool CountVisible = false;
            CountVisible = Utilities.GetValueCountVisible(ObjDataExtrPage1.GetReductionText(), ObjDataExtrPage1.AdditionalRedt.Text, ObjDataExtrPage1.IntervalCombo.SelectedIndex);
            if (CountVisible == true)
            {
                ObjDataExtrPage2.label3.Visible = true;
                ObjDataExtrPage2.ValueCount.Visible = true;
            }
            else
            {
                ObjDataExtrPage2.label3.Visible = false;
                ObjDataExtrPage2.ValueCount.Visible = false;
            }
            return CountVisible;
        }
        /// <summary>
        /// Passes when the reduction text is not blank. Otherwise it shows a message, moves focus
        /// to ReductionPar and returns false.
        /// </summary>
        public static bool m_CheckForReduction_And_Interval(DataextractionPage1 ObjDataExtrPage1)
        {
            bool Success = false;
            if (ObjDataExtrPage1.GetReductionText().Trim() != "")
            {
                Success = true;
            }
            else
            {
                MessageBox.Show(Utilities.GetString("IDS_RED_CANNOT_NULL"), Utilities.GetString("IDS_TXT_RMS_REPORT"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (ObjDataExtrPage1.GetReductionText().Trim() == "")
                {
                    ObjDataExtrPage1.ReductionPar.Focus();
                }
                Success= false;
            }
            return Success;
        }
        /// <summary>
        /// Fails only when an event name is entered without an event number. Both blank passes, and
        /// a number without a name passes too.
        /// </summary>
        public static bool m_CheckForEvent(DataextractionPage1 ObjDataExtrPage1)
        {
            bool Success = true;
            if (ObjDataExtrPage1.EventName.Text.Trim() != "" && ObjDataExtrPage1.EventNumber.Text.Trim() == "")
            {
                MessageBox.Show(Utilities.GetString("IDS_PLE_CHOOSE_EVENT_NUM"), Utilities.GetString("IDS_TXT_RMS_REPORT"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ObjDataExtrPage1.EventNumber.Focus();
                Success = false;
            }
            return Success;
        }
        /// <summary>
        /// Joins each date with its hour and minute; for example, hour "8" and minute "30" give
        /// "&lt;date&gt; 8:30". Convert.ToDateTime parses that with the current culture and throws
        /// on text it cannot parse. Only a start strictly after the stop fails, so equal times
        /// pass.
        /// </summary>
        private bool m_Validate_DateTime()
        {
            bool Success = true;
            string strStartDT = "";
            string strStopDT = "";
            strStartDT = ObjDataExtrPage1.StartTime.Text + " " + ObjDataExtrPage1.StartHr.Text + ":" + ObjDataExtrPage1.StartMin.Text;
            strStopDT = ObjDataExtrPage1.StopTime.Text + " " + ObjDataExtrPage1.StopHr.Text + ":" + ObjDataExtrPage1.StopMin.Text;
            DateTime StartDateTiime = new DateTime();
            StartDateTiime = Convert.ToDateTime(strStartDT);
            DateTime StopDateTiime = new DateTime();
            StopDateTiime = Convert.ToDateTime(strStopDT);
            if (StartDateTiime > StopDateTiime)
            {
                MessageBox.Show(Utilities.GetString("IDS_CHOOSE_CORRECTDATE"), Utilities.GetString("IDS_TXT_RMS_REPORT"), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Success = false;
            }
            return Success;
        }
        /// <summary>
        /// Switches the caption to the preview title, which test_HelpButtonClicked uses to choose
        /// its help topic. Page one's values are copied before page two's so that page two's
        /// direction wins. The grid is reduced only when m_DBPopulateGrid returns true, but
        /// m_FinalGridInitialize runs in either case. Exceptions are shown here and not passed
        /// back, so Next still advances to page two.
        /// </summary>
        public void m_SecondPageLoader()
        {
            this.Text = Utilities.GetString("IDS_TXT_PREVIEW_OUTPUT");
            try
            {
                m_UpdatePage1Content();
                m_UpdatePage2Content();
                if (ObjDataExtrPage1.m_DBPopulateGrid())
                {
                    ObjDataExtrPage2.m_FinalGridInitialize();
                    ObjDataExtrProperty.m_PopulateAfterReduction(ObjDataExtrPage2.FinalGrid, true);
                }
                ObjDataExtrPage2.m_FinalGridInitialize();
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails ErrorDialog = new ErrorExceptionDetails(ex);
                ErrorDialog.ShowDialog();
            }
        }
        /// <summary>
        /// Pushes page one's choices into the shared property. The direction is reset to "Top to
        /// bottom", and m_UpdatePage2Content overwrites it later. ValueCount defaults to 10 for the
        /// four listed reductions, except when the sub-reduction is "Duration(sum period)" or
        /// "Count".
        /// </summary>
        public void m_UpdatePage1Content()
        {
            ObjDataExtrProperty.ReductionPar = ObjDataExtrPage1.GetReductionText();
            ObjDataExtrProperty.AdditionalRedt = ObjDataExtrPage1.GetSubReductionText();
            ObjDataExtrProperty.Interval = ObjDataExtrPage1.m_IntervalInSeconds();
            ObjDataExtrProperty.Condition = ObjDataExtrPage1.Condition.Text;
            ObjDataExtrProperty.EventName = ObjDataExtrPage1.EventName.Text;
            ObjDataExtrProperty.EventNumber = ObjDataExtrPage1.EventNumber.Text;
            ObjDataExtrProperty.strObjectType = ObjDataExtrPage1.strObjType;
            ObjDataExtrProperty.strObjName = ObjDataExtrPage1.strSelectedObject;
            ObjDataExtrProperty.strArea = ObjDataExtrPage1.strAreaName;
            ObjDataExtrProperty.strDirection = "Top to bottom";
            if (ObjDataExtrPage1.GetReductionText() == "Value(s)" || ObjDataExtrPage1.GetReductionText() == "Changes" || ObjDataExtrPage1.GetReductionText() == "Text String"||ObjDataExtrPage1.GetReductionText()=="Period(s)")
            {
                if (ObjDataExtrPage1.GetSubReductionText() != "Duration(sum period)" && ObjDataExtrPage1.GetSubReductionText() != "Count")
                {
                    ObjDataExtrProperty.ValueCount = "10";
                }
            }
        }
        /// <summary>
        /// Pushes page two's options into the shared property. ValueCount is taken from page two
        /// only for the four listed reductions; otherwise the property keeps its earlier value.
        /// </summary>
        public void m_UpdatePage2Content()
        {
            ObjDataExtrProperty.TextToInsert = ObjDataExtrPage2.TextToInsert.Text;
            ObjDataExtrProperty.TextInsert = ObjDataExtrPage2.TextInsert.Checked;
            ObjDataExtrProperty.AfterData = ObjDataExtrPage2.AfterData.Checked;
            ObjDataExtrProperty.DataFound = ObjDataExtrPage2.DataFound.Checked;
            ObjDataExtrProperty.EventFound = ObjDataExtrPage2.EventFound.Checked;
            ObjDataExtrProperty.TimeStamps = ObjDataExtrPage2.TimeStamps.Checked;
            ObjDataExtrProperty.SkipCell = ObjDataExtrPage2.SkipCell.Checked;
            ObjDataExtrProperty.LeaveCell = ObjDataExtrPage2.LeaveCell.Checked;
            ObjDataExtrProperty.strDirection = ObjDataExtrPage2.strDirection;
            ObjDataExtrProperty.CellCount = ObjDataExtrPage2.CellCount.Text;
            if (ObjDataExtrPage1.GetReductionText() == "Value(s)" || ObjDataExtrPage1.GetReductionText() == "Changes" || ObjDataExtrPage1.GetReductionText() == "Text String" || ObjDataExtrPage1.GetReductionText() == "Period(s)")
            {
                ObjDataExtrProperty.ValueCount = ObjDataExtrPage2.ValueCount.Text;
                ObjDataExtrProperty.TimeStamps = ObjDataExtrPage2.TimeStamps.Checked;
            }
        }
        /// <summary>
        /// Restores page-two defaults in the shared property: SkipCell on, the other flags off, and
        /// the text and cell count empty. EventFound, strDirection and ValueCount are left as they
        /// are.
        /// </summary>
        public void m_RemovePage2Content()
        {
            ObjDataExtrProperty.TextToInsert = "";
            ObjDataExtrProperty.TextInsert = false;
            ObjDataExtrProperty.AfterData = false;
            ObjDataExtrProperty.DataFound = false;
            ObjDataExtrProperty.TimeStamps = false;
            ObjDataExtrProperty.SkipCell = true;
            ObjDataExtrProperty.LeaveCell = false;
            ObjDataExtrProperty.CellCount = "";
        }
        /// <summary>
        /// Clears bDBcalled before leaving page two. Going back is cancelled unless page two is
        /// valid and passes the output-limit check.
        /// </summary>
        private void wizard1_BackButtonClick(object sender, CancelEventArgs e)
        {
            this.Text = "Data Extraction";
            ObjDataExtrProperty.bDBcalled = false;
            if (ObjDataExtrPage2.IsPageValid() && ObjDataExtrPage2.CheckLimitOutPut())
            { }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Chooses the help topic from the current caption; for any other caption no help is shown.
        /// </summary>
        private void test_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (this.Text == Utilities.GetString("IDS_TXT_CAPTION_DATAEXTRACTION"))
            {
                Utilities.ShowFormHelp(Form.ActiveForm, Defines.HELP_DATAEXTRACTION);
            }
            else if (this.Text == Utilities.GetString("IDS_TXT_PREVIEW_OUTPUT"))
            {
                Utilities.ShowFormHelp(Form.ActiveForm, Defines.HELP_PREVIEWOUTPUT);
            }
        }
        /// <summary>
        /// Replaced by the caller's table in the constructor, and filled by
        /// m_ObjectAdditionalProperties on Finish.
        /// </summary>
        public Hashtable Additional_data = new Hashtable();
        private string strObjectSel = "";
        private string strAreaName = "";
        private string strObjType = "";
        /// <summary>
        /// Set to true when Finish is pressed and to false on Cancel.
        /// </summary>
        public bool WizardResult;
        private DataextractionPage1 ObjDataExtrPage1;
        private DataextractionPage2 ObjDataExtrPage2;
        /// <summary>
        /// Filled only by InitializeDataExtraction during Load, keyed by the XML element names.
        /// </summary>
        private Hashtable LastAccessValue = new Hashtable();
        public ActionsPane1 ActPane;
        /// <summary>
        /// The Excel Application object, held as object and cast wherever Excel is accessed; both
        /// pages also receive it.
        /// </summary>
        public object xl;
        /// <summary>
        /// The same instance both pages were given in test_Load; the Update methods write into it
        /// and m_SecondPageLoader reads from it.
        /// </summary>
        private DataExtractionProperty ObjDataExtrProperty;
    }
}
