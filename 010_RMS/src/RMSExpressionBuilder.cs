/*
 * A dialog that creates or edits one named report expression and keeps the caller's list view and
 * the xml sheet in step with it. Operator buttons and Add object insert text at the caret of the
 * expression box; an object is built from the chosen source, the selection returned by
 * ExpressionObject and the chosen reduction. Saving checks the name, then checks the text with
 * ExpressionEvaluator.m_ValidateExpression. It then writes the expression's comment, updates the
 * list view and rewrites the whole list through m_BeforeClosing.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using Excel = Microsoft.Office.Interop.Excel;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using TextBox = System.Windows.Forms.TextBox;
using ScrollBars = System.Windows.Forms.ScrollBars;

namespace RMS
{
    /// <summary>
    /// Expression builder: names an expression and composes its text from operators and objects
    /// picked in ExpressionObject (written as "[source|object@area:atom or reduction:table
    /// index|reduction]", see ExpressionEvaluator). Each expression is stored on the xml sheet in
    /// row Defines.XML_EXPRESSION_ROW from column Defines.XML_EXPRESSION_COL: the name as the
    /// cell text, ExpId and ExpText in its comment. The list of name/text pairs is the comment at
    /// Defines.XML_EXPRESSION_LIST_ROW/COL.
    /// </summary>
    public class RMSExpressionBuilder : Form
    {
        /// <summary>
        /// Values of the expression being edited, filled by the caller from its stored XML.
        /// </summary>
        public static Hashtable ExprValues = new Hashtable();
        /// <summary>
        /// The Excel application: m_SaveExpression casts it to Excel.Application, and it is handed
        /// to ExpressionObject as ExpressionContext and to ReportEventList.m_WriteXmlComment.
        /// </summary>
        public object xl;
        /// <summary>
        /// The xml sheet column of the expression being edited.
        /// </summary>
        public int n_EditCell = Defines.XML_EXPRESSION_COL;
        /// <summary>
        /// Name of the expression being edited; empty for a new one.
        /// </summary>
        public string strExpressionName = "";
        /// <summary>
        /// Data source tab last used in ExpressionObject (0 log, 1 batch, 2 hour, 3 day, 4 month);
        /// it stays for the next object.
        /// </summary>
        public int n_LassAccessedTabIndex;
        /// <summary>
        /// Save stores a new expression, Editbutt the edited one; the caller hides the other.
        /// </summary>
        public Button Save;
        public Button Editbutt;
        private Button Cancel;
        private Button RMSHelp;
        private Button AddObject;
        private TextBox ExpressionName;
        private TextBox ExpressionText;
        private ComboBox DataSourceCombo;
        private ComboBox ReductionCombo;
        private ListView Exp_listView;
        private string strMode;

        /// <summary>
        /// Each name goes as it stands into the last part of an object, and from there to
        /// RMSREPORTS.m_DATASOURCETABLEVALUE as the reduction.
        /// </summary>
        private static readonly string[] Reductions = { "Average", "Minimum", "Maximum", "Sum", "Count",
            "Actual(last value)", "First Value", "Difference", "StDev", "Var" };

        /// <summary>
        /// ExpressionList is the caller's own list view; saving adds to it or changes it in place.
        /// </summary>
        public RMSExpressionBuilder(ListView ExpressionList, string strTitleMode)
        {
            Exp_listView = ExpressionList;
            strMode = strTitleMode;
            InitializeComponent();
        }

        private void RMSExpressionBuilder_Load(object sender, EventArgs e)
        {
            this.Text = Utilities.GetString("IDS_TXT_EXPR") + " - " + strMode;
            // Each item shows localised text, while its Value is the source key written into the
            // object; Hour, Day and Month are later read through the generic HDM source.
            DataSourceCombo.Items.Add(new ListItem(Utilities.GetString("IDS_LOG"), "Log data"));
            DataSourceCombo.Items.Add(new ListItem(Utilities.GetString("IDS_BCL"), "BCL data"));
            DataSourceCombo.Items.Add(new ListItem(Utilities.GetString("IDS_HOUR"), "Hour"));
            DataSourceCombo.Items.Add(new ListItem(Utilities.GetString("IDS_DAY"), "Day"));
            DataSourceCombo.Items.Add(new ListItem(Utilities.GetString("IDS_MONTH"), "Month"));
            // The combo holds five items, so n_LassAccessedTabIndex must be 0 to 4 when the form
            // loads, or this assignment throws.
            DataSourceCombo.SelectedIndex = n_LassAccessedTabIndex;
            ReductionCombo.Items.AddRange(Reductions);
            ReductionCombo.SelectedIndex = 0;
            if (strExpressionName != "")
            {
                ExpressionName.Text = strExpressionName;
                // The name is locked while editing because m_SaveExpression finds the list item by
                // strExpressionName, not by the text box.
                ExpressionName.Enabled = false;
                if (ExprValues.ContainsKey("ExpText"))
                    ExpressionText.Text = ExprValues["ExpText"].ToString();
            }
        }

        private void m_InsertText(string strText)
        {
            ExpressionText.SelectedText = strText;
            ExpressionText.Focus();
        }

        private void Operator_Click(object sender, EventArgs e)
        {
            m_InsertText(((Button)sender).Text);
        }

        private void AddObject_Click(object sender, EventArgs e)
        {
            // Load selects the first item of a drop-down list, so this only fires if no reduction
            // is chosen.
            if (ReductionCombo.Text == "")
            {
                MessageBox.Show(Utilities.GetString("IDS_EXPR_RED_CANNOT_BLANK"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ReductionCombo.Focus();
                return;
            }
            // The source is read before the dialog opens, so the inserted object keeps this source
            // even if the combo is reset afterwards.
            string strSource = ((ListItem)DataSourceCombo.SelectedItem).Value;
            ExpressionObject dlg = new ExpressionObject(strSource);
            dlg.ObjExpr = this;
            dlg.ExpressionContext = xl;
            // ExpressionObject gets this form as ObjExpr; after it closes, the source combo is set
            // again from n_LassAccessedTabIndex, the tab last used there.
            dlg.ShowDialog();
            DataSourceCombo.SelectedIndex = n_LassAccessedTabIndex;
            // An empty selection means nothing was picked and nothing is inserted; otherwise
            // source Log data, selection P1@Plant:1:0 and reduction Average give [Log
            // data|P1@Plant:1:0|Average].
            if (dlg.strSelectedGridObj != "")
                m_InsertText("[" + strSource + "|" + dlg.strSelectedGridObj + "|" + ReductionCombo.Text + "]");
        }

        /// <summary>
        /// Writes the expression list from the list view (name, text) to the xml sheet; an empty
        /// list removes it.
        /// </summary>
        public static void m_BeforeClosing(ListView ExpressionList, object excel)
        {
            // The column order matters because m_ExpressionValuePopulator takes each row's first
            // child as the name and its last child as the text.
            DataTable table = new DataTable("Expression");
            table.Columns.Add("ExpId", typeof(string));
            table.Columns.Add("ExpText", typeof(string));
            foreach (ListViewItem item in ExpressionList.Items)
                table.Rows.Add(item.Text, item.SubItems.Count > 1 ? item.SubItems[1].Text : "");
            DataSet ds = new DataSet("RMSExpressionList");
            ds.Tables.Add(table);
            ReportEventList.m_WriteXmlComment(excel, Defines.XML_EXPRESSION_LIST_ROW, Defines.XML_EXPRESSION_LIST_COL, null,
                table.Rows.Count > 0 ? ds.GetXml() : null);
        }

        /// <summary>
        /// Saves the expression: a new one into the first free column of the expression row, an
        /// edited one into n_EditCell; then the list is written back.
        /// </summary>
        private void m_SaveExpression()
        {
            string strName = ExpressionName.Text.Trim();
            string strText = ExpressionText.Text.Trim();
            string strError = "";
            string strNear = "";
            Control errorControl = ExpressionName;
            if (strName == "")
                strError = "IDS_EXPRNAME_CANNOT_BLANK";
            else if (strExpressionName == "")
            {
                // Duplicate names are refused only for a new expression; an edit keeps its locked
                // name.
                foreach (ListViewItem item in Exp_listView.Items)
                    if (item.Text == strName)
                        strError = "IDS_EXPRNAME_EXIST";
            }
            // Name faults are reported before the text is checked, and errorControl moves to the
            // text box only once the name passes, so focus lands on the field at fault.
            if (strError == "")
            {
                errorControl = ExpressionText;
                strError = ExpressionEvaluator.m_ValidateExpression(strText, out strNear);
            }
            if (strError != "")
            {
                string strMessage = Utilities.GetString(strError);
                // Only this message gets the fragment appended in quotes, for example the text
                // from an unmatched ] onward.
                if (strError == "IDS_EXPRINVALID_NEAR")
                    strMessage = strMessage + " \"" + strNear + "\"";
                MessageBox.Show(strMessage, Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                errorControl.Focus();
                return;
            }
            try
            {
                // An edit overwrites the column the caller gave; a new expression searches the row
                // for a free column.
                int nColumn = n_EditCell;
                if (strExpressionName == "")
                {
                    Excel.Application app = (Excel.Application)xl;
                    Excel.Worksheet xmlSheet = (Excel.Worksheet)app.ActiveWorkbook.Worksheets["xml"];
                    Utilities.SetUSCulture();
                    // The delete in the task pane clears columns up to 59, so new ones stay below
                    // 60 as well.
                    for (nColumn = Defines.XML_EXPRESSION_COL; nColumn < 60; nColumn++)
                    {
                        Excel.Range cell = (Excel.Range)xmlSheet.Cells[Defines.XML_EXPRESSION_ROW, nColumn];
                        if (cell.Comment == null && cell.Text.ToString() == "")
                            break;
                    }
                    Utilities.ResetTheCurrentCulture();
                    if (nColumn == 60)
                    {
                        MessageBox.Show(Utilities.GetString("IDS_EXCEL_COLUMNS_EXCEEDS"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                DataTable table = new DataTable("Expression");
                table.Columns.Add("ExpId", typeof(string));
                table.Columns.Add("ExpText", typeof(string));
                table.Rows.Add(strName, strText);
                DataSet ds = new DataSet("RMSExpression");
                ds.Tables.Add(table);
                ReportEventList.m_WriteXmlComment(xl, Defines.XML_EXPRESSION_ROW, nColumn, strName, ds.GetXml());

                if (strExpressionName == "")
                {
                    ListViewItem item = Exp_listView.Items.Add(strName);
                    item.SubItems.Add(strText);
                }
                else
                {
                    foreach (ListViewItem item in Exp_listView.Items)
                        if (item.Text == strExpressionName)
                            item.SubItems[1].Text = strText;
                }
                // The list is rewritten after each save, so the list comment that
                // m_ExpressionValuePopulator reads matches the list view.
                m_BeforeClosing(Exp_listView, xl);
                // ExprValues is left holding the saved pair for the caller to read after OK.
                ExprValues["ExpId"] = strName;
                ExprValues["ExpText"] = strText;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A failure while writing shows the exception details and leaves the form open.
                ErrorExceptionDetails exDlg = new ErrorExceptionDetails(ex);
                exDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Save and Editbutt run the same code; whether the save is new or an edit depends on
        /// strExpressionName, not on which button was clicked.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            m_SaveExpression();
        }

        private void Editbutt_Click(object sender, EventArgs e)
        {
            m_SaveExpression();
        }

        private void RMSHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowFormHelp(this, Defines.HELP_EXPRESSION);
        }

        private static Label m_Label(string strText, int x, int y)
        {
            Label label = new Label();
            label.Text = strText;
            label.Location = new Point(x, y + 3);
            label.Size = new Size(90, 16);
            return label;
        }

        /// <summary>
        /// Save and Editbutt share one place and caption, so only the one the caller leaves visible
        /// is seen; Cancel is the CancelButton, so Escape also closes the form with
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ExpressionName = new TextBox();
            this.ExpressionName.Name = "ExpressionName";
            this.ExpressionName.Location = new Point(104, 28);
            this.ExpressionName.Size = new Size(250, 20);
            this.ExpressionText = new TextBox();
            this.ExpressionText.Name = "ExpressionText";
            this.ExpressionText.Location = new Point(104, 56);
            this.ExpressionText.Multiline = true;
            this.ExpressionText.ScrollBars = ScrollBars.Vertical;
            this.ExpressionText.Size = new Size(360, 90);
            this.Controls.Add(m_Label("Name", 12, 28));
            this.Controls.Add(this.ExpressionName);
            this.Controls.Add(m_Label("Expression", 12, 56));
            this.Controls.Add(this.ExpressionText);
            string[] operators = { "+", "-", "*", "/", "^", "(", ")" };
            for (int i = 0; i < operators.Length; i++)
            {
                Button button = new Button();
                button.Name = "Operator" + i;
                button.Text = operators[i];
                button.Location = new Point(104 + i * 36, 152);
                button.Size = new Size(32, 25);
                button.Click += new EventHandler(this.Operator_Click);
                this.Controls.Add(button);
            }
            this.DataSourceCombo = new ComboBox();
            this.DataSourceCombo.Name = "DataSourceCombo";
            this.DataSourceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DataSourceCombo.Location = new Point(104, 188);
            this.DataSourceCombo.Size = new Size(120, 21);
            this.ReductionCombo = new ComboBox();
            this.ReductionCombo.Name = "ReductionCombo";
            this.ReductionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ReductionCombo.Location = new Point(104, 216);
            this.ReductionCombo.Size = new Size(120, 21);
            this.AddObject = new Button();
            this.AddObject.Name = "AddObject";
            this.AddObject.Text = "Add object...";
            this.AddObject.Location = new Point(234, 214);
            this.AddObject.Size = new Size(100, 25);
            this.AddObject.Click += new EventHandler(this.AddObject_Click);
            this.Controls.Add(m_Label("Data source", 12, 188));
            this.Controls.Add(this.DataSourceCombo);
            this.Controls.Add(m_Label("Reduction", 12, 216));
            this.Controls.Add(this.ReductionCombo);
            this.Controls.Add(this.AddObject);
            this.Save = new Button();
            this.Save.Name = "Save";
            this.Save.Text = "Save";
            this.Save.Location = new Point(308, 254);
            this.Save.Size = new Size(75, 25);
            this.Save.Click += new EventHandler(this.Save_Click);
            this.Editbutt = new Button();
            this.Editbutt.Name = "Editbutt";
            this.Editbutt.Text = "Save";
            this.Editbutt.Location = new Point(308, 254);
            this.Editbutt.Size = new Size(75, 25);
            this.Editbutt.Click += new EventHandler(this.Editbutt_Click);
            this.Cancel = new Button();
            this.Cancel.Name = "Cancel";
            this.Cancel.Text = "Cancel";
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new Point(389, 254);
            this.Cancel.Size = new Size(75, 25);
            this.RMSHelp = new Button();
            this.RMSHelp.FlatStyle = FlatStyle.Flat;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.Image = RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new Point(447, 3);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new Size(17, 17);
            this.RMSHelp.Click += new EventHandler(this.RMSHelp_Click);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.Editbutt);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.RMSHelp);
            this.CancelButton = this.Cancel;
            this.ClientSize = new Size(476, 291);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RMSExpressionBuilder";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.RMSExpressionBuilder_Load);
            this.ResumeLayout(false);
        }
    }
}
