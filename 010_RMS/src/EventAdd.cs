/*
 * Shows a dialog where the user picks one object from one of five grid tabs (LOG, BCL, Hour, Day,
 * Month) and writes it into the caller's ReportEventList as the start or end object of an event.
 * The constructor stores the tab to open, a row to preselect and a combo index, and the Load
 * handler uses the tab index to run one of five loaders. Each loader builds a fresh grid, puts it
 * on its tab panel, records the grid's data-source string in Datasrc and sets up the label, combo
 * and text box below the tabs. OK reads the first selected row of the grid that Datasrc names and
 * copies it into ObjEventList before closing.
 */
using System;
using System.Windows.Forms;
using System.Web.UI.WebControls;

namespace RMS
{
    public class EventAdd : Form
    {
        /// <summary>
        /// The three arguments are stored before InitializeComponent runs, and EventAdd_Load reads
        /// them. nGridSelection is -1 for no preselected row; any other value is used as a row
        /// index in the grid of the opening tab.
        /// </summary>
        public EventAdd(int nSelectedTab, int nGridSelection, int nSelAtomReduction)
        {
            n_SelectTabIndex = nSelectedTab;
            nGridSel = nGridSelection;
            n_SelAtomReduction = nSelAtomReduction;
            InitializeComponent();
        }

        /// <summary>
        /// The same eight-slot array is passed to every grid constructor; this form never reads or
        /// writes its entries itself.
        /// </summary>
        private string[] grid_data = new string[8];
        /// <summary>
        /// Datasrc holds the data-source string of the grid loaded last and is empty until a loader
        /// runs. OK compares it to "Log data", "BCL data", "Hour", "Day" and "Month" to decide
        /// which tab's grid to read. strArea is only written here.
        /// </summary>
        private string Datasrc = "", strArea;
        /// <summary>
        /// xl is handed unchanged to each grid's ExcelApplication or ExcelApp property.
        /// </summary>
        private int n_SelectTabIndex; public object xl;
        /// <summary>
        /// OK dereferences ObjEventList without a null check, so the caller assigns it before the
        /// user can confirm.
        /// </summary>
        public ReportEventList ObjEventList;
        /// <summary>
        /// Every tab click resets nGridSel to -1, so only the first load preselects a row.
        /// n_SelAtomReduction follows the combo's index; the LOG loader forces it to 1.
        /// </summary>
        private int nGridSel = -1; private int n_SelAtomReduction;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button Closebutt;
        private System.Windows.Forms.Button EventSelected_OK;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        public DevComponents.DotNetBar.TabItem LOGTab;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        public DevComponents.DotNetBar.TabItem MONTH;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        public DevComponents.DotNetBar.TabItem DAY;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem HOUR;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        public DevComponents.DotNetBar.TabItem BCLTab;
        private System.Windows.Forms.Button RMSHelp;
        private System.Windows.Forms.Label lblAtomReduction;
        public System.Windows.Forms.ComboBox AtomReduction;
        private System.Windows.Forms.TextBox txtAtomindex;

        /// <summary>
        /// AcceptButton makes Enter run OK. Tab indexes 0 to 4 follow the order of Tabs.Add in
        /// InitializeComponent (LOG, BCL, Hour, Day, Month), and any other index loads no grid.
        /// </summary>
        private void EventAdd_Load(object sender, EventArgs e)
        {
            AcceptButton = EventSelected_OK;
            tabControl1.SelectedTabIndex = n_SelectTabIndex;
            switch (tabControl1.SelectedTabIndex)
            {
                case 0:
                    m_LOG_DataSrc(); break;
                case 1:
                    m_BCL_DataSrc(); break;
                case 2:
                    m_GenHour_DataSrc(); break;
                case 3:
                    m_GenDay_DataSrc(); break;
                case 4:
                    m_GenMonth_DataSrc(); break;
            }
        }

        /// <summary>
        /// Each call makes a new LOG grid. Clearing the panel first leaves the grid as its only
        /// control, which OK relies on when it casts Controls[0] back to LOG.
        /// </summary>
        private void m_LOG_DataSrc()
        {
            LOG Loggrid = new LOG(Utilities.GetString("IDS_TXT_EVENT"), grid_data);
            Loggrid.ExcelApplication = xl;
            Datasrc = Loggrid.strDataSource;
            System.Drawing.Point point = new System.Drawing.Point(2, 34);
            Loggrid.LOG_Grid.Location = point;
            LOGTab.AttachedControl.Controls.Clear();
            LOGTab.AttachedControl.Controls.Add(Loggrid);

            // nGridSel must be a valid row index for the new grid, or the Rows indexer throws.
            if (nGridSel != -1)
                (Loggrid.LOG_Grid.Rows[nGridSel]).Selected = true;

            n_SelectTabIndex = 0;

            //State Info related
            lblAtomReduction.Text = Utilities.GetString("IDS_TXT_ATOM_INDEX");
            // The LOG tab has no reduction choice. The index is fixed at 1 and the disabled text
            // box replaces the combo; OK stores this value for log data.
            n_SelAtomReduction = 1;
            // No other loader makes the combo visible again. The BCL, Hour, Day and Month click
            // handlers do that after loading.
            AtomReduction.Visible = false;
            txtAtomindex.Visible = true;
        }

        /// <summary>
        /// This follows the same pattern as m_LOG_DataSrc, except that the combo is refilled and
        /// the text box hidden.
        /// </summary>
        private void m_BCL_DataSrc()
        {

            BCL BCLgrid = new BCL(Utilities.GetString("IDS_TXT_EVENT"), grid_data);
            BCLgrid.ExcelApp = xl;
            Datasrc = BCLgrid.strDataSource;
            System.Drawing.Point point = new System.Drawing.Point(2, 34);
            BCLgrid.BCL_Grid.Location = point;
            BCLTab.AttachedControl.Controls.Clear();
            BCLTab.AttachedControl.Controls.Add(BCLgrid);

            if (nGridSel != -1)
                (BCLgrid.BCL_Grid.Rows[nGridSel]).Selected = true;

            n_SelectTabIndex = 1;

            //State Info related
            lblAtomReduction.Text = Utilities.GetString("IDS_TXT_REDUCTION");
            // Clearing before the refill keeps repeated tab switches from stacking duplicate
            // items.
            AtomReduction.Items.Clear();

            Utilities.FillReductionAtomCombo(ref AtomReduction, false, "");

            // This restores the kept index and must lie within the refilled list, or ComboBox
            // throws. Setting it raises SelectedIndexChanged, which writes the same value back.
            // After a visit to LOG the restored index is 1.
            AtomReduction.SelectedIndex = n_SelAtomReduction;
            txtAtomindex.Visible = false;
        }

        /// <summary>
        /// Day and Hour grids report their source through strDataSrcType rather than strDataSource.
        /// </summary>
        private void m_GenDay_DataSrc()
        {

            GenDay GenDaygrid = new GenDay(Utilities.GetString("IDS_TXT_EVENT"), grid_data);
            GenDaygrid.ExcelApp = xl;
            Datasrc = GenDaygrid.strDataSrcType;
            System.Drawing.Point point = new System.Drawing.Point(2, 34);
            GenDaygrid.GenDay_Grid.Location = point;
            DAY.AttachedControl.Controls.Clear();
            DAY.AttachedControl.Controls.Add(GenDaygrid);

            if (nGridSel != -1)
                (GenDaygrid.GenDay_Grid.Rows[nGridSel]).Selected = true;

            // 3 is Day's position in the tab order, so a reload keeps the stored index in line
            // with the tab shown.
            n_SelectTabIndex = 3;

            //State Info related
            lblAtomReduction.Text = Utilities.GetString("IDS_TXT_REDUCTION");
            AtomReduction.Items.Clear();

            Utilities.FillReductionAtomCombo(ref AtomReduction, false, "");

            AtomReduction.SelectedIndex = n_SelAtomReduction;

            txtAtomindex.Visible = false;
        }

        /// <summary>
        /// This works like m_GenDay_DataSrc, using the Hour grid and tab index 2.
        /// </summary>
        private void m_GenHour_DataSrc()
        {

            GenHour GenHourgrid = new GenHour(Utilities.GetString("IDS_TXT_EVENT"), grid_data);
            GenHourgrid.ExcelApp = xl;
            Datasrc = GenHourgrid.strDataSrcType;
            System.Drawing.Point point = new System.Drawing.Point(2, 34);
            GenHourgrid.GenHour_Grid.Location = point;
            HOUR.AttachedControl.Controls.Clear();
            HOUR.AttachedControl.Controls.Add(GenHourgrid);

            if (nGridSel != -1)
                (GenHourgrid.GenHour_Grid.Rows[nGridSel]).Selected = true;

            n_SelectTabIndex = 2;

            //State Info related
            lblAtomReduction.Text = Utilities.GetString("IDS_TXT_REDUCTION");
            AtomReduction.Items.Clear();
            Utilities.FillReductionAtomCombo(ref AtomReduction, false, "");

            AtomReduction.SelectedIndex = n_SelAtomReduction;

            txtAtomindex.Visible = false;
        }

        /// <summary>
        /// This works like m_GenDay_DataSrc, using the Month grid and tab index 4.
        /// </summary>
        private void m_GenMonth_DataSrc()
        {

            GenMonth GenMonthgrid = new GenMonth(Utilities.GetString("IDS_TXT_EVENT"), grid_data);
            GenMonthgrid.ExcelApp = xl;
            Datasrc = GenMonthgrid.strDataSrcType;
            System.Drawing.Point point = new System.Drawing.Point(2, 34);
            GenMonthgrid.GenMonth_Grid.Location = point;
            MONTH.AttachedControl.Controls.Clear();
            MONTH.AttachedControl.Controls.Add(GenMonthgrid);

            if (nGridSel != -1)
                (GenMonthgrid.GenMonth_Grid.Rows[nGridSel]).Selected = true;

            n_SelectTabIndex = 4;

            //State Info related
            lblAtomReduction.Text = Utilities.GetString("IDS_TXT_REDUCTION");
            AtomReduction.Items.Clear();
            Utilities.FillReductionAtomCombo(ref AtomReduction, false, "");

            AtomReduction.SelectedIndex = n_SelAtomReduction;
            txtAtomindex.Visible = false;
        }

        /// <summary>
        /// Only the first selected row is used: column 0 gives the object name and column 2 the
        /// area. If the name stays empty, nothing is written.
        /// </summary>
        private void EventSelected_OK_Click(object sender, EventArgs e)
        {
            string selected_obj_name = "", selected_area = "";

            // These literals must match the strings the grid classes report, or no branch runs and
            // OK shows the "select object" message.
            if (Datasrc == "Log data")
            {
                LOG Loggrd = ((LOG)LOGTab.AttachedControl.Controls[0]);
                DataGridViewSelectedRowCollection selectedgridrows = Loggrd.LOG_Grid.SelectedRows;

                if ((selectedgridrows != null) && (selectedgridrows.Count > 0))
                {
                    selected_obj_name = selectedgridrows[0].Cells[0].Value.ToString();
                    selected_area = selectedgridrows[0].Cells[2].Value.ToString();
                }
            }
            else if (Datasrc == "BCL data")
            {
                BCL BCLgrd = ((BCL)BCLTab.AttachedControl.Controls[0]);
                DataGridViewSelectedRowCollection selectedgridrows = BCLgrd.BCL_Grid.SelectedRows;

                if ((selectedgridrows != null) && (selectedgridrows.Count > 0))
                {
                    selected_obj_name = selectedgridrows[0].Cells[0].Value.ToString();
                    selected_area = selectedgridrows[0].Cells[2].Value.ToString();
                }

            }
            else if (Datasrc == "Hour")
            {
                GenHour GenHourgrd = ((GenHour)HOUR.AttachedControl.Controls[0]);
                DataGridViewSelectedRowCollection selectedgridrows = GenHourgrd.GenHour_Grid.SelectedRows;
                if ((selectedgridrows != null) && (selectedgridrows.Count > 0))
                {
                    selected_obj_name = selectedgridrows[0].Cells[0].Value.ToString();
                    selected_area = selectedgridrows[0].Cells[2].Value.ToString();
                }
            }
            else if (Datasrc == "Day")
            {
                GenDay GenDaygrd = ((GenDay)DAY.AttachedControl.Controls[0]);
                DataGridViewSelectedRowCollection selectedgridrows = GenDaygrd.GenDay_Grid.SelectedRows;
                if ((selectedgridrows != null) && (selectedgridrows.Count > 0))
                {
                    selected_obj_name = selectedgridrows[0].Cells[0].Value.ToString();
                    selected_area = selectedgridrows[0].Cells[2].Value.ToString();
                }
            }
            else if (Datasrc == "Month")
            {
                GenMonth GenMonthgrd = ((GenMonth)MONTH.AttachedControl.Controls[0]);
                DataGridViewSelectedRowCollection selectedgridrows = GenMonthgrd.GenMonth_Grid.SelectedRows;
                if ((selectedgridrows != null) && (selectedgridrows.Count > 0))
                {
                    selected_obj_name = selectedgridrows[0].Cells[0].Value.ToString();
                    selected_area = selectedgridrows[0].Cells[2].Value.ToString();
                }
            }

            // This cast expects the combo items to be ListItem entries. SelobjReduction is only
            // dereferenced in the non-log branches.
            ListItem SelobjReduction = (ListItem)AtomReduction.SelectedItem;

            if (selected_obj_name != "")
            {
                // bStartEvent is checked before bEndEvent. If neither is set, nothing is written
                // but the form still closes.
                if (ObjEventList.bStartEvent)
                {
                    ObjEventList.strStartArea = selected_area;
                    strArea = selected_area;
                    // strStDataSrc is static on ReportEventList, so it is shared rather than tied
                    // to ObjEventList.
                    ReportEventList.strStDataSrc = Datasrc;
                    ObjEventList.StartObject.Text = selected_obj_name;
                    if (Datasrc == "Log data")
                    {
                        // For log data the fixed index is stored both as text and as an integer.
                        ObjEventList.strStartObjAtom = Convert.ToString(n_SelAtomReduction);
                        ObjEventList.nStAtomReductionIndex = n_SelAtomReduction;
                    }
                    else
                    {
                        ObjEventList.strStartObjReduction = SelobjReduction.Value;
                        // The combo's Value must parse as an integer and is shifted to zero-based,
                        // so Value "3" gives index 2.
                        ObjEventList.nStAtomReductionIndex = (Convert.ToInt32(SelobjReduction.Value) - 1);
                    }
                }
                else if (ObjEventList.bEndEvent)
                {
                    ObjEventList.strStopArea = selected_area;
                    strArea = selected_area;
                    // This is the end-event counterpart of strStDataSrc and is also static.
                    ReportEventList.strSpDataSrc = Datasrc;
                    ObjEventList.EndObject.Text = selected_obj_name;

                    if (Datasrc == "Log data")
                    {
                        ObjEventList.strStopObjAtom = Convert.ToString(n_SelAtomReduction);
                        ObjEventList.nSpAtomReductionIndex = n_SelAtomReduction;
                    }
                    else
                    {
                        ObjEventList.strStopObjReduction = SelobjReduction.Value;
                        ObjEventList.nSpAtomReductionIndex = (Convert.ToInt32(SelobjReduction.Value) - 1);
                    }
                }
                // The dialog closes only after a successful pick. Otherwise the message below
                // appears and the dialog stays open.
                this.Close();
            }
            else
                MessageBox.Show(Utilities.GetString("IDS_PLE_SEL_OBJ"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// The loader runs first and visibility is set afterwards, which undoes the combo hiding
        /// left by an earlier LOG visit.
        /// </summary>
        private void BCLTab_Click(object sender, EventArgs e)
        {
            nGridSel = -1;
            m_BCL_DataSrc();
            AtomReduction.Visible = true;
            txtAtomindex.Visible = false;
        }

        private void HOUR_Click(object sender, EventArgs e)
        {
            nGridSel = -1;
            m_GenHour_DataSrc();
            AtomReduction.Visible = true;
            txtAtomindex.Visible = false;
        }

        private void DAY_Click(object sender, EventArgs e)
        {
            nGridSel = -1;
            m_GenDay_DataSrc();
            AtomReduction.Visible = true;
            txtAtomindex.Visible = false;
        }

        private void MONTH_Click(object sender, EventArgs e)
        {
            nGridSel = -1;
            m_GenMonth_DataSrc();
            AtomReduction.Visible = true;
            txtAtomindex.Visible = false;
        }

        private void RMSHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowFormHelp(Form.ActiveForm, Defines.HELP_ADDEVENT);
        }

        /// <summary>
        /// No visibility changes are needed here because m_LOG_DataSrc sets them itself.
        /// </summary>
        private void LOGTab_Click(object sender, EventArgs e)
        {
            nGridSel = -1;
            m_LOG_DataSrc();
        }

        /// <summary>
        /// This keeps the chosen index so that a later loader or OK on a non-log tab reuses it.
        /// </summary>
        private void AtomReduction_SelectedIndexChanged(object sender, EventArgs e)
        {
            n_SelAtomReduction = AtomReduction.SelectedIndex;
        }

        /// <summary>
        /// Disposing components also disposes the tab items, which were created with that
        /// container.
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
        /// The order of Tabs.Add sets the indexes the Load switch and the loaders depend on.
        /// SelectedTabIndex 4 here is overwritten in Load. Closebutt's Cancel DialogResult closes
        /// the form without going through OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Closebutt = new System.Windows.Forms.Button();
            this.EventSelected_OK = new System.Windows.Forms.Button();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.LOGTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.BCLTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.MONTH = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.DAY = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.HOUR = new DevComponents.DotNetBar.TabItem(this.components);
            this.RMSHelp = new System.Windows.Forms.Button();
            this.AtomReduction = new System.Windows.Forms.ComboBox();
            this.lblAtomReduction = new System.Windows.Forms.Label();
            this.txtAtomindex = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Closebutt
            // 
            this.Closebutt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Closebutt.Location = new System.Drawing.Point(304, 423);
            this.Closebutt.Name = "Closebutt";
            this.Closebutt.Size = new System.Drawing.Size(70, 27);
            this.Closebutt.TabIndex = 7;
            this.Closebutt.Text = "Cancel";
            this.Closebutt.UseVisualStyleBackColor = true;
            // 
            // EventSelected_OK
            // 
            this.EventSelected_OK.Location = new System.Drawing.Point(216, 423);
            this.EventSelected_OK.Name = "EventSelected_OK";
            this.EventSelected_OK.Size = new System.Drawing.Size(70, 27);
            this.EventSelected_OK.TabIndex = 6;
            this.EventSelected_OK.Text = "OK";
            this.EventSelected_OK.UseVisualStyleBackColor = true;
            this.EventSelected_OK.Click += new System.EventHandler(this.EventSelected_OK_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel5);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Location = new System.Drawing.Point(2, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 4;
            this.tabControl1.Size = new System.Drawing.Size(398, 355);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.LOGTab);
            this.tabControl1.Tabs.Add(this.BCLTab);
            this.tabControl1.Tabs.Add(this.HOUR);
            this.tabControl1.Tabs.Add(this.DAY);
            this.tabControl1.Tabs.Add(this.MONTH);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(398, 329);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.LOGTab;
            // 
            // LOGTab
            // 
            this.LOGTab.AttachedControl = this.tabControlPanel1;
            this.LOGTab.Name = "LOGTab";
            this.LOGTab.Text = "LOG";
            this.LOGTab.Click += new System.EventHandler(this.LOGTab_Click);
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(398, 329);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.BCLTab;
            // 
            // BCLTab
            // 
            this.BCLTab.AttachedControl = this.tabControlPanel2;
            this.BCLTab.Name = "BCLTab";
            this.BCLTab.Text = "BCL";
            this.BCLTab.Click += new System.EventHandler(this.BCLTab_Click);
            // 
            // tabControlPanel5
            // 
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel5.Name = "tabControlPanel5";
            this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel5.Size = new System.Drawing.Size(398, 329);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel5.Style.GradientAngle = 90;
            this.tabControlPanel5.TabIndex = 5;
            this.tabControlPanel5.TabItem = this.MONTH;
            // 
            // MONTH
            // 
            this.MONTH.AttachedControl = this.tabControlPanel5;
            this.MONTH.Name = "MONTH";
            this.MONTH.Text = "Month";
            this.MONTH.Click += new System.EventHandler(this.MONTH_Click);
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(398, 329);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 4;
            this.tabControlPanel4.TabItem = this.DAY;
            // 
            // DAY
            // 
            this.DAY.AttachedControl = this.tabControlPanel4;
            this.DAY.Name = "DAY";
            this.DAY.Text = "Day";
            this.DAY.Click += new System.EventHandler(this.DAY_Click);
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(398, 329);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.HOUR;
            // 
            // HOUR
            // 
            this.HOUR.AttachedControl = this.tabControlPanel3;
            this.HOUR.Name = "HOUR";
            this.HOUR.Text = "Hour";
            this.HOUR.Click += new System.EventHandler(this.HOUR_Click);
            // 
            // RMSHelp
            // 
            this.RMSHelp.BackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RMSHelp.Image = RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new System.Drawing.Point(368, 3);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new System.Drawing.Size(17, 17);
            this.RMSHelp.TabIndex = 113;
            this.RMSHelp.UseVisualStyleBackColor = false;
            this.RMSHelp.Click += new System.EventHandler(this.RMSHelp_Click);
            // 
            // AtomReduction
            // 
            this.AtomReduction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AtomReduction.FormattingEnabled = true;
            this.AtomReduction.Location = new System.Drawing.Point(86, 399);
            this.AtomReduction.Name = "AtomReduction";
            this.AtomReduction.Size = new System.Drawing.Size(93, 21);
            this.AtomReduction.TabIndex = 114;
            this.AtomReduction.SelectedIndexChanged += new System.EventHandler(this.AtomReduction_SelectedIndexChanged);
            // 
            // lblAtomReduction
            // 
            this.lblAtomReduction.AutoSize = true;
            this.lblAtomReduction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblAtomReduction.Location = new System.Drawing.Point(8, 400);
            this.lblAtomReduction.Name = "lblAtomReduction";
            this.lblAtomReduction.Size = new System.Drawing.Size(45, 16);
            this.lblAtomReduction.TabIndex = 115;
            this.lblAtomReduction.Text = "label1";
            // 
            // txtAtomindex
            // 
            this.txtAtomindex.Enabled = false;
            this.txtAtomindex.Location = new System.Drawing.Point(86, 400);
            this.txtAtomindex.Name = "txtAtomindex";
            this.txtAtomindex.Size = new System.Drawing.Size(53, 20);
            this.txtAtomindex.TabIndex = 116;
            this.txtAtomindex.Text = "State";
            // 
            // EventAdd
            // 
            this.AcceptButton = this.EventSelected_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 458);
            this.Controls.Add(this.txtAtomindex);
            this.Controls.Add(this.lblAtomReduction);
            this.Controls.Add(this.AtomReduction);
            this.Controls.Add(this.RMSHelp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.EventSelected_OK);
            this.Controls.Add(this.Closebutt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add object to event";
            this.Load += new System.EventHandler(this.EventAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
