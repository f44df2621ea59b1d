namespace AuditTrail
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbonControl = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.noteRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.noteAddButton = new DevComponents.DotNetBar.ButtonItem();
            this.contentsRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.contentsContainer = new DevComponents.DotNetBar.ItemContainer();
            this.contentsRefreshButton = new DevComponents.DotNetBar.ButtonItem();
            this.contentsFreezeCheck = new DevComponents.DotNetBar.CheckBoxItem();
            this.periodRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.periodStartDate = new System.Windows.Forms.DateTimePicker();
            this.periodStartTime = new System.Windows.Forms.DateTimePicker();
            this.periodSpan = new RikWare.TimeSpanPicker();
            this.periodEndDate = new System.Windows.Forms.DateTimePicker();
            this.periodEndTime = new System.Windows.Forms.DateTimePicker();
            this.periodPredefinedContainer = new DevComponents.DotNetBar.ItemContainer();
            this.periodPredefinedTopContainer = new DevComponents.DotNetBar.ItemContainer();
            this.periodPredefinedCombo = new DevComponents.DotNetBar.ComboBoxItem();
            this.periodPredefinedCenterContainer = new DevComponents.DotNetBar.ItemContainer();
            this.periodPredefinedBottomContainer = new DevComponents.DotNetBar.ItemContainer();
            this.periodUTCCheck = new DevComponents.DotNetBar.CheckBoxItem();
            this.periodSettingsContainer = new DevComponents.DotNetBar.ItemContainer();
            this.periodSettingsStartContainer = new DevComponents.DotNetBar.ItemContainer();
            this.periodStartLabel = new DevComponents.DotNetBar.LabelItem();
            this.periodStartDateControlContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.periodStartTimeControlContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.periodSettingsSpanContainer = new DevComponents.DotNetBar.ItemContainer();
            this.periodSpanLabel = new DevComponents.DotNetBar.LabelItem();
            this.periodSpanControlContainerItem = new DevComponents.DotNetBar.ControlContainerItem();
            this.periodSpanResetButton = new DevComponents.DotNetBar.ButtonItem();
            this.periodSettingsEndContainer = new DevComponents.DotNetBar.ItemContainer();
            this.periodEndLabel = new DevComponents.DotNetBar.LabelItem();
            this.periodEndDateControlContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.periodEndTimeControlContainer = new DevComponents.DotNetBar.ControlContainerItem();
            this.periodEndNowCheck = new DevComponents.DotNetBar.CheckBoxItem();
            this.filterRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.filterLeftContainer = new DevComponents.DotNetBar.ItemContainer();
            this.filterTypeContainer = new DevComponents.DotNetBar.ItemContainer();
            this.filterTypeLabel = new DevComponents.DotNetBar.LabelItem();
            this.filterTypeCombo = new DevComponents.DotNetBar.ComboBoxItem();
            this.filterAreaContainer = new DevComponents.DotNetBar.ItemContainer();
            this.filterAreaLabel = new DevComponents.DotNetBar.LabelItem();
            this.filterAreaCombo = new DevComponents.DotNetBar.ComboBoxItem();
            this.filterObjectContainer = new DevComponents.DotNetBar.ItemContainer();
            this.filterObjectLabel = new DevComponents.DotNetBar.LabelItem();
            this.filterObjectCombo = new DevComponents.DotNetBar.ComboBoxItem();
            this.filterObjectBrowse = new DevComponents.DotNetBar.ButtonItem();
            this.filterRightContainer = new DevComponents.DotNetBar.ItemContainer();
            this.filterStationContainer = new DevComponents.DotNetBar.ItemContainer();
            this.filterStationLabel = new DevComponents.DotNetBar.LabelItem();
            this.filterStationCombo = new DevComponents.DotNetBar.ComboBoxItem();
            this.filterUserContainer = new DevComponents.DotNetBar.ItemContainer();
            this.filterUserLabel = new DevComponents.DotNetBar.LabelItem();
            this.filterUserCombo = new DevComponents.DotNetBar.ComboBoxItem();
            this.filterApprovedContainer = new DevComponents.DotNetBar.ItemContainer();
            this.filterApprovedLabel = new DevComponents.DotNetBar.LabelItem();
            this.filterApprovedCombo = new DevComponents.DotNetBar.ComboBoxItem();
            this.viewsRibbonBar = new DevComponents.DotNetBar.RibbonBar();
            this.viewsLeftContainer = new DevComponents.DotNetBar.ItemContainer();
            this.viewsSaveAsButton = new DevComponents.DotNetBar.ButtonItem();
            this.viewsUpdateButton = new DevComponents.DotNetBar.ButtonItem();
            this.viewsDeleteButton = new DevComponents.DotNetBar.ButtonItem();
            this.viewsMakeDefaultButton = new DevComponents.DotNetBar.ButtonItem();
            this.viewsRightContainer = new DevComponents.DotNetBar.ItemContainer();
            this.viewsSavedCombo = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribbonTabHome = new DevComponents.DotNetBar.RibbonTabItem();
            this.buttonHelp = new DevComponents.DotNetBar.ButtonItem();
            this.fileButton = new DevComponents.DotNetBar.Office2007StartButton();
            this.fileMenuContainer = new DevComponents.DotNetBar.ItemContainer();
            this.fileMenuTwoColumnContainer = new DevComponents.DotNetBar.ItemContainer();
            this.fileMenuItemsContainer = new DevComponents.DotNetBar.ItemContainer();
            this.filePageSetupButton = new DevComponents.DotNetBar.ButtonItem();
            this.filePrintButton = new DevComponents.DotNetBar.ButtonItem();
            this.filePrintPreviewButton = new DevComponents.DotNetBar.ButtonItem();
            this.fileMenuBottomContainer = new DevComponents.DotNetBar.ItemContainer();
            this.fileOptionsButton = new DevComponents.DotNetBar.ButtonItem();
            this.fileExitButton = new DevComponents.DotNetBar.ButtonItem();
            this.statusBar = new DevComponents.DotNetBar.Bar();
            this.statusDummyButton = new DevComponents.DotNetBar.ButtonItem();
            this.statusProgressBar = new DevComponents.DotNetBar.ProgressBarItem();
            this.statusCancelButton = new DevComponents.DotNetBar.ButtonItem();
            this.statusTextLabel = new DevComponents.DotNetBar.LabelItem();
            this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.comboBoxItem2 = new DevComponents.DotNetBar.ComboBoxItem();
            this.themeTimer = new System.Windows.Forms.Timer(this.components);
            this.clientPanel = new System.Windows.Forms.Panel();
            this.auditTrailPanel = new System.Windows.Forms.Panel();
            this.auditDataGrid = new AuditTrailLib.AuditDataGrid();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.updateGUIFromFilterTimer = new System.Windows.Forms.Timer(this.components);
            this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.ribbonControl.SuspendLayout();
            this.ribbonPanel.SuspendLayout();
            this.periodRibbonBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            this.clientPanel.SuspendLayout();
            this.auditTrailPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.BackColor = System.Drawing.SystemColors.Control;
            this.ribbonControl.CaptionVisible = true;
            this.ribbonControl.Controls.Add(this.ribbonPanel);
            resources.ApplyResources(this.ribbonControl, "ribbonControl");
            this.ribbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabHome,
            this.buttonHelp});
            this.ribbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonControl.MdiSystemItemVisible = false;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Office2007ColorTable = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;
            this.ribbonControl.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.fileButton});
            this.ribbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonControl.TabGroupHeight = 14;
            this.ribbonControl.TabGroupsVisible = true;
            // 
            // ribbonPanel
            // 
            this.ribbonPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel.Controls.Add(this.noteRibbonBar);
            this.ribbonPanel.Controls.Add(this.contentsRibbonBar);
            this.ribbonPanel.Controls.Add(this.periodRibbonBar);
            this.ribbonPanel.Controls.Add(this.filterRibbonBar);
            this.ribbonPanel.Controls.Add(this.viewsRibbonBar);
            resources.ApplyResources(this.ribbonPanel, "ribbonPanel");
            this.ribbonPanel.Name = "ribbonPanel";
            // 
            // noteRibbonBar
            // 
            this.noteRibbonBar.AutoOverflowEnabled = true;
            resources.ApplyResources(this.noteRibbonBar, "noteRibbonBar");
            this.noteRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.noteAddButton});
            this.noteRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.noteRibbonBar.Name = "noteRibbonBar";
            this.noteRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // noteAddButton
            // 
            this.noteAddButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.noteAddButton.Image = global::AuditTrail.Properties.Resources.MENU_ADD_NOTE_32x32;
            this.noteAddButton.ImagePaddingHorizontal = 8;
            this.noteAddButton.ImagePaddingVertical = 9;
            this.noteAddButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.noteAddButton.Name = "noteAddButton";
            resources.ApplyResources(this.noteAddButton, "noteAddButton");
            this.noteAddButton.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.superTooltip.SetSuperTooltip(this.noteAddButton, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("noteAddButton.SuperTooltip"), resources.GetString("noteAddButton.SuperTooltip1"), resources.GetString("noteAddButton.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("noteAddButton.SuperTooltip3")))));
            this.noteAddButton.Click += new System.EventHandler(this.noteAddButton_Click);
            // 
            // contentsRibbonBar
            // 
            this.contentsRibbonBar.AutoOverflowEnabled = true;
            resources.ApplyResources(this.contentsRibbonBar, "contentsRibbonBar");
            this.contentsRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contentsContainer});
            this.contentsRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.contentsRibbonBar.Name = "contentsRibbonBar";
            this.contentsRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // contentsContainer
            // 
            this.contentsContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.contentsContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.contentsContainer.Name = "contentsContainer";
            this.contentsContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.contentsRefreshButton,
            this.contentsFreezeCheck});
            // 
            // contentsRefreshButton
            // 
            this.contentsRefreshButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.contentsRefreshButton.Image = global::AuditTrail.Properties.Resources.MENU_REFRESH_32x32;
            this.contentsRefreshButton.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.contentsRefreshButton.ImagePaddingHorizontal = 8;
            this.contentsRefreshButton.Name = "contentsRefreshButton";
            this.contentsRefreshButton.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F5);
            this.superTooltip.SetSuperTooltip(this.contentsRefreshButton, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("contentsRefreshButton.SuperTooltip"), resources.GetString("contentsRefreshButton.SuperTooltip1"), resources.GetString("contentsRefreshButton.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("contentsRefreshButton.SuperTooltip3")))));
            resources.ApplyResources(this.contentsRefreshButton, "contentsRefreshButton");
            this.contentsRefreshButton.Click += new System.EventHandler(this.contentsRefreshButton_Click);
            // 
            // contentsFreezeCheck
            // 
            this.contentsFreezeCheck.Name = "contentsFreezeCheck";
            this.contentsFreezeCheck.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF);
            this.superTooltip.SetSuperTooltip(this.contentsFreezeCheck, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("contentsFreezeCheck.SuperTooltip"), resources.GetString("contentsFreezeCheck.SuperTooltip1"), resources.GetString("contentsFreezeCheck.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("contentsFreezeCheck.SuperTooltip3")))));
            resources.ApplyResources(this.contentsFreezeCheck, "contentsFreezeCheck");
            this.contentsFreezeCheck.Click += new System.EventHandler(this.contentsFreezeCheck_Click);
            // 
            // periodRibbonBar
            // 
            this.periodRibbonBar.AutoOverflowEnabled = true;
            this.periodRibbonBar.Controls.Add(this.periodStartDate);
            this.periodRibbonBar.Controls.Add(this.periodStartTime);
            this.periodRibbonBar.Controls.Add(this.periodSpan);
            this.periodRibbonBar.Controls.Add(this.periodEndDate);
            this.periodRibbonBar.Controls.Add(this.periodEndTime);
            resources.ApplyResources(this.periodRibbonBar, "periodRibbonBar");
            this.periodRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.periodPredefinedContainer,
            this.periodSettingsContainer});
            this.periodRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.periodRibbonBar.Name = "periodRibbonBar";
            this.periodRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // periodStartDate
            // 
            this.periodStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.periodStartDate, "periodStartDate");
            this.periodStartDate.Name = "periodStartDate";
            this.superTooltip.SetSuperTooltip(this.periodStartDate, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("periodStartDate.SuperTooltip"), resources.GetString("periodStartDate.SuperTooltip1"), resources.GetString("periodStartDate.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("periodStartDate.SuperTooltip3")))));
            this.periodStartDate.ValueChanged += new System.EventHandler(this.periodStartDate_ValueChanged);
            // 
            // periodStartTime
            // 
            this.periodStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.periodStartTime, "periodStartTime");
            this.periodStartTime.Name = "periodStartTime";
            this.periodStartTime.ShowUpDown = true;
            this.superTooltip.SetSuperTooltip(this.periodStartTime, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("periodStartTime.SuperTooltip"), resources.GetString("periodStartTime.SuperTooltip1"), resources.GetString("periodStartTime.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("periodStartTime.SuperTooltip3")))));
            this.periodStartTime.ValueChanged += new System.EventHandler(this.periodStartTime_ValueChanged);
            // 
            // periodSpan
            // 
            resources.ApplyResources(this.periodSpan, "periodSpan");
            this.periodSpan.Name = "periodSpan";
            this.superTooltip.SetSuperTooltip(this.periodSpan, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("periodSpan.SuperTooltip"), resources.GetString("periodSpan.SuperTooltip1"), resources.GetString("periodSpan.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("periodSpan.SuperTooltip3")))));
            this.periodSpan.Value = System.TimeSpan.Parse("00:00:00");
            this.periodSpan.ValueChanged += new System.EventHandler(this.periodSpan_ValueChanged);
            // 
            // periodEndDate
            // 
            this.periodEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.periodEndDate, "periodEndDate");
            this.periodEndDate.Name = "periodEndDate";
            this.superTooltip.SetSuperTooltip(this.periodEndDate, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("periodEndDate.SuperTooltip"), resources.GetString("periodEndDate.SuperTooltip1"), resources.GetString("periodEndDate.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("periodEndDate.SuperTooltip3")))));
            this.periodEndDate.ValueChanged += new System.EventHandler(this.periodEndDate_ValueChanged);
            // 
            // periodEndTime
            // 
            this.periodEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.periodEndTime, "periodEndTime");
            this.periodEndTime.Name = "periodEndTime";
            this.periodEndTime.ShowUpDown = true;
            this.superTooltip.SetSuperTooltip(this.periodEndTime, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("periodEndTime.SuperTooltip"), resources.GetString("periodEndTime.SuperTooltip1"), resources.GetString("periodEndTime.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("periodEndTime.SuperTooltip3")))));
            this.periodEndTime.ValueChanged += new System.EventHandler(this.periodEndTime_ValueChanged);
            // 
            // periodPredefinedContainer
            // 
            this.periodPredefinedContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.periodPredefinedContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.periodPredefinedContainer.Name = "periodPredefinedContainer";
            this.periodPredefinedContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.periodPredefinedTopContainer,
            this.periodPredefinedCenterContainer,
            this.periodPredefinedBottomContainer});
            // 
            // periodPredefinedTopContainer
            // 
            this.periodPredefinedTopContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.periodPredefinedTopContainer.Name = "periodPredefinedTopContainer";
            this.periodPredefinedTopContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.periodPredefinedCombo});
            // 
            // periodPredefinedCombo
            // 
            this.periodPredefinedCombo.ComboWidth = 160;
            this.periodPredefinedCombo.DropDownHeight = 300;
            this.periodPredefinedCombo.ItemHeight = 14;
            this.periodPredefinedCombo.Name = "periodPredefinedCombo";
            this.superTooltip.SetSuperTooltip(this.periodPredefinedCombo, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("periodPredefinedCombo.SuperTooltip"), resources.GetString("periodPredefinedCombo.SuperTooltip1"), resources.GetString("periodPredefinedCombo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("periodPredefinedCombo.SuperTooltip3")))));
            this.periodPredefinedCombo.SelectedIndexChanged += new System.EventHandler(this.periodPredefinedCombo_SelectedIndexChanged);
            // 
            // periodPredefinedCenterContainer
            // 
            this.periodPredefinedCenterContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.periodPredefinedCenterContainer.Name = "periodPredefinedCenterContainer";
            // 
            // periodPredefinedBottomContainer
            // 
            this.periodPredefinedBottomContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.periodPredefinedBottomContainer.Name = "periodPredefinedBottomContainer";
            this.periodPredefinedBottomContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.periodUTCCheck});
            // 
            // periodUTCCheck
            // 
            this.periodUTCCheck.Name = "periodUTCCheck";
            this.periodUTCCheck.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlF);
            this.superTooltip.SetSuperTooltip(this.periodUTCCheck, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("periodUTCCheck.SuperTooltip"), resources.GetString("periodUTCCheck.SuperTooltip1"), resources.GetString("periodUTCCheck.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("periodUTCCheck.SuperTooltip3")))));
            resources.ApplyResources(this.periodUTCCheck, "periodUTCCheck");
            this.periodUTCCheck.Click += new System.EventHandler(this.periodUTCCheck_Click);
            // 
            // periodSettingsContainer
            // 
            this.periodSettingsContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.periodSettingsContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.periodSettingsContainer.Name = "periodSettingsContainer";
            this.periodSettingsContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.periodSettingsStartContainer,
            this.periodSettingsSpanContainer,
            this.periodSettingsEndContainer});
            // 
            // periodSettingsStartContainer
            // 
            this.periodSettingsStartContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.periodSettingsStartContainer.Name = "periodSettingsStartContainer";
            this.periodSettingsStartContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.periodStartLabel,
            this.periodStartDateControlContainer,
            this.periodStartTimeControlContainer});
            // 
            // periodStartLabel
            // 
            this.periodStartLabel.Name = "periodStartLabel";
            resources.ApplyResources(this.periodStartLabel, "periodStartLabel");
            this.periodStartLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            this.periodStartLabel.Width = 50;
            // 
            // periodStartDateControlContainer
            // 
            this.periodStartDateControlContainer.AllowItemResize = false;
            this.periodStartDateControlContainer.Control = this.periodStartDate;
            this.periodStartDateControlContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.periodStartDateControlContainer.Name = "periodStartDateControlContainer";
            // 
            // periodStartTimeControlContainer
            // 
            this.periodStartTimeControlContainer.AllowItemResize = false;
            this.periodStartTimeControlContainer.Control = this.periodStartTime;
            this.periodStartTimeControlContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.periodStartTimeControlContainer.Name = "periodStartTimeControlContainer";
            // 
            // periodSettingsSpanContainer
            // 
            this.periodSettingsSpanContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.periodSettingsSpanContainer.Name = "periodSettingsSpanContainer";
            this.periodSettingsSpanContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.periodSpanLabel,
            this.periodSpanControlContainerItem,
            this.periodSpanResetButton});
            // 
            // periodSpanLabel
            // 
            this.periodSpanLabel.Name = "periodSpanLabel";
            resources.ApplyResources(this.periodSpanLabel, "periodSpanLabel");
            this.periodSpanLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            this.periodSpanLabel.Width = 50;
            // 
            // periodSpanControlContainerItem
            // 
            this.periodSpanControlContainerItem.AllowItemResize = false;
            this.periodSpanControlContainerItem.Control = this.periodSpan;
            this.periodSpanControlContainerItem.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.periodSpanControlContainerItem.Name = "periodSpanControlContainerItem";
            // 
            // periodSpanResetButton
            // 
            this.periodSpanResetButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.periodSpanResetButton.ImagePaddingHorizontal = 8;
            this.periodSpanResetButton.Name = "periodSpanResetButton";
            this.superTooltip.SetSuperTooltip(this.periodSpanResetButton, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("periodSpanResetButton.SuperTooltip"), resources.GetString("periodSpanResetButton.SuperTooltip1"), resources.GetString("periodSpanResetButton.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("periodSpanResetButton.SuperTooltip3")))));
            resources.ApplyResources(this.periodSpanResetButton, "periodSpanResetButton");
            this.periodSpanResetButton.Click += new System.EventHandler(this.periodSpanResetButton_Click);
            // 
            // periodSettingsEndContainer
            // 
            this.periodSettingsEndContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.periodSettingsEndContainer.Name = "periodSettingsEndContainer";
            this.periodSettingsEndContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.periodEndLabel,
            this.periodEndDateControlContainer,
            this.periodEndTimeControlContainer,
            this.periodEndNowCheck});
            // 
            // periodEndLabel
            // 
            this.periodEndLabel.Name = "periodEndLabel";
            resources.ApplyResources(this.periodEndLabel, "periodEndLabel");
            this.periodEndLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            this.periodEndLabel.Width = 50;
            // 
            // periodEndDateControlContainer
            // 
            this.periodEndDateControlContainer.AllowItemResize = false;
            this.periodEndDateControlContainer.Control = this.periodEndDate;
            this.periodEndDateControlContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.periodEndDateControlContainer.Name = "periodEndDateControlContainer";
            // 
            // periodEndTimeControlContainer
            // 
            this.periodEndTimeControlContainer.AllowItemResize = false;
            this.periodEndTimeControlContainer.Control = this.periodEndTime;
            this.periodEndTimeControlContainer.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.periodEndTimeControlContainer.Name = "periodEndTimeControlContainer";
            // 
            // periodEndNowCheck
            // 
            this.periodEndNowCheck.Name = "periodEndNowCheck";
            this.superTooltip.SetSuperTooltip(this.periodEndNowCheck, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("periodEndNowCheck.SuperTooltip"), resources.GetString("periodEndNowCheck.SuperTooltip1"), resources.GetString("periodEndNowCheck.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("periodEndNowCheck.SuperTooltip3")))));
            resources.ApplyResources(this.periodEndNowCheck, "periodEndNowCheck");
            this.periodEndNowCheck.Click += new System.EventHandler(this.periodEndNowCheck_Click);
            // 
            // filterRibbonBar
            // 
            this.filterRibbonBar.AutoOverflowEnabled = true;
            resources.ApplyResources(this.filterRibbonBar, "filterRibbonBar");
            this.filterRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.filterLeftContainer,
            this.filterRightContainer});
            this.filterRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.filterRibbonBar.Name = "filterRibbonBar";
            this.filterRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // filterLeftContainer
            // 
            this.filterLeftContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.filterLeftContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.filterLeftContainer.Name = "filterLeftContainer";
            this.filterLeftContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.filterTypeContainer,
            this.filterAreaContainer,
            this.filterObjectContainer});
            // 
            // filterTypeContainer
            // 
            this.filterTypeContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.filterTypeContainer.Name = "filterTypeContainer";
            this.filterTypeContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.filterTypeLabel,
            this.filterTypeCombo});
            // 
            // filterTypeLabel
            // 
            this.filterTypeLabel.Name = "filterTypeLabel";
            resources.ApplyResources(this.filterTypeLabel, "filterTypeLabel");
            this.filterTypeLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            this.filterTypeLabel.Width = 40;
            // 
            // filterTypeCombo
            // 
            this.filterTypeCombo.ComboWidth = 100;
            this.filterTypeCombo.DropDownHeight = 106;
            this.filterTypeCombo.ItemHeight = 14;
            this.filterTypeCombo.Name = "filterTypeCombo";
            this.superTooltip.SetSuperTooltip(this.filterTypeCombo, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("filterTypeCombo.SuperTooltip"), resources.GetString("filterTypeCombo.SuperTooltip1"), resources.GetString("filterTypeCombo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("filterTypeCombo.SuperTooltip3")))));
            this.filterTypeCombo.SelectedIndexChanged += new System.EventHandler(this.filterTypeCombo_SelectedIndexChanged);
            // 
            // filterAreaContainer
            // 
            this.filterAreaContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.filterAreaContainer.Name = "filterAreaContainer";
            this.filterAreaContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.filterAreaLabel,
            this.filterAreaCombo});
            // 
            // filterAreaLabel
            // 
            this.filterAreaLabel.Name = "filterAreaLabel";
            resources.ApplyResources(this.filterAreaLabel, "filterAreaLabel");
            this.filterAreaLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            this.filterAreaLabel.Width = 40;
            // 
            // filterAreaCombo
            // 
            this.filterAreaCombo.ComboWidth = 100;
            this.filterAreaCombo.DropDownHeight = 106;
            this.filterAreaCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.filterAreaCombo.ItemHeight = 14;
            this.filterAreaCombo.Name = "filterAreaCombo";
            this.superTooltip.SetSuperTooltip(this.filterAreaCombo, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("filterAreaCombo.SuperTooltip"), resources.GetString("filterAreaCombo.SuperTooltip1"), resources.GetString("filterAreaCombo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("filterAreaCombo.SuperTooltip3")))));
            this.filterAreaCombo.ComboBoxTextChanged += new System.EventHandler(this.filterAreaCombo_ComboBoxTextChanged);
            // 
            // filterObjectContainer
            // 
            this.filterObjectContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.filterObjectContainer.Name = "filterObjectContainer";
            this.filterObjectContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.filterObjectLabel,
            this.filterObjectCombo,
            this.filterObjectBrowse});
            // 
            // filterObjectLabel
            // 
            this.filterObjectLabel.Name = "filterObjectLabel";
            resources.ApplyResources(this.filterObjectLabel, "filterObjectLabel");
            this.filterObjectLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            this.filterObjectLabel.Width = 40;
            // 
            // filterObjectCombo
            // 
            this.filterObjectCombo.ComboWidth = 80;
            this.filterObjectCombo.DropDownHeight = 106;
            this.filterObjectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.filterObjectCombo.ItemHeight = 14;
            this.filterObjectCombo.Name = "filterObjectCombo";
            this.superTooltip.SetSuperTooltip(this.filterObjectCombo, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("filterObjectCombo.SuperTooltip"), resources.GetString("filterObjectCombo.SuperTooltip1"), resources.GetString("filterObjectCombo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("filterObjectCombo.SuperTooltip3")))));
            this.filterObjectCombo.ComboBoxTextChanged += new System.EventHandler(this.filterObjectCombo_ComboBoxTextChanged);
            // 
            // filterObjectBrowse
            // 
            this.filterObjectBrowse.ImagePaddingHorizontal = 8;
            this.filterObjectBrowse.Name = "filterObjectBrowse";
            resources.ApplyResources(this.filterObjectBrowse, "filterObjectBrowse");
            this.filterObjectBrowse.Click += new System.EventHandler(this.filterObjectBrowse_Click);
            // 
            // filterRightContainer
            // 
            this.filterRightContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.filterRightContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.filterRightContainer.Name = "filterRightContainer";
            this.filterRightContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.filterStationContainer,
            this.filterUserContainer,
            this.filterApprovedContainer});
            // 
            // filterStationContainer
            // 
            this.filterStationContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.filterStationContainer.Name = "filterStationContainer";
            this.filterStationContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.filterStationLabel,
            this.filterStationCombo});
            // 
            // filterStationLabel
            // 
            this.filterStationLabel.Name = "filterStationLabel";
            resources.ApplyResources(this.filterStationLabel, "filterStationLabel");
            this.filterStationLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            this.filterStationLabel.Width = 70;
            // 
            // filterStationCombo
            // 
            this.filterStationCombo.ComboWidth = 100;
            this.filterStationCombo.DropDownHeight = 106;
            this.filterStationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.filterStationCombo.ItemHeight = 14;
            this.filterStationCombo.Name = "filterStationCombo";
            this.superTooltip.SetSuperTooltip(this.filterStationCombo, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("filterStationCombo.SuperTooltip"), resources.GetString("filterStationCombo.SuperTooltip1"), resources.GetString("filterStationCombo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("filterStationCombo.SuperTooltip3")))));
            this.filterStationCombo.ComboBoxTextChanged += new System.EventHandler(this.filterStationCombo_ComboBoxTextChanged);
            // 
            // filterUserContainer
            // 
            this.filterUserContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.filterUserContainer.Name = "filterUserContainer";
            this.filterUserContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.filterUserLabel,
            this.filterUserCombo});
            // 
            // filterUserLabel
            // 
            this.filterUserLabel.Name = "filterUserLabel";
            resources.ApplyResources(this.filterUserLabel, "filterUserLabel");
            this.filterUserLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            this.filterUserLabel.Width = 70;
            // 
            // filterUserCombo
            // 
            this.filterUserCombo.ComboWidth = 100;
            this.filterUserCombo.DropDownHeight = 106;
            this.filterUserCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.filterUserCombo.ItemHeight = 14;
            this.filterUserCombo.Name = "filterUserCombo";
            this.superTooltip.SetSuperTooltip(this.filterUserCombo, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("filterUserCombo.SuperTooltip"), resources.GetString("filterUserCombo.SuperTooltip1"), resources.GetString("filterUserCombo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("filterUserCombo.SuperTooltip3")))));
            this.filterUserCombo.ComboBoxTextChanged += new System.EventHandler(this.filterUserCombo_ComboBoxTextChanged);
            // 
            // filterApprovedContainer
            // 
            this.filterApprovedContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.filterApprovedContainer.Name = "filterApprovedContainer";
            this.filterApprovedContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.filterApprovedLabel,
            this.filterApprovedCombo});
            // 
            // filterApprovedLabel
            // 
            this.filterApprovedLabel.Name = "filterApprovedLabel";
            resources.ApplyResources(this.filterApprovedLabel, "filterApprovedLabel");
            this.filterApprovedLabel.TextAlignment = System.Drawing.StringAlignment.Far;
            this.filterApprovedLabel.Width = 70;
            // 
            // filterApprovedCombo
            // 
            this.filterApprovedCombo.ComboWidth = 100;
            this.filterApprovedCombo.DropDownHeight = 106;
            this.filterApprovedCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.filterApprovedCombo.ItemHeight = 14;
            this.filterApprovedCombo.Name = "filterApprovedCombo";
            this.superTooltip.SetSuperTooltip(this.filterApprovedCombo, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("filterApprovedCombo.SuperTooltip"), resources.GetString("filterApprovedCombo.SuperTooltip1"), resources.GetString("filterApprovedCombo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("filterApprovedCombo.SuperTooltip3")))));
            this.filterApprovedCombo.ComboBoxTextChanged += new System.EventHandler(this.filterApprovedCombo_ComboBoxTextChanged);
            // 
            // viewsRibbonBar
            // 
            this.viewsRibbonBar.AutoOverflowEnabled = true;
            resources.ApplyResources(this.viewsRibbonBar, "viewsRibbonBar");
            this.viewsRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.viewsLeftContainer,
            this.viewsRightContainer});
            this.viewsRibbonBar.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.viewsRibbonBar.Name = "viewsRibbonBar";
            this.viewsRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // viewsLeftContainer
            // 
            this.viewsLeftContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.viewsLeftContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.viewsLeftContainer.Name = "viewsLeftContainer";
            this.viewsLeftContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.viewsSaveAsButton});
            // 
            // viewsSaveAsButton
            // 
            this.viewsSaveAsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.viewsSaveAsButton.Image = global::AuditTrail.Properties.Resources.MENU_VIEWS_32x32;
            this.viewsSaveAsButton.ImagePaddingHorizontal = 8;
            this.viewsSaveAsButton.ImagePaddingVertical = 9;
            this.viewsSaveAsButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.viewsSaveAsButton.Name = "viewsSaveAsButton";
            resources.ApplyResources(this.viewsSaveAsButton, "viewsSaveAsButton");
            this.viewsSaveAsButton.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            this.viewsSaveAsButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.viewsUpdateButton,
            this.viewsDeleteButton,
            this.viewsMakeDefaultButton});
            this.superTooltip.SetSuperTooltip(this.viewsSaveAsButton, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("viewsSaveAsButton.SuperTooltip"), resources.GetString("viewsSaveAsButton.SuperTooltip1"), resources.GetString("viewsSaveAsButton.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("viewsSaveAsButton.SuperTooltip3")))));
            this.viewsSaveAsButton.Click += new System.EventHandler(this.viewsSaveAsButton_Click);
            // 
            // viewsUpdateButton
            // 
            this.viewsUpdateButton.ImagePaddingHorizontal = 8;
            this.viewsUpdateButton.Name = "viewsUpdateButton";
            this.viewsUpdateButton.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlU);
            this.superTooltip.SetSuperTooltip(this.viewsUpdateButton, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("viewsUpdateButton.SuperTooltip"), resources.GetString("viewsUpdateButton.SuperTooltip1"), resources.GetString("viewsUpdateButton.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("viewsUpdateButton.SuperTooltip3")))));
            resources.ApplyResources(this.viewsUpdateButton, "viewsUpdateButton");
            this.viewsUpdateButton.Click += new System.EventHandler(this.viewsUpdateButton_Click);
            // 
            // viewsDeleteButton
            // 
            this.viewsDeleteButton.Image = global::AuditTrail.Properties.Resources.MENU_DELETE_16x16;
            this.viewsDeleteButton.ImagePaddingHorizontal = 8;
            this.viewsDeleteButton.Name = "viewsDeleteButton";
            this.viewsDeleteButton.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
            this.superTooltip.SetSuperTooltip(this.viewsDeleteButton, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("viewsDeleteButton.SuperTooltip"), resources.GetString("viewsDeleteButton.SuperTooltip1"), resources.GetString("viewsDeleteButton.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("viewsDeleteButton.SuperTooltip3")))));
            resources.ApplyResources(this.viewsDeleteButton, "viewsDeleteButton");
            this.viewsDeleteButton.Click += new System.EventHandler(this.viewsDeleteButton_Click);
            // 
            // viewsMakeDefaultButton
            // 
            this.viewsMakeDefaultButton.ImagePaddingHorizontal = 8;
            this.viewsMakeDefaultButton.Name = "viewsMakeDefaultButton";
            this.superTooltip.SetSuperTooltip(this.viewsMakeDefaultButton, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("viewsMakeDefaultButton.SuperTooltip"), resources.GetString("viewsMakeDefaultButton.SuperTooltip1"), resources.GetString("viewsMakeDefaultButton.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("viewsMakeDefaultButton.SuperTooltip3")))));
            resources.ApplyResources(this.viewsMakeDefaultButton, "viewsMakeDefaultButton");
            this.viewsMakeDefaultButton.Click += new System.EventHandler(this.viewsMakeDefaultButton_Click);
            // 
            // viewsRightContainer
            // 
            this.viewsRightContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.viewsRightContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.viewsRightContainer.Name = "viewsRightContainer";
            this.viewsRightContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.viewsSavedCombo});
            // 
            // viewsSavedCombo
            // 
            resources.ApplyResources(this.viewsSavedCombo, "viewsSavedCombo");
            this.viewsSavedCombo.ComboWidth = 140;
            this.viewsSavedCombo.DropDownHeight = 120;
            this.viewsSavedCombo.ItemHeight = 14;
            this.viewsSavedCombo.KeyTips = "CF";
            this.viewsSavedCombo.Name = "viewsSavedCombo";
            this.superTooltip.SetSuperTooltip(this.viewsSavedCombo, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("viewsSavedCombo.SuperTooltip"), resources.GetString("viewsSavedCombo.SuperTooltip1"), resources.GetString("viewsSavedCombo.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("viewsSavedCombo.SuperTooltip3")))));
            this.viewsSavedCombo.SelectedIndexChanged += new System.EventHandler(this.viewsSavedCombo_SelectedIndexChanged);
            // 
            // ribbonTabHome
            // 
            this.ribbonTabHome.Checked = true;
            this.ribbonTabHome.ImagePaddingHorizontal = 8;
            this.ribbonTabHome.Name = "ribbonTabHome";
            this.ribbonTabHome.Panel = this.ribbonPanel;
            resources.ApplyResources(this.ribbonTabHome, "ribbonTabHome");
            // 
            // buttonHelp
            // 
            this.buttonHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonHelp.Icon")));
            this.buttonHelp.ImagePaddingHorizontal = 8;
            this.buttonHelp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.buttonHelp.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonHelp.Name = "buttonHelp";
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // fileButton
            // 
            this.fileButton.AutoExpandOnClick = true;
            this.fileButton.CanCustomize = false;
            this.fileButton.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.fileButton.Image = ((System.Drawing.Image)(resources.GetObject("fileButton.Image")));
            this.fileButton.ImagePaddingHorizontal = 2;
            this.fileButton.ImagePaddingVertical = 2;
            this.fileButton.Name = "fileButton";
            this.fileButton.ShowSubItems = false;
            this.fileButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.fileMenuContainer});
            resources.ApplyResources(this.fileButton, "fileButton");
            // 
            // fileMenuContainer
            // 
            this.fileMenuContainer.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.fileMenuContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.fileMenuContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.fileMenuContainer.Name = "fileMenuContainer";
            this.fileMenuContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.fileMenuTwoColumnContainer,
            this.fileMenuBottomContainer});
            // 
            // fileMenuTwoColumnContainer
            // 
            this.fileMenuTwoColumnContainer.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            this.fileMenuTwoColumnContainer.BackgroundStyle.PaddingBottom = 2;
            this.fileMenuTwoColumnContainer.BackgroundStyle.PaddingLeft = 2;
            this.fileMenuTwoColumnContainer.BackgroundStyle.PaddingRight = 2;
            this.fileMenuTwoColumnContainer.BackgroundStyle.PaddingTop = 2;
            this.fileMenuTwoColumnContainer.ItemSpacing = 0;
            this.fileMenuTwoColumnContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.fileMenuTwoColumnContainer.Name = "fileMenuTwoColumnContainer";
            this.fileMenuTwoColumnContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.fileMenuItemsContainer});
            // 
            // fileMenuItemsContainer
            // 
            this.fileMenuItemsContainer.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.fileMenuItemsContainer.ItemSpacing = 5;
            this.fileMenuItemsContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.fileMenuItemsContainer.MinimumSize = new System.Drawing.Size(120, 0);
            this.fileMenuItemsContainer.Name = "fileMenuItemsContainer";
            this.fileMenuItemsContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.filePageSetupButton,
            this.filePrintButton,
            this.filePrintPreviewButton});
            // 
            // filePageSetupButton
            // 
            this.filePageSetupButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.filePageSetupButton.Image = global::AuditTrail.Properties.Resources.MENU_PAGE_SETUP_32x32;
            this.filePageSetupButton.ImagePaddingHorizontal = 8;
            this.filePageSetupButton.Name = "filePageSetupButton";
            resources.ApplyResources(this.filePageSetupButton, "filePageSetupButton");
            this.filePageSetupButton.Click += new System.EventHandler(this.filePageSetupButton_Click);
            // 
            // filePrintButton
            // 
            this.filePrintButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.filePrintButton.Image = global::AuditTrail.Properties.Resources.MENU_PRINT_32x32;
            this.filePrintButton.ImagePaddingHorizontal = 8;
            this.filePrintButton.Name = "filePrintButton";
            this.filePrintButton.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.filePrintButton, "filePrintButton");
            this.filePrintButton.Click += new System.EventHandler(this.filePrintButton_Click);
            // 
            // filePrintPreviewButton
            // 
            this.filePrintPreviewButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.filePrintPreviewButton.Image = global::AuditTrail.Properties.Resources.MENU_PRINT_PREVIEW_32x32;
            this.filePrintPreviewButton.ImagePaddingHorizontal = 8;
            this.filePrintPreviewButton.Name = "filePrintPreviewButton";
            this.filePrintPreviewButton.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.filePrintPreviewButton, "filePrintPreviewButton");
            this.filePrintPreviewButton.Click += new System.EventHandler(this.filePrintPreviewButton_Click);
            // 
            // fileMenuBottomContainer
            // 
            this.fileMenuBottomContainer.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.fileMenuBottomContainer.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.fileMenuBottomContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.fileMenuBottomContainer.Name = "fileMenuBottomContainer";
            this.fileMenuBottomContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.fileOptionsButton,
            this.fileExitButton});
            // 
            // fileOptionsButton
            // 
            this.fileOptionsButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.fileOptionsButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.fileOptionsButton.Image = ((System.Drawing.Image)(resources.GetObject("fileOptionsButton.Image")));
            this.fileOptionsButton.ImagePaddingHorizontal = 8;
            this.fileOptionsButton.Name = "fileOptionsButton";
            this.fileOptionsButton.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.fileOptionsButton, "fileOptionsButton");
            this.fileOptionsButton.Click += new System.EventHandler(this.fileOptionsButton_Click);
            // 
            // fileExitButton
            // 
            this.fileExitButton.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.fileExitButton.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.fileExitButton.Image = ((System.Drawing.Image)(resources.GetObject("fileExitButton.Image")));
            this.fileExitButton.ImagePaddingHorizontal = 8;
            this.fileExitButton.Name = "fileExitButton";
            this.fileExitButton.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.fileExitButton, "fileExitButton");
            this.fileExitButton.Click += new System.EventHandler(this.fileExitButton_Click);
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.statusBar.AntiAlias = true;
            this.statusBar.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.statusBar.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.statusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.statusDummyButton,
            this.statusProgressBar,
            this.statusCancelButton,
            this.statusTextLabel});
            this.statusBar.ItemSpacing = 2;
            this.statusBar.Name = "statusBar";
            this.statusBar.Stretch = true;
            this.statusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.statusBar.TabStop = false;
            // 
            // statusDummyButton
            // 
            this.statusDummyButton.ImagePaddingHorizontal = 8;
            this.statusDummyButton.Name = "statusDummyButton";
            resources.ApplyResources(this.statusDummyButton, "statusDummyButton");
            // 
            // statusProgressBar
            // 
            this.statusProgressBar.ChunkGradientAngle = 0F;
            this.statusProgressBar.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.statusProgressBar.Name = "statusProgressBar";
            this.statusProgressBar.RecentlyUsed = false;
            this.statusProgressBar.Visible = false;
            // 
            // statusCancelButton
            // 
            this.statusCancelButton.ImagePaddingHorizontal = 8;
            this.statusCancelButton.Name = "statusCancelButton";
            resources.ApplyResources(this.statusCancelButton, "statusCancelButton");
            this.statusCancelButton.Visible = false;
            this.statusCancelButton.Click += new System.EventHandler(this.statusCancelButton_Click);
            // 
            // statusTextLabel
            // 
            this.statusTextLabel.Name = "statusTextLabel";
            this.statusTextLabel.Stretch = true;
            this.statusTextLabel.Visible = false;
            // 
            // checkBoxItem1
            // 
            this.checkBoxItem1.Name = "checkBoxItem1";
            resources.ApplyResources(this.checkBoxItem1, "checkBoxItem1");
            // 
            // comboBoxItem2
            // 
            resources.ApplyResources(this.comboBoxItem2, "comboBoxItem2");
            this.comboBoxItem2.ComboWidth = 100;
            this.comboBoxItem2.DropDownHeight = 106;
            this.comboBoxItem2.ItemHeight = 13;
            this.comboBoxItem2.Name = "comboBoxItem2";
            // 
            // themeTimer
            // 
            this.themeTimer.Interval = 2000;
            this.themeTimer.Tick += new System.EventHandler(this.themeTimer_Tick);
            // 
            // clientPanel
            // 
            this.clientPanel.Controls.Add(this.auditTrailPanel);
            resources.ApplyResources(this.clientPanel, "clientPanel");
            this.clientPanel.Name = "clientPanel";
            // 
            // auditTrailPanel
            // 
            this.auditTrailPanel.Controls.Add(this.auditDataGrid);
            resources.ApplyResources(this.auditTrailPanel, "auditTrailPanel");
            this.auditTrailPanel.Name = "auditTrailPanel";
            // 
            // auditDataGrid
            // 
            this.auditDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.auditDataGrid, "auditDataGrid");
            this.auditDataGrid.Name = "auditDataGrid";
            // 
            // refreshTimer
            // 
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // updateGUIFromFilterTimer
            // 
            this.updateGUIFromFilterTimer.Interval = 1;
            this.updateGUIFromFilterTimer.Tick += new System.EventHandler(this.updateGUIFromFilterTimer_Tick);
            // 
            // pageSetupDialog
            // 
            this.pageSetupDialog.Document = this.printDocument;
            this.pageSetupDialog.EnableMetric = true;
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printDialog
            // 
            this.printDialog.Document = this.printDocument;
            this.printDialog.UseEXDialog = true;
            // 
            // printPreviewDialog
            // 
            resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
            this.printPreviewDialog.Document = this.printDocument;
            this.printPreviewDialog.Name = "PrintPreviewDialog";
            this.printPreviewDialog.UseAntiAlias = true;
            // 
            // superTooltip
            // 
            this.superTooltip.DefaultFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.ribbonControl);
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ribbonControl.ResumeLayout(false);
            this.ribbonControl.PerformLayout();
            this.ribbonPanel.ResumeLayout(false);
            this.periodRibbonBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            this.clientPanel.ResumeLayout(false);
            this.auditTrailPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public DevComponents.DotNetBar.RibbonControl ribbonControl;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabHome;
        private DevComponents.DotNetBar.ButtonItem buttonHelp;
        private DevComponents.DotNetBar.Office2007StartButton fileButton;
        public DevComponents.DotNetBar.ItemContainer fileMenuContainer;
        private DevComponents.DotNetBar.ItemContainer fileMenuTwoColumnContainer;
        private DevComponents.DotNetBar.ItemContainer fileMenuItemsContainer;
        private DevComponents.DotNetBar.ButtonItem filePageSetupButton;
        private DevComponents.DotNetBar.ButtonItem filePrintButton;
        private DevComponents.DotNetBar.ButtonItem filePrintPreviewButton;
        private DevComponents.DotNetBar.ItemContainer fileMenuBottomContainer;
        private DevComponents.DotNetBar.ButtonItem fileOptionsButton;
        private DevComponents.DotNetBar.ButtonItem fileExitButton;
        private DevComponents.DotNetBar.Bar statusBar;
        public DevComponents.DotNetBar.ButtonItem statusDummyButton;
        private DevComponents.DotNetBar.RibbonBar viewsRibbonBar;
        private DevComponents.DotNetBar.ItemContainer viewsLeftContainer;
        private DevComponents.DotNetBar.ButtonItem viewsSaveAsButton;
        private DevComponents.DotNetBar.ButtonItem viewsUpdateButton;
        private DevComponents.DotNetBar.ButtonItem viewsDeleteButton;
        private DevComponents.DotNetBar.ButtonItem viewsMakeDefaultButton;
        private DevComponents.DotNetBar.ItemContainer viewsRightContainer;
        private DevComponents.DotNetBar.ComboBoxItem viewsSavedCombo;
        private DevComponents.DotNetBar.RibbonBar noteRibbonBar;
        private DevComponents.DotNetBar.ButtonItem noteAddButton;
        private DevComponents.DotNetBar.RibbonBar periodRibbonBar;
        private DevComponents.DotNetBar.ItemContainer periodPredefinedContainer;
        private DevComponents.DotNetBar.ItemContainer periodPredefinedTopContainer;
        public DevComponents.DotNetBar.ComboBoxItem periodPredefinedCombo;
        private DevComponents.DotNetBar.ItemContainer periodSettingsContainer;
        private DevComponents.DotNetBar.ItemContainer periodSettingsStartContainer;
        public System.Windows.Forms.DateTimePicker periodStartTime;
        public System.Windows.Forms.DateTimePicker periodStartDate;
        private DevComponents.DotNetBar.LabelItem periodStartLabel;
        private DevComponents.DotNetBar.ControlContainerItem periodStartDateControlContainer;
        private DevComponents.DotNetBar.ControlContainerItem periodStartTimeControlContainer;
        private DevComponents.DotNetBar.ItemContainer periodSettingsEndContainer;
        public System.Windows.Forms.DateTimePicker periodEndTime;
        public System.Windows.Forms.DateTimePicker periodEndDate;
        private DevComponents.DotNetBar.LabelItem periodEndLabel;
        private DevComponents.DotNetBar.ControlContainerItem periodEndDateControlContainer;
        private DevComponents.DotNetBar.ControlContainerItem periodEndTimeControlContainer;
        public RikWare.TimeSpanPicker periodSpan;
        private DevComponents.DotNetBar.ItemContainer periodSettingsSpanContainer;
        private DevComponents.DotNetBar.LabelItem periodSpanLabel;
        private DevComponents.DotNetBar.ControlContainerItem periodSpanControlContainerItem;
        public DevComponents.DotNetBar.ButtonItem periodSpanResetButton;
        public DevComponents.DotNetBar.CheckBoxItem periodEndNowCheck;
        public DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
        private DevComponents.DotNetBar.RibbonBar filterRibbonBar;
        private DevComponents.DotNetBar.ItemContainer filterLeftContainer;
        private DevComponents.DotNetBar.ItemContainer filterTypeContainer;
        private DevComponents.DotNetBar.LabelItem filterTypeLabel;
        private DevComponents.DotNetBar.ComboBoxItem filterTypeCombo;
        private DevComponents.DotNetBar.ComboBoxItem comboBoxItem2;
        private DevComponents.DotNetBar.ItemContainer filterAreaContainer;
        private DevComponents.DotNetBar.LabelItem filterAreaLabel;
        private DevComponents.DotNetBar.ComboBoxItem filterAreaCombo;
        private DevComponents.DotNetBar.ItemContainer filterObjectContainer;
        private DevComponents.DotNetBar.LabelItem filterObjectLabel;
        private DevComponents.DotNetBar.ComboBoxItem filterObjectCombo;
        private DevComponents.DotNetBar.ItemContainer filterRightContainer;
        private DevComponents.DotNetBar.ItemContainer filterStationContainer;
        private DevComponents.DotNetBar.LabelItem filterStationLabel;
        private DevComponents.DotNetBar.ComboBoxItem filterStationCombo;
        private DevComponents.DotNetBar.ItemContainer filterUserContainer;
        private DevComponents.DotNetBar.LabelItem filterUserLabel;
        private DevComponents.DotNetBar.ComboBoxItem filterUserCombo;
        private DevComponents.DotNetBar.ItemContainer filterApprovedContainer;
        private DevComponents.DotNetBar.LabelItem filterApprovedLabel;
        private DevComponents.DotNetBar.ComboBoxItem filterApprovedCombo;
        private System.Windows.Forms.Timer themeTimer;
        private DevComponents.DotNetBar.ProgressBarItem statusProgressBar;
        private DevComponents.DotNetBar.ButtonItem statusCancelButton;
        private DevComponents.DotNetBar.LabelItem statusTextLabel;
        private System.Windows.Forms.Panel clientPanel;
        private System.Windows.Forms.Panel auditTrailPanel;
        private DevComponents.DotNetBar.RibbonBar contentsRibbonBar;
        private DevComponents.DotNetBar.ItemContainer contentsContainer;
        private DevComponents.DotNetBar.ButtonItem contentsRefreshButton;
        private DevComponents.DotNetBar.CheckBoxItem contentsFreezeCheck;
        private System.Windows.Forms.Timer refreshTimer;
        private DevComponents.DotNetBar.ItemContainer periodPredefinedCenterContainer;
        private DevComponents.DotNetBar.ItemContainer periodPredefinedBottomContainer;
        private DevComponents.DotNetBar.CheckBoxItem periodUTCCheck;
        private AuditTrailLib.AuditDataGrid auditDataGrid;
        private DevComponents.DotNetBar.ButtonItem filterObjectBrowse;
    }
}
