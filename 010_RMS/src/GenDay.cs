/*
 * Lists object records from the HDM data in a read-only grid and lets the user narrow them with a
 * one-row filter grid. On load, `m_PopulateGridWithoutFilter` fills `ds` from DBAccess and copies
 * each table row into `GenDay_Grid`. "Filter by form" builds `DayFilter` from that same `ds`.
 * Apply turns its cells into a DataView RowFilter and refills the grid from the matches, while
 * Exclude reloads everything from the database. Row enter, mouse down and double click copy the
 * chosen row's cells into the caller's `grid_data` array. Mouse down also starts a drag of the
 * object name and reacts when the active Excel cell then holds that name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace RMS
{
    public class GenDay : UserControl
    {
        /// <summary>
        /// Cast to an Excel Application in `GenDay_Grid_CellMouseDown`, so the owner must set it
        /// before the user presses a filled row.
        /// </summary>
        public object ExcelApp;
        /// <summary>
        /// Compared with the `IDS_TXT_ACTIONPANE` string on double click to decide whether
        /// `ObjActionPane` is called.
        /// </summary>
        private string strCalledSrc = "";
        /// <summary>
        /// Used without a null check on double click (when `strCalledSrc` matches) and on mouse
        /// down (when the active cell matches the dragged name), so the owner must assign it first.
        /// </summary>
        public ActionsPane1 ObjActionPane;
        /// <summary>
        /// The caller's array, shared by reference and written in place by the row handlers.
        /// RowEnter and mouse down write indices 0 to 6, so it needs at least seven elements; index
        /// 6 gets the English type word from the hidden column.
        /// </summary>
        private string[] grid_data;
        // DataSet to retieve data from DB
        System.Data.DataSet ds = new System.Data.DataSet();
        //Found match
        System.Data.DataView match_record;
        public string strDataSource = "GenHDM data";
        public string strDataSrcType = "Day";
        // This is to decide to have table index column & combo box to the form or not
        public bool bTableIndex;

        /// <summary>
        /// `lblIndex`, `TableIndexCombo` and `ReductionCombo` are not created by
        /// `InitializeComponent`. The owner must assign them before setting `bTableIndex` true,
        /// because mouse down uses them only then.
        /// </summary>
        public System.Windows.Forms.Label lblIndex;
        public System.Windows.Forms.ComboBox TableIndexCombo;
        public System.Windows.Forms.ComboBox ReductionCombo;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Result grid with seven columns in fixed order: object, description, area, type,
        /// reduction, unit and a hidden English type word. The handlers and fill loops address
        /// cells by these indices.
        /// </summary>
        public System.Windows.Forms.DataGridView GenDay_Grid;
        private System.Windows.Forms.Button ExcludeFilter;
        private System.Windows.Forms.Button ApplyFilter;
        private System.Windows.Forms.Button FilterByForm;
        public DevComponents.DotNetBar.PanelEx panelEx1;
        public System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Single-row entry grid whose cells 0 to 4 hold the object, description, area, type and
        /// reduction criteria read by `m_SetFilter`.
        /// </summary>
        public System.Windows.Forms.DataGridView DayFilter;

        public GenDay(string strColSrc, string[] grid_data1)
        {
            InitializeComponent();
            // Arrays are reference types, so later writes to `grid_data` are visible to whoever
            // passed `grid_data1`.
            strCalledSrc = strColSrc;
            grid_data = grid_data1;
        }

        private void GenDay_Load(object sender, EventArgs e)
        {
            m_PopulateGridWithoutFilter();
            DayFilter.Visible = false;
            // The fill step gives the grid at least 20 rows, so index 1 exists here after a
            // successful load.
            GenDay_Grid.Rows[1].Selected = false;
            // Apply and Exclude stay disabled until "Filter by form" builds the filter grid.
            ApplyFilter.Enabled = false;
            ExcludeFilter.Enabled = false;
        }

        /// <summary>
        /// Fetches a fresh DataSet, adds the columns on the first call only, sizes the grid and
        /// writes one grid row per table row. Any exception is shown in a dialog, and rows already
        /// written stay as they are.
        /// </summary>
        private void m_PopulateGridWithoutFilter()
        {
            int nRecordCount = 0;
            try
            {
                // getting records from DB
                ds.Clear();
                // Replaces `ds`; `m_MakeFilterGrid` and `m_SetFilter` later read this newly loaded
                // table, so the filter choices follow the last reload.
                ds = DBAccess.m_GetHDM_Data();

                // Display records...
                nRecordCount = ds.Tables[0].Rows.Count;

                // Columns are created only once, so reloads via Exclude reuse them; their order
                // defines the cell indices used everywhere else.
                if (GenDay_Grid.ColumnCount < 1)
                {
                    DataGridViewTextBoxColumn Object = new DataGridViewTextBoxColumn();
                    Object.Name = Utilities.GetString("IDS_TXT_OBJECT");
                    DataGridViewTextBoxColumn DESCRIPTION = new DataGridViewTextBoxColumn();
                    DESCRIPTION.Name = Utilities.GetString("IDS_TXT_DESCRIPTION");
                    DataGridViewTextBoxColumn AREA = new DataGridViewTextBoxColumn();
                    AREA.Name = Utilities.GetString("IDS_TXT_AREA");
                    DataGridViewTextBoxColumn TYPE = new DataGridViewTextBoxColumn();
                    TYPE.Name = Utilities.GetString("IDS_TXT_TYPE");
                    DataGridViewTextBoxColumn REDUCTION = new DataGridViewTextBoxColumn();
                    REDUCTION.Name = Utilities.GetString("IDS_TXT_REDUCTION");
                    DataGridViewTextBoxColumn UNIT = new DataGridViewTextBoxColumn();
                    UNIT.Name = Utilities.GetString("IDS_TXT_UNIT");
                    DataGridViewTextBoxColumn TYPEINT = new DataGridViewTextBoxColumn();
                    // Hidden column that receives the English type word; mouse down compares it
                    // with "Table" through `grid_data[6]`.
                    TYPEINT.Name = "Test";
                    TYPEINT.Visible = false;

                    GenDay_Grid.Columns.Add(Object);
                    GenDay_Grid.Columns.Add(DESCRIPTION);
                    GenDay_Grid.Columns.Add(AREA);
                    GenDay_Grid.Columns.Add(TYPE);
                    GenDay_Grid.Columns.Add(REDUCTION);
                    GenDay_Grid.Columns.Add(UNIT);
                    GenDay_Grid.Columns.Add(TYPEINT);
                }

                // The grid always shows at least 20 rows. With 5 records, RowCount becomes 20 and
                // rows 5 to 19 keep null cells, which the row handlers skip. With 35 records,
                // RowCount becomes 35.
                if (ds.Tables[0].Rows.Count <= 20)
                {
                    GenDay_Grid.RowCount = 20;
                }
                else if (ds.Tables[0].Rows.Count > 20)
                {
                    GenDay_Grid.RowCount = ds.Tables[0].Rows.Count;
                }
                else
                {
                    // do nothing
                }
                // Initialize record counter
                int nRecordIndex = 0;
                string szType;

                // i and nRecordIndex advance together, so grid row i always shows table row i.
                for (int i = 0; i < nRecordCount; i++)
                {
                    GenDay_Grid.Rows[i].Cells[0].Value = ds.Tables[0].Rows[nRecordIndex]["ENAME"].ToString();
                    GenDay_Grid.Rows[i].Cells[1].Value = ds.Tables[0].Rows[nRecordIndex]["DESCRIPTION"].ToString();
                    GenDay_Grid.Rows[i].Cells[2].Value = ds.Tables[0].Rows[nRecordIndex]["AREA"].ToString();
                    szType = ds.Tables[0].Rows[nRecordIndex]["ETYPE"].ToString();
                    // Known ETYPE codes set a localized label in cell 3 and an English word in
                    // cell 6. Any other code leaves both cells as they were.
                    switch (szType)
                    {
                        case "256":
                            GenDay_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_DIGITAL");
                            GenDay_Grid.Rows[i].Cells[6].Value = "Digital";
                            break;
                        case "512":
                            GenDay_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_ANALOGUE");
                            GenDay_Grid.Rows[i].Cells[6].Value = "Analogue";
                            break;
                        case "1024":
                            GenDay_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_COUNTER");
                            GenDay_Grid.Rows[i].Cells[6].Value = "Counter";
                            break;
                        case "2048":
                            GenDay_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_TABLE");
                            GenDay_Grid.Rows[i].Cells[6].Value = "Table";
                            break;
                        default:
                            // do nothing
                            break;
                    }

                    // Lists every reduction whose DRM column is non-empty, comma-joined in the
                    // fixed order AVG, MIN, MAX, SUM, ACT, CHG, DIF. For example, with only AVG
                    // and MAX set, this gives "<avg text>,<max text>". A DBNull converts to "", so
                    // a null column counts as absent.
                    string szRedn = "";
                    if (ds.Tables[0].Rows[nRecordIndex]["DRM_AVG"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_AVG");
                    }

                    if (ds.Tables[0].Rows[nRecordIndex]["DRM_MIN"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_MIN");
                    }

                    if (ds.Tables[0].Rows[nRecordIndex]["DRM_MAX"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_MAX");
                    }

                    if (ds.Tables[0].Rows[nRecordIndex]["DRM_SUM"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_SUM");
                    }

                    if (ds.Tables[0].Rows[nRecordIndex]["DRM_ACT"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_ACT");
                    }

                    if (ds.Tables[0].Rows[nRecordIndex]["DRM_CHG"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_CHG");
                    }

                    if (ds.Tables[0].Rows[nRecordIndex]["DRM_DIF"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_DIF");
                    }

                    GenDay_Grid.Rows[i].Cells[4].Value = szRedn;

                    string unitStr = "";
                    // The unit text is looked up only when a unit id is present; otherwise cell 5
                    // gets an empty string.
                    string unitRes = ds.Tables[0].Rows[nRecordIndex]["Unit"].ToString();
                    if (unitRes != "")
                    {
                        unitStr = DBAccess.m_GetUnitTxt(unitRes);
                    }
                    GenDay_Grid.Rows[i].Cells[5].Value = unitStr;

                    nRecordIndex++;
                }
            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails ObjExceptionDetail = new ErrorExceptionDetails(Ex);
                ObjExceptionDetail.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the filter columns only when `DayFilter` has none. `FilterByForm_Click` clears
        /// the columns first, so every click rebuilds the choices from the current `ds`.
        /// </summary>
        private void m_MakeFilterGrid()
        {
            if (DayFilter.ColumnCount < 1)
            {
                GenDay_Grid.Visible = false;
                DayFilter.Visible = true;

                DataGridViewTextBoxColumn Object = new DataGridViewTextBoxColumn();
                Object.Name = Utilities.GetString("IDS_TXT_OBJECT");
                DataGridViewTextBoxColumn DESCRIPTION = new DataGridViewTextBoxColumn();
                DESCRIPTION.Name = Utilities.GetString("IDS_TXT_DESCRIPTION");
                DataGridViewComboBoxColumn AREA = new DataGridViewComboBoxColumn();
                AREA.Name = Utilities.GetString("IDS_TXT_AREA");
                // Area choices are the distinct AREA values of the loaded table, in first-seen
                // order.
                foreach (System.Data.DataRow drAREA in ds.Tables[0].Rows)
                {
                    if (!AREA.Items.Contains(drAREA["AREA"].ToString()))
                    {
                        AREA.Items.Add(drAREA["AREA"].ToString());
                    }
                }
                AREA.DisplayStyleForCurrentCellOnly = true;
                AREA.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                DataGridViewComboBoxColumn TYPE = new DataGridViewComboBoxColumn();
                TYPE.Name = Utilities.GetString("IDS_TXT_TYPE");

                // Collects the distinct raw ETYPE codes first. The blocks below then swap each
                // known code for its English word at the same position so that `m_FindObjType` can
                // map it back. For example, ["512","999","256"] becomes
                // ["Analogue","999","Digital"], and the unknown "999" stays raw.
                foreach (System.Data.DataRow drTYPE in ds.Tables[0].Rows)
                {
                    if (!TYPE.Items.Contains(drTYPE["ETYPE"].ToString()))
                    {
                        TYPE.Items.Add(drTYPE["ETYPE"].ToString());
                    }
                }

                if (TYPE.Items.Contains("256"))
                {
                    int itemIndex = TYPE.Items.IndexOf("256");
                    TYPE.Items.Remove("256");
                    TYPE.Items.Insert(itemIndex, "Digital");
                }
                if (TYPE.Items.Contains("512"))
                {
                    int itemIndex = TYPE.Items.IndexOf("512");
                    TYPE.Items.Remove("512");
                    TYPE.Items.Insert(itemIndex, "Analogue");
                }
                if (TYPE.Items.Contains("1024"))
                {
                    int itemIndex = TYPE.Items.IndexOf("1024");
                    TYPE.Items.Remove("1024");
                    TYPE.Items.Insert(itemIndex, "Counter");
                }
                if (TYPE.Items.Contains("2048"))
                {
                    int itemIndex = TYPE.Items.IndexOf("2048");
                    TYPE.Items.Remove("2048");
                    TYPE.Items.Insert(itemIndex, "Table");
                }
                TYPE.DisplayStyleForCurrentCellOnly = true;
                TYPE.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                // Reduction choices are the localized texts; `m_FindReduction` turns the chosen
                // text back into a DRM column name.
                DataGridViewComboBoxColumn REDUCTION = new DataGridViewComboBoxColumn();
                REDUCTION.Name = Utilities.GetString("IDS_TXT_REDUCTION");
                REDUCTION.Items.Add(Utilities.GetString("DR_AVG"));
                REDUCTION.Items.Add(Utilities.GetString("DR_MIN"));
                REDUCTION.Items.Add(Utilities.GetString("DR_MAX"));
                REDUCTION.Items.Add(Utilities.GetString("DR_SUM"));
                REDUCTION.Items.Add(Utilities.GetString("DR_ACT"));
                REDUCTION.Items.Add(Utilities.GetString("DR_CHG"));
                REDUCTION.Items.Add(Utilities.GetString("DR_DIF"));
                REDUCTION.DisplayStyleForCurrentCellOnly = true;
                REDUCTION.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                // No unit or hidden type column is added, so only filter cells 0 to 4 exist.
                DayFilter.Columns.AddRange(new DataGridViewColumn[1] { Object });
                DayFilter.Columns.AddRange(new DataGridViewColumn[1] { DESCRIPTION });
                DayFilter.Columns.AddRange(new DataGridViewColumn[1] { AREA });
                DayFilter.Columns.AddRange(new DataGridViewColumn[1] { TYPE });
                DayFilter.Columns.AddRange(new DataGridViewColumn[1] { REDUCTION });

                // One row is enough, since `m_SetFilter` reads only row 0.
                DayFilter.RowCount = 1;
            }
        }

        /// <summary>
        /// Builds a read-only DataView over `ds.Tables[0]` and AND-joins one clause per non-null
        /// filter cell. The clauses are added in the order name, area, description, type,
        /// reduction. An empty result string leaves the view unfiltered.
        /// </summary>
        private void m_SetFilter()
        {
            bool bCondition = false;
            string strTempFilter = "";

            match_record = new System.Data.DataView();

            match_record.Table = ds.Tables[0];
            match_record.AllowDelete = false;
            match_record.AllowEdit = false;
            match_record.AllowNew = false;
            match_record.RowFilter = "";

            if (DayFilter.Rows[0].Cells[0].Value != null)
            {
                // Single quotes are doubled so typed text stays one string literal; for example,
                // O'Brien becomes 'O''Brien'. LIKE lets the user type `*` or `%` wildcards;
                // without them, the match is exact.
                strTempFilter = strTempFilter + " ENAME LIKE '" + DayFilter.Rows[0].Cells[0].Value.ToString().Replace("'", "''") + "'";
                bCondition = true;
            }
            if (DayFilter.Rows[0].Cells[2].Value != null)
            {
                if (bCondition)
                {
                    strTempFilter += " AND ";
                }
                strTempFilter = strTempFilter + " AREA LIKE '" + DayFilter.Rows[0].Cells[2].Value.ToString().Replace("'", "''") + "'";
                bCondition = true;
            }
            if (DayFilter.Rows[0].Cells[1].Value != null)
            {
                if (bCondition)
                {
                    strTempFilter += " AND ";
                }
                // Rows whose description is empty also pass, so a description criterion never
                // drops rows that have no description.
                strTempFilter = strTempFilter + "(DESCRIPTION LIKE '" + DayFilter.Rows[0].Cells[1].Value.ToString().Replace("'", "''") + "' OR DESCRIPTION = '')";
                bCondition = true;
            }
            if (DayFilter.Rows[0].Cells[3].Value != null)
            {
                string strCondition = m_FindObjType(DayFilter.Rows[0].Cells[3].Value.ToString());
                if (bCondition)
                {
                    strTempFilter += " AND ";
                }
                // The type value goes in unquoted, as a number compared with ETYPE. Unknown raw
                // codes pass through `m_FindObjType` unchanged.
                strTempFilter = strTempFilter + "(ETYPE = " + strCondition + " )";
                bCondition = true;
            }
            // Keeps rows whose chosen DRM column holds a value of 0 or more. Rows where that
            // column is empty do not satisfy the comparison.
            if (DayFilter.Rows[0].Cells[4].Value != null)
            {
                string strRed = m_FindReduction(DayFilter.Rows[0].Cells[4].Value.ToString());
                if (bCondition)
                {
                    strTempFilter += " AND ";
                }
                strTempFilter = strTempFilter + "(" + strRed + " >= 0  )";
            }
            // If the expression is rejected (for example, an unknown column name), the error is
            // shown and RowFilter stays "" from above, so the view keeps every row.
            try
            {
                match_record.RowFilter = strTempFilter;
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails log = new ErrorExceptionDetails(ex);
                log.ShowDialog();
            }
        }

        /// <summary>
        /// Maps an English or shown reduction name to its DB column. Any other text is returned
        /// unchanged.
        /// </summary>
        private string m_FindReduction(string strReduction)
        {
            switch (strReduction)
            {
                case "Average":
                    strReduction = "DRM_AVG";
                    break;
                case "Minimum":
                    strReduction = "DRM_MIN";
                    break;
                case "Maximum":
                    strReduction = "DRM_MAX";
                    break;
                case "Sum":
                    strReduction = "DRM_SUM";
                    break;
                case "Actual":
                    strReduction = "DRM_ACT";
                    break;
                case "Changes":
                    strReduction = "DRM_CHG";
                    break;
                case "Difference":
                    strReduction = "DRM_DIF";
                    break;
                // Any text other than the seven English names, such as a localized reduction
                // label, is resolved through `Utilities.GetReductionColumn`, and that result is
                // returned.
                default:
                    strReduction = Utilities.GetReductionColumn(strReduction);
                    break;
            }
            return strReduction;
        }

        /// <summary>
        /// Reverses the item renaming in `m_MakeFilterGrid`, turning "Digital" into "256" and so
        /// on. Any other text, such as a raw code like "999", is returned unchanged.
        /// </summary>
        private string m_FindObjType(string strType)
        {
            switch (strType)
            {
                case "Digital":
                    strType = "256";
                    break;
                case "Analogue":
                    strType = "512";
                    break;
                case "Counter":
                    strType = "1024";
                    break;
                case "Table":
                    strType = "2048";
                    break;
                default:
                    break;
            }
            return strType;
        }

        /// <summary>
        /// Requires `m_SetFilter` to have set `match_record` first. With matches, it rebuilds the
        /// grid using the same cell rules as the unfiltered fill. With none, it returns the user to
        /// the filter grid and leaves the result grid's old rows untouched.
        /// </summary>
        private void m_Populate_Grid_After_Filter()
        {
            // If match is found
            if (match_record.Count > 0)
            {
                System.Data.DataTable dtMatch = new System.Data.DataTable();

                dtMatch = match_record.ToTable();

                // Clearing first ensures that rows from an earlier, larger load do not linger
                // beyond the matches.
                GenDay_Grid.Rows.Clear();

                if (dtMatch.Rows.Count <= 20)
                {
                    GenDay_Grid.RowCount = 20;
                }
                else if (dtMatch.Rows.Count > 20)
                {
                    GenDay_Grid.RowCount = dtMatch.Rows.Count;
                }
                else
                {
                    // do nothing
                }

                int irow = 0;
                for (int i = 0; i < dtMatch.Rows.Count; i++)
                {
                    GenDay_Grid.Rows[i].Cells[0].Value = dtMatch.Rows[irow]["ENAME"].ToString();
                    GenDay_Grid.Rows[i].Cells[1].Value = dtMatch.Rows[irow]["DESCRIPTION"].ToString();
                    GenDay_Grid.Rows[i].Cells[2].Value = dtMatch.Rows[irow]["AREA"].ToString();
                    string szType = dtMatch.Rows[irow]["ETYPE"].ToString();
                    switch (szType)
                    {
                        case "256":
                            GenDay_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_DIGITAL");
                            GenDay_Grid.Rows[i].Cells[6].Value = "Digital";
                            break;
                        case "512":
                            GenDay_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_ANALOGUE");
                            GenDay_Grid.Rows[i].Cells[6].Value = "Analogue";
                            break;
                        case "1024":
                            GenDay_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_COUNTER");
                            GenDay_Grid.Rows[i].Cells[6].Value = "Counter";
                            break;
                        case "2048":
                            GenDay_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_TABLE");
                            GenDay_Grid.Rows[i].Cells[6].Value = "Table";
                            break;
                        default:
                            // do nothing
                            break;
                    }

                    string szRedn = "";
                    if (dtMatch.Rows[irow]["DRM_AVG"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_AVG");
                    }

                    if (dtMatch.Rows[irow]["DRM_MIN"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_MIN");
                    }

                    if (dtMatch.Rows[irow]["DRM_MAX"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_MAX");
                    }

                    if (dtMatch.Rows[irow]["DRM_SUM"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_SUM");
                    }

                    if (dtMatch.Rows[irow]["DRM_ACT"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_ACT");
                    }

                    if (dtMatch.Rows[irow]["DRM_CHG"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_CHG");
                    }

                    if (dtMatch.Rows[irow]["DRM_DIF"].ToString() != "")
                    {
                        if (szRedn != "")
                            szRedn += ",";
                        szRedn += Utilities.GetString("DR_DIF");
                    }

                    GenDay_Grid.Rows[i].Cells[4].Value = szRedn;

                    string unitStr = "";
                    string unitRes = dtMatch.Rows[irow]["Unit"].ToString();
                    if (unitRes != "")
                    {
                        unitStr = DBAccess.m_GetUnitTxt(unitRes);
                    }
                    GenDay_Grid.Rows[i].Cells[5].Value = unitStr;

                    irow++;
                }
            }
            // This reverses `ApplyFilter_Click`'s switch back to the result grid so the user can
            // correct the criteria.
            if (match_record.Count == 0)
            {
                GenDay_Grid.Visible = false;
                DayFilter.Visible = true;
                DayFilter.Focus();
                DayFilter.BeginEdit(true);
                MessageBox.Show(Utilities.GetString("IDS_NO_MATCH_FOUND"));
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies only the first six cells, leaving `grid_data[6]` as last set. The actions pane is
        /// notified only when this control was created from the actions pane. Blank padding rows
        /// are ignored.
        /// </summary>
        private void GenDay_Grid_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && GenDay_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                int i = e.RowIndex;
                for (int j = 0; j < 6; j++)
                {
                    if (GenDay_Grid.Rows[i].Cells[j].Value != null)
                    {
                        grid_data[j] = GenDay_Grid.Rows[i].Cells[j].Value.ToString();
                    }
                }
                if (strCalledSrc == Utilities.GetString("IDS_TXT_ACTIONPANE"))
                {
                    ObjActionPane.m_IGSS_Object_xml_marker();
                }
            }
        }

        private void GenDay_Grid_RowEnter_1(object sender, DataGridViewCellEventArgs e)
        {
            // These shared `ActionsPane1` values are set on every row entry, even for blank
            // padding rows.
            ActionsPane1.strUserDataSrc = "GenHDM data";
            ActionsPane1.strGenType = "Day";
            if (e.RowIndex != -1 && GenDay_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                int i = e.RowIndex;
                // Copies all seven cells, including the hidden type word. A null cell leaves the
                // earlier value in that slot of `grid_data`.
                for (int j = 0; j < 7; j++)
                {
                    if (GenDay_Grid.Rows[i].Cells[j].Value != null)
                    {
                        grid_data[j] = GenDay_Grid.Rows[i].Cells[j].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Selects the pressed row, copies its cells into `grid_data` and updates the optional
        /// index and reduction controls. It then starts a drag of the object name and checks the
        /// active Excel cell afterwards.
        /// </summary>
        private void GenDay_Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && GenDay_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                GenDay_Grid.Rows[e.RowIndex].Selected = true;

                Excel.Application appObj = (Excel.Application)ExcelApp;
                Excel.Worksheet activeWorksheet = new Excel.Worksheet();
                activeWorksheet = (Excel.Worksheet)appObj.ActiveSheet;

                int i = e.RowIndex;
                for (int j = 0; j < 7; j++)
                {
                    if (GenDay_Grid.Rows[i].Cells[j].Value != null)
                    {
                        grid_data[j] = GenDay_Grid.Rows[i].Cells[j].Value.ToString();
                    }
                }
                if (bTableIndex)
                {
                    // The table-index controls are shown only for objects whose hidden type word
                    // is "Table".
                    if (grid_data[6].CompareTo("Table") == 0)
                    {
                        TableIndexCombo.Visible = true;
                        lblIndex.Visible = true;
                    }
                    else
                    {
                        TableIndexCombo.Visible = false;
                        lblIndex.Visible = false;
                    }
                    // Fills the reduction choices for this row's area (`grid_data[2]`) and object
                    // name (`grid_data[0]`).
                    Utilities.FillReductionCombo(ref ReductionCombo, grid_data[2], grid_data[0], "GenHDM data");
                    ReductionCombo.Enabled = true;
                }
                // `DoDragDrop` does not return until the drag ends, so the active-cell check below
                // sees the result of the drop. A double click skips the drag.
                if (e.Clicks == 1) GenDay_Grid.DoDragDrop(GenDay_Grid.Rows[e.RowIndex].Cells[0].Value.ToString(), DragDropEffects.Copy);
                // The US culture is applied while Excel is read, and the current culture is
                // restored on both branches.
                Utilities.SetUSCulture();
                // When the active cell's text equals the dragged name, that text is cleared and
                // the actions pane is called.
                if (appObj.ActiveCell.Text.ToString() == GenDay_Grid.Rows[e.RowIndex].Cells[0].Value.ToString())
                {
                    appObj.ActiveCell.Clear();
                    Utilities.ResetTheCurrentCulture();
                    ObjActionPane.m_IGSS_Object_xml_marker();
                }
                else
                {
                    Utilities.ResetTheCurrentCulture();
                }
            }
        }

        /// <summary>
        /// Enables Apply and Exclude, then clears and rebuilds the filter grid so its choices
        /// reflect the current `ds`. Finally it swaps the visible grid to the filter grid and opens
        /// its first cell for editing.
        /// </summary>
        private void FilterByForm_Click(object sender, EventArgs e)
        {
            ApplyFilter.Enabled = true;
            ExcludeFilter.Enabled = true;
            DayFilter.Columns.Clear();
            DayFilter.Rows.Clear();
            m_MakeFilterGrid();

            FilterByForm.Enabled = true;

            GenDay_Grid.Visible = false;
            DayFilter.Visible = true;
            DayFilter.Focus();
            DayFilter.BeginEdit(true);

            // Narrow row header for the single filter row.
            DayFilter.RowHeadersWidth = 24;
        }

        private void ApplyFilter_Click(object sender, EventArgs e)
        {
            GenDay_Grid.Visible = true;
            DayFilter.Visible = false;

            // The filter must be built before the grid is refilled, because
            // `m_Populate_Grid_After_Filter` reads `match_record`.
            m_SetFilter();
            m_Populate_Grid_After_Filter();
            // With matches, the grid has at least 20 rows. With none, it still holds its earlier
            // rows, so index 1 normally exists.
            GenDay_Grid.Rows[1].Selected = false;
        }

        /// <summary>
        /// Drops the filter by querying the database again rather than reusing `ds`, and returns
        /// the buttons to their initial state.
        /// </summary>
        private void ExcludeFilter_Click(object sender, EventArgs e)
        {
            FilterByForm.Enabled = true;
            ApplyFilter.Enabled = false;
            ExcludeFilter.Enabled = false;

            GenDay_Grid.Visible = true;
            DayFilter.Visible = false;

            m_PopulateGridWithoutFilter();
            GenDay_Grid.Rows[1].Selected = false;
        }

        private void FilterByForm_MouseHover(object sender, EventArgs e)
        {
            // Each hover creates a new ToolTip for the button, with its text taken from the string
            // resources.
            ToolTip tip = new ToolTip();
            tip.Active = true;
            tip.ShowAlways = true;
            tip.SetToolTip(FilterByForm, Utilities.GetString("IDS_TXT_FILTERBY_FORM"));
        }

        private void ApplyFilter_MouseHover(object sender, EventArgs e)
        {
            ToolTip tip = new ToolTip();
            tip.Active = true;
            tip.ShowAlways = true;
            tip.SetToolTip(ApplyFilter, Utilities.GetString("IDS_TXT_APPLY_FILTER"));
        }

        private void ExcludeFilter_MouseHover(object sender, EventArgs e)
        {
            ToolTip tip = new ToolTip();
            tip.Active = true;
            tip.ShowAlways = true;
            tip.SetToolTip(ExcludeFilter, Utilities.GetString("IDS_TXT_CANCEL_FILTER"));
        }

        protected override void Dispose(bool disposing)
        {
            // Only a non-null components container is disposed, before the base cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places both grids at the same spot (0,36) inside `panelEx1`, so only one is shown at a
        /// time. The three filter buttons sit in a small panel at the top right. This is also where
        /// the grid, button and Load handlers are attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ExcludeFilter = new System.Windows.Forms.Button();
            this.ApplyFilter = new System.Windows.Forms.Button();
            this.FilterByForm = new System.Windows.Forms.Button();
            this.DayFilter = new System.Windows.Forms.DataGridView();
            this.GenDay_Grid = new System.Windows.Forms.DataGridView();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DayFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GenDay_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.DayFilter);
            this.panelEx1.Controls.Add(this.GenDay_Grid);
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(450, 334);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.panelEx1.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.panelEx1.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.panelEx1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ExcludeFilter);
            this.panel1.Controls.Add(this.ApplyFilter);
            this.panel1.Controls.Add(this.FilterByForm);
            this.panel1.Location = new System.Drawing.Point(304, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(82, 28);
            this.panel1.TabIndex = 1;
            // 
            // ExcludeFilter
            // 
            this.ExcludeFilter.FlatAppearance.BorderSize = 0;
            this.ExcludeFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ExcludeFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ExcludeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExcludeFilter.Image = RMSDefines.filterCancel;
            this.ExcludeFilter.Location = new System.Drawing.Point(57, 2);
            this.ExcludeFilter.Name = "ExcludeFilter";
            this.ExcludeFilter.Size = new System.Drawing.Size(20, 23);
            this.ExcludeFilter.TabIndex = 2;
            this.ExcludeFilter.UseVisualStyleBackColor = true;
            this.ExcludeFilter.Click += new System.EventHandler(this.ExcludeFilter_Click);
            this.ExcludeFilter.MouseHover += new System.EventHandler(this.ExcludeFilter_MouseHover);
            // 
            // ApplyFilter
            // 
            this.ApplyFilter.FlatAppearance.BorderSize = 0;
            this.ApplyFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ApplyFilter.Image = RMSDefines.filter;
            this.ApplyFilter.Location = new System.Drawing.Point(32, 2);
            this.ApplyFilter.Name = "ApplyFilter";
            this.ApplyFilter.Size = new System.Drawing.Size(20, 23);
            this.ApplyFilter.TabIndex = 1;
            this.ApplyFilter.UseVisualStyleBackColor = true;
            this.ApplyFilter.Click += new System.EventHandler(this.ApplyFilter_Click);
            this.ApplyFilter.MouseHover += new System.EventHandler(this.ApplyFilter_MouseHover);
            // 
            // FilterByForm
            // 
            this.FilterByForm.FlatAppearance.BorderSize = 0;
            this.FilterByForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FilterByForm.Image = RMS.Properties.Resources.DateFilter;
            this.FilterByForm.Location = new System.Drawing.Point(4, 2);
            this.FilterByForm.Name = "FilterByForm";
            this.FilterByForm.Size = new System.Drawing.Size(24, 23);
            this.FilterByForm.TabIndex = 0;
            this.FilterByForm.UseVisualStyleBackColor = true;
            this.FilterByForm.Click += new System.EventHandler(this.FilterByForm_Click);
            this.FilterByForm.MouseHover += new System.EventHandler(this.FilterByForm_MouseHover);
            // 
            // DayFilter
            // 
            this.DayFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DayFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DayFilter.Location = new System.Drawing.Point(0, 36);
            this.DayFilter.Name = "DayFilter";
            this.DayFilter.Size = new System.Drawing.Size(384, 61);
            this.DayFilter.TabIndex = 35;
            // 
            // GenDay_Grid
            // 
            this.GenDay_Grid.AllowUserToAddRows = false;
            this.GenDay_Grid.AllowUserToResizeRows = false;
            this.GenDay_Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GenDay_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GenDay_Grid.Location = new System.Drawing.Point(0, 36);
            this.GenDay_Grid.MultiSelect = false;
            this.GenDay_Grid.Name = "GenDay_Grid";
            this.GenDay_Grid.ReadOnly = true;
            this.GenDay_Grid.RowHeadersVisible = false;
            this.GenDay_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GenDay_Grid.Size = new System.Drawing.Size(384, 296);
            this.GenDay_Grid.TabIndex = 33;
            this.GenDay_Grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GenDay_Grid_CellMouseDown);
            this.GenDay_Grid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GenDay_Grid_RowEnter_1);
            this.GenDay_Grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GenDay_Grid_CellDoubleClick_1);
            // 
            // GenDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "GenDay";
            this.Size = new System.Drawing.Size(453, 334);
            this.Load += new System.EventHandler(this.GenDay_Load);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DayFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GenDay_Grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
