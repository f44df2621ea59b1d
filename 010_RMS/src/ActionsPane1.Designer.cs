namespace RMS
{
    partial class ActionsPane1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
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
            this.navigationPane1 = new DevComponents.DotNetBar.NavigationPane();
            this.navigationPanePanel1 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.UserDefinedReport = new DevComponents.DotNetBar.ButtonItem();
            this.navigationPanePanel6 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.navigationPanePanel2 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.navigationPanePanel3 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.Options = new DevComponents.DotNetBar.ButtonItem();
            this.navigationPanePanel5 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.ExprEdit = new System.Windows.Forms.Button();
            this.ExprAdd = new System.Windows.Forms.Button();
            this.ExprDelete = new System.Windows.Forms.Button();
            this.Exp_listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.ExpressionBuilder = new DevComponents.DotNetBar.ButtonItem();
            this.navigationPanePanel4 = new DevComponents.DotNetBar.NavigationPanePanel();
            this.EventEdit = new System.Windows.Forms.Button();
            this.EventDelete = new System.Windows.Forms.Button();
            this.EventAdd = new System.Windows.Forms.Button();
            this.Event_listView = new System.Windows.Forms.ListView();
            this.EventName = new System.Windows.Forms.ColumnHeader();
            this.Object = new System.Windows.Forms.ColumnHeader();
            this.EventList = new DevComponents.DotNetBar.ButtonItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.help = new System.Windows.Forms.Button();
            this.ActionpaneExport = new System.Windows.Forms.Button();
            this.ActionpanePrint = new System.Windows.Forms.Button();
            this.ExprAddtoReprt = new System.Windows.Forms.Button();
            this.ActionpanePreview = new System.Windows.Forms.Button();
            this.ActionpaneAddother = new System.Windows.Forms.Button();
            this.ActionpaneAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.navigationPane1.SuspendLayout();
            this.navigationPanePanel1.SuspendLayout();
            this.navigationPanePanel5.SuspendLayout();
            this.navigationPanePanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            this.dotNetBarManager1.DefinitionName = "";
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            this.dotNetBarManager1.ParentForm = null;
            this.dotNetBarManager1.ParentUserControl = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Location = new System.Drawing.Point(0, 520);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(727, 0);
            this.dockSite4.TabIndex = 84;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite1.Location = new System.Drawing.Point(0, 0);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 520);
            this.dockSite1.TabIndex = 81;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Location = new System.Drawing.Point(727, 0);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 520);
            this.dockSite2.TabIndex = 82;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 520);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(727, 0);
            this.dockSite8.TabIndex = 88;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 0);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 520);
            this.dockSite5.TabIndex = 85;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(727, 0);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 520);
            this.dockSite6.TabIndex = 86;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(727, 0);
            this.dockSite7.TabIndex = 87;
            this.dockSite7.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(727, 0);
            this.dockSite3.TabIndex = 83;
            this.dockSite3.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel5);
            this.tabControl1.Controls.Add(this.tabControlPanel4);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(395, 536);
            this.tabControl1.TabIndex = 91;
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
            this.tabControlPanel1.Size = new System.Drawing.Size(395, 510);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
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
            this.tabControlPanel2.Size = new System.Drawing.Size(395, 510);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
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
            this.tabControlPanel5.Size = new System.Drawing.Size(395, 510);
            this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel5.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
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
            this.tabControlPanel4.Size = new System.Drawing.Size(395, 510);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel4.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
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
            this.tabControlPanel3.Size = new System.Drawing.Size(395, 510);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(142, 179, 231);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(223, 237, 254);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(59, 97, 156);
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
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
            // navigationPane1
            // 
            this.navigationPane1.AutoSize = true;
            this.navigationPane1.ConfigureAddRemoveVisible = false;
            this.navigationPane1.ConfigureItemVisible = false;
            this.navigationPane1.ConfigureNavOptionsVisible = false;
            this.navigationPane1.ConfigureShowHideVisible = false;
            this.navigationPane1.Controls.Add(this.navigationPanePanel1);
            this.navigationPane1.Controls.Add(this.navigationPanePanel6);
            this.navigationPane1.Controls.Add(this.navigationPanePanel2);
            this.navigationPane1.Controls.Add(this.navigationPanePanel3);
            this.navigationPane1.Controls.Add(this.navigationPanePanel5);
            this.navigationPane1.Controls.Add(this.navigationPanePanel4);
            this.navigationPane1.ItemPaddingBottom = 2;
            this.navigationPane1.ItemPaddingTop = 2;
            this.navigationPane1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.UserDefinedReport,
            this.Options,
            this.EventList,
            this.ExpressionBuilder});
            this.navigationPane1.Location = new System.Drawing.Point(0, 26);
            this.navigationPane1.Name = "navigationPane1";
            this.navigationPane1.NavigationBarHeight = 86;
            this.navigationPane1.Padding = new System.Windows.Forms.Padding(1);
            this.navigationPane1.Size = new System.Drawing.Size(391, 494);
            this.navigationPane1.TabIndex = 1;
            // 
            // 
            // 
            this.navigationPane1.TitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.navigationPane1.TitlePanel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navigationPane1.TitlePanel.Location = new System.Drawing.Point(1, 1);
            this.navigationPane1.TitlePanel.Name = "panelTitle";
            this.navigationPane1.TitlePanel.Size = new System.Drawing.Size(389, 22);
            this.navigationPane1.TitlePanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.navigationPane1.TitlePanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.navigationPane1.TitlePanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.navigationPane1.TitlePanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPane1.TitlePanel.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Top)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.navigationPane1.TitlePanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.navigationPane1.TitlePanel.Style.GradientAngle = 90;
            this.navigationPane1.TitlePanel.Style.MarginLeft = 4;
            this.navigationPane1.TitlePanel.TabIndex = 0;
            this.navigationPane1.TitlePanel.Text = "Event list";
            this.navigationPane1.SizeChanged += new System.EventHandler(this.navigationPane1_SizeChanged);
            // 
            // navigationPanePanel1
            // 
            this.navigationPanePanel1.Controls.Add(this.tabControl1);
            this.navigationPanePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel1.Location = new System.Drawing.Point(1, 23);
            this.navigationPanePanel1.Name = "navigationPanePanel1";
            this.navigationPanePanel1.ParentItem = this.UserDefinedReport;
            this.navigationPanePanel1.Size = new System.Drawing.Size(389, 384);
            this.navigationPanePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.navigationPanePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.navigationPanePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel1.Style.GradientAngle = 90;
            this.navigationPanePanel1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel1.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.navigationPanePanel1.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.navigationPanePanel1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel1.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.navigationPanePanel1.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.navigationPanePanel1.TabIndex = 2;
            // 
            // UserDefinedReport
            // 
            this.UserDefinedReport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.UserDefinedReport.Checked = true;
            this.UserDefinedReport.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.UserDefinedReport.Image = ((System.Drawing.Image)(RMSDefines.userDefinedReport));
            this.UserDefinedReport.Name = "UserDefinedReport";
            this.UserDefinedReport.OptionGroup = "navBar";
            this.UserDefinedReport.Text = "User defined report";
            this.UserDefinedReport.Tooltip = "User defined report";
            this.UserDefinedReport.Click += new System.EventHandler(this.UserDefinedReport_Click);
            // 
            // navigationPanePanel6
            // 
            this.navigationPanePanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel6.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel6.Name = "navigationPanePanel6";
            this.navigationPanePanel6.ParentItem = null;
            this.navigationPanePanel6.Size = new System.Drawing.Size(389, 406);
            this.navigationPanePanel6.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel6.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel6.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel6.Style.GradientAngle = 90;
            this.navigationPanePanel6.TabIndex = 7;
            // 
            // navigationPanePanel2
            // 
            this.navigationPanePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel2.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel2.Name = "navigationPanePanel2";
            this.navigationPanePanel2.ParentItem = null;
            this.navigationPanePanel2.Size = new System.Drawing.Size(389, 406);
            this.navigationPanePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel2.Style.GradientAngle = 90;
            this.navigationPanePanel2.TabIndex = 3;
            // 
            // navigationPanePanel3
            // 
            this.navigationPanePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel3.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel3.Name = "navigationPanePanel3";
            this.navigationPanePanel3.ParentItem = this.Options;
            this.navigationPanePanel3.Size = new System.Drawing.Size(389, 406);
            this.navigationPanePanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel3.Style.GradientAngle = 90;
            this.navigationPanePanel3.TabIndex = 4;
            // 
            // Options
            // 
            this.Options.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.Options.Image = ((System.Drawing.Image)(RMSDefines.options));
            this.Options.Name = "Options";
            this.Options.OptionGroup = "navBar";
            this.Options.Text = "Options";
            this.Options.Tooltip = "Options";
            this.Options.Click += new System.EventHandler(this.Option_Click);
            // 
            // navigationPanePanel5
            // 
            this.navigationPanePanel5.Controls.Add(this.ExprEdit);
            this.navigationPanePanel5.Controls.Add(this.ExprAdd);
            this.navigationPanePanel5.Controls.Add(this.ExprDelete);
            this.navigationPanePanel5.Controls.Add(this.Exp_listView);
            this.navigationPanePanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel5.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel5.Name = "navigationPanePanel5";
            this.navigationPanePanel5.ParentItem = this.ExpressionBuilder;
            this.navigationPanePanel5.Size = new System.Drawing.Size(389, 492);
            this.navigationPanePanel5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel5.Style.GradientAngle = 90;
            this.navigationPanePanel5.TabIndex = 6;
            // 
            // ExprEdit
            // 
            this.ExprEdit.Location = new System.Drawing.Point(289, 293);
            this.ExprEdit.Name = "ExprEdit";
            this.ExprEdit.Size = new System.Drawing.Size(86, 28);
            this.ExprEdit.TabIndex = 2;
            this.ExprEdit.Text = "Edit";
            this.ExprEdit.UseVisualStyleBackColor = true;
            this.ExprEdit.Click += new System.EventHandler(this.ExprEdit_Click);
            // 
            // ExprAdd
            // 
            this.ExprAdd.Location = new System.Drawing.Point(289, 258);
            this.ExprAdd.Name = "ExprAdd";
            this.ExprAdd.Size = new System.Drawing.Size(86, 28);
            this.ExprAdd.TabIndex = 1;
            this.ExprAdd.Text = "New";
            this.ExprAdd.UseVisualStyleBackColor = true;
            this.ExprAdd.Click += new System.EventHandler(this.ExprAdd_Click);
            // 
            // ExprDelete
            // 
            this.ExprDelete.Location = new System.Drawing.Point(289, 328);
            this.ExprDelete.Name = "ExprDelete";
            this.ExprDelete.Size = new System.Drawing.Size(86, 28);
            this.ExprDelete.TabIndex = 3;
            this.ExprDelete.Text = "Delete";
            this.ExprDelete.UseVisualStyleBackColor = true;
            this.ExprDelete.Click += new System.EventHandler(this.ExprDelete_Click);
            // 
            // Exp_listView
            // 
            this.Exp_listView.AllowColumnReorder = true;
            this.Exp_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.Exp_listView.FullRowSelect = true;
            this.Exp_listView.GridLines = true;
            this.Exp_listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.Exp_listView.HideSelection = false;
            this.Exp_listView.Location = new System.Drawing.Point(9, 12);
            this.Exp_listView.MultiSelect = false;
            this.Exp_listView.Name = "Exp_listView";
            this.Exp_listView.Size = new System.Drawing.Size(262, 346);
            this.Exp_listView.TabIndex = 35;
            this.Exp_listView.UseCompatibleStateImageBehavior = false;
            this.Exp_listView.View = System.Windows.Forms.View.Details;
            this.Exp_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Exp_listView_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Expression name";
            this.columnHeader1.Width = 300;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Object";
            this.columnHeader2.Width = 0;
            // 
            // ExpressionBuilder
            // 
            this.ExpressionBuilder.Image = ((System.Drawing.Image)(RMSDefines.expressionBuilder));
            this.ExpressionBuilder.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.ExpressionBuilder.Name = "ExpressionBuilder";
            this.ExpressionBuilder.OptionGroup = "navBar";
            this.ExpressionBuilder.Text = "Expression builder";
            this.ExpressionBuilder.Tooltip = "Expression";
            this.ExpressionBuilder.Click += new System.EventHandler(this.ExpressionBuilder_Click);
            // 
            // navigationPanePanel4
            // 
            this.navigationPanePanel4.AutoScroll = true;
            this.navigationPanePanel4.Controls.Add(this.EventEdit);
            this.navigationPanePanel4.Controls.Add(this.EventDelete);
            this.navigationPanePanel4.Controls.Add(this.EventAdd);
            this.navigationPanePanel4.Controls.Add(this.Event_listView);
            this.navigationPanePanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationPanePanel4.Location = new System.Drawing.Point(1, 1);
            this.navigationPanePanel4.Name = "navigationPanePanel4";
            this.navigationPanePanel4.ParentItem = this.EventList;
            this.navigationPanePanel4.Size = new System.Drawing.Size(389, 492);
            this.navigationPanePanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.navigationPanePanel4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.navigationPanePanel4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.navigationPanePanel4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.navigationPanePanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.navigationPanePanel4.Style.GradientAngle = 90;
            this.navigationPanePanel4.TabIndex = 5;
            // 
            // EventEdit
            // 
            this.EventEdit.Location = new System.Drawing.Point(289, 292);
            this.EventEdit.Name = "EventEdit";
            this.EventEdit.Size = new System.Drawing.Size(86, 28);
            this.EventEdit.TabIndex = 2;
            this.EventEdit.Text = "Edit";
            this.EventEdit.UseVisualStyleBackColor = true;
            this.EventEdit.Click += new System.EventHandler(this.EventEdit_Click);
            // 
            // EventDelete
            // 
            this.EventDelete.Location = new System.Drawing.Point(289, 326);
            this.EventDelete.Name = "EventDelete";
            this.EventDelete.Size = new System.Drawing.Size(86, 28);
            this.EventDelete.TabIndex = 3;
            this.EventDelete.Text = "Delete";
            this.EventDelete.UseVisualStyleBackColor = true;
            this.EventDelete.Click += new System.EventHandler(this.EventDelete_Click);
            // 
            // EventAdd
            // 
            this.EventAdd.Location = new System.Drawing.Point(289, 258);
            this.EventAdd.Name = "EventAdd";
            this.EventAdd.Size = new System.Drawing.Size(86, 28);
            this.EventAdd.TabIndex = 1;
            this.EventAdd.Text = "New";
            this.EventAdd.UseVisualStyleBackColor = true;
            this.EventAdd.Click += new System.EventHandler(this.EventAdd_Click);
            // 
            // Event_listView
            // 
            this.Event_listView.AllowColumnReorder = true;
            this.Event_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.EventName,
            this.Object});
            this.Event_listView.FullRowSelect = true;
            this.Event_listView.GridLines = true;
            this.Event_listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.Event_listView.HideSelection = false;
            this.Event_listView.Location = new System.Drawing.Point(9, 12);
            this.Event_listView.MultiSelect = false;
            this.Event_listView.Name = "Event_listView";
            this.Event_listView.Size = new System.Drawing.Size(262, 346);
            this.Event_listView.TabIndex = 12;
            this.Event_listView.UseCompatibleStateImageBehavior = false;
            this.Event_listView.View = System.Windows.Forms.View.Details;
            this.Event_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Event_listView_MouseDoubleClick);
            // 
            // EventName
            // 
            this.EventName.Text = "Event name";
            this.EventName.Width = 300;
            // 
            // Object
            // 
            this.Object.Text = "Object";
            this.Object.Width = 0;
            // 
            // EventList
            // 
            this.EventList.CanCustomize = false;
            this.EventList.Image = ((System.Drawing.Image)(RMSDefines.eventList));
            this.EventList.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.EventList.Name = "EventList";
            this.EventList.OptionGroup = "navBar";
            this.EventList.Text = "Event list";
            this.EventList.Tooltip = "Events";
            this.EventList.Click += new System.EventHandler(this.EventList_Click_1);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.help);
            this.panel1.Controls.Add(this.ActionpaneExport);
            this.panel1.Controls.Add(this.ActionpanePrint);
            this.panel1.Controls.Add(this.ExprAddtoReprt);
            this.panel1.Controls.Add(this.ActionpanePreview);
            this.panel1.Controls.Add(this.ActionpaneAddother);
            this.panel1.Controls.Add(this.ActionpaneAdd);
            this.panel1.Location = new System.Drawing.Point(240, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(151, 22);
            this.panel1.TabIndex = 2;
            // 
            // help
            // 
            this.help.BackColor = System.Drawing.Color.Transparent;
            this.help.FlatAppearance.BorderSize = 0;
            this.help.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.help.Image = global::RMS.Properties.Resources.help_icon;
            this.help.Location = new System.Drawing.Point(129, 1);
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(19, 19);
            this.help.TabIndex = 7;
            this.help.UseVisualStyleBackColor = false;
            this.help.Click += new System.EventHandler(this.help_Click);
            this.help.MouseHover += new System.EventHandler(this.help_MouseHover);
            // 
            // ActionpaneExport
            // 
            this.ActionpaneExport.BackColor = System.Drawing.Color.Transparent;
            this.ActionpaneExport.FlatAppearance.BorderSize = 0;
            this.ActionpaneExport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ActionpaneExport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ActionpaneExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ActionpaneExport.Image = global::RMS.Properties.Resources.open_new;
            this.ActionpaneExport.Location = new System.Drawing.Point(54, 1);
            this.ActionpaneExport.Name = "ActionpaneExport";
            this.ActionpaneExport.Size = new System.Drawing.Size(21, 19);
            this.ActionpaneExport.TabIndex = 2;
            this.ActionpaneExport.UseVisualStyleBackColor = false;
            this.ActionpaneExport.Click += new System.EventHandler(this.ActionpaneExport_Click);
            this.ActionpaneExport.MouseHover += new System.EventHandler(this.ActionpaneExport_MouseHover);
            // 
            // ActionpanePrint
            // 
            this.ActionpanePrint.BackColor = System.Drawing.Color.Transparent;
            this.ActionpanePrint.FlatAppearance.BorderSize = 0;
            this.ActionpanePrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ActionpanePrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ActionpanePrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ActionpanePrint.Image = global::RMS.Properties.Resources.printer;
            this.ActionpanePrint.Location = new System.Drawing.Point(28, 3);
            this.ActionpanePrint.Name = "ActionpanePrint";
            this.ActionpanePrint.Size = new System.Drawing.Size(20, 17);
            this.ActionpanePrint.TabIndex = 1;
            this.ActionpanePrint.UseVisualStyleBackColor = false;
            this.ActionpanePrint.Click += new System.EventHandler(this.ActionpanePrint_Click);
            this.ActionpanePrint.MouseHover += new System.EventHandler(this.ActionpanePrint_MouseHover);
            // 
            // ExprAddtoReprt
            // 
            this.ExprAddtoReprt.BackColor = System.Drawing.Color.Transparent;
            this.ExprAddtoReprt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ExprAddtoReprt.FlatAppearance.BorderSize = 0;
            this.ExprAddtoReprt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ExprAddtoReprt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ExprAddtoReprt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExprAddtoReprt.Image = global::RMS.Properties.Resources.addDocument;
            this.ExprAddtoReprt.Location = new System.Drawing.Point(80, 1);
            this.ExprAddtoReprt.Name = "ExprAddtoReprt";
            this.ExprAddtoReprt.Size = new System.Drawing.Size(18, 19);
            this.ExprAddtoReprt.TabIndex = 3;
            this.ExprAddtoReprt.UseVisualStyleBackColor = false;
            this.ExprAddtoReprt.Click += new System.EventHandler(this.ExprAddtoReprt_Click);
            this.ExprAddtoReprt.MouseHover += new System.EventHandler(this.ExprAddtoReprt_MouseHover);
            // 
            // ActionpanePreview
            // 
            this.ActionpanePreview.BackColor = System.Drawing.Color.Transparent;
            this.ActionpanePreview.FlatAppearance.BorderSize = 0;
            this.ActionpanePreview.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ActionpanePreview.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ActionpanePreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ActionpanePreview.Image = global::RMS.Properties.Resources.printPreview;
            this.ActionpanePreview.Location = new System.Drawing.Point(9, 3);
            this.ActionpanePreview.Name = "ActionpanePreview";
            this.ActionpanePreview.Size = new System.Drawing.Size(15, 17);
            this.ActionpanePreview.TabIndex = 0;
            this.ActionpanePreview.UseVisualStyleBackColor = false;
            this.ActionpanePreview.Click += new System.EventHandler(this.ActionpanePreview_Click);
            this.ActionpanePreview.MouseHover += new System.EventHandler(this.ActionpanePreview_MouseHover);
            // 
            // ActionpaneAddother
            // 
            this.ActionpaneAddother.BackColor = System.Drawing.Color.Transparent;
            this.ActionpaneAddother.FlatAppearance.BorderSize = 0;
            this.ActionpaneAddother.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ActionpaneAddother.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ActionpaneAddother.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ActionpaneAddother.Image = global::RMS.Properties.Resources.addDocuments;
            this.ActionpaneAddother.Location = new System.Drawing.Point(104, 1);
            this.ActionpaneAddother.Name = "ActionpaneAddother";
            this.ActionpaneAddother.Size = new System.Drawing.Size(19, 19);
            this.ActionpaneAddother.TabIndex = 6;
            this.ActionpaneAddother.UseVisualStyleBackColor = false;
            this.ActionpaneAddother.Click += new System.EventHandler(this.ActionpaneAddother_Click);
            this.ActionpaneAddother.MouseHover += new System.EventHandler(this.ActionpaneAddother_MouseHover);
            // 
            // ActionpaneAdd
            // 
            this.ActionpaneAdd.BackColor = System.Drawing.Color.Transparent;
            this.ActionpaneAdd.FlatAppearance.BorderSize = 0;
            this.ActionpaneAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ActionpaneAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ActionpaneAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ActionpaneAdd.Image = global::RMS.Properties.Resources.addDocument;
            this.ActionpaneAdd.Location = new System.Drawing.Point(80, 1);
            this.ActionpaneAdd.Name = "ActionpaneAdd";
            this.ActionpaneAdd.Size = new System.Drawing.Size(18, 19);
            this.ActionpaneAdd.TabIndex = 4;
            this.ActionpaneAdd.UseVisualStyleBackColor = false;
            this.ActionpaneAdd.Click += new System.EventHandler(this.ActionpaneAdd_Click);
            this.ActionpaneAdd.MouseHover += new System.EventHandler(this.ActionpaneAdd_MouseHover);
            // 
            // ActionsPane1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.navigationPane1);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Name = "ActionsPane1";
            this.Size = new System.Drawing.Size(727, 520);
            this.Load += new System.EventHandler(this.ActionsPane1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.navigationPane1.ResumeLayout(false);
            this.navigationPanePanel1.ResumeLayout(false);
            this.navigationPanePanel5.ResumeLayout(false);
            this.navigationPanePanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        public DevComponents.DotNetBar.TabItem LOGTab;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        public DevComponents.DotNetBar.TabItem BCLTab;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        public DevComponents.DotNetBar.TabItem HOUR;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        public DevComponents.DotNetBar.TabItem DAY;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        public DevComponents.DotNetBar.TabItem MONTH;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel3;
        private DevComponents.DotNetBar.ButtonItem Options;
        private DevComponents.DotNetBar.ButtonItem UserDefinedReport;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel2;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel5;
        private DevComponents.DotNetBar.ButtonItem ExpressionBuilder;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel4;
        private DevComponents.DotNetBar.ButtonItem EventList;
        private DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel6;
        private System.Windows.Forms.Button ExprEdit;
        private System.Windows.Forms.Button ExprAdd;
        private System.Windows.Forms.Button ExprDelete;
        public System.Windows.Forms.ListView Exp_listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        public System.Windows.Forms.Button EventEdit;
        private System.Windows.Forms.Button EventDelete;
        private System.Windows.Forms.Button EventAdd;
        public System.Windows.Forms.ListView Event_listView;
        private System.Windows.Forms.ColumnHeader EventName;
        private System.Windows.Forms.ColumnHeader Object;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button ActionpaneExport;
        private System.Windows.Forms.Button ActionpanePrint;
        private System.Windows.Forms.Button ExprAddtoReprt;
        private System.Windows.Forms.Button ActionpanePreview;
        private System.Windows.Forms.Button ActionpaneAddother;
        public System.Windows.Forms.Button ActionpaneAdd;
        public DevComponents.DotNetBar.TabControl tabControl1;
        public DevComponents.DotNetBar.NavigationPane navigationPane1;
        public DevComponents.DotNetBar.NavigationPanePanel navigationPanePanel1;
        private System.Windows.Forms.Button help;
    }
}
