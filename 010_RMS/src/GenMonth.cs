/*
 * Shows the monthly historical data objects returned by DBAccess.m_GetHDM_Data in a grid, lets the
 * operator narrow them with a one-row filter form, and passes the chosen row to the caller and to
 * Excel. m_PopulateGridWithoutFilter fills GenMonth_Grid from the DataSet ds. FilterByForm_Click
 * builds Monthfilter from that same ds, and ApplyFilter_Click runs m_SetFilter to put a RowFilter
 * on the DataView match_record before m_Populate_Grid_After_Filter refills the grid from it, so ds
 * must be loaded before either filter step. Row enter, double-click and mouse-down copy the seven
 * grid cells into grid_data, the array the constructor received, so the caller sees the selection.
 * Mouse-down also drags the object name to Excel and, when the name lands in the active cell,
 * replaces it through ObjActionPane.m_IGSS_Object_xml_marker.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

namespace RMS
{
    public partial class GenMonth : UserControl
    {
        #region Class Variables

        /// <summary>
        /// Caller name from the constructor; the double-click handler calls ObjActionPane only when
        /// this equals the localized IDS_TXT_ACTIONPANE string.
        /// </summary>
        private String strCalledSrc = "";
        /// <summary>
        /// Excel Application held as a plain object; CellMouseDown casts it to the interop
        /// Application to reach the active sheet and cell, so it must be set before any row is
        /// pressed.
        /// </summary>
        public object ExcelApp;
        /// <summary>
        /// Action pane whose m_IGSS_Object_xml_marker is called after a double-click made from the
        /// action pane or after the object name is dropped into Excel; it must be set before either
        /// can happen.
        /// </summary>
        public ActionsPane1 ObjActionPane;

        /*strDataSource is the Data source used in Meta data table a
         * to identify the source of the selection made in excel by the operator */
        public String strDataSource = "GenHDM data";

        /*strDataSrcType is the Type in GenHdm/GenReal created tables that denotes the TS type
         * or Threshold */
        public String strDataSrcType = "Month";

        /* String array of Grid Cell values
         * (0) : IGSS_Object => IGSS object
         * (1) : CompletObjectName => Name of the object or analysis
         * (2) : It is the zone id
         * (3) : It is the IGSS Object type (analogue, digital, ..)
         * (4) : It is the reductions of the object
         * (5) : It is the Unit
         * (6) : Object type name (Digital, Analogue, Counter, Table)*/
        
        private String[] grid_data;
        /* DataSet to hold the contents of the grid
         */
        private DataSet ds = new DataSet();
        /* Dataview to get the filtered data values
         */
        private DataView match_record;

        /// <summary>
        /// When true, mouse-down shows the table index controls for Table objects and refills
        /// ReductionCombo for the picked object, and the filter buttons disable ReductionCombo
        /// until the next row is pressed.
        /// </summary>
        public bool bTableIndex;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="strColSrc"></param>
        /// <param name="grid_data1"></param>
        public GenMonth(string strColSrc , string[] grid_data1)
        {
            InitializeComponent();
            // Kept so the double-click handler can decide whether to call the action pane.
            strCalledSrc = strColSrc;
            // The array itself is kept, not copied, so the handlers' writes to it are seen by
            // whoever passed it in; it needs at least seven elements because the handlers write
            // indices 0 to 6.
            grid_data = grid_data1;
        }

        #region Class Methods

        /// <summary>
        /// This function is the load event of the userControl
        /// Populates the Grid and makes the Filter Grid Invisible
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GenMonth_Load(object sender, EventArgs e)
        {
            // The grid is filled before any row is touched: the fill sets at least 20 rows, so
            // Rows[1] below exists.
            m_PopulateGridWithoutFilter();
            // The filter form stays hidden until the Filter button is pressed.
            Monthfilter.Visible = false;
            GenMonth_Grid.Rows[1].Selected = false;
            // Apply and Exclude stay disabled until FilterByForm_Click enables them, because
            // m_SetFilter reads Monthfilter cells that exist only after m_MakeFilterGrid has built
            // them.
            ApplyFilter.Enabled = false;
            ExcludeFilter.Enabled = false;
        }

        /// <summary>
        /// This function populates the grid with the monthly data
        /// </summary>
        private void m_PopulateGridWithoutFilter()
        {
            int nRecordCount = 0;
           

            try
            {
                // Get the Data from DBAccess Method
                ds.Clear();
                // ds is replaced by the returned DataSet; m_MakeFilterGrid and m_SetFilter later
                // read its first table, so they work on whatever this call loaded last.
                ds = DBAccess.m_GetHDM_Data();

                nRecordCount = ds.Tables[0].Rows.Count;

                #region Add Columns
                /* ADDING THE COLUMNS */
                if (GenMonth_Grid.ColumnCount < 1)
                {
                    // Object column
                    DataGridViewTextBoxColumn Column_Object = new DataGridViewTextBoxColumn();
                    // Columns are made only on the first fill, since ExcludeFilter_Click calls
                    // this method again on the same grid. Display names come from
                    // Utilities.GetString, so the code below reaches cells by index, 0 to 6 in the
                    // order they are added.
                    Column_Object.Name = Utilities.GetString("IDS_TXT_OBJECT");

                    // Description column
                    DataGridViewTextBoxColumn Column_Description = new DataGridViewTextBoxColumn();
                    Column_Description.Name = Utilities.GetString("IDS_TXT_DESCRIPTION");

                    // Area column
                    DataGridViewTextBoxColumn Column_area = new DataGridViewTextBoxColumn();
                    Column_area.Name = Utilities.GetString("IDS_TXT_AREA");

                    // Type column
                    DataGridViewTextBoxColumn Column_Type = new DataGridViewTextBoxColumn();
                    Column_Type.Name = Utilities.GetString("IDS_TXT_TYPE");

                    // Reduction column
                    DataGridViewTextBoxColumn Column_Reduction = new DataGridViewTextBoxColumn();
                    Column_Reduction.Name = Utilities.GetString("IDS_TXT_REDUCTION");

                    // Unit column
                    DataGridViewTextBoxColumn Column_Unit = new DataGridViewTextBoxColumn();
                    Column_Unit.Name = Utilities.GetString("IDS_TXT_UNIT"); ;
                    
                    // Hidden column Type
                    DataGridViewTextBoxColumn Column_Type_Db = new DataGridViewTextBoxColumn();
                    // The hidden seventh column (index 6) holds the English type name, Digital,
                    // Analogue, Counter or Table, which the handlers copy into grid_data[6] and
                    // CellMouseDown compares with Table; column 3 shows the localized text.
                    Column_Type_Db.Name = "HiddenColumn";
                    Column_Type_Db.Visible = false;

                    // Add order fixes the cell indices: object 0, description 1, area 2, type 3,
                    // reduction 4, unit 5, hidden type 6.
                    GenMonth_Grid.Columns.Add(Column_Object);
                    GenMonth_Grid.Columns.Add(Column_Description);
                    GenMonth_Grid.Columns.Add(Column_area);
                    GenMonth_Grid.Columns.Add(Column_Type);
                    GenMonth_Grid.Columns.Add(Column_Reduction);
                    GenMonth_Grid.Columns.Add(Column_Unit);
                    GenMonth_Grid.Columns.Add(Column_Type_Db);
                }
                #endregion

                #region Grid populate
                /*GRID PORTION WITH DATA */
                if (ds.Tables[0].Rows.Count < 20)
                {
                    // At least 20 rows are kept. For example, 5 records give 20 rows, with rows 5
                    // to 19 left empty; the handlers skip such rows because their cell 0 is null.
                    // 35 records give 35 rows.
                    GenMonth_Grid.RowCount = 20;
                }
                else if (ds.Tables[0].Rows.Count >= 20)
                {
                    GenMonth_Grid.RowCount = ds.Tables[0].Rows.Count;
                }
                
                // p is advanced together with i, so both always index the same record.
                int p = 0;

                for (int i = 0; i < nRecordCount; i++)
                {
                    GenMonth_Grid.Rows[i].Cells[0].Value = (ds.Tables[0].Rows[p]["ENAME"]).ToString();
                    GenMonth_Grid.Rows[i].Cells[1].Value = (ds.Tables[0].Rows[p]["DESCRIPTION"]).ToString();
                    GenMonth_Grid.Rows[i].Cells[2].Value = (ds.Tables[0].Rows[p]["AREA"]).ToString();
                    String strType = (ds.Tables[0].Rows[p]["ETYPE"]).ToString();
                    // ETYPE codes 256, 512, 1024 and 2048 map to Digital, Analogue, Counter and
                    // Table; any other code writes neither cell 3 nor cell 6 in this pass.
                    switch (strType)
                    {
                        case "256":
                            {
                                GenMonth_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_DIGITAL");
                                GenMonth_Grid.Rows[i].Cells[6].Value = "Digital";
                                break;
                            }
                        case "512":
                            {
                                GenMonth_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_ANALOGUE");
                                GenMonth_Grid.Rows[i].Cells[6].Value = "Analogue";
                                break;
                            }

                        case "1024":
                            {
                                GenMonth_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_COUNTER");
                                GenMonth_Grid.Rows[i].Cells[6].Value = "Counter";
                                break;
                            }
                        case "2048":
                            {
                                GenMonth_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_TABLE");
                                GenMonth_Grid.Rows[i].Cells[6].Value = "Table";
                                break;
                            }
                    }

                    // Builds a comma-separated list of the reductions the object has, in the fixed
                    // order AVG, MIN, MAX, SUM, ACT, CHG, DIF. A DBNull column gives an empty
                    // string from ToString and is skipped. For example, if only DRM_AVG and
                    // DRM_MAX are filled, the result is the DR_AVG text, a comma, then the DR_MAX
                    // text; the comma is added only after something is already in the list.
                    String strReduction = "";
                    if ((ds.Tables[0].Rows[p]["DRM_AVG"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }
                        strReduction += Utilities.GetString("DR_AVG");
                    }

                    if ((ds.Tables[0].Rows[p]["DRM_MIN"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }
                        strReduction += Utilities.GetString("DR_MIN");
                    }

                    if ((ds.Tables[0].Rows[p]["DRM_MAX"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }
                        strReduction += Utilities.GetString("DR_MAX");
                    }

                    if ((ds.Tables[0].Rows[p]["DRM_SUM"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }
                        strReduction += Utilities.GetString("DR_SUM");
                    }

                    if ((ds.Tables[0].Rows[p]["DRM_ACT"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }
                        strReduction += Utilities.GetString("DR_ACT");
                    }

                    if ((ds.Tables[0].Rows[p]["DRM_CHG"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }
                        strReduction += Utilities.GetString("DR_CHG");
                    }

                    if ((ds.Tables[0].Rows[p]["DRM_DIF"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }
                        strReduction += Utilities.GetString("DR_DIF");
                    }

                    GenMonth_Grid.Rows[i].Cells[4].Value = strReduction;

                    String strUnitTxt = "";
                    // The Unit column holds a key that DBAccess.m_GetUnitTxt turns into display
                    // text; an empty key skips the lookup and leaves the cell empty.
                    string strUnit = (ds.Tables[0].Rows[p]["Unit"]).ToString();
                    if (strUnit != "")
                    {
                        strUnitTxt = DBAccess.m_GetUnitTxt(strUnit);
                    }
                    GenMonth_Grid.Rows[i].Cells[5].Value = strUnitTxt;

                    p++;
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Any failure during loading or filling is shown in a dialog, and the grid keeps
                // whatever was written before the failure.
                ErrorExceptionDetails objErrExcp = new ErrorExceptionDetails(ex);
                objErrExcp.ShowDialog();
            }

        }

        /// <summary>
        /// This function makes the filter Grid
        /// with Combo box cells for Area, Type and Reduction
        /// </summary>
        private void m_MakeFilterGrid()
        {
            // Columns are built only when Monthfilter has none. FilterByForm_Click clears it
            // first, so each click rebuilds the combo lists from the current ds.
            if (Monthfilter.ColumnCount < 1)
            {
                // The main grid is swapped for the filter form.
                GenMonth_Grid.Visible = false;
                Monthfilter.Visible = true;
                /* ADDING THE COLUMNS */
                DataGridViewTextBoxColumn Column_Object = new DataGridViewTextBoxColumn();
                Column_Object.Name = Utilities.GetString("IDS_TXT_OBJECT");

                DataGridViewTextBoxColumn Column_Description = new DataGridViewTextBoxColumn();
                Column_Description.Name = Utilities.GetString("IDS_TXT_DESCRIPTION");

                DataGridViewComboBoxColumn Column_area = new DataGridViewComboBoxColumn();
                Column_area.Name = Utilities.GetString("IDS_TXT_AREA");
                // Area choices are the distinct AREA values, in the order they first appear in ds.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (!Column_area.Items.Contains(row["AREA"].ToString()))
                        Column_area.Items.Add(row["AREA"].ToString());
                }
                Column_area.DisplayStyleForCurrentCellOnly = true;
                Column_area.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                DataGridViewComboBoxColumn Column_Type = new DataGridViewComboBoxColumn();
                Column_Type.Name = Utilities.GetString("IDS_TXT_TYPE");

                // Type choices start as the distinct raw ETYPE codes, in first-seen order.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (!Column_Type.Items.Contains(row["ETYPE"].ToString()))
                        Column_Type.Items.Add(row["ETYPE"].ToString());
                }

                // Each known code is replaced by its English name at the same index, so first-seen
                // order is kept; for example, codes 512, 256 become Analogue, Digital.
                // m_FindObjType maps these names back. A code outside the four stays as its number
                // and is passed through unchanged.
                if (Column_Type.Items.Contains("256"))
                {
                    int nIndex = Column_Type.Items.IndexOf("256");
                    Column_Type.Items.Remove("256");
                    Column_Type.Items.Insert(nIndex, "Digital");
                }

                if (Column_Type.Items.Contains("512"))
                {
                    int nIndex = Column_Type.Items.IndexOf("512");
                    Column_Type.Items.Remove("512");
                    Column_Type.Items.Insert(nIndex, "Analogue");
                }

                if (Column_Type.Items.Contains("1024"))
                {
                    int nIndex = Column_Type.Items.IndexOf("1024");
                    Column_Type.Items.Remove("1024");
                    Column_Type.Items.Insert(nIndex, "Counter");
                }

                if (Column_Type.Items.Contains("2048"))
                {
                    int nIndex = Column_Type.Items.IndexOf("2048");
                    Column_Type.Items.Remove("2048");
                    Column_Type.Items.Insert(nIndex, "Table");
                }

                Column_Type.DisplayStyleForCurrentCellOnly = true;
                Column_Type.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                // Reduction choices are the localized names in a fixed order, independent of ds;
                // m_FindReduction maps the chosen text back to a DRM_ column.
                DataGridViewComboBoxColumn Column_Reduction = new DataGridViewComboBoxColumn();
                Column_Reduction.Name = Utilities.GetString("IDS_TXT_REDUCTION");
                Column_Reduction.Items.Add(Utilities.GetString("DR_AVG"));
                Column_Reduction.Items.Add(Utilities.GetString("DR_MIN"));
                Column_Reduction.Items.Add(Utilities.GetString("DR_MAX"));
                Column_Reduction.Items.Add(Utilities.GetString("DR_SUM"));
                Column_Reduction.Items.Add(Utilities.GetString("DR_ACT"));
                Column_Reduction.Items.Add(Utilities.GetString("DR_CHG"));
                Column_Reduction.Items.Add(Utilities.GetString("DR_DIF"));
                Column_Reduction.DisplayStyleForCurrentCellOnly = true;
                Column_Reduction.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                // Columns are added as object, description, area, type, reduction, which gives the
                // cell indices 0 to 4 that m_SetFilter reads; the form has no unit column.
                Monthfilter.Columns.AddRange(new DataGridViewColumn[] { Column_Object });
                Monthfilter.Columns.AddRange(new DataGridViewColumn[] { Column_Description });
                Monthfilter.Columns.AddRange(new DataGridViewColumn[] { Column_area });
                Monthfilter.Columns.AddRange(new DataGridViewColumn[] { Column_Type });
                Monthfilter.Columns.AddRange(new DataGridViewColumn[] { Column_Reduction });
                // This single row is the form the operator fills in.
                Monthfilter.RowCount = 1;
            }
        }

        /// <summary>
        /// This function set the filter that user selected
        /// </summary>
        private void m_SetFilter()
        {
            bool bFilter = false;
            String strFilter = "";
            // A fresh read-only DataView over ds's first table is made on each call, so filters
            // from earlier applies do not stack.
            match_record = new DataView();
            match_record.Table = ds.Tables[0];
            match_record.AllowDelete = false;
            match_record.AllowEdit = false;
            match_record.AllowNew = false;
            match_record.RowFilter = "";
            // Cells are found by position, in the column order of m_MakeFilterGrid, as their
            // names come from Utilities.GetString.
            if (Monthfilter.Rows[0].Cells[0].Value != null)
            {
                // Single quotes are doubled so the typed value stays one string literal in the
                // DataView expression. LIKE without * or % wildcards matches only the whole value:
                // typing AB finds only AB, while AB* finds every name starting with AB.
                strFilter += " ENAME LIKE '" + Monthfilter.Rows[0].Cells[0].Value.ToString().Replace("'", "''") + "'";
                bFilter = true;
            }

            // Each later clause is joined with AND once an earlier clause exists; the order of the
            // checks fixes the order of the clauses but not the rows found.
            if (Monthfilter.Rows[0].Cells[2].Value != null)
            {
                if (bFilter)
                {
                    strFilter += " AND ";
                }
                strFilter += " AREA LIKE '" + Monthfilter.Rows[0].Cells[2].Value.ToString().Replace("'", "''") + "'";
                bFilter = true;
            }
            
            if (Monthfilter.Rows[0].Cells[1].Value != null)
            {
                if (bFilter)
                {
                    strFilter += " AND ";
                }
                // This clause also accepts rows with an empty description, so objects that have no
                // description are not dropped when the operator filters on description.
                strFilter += "(DESCRIPTION LIKE '" + Monthfilter.Rows[0].Cells[1].Value.ToString().Replace("'", "''") + "' OR DESCRIPTION = '')";
                bFilter = true;
            }

            if (Monthfilter.Rows[0].Cells[3].Value != null)
            {
                // The combo text is turned back into the numeric ETYPE code and inserted unquoted;
                // for example, Analogue gives (ETYPE = 512 ).
                string strObjType = m_FindObjType(Monthfilter.Rows[0].Cells[3].Value.ToString());
                if (bFilter)
                {
                    strFilter += " AND ";
                }
                strFilter += "(ETYPE = " + strObjType + " )";
                bFilter = true;
            }

            if (Monthfilter.Rows[0].Cells[4].Value != null)
            {
                // Keeps rows whose mapped DRM_ column is greater than zero; for example, Maximum
                // gives (DRM_MAX > 0 ). It is the last clause, so bFilter is not updated.
                String strMetaColumn = m_FindReduction(Monthfilter.Rows[0].Cells[4].Value.ToString());
                if (bFilter)
                {
                    strFilter += " AND ";
                }
                strFilter += "(" + strMetaColumn + " > 0  )";
            }

            // Expression errors from RowFilter are shown in a dialog and not passed up. With no
            // cells filled, strFilter stays empty and the view shows every row.
            try
            {
                match_record.RowFilter = strFilter;
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails log = new ErrorExceptionDetails(ex);
                log.ShowDialog();
            }
        }

        /// <summary>
        /// This function changes the names of the reductions 
        /// to meta database column names
        /// </summary>
        /// <param name="strReduction"></param>
        /// <returns></returns>
        private String m_FindReduction(String strReduction)
        {
            // The English and the shown reduction names are mapped; any other text is returned
            // unchanged and used as the column name.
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
                // Text that matches none of the cases goes to Utilities.GetReductionColumn. This
                // includes the combo items from Utilities.GetString whenever they differ from
                // these English names.
                default:
                    strReduction = Utilities.GetReductionColumn(strReduction);
                    break;
            }
            return strReduction;
        }

        /// <summary>
        /// This function changes the names of ETYPE of selected objects
        /// to val in igss database column names
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        private String m_FindObjType(String strType)
        {
            // Reverses the English type names placed in the filter combo; any other text, such as
            // a raw code that had no name, is returned as given.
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
        /// this function populates the grid after applying filter
        /// </summary>
        private void m_Populate_Grid_After_Filter()
        {
            // Relies on m_SetFilter having set match_record. The grid is rebuilt only when rows
            // match, so when nothing matches, the previous grid content stays.
            if (match_record.Count > 0)
            {
                DataTable dt = new DataTable();
                // ToTable copies the filtered rows into a new table, which is then read by index
                // below.
                dt = match_record.ToTable();
                // Clearing before setting RowCount drops the earlier rows. As in the unfiltered
                // fill, at least 20 rows are kept; for example, 3 matches fill rows 0 to 2 of 20.
                GenMonth_Grid.Rows.Clear();
                if (dt.Rows.Count < 20)
                {
                    GenMonth_Grid.RowCount = 20;
                }
                else if (dt.Rows.Count >= 20)
                {
                    GenMonth_Grid.RowCount = dt.Rows.Count;
                }
                int p = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    GenMonth_Grid.Rows[i].Cells[0].Value = (dt.Rows[p]["ENAME"]).ToString();
                    GenMonth_Grid.Rows[i].Cells[1].Value = (dt.Rows[p]["DESCRIPTION"]).ToString();
                    GenMonth_Grid.Rows[i].Cells[2].Value = (dt.Rows[p]["AREA"]).ToString();
                    // Uses the same type mapping and the same hidden English name in cell 6 as the
                    // unfiltered fill; change both methods together.
                    String strType = (dt.Rows[p]["ETYPE"]).ToString();
                    switch (strType)
                    {
                        case "256":
                            {
                                GenMonth_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_DIGITAL");
                                GenMonth_Grid.Rows[i].Cells[6].Value = "Digital";
                                break;
                            }
                        case "512":
                            {
                                GenMonth_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_ANALOGUE");
                                GenMonth_Grid.Rows[i].Cells[6].Value = "Analogue";
                                break;
                            }
                        case "1024":
                            {
                                GenMonth_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_COUNTER");
                                GenMonth_Grid.Rows[i].Cells[6].Value = "Counter";
                                break;
                            }
                        case "2048":
                            {
                                GenMonth_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_TABLE");
                                GenMonth_Grid.Rows[i].Cells[6].Value = "Table";
                                break;
                            }
                    }

                    // Builds the same fixed-order, comma-separated reduction list as the
                    // unfiltered fill, skipping empty or DBNull columns.
                    String strReduction = "";

                    if ((dt.Rows[p]["DRM_AVG"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }

                        strReduction += Utilities.GetString("DR_AVG");
                    }

                    if ((dt.Rows[p]["DRM_MIN"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }

                        strReduction += Utilities.GetString("DR_MIN");
                    }

                    if ((dt.Rows[p]["DRM_MAX"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }

                        strReduction += Utilities.GetString("DR_MAX");
                    }

                    if ((dt.Rows[p]["DRM_SUM"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }

                        strReduction  += Utilities.GetString("DR_SUM");
                    }

                    if ((dt.Rows[p]["DRM_ACT"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }
                        strReduction += Utilities.GetString("DR_ACT");
                    }

                    if ((dt.Rows[p]["DRM_CHG"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }

                        strReduction += Utilities.GetString("DR_CHG");
                    }

                    if ((dt.Rows[p]["DRM_DIF"]).ToString() != "")
                    {
                        if (strReduction != "")
                        {
                            strReduction += ",";
                        }

                        strReduction += Utilities.GetString("DR_DIF");
                    }

                    GenMonth_Grid.Rows[i].Cells[4].Value = strReduction;

                    String strUnitTxt = "";
                    // Unit keys are resolved through DBAccess.m_GetUnitTxt only when present.
                    String strUnit = (dt.Rows[p]["Unit"]).ToString();
                    if (strUnit != "")
                    {
                        strUnitTxt = DBAccess.m_GetUnitTxt(strUnit);
                    }
                    GenMonth_Grid.Rows[i].Cells[5].Value = strUnitTxt;

                    p++;
                }
            }
            // When nothing matches, the filter form is put back in edit mode, replacing the grid
            // that ApplyFilter_Click had just shown, so the operator can change the criteria; a
            // message then explains why.
            if (match_record.Count == 0)
            {
                GenMonth_Grid.Visible = false;
                Monthfilter.Visible = true;
                Monthfilter.Focus();
                Monthfilter.BeginEdit(true);
                MessageBox.Show(Utilities.GetString("IDS_NO_MATCH_FOUND"));
            }
            // The cursor is reset on both the match and no-match paths.
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Events

        /// <summary>
        /// This function handle the click event of the cell
        /// and store the row data in the grid_data array
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GenMonth_Grid_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (-1) and padding rows with an empty object cell are ignored.
            if ((e.RowIndex != -1) && (GenMonth_Grid.Rows[e.RowIndex].Cells[0].Value != null))
            {
                int nSelectedRow = e.RowIndex;
                // Copies all seven cells, including the hidden type cell 6, into grid_data; a null
                // cell leaves the previous entry in place.
                for (int nCellNum = 0; nCellNum < 7; nCellNum++)
                {
                    if (GenMonth_Grid.Rows[nSelectedRow].Cells[nCellNum].Value != null)
                    {
                        grid_data[nCellNum] = GenMonth_Grid.Rows[nSelectedRow].Cells[nCellNum].Value.ToString();
                    }
                }

                // A double-click places the object marker only when the control was opened from
                // the action pane.
                if (strCalledSrc == Utilities.GetString("IDS_TXT_ACTIONPANE"))
                {
                    ObjActionPane.m_IGSS_Object_xml_marker();
                }

            }
        }

        /// <summary>
        /// This function handle the rowEnter event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GenMonth_Grid_RowEnter_1(object sender, DataGridViewCellEventArgs e)
        {
            // The static source fields on ActionsPane1 are set on every row entry, padding rows
            // included, to mark the data as monthly GenHDM data; grid_data is then updated only
            // for rows with an object.
            ActionsPane1.strUserDataSrc = "GenHDM data";
            ActionsPane1.strGenType = "Month";
            if ((e.RowIndex != -1) && (GenMonth_Grid.Rows[e.RowIndex].Cells[0].Value != null))
            {
                int nSelectedRow = e.RowIndex;
                for (int nCellNum = 0; nCellNum < 7; nCellNum++)
                {
                    if (GenMonth_Grid.Rows[nSelectedRow].Cells[nCellNum].Value != null)
                    {
                        grid_data[nCellNum] = GenMonth_Grid.Rows[nSelectedRow].Cells[nCellNum].Value.ToString();
                    }
                }
            }
        }


        /// <summary>
        /// This function handles the Cell Mouse down event of the Grid
        /// To implement the Drag Drop function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GenMonth_Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.RowIndex != -1) && (GenMonth_Grid.Rows[e.RowIndex].Cells[0].Value != null))
            {
                // The pressed row is selected so it stays highlighted while it is dragged.
                GenMonth_Grid.Rows[e.RowIndex].Selected = true;
                Microsoft.Office.Interop.Excel.Application xl_tmp;
                // ExcelApp must hold an interop Excel Application; otherwise this cast throws.
                xl_tmp = (Microsoft.Office.Interop.Excel.Application)ExcelApp;

                Microsoft.Office.Interop.Excel.Worksheet objSheet;
                objSheet = (Microsoft.Office.Interop.Excel.Worksheet)xl_tmp.ActiveSheet;

                int nSelectedRow = e.RowIndex;

                for (int nCellNum = 0; nCellNum < 7; nCellNum++)
                {
                    if (GenMonth_Grid.Rows[nSelectedRow].Cells[nCellNum].Value != null)
                    {
                        grid_data[nCellNum] = GenMonth_Grid.Rows[nSelectedRow].Cells[nCellNum].Value.ToString();
                    }
                }

                // With the table index option on, Table objects show the index combo and its
                // label, while other objects hide them. ReductionCombo is then refilled from the
                // object's area (grid_data[2]) and name (grid_data[0]).
                if (bTableIndex == true)
                {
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

                    Utilities.FillReductionCombo(ref ReductionCombo, grid_data[2], grid_data[0], "GenHDM data");
                    ReductionCombo.Enabled = true;
                }
                // Only the first press starts a copy drag of the object name. DoDragDrop returns
                // only when the drag ends, so the check below sees the result of the drop.
                if (e.Clicks == 1) GenMonth_Grid.DoDragDrop(GenMonth_Grid.Rows[e.RowIndex].Cells[0].Value.ToString(), DragDropEffects.Copy);
                
                // US culture is set while the Excel cell is read and is reset on both branches.
                Utilities.SetUSCulture();

                /*if the dropped object name is in the active cell, clear it and place the object marker */
                if((String)xl_tmp.ActiveCell.Text == GenMonth_Grid.Rows[e.RowIndex].Cells[0].Value.ToString())
                {
                    // The dropped name in the active cell shows the drop went to Excel: the text
                    // is cleared and m_IGSS_Object_xml_marker is called in its place.
                    xl_tmp.ActiveCell.Clear();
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
        /// This function is the click event of Filter Button
        /// Populates the Filter Grid, makes the Grid Invisible, Filter Grid Visible and
        /// sets the cursor in the filter grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterByForm_Click(object sender, EventArgs e)
        {
            // Apply and Exclude become usable once the filter form exists.
            ApplyFilter.Enabled = true;
            ExcludeFilter.Enabled = true;
            // Clearing columns and rows lets the empty-column check in m_MakeFilterGrid pass, so
            // the form is rebuilt from the current ds with an empty criteria row.
            Monthfilter.Columns.Clear();
            Monthfilter.Rows.Clear();
            m_MakeFilterGrid();
            FilterByForm.Enabled = true;
            GenMonth_Grid.Visible = false;
            Monthfilter.Visible = true; 
            // Focus and BeginEdit put the caret in the filter row, ready for typing.
            Monthfilter.Focus();
            Monthfilter.BeginEdit(true);
            // ReductionCombo is disabled while filtering when the table index option is on; the
            // next mouse-down on an object row enables it again.
            Monthfilter.RowHeadersWidth = 24;
            if(bTableIndex == true)
            ReductionCombo.Enabled = false;
        }
        
        /// <summary>
        /// This function is the click event of Apply Filter button
        /// Calls the Filter function and the new grid with filtered data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplyFilter_Click(object sender, EventArgs e)
        {
            GenMonth_Grid.Visible = true;
            Monthfilter.Visible = false;

            // m_SetFilter must run first, because the populate step reads match_record, which
            // m_SetFilter creates.
            m_SetFilter();
            m_Populate_Grid_After_Filter();
            // Clears the selection of row 1; every fill leaves at least 20 rows, so this row
            // exists.
            GenMonth_Grid.Rows[1].Selected = false;
            if (bTableIndex == true)
                ReductionCombo.Enabled = false;
        }
        
        /// <summary>
        /// This function is the click event of the cancel filter button
        /// Excludes the filter and populates the data without filter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExcludeFilter_Click(object sender, EventArgs e)
        {
            FilterByForm.Enabled = true;
            ApplyFilter.Enabled = false;
            ExcludeFilter.Enabled = false;
            GenMonth_Grid.Visible = true;
            Monthfilter.Visible = false;
            // Reloads from DBAccess instead of reusing the filtered view, so the grid returns to
            // the full list and the buttons return to their state at load.
            m_PopulateGridWithoutFilter();
            GenMonth_Grid.Rows[1].Selected = false;
            if (bTableIndex == true)
                ReductionCombo.Enabled = false;
        }
        
        /// <summary>
        ///  This function handle the mouse_hover event of the Filter Button
        ///  Shows up the tooltip of the button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilterByForm_MouseHover(object sender, EventArgs e)
        {
            // A ToolTip is created on each hover; ShowAlways lets it appear even when the form is
            // not active.
            ToolTip ObjToolTip = new ToolTip();
            ObjToolTip.Active = true;
            ObjToolTip.ShowAlways = true;
            ObjToolTip.SetToolTip(FilterByForm, Utilities.GetString("IDS_TXT_FILTERBY_FORM"));

        }

        /// <summary>
        ///  This function handle the mouse_hover event of the Apply Filter Button
        ///  Shows up the tooltip of the button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplyFilter_MouseHover(object sender, EventArgs e)
        {
            // A tooltip for the Apply button is created on each hover, in the same way as for the
            // Filter button.
            ToolTip objTooltip = new ToolTip();
            objTooltip.Active = true;
            objTooltip.ShowAlways = true;
            objTooltip.SetToolTip(ApplyFilter, Utilities.GetString("IDS_TXT_APPLY_FILTER"));
        }

        /// <summary>
        ///  This function handle the mouse_hover event of the Exclude Filter Button
        ///  Shows up the tooltip of the button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExcludeFilter_MouseHover(object sender, EventArgs e)
        {
            // A tooltip for the Exclude button is created on each hover, in the same way as for
            // the Filter button.
            ToolTip objTooltip = new ToolTip();
            objTooltip.Active = true;
            objTooltip.ShowAlways = true;
            objTooltip.SetToolTip(ExcludeFilter, Utilities.GetString("IDS_TXT_CANCEL_FILTER"));
        }

        #endregion
        #endregion
    }
}
