/*
 * Shows the hourly data objects returned by DBAccess.m_GetHDM_Data in a read-only grid on an
 * Excel-hosted user control, and lets the user narrow the list with a one-row filter form. Records
 * are loaded into the shared DataSet ds and then copied cell by cell into GenHour_Grid. The filter
 * grid Hourfilter sits in the same spot, and the two are swapped by toggling Visible. Apply builds
 * a DataView RowFilter from the filter cells and refills the grid from the matching rows, while
 * Exclude reloads everything from the database. Entering, pressing or double-clicking a row copies
 * its cells into the caller's grid_data array, and may notify ObjActionPane or start a drag of the
 * object name into Excel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace RMS
{
    public class GenHour : UserControl
    {
        /// <summary>
        /// Holds the running Excel application as an object; GenHour_Grid_CellMouseDown casts it to
        /// Excel.Application, so it must be set before the user presses a filled row.
        /// </summary>
        public object ExcelApp;
        /// <summary>
        /// Receives m_IGSS_Object_xml_marker calls after a double-click (when opened from the
        /// action pane) and after a drag whose text matches the active cell.
        /// </summary>
        public ActionsPane1 ObjActionPane;

        /// <summary>
        /// Array supplied by the creator and written in place by the row handlers: index 0 object,
        /// 1 description, 2 area, 3 localized type, 4 reduction list, 5 unit, 6 English type name.
        /// The RowEnter and mouse-down handlers write seven entries, so it needs a length of at
        /// least 7. A null cell leaves the entry from an earlier row untouched.
        /// </summary>
        private string[] grid_data;
        /// <summary>
        /// View over ds.Tables[0], rebuilt by every m_SetFilter call and read by
        /// m_Populate_Grid_After_Filter.
        /// </summary>
        private DataView match_record;

        /// <summary>
        /// When true, row presses drive TableIndexCombo, lblIndex and ReductionCombo. None of these
        /// are created in InitializeComponent, so they must be assigned before this flag is set.
        /// </summary>
        public bool bTableIndex;

        public System.Windows.Forms.Label lblIndex;
        public System.Windows.Forms.ComboBox TableIndexCombo;
        public System.Windows.Forms.ComboBox ReductionCombo;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.DataGridView GenHour_Grid;
        private System.Windows.Forms.Button ExcludeFilter;
        private System.Windows.Forms.Button ApplyFilter;
        private System.Windows.Forms.Button FilterByForm;
        public DevComponents.DotNetBar.PanelEx panelEx1;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.DataGridView Hourfilter;

        /// <summary>
        /// Compared with the localized action-pane string on double-click to decide whether
        /// ObjActionPane is notified.
        /// </summary>
        private string strCalledSrc = "";
        /// <summary>
        /// Same value that GenHour_Grid_RowEnter_1 writes into ActionsPane1.strUserDataSrc.
        /// </summary>
        public string strDataSource  = "GenHDM data";
        public string strDataSrcType = "Hour";

        /// <summary>
        /// Shared by every loader and filter method. m_PopulateGridWithoutFilter replaces it, and
        /// m_MakeFilterGrid, m_SetFilter and addRduction read its first table.
        /// </summary>
        DataSet ds = new DataSet();

        /// <summary>
        /// The constructor keeps a reference to grid_data1 instead of copying it, so later row
        /// selections are visible to the caller through that same array.
        /// </summary>
        public GenHour(string strColSrc,string[] grid_data1)
        {
            InitializeComponent();
            strCalledSrc = strColSrc;
            grid_data = grid_data1;
        }

        private void GenHour_Load(object sender, EventArgs e)
        {
            // Fills the grid first, because the Rows[1] access below needs the at least 20 rows
            // this call creates.
            m_PopulateGridWithoutFilter();
            Hourfilter.Visible = false;
            GenHour_Grid.Rows[1].Selected = false;

            // Apply and Exclude stay disabled until FilterByForm_Click builds a filter form for
            // them to act on.
            ApplyFilter.Enabled = false;
            ExcludeFilter.Enabled = false;
        }

        /// <summary>
        /// Reloads ds from the database and writes every record into GenHour_Grid. Any exception is
        /// shown in an ErrorExceptionDetails dialog instead of propagating.
        /// </summary>
        private void m_PopulateGridWithoutFilter()
        {
            int rowCnt = 0;
            try
            {
                ds.Clear();
                ds = DBAccess.m_GetHDM_Data();
                rowCnt = ds.Tables[0].Rows.Count;

                // Columns are created only on the first load. Their order fixes the cell indexes 0
                // to 6 that the filter, reduction and row-handler code depend on.
                if (GenHour_Grid.ColumnCount < 1)
                {
                    DataGridViewTextBoxColumn ObjColumn = new DataGridViewTextBoxColumn();
                    ObjColumn.Name = Utilities.GetString("IDS_TXT_OBJECT");
                    DataGridViewTextBoxColumn DescColumn = new DataGridViewTextBoxColumn();
                    DescColumn.Name = Utilities.GetString("IDS_TXT_DESCRIPTION");
                    DataGridViewTextBoxColumn AreaColumn = new DataGridViewTextBoxColumn();
                    AreaColumn.Name = Utilities.GetString("IDS_TXT_AREA");
                    DataGridViewTextBoxColumn TypeColumn = new DataGridViewTextBoxColumn();
                    TypeColumn.Name = Utilities.GetString("IDS_TXT_TYPE");
                    DataGridViewTextBoxColumn ValueColumn = new DataGridViewTextBoxColumn();
                    ValueColumn.Name =  Utilities.GetString("IDS_TXT_REDUCTION");
                    DataGridViewTextBoxColumn UnitColumn = new DataGridViewTextBoxColumn();
                    UnitColumn.Name = Utilities.GetString("IDS_TXT_UNIT");
                    DataGridViewTextBoxColumn HideColumn = new DataGridViewTextBoxColumn();
                    // Column 6 is never shown. It holds the English type name so that code can
                    // test the type without depending on the localized text in column 3.
                    HideColumn.Name = "HiddenColumn";
                    HideColumn.Visible = false;            
                    this.GenHour_Grid.Columns.Add(ObjColumn);
                    this.GenHour_Grid.Columns.Add(DescColumn);
                    this.GenHour_Grid.Columns.Add(AreaColumn);
                    this.GenHour_Grid.Columns.Add(TypeColumn);
                    this.GenHour_Grid.Columns.Add(ValueColumn);
                    this.GenHour_Grid.Columns.Add(UnitColumn);
                    this.GenHour_Grid.Columns.Add(HideColumn);
                }

                // Pads the grid to at least 20 rows: 5 records give rows 0 to 4 filled and rows 5
                // to 19 blank, while 35 records give exactly 35 rows. Handlers skip the blank rows
                // because Cells[0].Value is null.
                if(ds.Tables[0].Rows.Count <= 20)
                {
                    this.GenHour_Grid.RowCount = 20;
                }
                else if( ds.Tables[0].Rows.Count > 20)
                {
                    this.GenHour_Grid.RowCount = ds.Tables[0].Rows.Count;
                }
                int i = 0;
                string temp_DRType = "";
                // i always equals GridRow here, so grid row n shows data row n.
                for (int GridRow = 0; GridRow < rowCnt; GridRow++)
                {
                    GenHour_Grid.Rows[GridRow].Cells[0].Value = ds.Tables[0].Rows[i]["ENAME"].ToString();
                    GenHour_Grid.Rows[GridRow].Cells[1].Value = ds.Tables[0].Rows[i]["DESCRIPTION"].ToString();
                    GenHour_Grid.Rows[GridRow].Cells[2].Value = ds.Tables[0].Rows[i]["AREA"].ToString();
                    
                    temp_DRType = ds.Tables[0].Rows[i]["ETYPE"].ToString();
                    // Codes other than these four leave the type cells empty.
                    switch (temp_DRType)
                    {
                        case "256":
                            GenHour_Grid.Rows[GridRow].Cells[3].Value = Utilities.GetString("IDS_TXT_DIGITAL");
                            GenHour_Grid.Rows[GridRow].Cells[6].Value = "Digital";
                            break;
                        case "512":
                            GenHour_Grid.Rows[GridRow].Cells[3].Value = Utilities.GetString("IDS_TXT_ANALOGUE");
                            GenHour_Grid.Rows[GridRow].Cells[6].Value = "Analogue";
                            break;
                        case "1024":
                            GenHour_Grid.Rows[GridRow].Cells[3].Value = Utilities.GetString("IDS_TXT_COUNTER");
                            GenHour_Grid.Rows[GridRow].Cells[6].Value = "Counter";
                            break;
                        case "2048":
                            GenHour_Grid.Rows[GridRow].Cells[3].Value = Utilities.GetString("IDS_TXT_TABLE");
                            GenHour_Grid.Rows[GridRow].Cells[6].Value = "Table";
                            break;
                    }
                    
                    addRduction(GridRow, i);
                    string temp_String = "";
                    string temp_Unit = ds.Tables[0].Rows[i]["Unit"].ToString();
                    // An empty Unit value leaves column 5 blank without a database lookup;
                    // otherwise the code is turned into display text by DBAccess.m_GetUnitTxt.
                    if (temp_Unit != "")
                    {
                        temp_String = DBAccess.m_GetUnitTxt(temp_Unit);
                    }

                    GenHour_Grid.Rows[GridRow].Cells[5].Value = temp_String;
                    i++;
                }
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails ErrObj = new ErrorExceptionDetails(ex);
                ErrObj.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the comma-separated list of reductions a record has and stores it in column 4 of
        /// the grid row. Each non-empty DRM_ column adds its localized name in the fixed order AVG,
        /// MIN, MAX, SUM, ACT, CHG, DIF. For example, only DRM_AVG and DRM_MAX set gives the
        /// average text, a comma, and then the maximum text.
        /// </summary>
        private void addRduction(int GridRow, int dataRow)
        {
            string Reduction_String = "";
            if (ds.Tables[0].Rows[dataRow]["DRM_AVG"].ToString() != "")
            {
                // The comma is added only once something is already in the string, so the list
                // never starts with a separator.
                if (Reduction_String != "")
                {
                    Reduction_String += ",";
                }
                Reduction_String += Utilities.GetString("DR_AVG");
            } if (ds.Tables[0].Rows[dataRow]["DRM_MIN"].ToString() != "")
            {
                if (Reduction_String != "")
                {
                    Reduction_String += ",";
                }
                Reduction_String += Utilities.GetString("DR_MIN");
            } if (ds.Tables[0].Rows[dataRow]["DRM_MAX"].ToString() != "")
            {
                if (Reduction_String != "")
                {
                    Reduction_String += ",";
                }
                Reduction_String += Utilities.GetString("DR_MAX");
            } if (ds.Tables[0].Rows[dataRow]["DRM_SUM"].ToString() != "")
            {
                if (Reduction_String != "")
                {
                    Reduction_String += ",";
                }
                Reduction_String += Utilities.GetString("DR_SUM");
            } if (ds.Tables[0].Rows[dataRow]["DRM_ACT"].ToString() != "")
            {
                if (Reduction_String != "")
                {
                    Reduction_String += ",";
                }
                Reduction_String += Utilities.GetString("DR_ACT");
            } if (ds.Tables[0].Rows[dataRow]["DRM_CHG"].ToString() != "")
            {
                if (Reduction_String != "")
                {
                    Reduction_String += ",";
                }
                Reduction_String += Utilities.GetString("DR_CHG");
            } if (ds.Tables[0].Rows[dataRow]["DRM_DIF"].ToString() != "")
            {
                if (Reduction_String != "")
                {
                    Reduction_String += ",";
                }
                Reduction_String += Utilities.GetString("DR_DIF");
            }
            GenHour_Grid.Rows[GridRow].Cells[4].Value = Reduction_String; 
        }

        /// <summary>
        /// Builds the one-row filter form from the current ds. Its column indexes 0 to 4 match the
        /// first five grid columns that m_SetFilter reads. The ColumnCount check means it builds
        /// only into an empty grid, which is why FilterByForm_Click clears Hourfilter first.
        /// </summary>
        private void m_MakeFilterGrid()
        {
            if (Hourfilter.ColumnCount < 1)
            {
                GenHour_Grid.Visible = false;
                Hourfilter.Visible = true;

                DataGridViewTextBoxColumn ObjectFilter = new DataGridViewTextBoxColumn();
                ObjectFilter.Name = Utilities.GetString("IDS_TXT_OBJECT");
                DataGridViewTextBoxColumn DescFilter = new DataGridViewTextBoxColumn();
                DescFilter.Name = Utilities.GetString("IDS_TXT_DESCRIPTION");

                DataGridViewComboBoxColumn AreaFilter = new DataGridViewComboBoxColumn();
                DataGridViewComboBoxColumn TypeFilter = new DataGridViewComboBoxColumn(); 
                AreaFilter.Name = Utilities.GetString("IDS_TXT_AREA");
                // Offers each distinct AREA value once, in the order it first appears in the data.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (!AreaFilter.Items.Contains(row["AREA"].ToString()))
                    {
                        AreaFilter.Items.Add(row["AREA"].ToString());
                    }
                }
                AreaFilter.DisplayStyleForCurrentCellOnly = true;
                AreaFilter.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                TypeFilter.Name = Utilities.GetString("IDS_TXT_TYPE");
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (!TypeFilter.Items.Contains(row["ETYPE"].ToString()))
                    {
                        TypeFilter.Items.Add(row["ETYPE"].ToString());
                    }
                }
                // Each known type code is replaced by its English name at the same list position,
                // so the first-seen order is kept. m_FindObjType turns the name back into the
                // code. Unknown codes stay as raw numbers and pass through unchanged.
                if (TypeFilter.Items.Contains("256"))
                {
                    int index = TypeFilter.Items.IndexOf("256");
                    TypeFilter.Items.Remove("256");
                    TypeFilter.Items.Insert(index, "Digital");
                }
                if (TypeFilter.Items.Contains("512"))
                {
                    int index = TypeFilter.Items.IndexOf("512");
                    TypeFilter.Items.Remove("512");
                    TypeFilter.Items.Insert(index, "Analogue");
                }
                if (TypeFilter.Items.Contains("1024"))
                {
                    int index = TypeFilter.Items.IndexOf("1024");
                    TypeFilter.Items.Remove("1024");
                    TypeFilter.Items.Insert(index, "Counter");
                }
                if (TypeFilter.Items.Contains("2048"))
                {
                    int index = TypeFilter.Items.IndexOf("2048");
                    TypeFilter.Items.Remove("2048");
                    TypeFilter.Items.Insert(index, "Table");
                }
                TypeFilter.DisplayStyleForCurrentCellOnly = true;
                TypeFilter.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                DataGridViewComboBoxColumn ValueFilter;
                ValueFilter = new DataGridViewComboBoxColumn();
                ValueFilter.Name = Utilities.GetString("IDS_TXT_REDUCTION");
                // All seven reductions are offered whatever the data holds, using the same
                // localized strings as the grid's column 4.
                ValueFilter.Items.Add(Utilities.GetString("DR_AVG"));
                ValueFilter.Items.Add(Utilities.GetString("DR_MIN"));
                ValueFilter.Items.Add(Utilities.GetString("DR_MAX"));
                ValueFilter.Items.Add(Utilities.GetString("DR_SUM"));
                ValueFilter.Items.Add(Utilities.GetString("DR_ACT"));
                ValueFilter.Items.Add(Utilities.GetString("DR_CHG"));
                ValueFilter.Items.Add(Utilities.GetString("DR_DIF"));
                ValueFilter.DisplayStyleForCurrentCellOnly = true;
                ValueFilter.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                this.Hourfilter.Columns.AddRange(new DataGridViewColumn[] { ObjectFilter });
                this.Hourfilter.Columns.AddRange(new DataGridViewColumn[] { DescFilter });
                this.Hourfilter.Columns.AddRange(new DataGridViewColumn[] { AreaFilter });
                this.Hourfilter.Columns.AddRange(new DataGridViewColumn[] { TypeFilter });
                this.Hourfilter.Columns.AddRange(new DataGridViewColumn[] { ValueFilter });
                // A single criteria row; m_SetFilter reads only Rows[0].
                this.Hourfilter.RowCount = 1;      
            }
           
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted literal in a DataView
        /// filter expression, for example O'Neil becomes O''Neil.
        /// </summary>
        private static string m_EscapeFilterValue(string strValue)
        {
            return strValue.Replace("'", "''");
        }

        /// <summary>
        /// Turns the filled cells of the filter row into a RowFilter on a fresh view of
        /// ds.Tables[0]. Each non-null cell adds one clause, joined with AND, in the order object,
        /// area, description, type, reduction. For example, object P* with type Digital gives "
        /// ENAME LIKE 'P*' AND (ETYPE = 256 )". When no cell is filled, the filter is empty and
        /// every row matches.
        /// </summary>
        private void m_SetFilter()
        {
            bool bFlagConcat = false;
            string temp_Filter = "";
            match_record = new DataView();
            match_record.Table =  ds.Tables[0];
            match_record.AllowDelete = false;
            match_record.AllowEdit = false;
            match_record.AllowNew = false;
            match_record.RowFilter = "";

            if (Hourfilter.Rows[0].Cells[0].Value != null)
            {
                // The text is used as a LIKE pattern, so any wildcard characters the user types
                // take part in the match.
                temp_Filter = temp_Filter + " ENAME LIKE '" + m_EscapeFilterValue(Hourfilter.Rows[0].Cells[0].Value.ToString()) + "'";
                bFlagConcat = true; 
            }
            if (Hourfilter.Rows[0].Cells[2].Value != null)
            {
                if (bFlagConcat)
                    temp_Filter += " AND ";
                temp_Filter = temp_Filter + " AREA LIKE '" + m_EscapeFilterValue(Hourfilter.Rows[0].Cells[2].Value.ToString()) + "'";
                bFlagConcat = true;
            }
            if (Hourfilter.Rows[0].Cells[1].Value != null)
            {
                if (bFlagConcat)
                    temp_Filter += " AND ";
                // Rows with an empty description also pass, so the description criterion never
                // drops records that have no description.
                temp_Filter = temp_Filter + "(DESCRIPTION LIKE '" + m_EscapeFilterValue(Hourfilter.Rows[0].Cells[1].Value.ToString()) + "' OR DESCRIPTION = '')";
                bFlagConcat = true;
            }
            if (Hourfilter.Rows[0].Cells[3].Value != null)
            {
                string drType = m_FindObjType(Hourfilter.Rows[0].Cells[3].Value.ToString());
                if (bFlagConcat)
                    temp_Filter += " AND ";
                // The type is compared as an unquoted number, so it relies on m_FindObjType
                // returning the numeric code.
                temp_Filter = temp_Filter + "(ETYPE = " + drType + " )";
                bFlagConcat = true; 
            }
            if (Hourfilter.Rows[0].Cells[4].Value != null)
            {
                string drType = m_FindReduction(Hourfilter.Rows[0].Cells[4].Value.ToString());

                if (bFlagConcat)
                    temp_Filter += " AND ";
                // Keeps rows whose chosen DRM_ column holds a value of zero or more.
                temp_Filter = temp_Filter + "(" + drType + " >= 0  )";
            }
            try
            {
                // A filter expression that does not parse is reported in a dialog. The method then
                // returns normally, and the caller still goes on to read match_record.
                match_record.RowFilter = temp_Filter;
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails log = new ErrorExceptionDetails(ex);
                log.ShowDialog();
            }
        }

        /// <summary>
        /// Maps an English or shown reduction name to its DRM_ column name. Input that does not
        /// match is returned unchanged.
        /// </summary>
        private string m_FindReduction(string strReduction)
        {
            // The English names are matched first; any other text, such as a localized name from
            // the filter list, is resolved by Utilities.GetReductionColumn.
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
                default:
                    strReduction = Utilities.GetReductionColumn(strReduction);
                    break;
            }
            return strReduction;
        }

        /// <summary>
        /// Reverses the name substitution made in m_MakeFilterGrid. Any other value is returned
        /// unchanged, so a raw code left in the type list reaches the filter as is.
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
            }
            return strType;
        }

        /// <summary>
        /// Refills GenHour_Grid from the filtered view, using the same cell layout, 20-row padding
        /// and reduction text as the unfiltered load. When nothing matches, the grid is left as it
        /// was, and the user is sent back to the filter form with a message.
        /// </summary>
        private void m_Populate_Grid_After_Filter()
        {
            if (match_record.Count > 0)
            {
                DataTable dt = new DataTable();
                // Rows are copied out of the view into a table so they can be read by position.
                dt = match_record.ToTable();
                // Old rows are cleared before the new row count is set, so values from the earlier
                // listing do not remain.
                GenHour_Grid.Rows.Clear();


                if(dt.Rows.Count <= 20)
                {
                    GenHour_Grid.RowCount = 20;
                }
                else if(dt.Rows.Count > 20)
                {
                    GenHour_Grid.RowCount = dt.Rows.Count;
                }
                int i = 0;

                for (int GridRow = 0; GridRow < dt.Rows.Count; GridRow++)
                {
                    GenHour_Grid.Rows[GridRow].Cells[0].Value = dt.Rows[i]["ENAME"].ToString();
                    GenHour_Grid.Rows[GridRow].Cells[1].Value = dt.Rows[i]["DESCRIPTION"].ToString();
                    GenHour_Grid.Rows[GridRow].Cells[2].Value = dt.Rows[i]["AREA"].ToString();

                    string temp_DRType = dt.Rows[i]["ETYPE"].ToString();
                    switch (temp_DRType)
                    {
                        case "256":
                            GenHour_Grid.Rows[GridRow].Cells[3].Value = Utilities.GetString("IDS_TXT_DIGITAL");
                            GenHour_Grid.Rows[GridRow].Cells[6].Value = "Digital";
                            break;
                        case "512":
                            GenHour_Grid.Rows[GridRow].Cells[3].Value = Utilities.GetString("IDS_TXT_ANALOGUE");
                            GenHour_Grid.Rows[GridRow].Cells[6].Value = "Analogue";
                            break;
                        case "1024":
                            GenHour_Grid.Rows[GridRow].Cells[3].Value = Utilities.GetString("IDS_TXT_COUNTER");
                            GenHour_Grid.Rows[GridRow].Cells[6].Value = "Counter";
                            break;
                        case "2048":
                            GenHour_Grid.Rows[GridRow].Cells[3].Value = Utilities.GetString("IDS_TXT_TABLE");
                            GenHour_Grid.Rows[GridRow].Cells[6].Value = "Table";
                            break;
                    }

                    // Same reduction list that addRduction builds, but read from the filtered
                    // table instead of ds.
                    string Reduction_String = "";
                    if (dt.Rows[i]["DRM_AVG"].ToString() != "")
                    {
                        if (Reduction_String != "")
                        {
                            Reduction_String += ",";
                        }
                        Reduction_String += Utilities.GetString("DR_AVG");
                    } if (dt.Rows[i]["DRM_MIN"].ToString() != "")
                    {
                        if (Reduction_String != "")
                        {
                            Reduction_String += ",";
                        }
                        Reduction_String += Utilities.GetString("DR_MIN");
                    } if (dt.Rows[i]["DRM_MAX"].ToString() != "")
                    {
                        if (Reduction_String != "")
                        {
                            Reduction_String += ",";
                        }
                        Reduction_String += Utilities.GetString("DR_MAX");
                    } if (dt.Rows[i]["DRM_SUM"].ToString() != "")
                    {
                        if (Reduction_String != "")
                        {
                            Reduction_String += ",";
                        }
                        Reduction_String += Utilities.GetString("DR_SUM");
                    } if (dt.Rows[i]["DRM_ACT"].ToString() != "")
                    {
                        if (Reduction_String != "")
                        {
                            Reduction_String += ",";
                        }
                        Reduction_String += Utilities.GetString("DR_ACT");
                    } if (dt.Rows[i]["DRM_CHG"].ToString() != "")
                    {
                        if (Reduction_String != "")
                        {
                            Reduction_String += ",";
                        }
                        Reduction_String += Utilities.GetString("DR_CHG");
                    } if (dt.Rows[i]["DRM_DIF"].ToString() != "")
                    {
                        if (Reduction_String != "")
                        {
                            Reduction_String += ",";
                        }
                        Reduction_String += Utilities.GetString("DR_DIF");
                    }

                    GenHour_Grid.Rows[GridRow].Cells[4].Value = Reduction_String;
                    string temp_String = "";
                    string temp_Unit = dt.Rows[i]["Unit"].ToString();
                    if (temp_Unit != "")
                    {
                        temp_String = DBAccess.m_GetUnitTxt(temp_Unit);
                    }

                    GenHour_Grid.Rows[GridRow].Cells[5].Value = temp_String;
                    i++;
                }
            }
            // Shows the filter form again and puts the user back into editing so the criteria can
            // be changed straight away.
            if (match_record.Count == 0)
            {
                GenHour_Grid.Visible = false;
                Hourfilter.Visible = true;
                Hourfilter.Focus();
                Hourfilter.BeginEdit(true);
                MessageBox.Show(Utilities.GetString("IDS_NO_MATCH_FOUND"));
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the first six cells (not the hidden type column) into grid_data. It then notifies
        /// the action pane only when the control was opened with the action-pane source string.
        /// Header and blank padding rows are ignored.
        /// </summary>
        private void GenHour_Grid_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && GenHour_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                int RowIndex = e.RowIndex;

                for (int count = 0; count < 6; count++)
                {
                    if (GenHour_Grid.Rows[RowIndex].Cells[count].Value != null)
                    {
                        grid_data[count] = GenHour_Grid.Rows[RowIndex].Cells[count].Value.ToString();
                    }
                }
                if (strCalledSrc == Utilities.GetString("IDS_TXT_ACTIONPANE"))
                {
                    ObjActionPane.m_IGSS_Object_xml_marker();
                }
            }
        }

        private void GenHour_Grid_RowEnter_1(object sender, DataGridViewCellEventArgs e)
        {
            // These static values are set on every row entry, even for blank rows, before the row
            // check below.
            ActionsPane1.strUserDataSrc = "GenHDM data";
            ActionsPane1.strGenType = "Hour";
            if (e.RowIndex != -1 && GenHour_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                int RowIndex = e.RowIndex;

                // All seven cells are copied, including the hidden English type name in column 6.
                for (int count = 0; count < 7; count++)
                {
                    if (GenHour_Grid.Rows[RowIndex].Cells[count].Value != null)
                    {
                        grid_data[count] = GenHour_Grid.Rows[RowIndex].Cells[count].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Pressing a filled row selects it, copies its cells, and refreshes the table-index and
        /// reduction controls when bTableIndex is set. A single click then starts a copy drag
        /// carrying the object name.
        /// </summary>
        private void GenHour_Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && GenHour_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                GenHour_Grid.Rows[e.RowIndex].Selected = true;

                Excel.Application xcelApp = (Excel.Application)ExcelApp;
                new Excel.Worksheet();
                Excel.Worksheet xlWorkSheetSelection = (Excel.Worksheet)xcelApp.ActiveSheet;

                int RowIndex = e.RowIndex;

                for (int count = 0; count < 7; count++)
                {
                    if (GenHour_Grid.Rows[RowIndex].Cells[count].Value != null)
                    {
                        grid_data[count] = GenHour_Grid.Rows[RowIndex].Cells[count].Value.ToString();
                    }
                }

                if (bTableIndex)
                {
                    // Index 6 holds the English type name, so this test works whatever language
                    // column 3 is shown in.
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
                    // Fills the reduction choices for this object from its area and name in the
                    // GenHDM data source.
                    Utilities.FillReductionCombo(ref this.ReductionCombo, grid_data[2], grid_data[0], "GenHDM data");
                    ReductionCombo.Enabled = true;
                }

                // DoDragDrop returns only once the drag has ended, so the active-cell check below
                // runs after any drop.
                if (e.Clicks == 1) GenHour_Grid.DoDragDrop(GenHour_Grid.Rows[e.RowIndex].Cells[0].Value.ToString(), DragDropEffects.Copy);
                // The active cell is read under the US culture, and the previous culture is
                // restored on both branches.
                Utilities.SetUSCulture();

                // When the active cell's text equals the object name, the cell is cleared and the
                // action pane is asked to place its marker instead.
                if (xcelApp.ActiveCell.Text.ToString() == GenHour_Grid.Rows[e.RowIndex].Cells[0].Value.ToString())
                {
                    xcelApp.ActiveCell.Clear();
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
        /// Opens a fresh filter form each time. Clearing Hourfilter first discards earlier criteria
        /// and lets m_MakeFilterGrid rebuild the area and type lists from the current ds.
        /// </summary>
        private void FilterByForm_Click(object sender, EventArgs e)
        {
            ApplyFilter.Enabled = true;
            ExcludeFilter.Enabled = true;
            Hourfilter.Columns.Clear();
            Hourfilter.Rows.Clear();
            m_MakeFilterGrid();
            FilterByForm.Enabled = true;
            GenHour_Grid.Visible = false;
            Hourfilter.Visible = true;
            Hourfilter.Focus();
            Hourfilter.BeginEdit(true);
            Hourfilter.RowHeadersWidth = 24;
            // The reduction choice is locked while filtering, until a row is pressed again.
            if (bTableIndex)
            {
                ReductionCombo.Enabled = false;
            }
        }

        /// <summary>
        /// The grid is made visible before filling. If nothing matches,
        /// m_Populate_Grid_After_Filter switches back to the filter form itself.
        /// </summary>
        private void ApplyFilter_Click(object sender, EventArgs e)
        {
            GenHour_Grid.Visible = true;
            Hourfilter.Visible = false;
            m_SetFilter();
            m_Populate_Grid_After_Filter();
            // Safe to index row 1 because both fill paths leave at least 20 rows.
            GenHour_Grid.Rows[1].Selected = false;
            if (bTableIndex)
            {
                ReductionCombo.Enabled = false;
            }
        }

        /// <summary>
        /// Drops the filter by reloading all records from the database instead of resetting the
        /// view, and returns the buttons to their state after load.
        /// </summary>
        private void ExcludeFilter_Click(object sender, EventArgs e)
        {
            FilterByForm.Enabled = true;
            ApplyFilter.Enabled = false;
            ExcludeFilter.Enabled = false;
            GenHour_Grid.Visible = true;
            Hourfilter.Visible = false;
            m_PopulateGridWithoutFilter();
            GenHour_Grid.Rows[1].Selected = false;
            if (bTableIndex)
            {
                ReductionCombo.Enabled = false;
            }
        }
        /// <summary>
        /// Each button's tooltip text comes from the localized string table.
        /// </summary>
        private void ExcludeFilter_MouseHover(object sender, EventArgs e)
        {
            ToolTip ttip = new ToolTip();
            ttip.Active = true;
            ttip.ShowAlways = true;
            ttip.SetToolTip(ExcludeFilter, Utilities.GetString("IDS_TXT_CANCEL_FILTER"));
        }
        private void ApplyFilter_MouseHover(object sender, EventArgs e)
        {
            ToolTip ttip = new ToolTip();
            ttip.Active = true;
            ttip.ShowAlways = true;
            ttip.SetToolTip(ApplyFilter, Utilities.GetString("IDS_TXT_APPLY_FILTER"));
        }
        private void FilterByForm_MouseHover(object sender, EventArgs e)
        {
            ToolTip ttip = new ToolTip();
            ttip.Active = true;
            ttip.ShowAlways = true;
            ttip.SetToolTip(FilterByForm, Utilities.GetString("IDS_TXT_FILTERBY_FORM"));
        }

        /// <summary>
        /// Releases the designer component container, if any, before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// GenHour_Grid and Hourfilter are placed at the same point (0, 36), so only one of them is
        /// meant to be visible at a time; the handlers above switch between them. GenHour_Grid is
        /// read-only and selects one full row at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ExcludeFilter = new System.Windows.Forms.Button();
            this.ApplyFilter = new System.Windows.Forms.Button();
            this.FilterByForm = new System.Windows.Forms.Button();
            this.Hourfilter = new System.Windows.Forms.DataGridView();
            this.GenHour_Grid = new System.Windows.Forms.DataGridView();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Hourfilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GenHour_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.Hourfilter);
            this.panelEx1.Controls.Add(this.GenHour_Grid);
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
            this.panelEx1.TabIndex = 34;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ExcludeFilter);
            this.panel1.Controls.Add(this.ApplyFilter);
            this.panel1.Controls.Add(this.FilterByForm);
            this.panel1.Location = new System.Drawing.Point(304, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(81, 27);
            this.panel1.TabIndex = 42;
            // 
            // ExcludeFilter
            // 
            this.ExcludeFilter.FlatAppearance.BorderSize = 0;
            this.ExcludeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExcludeFilter.Image = RMSDefines.filterCancel;
            this.ExcludeFilter.Location = new System.Drawing.Point(57, 2);
            this.ExcludeFilter.Name = "ExcludeFilter";
            this.ExcludeFilter.Size = new System.Drawing.Size(20, 23);
            this.ExcludeFilter.TabIndex = 44;
            this.ExcludeFilter.UseVisualStyleBackColor = true;
            this.ExcludeFilter.Click += new System.EventHandler(this.ExcludeFilter_Click);
            this.ExcludeFilter.MouseHover += new System.EventHandler(this.ExcludeFilter_MouseHover);
            // 
            // ApplyFilter
            // 
            this.ApplyFilter.FlatAppearance.BorderSize = 0;
            this.ApplyFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ApplyFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ApplyFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ApplyFilter.Image = RMSDefines.filter;
            this.ApplyFilter.Location = new System.Drawing.Point(32, 2);
            this.ApplyFilter.Name = "ApplyFilter";
            this.ApplyFilter.Size = new System.Drawing.Size(20, 23);
            this.ApplyFilter.TabIndex = 43;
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
            this.FilterByForm.TabIndex = 42;
            this.FilterByForm.UseVisualStyleBackColor = true;
            this.FilterByForm.Click += new System.EventHandler(this.FilterByForm_Click);
            this.FilterByForm.MouseHover += new System.EventHandler(this.FilterByForm_MouseHover);
            // 
            // Hourfilter
            // 
            this.Hourfilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Hourfilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Hourfilter.Location = new System.Drawing.Point(0, 36);
            this.Hourfilter.Name = "Hourfilter";
            this.Hourfilter.Size = new System.Drawing.Size(384, 61);
            this.Hourfilter.TabIndex = 36;
            // 
            // GenHour_Grid
            // 
            this.GenHour_Grid.AllowUserToAddRows = false;
            this.GenHour_Grid.AllowUserToResizeRows = false;
            this.GenHour_Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GenHour_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GenHour_Grid.Location = new System.Drawing.Point(0, 36);
            this.GenHour_Grid.MultiSelect = false;
            this.GenHour_Grid.Name = "GenHour_Grid";
            this.GenHour_Grid.ReadOnly = true;
            this.GenHour_Grid.RowHeadersVisible = false;
            this.GenHour_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GenHour_Grid.Size = new System.Drawing.Size(384, 296);
            this.GenHour_Grid.TabIndex = 34;
            this.GenHour_Grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GenHour_Grid_CellMouseDown);
            this.GenHour_Grid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GenHour_Grid_RowEnter_1);
            this.GenHour_Grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GenHour_Grid_CellDoubleClick_1);
            // 
            // GenHour
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "GenHour";
            this.Size = new System.Drawing.Size(453, 334);
            this.Load += new System.EventHandler(this.GenHour_Load);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Hourfilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GenHour_Grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
