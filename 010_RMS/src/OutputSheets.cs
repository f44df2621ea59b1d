/*
 * Lets the user split the active workbook's worksheets into two lists, sheets to output and sheets
 * held back, and keeps the held-back names between sessions as XML stored in a cell comment on the
 * worksheet named "xml". On load, the saved held-back names fill SheetList. When none were read,
 * every sheet goes into OutSheetList. Any sheet in neither list is then added to OutSheetList, and
 * names with no matching sheet are dropped. The arrow buttons move names between the lists, and OK
 * writes SheetList back to the comment. ExcelApp must hold an Excel.Application with an active
 * workbook before the form loads, because every Excel step casts it.
 */
namespace RMS
{
    using System;
    using System.Xml;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using Excel = Microsoft.Office.Interop.Excel;

    public class OutputSheets : System.Windows.Forms.Form
    {
        #region Class Variables Declaration Area

        /// <summary>
        /// Set by the caller before the form is shown. Load and OK cast it to Excel.Application and
        /// use its ActiveWorkbook, which must contain a worksheet named "xml".
        /// </summary>
        public object ExcelApp;
        /// <summary>
        /// Scratch count shared by the button handlers; each handler overwrites it before reading
        /// it.
        /// </summary>
        private int n_SelectedItem;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button RightButt;
        private System.Windows.Forms.Button LeftButt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView SheetList;
        private System.Windows.Forms.ListView OutSheetList;
        private System.Windows.Forms.Button Apply;
        private System.Windows.Forms.Button Closebutt;
        private System.Windows.Forms.Button RMSHelp;

        #endregion

        #region Constructor and Class Event Area

        /// <summary>
        /// Constructor function for OutputSheets class. This will initialize the various components created in OutputSheets class.
        /// </summary>
        public OutputSheets()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. AcceptButton makes Enter run Apply_Click. Closebutt has no click
        /// handler: its DialogResult of Cancel closes the dialog when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.RightButt = new System.Windows.Forms.Button();
            this.LeftButt = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SheetList = new System.Windows.Forms.ListView();
            this.OutSheetList = new System.Windows.Forms.ListView();
            this.Apply = new System.Windows.Forms.Button();
            this.Closebutt = new System.Windows.Forms.Button();
            this.RMSHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RightButt
            // 
            this.RightButt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RightButt.Location = new System.Drawing.Point(228, 145);
            this.RightButt.Name = "RightButt";
            this.RightButt.Size = new System.Drawing.Size(34, 30);
            this.RightButt.TabIndex = 1;
            this.RightButt.Text = ">>";
            this.RightButt.UseVisualStyleBackColor = true;
            this.RightButt.Click += new System.EventHandler(this.RightButt_Click);
            // 
            // LeftButt
            // 
            this.LeftButt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LeftButt.Location = new System.Drawing.Point(228, 69);
            this.LeftButt.Name = "LeftButt";
            this.LeftButt.Size = new System.Drawing.Size(34, 30);
            this.LeftButt.TabIndex = 3;
            this.LeftButt.Text = "<<";
            this.LeftButt.UseVisualStyleBackColor = true;
            this.LeftButt.Click += new System.EventHandler(this.LeftButt_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(266, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Sheets to output";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Sheets available";
            // 
            // SheetList
            // 
            this.SheetList.Location = new System.Drawing.Point(12, 35);
            this.SheetList.Name = "SheetList";
            this.SheetList.Size = new System.Drawing.Size(210, 173);
            this.SheetList.TabIndex = 2;
            this.SheetList.UseCompatibleStateImageBehavior = false;
            this.SheetList.View = System.Windows.Forms.View.List;
            // 
            // OutSheetList
            // 
            this.OutSheetList.FullRowSelect = true;
            this.OutSheetList.Location = new System.Drawing.Point(269, 35);
            this.OutSheetList.Name = "OutSheetList";
            this.OutSheetList.Size = new System.Drawing.Size(210, 173);
            this.OutSheetList.TabIndex = 0;
            this.OutSheetList.UseCompatibleStateImageBehavior = false;
            this.OutSheetList.View = System.Windows.Forms.View.List;
            // 
            // Apply
            // 
            this.Apply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Apply.Location = new System.Drawing.Point(317, 248);
            this.Apply.Name = "Apply";
            this.Apply.Size = new System.Drawing.Size(70, 27);
            this.Apply.TabIndex = 5;
            this.Apply.Text = "OK";
            this.Apply.UseVisualStyleBackColor = true;
            this.Apply.Click += new System.EventHandler(this.Apply_Click);
            // 
            // Closebutt
            // 
            this.Closebutt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Closebutt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Closebutt.Location = new System.Drawing.Point(408, 248);
            this.Closebutt.Name = "Closebutt";
            this.Closebutt.Size = new System.Drawing.Size(70, 27);
            this.Closebutt.TabIndex = 6;
            this.Closebutt.Text = "Cancel";
            this.Closebutt.UseVisualStyleBackColor = true;
            // 
            // RMSHelp
            // 
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RMSHelp.Image = global::RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new System.Drawing.Point(467, 1);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new System.Drawing.Size(23, 24);
            this.RMSHelp.TabIndex = 113;
            this.RMSHelp.UseVisualStyleBackColor = true;
            this.RMSHelp.Click += new System.EventHandler(this.RMSHelp_Click);
            // 
            // OutputSheets
            // 
            this.AcceptButton = this.Apply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 300);
            this.Controls.Add(this.RMSHelp);
            this.Controls.Add(this.Closebutt);
            this.Controls.Add(this.Apply);
            this.Controls.Add(this.OutSheetList);
            this.Controls.Add(this.SheetList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LeftButt);
            this.Controls.Add(this.RightButt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputSheets";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sheets to Output";
            this.Load += new System.EventHandler(this.OutputSheets_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Other Class Methods Area

        /// <summary>
        /// This is the load event of OutputSheets. This will load the sheets available in the workbook to the Sheets Available List.
        /// This will also check "xml" sheet to load already saved blocked sheet names to Sheets Available List.
        /// This will call m_OutPut_And_BlockedSheetxmlReader() method to load the sheet names saved in the sheet "xml".
        /// This will also call m_NewlyInsertedSheetsChecker() method to know if any new sheet is added in the workbook after save.
        /// And it will call m_DeletedSheetChecker() method to know if any existing sheet is deleted from the workbook  after save.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutputSheets_Load(object sender, EventArgs e)
        {
            // Only SheetList is filled from saved data, so OutSheetList is still empty at the next
            // check.
            m_OutPut_And_BlockedSheetxmlReader(SheetList, Defines.XML_SHEET_TO_OUTPUT_COL);

            // True whenever no held-back names were read. A save with an empty SheetList leads
            // here too, because it writes XML with no sheet entries.
            if (OutSheetList.Items.Count == 0 && SheetList.Items.Count == 0)
            {
                DefaultSheetLoader();
            }

            // Order matters. Unlisted sheets must be added before the deletion check counts both
            // lists. For example, with SheetList {A} read from the comment and sheets A, B and xml
            // in the workbook, B is added to OutSheetList here.
            m_NewlyInsertedSheetsChecker();
            m_DeletedSheetChecker();
        }

        /// <summary>
        /// This method will help to identify whether user has added any new sheet in the same workbook after save.
        /// </summary>
        private void m_NewlyInsertedSheetsChecker()
        {
            // Walks worksheets by 1-based index and adds every sheet found in neither list to the
            // end of OutSheetList, so new sheets are output by default.
            Excel.Application Appl = (Excel.Application)ExcelApp;
            ListViewItem ItemToFind;

            Microsoft.Office.Interop.Excel.Worksheet objWorksheet;
            int n_TotalSheetCount = Appl.ActiveWorkbook.Worksheets.Count;

            for (int n_Counter = 1; n_Counter <= n_TotalSheetCount; n_Counter++)
            {
                objWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)Appl.ActiveWorkbook.Worksheets[n_Counter];
                string CurrentSheetName = ((Microsoft.Office.Interop.Excel._Worksheet)objWorksheet).Name;
                // The "xml" worksheet holds the saved data and is never offered as a choice.
                if (CurrentSheetName != "xml")
                {
                    // m_FindExactItem compares whole names, case-sensitively.
                    ItemToFind = m_FindExactItem(OutSheetList, CurrentSheetName);
                    ListViewItem ItemToFindNew = m_FindExactItem(SheetList, CurrentSheetName);
                    // A name already in either list keeps its place, so a held-back sheet is not
                    // also listed for output.
                    if ((ItemToFind == null) && (ItemToFindNew == null))
                    {
                        OutSheetList.Items.Add(CurrentSheetName);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first item whose text equals the given name exactly, or null.
        /// </summary>
        private static ListViewItem m_FindExactItem(ListView LVObj, string Text)
        {
            // Linear scan in list order. When a name appears twice, only its first item is
            // returned.
            foreach (ListViewItem Item in LVObj.Items)
            {
                if (Item.Text == Text)
                {
                    return Item;
                }
            }
            return null;
        }

        /// <summary>
        /// This method will help to identify whether any sheet is deleted after save from the current workbook.
        /// </summary>
        private void m_DeletedSheetChecker()
        {
            // Removes list entries whose sheet no longer exists in the active workbook, checking
            // both lists.
            int n_OutSheetCount = OutSheetList.Items.Count;
            int n_SheetCount = SheetList.Items.Count;
            int n_TotalSheetItems = n_OutSheetCount + n_SheetCount;

            Excel.Application Appl = (Excel.Application)ExcelApp;

            Microsoft.Office.Interop.Excel.Worksheet objWorksheet;
            // This count includes the "xml" sheet, which never appears in the lists.
            int n_ActiveWorkBookSheetCount = Appl.ActiveWorkbook.Worksheets.Count;

            // The check runs only when the lists hold at least as many names as the workbook has
            // sheets. For example, with lists A, B and C and workbook sheets A, B and xml, 3 >= 3,
            // so the check runs and C is removed.
            if (n_TotalSheetItems >= n_ActiveWorkBookSheetCount)
            {
                DataRow dr;
                DataTable CheckTable = new DataTable();
                // Rows are written and read through "vis". DataTable column lookup falls back to a
                // case-insensitive match, so that finds this "Vis" column.
                DataColumn dcOutSheet = new DataColumn("Vis");
                DataColumn dcIsAvailable = new DataColumn("Available");

                CheckTable.Columns.Add(dcOutSheet);
                CheckTable.Columns.Add(dcIsAvailable);

                // Each name from both lists gets one row marked "false". The table then holds
                // exactly n_TotalSheetItems rows, which the loop below relies on.
                for (int n_Counter = OutSheetList.Items.Count; n_Counter > 0; n_Counter--)
                {
                    dr = CheckTable.NewRow();
                    dr["vis"] = OutSheetList.Items[n_Counter - 1].Text;
                    dr["Available"] = "false";
                    CheckTable.Rows.Add(dr);
                }

                for (int n_Counter = SheetList.Items.Count; n_Counter > 0; n_Counter--)
                {
                    dr = CheckTable.NewRow();
                    dr["vis"] = SheetList.Items[n_Counter - 1].Text;
                    dr["Available"] = "false";
                    CheckTable.Rows.Add(dr);
                }

                for (int n_Counter1 = 1; n_Counter1 <= n_TotalSheetItems; n_Counter1++)
                {
                    string Vis = CheckTable.Rows[n_Counter1 - 1]["vis"].ToString();

                    // Stops at the first sheet whose name matches exactly (case-sensitive) and
                    // marks the row "true". Rows left "false" have no sheet.
                    for (int n_Counter2 = 1; n_Counter2 <= n_ActiveWorkBookSheetCount; n_Counter2++)
                    {
                        objWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)Appl.ActiveWorkbook.Worksheets[n_Counter2];
                        string CurrentSheetName = ((Microsoft.Office.Interop.Excel._Worksheet)objWorksheet).Name;
                        if (Vis == CurrentSheetName)
                        {
                            CheckTable.Rows[n_Counter1 - 1]["Available"] = "true";
                            break;
                        }
                    }
                }

                ListViewItem ItemToFind;
                for (int n_Counter = 1; n_Counter <= CheckTable.Rows.Count; n_Counter++)
                {
                    // A missing name is searched for in both lists, so it is removed wherever it
                    // sits. Only the first matching item in each list is removed.
                    if (CheckTable.Rows[n_Counter - 1]["Available"].ToString() == "false")
                    {
                        string vis = CheckTable.Rows[n_Counter - 1]["vis"].ToString();
                        ItemToFind = m_FindExactItem(OutSheetList, vis);
                        if (ItemToFind != null)
                        {
                            OutSheetList.Items.Remove(ItemToFind);
                        }
                        ItemToFind = m_FindExactItem(SheetList, vis);
                        if (ItemToFind != null)
                        {
                            SheetList.Items.Remove(ItemToFind);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This is the click event of RightButt. This should remove selected item from Sheets Available List(SheetList) and inserted into Sheets to Output List(OutSheetList).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightButt_Click(object sender, EventArgs e)
        {
            // Only the first selected item moves. It is appended to the end of OutSheetList. With
            // no selection, a warning is shown instead.
            n_SelectedItem = SheetList.SelectedIndices.Count;
            if (n_SelectedItem > 0)
			{
                string SelectedToAvail = SheetList.SelectedItems[0].Text;
                SheetList.SelectedItems[0].Remove();
                OutSheetList.Items.Add(SelectedToAvail);
            }
            else
            {
                MessageBox.Show(Utilities.GetString("IDS_SEL_ITEMFROM_LIST"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// This is the click event of LeftButt. This should remove selected item from Sheets to Output List(OutSheetList) and inserted into Sheets Available List(SheetList).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftButt_Click(object sender, EventArgs e)
        {
           // Mirror of RightButt_Click: moves the first selected output name to the end of
           // SheetList.
           n_SelectedItem = OutSheetList.SelectedIndices.Count;
            if (n_SelectedItem > 0)
			{
                string SelectedToAvail = OutSheetList.SelectedItems[0].Text;
                OutSheetList.SelectedItems[0].Remove();
                SheetList.Items.Add(SelectedToAvail);
            }
            else
            {
                MessageBox.Show(Utilities.GetString("IDS_SEL_ITEMFROM_LIST"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// This is the click event of Apply button. Here this will check if user has selected atleast one sheet in Sheet to Output List(OutSheetList).
        /// if so it will call m_BlockedSheetsxml() to save unwanted sheets to xml sheet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Apply_Click(object sender, EventArgs e)
        {
            // At least one sheet must stay in OutSheetList. Otherwise a warning is shown, nothing
            // is saved, and the dialog stays open.
            n_SelectedItem = OutSheetList.Items.Count;
            if (n_SelectedItem > 0)
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                bool IsSucceeded = true;
                // Only the held-back list (SheetList) is persisted. On the next load, output
                // sheets are rebuilt as every other sheet in the workbook.
                m_BlockedSheetsxml();
                Cursor.Current = System.Windows.Forms.Cursors.Default;

                Excel.Application Appl = (Excel.Application)ExcelApp;
                Excel.Worksheet objWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)Appl.ActiveWorkbook.ActiveSheet;
                if (IsSucceeded)
                {
                    Close();
                }
                else
                {
                    DialogResult = System.Windows.Forms.DialogResult.None;
                }

            }
            else
            {
                MessageBox.Show(Utilities.GetString("IDS_SHEETS_CANNOT_EMPTY"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// This method will save the selected sheets by the user in xml sheet in the workbook.
        /// </summary>
        private void m_OutPutSheetsxml()
        {
            Hashtable objHT = new Hashtable();
            Excel.Application Appl = (Excel.Application)ExcelApp;
            DataTable Out_sheets_table = new DataTable("RMSSheets");

            int j, n_A;
            j = OutSheetList.Items.Count;

            DataColumn dcOutSheet;
            DataRow drOutSheet;
            for (n_A = j; n_A > 0; n_A--)
            {
                objHT[n_A] = OutSheetList.Items[n_A - 1].Text;
                dcOutSheet = new DataColumn(objHT[n_A].ToString(), typeof(System.String));
                Out_sheets_table.Columns.Add(dcOutSheet);
                drOutSheet = Out_sheets_table.NewRow();
                drOutSheet[objHT[n_A].ToString()] = objHT[n_A].ToString();
                Out_sheets_table.Rows.Add(drOutSheet);
            }

            for (int n_B = j + 1; n_B < 10; n_B++)
            {
                objHT[n_B] = null;
            }

            DataSet ds = new DataSet("SheetsToOutput");
            ds.Tables.Add(Out_sheets_table);

            Microsoft.Office.Interop.Excel.Worksheet CommentSheet = (Microsoft.Office.Interop.Excel.Worksheet)Appl.ActiveWorkbook.Worksheets["xml"];

            string st = ds.GetXml();

            ((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Unprotect("kom7");
            ((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Cells[1, 6] = "OutputSheets";

            if (((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Cells[1, 6]).Comment != null)
            {
                ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Cells[1, 6]).Comment.Delete();
            }

            ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Cells[1, 6]).AddComment(st);
            ((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Protect("kom7", false, true, true, true, false, false, false, false, false, false, false, false, false, false, false);
        }

        /// <summary>
        /// This method will save the unwanted sheets by the user in xml sheet in the workbook.
        /// </summary>
        private void m_BlockedSheetsxml()
        {
            // Builds a DataTable with one column per held-back name and one row per name. Each row
            // fills only its own column, so GetXml writes one RMSSheets element per name, holding
            // a single child whose text is that name. m_OutPut_And_BlockedSheetxmlReader parses
            // this shape.
            Hashtable objHT = new Hashtable();
            Excel.Application Appl = (Excel.Application)ExcelApp;
            DataTable Out_sheets_table = new DataTable("RMSSheets");

            int j, n_A;
            j = SheetList.Items.Count;

            DataColumn dcOutSheet;
            DataRow drOutSheet;
            for (n_A = j; n_A > 0; n_A--)
            {
                objHT[n_A] = SheetList.Items[n_A - 1].Text;
                dcOutSheet = new DataColumn(objHT[n_A].ToString(), typeof(System.String));
                Out_sheets_table.Columns.Add(dcOutSheet);
                drOutSheet = Out_sheets_table.NewRow();
                drOutSheet[objHT[n_A].ToString()] = objHT[n_A].ToString();
                Out_sheets_table.Rows.Add(drOutSheet);
            }

            // The hashtable only stages names while the table is built.
            objHT.Clear();

            DataSet ds = new DataSet("SheetsToOutput");
            ds.Tables.Add(Out_sheets_table);

            Microsoft.Office.Interop.Excel.Worksheet CommentSheet = (Microsoft.Office.Interop.Excel.Worksheet)Appl.ActiveWorkbook.Worksheets["xml"];

            // For an empty SheetList, the table has no columns or rows and the XML is just the
            // SheetsToOutput root. The reader then finds no names.
            string st = ds.GetXml();
            // Excel calls between SetUSCulture and ResetTheCurrentCulture run under the US
            // culture.
            Utilities.SetUSCulture();
            ((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Unprotect("kom7");
            ((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Cells[Defines.XML_SHEET_TO_OUTPUT_ROW, Defines.XML_SHEET_TO_OUTPUT_COL] = "OutputSheets";

            // Writing "OutputSheets" into the cell matters because the reader ignores the comment
            // when the cell text is empty. Any existing comment is deleted first, because Excel's
            // AddComment fails on a cell that already has one.
            if (((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Cells[Defines.XML_SHEET_TO_OUTPUT_ROW, Defines.XML_SHEET_TO_OUTPUT_COL]).Comment != null)
            {
                ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Cells[Defines.XML_SHEET_TO_OUTPUT_ROW, Defines.XML_SHEET_TO_OUTPUT_COL]).Comment.Delete();
            }

            ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Cells[Defines.XML_SHEET_TO_OUTPUT_ROW, Defines.XML_SHEET_TO_OUTPUT_COL]).AddComment(st);
            ((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Protect("kom7", false, true, true, true, false, false, false, false, false, false, false, false, false, false, false);
            // Restores the culture changed at the start of the Excel work.
            Utilities.ResetTheCurrentCulture();
        }

        /// <summary>
        /// This method will load Sheets to Output list(OutSheetList) with all the sheets available in the current workbook except "xml" sheet.
        /// </summary>
        private void DefaultSheetLoader()
        {
            // Fills OutSheetList with every worksheet name except "xml", in workbook order. The
            // hashtable only holds each name before it is added.
            Hashtable objHT = new Hashtable();
            Excel.Application Appl = (Excel.Application)ExcelApp;
            DataTable Out_sheets_table = new DataTable("RMSSheets");
            Excel.Workbook WorkBookName = Appl.ActiveWorkbook;

            int TotalsheetCnt = WorkBookName.Worksheets.Count;
            for (int SheetCnt = 1; SheetCnt <= TotalsheetCnt; SheetCnt++)
            {
                Microsoft.Office.Interop.Excel.Worksheet MyWorkSheet;

                MyWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)WorkBookName.Worksheets[SheetCnt];
                if (((Microsoft.Office.Interop.Excel._Worksheet)MyWorkSheet).Name != "xml")
                {
                    objHT[SheetCnt] = ((Microsoft.Office.Interop.Excel._Worksheet)MyWorkSheet).Name;
                    OutSheetList.Items.Add(objHT[SheetCnt].ToString());
                }
            }
        }

        /// <summary>
        /// This method will read the xml data from xml sheet and add to the passed list view object(Sheet Available List/Sheets to Output List).
        /// </summary>
        /// <param name="LVObj"></param>
        /// <param name="Pos"></param>
        private void m_OutPut_And_BlockedSheetxmlReader(ListView LVObj, int Pos)
        {
            // Stays empty unless the cell at row 1, column Pos has both text and a comment. An
            // empty string skips parsing, leaving LVObj unchanged.
            string xmlData = string.Empty;

            Excel.Application Appl = (Excel.Application)ExcelApp;

            Microsoft.Office.Interop.Excel.Worksheet CommentSheet = (Microsoft.Office.Interop.Excel.Worksheet)Appl.ActiveWorkbook.Worksheets["xml"];

            Utilities.SetUSCulture();
            if (!string.IsNullOrEmpty(((Excel.Range)CommentSheet.Cells[1, Pos]).Text.ToString()) &&
                ((Excel.Range)CommentSheet.Cells[1, Pos]).Comment != null)
            {
                // Reads the comment's full text, which is the XML written by m_BlockedSheetsxml.
                xmlData = ((Microsoft.Office.Interop.Excel.Range)((Microsoft.Office.Interop.Excel._Worksheet)CommentSheet).Cells[1, Pos]).Comment.Text("", 1, false);
            }
            Utilities.ResetTheCurrentCulture();

            XmlDataDocument objXMLDataDoc = new XmlDataDocument();
            // No resolver is set, so no external resources are fetched while loading the comment
            // text.
            objXMLDataDoc.XmlResolver = null;
            if (xmlData != "")
            {
                objXMLDataDoc.LoadXml(xmlData);
                XmlElement root = objXMLDataDoc.DocumentElement;
                XmlNode objParentNode = root.ParentNode;

                XmlNode objNode = root.FirstChild;
                string Name = "";
                string Value = "";
                XmlNode objChildNode = null;

                // Only direct children named RMSSheets count, one per saved row. Each child's
                // InnerText is the sheet name. Element names are not used, so names that GetXml
                // encoded as element tags (for example, ones with spaces) are still read back as
                // typed.
                for (; objNode != null; objNode = objNode.NextSibling)
                {
                    string sNodeType = objNode.Name;
                    if (sNodeType == "RMSSheets")
                    {
                        objChildNode = objNode.FirstChild;
                        for (; objChildNode != null; objChildNode = objChildNode.NextSibling)
                        {
                            Name = objChildNode.Name;
                            if (Name != null)
                            {
                                Value = objChildNode.InnerText.Trim();
                                // Names are added in saved order with surrounding whitespace
                                // trimmed. Nothing checks for duplicates here. The checks after
                                // loading match against these trimmed names.
                                LVObj.Items.Add(Value);
                            }
                        }
                        Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// RMS help. Shows the help topic for this form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RMSHelp_Click(object sender, EventArgs e)
        {
            // Opens this form's help topic, using the currently active form as owner.
            Utilities.ShowFormHelp(Form.ActiveForm, Defines.HELP_OUTPUTTOSHEET);

        }

        #endregion
    }
}
