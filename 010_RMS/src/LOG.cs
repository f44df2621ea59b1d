/*
 * A Windows Forms user control that lists log objects from DBAccess.m_GetLogData in LOG_Grid and
 * lets the user narrow them with a one-row filter grid. ds holds the loaded DataSet. The
 * population, filter-grid and filter methods all read it. m_SetFilter builds the DataView
 * match_record, which m_Populate_Grid_After_Filter then consumes, so those two must run in that
 * order. Grid events copy the chosen row's cells into the caller's grid_data array. A mouse press
 * also drags the object name into the active Excel sheet and, on a match, calls
 * ObjActionPane.m_IGSS_Object_xml_marker.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace RMS
{
    public partial class LOG : UserControl
    {
        #region Declarations
        /// <summary>
        /// Held as object and cast to Excel.Application in LOG_Grid_CellMouseDown, so it must hold
        /// an Excel application before a row is pressed.
        /// </summary>
        public object ExcelApplication;
        /// <summary>
        /// Receives m_IGSS_Object_xml_marker calls after a double-click (when called from the
        /// action pane) or after a drag whose name ends up in the active cell.
        /// </summary>
        public ActionsPane1 ObjActionPane;
        /// <summary>
        /// Source tag from the constructor. "Expression" turns on bExpression, and the
        /// IDS_TXT_ACTIONPANE text enables the marker call on double-click.
        /// </summary>
        string strCalledSrc = "";
        public string strDataSource = "Log data";
        /// <summary>
        /// Replaced on every reload. Read by the grid builders, by m_MakeFilterGrid for combo items
        /// and by m_SetFilter as the filter's table.
        /// </summary>
        System.Data.DataSet ds = new System.Data.DataSet();
        /// <summary>
        /// Array shared by reference with the creator, so writes here are seen by whoever holds it.
        /// Handlers write indexes 0 to 6, so it needs at least seven elements.
        /// </summary>
        string[] grid_data;
        /// <summary>
        /// When true, the row handlers and filter buttons refill, select or disable
        /// AtomOrReduction; when false that combo is not touched.
        /// </summary>
        public bool m_bComboAttached;
        public ComboBox AtomOrReduction;
        /// <summary>
        /// Filtered view built by m_SetFilter and read by m_Populate_Grid_After_Filter.
        /// </summary>
        DataView match_record;
        /// <summary>
        /// Passed to DBAccess.m_GetLogData; it is set true for the "Expression" source and is never
        /// reset to false in this class.
        /// </summary>
        public bool bExpression;
        #endregion

        /// <summary>
        /// Stores the caller's source tag and result array. No data is loaded until the Load event.
        /// </summary>
        public LOG(string strColSrc, string[] grid_data1)
        {
            InitializeComponent();
            strCalledSrc = strColSrc;
            grid_data = grid_data1;
        }
        #region log grid events
        /// <summary>
        /// Loads the full, unfiltered list and starts in grid mode, with the filter grid hidden and
        /// the apply and cancel buttons disabled until FilterByForm is clicked.
        /// </summary>
        private void LOG_Load(object sender, EventArgs e)
        {
            m_PopulateGridWithoutFilter();
            // After a successful population the grid holds at least 20 rows, so index 1 exists.
            LOG_Grid.Rows[1].Selected = false;
            Log_Filter.Visible = false;
            ApplyFilter.Enabled = false;
            ExcludeFilter.Enabled = false;
        }

        /// <summary>
        /// Fills LOG_Grid from a fresh database read. Columns: 0 object, 1 description, 2 area, 3
        /// type display text, 4 hidden reduction, 5 unit text, 6 hidden English type name. Any
        /// exception is shown in ErrorExceptionDetails rather than thrown.
        /// </summary>
        private void m_PopulateGridWithoutFilter()
        {
            int nRows = 0;

            try
            {
                //Fill the logging and user defined data objects into the datagrid
                ds.Clear();
                //Check whether this control is called from Expression or from actionpane
                if (strCalledSrc == "Expression")
                {
                    bExpression = true;
                }
                // The returned DataSet replaces ds, so the Clear above only empties the previous
                // instance.
                ds = DBAccess.m_GetLogData(bExpression);
                nRows = ds.Tables[0].Rows.Count;
                // Columns are created only on the first call. Later reloads, such as from
                // ExcludeFilter_Click, reuse them and overwrite cell values.
                if (LOG_Grid.ColumnCount < 1)
                {
                    DataGridViewTextBoxColumn object_column = new DataGridViewTextBoxColumn();
                    object_column.Name = Utilities.GetString("IDS_TXT_OBJECT");
                    DataGridViewTextBoxColumn description_column = new DataGridViewTextBoxColumn();
                    description_column.Name = Utilities.GetString("IDS_TXT_DESCRIPTION");
                    DataGridViewTextBoxColumn area_Column = new DataGridViewTextBoxColumn();
                    area_Column.Name = Utilities.GetString("IDS_TXT_AREA");
                    DataGridViewTextBoxColumn type_column = new DataGridViewTextBoxColumn();
                    type_column.Name = Utilities.GetString("IDS_TXT_TYPE");
                    DataGridViewTextBoxColumn reduction_Column = new DataGridViewTextBoxColumn();
                    reduction_Column.Name = Utilities.GetString("IDS_TXT_REDUCTION");
                    DataGridViewTextBoxColumn unit_column = new DataGridViewTextBoxColumn();
                    unit_column.Name = Utilities.GetString("IDS_TXT_UNIT");
                    DataGridViewTextBoxColumn hidden_column = new DataGridViewTextBoxColumn();
                    hidden_column.Name = "HiddenColumn";

                    //make the columns unvisible after reading the values
                    reduction_Column.Visible = false;
                    hidden_column.Visible = false;

                    LOG_Grid.Columns.Add(object_column);
                    LOG_Grid.Columns.Add(description_column);
                    LOG_Grid.Columns.Add(area_Column);
                    LOG_Grid.Columns.Add(type_column);
                    LOG_Grid.Columns.Add(reduction_Column);
                    LOG_Grid.Columns.Add(unit_column);
                    LOG_Grid.Columns.Add(hidden_column);
                }

                // Pads the grid to at least 20 rows. For example, 5 records give 20 rows with 15
                // blank, and 35 records give 35 rows. Blank rows have a null Cells[0], which the
                // row handlers use to ignore them.
                if (ds.Tables[0].Rows.Count < 20)
                {
                    LOG_Grid.RowCount = 20;
                }
                else if (ds.Tables[0].Rows.Count >= 20)
                {
                    LOG_Grid.RowCount = ds.Tables[0].Rows.Count;
                }
                // y always equals i; it indexes the data row while i indexes the grid row.
                int y = 0;
                for (int i = 0; i < nRows; i++)
                {
                    LOG_Grid.Rows[i].Cells[0].Value = ds.Tables[0].Rows[y]["ENAME"].ToString();
                    LOG_Grid.Rows[i].Cells[1].Value = ds.Tables[0].Rows[y]["DESCRIPTION"].ToString();
                    LOG_Grid.Rows[i].Cells[2].Value = ds.Tables[0].Rows[y]["AREA"].ToString();
                    string type = ds.Tables[0].Rows[y]["ETYPE"].ToString();
                    // Maps the ETYPE code to display text in column 3 and a fixed English name in
                    // column 6. The English name is what LOG_Grid_CellMouseDown compares against.
                    // A code outside these five leaves both cells unset.
                    switch(type)
                    {
                        case "256":
                            LOG_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_DIGITAL");
                            LOG_Grid.Rows[i].Cells[6].Value = "Digital";
                            break;
                        case "512":
                            LOG_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_ANALOGUE");
                            LOG_Grid.Rows[i].Cells[6].Value = "Analogue";
                            break;
                        case "1024":
                            LOG_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_COUNTER");
                            LOG_Grid.Rows[i].Cells[6].Value = "Counter";
                            break;
                        case "2048":
                            LOG_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_TABLE");
                            LOG_Grid.Rows[i].Cells[6].Value = "Table";
                            break;
                        case "4096":
                            LOG_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_STRING");
                            LOG_Grid.Rows[i].Cells[6].Value = "String";
                            break;
                    }
                    m_SetReduction(LOG_Grid.Rows[i], ds.Tables[0].Rows[y]);
                    
                    // Get the unit text
                    string strUnitText = "";
                    // An empty Unit value gives an empty unit cell. Otherwise the number is
                    // resolved to text by a separate DBAccess.m_GetUnitTxt call for each row.
                    string strUnitNumber = ds.Tables[0].Rows[y]["Unit"].ToString();
                    if (strUnitNumber != "")
                    {
                        strUnitText = DBAccess.m_GetUnitTxt(strUnitNumber);
                    }
                    LOG_Grid.Rows[i].Cells[5].Value = strUnitText;
                  
                    
                    y++;
                }
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails log = new ErrorExceptionDetails(ex);
                log.ShowDialog();
            }
        }

        private void LOG_Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowindex = e.RowIndex;
            for (int i = 0; i < 6; i++)
            {
                if (LOG_Grid.Rows[rowindex].Cells[i].Value != null)
                {
                    grid_data[i] = LOG_Grid.Rows[rowindex].Cells[i].Value.ToString();
                }
            }
            if (strCalledSrc == Utilities.GetString("IDS_TXT_ACTIONPANE"))
            {
                ObjActionPane.m_IGSS_Object_xml_marker();
            }
        }

        /// <summary>
        /// Builds the four criteria columns (object, description, area combo, type combo) only when
        /// the filter grid has none. FilterByForm_Click clears the columns first, so the combo
        /// lists are rebuilt from the current ds each time.
        /// </summary>
        private void m_MakeFilterGrid()
        {
            if (Log_Filter.ColumnCount < 1)
            {
                LOG_Grid.Visible = false;
                Log_Filter.Visible = true;

                //Create column for the Filter grid
                DataGridViewTextBoxColumn filter_object_column = new DataGridViewTextBoxColumn();
                filter_object_column.Name = Utilities.GetString("IDS_TXT_OBJECT");
                DataGridViewTextBoxColumn filter_description_column = new DataGridViewTextBoxColumn();
                filter_description_column.Name = Utilities.GetString("IDS_TXT_DESCRIPTION");
                filter_description_column.Width = 140;
                DataGridViewComboBoxColumn filter_area_column = new DataGridViewComboBoxColumn();
                filter_area_column.Name = Utilities.GetString("IDS_TXT_AREA");
                // Adds each distinct AREA value once, in first-seen order.
                foreach (DataRow record in ds.Tables[0].Rows)
                {
                    if (!filter_area_column.Items.Contains(record["AREA"].ToString()))
                    {
                        filter_area_column.Items.Add(record["AREA"].ToString());
                    }
                }
                filter_area_column.DisplayStyleForCurrentCellOnly = true;
                filter_area_column.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                DataGridViewComboBoxColumn filter_type_column = new DataGridViewComboBoxColumn();
                filter_type_column.Name = Utilities.GetString("IDS_TXT_TYPE");
                filter_type_column.Width = 130;
                // Collects distinct ETYPE codes first; the blocks below then swap known codes for
                // English names.
                foreach (DataRow record in ds.Tables[0].Rows)
                {
                    if (!filter_type_column.Items.Contains(record["ETYPE"].ToString()))
                    {
                        filter_type_column.Items.Add(record["ETYPE"].ToString());
                    }
                }
                // Each known code is replaced at its own position, so order is kept. For example,
                // ["512","256"] becomes ["Analogue","Digital"]. Codes not listed stay numeric, and
                // m_FindObjType passes them back unchanged.
                if (filter_type_column.Items.Contains("256"))
                {
                    int pos = filter_type_column.Items.IndexOf("256");
                    filter_type_column.Items.Remove("256");
                    filter_type_column.Items.Insert(pos, "Digital");
                }
                if (filter_type_column.Items.Contains("512"))
                {
                    int pos = filter_type_column.Items.IndexOf("512");
                    filter_type_column.Items.Remove("512");
                    filter_type_column.Items.Insert(pos, "Analogue");
                }
                if (filter_type_column.Items.Contains("1024"))
                {
                    int pos = filter_type_column.Items.IndexOf("1024");
                    filter_type_column.Items.Remove("1024");
                    filter_type_column.Items.Insert(pos, "Counter");
                }
                if (filter_type_column.Items.Contains("2048"))
                {
                    int pos = filter_type_column.Items.IndexOf("2048");
                    filter_type_column.Items.Remove("2048");
                    filter_type_column.Items.Insert(pos, "Table");
                }
                if (filter_type_column.Items.Contains("4096"))
                {
                    int pos = filter_type_column.Items.IndexOf("4096");
                    filter_type_column.Items.Remove("4096");
                    filter_type_column.Items.Insert(pos, "String");
                }
                filter_type_column.DisplayStyleForCurrentCellOnly = true;
                filter_type_column.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                Log_Filter.Columns.AddRange(filter_object_column);
                Log_Filter.Columns.AddRange(filter_description_column);
                Log_Filter.Columns.AddRange(filter_area_column);
                Log_Filter.Columns.AddRange(filter_type_column); 
                // A single criteria row; m_SetFilter reads only row 0.
                Log_Filter.RowCount = 1;
            }
        }

        /// <summary>
        /// Joins each non-null criteria cell into a DataView RowFilter with AND, in the order
        /// object, area, description, type. With all cells empty the filter is "", and every row
        /// matches.
        /// </summary>
        private void m_SetFilter()
        {
            bool bHeaderApplied = false;
            string strwhere = "";
            match_record = new DataView();
            match_record.Table = ds.Tables[0];
            match_record.AllowDelete = false;
            match_record.AllowEdit = false;
            match_record.AllowNew = false;
            match_record.RowFilter = "";
            if ((Log_Filter.Rows[0].Cells[0].Value != null))
            {
                // Single quotes are doubled so the text stays inside the literal. The user's text
                // goes straight into LIKE, so without a wildcard it matches exactly. For example,
                // "TANK*" with type Digital gives " ENAME LIKE 'TANK*' AND (ETYPE = 256 )".
                strwhere = strwhere + " ENAME LIKE '" + Log_Filter.Rows[0].Cells[0].Value.ToString().Replace("'", "''") + "'";
                bHeaderApplied = true;
            }
            if ((Log_Filter.Rows[0].Cells[2].Value != null))
            {
                if ((bHeaderApplied))
                {
                    strwhere = strwhere + " AND ";
                }
                strwhere = strwhere + " AREA LIKE '" + Log_Filter.Rows[0].Cells[2].Value.ToString().Replace("'", "''") + "'";
                bHeaderApplied = true;
            }
            if ((Log_Filter.Rows[0].Cells[1].Value != null))
            {
                if ((bHeaderApplied))
                {
                    strwhere = strwhere + " AND ";
                }
                // The description criterion also accepts rows whose DESCRIPTION is empty.
                strwhere = strwhere + "(DESCRIPTION LIKE '" + Log_Filter.Rows[0].Cells[1].Value.ToString().Replace("'", "''") + "' OR DESCRIPTION = '')";
                bHeaderApplied = true;
            }
            if ((Log_Filter.Rows[0].Cells[3].Value != null))
            {
                // Turns the English combo name back into its numeric code, which is placed
                // unquoted in the comparison.
                string strtype = m_FindObjType(Log_Filter.Rows[0].Cells[3].Value.ToString());
                if ((bHeaderApplied))
                {
                    strwhere = strwhere + " AND ";
                }
                strwhere = strwhere + "(ETYPE = " + strtype + " )";
                bHeaderApplied = true;
            }
            try
            {
                // An invalid expression throws here; the error is shown in a dialog instead of
                // propagating.
                match_record.RowFilter = strwhere;
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails log = new ErrorExceptionDetails(ex);
                log.ShowDialog();
            }
        }
        
        /// <summary>
        /// Inverse of the ETYPE mapping used by the grid builders. For example, "Counter" gives
        /// "1024", and any other text is returned as given.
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
                case "String":
                    strType = "4096";
                    break;
            }
            return strType;
        }
        /// <summary>
        /// Maps a reduction name to its DRM column name, the reverse of m_SetReduction. For
        /// example, "Sum" gives "DRM_SUM", and unmatched text is returned unchanged.
        /// </summary>
        private string m_FindReduction(string strReduction)
        {
            switch(strReduction)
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
            }
            return strReduction;
        }

        /// <summary>
        /// Sets the hidden reduction column of a grid row from the DRM columns of its data row.
        /// </summary>
        private static void m_SetReduction(DataGridViewRow gridRow, DataRow row)
        {
            // The first non-empty DRM column in this fixed order wins. For example, a row with
            // both DRM_MIN and DRM_MAX set shows "Minimum". When none is set, the cell keeps
            // whatever value it already held.
            if (row["DRM_AVG"].ToString() != "")
            {
                gridRow.Cells[4].Value ="Average";
            }
            else if (row["DRM_MIN"].ToString() != "")
            {
                gridRow.Cells[4].Value = "Minimum";
            }
            else if (row["DRM_MAX"].ToString() != "")
            {
                gridRow.Cells[4].Value = "Maximum";
            }
            else if (row["DRM_SUM"].ToString() != "")
            {
                gridRow.Cells[4].Value = "Sum";
            }
            else if (row["DRM_ACT"].ToString() != "")
            {
                gridRow.Cells[4].Value = "Actual";
            }
            else if (row["DRM_CHG"].ToString() != "")
            {
                gridRow.Cells[4].Value = "Changes";
            }
            else if (row["DRM_DIF"].ToString() != "")
            {
                gridRow.Cells[4].Value = "Difference";
            }
        }

        /// <summary>
        /// Requires m_SetFilter to have built match_record first. With matches, it rebuilds the
        /// grid from them using the same layout and 20-row padding as the unfiltered load. With
        /// none, it leaves the old rows in place and returns the user to the filter grid.
        /// </summary>
        private void m_Populate_Grid_After_Filter()
        {
            if (match_record.Count > 0)
            {
                DataTable dtFiltered = new DataTable();
                // ToTable copies the filtered rows so they can be indexed by position.
                dtFiltered = match_record.ToTable();
                LOG_Grid.Rows.Clear();
                if (dtFiltered.Rows.Count < 20)
                {
                    LOG_Grid.RowCount = 20;
                }
                else if (dtFiltered.Rows.Count >= 20)
                {
                    LOG_Grid.RowCount = dtFiltered.Rows.Count;
                }
                // i always equals y; it indexes the copied table while y indexes the grid.
                int i = 0;
                for (int y = 0; y < dtFiltered.Rows.Count; y++)
                {
                    LOG_Grid.Rows[y].Cells[0].Value = dtFiltered.Rows[i]["ENAME"].ToString();
                    LOG_Grid.Rows[y].Cells[1].Value = dtFiltered.Rows[i]["DESCRIPTION"].ToString();
                    LOG_Grid.Rows[y].Cells[2].Value = dtFiltered.Rows[i]["AREA"].ToString();
                    string type = dtFiltered.Rows[i]["ETYPE"].ToString();
                    switch (type)
                    {
                        case "256":
                            LOG_Grid.Rows[y].Cells[3].Value = Utilities.GetString("IDS_TXT_DIGITAL");
                            LOG_Grid.Rows[y].Cells[6].Value = "Digital";
                            break;
                        case "512":
                            LOG_Grid.Rows[y].Cells[3].Value = Utilities.GetString("IDS_TXT_ANALOGUE");
                            LOG_Grid.Rows[y].Cells[6].Value = "Analogue";
                            break;
                        case "1024":
                            LOG_Grid.Rows[y].Cells[3].Value = Utilities.GetString("IDS_TXT_COUNTER");
                            LOG_Grid.Rows[y].Cells[6].Value = "Counter";
                            break;
                        case "2048":
                            LOG_Grid.Rows[y].Cells[3].Value = Utilities.GetString("IDS_TXT_TABLE");
                            LOG_Grid.Rows[y].Cells[6].Value = "Table";
                            break;
                        case "4096":
                            LOG_Grid.Rows[y].Cells[3].Value = Utilities.GetString("IDS_TXT_STRING");
                            LOG_Grid.Rows[y].Cells[6].Value = "String";
                            break;
                    }
                    m_SetReduction(LOG_Grid.Rows[y], dtFiltered.Rows[i]);
                    // Get the unit text
                    string strUnitText = "";
                    string strUnitNumber = dtFiltered.Rows[i]["Unit"].ToString();
                    if (strUnitNumber != "")
                    {
                        strUnitText = DBAccess.m_GetUnitTxt(strUnitNumber);
                    }
                    LOG_Grid.Rows[y].Cells[5].Value = strUnitText;
                    i++;
                }
            }
            // No match: the grid keeps its previous contents while the filter grid is shown again
            // in edit mode, so the criteria can be changed.
            if (match_record.Count == 0)
            {
                LOG_Grid.Visible = false;
                Log_Filter.Visible = true;
                Log_Filter.Focus();
                Log_Filter.BeginEdit(true);
                MessageBox.Show(Utilities.GetString("IDS_NO_MATCH_FOUND"));
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Ignores the header row (-1) and blank padding rows. Copies cells 0 to 5 but not the
        /// hidden English type, and calls the marker only when the control was created from the
        /// action pane.
        /// </summary>
        private void LOG_Grid_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && LOG_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                int rowindex = e.RowIndex;
                for (int i = 0; i < 6; i++)
                {
                    if (LOG_Grid.Rows[rowindex].Cells[i].Value != null)
                    {
                        grid_data[i] = LOG_Grid.Rows[rowindex].Cells[i].Value.ToString();
                    }
                }
                if (strCalledSrc == Utilities.GetString("IDS_TXT_ACTIONPANE"))
                {
                    ObjActionPane.m_IGSS_Object_xml_marker();
                }
            }
        }

        /// <summary>
        /// Records "Log data" as the action pane's user data source on every row entry, blank rows
        /// included. It then copies all seven cells, including the hidden English type, for a
        /// filled row.
        /// </summary>
        private void LOG_Grid_RowEnter_1(object sender, DataGridViewCellEventArgs e)
        {
            ActionsPane1.strUserDataSrc = "Log data";
            if (e.RowIndex != -1 && LOG_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                int rowindex = e.RowIndex;
                // Null cells are skipped, so grid_data keeps the previous row's value at those
                // indexes.
                for (int i = 0; i < 7; i++)
                {
                    if (LOG_Grid.Rows[rowindex].Cells[i].Value != null)
                    {
                        grid_data[i] = LOG_Grid.Rows[rowindex].Cells[i].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Selects the pressed row and copies its seven cells into grid_data. It then starts a drag
        /// of the object name. Afterwards, if the active Excel cell's text equals that name, it
        /// clears the cell and calls the marker.
        /// </summary>
        private void LOG_Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && LOG_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                LOG_Grid.Rows[e.RowIndex].Selected = true;
                Excel.Application objxlApp = (Excel.Application)ExcelApplication;
                Excel.Worksheet objSheet = new Excel.Worksheet();
                objSheet = (Excel.Worksheet)objxlApp.ActiveSheet;
                int rowindex = e.RowIndex;
                for (int i = 0; i < 7; i++)
                {
                    if (LOG_Grid.Rows[rowindex].Cells[i].Value != null)
                    {
                        grid_data[i] = LOG_Grid.Rows[rowindex].Cells[i].Value.ToString();
                    }
                }
                if (m_bComboAttached)
                {
                    // The combo is filled from the type display text (grid_data[3]). The preset
                    // index comes from the English name (grid_data[6]): Digital is 1, Analogue is
                    // 2, anything else is 0.
                    Utilities.FillReductionAtomCombo(ref AtomOrReduction, true, grid_data[3]);
                    AtomOrReduction.Enabled = true;
                    if (grid_data[6].CompareTo("Digital") == 0)
                    {
                        AtomOrReduction.SelectedIndex = 1;
                    }
                    else if (grid_data[6].CompareTo("Analogue") == 0)
                    {
                        AtomOrReduction.SelectedIndex = 2;
                    }
                    else
                    {
                        AtomOrReduction.SelectedIndex = 0;
                    }
                }
                // Only a single click starts the drag, copying the object name. DoDragDrop returns
                // after the drag ends, so the Excel check below sees the cell state after the
                // drop.
                if (e.Clicks == 1) LOG_Grid.DoDragDrop(LOG_Grid.Rows[e.RowIndex].Cells[0].Value.ToString(), DragDropEffects.Copy);
                // The Excel read runs under the culture set by SetUSCulture. Both branches call
                // ResetTheCurrentCulture, and the matching branch does so before the marker call.
                Utilities.SetUSCulture();
                object text = objxlApp.ActiveCell.Text;
                string strText = text.ToString();
                if (strText == LOG_Grid.Rows[e.RowIndex].Cells[0].Value.ToString())
                {
                    objxlApp.ActiveCell.Clear();
                    Utilities.ResetTheCurrentCulture();
                    ObjActionPane.m_IGSS_Object_xml_marker();
                }
                else
                {
                    Utilities.ResetTheCurrentCulture();
                }
            }
        }

        #endregion

        #region Events for filter controls
        /// <summary>
        /// Enters filter mode: enables the apply and cancel buttons and clears the filter grid so
        /// m_MakeFilterGrid rebuilds it. It then starts editing the criteria row and disables the
        /// attached combo.
        /// </summary>
        private void FilterByForm_Click(object sender, EventArgs e)
        {
            ApplyFilter.Enabled = true;
            ExcludeFilter.Enabled = true;
            Log_Filter.Columns.Clear();
            Log_Filter.Rows.Clear();
            m_MakeFilterGrid();
            FilterByForm.Enabled = true;
            LOG_Grid.Visible = false;
            Log_Filter.Visible = true;
            Log_Filter.Focus();
            Log_Filter.BeginEdit(true);
            Log_Filter.RowHeadersWidth = 24;
            if (m_bComboAttached)
            {
                AtomOrReduction.Enabled = false;
            }
        }
        /// <summary>
        /// m_SetFilter must run before m_Populate_Grid_After_Filter, which reads the view it
        /// builds.
        /// </summary>
        private void ApplyFilter_Click(object sender, EventArgs e)
        {
            LOG_Grid.Visible = true;
            Log_Filter.Visible = false;
            m_SetFilter();
            m_Populate_Grid_After_Filter();
            // After either branch of m_Populate_Grid_After_Filter the grid holds at least 20 rows,
            // so index 1 exists.
            LOG_Grid.Rows[1].Selected = false;
            if (m_bComboAttached)
            {
                AtomOrReduction.Enabled = false;
            }
        }

        /// <summary>
        /// Leaves filter mode and resets the buttons. The full list is then reloaded from the
        /// database by m_PopulateGridWithoutFilter rather than restored from ds.
        /// </summary>
        private void ExcludeFilter_Click(object sender, EventArgs e)
        {
            FilterByForm.Enabled = true;
            ApplyFilter.Enabled = false;
            ExcludeFilter.Enabled = false;
            LOG_Grid.Visible = true;
            Log_Filter.Visible = false;
            m_PopulateGridWithoutFilter();
            LOG_Grid.Rows[1].Selected = false;
            if (m_bComboAttached)
            {
                AtomOrReduction.Enabled = false;
            }
        }

        private void FilterByForm_MouseHover(object sender, EventArgs e)
        {
            // Each hover creates a new ToolTip bound to the button with its text from
            // Utilities.GetString; the two handlers below do the same for their buttons.
            ToolTip tooltip = new ToolTip();
            tooltip.Active = true;
            tooltip.ShowAlways = true;
            tooltip.SetToolTip(FilterByForm, Utilities.GetString("IDS_TXT_FILTERBY_FORM"));
        }

        private void ApplyFilter_MouseHover(object sender, EventArgs e)
        {
            ToolTip tooltip = new ToolTip();
            tooltip.Active = true;
            tooltip.ShowAlways = true;
            tooltip.SetToolTip(ApplyFilter, Utilities.GetString("IDS_TXT_APPLY_FILTER"));
        }

        private void ExcludeFilter_MouseHover(object sender, EventArgs e)
        {
            ToolTip tooltip = new ToolTip();
            tooltip.Active = true;
            tooltip.ShowAlways = true;
            tooltip.SetToolTip(ExcludeFilter, Utilities.GetString("IDS_TXT_CANCEL_FILTER"));
        }

        /// <summary>
        /// A key-down on the filter grid runs the same steps as ApplyFilter_Click: hide the filter,
        /// build the view, repopulate the grid, deselect row 1 and disable the combo.
        /// </summary>
        private void Log_Filter_KeyDown(object sender, KeyEventArgs e)
        {
            LOG_Grid.Visible = true;
            Log_Filter.Visible = false;
            m_SetFilter();
            m_Populate_Grid_After_Filter();
            LOG_Grid.Rows[1].Selected = false;
            if (m_bComboAttached)
            {
                AtomOrReduction.Enabled = false;
            }
        }
        #endregion
    }
}
