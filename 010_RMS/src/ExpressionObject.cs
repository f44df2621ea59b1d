/*
 * A modal dialog that lets the user pick one data object for an expression. The m_strDataSrc value
 * chosen in the constructor decides which grid control (LOG, BCL, GenHour, GenDay or GenMonth) is
 * built on Load and hosted in the single DynamicTab panel. That control receives the shared
 * grid_data array and references to the reduction and index combos. On OK, entries 0, 2 and 6 of
 * grid_data plus the combo values are encoded into strSelectedGridObj for the caller. ObjExpr must
 * be assigned before the form is shown whenever the source matches one of the five names, because
 * each loader writes to it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace RMS
{
    public class ExpressionObject : Form
    {
        /// <summary>
        /// Each loader records its source here through n_LassAccessedTabIndex: 0 log, 1 BCL, 2
        /// hour, 3 day, 4 month.
        /// </summary>
        public RMSExpressionBuilder ObjExpr;
        /// <summary>
        /// Passed unchanged to the hosted control's Excel application property by every loader.
        /// </summary>
        public object ExpressionContext;
        private string Datasrc = "";
        /// <summary>
        /// Handed by reference to each hosted control; OK_Click treats a null slot 0 as "nothing
        /// selected" and also reads slots 2 and 6.
        /// </summary>
        public string[] grid_data = new string[8];
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Result for the caller, built as "name@field:reduction:index"; it stays "" when the
        /// dialog closes without a selection.
        /// </summary>
        public string strSelectedGridObj = "";
        /// <summary>
        /// Matched by exact string against "Log data", "BCL data", "Hour", "Day" and "Month"; any
        /// other value leaves the tab panel empty.
        /// </summary>
        public string m_strDataSrc = "";

        public ExpressionObject(string strDataSrc)
        {
            m_strDataSrc = strDataSrc;
            InitializeComponent();
        }
        /// <summary>
        /// Items are ListItem objects, not plain strings, because GetComboValue casts SelectedItem
        /// to ListItem and reads its Value. Each of the values 1 to 10 equals its text.
        /// </summary>
        private void FillTableIndexCombo()
        {
            TableIndexCombo.Items.Clear();
            System.Web.UI.WebControls.ListItem list = new System.Web.UI.WebControls.ListItem("1", "1");
            TableIndexCombo.Items.Add(list);
            list = new System.Web.UI.WebControls.ListItem("2", "2");
            TableIndexCombo.Items.Add(list);
            list = new System.Web.UI.WebControls.ListItem("3", "3");
            TableIndexCombo.Items.Add(list);
            list = new System.Web.UI.WebControls.ListItem("4", "4");
            TableIndexCombo.Items.Add(list);
            list = new System.Web.UI.WebControls.ListItem("5", "5");
            TableIndexCombo.Items.Add(list);
            list = new System.Web.UI.WebControls.ListItem("6", "6");
            TableIndexCombo.Items.Add(list);
            list = new System.Web.UI.WebControls.ListItem("7", "7");
            TableIndexCombo.Items.Add(list);
            list = new System.Web.UI.WebControls.ListItem("8", "8");
            TableIndexCombo.Items.Add(list);
            list = new System.Web.UI.WebControls.ListItem("9", "9");
            TableIndexCombo.Items.Add(list);
            list = new System.Web.UI.WebControls.ListItem("10", "10");
            TableIndexCombo.Items.Add(list);

            TableIndexCombo.SelectedIndex = 0;

        }
        /// <summary>
        /// The loader runs before the index combo is filled, so the hosted control gets the combo
        /// reference while it is still empty. Both the combo and its label are then hidden.
        /// </summary>
        private void ExpressionObject_Load(object sender, EventArgs e)
        {
            // Makes Enter act like clicking OK, so the same selection check applies.
            this.AcceptButton = this.OK;

            if (m_strDataSrc == "Log data")
            {
                m_LOG_DataSrc();
            }
            else if (m_strDataSrc == "BCL data")
            {
                m_BCL_DataSrc();
            }
            else if (m_strDataSrc == "Hour")
            {
                m_GenHour_DataSrc();
            }
            else if (m_strDataSrc == "Day")
            {
                m_GenDay_DataSrc();
            }
            else if (m_strDataSrc == "Month")
            {
                m_GenMonth_DataSrc();
            }
            FillTableIndexCombo();
            TableIndexCombo.Visible = false;
            Index.Visible = false;
        }
        /// <summary>
        /// Returns the selected ListItem's Value, or "0" when nothing is selected. A combo holding
        /// items of any other type throws InvalidCastException here.
        /// </summary>
        private string GetComboValue(ComboBox selectCombo)
        {
            string str = "";
            System.Web.UI.WebControls.ListItem li = (System.Web.UI.WebControls.ListItem)selectCombo.SelectedItem;

            if (li != null)
            {
                str = li.Value;
            }
            else
            {
                str = "0";
            }
            return str;
        }
        /// <summary>
        /// OK's DialogResult is OK, so the form would close after this handler. Resetting it to
        /// None keeps the dialog open when no object is chosen.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {

            if (grid_data[0] != null)
            {
                if (m_strDataSrc == "Log data")
                {
                    // Log data uses the reduction combo's position rather than an item value and
                    // always appends index 0. For example, "A", "B" and the third item give
                    // "A@B:2:0".
                    strSelectedGridObj = grid_data[0] + "@" + grid_data[2] + ":" + AtomReduction.SelectedIndex + ":0";
                }
                else
                {
                    string strTmp = GetComboValue(AtomReduction);                  
                    string strIndex = GetComboValue(TableIndexCombo);
                    // A table index is kept only when slot 6 equals "Table". For example,
                    // reduction value "3" with index "5" gives "A@B:3:5" for a table and "A@B:3:0"
                    // otherwise.
                    if (grid_data[6] != "Table")
                        strIndex = "0";
                    strSelectedGridObj = grid_data[0] + "@" + grid_data[2] + ":" + strTmp + ":" + strIndex;
                }
            }
            if (grid_data[0] != null)
            {
                this.Close();
            }
            else
            {
                MessageBox.Show(Utilities.GetString("IDS_PLE_SEL_OBJ"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
            }

        }
        /// <summary>
        /// Builds a fresh LOG control and clears the panel before adding it, so a repeated call
        /// replaces the hosted control instead of stacking another one. Unlike the other loaders,
        /// it wires only the reduction combo and not the table index combo.
        /// </summary>
        private void m_LOG_DataSrc()
        {
            LOG obj = new LOG(Utilities.GetString("IDS_TXT_EXPR"), grid_data);
            obj.ExcelApplication = ExpressionContext;
            Datasrc = obj.strDataSource;
            obj.LOG_Grid.Location = new Point(2, 34);
            obj.m_bComboAttached = true;
            obj.AtomOrReduction = AtomReduction;
            AtomReduction.Enabled = false;
            ObjExpr.n_LassAccessedTabIndex = 0;
            DynamicTab.AttachedControl.Controls.Clear();
            Utilities.bEventDialog = false;
            lblAtomReduction.Text = Utilities.GetString("IDS_TXT_ATOM_INDEX");
            DynamicTab.AttachedControl.Controls.Add(obj);
            DynamicTab.Text = Utilities.GetString("IDS_LOG");
        }
        /// <summary>
        /// Uses the same pattern as the other non-log loaders: place the grid at (2,34) and enable
        /// table indexing. It hands over the index label, the index combo and the reduction combo,
        /// then swaps the panel content and retitles the tab.
        /// </summary>
        private void m_BCL_DataSrc()
        {
            BCL obj = new BCL(Utilities.GetString("IDS_TXT_EXPR"), grid_data);
            obj.ExcelApp = ExpressionContext;
            Datasrc = obj.strDataSource;
            obj.BCL_Grid.Location = new Point(2, 34);
            obj.bTableIndex = true;
            obj.lblIndex = this.Index;
            AtomReduction.Enabled = false;
            obj.TableIndexCombo = TableIndexCombo;
            obj.ReductionCombo = AtomReduction;
            ObjExpr.n_LassAccessedTabIndex = 1;
            DynamicTab.AttachedControl.Controls.Clear();
            Utilities.bEventDialog = false;
            DynamicTab.AttachedControl.Controls.Add(obj);
            DynamicTab.Text = Utilities.GetString("IDS_BCL");
            lblAtomReduction.Text = Utilities.GetString("IDS_TXT_REDUCTION");
        }
        /// <summary>
        /// Same as the BCL loader except for the control type, the tab title and tab index 3.
        /// </summary>
        private void m_GenDay_DataSrc()
        {
            GenDay obj = new GenDay(Utilities.GetString("IDS_TXT_EXPR"), grid_data);
            obj.ExcelApp = ExpressionContext;
            Datasrc = obj.strDataSource;
            obj.GenDay_Grid.Location = new Point(2, 34);
            obj.bTableIndex = true;
            AtomReduction.Enabled = false;
            obj.lblIndex = this.Index; 
            obj.TableIndexCombo = TableIndexCombo;
            obj.ReductionCombo = AtomReduction;
            ObjExpr.n_LassAccessedTabIndex = 3;
            DynamicTab.AttachedControl.Controls.Clear();
            Utilities.bEventDialog = false;
            DynamicTab.AttachedControl.Controls.Add(obj);
            DynamicTab.Text = Utilities.GetString("IDS_DAY");
            lblAtomReduction.Text = Utilities.GetString("IDS_TXT_REDUCTION");
        }
        /// <summary>
        /// Same as the BCL loader except for the control type, the tab title and tab index 2.
        /// </summary>
        private void m_GenHour_DataSrc()
        {
            GenHour obj = new GenHour(Utilities.GetString("IDS_TXT_EXPR"), grid_data);
            obj.ExcelApp = ExpressionContext;
            Datasrc = obj.strDataSource;
            obj.GenHour_Grid.Location = new Point(2, 34);
            obj.bTableIndex = true;
            AtomReduction.Enabled = false;
            obj.lblIndex = this.Index;
            obj.TableIndexCombo = TableIndexCombo;
            obj.ReductionCombo = AtomReduction;
            ObjExpr.n_LassAccessedTabIndex = 2;
            DynamicTab.AttachedControl.Controls.Clear();
            Utilities.bEventDialog = false;
            DynamicTab.AttachedControl.Controls.Add(obj);
            DynamicTab.Text = Utilities.GetString("IDS_HOUR");
            lblAtomReduction.Text = Utilities.GetString("IDS_TXT_REDUCTION");
        }
        /// <summary>
        /// Same as the BCL loader except for the control type, the tab title and tab index 4.
        /// </summary>
        private void m_GenMonth_DataSrc()
        {
            GenMonth obj = new GenMonth(Utilities.GetString("IDS_TXT_EXPR"), grid_data);
            obj.ExcelApp = ExpressionContext;
            Datasrc = obj.strDataSource;
            obj.GenMonth_Grid.Location = new Point(2, 34);
            obj.bTableIndex = true;
            AtomReduction.Enabled = false;
            obj.lblIndex = this.Index;
            obj.TableIndexCombo = TableIndexCombo;
            obj.ReductionCombo = AtomReduction;
            ObjExpr.n_LassAccessedTabIndex = 4;
            DynamicTab.AttachedControl.Controls.Clear();
            Utilities.bEventDialog = false;
            DynamicTab.AttachedControl.Controls.Add(obj);
            DynamicTab.Text = Utilities.GetString("IDS_MONTH");
            lblAtomReduction.Text = Utilities.GetString("IDS_TXT_REDUCTION");
        }
        /// <summary>
        /// This is the only tab click wired in InitializeComponent. A click rebuilds the log
        /// control only for the log source, and the new control reuses the same grid_data array.
        /// </summary>
        private void LOGTab_Click_1(object sender, EventArgs e)
        {
            if (m_strDataSrc == "Log data")
                m_LOG_DataSrc();
        }

        private void BCLTab_Click_1(object sender, EventArgs e)
        {
            m_BCL_DataSrc();            
        }

        private void HOUR_Click_1(object sender, EventArgs e)
        {
            m_GenHour_DataSrc();
        }

        private void DAY_Click_1(object sender, EventArgs e)
        {
            m_GenDay_DataSrc();
        }

        private void MONTH_Click_1(object sender, EventArgs e)
        {
            m_GenMonth_DataSrc();
        }

        /// <summary>
        /// Opens the help topic for adding an expression, relative to the currently active form.
        /// </summary>
        private void RMSHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowFormHelp(ActiveForm, Defines.HELP_ADDEXPRESSION);
        }
        #region Windows Form Designer generated code
        private Button OK;
        private Button Cancel;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        /// <summary>
        /// The single tab whose panel hosts whichever grid control was loaded. Its text is replaced
        /// by each loader.
        /// </summary>
        public DevComponents.DotNetBar.TabItem DynamicTab;
        private Button RMSHelp;
        private Label lblAtomReduction;
        /// <summary>
        /// Disabled by every loader; only the hosted control keeps a reference through which it
        /// could change.
        /// </summary>
        public ComboBox AtomReduction;
        private ComboBox TableIndexCombo;
        private Label Index;
        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.DynamicTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.RMSHelp = new System.Windows.Forms.Button();
            this.lblAtomReduction = new System.Windows.Forms.Label();
            this.AtomReduction = new System.Windows.Forms.ComboBox();
            this.TableIndexCombo = new System.Windows.Forms.ComboBox();
            this.Index = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(220, 443);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(70, 27);
            this.OK.TabIndex = 6;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(307, 443);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(70, 27);
            this.Cancel.TabIndex = 7;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Location = new System.Drawing.Point(2, 29);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 4;
            this.tabControl1.Size = new System.Drawing.Size(398, 355);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.Rows;
            this.tabControl1.Tabs.Add(this.DynamicTab);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(398, 329);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.DynamicTab;
            // 
            // DynamicTab
            // 
            this.DynamicTab.AttachedControl = this.tabControlPanel1;
            this.DynamicTab.Name = "DynamicTab";
            this.DynamicTab.Text = "LOG";
            this.DynamicTab.Click += new System.EventHandler(this.LOGTab_Click_1);
            // 
            // RMSHelp
            // 
            this.RMSHelp.BackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RMSHelp.Image = global::RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new System.Drawing.Point(368, 3);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new System.Drawing.Size(17, 17);
            this.RMSHelp.TabIndex = 113;
            this.RMSHelp.UseVisualStyleBackColor = false;
            this.RMSHelp.Click += new System.EventHandler(this.RMSHelp_Click);
            // 
            // lblAtomReduction
            // 
            this.lblAtomReduction.AutoSize = true;
            this.lblAtomReduction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblAtomReduction.Location = new System.Drawing.Point(8, 400);
            this.lblAtomReduction.Name = "lblAtomReduction";
            this.lblAtomReduction.Size = new System.Drawing.Size(45, 16);
            this.lblAtomReduction.TabIndex = 117;
            this.lblAtomReduction.Text = "label1";
            // 
            // AtomReduction
            // 
            this.AtomReduction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AtomReduction.FormattingEnabled = true;
            this.AtomReduction.Location = new System.Drawing.Point(84, 400);
            this.AtomReduction.Name = "AtomReduction";
            this.AtomReduction.Size = new System.Drawing.Size(93, 21);
            this.AtomReduction.TabIndex = 116;
            // 
            // TableIndexCombo
            // 
            this.TableIndexCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TableIndexCombo.FormattingEnabled = true;
            this.TableIndexCombo.Location = new System.Drawing.Point(247, 400);
            this.TableIndexCombo.Name = "TableIndexCombo";
            this.TableIndexCombo.Size = new System.Drawing.Size(44, 21);
            this.TableIndexCombo.TabIndex = 118;
            // 
            // Index
            // 
            this.Index.AutoSize = true;
            this.Index.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Index.Location = new System.Drawing.Point(201, 400);
            this.Index.Name = "Index";
            this.Index.Size = new System.Drawing.Size(40, 16);
            this.Index.TabIndex = 119;
            this.Index.Text = "Index";
            // 
            // ExpressionObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 480);
            this.Controls.Add(this.Index);
            this.Controls.Add(this.TableIndexCombo);
            this.Controls.Add(this.lblAtomReduction);
            this.Controls.Add(this.AtomReduction);
            this.Controls.Add(this.RMSHelp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpressionObject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add object for expression";
            this.Load += new System.EventHandler(this.ExpressionObject_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
