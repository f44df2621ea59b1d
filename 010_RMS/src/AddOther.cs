/*
 * Runs a dialog where the user picks an item type (event count, event start or end time, event
 * duration, report start or stop time, or a named expression), an event name and number, and
 * insert-text options, and returns them as strings in Additional_data. The caller must set
 * ExcelApplication, and PropertyClicked when editing, before the form loads. Load fills the event
 * combos through DataextractionPage1 and builds the type list. In edit mode it then reloads saved
 * values from XML kept in a cell comment on the "xml" worksheet, which it locates through the
 * active cell's own comment. The type handler enables either the event combos or the expression
 * combo, and that choice decides which checks OK_Click runs before it copies values through
 * GetNonIgssData.
 */
#region USING DIRECTIVES

using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using ListItem = System.Web.UI.WebControls.ListItem;
using RMS.Properties;

#endregion

namespace RMS
{
    public partial class AddOther : Form
    {
        #region DECLARATIONS
        /// <summary>
        /// Cast to Excel.Application and dereferenced in Load, so it must be assigned before the
        /// form is shown.
        /// </summary>
        public object ExcelApplication = null;
        /// <summary>
        /// Output of the dialog, filled by GetNonIgssData with string values; in edit mode OK_Click
        /// also adds "CellReference".
        /// </summary>
        public Hashtable Additional_data = new Hashtable();
        /// <summary>
        /// True means an existing item is being edited: Load repopulates the controls from saved
        /// XML and OK_Click rewrites the marker.
        /// </summary>
        public bool PropertyClicked = false;
        
        /// <summary>
        /// Maps each child element name of the saved AddOtherObject node to its trimmed inner text;
        /// m_AddOtherProperties expects every key it reads except "ExpressionName" to be present.
        /// </summary>
        Hashtable NonIGSSObjects = new Hashtable(); 
        /// <summary>
        /// Row and column of the cell on the "xml" sheet holding the saved XML, parsed from the
        /// active cell's comment.
        /// </summary>
        int n_column = 0;
        int n_Row = 0;
        /// <summary>
        /// Source of expressions: each row's first column becomes the display text and its second
        /// column the stored value.
        /// </summary>
        ListView strNameListView;
        public ComboBox ExpressionCombo;
        #endregion

        public AddOther(ListView ExpressionNameList)
        {
            strNameListView = ExpressionNameList;
            InitializeComponent();
        }
        #region EVENT HANDLERS

        /// <summary>
        /// Event details must be loaded first because EventAdd.Visible, read right after the call,
        /// decides whether the four event types are offered.
        /// </summary>
        private void AddOther_Load(object sender, EventArgs e)
        {
            Excel.Application xlApp = (Excel.Application)ExcelApplication;
            Excel.Worksheet ObjWorksheet;
            ObjWorksheet = (Excel.Worksheet)xlApp.ActiveSheet;

            // Makes Enter trigger OK_Click.
            this.AcceptButton = this.OK;

            DataextractionPage1.m_EventDetails(this.EventAdd, this.EventNumber, this.EventLabel, this.Eventno, xlApp);

            if (this.EventAdd.Visible) 
            {
                // Display text is localized while Value holds a fixed key; GetNonIgssData stores
                // the Value, but the type handler compares the localized Text.
                ListItem li1 = new ListItem(Utilities.GetString("IDS_TXT_EVENT_XX_YY"), "Event xx of yy");
                this.AddOthertype.Items.Add(li1);

                ListItem li2 = new ListItem(Utilities.GetString("IDS_TXT_EVENT_STARTTIME"), "Event start time");
                this.AddOthertype.Items.Add(li2);

                ListItem li3 = new ListItem(Utilities.GetString("IDS_TXT_EVENT_ENDTIME"), "Event end time");
                this.AddOthertype.Items.Add(li3);

                ListItem li4 = new ListItem(Utilities.GetString("IDS_TXT_EVENT_DURATION"), "Event duration");
                this.AddOthertype.Items.Add(li4);
            }

            ListItem li5 = new ListItem(Utilities.GetString("IDS_TXT_REPORT_STARTTIME"), "Report start time");
            this.AddOthertype.Items.Add(li5);

            ListItem li6 = new ListItem(Utilities.GetString("IDS_TXT_REPORT_STOPTIME"), "Report stop time");
            this.AddOthertype.Items.Add(li6);
            
            // The expression type is offered only when the list view has at least one row.
            if (FillExpressionCombo() == true)
            {
                ListItem li7 = new ListItem(Utilities.GetString("IDS_TXT_EXPR"), "Expression");
                this.AddOthertype.Items.Add(li7);
            }

            // At least two items exist here, so index 0 is valid; selecting it raises
            // AddOthertype_SelectedIndexChanged, and the next lines then disable the insert-text
            // group and expression combo regardless.
            this.AddOthertype.SelectedIndex = 0;
            this.InsertTextGroup.Enabled = false;
            this.ExpressionCombo.Enabled = false;
            
            // A new item defaults to the first event number, but only when that combo is shown.
            if (PropertyClicked == false)
            {
                if (this.EventNumber.Visible) 
                {
                    this.EventNumber.SelectedIndex = 0;
                }
            }
            if (this.PropertyClicked == true) 
            {
                // Runs after the defaults so saved values override them.
                m_AddOtherProperties();
            }
            this.AddOthertype.Focus();
        }
        /// <summary>
        /// Returns true when expressions were added; with an empty list view it disables the combo
        /// and returns false, e.g. 3 rows give 3 items and true, 0 rows give false.
        /// </summary>
        bool FillExpressionCombo()
        {
            bool returnvalue = true;
            int iIndex = strNameListView.Items.Count;

            if (iIndex > 0)
            {
                for (int i = 0; i < iIndex; i++)
                {
                    // Needs each row to have at least two columns for SubItems[1].
                    ListItem li = new ListItem(strNameListView.Items[i].Text, strNameListView.Items[i].SubItems[1].Text);
                    this.ExpressionCombo.Items.Add(li);
                }
            }
            else
            {
                this.ExpressionCombo.Enabled = false;
                returnvalue = false;
            }

            return returnvalue;
        }

        private void m_AddOtherProperties() 
        {
            // Conversions below run under the culture set here until ResetTheCurrentCulture at the
            // end.
            Utilities.SetUSCulture();
            Excel.Application xlApp = (Excel.Application)ExcelApplication;
            
            // The active cell's color index is captured here and handed to Utilities.SetColor at
            // the end.
            int serialNoColor = Convert.ToInt32(((Excel.Range)xlApp.ActiveCell[1, 1]).Interior.ColorIndex);

            // The active cell must carry a comment, whose text encodes the row and column of the
            // saved XML.
            string str= xlApp.ActiveCell.Comment.Text("",1,false);
            string objRow = "";
            string objColumn = "";
            Utilities.m_GetxmlPos_for_SelectedObject(str, ref objRow, ref objColumn);
            n_column = System.Convert.ToInt32(objColumn);
            n_Row = Convert.ToInt32(objRow);
            m_ParsingNon_IGSS_Xml( n_Row, n_column);
            this.EventAdd.Text = NonIGSSObjects["EventName"].ToString();
            // Maps the stored type key back to the display text; with a drop-down list, setting
            // Text selects the matching item and so raises the type handler.
            this.AddOthertype.Text = Utilities.GetAddOtherString(NonIGSSObjects["AddOtherType"].ToString());
            this.EventNumber.Text = NonIGSSObjects["EventNumber"].ToString();
            // Stored as "True" or "False" from bool.ToString in GetNonIgssData, so
            // Convert.ToBoolean reads them back.
            this.AddOtherInsertText.Checked = Convert.ToBoolean(NonIGSSObjects["TextInserted"].ToString());
            // Load disabled the group, so it is re-enabled to match a saved checked state.
            if (this.AddOtherInsertText.Checked) 
            {
                this.InsertTextGroup.Enabled = true;
            }
            this.AddOtherEventFound.Checked =Convert.ToBoolean(NonIGSSObjects["Eventfound"].ToString());
            this.AddOtherDataFound.Checked =Convert.ToBoolean(NonIGSSObjects["Dfound"].ToString()) ;
            this.AddOtherAfterdata.Checked = Convert.ToBoolean(NonIGSSObjects["AfterData"].ToString());
            this.AddOtherTextValue.Text = NonIGSSObjects["Text"].ToString();
            // Only this key is optional in the saved XML.
            if(NonIGSSObjects.ContainsKey("ExpressionName"))
                this.ExpressionCombo.Text = NonIGSSObjects["ExpressionName"].ToString();
            Utilities.SetColor(xlApp, serialNoColor);
            
            Utilities.ResetTheCurrentCulture();
        }

        /// <summary>
        /// Reads a comment only when the cell's displayed text is non-empty, and expects it to be
        /// XML of the form root, then AddOtherObject, then one element per field.
        /// </summary>
        private void m_ParsingNon_IGSS_Xml(int n_xlRow, int n_xlCol) 
        {
            Excel.Application xlApp = (Excel.Application)ExcelApplication;
            Excel.Worksheet objSheet = (Excel.Worksheet)((Excel.Workbook)xlApp.ActiveWorkbook).Worksheets["xml"];
            string charCount = ((Excel.Range)objSheet.Cells[n_xlRow, n_xlCol]).Text.ToString();
            string str = string.Empty;
            if (!charCount.Equals(""))
            {
                str = ((Excel.Range)objSheet.Cells[n_xlRow, n_xlCol]).Comment.Text("", 1, false);
            }

            XmlDataDocument xmldoc = new XmlDataDocument();
            // Stops the document from resolving external resources while loading.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(str);
            XmlElement xmlelem = xmldoc.DocumentElement;
            XmlNode xmlnode = xmlelem.ParentNode;
            XmlNode xmlMainNode = xmlelem.FirstChild; //main node
            string strFirstMainReport = "";
            XmlNode xmlSubChildNode = null;
            if (xmlMainNode != null)
            {
                strFirstMainReport = xmlMainNode.Name;
                // Only the root's first child is examined, matched case-insensitively; a repeated
                // child name overwrites the earlier value.
                if (strFirstMainReport.ToUpper() == "ADDOTHEROBJECT")
                {
                    xmlSubChildNode = xmlMainNode.FirstChild;
                    while (xmlSubChildNode != null)
                    {
                        string strSubChildNodeName = xmlSubChildNode.Name;//node name inside first child

                        NonIGSSObjects[strSubChildNodeName] = xmlSubChildNode.InnerText.Trim(); //node value inside first child
                        xmlSubChildNode = xmlSubChildNode.NextSibling; //move to next sub child
                    }//end of while
                }
            }
        }

        /// <summary>
        /// Returns false and focuses the empty combo: no event name fails first, a name without a
        /// number fails second; whitespace-only text counts as empty.
        /// </summary>
        private bool m_EventCheck()
        {
            bool returnvalue = true;

            if (this.EventAdd.Text.Trim() != "")
            {
                if (this.EventNumber.Text.Trim() == "")
                {
                    MessageBox.Show(Utilities.GetString("IDS_CHOOSE_EVENTNUM_CONT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    returnvalue = false;
                    this.EventNumber.Focus();
                }
            }
            else
            {
                MessageBox.Show(Utilities.GetString("IDS_CHOOSE_EVENTNAME_CONT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                returnvalue = false;
                this.EventAdd.Focus();
            }
            return returnvalue;
        }

        /// <summary>
        /// OK's DialogResult would close the dialog, so a failed check sets None to keep it open.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            bool returnvalue = true;

            // Which check runs depends on the enabled state set by
            // AddOthertype_SelectedIndexChanged.
            if (this.EventAdd.Enabled == true)
            {
                returnvalue = m_EventCheck();
            }

            if (this.ExpressionCombo.Enabled == true)
            {
                returnvalue = m_ExpressionCheck();
            }

            // Runs before the result check, so Additional_data is refilled even when the dialog
            // stays open.
            GetNonIgssData();

            if (returnvalue == true)
            {
                Excel.Application xlApp = (Excel.Application)ExcelApplication;
                
                if (PropertyClicked == true)
                {
                    Excel.Range CellAddress = null;
                    // The cell reference from the saved XML is passed on so the marker is
                    // rewritten for the same cell; no range object is supplied.
                    Additional_data["CellReference"] = NonIGSSObjects["CellReference"].ToString();
                    ActionsPane1.m_Non_IGSS_Xml_Marker(xlApp, false, Additional_data, CellAddress, NonIGSSObjects["CellReference"].ToString());
                }
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }

        private void EventName_ItemIndexChanged(object sender, EventArgs e)
        {
            // Index 1 requires EventNumber to hold at least two items, otherwise it throws
            // ArgumentOutOfRangeException.
            this.EventNumber.SelectedIndex = 1;
        }
        
        private bool m_ExpressionCheck()
        {
            bool returnvalue = true;

            // A null selected item means no expression was chosen.
            ListItem selItemVal = (ListItem)this.ExpressionCombo.SelectedItem;
            if (selItemVal == null)
            {
                MessageBox.Show(Utilities.GetString("IDS_PLE_CHOOSE_EXPR_CONT"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.ExpressionCombo.Focus();
                returnvalue = false;
            }

            return returnvalue;
        }

        private void AddOtherInsertText_CheckedChanged(object sender, EventArgs e)
        {
            if (this.AddOtherInsertText.Checked == true)
            {
                this.InsertTextGroup.Enabled = true;
            }
            else
            {
                // Clearing the text keeps stale text out of Additional_data["Text"] when insertion
                // is off.
                this.InsertTextGroup.Enabled = false;
                this.AddOtherTextValue.Text = "";
            }
        }    
        #endregion

        private void RMSHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowFormHelp(ActiveForm, Defines.HELP_ADDOTHER);
        }

        private void AddOthertype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Report types disable and clear the event combos so empty name and number are stored;
            // for example, choosing "Expression" first takes the else branch, then the next block
            // disables the event combos and enables only the expression combo.
            if (this.AddOthertype.Text == Utilities.GetString("IDS_TXT_REPORT_STARTTIME") ||
                this.AddOthertype.Text == Utilities.GetString("IDS_TXT_REPORT_STOPTIME") ||
                this.AddOthertype.Text == Utilities.GetString("IDS_TXT_REPORT_STARTTIME")
                    )
            {
                this.EventAdd.Enabled = false;
                this.EventNumber.Enabled = false;
                this.ExpressionCombo.Enabled = false;
                this.EventAdd.Text = "";
                this.EventNumber.Text = "";
            }
            else
            {
                this.EventAdd.Enabled = true;
                this.EventNumber.Enabled = true;
                this.ExpressionCombo.Enabled = false;
            }

            if (this.AddOthertype.Text == Utilities.GetString("IDS_TXT_EXPR"))
            {
                this.ExpressionCombo.Enabled = true;
                this.EventAdd.Enabled = false;
                this.EventNumber.Enabled = false;
            }
        }
        /// <summary>
        /// Stores the type's fixed Value key rather than its localized text; ExpressionTxt is
        /// filled only when the expression combo is enabled, while ExpressionName always takes the
        /// combo's text.
        /// </summary>
        public void GetNonIgssData()
        {
            Additional_data["EventName"] = this.EventAdd.Text;
            Additional_data["EventNumber"] = this.EventNumber.Text;
            string addOtherType = string.Empty;
            if (this.AddOthertype.SelectedItem != null && this.AddOthertype.SelectedItem.ToString() != "")
            {
                ListItem selItemVal = (ListItem)this.AddOthertype.SelectedItem;
                if (selItemVal != null)
                {
                    addOtherType = selItemVal.Value;
                }
            }
            Additional_data["AddOtherType"] = addOtherType;
            Additional_data["TextInserted"] = this.AddOtherInsertText.Checked.ToString();
            Additional_data["Dfound"] = this.AddOtherDataFound.Checked.ToString();
            Additional_data["Eventfound"] = this.AddOtherEventFound.Checked.ToString();
            Additional_data["AfterData"] = this.AddOtherAfterdata.Checked.ToString();
            Additional_data["Text"] = this.AddOtherTextValue.Text;
            Additional_data["ExpressionName"] = this.ExpressionCombo.Text;
            string expressionText = string.Empty;
            if (this.ExpressionCombo.Enabled == true)
            {
                ListItem selItemVal = (ListItem)this.ExpressionCombo.SelectedItem;
                if (selItemVal != null)
                {
                    expressionText = selItemVal.Value;
                }
                
            }
            Additional_data["ExpressionTxt"] = expressionText;
        }
    }
}
