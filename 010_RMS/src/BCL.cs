/*
 * Shows the rows from DBAccess.m_GetBCL_Data in a grid, with type codes turned into names, the
 * filled reduction columns joined into one text and units looked up, and lets the user narrow them
 * through a one-row form grid. Filter by form builds that form from the loaded data set. Apply
 * turns the form's cells into a DataView row filter and refills the grid from the view, and
 * Exclude reloads every row. Entering, double-clicking or pressing a row copies its seven cells
 * into the caller's grid_data array, and pressing also starts a drag of the object name towards
 * the Excel sheet held in ExcelApp. The data set ds is shared: the grid, the filter form and the
 * filter all read it, so it must be loaded before any of them runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using Excel = Microsoft.Office.Interop.Excel;

namespace RMS
{
    public partial class BCL : UserControl
    { 
        /// <summary>
        /// Set from outside. CellMouseDown casts it to an Excel Application and reads its active
        /// sheet and cell, so it must hold one before a grid row is pressed.
        /// </summary>
        public object ExcelApp = null;
        /// <summary>
        /// Array the creator passes in and reads back. The row handlers write cells 0 to 6 into it,
        /// so it needs at least seven slots, and a null cell leaves that slot's earlier value in
        /// place.
        /// </summary>
        string[] grid_data = null;
        /// <summary>
        /// When true, pressing a row shows or hides the table index controls and fills
        /// ReductionCombo, and the filter buttons disable that combo.
        /// </summary>
        public bool bTableIndex = false;

        /// <summary>
        /// Built by m_SetFilter over ds.Tables[0] and read by m_Populate_Grid_After_Filter, so the
        /// two must run in that order.
        /// </summary>
        private DataView match_record = null;
        /// <summary>
        /// On double-click this is compared with the localized action pane text to decide whether
        /// ObjActionPane is called.
        /// </summary>
        private string strCalledSrc = "";
        /// <summary>
        /// Must be set before a double-click whose caller text matches, or before a row press that
        /// leaves the object name in the active cell, since both call it.
        /// </summary>
        public ActionsPane1 ObjActionPane;
        public string strDataSource = "BCL data";
        /// <summary>
        /// strColSrc says who opened the control. grid_data1 is an array and so is kept by
        /// reference, which means the caller sees every value the row handlers write.
        /// </summary>
        public BCL(string strColSrc, string[] grid_data1)
        {
            InitializeComponent();
            strCalledSrc = strColSrc;
            grid_data = grid_data1;
        }
        /// <summary>
        /// Holds the last load from DBAccess.m_GetBCL_Data. Its first table feeds the grid, the
        /// filter form's choices and the filter view.
        /// </summary>
        DataSet ds = new DataSet();
     

        /// <summary>
        /// Loads every row first so that ds is filled before a filter button can be used. Apply and
        /// Exclude stay disabled until Filter by form builds the form.
        /// </summary>
        private void BCL_Load(object sender, EventArgs e)
        {
            m_PopulateGridWithoutFilter();
            BCL_filter.Visible = false;
            BCL_Grid.Rows[1].Selected = false;
            ApplyFilter.Enabled = false;
            ExcludeFilter.Enabled = false;
        }

        /// <summary>
        /// Fills BCL_Grid from a fresh database load, writing table row i into grid row i.
        /// </summary>
        private void m_PopulateGridWithoutFilter ()
        {
            int iCount = 0;
            try
            {
                ds.Clear();
                ds = DBAccess.m_GetBCL_Data();

                iCount = ds.Tables[0].Rows.Count;
                // Columns are added only on the first call, so later reloads reuse them. Their
                // order fixes the cell indexes 0 to 6 that every handler in the control uses.
                if (this.BCL_Grid.ColumnCount < 1)
                {
                    DataGridViewTextBoxColumn name = new DataGridViewTextBoxColumn();
                    name.Name = Utilities.GetString("IDS_TXT_OBJECT");
                    DataGridViewTextBoxColumn desc = new DataGridViewTextBoxColumn();
                    desc.Name = Utilities.GetString("IDS_TXT_DESCRIPTION");
                    DataGridViewTextBoxColumn Area = new DataGridViewTextBoxColumn();
                    Area.Name = Utilities.GetString("IDS_TXT_AREA");
                    DataGridViewTextBoxColumn Type = new DataGridViewTextBoxColumn();
                    Type.Name = Utilities.GetString("IDS_TXT_TYPE");
                    DataGridViewTextBoxColumn Reduction = new DataGridViewTextBoxColumn();
                    Reduction.Name = Utilities.GetString("IDS_TXT_REDUCTION");
                    DataGridViewTextBoxColumn Units = new DataGridViewTextBoxColumn();
                    Units.Name = Utilities.GetString("IDS_TXT_UNIT");
                    
                    // Column 6 keeps the English type name whatever the display language.
                    // CellMouseDown tests it for "Table", and grid_data[6] carries it to the
                    // caller.
                    DataGridViewTextBoxColumn HiddenCol = new DataGridViewTextBoxColumn();
                    HiddenCol.Name = "HiddenColumn";
                    HiddenCol.Visible = false;

                    this.BCL_Grid.Columns.Add(name);
                    this.BCL_Grid.Columns.Add(desc);
                    this.BCL_Grid.Columns.Add(Area);
                    this.BCL_Grid.Columns.Add(Type);
                    this.BCL_Grid.Columns.Add(Reduction);
                    this.BCL_Grid.Columns.Add(Units);
                    this.BCL_Grid.Columns.Add(HiddenCol); 
                }
                // The grid always has at least 20 rows. For example, 5 records give 20 rows with
                // rows 5 to 19 empty, and 35 records give 35 rows. Empty rows have a null first
                // cell, which the row handlers check before using a row.
                if (ds.Tables[0].Rows.Count <= 20)
                {
                    BCL_Grid.RowCount = 20;
                }
                else if (ds.Tables[0].Rows.Count > 20)
                {
                    BCL_Grid.RowCount = ds.Tables[0].Rows.Count;
                }

                int j = 0;
                for (int i = 0; i < iCount; i++)
                {
                    BCL_Grid.Rows[i].Cells[0].Value = ds.Tables[0].Rows[j]["ENAME"].ToString();
                    BCL_Grid.Rows[i].Cells[1].Value = ds.Tables[0].Rows[j]["DESCRIPTION"].ToString();
                    BCL_Grid.Rows[i].Cells[2].Value = ds.Tables[0].Rows[j]["AREA"].ToString();
                     
                    string strObject = ds.Tables[0].Rows[j]["ETYPE"].ToString();
                    // Only the four codes shown get a type text. Any other ETYPE leaves cells 3
                    // and 6 unset.
                    switch (strObject)
                    {
                        case "256":
                            BCL_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_DIGITAL");
                            BCL_Grid.Rows[i].Cells[6].Value = "Digital";
                            break;
                        case "512":
                            BCL_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_ANALOGUE");
                            BCL_Grid.Rows[i].Cells[6].Value = "Analogue";
                            break;
                        case "1024":
                            BCL_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_COUNTER");
                            BCL_Grid.Rows[i].Cells[6].Value = "Counter";
                            break;
                        case "2048":
                            BCL_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_TABLE");
                            BCL_Grid.Rows[i].Cells[6].Value = "Table";
                            break;
                    }
                    // Lists each reduction whose DRM_* column is not empty, in a fixed order,
                    // separated by commas. For example, values only in DRM_AVG and DRM_MAX give
                    // the DR_AVG text, a comma, then the DR_MAX text. A comma is added only when
                    // the string already holds an entry.
                    string strRed = "";
                    if (ds.Tables[0].Rows[j]["DRM_AVG"].ToString() != "")
                    {
                        if (strRed != "")
                        { strRed += ","; }
                        strRed += Utilities.GetString("DR_AVG");
                    }
                    if (ds.Tables[0].Rows[j]["DRM_MIN"].ToString() != "")
                    {
                        if (strRed != "")
                        { strRed += ","; }
                        strRed += Utilities.GetString("DR_MIN");
                    }
                    if (ds.Tables[0].Rows[j]["DRM_MAX"].ToString() != "")
                    {
                        if (strRed != "")
                        { strRed += ","; }
                        strRed += Utilities.GetString("DR_MAX");
                    }
                    if (ds.Tables[0].Rows[j]["DRM_SUM"].ToString() != "") 
                    {
                        if (strRed != "")
                        { strRed += ","; }
                        strRed += Utilities.GetString("DR_SUM");
                    }
                    if (ds.Tables[0].Rows[j]["DRM_ACT"].ToString() != "")
                    {
                        if (strRed != "")
                        { strRed += ","; }
                        strRed += Utilities.GetString("DR_ACT");
                    }
                    if (ds.Tables[0].Rows[j]["DRM_CHG"].ToString() != "")
                    {
                        if (strRed != "")
                        { strRed += ","; }
                        strRed += Utilities.GetString("DR_CHG");
                    }
                    if (ds.Tables[0].Rows[j]["DRM_DIF"].ToString() != "")
                    {
                        if (strRed != "")
                        { strRed += ","; }
                        strRed += Utilities.GetString("DR_DIF");
                    }

                    BCL_Grid.Rows[i].Cells[4].Value = strRed;
                    // The unit text is looked up in the database for each row, but only when the
                    // Unit column has text. Otherwise cell 5 gets an empty string.
                    string strUnitText = "";
                    string strUnit = ds.Tables[0].Rows[j]["Unit"].ToString();
                    if (strUnit != "")
                    {
                        strUnitText = DBAccess.m_GetUnitTxt(strUnit);
                    }
                    BCL_Grid.Rows[i].Cells[5].Value = strUnitText;
                    j++;
                }
            }

            catch (Exception ex)
            {
                // An error during the load or the fill is shown in a dialog, and rows not yet
                // written keep whatever they held before.
                ErrorExceptionDetails objErrorEx = new ErrorExceptionDetails(ex);
                objErrorEx.ShowDialog();
            }
        }
        /// <summary>
        /// Builds the one-row filter form from ds. FilterByForm_Click clears the form's columns
        /// first, so the form is rebuilt from the current data each time it opens.
        /// </summary>
        private void m_MakeFilterGrid()
        {
            if (BCL_filter.ColumnCount < 1)
            {
                BCL_Grid.Visible = false;
                BCL_filter.Visible = true;

                DataGridViewTextBoxColumn name = new DataGridViewTextBoxColumn();
                name.Name = Utilities.GetString("IDS_TXT_OBJECT");
                DataGridViewTextBoxColumn desc = new DataGridViewTextBoxColumn();
                desc.Name = Utilities.GetString("IDS_TXT_DESCRIPTION");
                DataGridViewComboBoxColumn Area = new DataGridViewComboBoxColumn();
                Area.Name = Utilities.GetString("IDS_TXT_AREA");
                // The area choices are the distinct AREA values in load order. The Contains check
                // lists each value once.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!Area.Items.Contains(dr["AREA"].ToString()))
                    {
                        Area.Items.Add(dr["AREA"].ToString());
                    }
                }
                Area.DisplayStyleForCurrentCellOnly = true;
                Area.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                DataGridViewComboBoxColumn Type = new DataGridViewComboBoxColumn();
                Type.Name = Utilities.GetString("IDS_TXT_TYPE");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (!Type.Items.Contains(dr["ETYPE"].ToString()))
                    {
                        Type.Items.Add(dr["ETYPE"].ToString());
                    }
                }
                // Each known type code is swapped for its English name at the same index, so the
                // list keeps its load order. Codes outside the four stay as raw numbers.
                // m_FindObjType turns the names back into codes.
                if (Type.Items.Contains("256"))
                {
                     int i1=Type.Items.IndexOf("256");
                    Type.Items.Remove("256");
                    Type.Items.Insert(i1, "Digital");
                }if (Type.Items.Contains("512"))
                {
                    int i2= Type.Items.IndexOf("512");
                    Type.Items.Remove("512"); Type.Items.Insert(i2, "Analogue");
                }
                if (Type.Items.Contains("1024")) {
                     int i3=Type.Items.IndexOf("1024");
                    Type.Items.Remove("1024");Type.Items.Insert(i3, "Counter"); }
                if (Type.Items.Contains("2048")) {
                    int i4=Type.Items.IndexOf("2048");
                    Type.Items.Remove("2048"); Type.Items.Insert(i4, "Table"); }
                Type.DisplayStyleForCurrentCellOnly = true;
                Type.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                DataGridViewComboBoxColumn Reduction = new DataGridViewComboBoxColumn();
                Reduction.Name = Utilities.GetString("IDS_TXT_REDUCTION");

                // Reduction choices are the localized texts, which m_FindReduction maps to columns
                // as well as the English names.
                Reduction.Items.Add(Utilities.GetString("DR_AVG"));
                Reduction.Items.Add(Utilities.GetString("DR_MIN"));
                Reduction.Items.Add(Utilities.GetString("DR_MAX"));
                Reduction.Items.Add(Utilities.GetString("DR_SUM"));
                Reduction.Items.Add(Utilities.GetString("DR_ACT"));
                Reduction.Items.Add(Utilities.GetString("DR_CHG"));
                Reduction.Items.Add(Utilities.GetString("DR_DIF"));
                Reduction.DisplayStyleForCurrentCellOnly = true;
                Reduction.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                // Columns go in as object, description, area, type and reduction. m_SetFilter
                // reads the cells at exactly these positions.
                BCL_filter.Columns.AddRange(new DataGridViewColumn[] { name });
                BCL_filter.Columns.AddRange(new DataGridViewColumn[] { desc });
                BCL_filter.Columns.AddRange(new DataGridViewColumn[] { Area });
                BCL_filter.Columns.AddRange(new DataGridViewColumn[] { Type });
                BCL_filter.Columns.AddRange(new DataGridViewColumn[] { Reduction });

                // A single row holds the user's criteria.
                BCL_filter.RowCount = 1;

            }
        }

        /// <summary>
        /// Turns the filled cells of the filter form into a DataView row filter over ds.Tables[0],
        /// joining the conditions with AND. Empty cells add nothing, so an untouched form gives an
        /// empty filter, which keeps every row.
        /// </summary>
        private void m_SetFilter()
        {
            bool bFilter = false;
            string realFilter = "";
            match_record = new DataView();
            match_record.Table = ds.Tables[0];
            match_record.AllowDelete = false;
            match_record.AllowEdit = false;
            match_record.AllowNew = false;
            match_record.RowFilter = "";
            // Cells are found by position, in the column order of m_MakeFilterGrid, as their
            // names come from Utilities.GetString.
            if (BCL_filter.Rows[0].Cells[0].Value != null)
            {
                // Values go into LIKE unchanged except that single quotes are doubled, so a quote
                // in the value stays inside the literal. Without a * or % wildcard, the text must
                // match the whole field.
                realFilter += " ENAME LIKE '" + BCL_filter.Rows[0].Cells[0].Value.ToString().Replace("'", "''") + "'";
                bFilter = true;
            }
            if (BCL_filter.Rows[0].Cells[2].Value != null)
            {
                if (bFilter)
                {
                    realFilter += " AND ";
                }
                realFilter += " AREA LIKE '" + BCL_filter.Rows[0].Cells[2].Value.ToString().Replace("'", "''") + "'";
                bFilter = true;
            }
            if (BCL_filter.Rows[0].Cells[1].Value != null)
            {
                if (bFilter)
                {
                    realFilter += " AND ";
                }
                // This condition also keeps rows whose description is empty. For example, typing
                // Pump* gives (DESCRIPTION LIKE 'Pump*' OR DESCRIPTION = '').
                realFilter += "(DESCRIPTION LIKE '" + BCL_filter.Rows[0].Cells[1].Value.ToString().Replace("'", "''") + "' OR DESCRIPTION = '')";
                bFilter = true;
            }
            if (BCL_filter.Rows[0].Cells[3].Value != null)
            {
                    // The chosen type name is turned back into its code and placed unquoted. For
                    // example, Counter gives (ETYPE = 1024 ). Any other text is placed as it was
                    // given.
                    string strObjType = m_FindObjType(BCL_filter.Rows[0].Cells[3].Value.ToString());
                    if (bFilter)
                    {
                        realFilter += " AND ";
                    }

                    realFilter += "(ETYPE = " + strObjType + " )";
                    bFilter = true;
            }
            if (BCL_filter.Rows[0].Cells[4].Value != null)
            {
                // For example, Maximum gives (DRM_MAX >= 0 ), which keeps only the rows where that
                // column holds a value of zero or more.
                string strReduction = m_FindReduction(BCL_filter.Rows[0].Cells[4].Value.ToString());

                if (bFilter)
                {
                    realFilter += " AND ";
                }

                realFilter += "(" + strReduction + " >= 0  )";
            }
            try
            {
                // A filter expression that DataView rejects is reported in a dialog rather than
                // thrown to the caller.
                match_record.RowFilter = realFilter;
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails log = new ErrorExceptionDetails(ex);
                log.ShowDialog();
            }
        }

        /// <summary>
        /// Maps an English or shown reduction name to its DRM_* column. Any other text is returned
        /// unchanged and used as the column name.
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
                default:
                    // Text other than the seven English names, such as the localized DR_* texts
                    // that the filter form offers, is resolved by Utilities.GetReductionColumn.
                    strReduction = Utilities.GetReductionColumn(strReduction);
                    break;
            }
            return strReduction;
        }

        /// <summary>
        /// Turns the English type names shown in the filter form back into ETYPE codes, so Analogue
        /// gives 512. Any other text, including raw codes left in the list, is returned unchanged.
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
        /// Refills BCL_Grid from match_record, which m_SetFilter must have built. ToTable copies
        /// the matching rows into a new table, and they are written in the same layout that
        /// m_PopulateGridWithoutFilter uses.
        /// </summary>
        private void m_Populate_Grid_After_Filter()
        {
            if (match_record.Count > 0)
            {
                        DataTable dt = new DataTable();
                        dt = match_record.ToTable();
                      
                        // Old rows are removed first so that none from the unfiltered list remain.
                        // The grid is then padded to 20 rows, as in the full load.
                        BCL_Grid.Rows.Clear();
                        if (dt.Rows.Count <= 20)
                        {
                            BCL_Grid.RowCount = 20;
                        }
                        else if (dt.Rows.Count > 20)
                        {
                            BCL_Grid.RowCount = dt.Rows.Count;
                        }

                        int j = 0;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            BCL_Grid.Rows[i].Cells[0].Value = dt.Rows[j]["ENAME"].ToString();
                            BCL_Grid.Rows[i].Cells[1].Value = dt.Rows[j]["DESCRIPTION"].ToString();
                            BCL_Grid.Rows[i].Cells[2].Value = dt.Rows[j]["AREA"].ToString();

                            string strObject = dt.Rows[j]["ETYPE"].ToString();
                            switch (strObject)
                            {
                                case "256":
                                    BCL_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_DIGITAL");
                                    BCL_Grid.Rows[i].Cells[6].Value = "Digital";
                                    break;
                                case "512":
                                    BCL_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_ANALOGUE");
                                    BCL_Grid.Rows[i].Cells[6].Value = "Analogue";
                                    break;
                                case "1024":
                                    BCL_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_COUNTER");
                                    BCL_Grid.Rows[i].Cells[6].Value = "Counter";
                                    break;
                                case "2048":
                                    BCL_Grid.Rows[i].Cells[3].Value = Utilities.GetString("IDS_TXT_TABLE");
                                    BCL_Grid.Rows[i].Cells[6].Value = "Table";
                                    break;
                            }

                            string strRed = "";
                            if (dt.Rows[j]["DRM_AVG"].ToString() != "")
                            {
                                if (strRed != "")
                                { strRed += ","; }
                                strRed += Utilities.GetString("DR_AVG");
                            }
                            if (dt.Rows[j]["DRM_MIN"].ToString() != "")
                            {
                                if (strRed != "")
                                { strRed += ","; }
                                strRed += Utilities.GetString("DR_MIN");
                            }
                            if (dt.Rows[j]["DRM_MAX"].ToString() != "")
                            {
                                if (strRed != "")
                                { strRed += ","; }
                                strRed += Utilities.GetString("DR_MAX");
                            }
                            if (dt.Rows[j]["DRM_SUM"].ToString() != "")
                            {
                                if (strRed != "")
                                { strRed += ","; }
                                strRed += Utilities.GetString("DR_SUM");
                            }
                            if (dt.Rows[j]["DRM_ACT"].ToString() != "")
                            {
                                if (strRed != "")
                                { strRed += ","; }
                                strRed += Utilities.GetString("DR_ACT");
                            }
                            if (dt.Rows[j]["DRM_CHG"].ToString() != "")
                            {
                                if (strRed != "")
                                { strRed += ","; }
                                strRed += Utilities.GetString("DR_CHG");
                            }
                            if (dt.Rows[j]["DRM_DIF"].ToString() != "")
                            {
                                if (strRed != "")
                                { strRed += ","; }
                                strRed += Utilities.GetString("DR_DIF");
                            }
                            
                            BCL_Grid.Rows[i].Cells[4].Value = strRed;
                            string strUnitText = "";
                            string strUnit = dt.Rows[j]["Unit"].ToString();
                            if (strUnit != "")
                            {
                                strUnitText = DBAccess.m_GetUnitTxt(strUnit);
                            }
                            BCL_Grid.Rows[i].Cells[5].Value = strUnitText;
                            j++;
                        }
            }
            // When nothing matches, the grid is left untouched and hidden again, and the filter
            // form is reopened for editing before the message appears, so the user can change the
            // criteria.
            if (match_record.Count == 0)
            {
                BCL_Grid.Visible = false;
                BCL_filter.Visible = true;
                BCL_filter.Focus();
                BCL_filter.BeginEdit(true);
                MessageBox.Show(Utilities.GetString("IDS_NO_MATCH_FOUND"));
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Double-clicking a filled row copies its seven cells into grid_data. If the control was
        /// opened from the action pane, it then calls ObjActionPane.m_IGSS_Object_xml_marker with
        /// that row in place. Clicks on the header row (index -1) or on padding rows do nothing.
        /// </summary>
        private void BCL_Grid_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && BCL_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                int i = e.RowIndex;
                for (int j = 0; j < 7; j++)
                {
                    if (BCL_Grid.Rows[i].Cells[j].Value != null)
                    {
                        grid_data[j] = BCL_Grid.Rows[i].Cells[j].Value.ToString();
                    }
                }
                if (strCalledSrc == Utilities.GetString("IDS_TXT_ACTIONPANE"))
                {
                    ObjActionPane.m_IGSS_Object_xml_marker();
                }
            }
        }

        /// <summary>
        /// Every row entry, even on an empty row, sets the static ActionsPane1.strUserDataSrc to
        /// this list. Only filled rows are then copied into grid_data.
        /// </summary>
        private void BCL_Grid_RowEnter_1(object sender, DataGridViewCellEventArgs e)
        {
            ActionsPane1.strUserDataSrc = "BCL data";
            if (e.RowIndex != -1 && BCL_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                int i = e.RowIndex;
                for (int j = 0; j < 7; j++)
                {
                    if (BCL_Grid.Rows[i].Cells[j].Value != null)
                    {
                        grid_data[j] = BCL_Grid.Rows[i].Cells[j].Value.ToString();
                    }

                }
            }
        }

        /// <summary>
        /// Pressing a filled row selects it, copies its cells into grid_data and, on a single
        /// click, starts a copy drag that carries the object name.
        /// </summary>
        private void BCL_Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex != -1 && BCL_Grid.Rows[e.RowIndex].Cells[0].Value != null)
            {
                BCL_Grid.Rows[e.RowIndex].Selected = true;
                // This runs before any other check, so ExcelApp must hold an Excel Application
                // with an active sheet for the press to go further.
                Excel.Application objExcel = (Excel.Application)ExcelApp;
                Excel.Worksheet objSheet = new Excel.WorksheetClass();
                objSheet = ((Excel.Worksheet)objExcel.ActiveSheet);

                int i = e.RowIndex;
                for (int j = 0; j < 7; j++)
                {
                    if (BCL_Grid.Rows[i].Cells[j].Value != null)
                    {
                        grid_data[j] = BCL_Grid.Rows[i].Cells[j].Value.ToString();
                    }
                }
                // The test uses grid_data[6], the hidden English type, so it works in any display
                // language. A row whose type cell is empty keeps the previous row's value in that
                // slot.
                if (bTableIndex)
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

                    // Fills ReductionCombo for this object from its area and name, with "BCL data"
                    // as the data source.
                    Utilities.FillReductionCombo(ref ReductionCombo, grid_data[2], grid_data[0], "BCL data");
                    ReductionCombo.Enabled = true;
                }

                // DoDragDrop returns only when the drag ends, so the check below sees the sheet as
                // the drop left it. A double click (Clicks of 2) starts no drag.
                if (e.Clicks == 1) BCL_Grid.DoDragDrop(BCL_Grid.Rows[e.RowIndex].Cells[0].Value.ToString(), DragDropEffects.Copy);
                // The Excel cell is read under the US culture. The earlier culture is restored on
                // both branches, and in the matching branch this happens before the action pane
                // call.
                Utilities.SetUSCulture();
                // When the active cell's text equals the dragged object name, the cell is cleared
                // and the action pane is called.
                if (objExcel.ActiveCell.Text.ToString() == BCL_Grid.Rows[e.RowIndex].Cells[0].Value.ToString())
                {
                    objExcel.ActiveCell.Clear();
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
        /// Hides the form, builds the filter and refills the grid. If nothing matches,
        /// m_Populate_Grid_After_Filter switches the visibility back to the form.
        /// </summary>
        private void ApplyFilter_Click(object sender, EventArgs e)
        {
            BCL_Grid.Visible = true;
            BCL_filter.Visible = false;
            m_SetFilter();
            m_Populate_Grid_After_Filter();
            BCL_Grid.Rows[1].Selected = false;
            if (bTableIndex)
            {
                ReductionCombo.Enabled = false;
            }
        }

        /// <summary>
        /// Enables Apply and Exclude and clears the form, so that m_MakeFilterGrid, which builds
        /// only when the form has no columns, rebuilds it. Any earlier input is discarded.
        /// </summary>
        private void FilterByForm_Click(object sender, EventArgs e)
        {
            ApplyFilter.Enabled = true;
            ExcludeFilter.Enabled = true;
            BCL_filter.Columns.Clear();
            BCL_filter.Rows.Clear();
            m_MakeFilterGrid();
            FilterByForm.Enabled = true;
            BCL_Grid.Visible = false;
            BCL_filter.Visible = true;
            BCL_filter.Focus();
            BCL_filter.BeginEdit(true);
            BCL_filter.RowHeadersWidth = 24;
            if (bTableIndex)
            {
                ReductionCombo.Enabled = false;
            }
        }

        /// <summary>
        /// Drops the filter by reloading every row from the database rather than from ds, and
        /// returns the buttons to their starting state.
        /// </summary>
        private void ExcludeFilter_Click(object sender, EventArgs e)
        {
            FilterByForm.Enabled = true;
            ApplyFilter.Enabled = false;
            ExcludeFilter.Enabled = false;
            BCL_Grid.Visible = true;
            BCL_Grid.Rows[1].Selected = false;
            BCL_filter.Visible = false;
            if (bTableIndex)
            {
                ReductionCombo.Enabled = false;           
            }
            m_PopulateGridWithoutFilter();
        }

        /// <summary>
        /// Each hover creates a new ToolTip bound to the button, with its text taken from the
        /// resource key.
        /// </summary>
        private void FilterByForm_MouseHover(object sender, EventArgs e)
        {
            ToolTip MyToolTip = new ToolTip();
            MyToolTip.Active = true;
            MyToolTip.ShowAlways = true;
            MyToolTip.SetToolTip(this.FilterByForm, Utilities.GetString("IDS_TXT_FILTERBY_FORM"));
        }

        private void ExcludeFilter_MouseHover(object sender, EventArgs e)
        {
            ToolTip MyToolTip = new ToolTip();
            MyToolTip.Active = true;
            MyToolTip.ShowAlways = true;
            MyToolTip.SetToolTip(this.ExcludeFilter, Utilities.GetString("IDS_TXT_CANCEL_FILTER"));
        }

        private void ApplyFilter_MouseHover(object sender, EventArgs e)
        {
            ToolTip MyToolTip = new ToolTip();
            MyToolTip.Active = true;
            MyToolTip.ShowAlways = true;
            MyToolTip.SetToolTip(this.ApplyFilter, Utilities.GetString("IDS_TXT_APPLY_FILTER"));
        }

      

    }
}
