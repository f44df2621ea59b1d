/*
 * Lets the user choose how reduced values are laid out on an Excel sheet and where they go, checks
 * those entries, and redraws a preview grid from values already fetched. The owner, either the
 * wizard or the properties dialog, is put in a public field after construction. Each public check
 * method shows its own warning, focuses the failing box and returns false. Layout controls redraw
 * the preview through Layout_Changed, and bLoading together with the visibility test keeps
 * programmatic changes from redrawing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using AxMSFlexGridLib;

namespace RMS
{
    /// <summary>
    /// Second page of the data extraction wizard and of the object properties dialog: how the
    /// reduced values are laid out on the sheet (direction, time stamps, value and cell limits,
    /// inserted text, empty values) and the target cell, with a preview in FinalGrid. The
    /// direction texts "Top to bottom" and "Left to right" are compared as exact strings by the
    /// wizard, the properties dialog and DataExtractionProperty.
    /// </summary>
    public class DataextractionPage2 : UserControl
    {
        /// <summary>
        /// Set by the owner after construction; m_RefreshPreview uses the wizard when it is set,
        /// the properties dialog otherwise, and does nothing while both are null.
        /// </summary>
        public Wizard DataExtractionWiz;
        public DataextractionPage1 ObjPage1;
        public ObjectProperties ObjProperties;
        public object ExcelApp;
        /// <summary>
        /// Shared with the owner, which copies this page into it before it writes the preview into
        /// FinalGrid.
        /// </summary>
        private DataExtractionProperty ObjDataExtrProperty;
        private string strCalledFrom = "";
        /// <summary>
        /// True only while strDirection is setting a button, so the CheckedChanged events this
        /// raises do not redraw the preview.
        /// </summary>
        private bool bLoading;

        public AxMSFlexGrid FinalGrid;
        private GroupBox DirectionGroup;
        private RadioButton TopToBottom;
        private RadioButton LeftToRight;
        public CheckBox TimeStamps;
        public Label label3;
        public TextBox ValueCount;
        public CheckBox LimitOutput;
        public TextBox CellCount;
        private GroupBox TextGroup;
        public CheckBox TextInsert;
        public TextBox TextToInsert;
        public CheckBox DataFound;
        public CheckBox EventFound;
        public CheckBox AfterData;
        private GroupBox EmptyGroup;
        public RadioButton SkipCell;
        public RadioButton LeaveCell;
        private GroupBox CellGroup;
        private Label RowLabel;
        public TextBox GridRow;
        private Label ColLabel;
        public TextBox GridCol;

        public DataextractionPage2(ref DataExtractionProperty ObjDataextrProperty, object xls, string CallClass)
        {
            ObjDataExtrProperty = ObjDataextrProperty;
            ExcelApp = xls;
            strCalledFrom = CallClass;
            // The controls must exist before m_SetTargetCell fills GridRow and GridCol.
            InitializeComponent();
            m_SetTargetCell();
        }

        /// <summary>
        /// "Top to bottom" or "Left to right", taken from and given to the direction buttons.
        /// </summary>
        public string strDirection
        {
            get { return LeftToRight.Checked ? "Left to right" : "Top to bottom"; }
            set
            {
                // Setting Checked raises CheckedChanged on both buttons, and the flag makes
                // m_RefreshPreview return at once; any other text, null included, selects top to
                // bottom.
                bLoading = true;
                if (value == "Left to right")
                    LeftToRight.Checked = true;
                else
                    TopToBottom.Checked = true;
                bLoading = false;
            }
        }

        /// <summary>
        /// The target cell starts as the active cell: its row number and its column letters.
        /// </summary>
        private void m_SetTargetCell()
        {
            // Without an Excel Application or an active cell both boxes stay empty, and
            // IsPageValid will then report an empty row.
            Excel.Application app = ExcelApp as Excel.Application;
            if (app == null || app.ActiveCell == null)
                return;
            // The conversions run between SetUSCulture and ResetTheCurrentCulture, so the culture
            // is switched back once they are done.
            Utilities.SetUSCulture();
            GridRow.Text = Convert.ToString(app.ActiveCell.Row);
            GridCol.Text = m_ColumnLetters(app.ActiveCell.Column);
            Utilities.ResetTheCurrentCulture();
        }

        /// <summary>
        /// Column number to Excel letters: 1 is "A", 27 is "AA".
        /// </summary>
        public static string m_ColumnLetters(int nColumn)
        {
            string strLetters = "";
            while (nColumn > 0)
            {
                // Excel columns have no zero digit, so one is subtracted before each division. For
                // 28 the rest is 1, giving "B", then (28-1-1)/26 = 1 gives "A", so the result is
                // "AB"; 256 gives "IV", and zero or less gives "".
                int nRest = (nColumn - 1) % 26;
                strLetters = (char)('A' + nRest) + strLetters;
                nColumn = (nColumn - nRest - 1) / 26;
            }
            return strLetters;
        }

        /// <summary>
        /// Excel letters to column number; 0 when the text holds anything but letters.
        /// </summary>
        public static int m_ColumnNumber(string strLetters)
        {
            int nColumn = 0;
            // Lower case is accepted, so "iv" gives 9*26+22 = 256; an empty text gives 0, the same
            // as a text holding a digit.
            foreach (char c in strLetters.ToUpper())
            {
                if (c < 'A' || c > 'Z')
                    return 0;
                nColumn = nColumn * 26 + (c - 'A' + 1);
            }
            return nColumn;
        }

        /// <summary>
        /// Checks the target cell: a row number from 1 to 65536 and a column of letters from A
        /// to IV, the size of a worksheet.
        /// </summary>
        public bool IsPageValid()
        {
            int nRow;
            string strMessage = "";
            // The warning focuses this box, which becomes GridCol only after the row has passed,
            // so at most one message appears and it points at the first box that failed.
            TextBox errorBox = GridRow;
            if (GridRow.Text.Trim() == "")
                strMessage = Utilities.GetString("IDS_ROWVALUE_EMPTY");
            else if (!int.TryParse(GridRow.Text.Trim(), out nRow))
                strMessage = Utilities.GetString("IDS_ROWVALUE_SHOULD_INT");
            else if (nRow < 1 || nRow > 65536)
                strMessage = Utilities.GetString("IDS_EXCEL_ROWS_COL_EXCEEDS");
            else
            {
                errorBox = GridCol;
                // This is computed before the empty test, but an empty column still gets its own
                // message because that test is checked first.
                int nColumn = m_ColumnNumber(GridCol.Text.Trim());
                if (GridCol.Text.Trim() == "")
                    strMessage = Utilities.GetString("IDS_COLUMNVALUE_EMPTY");
                else if (nColumn == 0)
                    strMessage = Utilities.GetString("IDS_COLUMNVALUE_SHOULDBE_CHAR");
                else if (nColumn > 256)
                    strMessage = Utilities.GetString("IDS_EXCEL_COLUMNS_EXCEEDS");
                else
                    GridCol.Text = GridCol.Text.Trim().ToUpper();
            }
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                errorBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// With LimitOutput checked the number of cells must be a whole number above 0.
        /// </summary>
        public bool CheckLimitOutPut()
        {
            // With the limit off, the cell count text is not checked at all.
            if (!LimitOutput.Checked)
                return true;
            string strMessage = "";
            int nCells;
            if (CellCount.Text.Trim() == "")
                strMessage = Utilities.GetString("IDS_LIMITOUTPUT_CANNOT_NULL");
            else if (!int.TryParse(CellCount.Text.Trim(), out nCells) || nCells < 1)
                strMessage = Utilities.GetString("IDS_CELLCOUNT_INT");
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CellCount.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The number of values per interval must be a whole number from 1 to 300, what the
        /// preview grid (305 rows) can show.
        /// </summary>
        public bool m_CheckForValueCount()
        {
            string strMessage = "";
            int nValues;
            // An empty box fails the parse and gets the not-an-integer message. ValueCount is
            // hidden and starts at "10", so it passes unless code changes its text.
            if (!int.TryParse(ValueCount.Text.Trim(), out nValues))
                strMessage = Utilities.GetString("IDS_VALUE_COUNT_INT");
            else if (nValues < 1 || nValues > 300)
                strMessage = Utilities.GetString("IDS_VALUECOUNT_RANGE");
            if (strMessage != "")
            {
                MessageBox.Show(strMessage, Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ValueCount.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the preview's column widths and headers. Values already in the grid stay, so it
        /// may run both before and after the values are written.
        /// </summary>
        public void m_FinalGridInitialize()
        {
            // Width 0 hides the first column, leaving only time (1) and value (2), which get their
            // headers in row 0.
            FinalGrid.set_ColWidth(0, 0);
            FinalGrid.set_ColWidth(1, 1900);
            FinalGrid.set_ColWidth(2, 1700);
            FinalGrid.set_TextMatrix(0, 1, Utilities.GetString("IDS_TXT_COL_TIME"));
            FinalGrid.set_TextMatrix(0, 2, Utilities.GetString("IDS_TXT_COL_VALUE"));
        }

        /// <summary>
        /// Redraws the preview from the values already fetched when the layout changes; the
        /// owner copies this page into the shared property first.
        /// </summary>
        private void m_RefreshPreview()
        {
            // Returns while strDirection is loading, while the page is hidden, before any values
            // have been fetched, or when there is no owner.
            if (bLoading || !this.Visible || RMSREPORTS.arrObjectDBValue == null || (DataExtractionWiz == null && ObjProperties == null))
                return;
            try
            {
                // The owner copies this page's settings first, so the values are laid out with the
                // new choices.
                if (DataExtractionWiz != null)
                    DataExtractionWiz.m_UpdatePage2Content();
                else
                    ObjProperties.m_UpdatePage2Content();
                ObjDataExtrProperty.m_PopulateAfterReduction(FinalGrid, true);
                // Runs after populating so the widths and headers are applied again over what was
                // written.
                m_FinalGridInitialize();
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog and are not passed out of the event handler.
                ErrorExceptionDetails ErrorDialog = new ErrorExceptionDetails(ex);
                ErrorDialog.ShowDialog();
            }
        }

        private void Layout_Changed(object sender, EventArgs e)
        {
            // Switching radio buttons raises CheckedChanged for the one cleared and the one set;
            // only the set one redraws, so each switch redraws once. TimeStamps is a check box, so
            // every change to it redraws.
            RadioButton radio = sender as RadioButton;
            if (radio == null || radio.Checked)
                m_RefreshPreview();
        }

        private void TextInsert_CheckedChanged(object sender, EventArgs e)
        {
            // The text box and its three conditions follow Insert text together, matching their
            // disabled start in InitializeComponent.
            TextToInsert.Enabled = TextInsert.Checked;
            DataFound.Enabled = TextInsert.Checked;
            EventFound.Enabled = TextInsert.Checked;
            AfterData.Enabled = TextInsert.Checked;
        }

        private void LimitOutput_CheckedChanged(object sender, EventArgs e)
        {
            CellCount.Enabled = LimitOutput.Checked;
        }

        /// <summary>
        /// TopToBottom and SkipCell are checked before their handlers are attached, so building the
        /// page does not redraw the preview.
        /// </summary>
        private void InitializeComponent()
        {
            this.FinalGrid = new AxMSFlexGrid();
            this.DirectionGroup = new GroupBox();
            this.TopToBottom = new RadioButton();
            this.LeftToRight = new RadioButton();
            this.TimeStamps = new CheckBox();
            this.label3 = new Label();
            this.ValueCount = new TextBox();
            this.LimitOutput = new CheckBox();
            this.CellCount = new TextBox();
            this.TextGroup = new GroupBox();
            this.TextInsert = new CheckBox();
            this.TextToInsert = new TextBox();
            this.DataFound = new CheckBox();
            this.EventFound = new CheckBox();
            this.AfterData = new CheckBox();
            this.EmptyGroup = new GroupBox();
            this.SkipCell = new RadioButton();
            this.LeaveCell = new RadioButton();
            this.CellGroup = new GroupBox();
            this.RowLabel = new Label();
            this.GridRow = new TextBox();
            this.ColLabel = new Label();
            this.GridCol = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.FinalGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FinalGrid
            // 
            this.FinalGrid.Location = new Point(8, 8);
            this.FinalGrid.Name = "FinalGrid";
            this.FinalGrid.Size = new Size(330, 470);
            // 
            // DirectionGroup
            // 
            this.DirectionGroup.Controls.Add(this.TopToBottom);
            this.DirectionGroup.Controls.Add(this.LeftToRight);
            this.DirectionGroup.Location = new Point(350, 8);
            this.DirectionGroup.Name = "DirectionGroup";
            this.DirectionGroup.Size = new Size(270, 66);
            this.DirectionGroup.Text = "Output direction";
            this.TopToBottom.Checked = true;
            this.TopToBottom.Location = new Point(12, 18);
            this.TopToBottom.Name = "TopToBottom";
            this.TopToBottom.Size = new Size(240, 20);
            this.TopToBottom.Text = "Top to bottom";
            this.TopToBottom.CheckedChanged += new EventHandler(this.Layout_Changed);
            this.LeftToRight.Location = new Point(12, 40);
            this.LeftToRight.Name = "LeftToRight";
            this.LeftToRight.Size = new Size(240, 20);
            this.LeftToRight.Text = "Left to right";
            this.LeftToRight.CheckedChanged += new EventHandler(this.Layout_Changed);
            // 
            // TimeStamps, value count, cell limit
            // 
            this.TimeStamps.Location = new Point(352, 82);
            this.TimeStamps.Name = "TimeStamps";
            this.TimeStamps.Size = new Size(260, 20);
            this.TimeStamps.Text = "Time stamps";
            this.TimeStamps.CheckedChanged += new EventHandler(this.Layout_Changed);
            this.label3.Location = new Point(352, 111);
            this.label3.Name = "label3";
            this.label3.Size = new Size(120, 16);
            this.label3.Text = "Value count";
            this.label3.Visible = false;
            this.ValueCount.Location = new Point(500, 108);
            this.ValueCount.Name = "ValueCount";
            this.ValueCount.Size = new Size(60, 20);
            this.ValueCount.Text = "10";
            this.ValueCount.Visible = false;
            this.LimitOutput.Location = new Point(352, 136);
            this.LimitOutput.Name = "LimitOutput";
            this.LimitOutput.Size = new Size(146, 20);
            this.LimitOutput.Text = "Limit output to cells";
            this.LimitOutput.CheckedChanged += new EventHandler(this.LimitOutput_CheckedChanged);
            this.CellCount.Enabled = false;
            this.CellCount.Location = new Point(500, 135);
            this.CellCount.Name = "CellCount";
            this.CellCount.Size = new Size(60, 20);
            // 
            // TextGroup
            // 
            this.TextGroup.Controls.Add(this.TextInsert);
            this.TextGroup.Controls.Add(this.TextToInsert);
            this.TextGroup.Controls.Add(this.DataFound);
            this.TextGroup.Controls.Add(this.EventFound);
            this.TextGroup.Controls.Add(this.AfterData);
            this.TextGroup.Location = new Point(350, 164);
            this.TextGroup.Name = "TextGroup";
            this.TextGroup.Size = new Size(270, 138);
            this.TextGroup.Text = "Text";
            this.TextInsert.Location = new Point(12, 18);
            this.TextInsert.Name = "TextInsert";
            this.TextInsert.Size = new Size(240, 20);
            this.TextInsert.Text = "Insert text";
            this.TextInsert.CheckedChanged += new EventHandler(this.TextInsert_CheckedChanged);
            this.TextToInsert.Enabled = false;
            this.TextToInsert.Location = new Point(30, 40);
            this.TextToInsert.Name = "TextToInsert";
            this.TextToInsert.Size = new Size(222, 20);
            this.DataFound.Enabled = false;
            this.DataFound.Location = new Point(30, 64);
            this.DataFound.Name = "DataFound";
            this.DataFound.Size = new Size(222, 20);
            this.DataFound.Text = "If data found";
            this.EventFound.Enabled = false;
            this.EventFound.Location = new Point(30, 86);
            this.EventFound.Name = "EventFound";
            this.EventFound.Size = new Size(222, 20);
            this.EventFound.Text = "If event found";
            this.AfterData.Enabled = false;
            this.AfterData.Location = new Point(30, 108);
            this.AfterData.Name = "AfterData";
            this.AfterData.Size = new Size(222, 20);
            this.AfterData.Text = "After data";
            // 
            // EmptyGroup
            // 
            this.EmptyGroup.Controls.Add(this.SkipCell);
            this.EmptyGroup.Controls.Add(this.LeaveCell);
            this.EmptyGroup.Location = new Point(350, 308);
            this.EmptyGroup.Name = "EmptyGroup";
            this.EmptyGroup.Size = new Size(270, 66);
            this.EmptyGroup.Text = "Empty values";
            this.SkipCell.Checked = true;
            this.SkipCell.Location = new Point(12, 18);
            this.SkipCell.Name = "SkipCell";
            this.SkipCell.Size = new Size(240, 20);
            this.SkipCell.Text = "Skip cell";
            this.SkipCell.CheckedChanged += new EventHandler(this.Layout_Changed);
            this.LeaveCell.Location = new Point(12, 40);
            this.LeaveCell.Name = "LeaveCell";
            this.LeaveCell.Size = new Size(240, 20);
            this.LeaveCell.Text = "Leave cell empty";
            this.LeaveCell.CheckedChanged += new EventHandler(this.Layout_Changed);
            // 
            // CellGroup
            // 
            this.CellGroup.Controls.Add(this.RowLabel);
            this.CellGroup.Controls.Add(this.GridRow);
            this.CellGroup.Controls.Add(this.ColLabel);
            this.CellGroup.Controls.Add(this.GridCol);
            this.CellGroup.Location = new Point(350, 380);
            this.CellGroup.Name = "CellGroup";
            this.CellGroup.Size = new Size(270, 52);
            this.CellGroup.Text = "Target cell";
            this.RowLabel.Location = new Point(12, 22);
            this.RowLabel.Name = "RowLabel";
            this.RowLabel.Size = new Size(40, 16);
            this.RowLabel.Text = "Row";
            this.GridRow.Location = new Point(56, 19);
            this.GridRow.Name = "GridRow";
            this.GridRow.Size = new Size(60, 20);
            this.ColLabel.Location = new Point(136, 22);
            this.ColLabel.Name = "ColLabel";
            this.ColLabel.Size = new Size(50, 16);
            this.ColLabel.Text = "Column";
            this.GridCol.Location = new Point(190, 19);
            this.GridCol.Name = "GridCol";
            this.GridCol.Size = new Size(60, 20);
            // 
            // DataextractionPage2
            // 
            this.Controls.Add(this.FinalGrid);
            this.Controls.Add(this.DirectionGroup);
            this.Controls.Add(this.TimeStamps);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ValueCount);
            this.Controls.Add(this.LimitOutput);
            this.Controls.Add(this.CellCount);
            this.Controls.Add(this.TextGroup);
            this.Controls.Add(this.EmptyGroup);
            this.Controls.Add(this.CellGroup);
            this.Name = "DataextractionPage2";
            this.Size = new Size(630, 490);
            ((System.ComponentModel.ISupportInitialize)(this.FinalGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
