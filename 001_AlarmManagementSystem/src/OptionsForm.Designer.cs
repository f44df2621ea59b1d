namespace AlarmManagementSystem
{
    public partial class OptionsForm : DevComponents.DotNetBar.Office2007Form
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelSelector = new DevComponents.DotNetBar.PanelEx();
            this.buttonExtendedOptions = new DevComponents.DotNetBar.ButtonX();
            this.buttonServiceProviders = new DevComponents.DotNetBar.ButtonX();
            this.buttonSMSFormat = new DevComponents.DotNetBar.ButtonX();
            this.buttonEventLog = new DevComponents.DotNetBar.ButtonX();
            this.buttonRemoteControl = new DevComponents.DotNetBar.ButtonX();
            this.buttonSMSAlarms = new DevComponents.DotNetBar.ButtonX();
            this.buttonAlarm = new DevComponents.DotNetBar.ButtonX();
            this.buttonPersonalize = new DevComponents.DotNetBar.ButtonX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.menuSMSoptionlist = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.button4 = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.panelEx12 = new DevComponents.DotNetBar.PanelEx();
            this.label16 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panelEx13 = new DevComponents.DotNetBar.PanelEx();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.panelEx14 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx15 = new DevComponents.DotNetBar.PanelEx();
            this.label31 = new System.Windows.Forms.Label();
            this.panelEx16 = new DevComponents.DotNetBar.PanelEx();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tabPageSMSAlarms = new System.Windows.Forms.TabPage();
            this.gBVerifiedPhoneNumbers = new System.Windows.Forms.GroupBox();
            this.tBVerifiedNumber = new _7TTextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tBVerifiedStation = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.buttonRemoveVerified = new System.Windows.Forms.Button();
            this.buttonAddVerified = new System.Windows.Forms.Button();
            this.lBVerifiedPhoneNumbers = new System.Windows.Forms.ListBox();
            this.cBVerifiedPhoneNumbersActive = new System.Windows.Forms.CheckBox();
            this.cBDeliverSmsAlarmAcknowledge = new System.Windows.Forms.CheckBox();
            this.cBSmsAlarmsActive = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.panelEx19 = new DevComponents.DotNetBar.PanelEx();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tabPageExtended = new System.Windows.Forms.TabPage();
            this.dateTimeDailyMessageOp = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.checkDailyMessageOp = new System.Windows.Forms.CheckBox();
            this.dateTimeDailyMessage = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.checkDailyMessage = new System.Windows.Forms.CheckBox();
            this.checkSendOperatorTypeChange = new System.Windows.Forms.CheckBox();
            this.checkSendForDutyChange = new System.Windows.Forms.CheckBox();
            this.checkSendOnDutySms = new System.Windows.Forms.CheckBox();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.cBSupervisorWeekdaysEndTime = new System.Windows.Forms.ComboBox();
            this.cBSupervisorWeekdaysStartTime = new System.Windows.Forms.ComboBox();
            this.cBWeekdays = new System.Windows.Forms.CheckBox();
            this.cBWeekends = new System.Windows.Forms.CheckBox();
            this.cBSupervisorWeekendEndTime = new System.Windows.Forms.ComboBox();
            this.cBSupervisorWeekendStartTime = new System.Windows.Forms.ComboBox();
            this.tBFilterString = new System.Windows.Forms.TextBox();
            this.buttonOpenFilterDialog = new System.Windows.Forms.Button();
            this.cBFilters = new System.Windows.Forms.ComboBox();
            this.buttonOpenOperatorDialog = new System.Windows.Forms.Button();
            this.cBOperators = new System.Windows.Forms.ComboBox();
            this.checkUseGlobalOperator = new System.Windows.Forms.CheckBox();
            this.checkUseGlobalFilter = new System.Windows.Forms.CheckBox();
            this.panelEx11 = new DevComponents.DotNetBar.PanelEx();
            this.label15 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelEx10 = new DevComponents.DotNetBar.PanelEx();
            this.tabPageServiceProviders = new System.Windows.Forms.TabPage();
            this.checkUseLocalServiceSettings = new System.Windows.Forms.CheckBox();
            this.bSendTestSMS = new System.Windows.Forms.Button();
            this.tBModemInitString = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cBSmsSenderActive = new System.Windows.Forms.CheckBox();
            this.cBEmailSenderActive = new System.Windows.Forms.CheckBox();
            this.bSendTestMail = new System.Windows.Forms.Button();
            this.tBSenderEmail = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tBSMTPServer = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tBMessageCentralNumber = new System.Windows.Forms.TextBox();
            this.tBSimPass = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cBComPort = new System.Windows.Forms.ComboBox();
            this.panelEx9 = new DevComponents.DotNetBar.PanelEx();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelEx8 = new DevComponents.DotNetBar.PanelEx();
            this.tabPageSMS = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LBSMSOptions = new System.Windows.Forms.CheckedListBox();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.tBSMSTitle = new System.Windows.Forms.TextBox();
            this.checkSMSTitle = new System.Windows.Forms.CheckBox();
            this.tabPageEventLog = new System.Windows.Forms.TabPage();
            this.tBFileName = new System.Windows.Forms.TextBox();
            this.cBLoggingLevel = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.tBFileSize = new _7TTextBox();
            this.tabPageAlarm = new System.Windows.Forms.TabPage();
            this.label50 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.tbDualizedPort = new _7TTextBox();
            this.tbDualizedIP = new System.Windows.Forms.TextBox();
            this.checkDualizedServer = new System.Windows.Forms.CheckBox();
            this.panelEx21 = new DevComponents.DotNetBar.PanelEx();
            this.tbIgssAlarmObject = new System.Windows.Forms.TextBox();
            this.checkAlarmOnIgssObject = new System.Windows.Forms.CheckBox();
            this.checkDontSendOnStartUp = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.tbServerErrorLimit = new _7TTextBox();
            this.checkUseSendAlarmOnServerError = new System.Windows.Forms.CheckBox();
            this.checkOnlySendReplyOnErrors = new System.Windows.Forms.CheckBox();
            this.labelMinute = new System.Windows.Forms.Label();
            this.tBCycleAlarms = new _7TTextBox();
            this.checkBoxCycleAlarms = new System.Windows.Forms.CheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.cbSendAlarmBackup = new System.Windows.Forms.CheckBox();
            this.panelEx20 = new DevComponents.DotNetBar.PanelEx();
            this.labelSeconds = new System.Windows.Forms.Label();
            this.labelDelayAlarms = new System.Windows.Forms.Label();
            this.tBAlarmDelay = new _7TTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.checkRestartAlarmProcess = new System.Windows.Forms.CheckBox();
            this.rBBoth = new System.Windows.Forms.RadioButton();
            this.rBObjectNumber = new System.Windows.Forms.RadioButton();
            this.rBAlarmNumber = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.checkSendOnAcknowledge = new System.Windows.Forms.CheckBox();
            this.checkSendOnAlarmEnded = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tBRestartAlarmAfter = new _7TTextBox();
            this.tBMessageToBackupAfter = new _7TTextBox();
            this.tBIgnoreHandledAfter = new _7TTextBox();
            this.tBNewAlarmsEvery = new _7TTextBox();
            this.tabPagePersonalize = new System.Windows.Forms.TabPage();
            this.checkDutyToolTip = new System.Windows.Forms.CheckBox();
            this.cBSubscribeConfigChanges = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cBShowAlarmNotifier = new System.Windows.Forms.CheckBox();
            this.cBAutoStart = new System.Windows.Forms.CheckBox();
            this.labelRestartRequired = new System.Windows.Forms.Label();
            this.cBLanguage = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cBAutoRemoveAlarms = new System.Windows.Forms.CheckBox();
            this.panelEx18 = new DevComponents.DotNetBar.PanelEx();
            this.cBAutoLoad = new System.Windows.Forms.CheckBox();
            this.panelEx17 = new DevComponents.DotNetBar.PanelEx();
            this.cBHalfHourHeight = new System.Windows.Forms.ComboBox();
            this.cBWorkingHourEnd = new System.Windows.Forms.ComboBox();
            this.cBWorkingHourStart = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelEx7 = new DevComponents.DotNetBar.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.cbColorScheme = new System.Windows.Forms.ComboBox();
            this.tabControlOptions = new OptionsTabControl();
            this.tabPageSMSRemote = new System.Windows.Forms.TabPage();
            this.groupBoxGetValues = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.cbServerSource = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.checkEnableGettingValues = new System.Windows.Forms.CheckBox();
            this.groupBoxCommandList = new System.Windows.Forms.GroupBox();
            this.gridSmsCommands = new System.Windows.Forms.DataGridView();
            this.ColumnSMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnObjectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAtom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSetValue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonRemoveCommand = new System.Windows.Forms.Button();
            this.groupBoxCommand = new System.Windows.Forms.GroupBox();
            this.cbServers = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.tbSetValue = new System.Windows.Forms.TextBox();
            this.tbObjectArea = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.buttonAddCommand = new System.Windows.Forms.Button();
            this.tbSmsMessage = new System.Windows.Forms.TextBox();
            this.cbAtom = new System.Windows.Forms.ComboBox();
            this.radioSmsValue = new System.Windows.Forms.RadioButton();
            this.radioSetValue = new System.Windows.Forms.RadioButton();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.checkEnableRemoteControl = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this._7TTextBox1 = new _7TTextBox();
            this._7TTextBox2 = new _7TTextBox();
            this._7TTextBox3 = new _7TTextBox();
            this._7TTextBox4 = new _7TTextBox();
            this.panelSelector.SuspendLayout();
            this.menuSMSoptionlist.SuspendLayout();
            this.tabPageSMSAlarms.SuspendLayout();
            this.gBVerifiedPhoneNumbers.SuspendLayout();
            this.tabPageExtended.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeDailyMessageOp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeDailyMessage)).BeginInit();
            this.tabPageServiceProviders.SuspendLayout();
            this.tabPageSMS.SuspendLayout();
            this.tabPageEventLog.SuspendLayout();
            this.tabPageAlarm.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tabPagePersonalize.SuspendLayout();
            this.tabControlOptions.SuspendLayout();
            this.tabPageSMSRemote.SuspendLayout();
            this.groupBoxGetValues.SuspendLayout();
            this.groupBoxCommandList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSmsCommands)).BeginInit();
            this.groupBoxCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider1.SetError(this.buttonOK, resources.GetString("buttonOK.Error"));
            this.buttonOK.Font = null;
            this.errorProvider1.SetIconAlignment(this.buttonOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOK.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonOK, ((int)(resources.GetObject("buttonOK.IconPadding"))));
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.buttonCancel, resources.GetString("buttonCancel.Error"));
            this.buttonCancel.Font = null;
            this.errorProvider1.SetIconAlignment(this.buttonCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonCancel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonCancel, ((int)(resources.GetObject("buttonCancel.IconPadding"))));
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelSelector
            // 
            this.panelSelector.AccessibleDescription = null;
            this.panelSelector.AccessibleName = null;
            resources.ApplyResources(this.panelSelector, "panelSelector");
            // 
            // 
            // 
            this.panelSelector.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelSelector.Controls.Add(this.buttonExtendedOptions);
            this.panelSelector.Controls.Add(this.buttonServiceProviders);
            this.panelSelector.Controls.Add(this.buttonSMSFormat);
            this.panelSelector.Controls.Add(this.buttonEventLog);
            this.panelSelector.Controls.Add(this.buttonRemoteControl);
            this.panelSelector.Controls.Add(this.buttonSMSAlarms);
            this.panelSelector.Controls.Add(this.buttonAlarm);
            this.panelSelector.Controls.Add(this.buttonPersonalize);
            this.errorProvider1.SetError(this.panelSelector, resources.GetString("panelSelector.Error"));
            this.panelSelector.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelSelector, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelSelector.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelSelector, ((int)(resources.GetObject("panelSelector.IconPadding"))));
            this.panelSelector.Name = "panelSelector";
            this.panelSelector.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelSelector.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelSelector.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelSelector.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelSelector.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.panelSelector.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelSelector.Style.GradientAngle = 90;
            // 
            // buttonExtendedOptions
            // 
            this.buttonExtendedOptions.AccessibleDescription = null;
            this.buttonExtendedOptions.AccessibleName = null;
            this.buttonExtendedOptions.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonExtendedOptions, "buttonExtendedOptions");
            this.buttonExtendedOptions.AntiAlias = true;
            this.buttonExtendedOptions.BackColor = System.Drawing.Color.White;
            this.buttonExtendedOptions.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.errorProvider1.SetError(this.buttonExtendedOptions, resources.GetString("buttonExtendedOptions.Error"));
            this.errorProvider1.SetIconAlignment(this.buttonExtendedOptions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonExtendedOptions.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonExtendedOptions, ((int)(resources.GetObject("buttonExtendedOptions.IconPadding"))));
            this.buttonExtendedOptions.Name = "buttonExtendedOptions";
            this.buttonExtendedOptions.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonExtendedOptions.Click += new System.EventHandler(this.buttonExtendedOptions_Click);
            // 
            // buttonServiceProviders
            // 
            this.buttonServiceProviders.AccessibleDescription = null;
            this.buttonServiceProviders.AccessibleName = null;
            this.buttonServiceProviders.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonServiceProviders, "buttonServiceProviders");
            this.buttonServiceProviders.AntiAlias = true;
            this.buttonServiceProviders.BackColor = System.Drawing.Color.White;
            this.buttonServiceProviders.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.errorProvider1.SetError(this.buttonServiceProviders, resources.GetString("buttonServiceProviders.Error"));
            this.errorProvider1.SetIconAlignment(this.buttonServiceProviders, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonServiceProviders.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonServiceProviders, ((int)(resources.GetObject("buttonServiceProviders.IconPadding"))));
            this.buttonServiceProviders.Name = "buttonServiceProviders";
            this.buttonServiceProviders.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonServiceProviders.Click += new System.EventHandler(this.buttonServiceProviders_Click);
            // 
            // buttonSMSFormat
            // 
            this.buttonSMSFormat.AccessibleDescription = null;
            this.buttonSMSFormat.AccessibleName = null;
            this.buttonSMSFormat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonSMSFormat, "buttonSMSFormat");
            this.buttonSMSFormat.AntiAlias = true;
            this.buttonSMSFormat.BackColor = System.Drawing.Color.White;
            this.buttonSMSFormat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.errorProvider1.SetError(this.buttonSMSFormat, resources.GetString("buttonSMSFormat.Error"));
            this.buttonSMSFormat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.errorProvider1.SetIconAlignment(this.buttonSMSFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonSMSFormat.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonSMSFormat, ((int)(resources.GetObject("buttonSMSFormat.IconPadding"))));
            this.buttonSMSFormat.Name = "buttonSMSFormat";
            this.buttonSMSFormat.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonSMSFormat.Click += new System.EventHandler(this.buttonSMSFormat_Click);
            // 
            // buttonEventLog
            // 
            this.buttonEventLog.AccessibleDescription = null;
            this.buttonEventLog.AccessibleName = null;
            this.buttonEventLog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonEventLog, "buttonEventLog");
            this.buttonEventLog.AntiAlias = true;
            this.buttonEventLog.BackColor = System.Drawing.Color.White;
            this.buttonEventLog.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.errorProvider1.SetError(this.buttonEventLog, resources.GetString("buttonEventLog.Error"));
            this.errorProvider1.SetIconAlignment(this.buttonEventLog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonEventLog.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonEventLog, ((int)(resources.GetObject("buttonEventLog.IconPadding"))));
            this.buttonEventLog.Name = "buttonEventLog";
            this.buttonEventLog.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonEventLog.Click += new System.EventHandler(this.buttonEventLog_Click);
            // 
            // buttonRemoteControl
            // 
            this.buttonRemoteControl.AccessibleDescription = null;
            this.buttonRemoteControl.AccessibleName = null;
            this.buttonRemoteControl.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonRemoteControl, "buttonRemoteControl");
            this.buttonRemoteControl.AntiAlias = true;
            this.buttonRemoteControl.BackColor = System.Drawing.Color.White;
            this.buttonRemoteControl.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.errorProvider1.SetError(this.buttonRemoteControl, resources.GetString("buttonRemoteControl.Error"));
            this.errorProvider1.SetIconAlignment(this.buttonRemoteControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonRemoteControl.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonRemoteControl, ((int)(resources.GetObject("buttonRemoteControl.IconPadding"))));
            this.buttonRemoteControl.Name = "buttonRemoteControl";
            this.buttonRemoteControl.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonRemoteControl.Click += new System.EventHandler(this.buttonRemoteControl_Click);
            // 
            // buttonSMSAlarms
            // 
            this.buttonSMSAlarms.AccessibleDescription = null;
            this.buttonSMSAlarms.AccessibleName = null;
            this.buttonSMSAlarms.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonSMSAlarms, "buttonSMSAlarms");
            this.buttonSMSAlarms.AntiAlias = true;
            this.buttonSMSAlarms.BackColor = System.Drawing.Color.White;
            this.buttonSMSAlarms.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.errorProvider1.SetError(this.buttonSMSAlarms, resources.GetString("buttonSMSAlarms.Error"));
            this.errorProvider1.SetIconAlignment(this.buttonSMSAlarms, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonSMSAlarms.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonSMSAlarms, ((int)(resources.GetObject("buttonSMSAlarms.IconPadding"))));
            this.buttonSMSAlarms.Name = "buttonSMSAlarms";
            this.buttonSMSAlarms.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonSMSAlarms.Click += new System.EventHandler(this.buttonSMSAlarms_Click);
            // 
            // buttonAlarm
            // 
            this.buttonAlarm.AccessibleDescription = null;
            this.buttonAlarm.AccessibleName = null;
            this.buttonAlarm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonAlarm, "buttonAlarm");
            this.buttonAlarm.AntiAlias = true;
            this.buttonAlarm.BackColor = System.Drawing.Color.White;
            this.buttonAlarm.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.errorProvider1.SetError(this.buttonAlarm, resources.GetString("buttonAlarm.Error"));
            this.errorProvider1.SetIconAlignment(this.buttonAlarm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonAlarm.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonAlarm, ((int)(resources.GetObject("buttonAlarm.IconPadding"))));
            this.buttonAlarm.Name = "buttonAlarm";
            this.buttonAlarm.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonAlarm.Click += new System.EventHandler(this.buttonAlarm_Click);
            // 
            // buttonPersonalize
            // 
            this.buttonPersonalize.AccessibleDescription = null;
            this.buttonPersonalize.AccessibleName = null;
            this.buttonPersonalize.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.buttonPersonalize, "buttonPersonalize");
            this.buttonPersonalize.AntiAlias = true;
            this.buttonPersonalize.BackColor = System.Drawing.Color.White;
            this.buttonPersonalize.Checked = true;
            this.buttonPersonalize.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.errorProvider1.SetError(this.buttonPersonalize, resources.GetString("buttonPersonalize.Error"));
            this.errorProvider1.SetIconAlignment(this.buttonPersonalize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonPersonalize.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonPersonalize, ((int)(resources.GetObject("buttonPersonalize.IconPadding"))));
            this.buttonPersonalize.Name = "buttonPersonalize";
            this.buttonPersonalize.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.buttonPersonalize.Click += new System.EventHandler(this.buttonPersonalize_Click);
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // menuSMSoptionlist
            // 
            this.menuSMSoptionlist.AccessibleDescription = null;
            this.menuSMSoptionlist.AccessibleName = null;
            resources.ApplyResources(this.menuSMSoptionlist, "menuSMSoptionlist");
            this.menuSMSoptionlist.BackgroundImage = null;
            this.errorProvider1.SetError(this.menuSMSoptionlist, resources.GetString("menuSMSoptionlist.Error"));
            this.menuSMSoptionlist.Font = null;
            this.errorProvider1.SetIconAlignment(this.menuSMSoptionlist, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("menuSMSoptionlist.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.menuSMSoptionlist, ((int)(resources.GetObject("menuSMSoptionlist.IconPadding"))));
            this.menuSMSoptionlist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuSelect,
            this.toolStripMenuClear});
            this.menuSMSoptionlist.Name = "menuSMSoptionlist";
            // 
            // toolStripMenuSelect
            // 
            this.toolStripMenuSelect.AccessibleDescription = null;
            this.toolStripMenuSelect.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuSelect, "toolStripMenuSelect");
            this.toolStripMenuSelect.BackgroundImage = null;
            this.toolStripMenuSelect.Name = "toolStripMenuSelect";
            this.toolStripMenuSelect.ShortcutKeyDisplayString = null;
            this.toolStripMenuSelect.Click += new System.EventHandler(this.toolStripMenuSelect_Click);
            // 
            // toolStripMenuClear
            // 
            this.toolStripMenuClear.AccessibleDescription = null;
            this.toolStripMenuClear.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuClear, "toolStripMenuClear");
            this.toolStripMenuClear.BackgroundImage = null;
            this.toolStripMenuClear.Name = "toolStripMenuClear";
            this.toolStripMenuClear.ShortcutKeyDisplayString = null;
            this.toolStripMenuClear.Click += new System.EventHandler(this.toolStripMenuClear_Click);
            // 
            // button4
            // 
            this.button4.AccessibleDescription = null;
            this.button4.AccessibleName = null;
            resources.ApplyResources(this.button4, "button4");
            this.button4.BackgroundImage = null;
            this.errorProvider1.SetError(this.button4, resources.GetString("button4.Error"));
            this.button4.Font = null;
            this.errorProvider1.SetIconAlignment(this.button4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.button4, ((int)(resources.GetObject("button4.IconPadding"))));
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            // 
            // comboBox2
            // 
            this.comboBox2.AccessibleDescription = null;
            this.comboBox2.AccessibleName = null;
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.BackgroundImage = null;
            this.errorProvider1.SetError(this.comboBox2, resources.GetString("comboBox2.Error"));
            this.comboBox2.Font = null;
            this.comboBox2.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.comboBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboBox2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.comboBox2, ((int)(resources.GetObject("comboBox2.IconPadding"))));
            this.comboBox2.Name = "comboBox2";
            // 
            // checkBox6
            // 
            this.checkBox6.AccessibleDescription = null;
            this.checkBox6.AccessibleName = null;
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkBox6, resources.GetString("checkBox6.Error"));
            this.checkBox6.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkBox6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBox6.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkBox6, ((int)(resources.GetObject("checkBox6.IconPadding"))));
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AccessibleDescription = null;
            this.checkBox7.AccessibleName = null;
            resources.ApplyResources(this.checkBox7, "checkBox7");
            this.checkBox7.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkBox7, resources.GetString("checkBox7.Error"));
            this.checkBox7.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkBox7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBox7.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkBox7, ((int)(resources.GetObject("checkBox7.IconPadding"))));
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // panelEx12
            // 
            this.panelEx12.AccessibleDescription = null;
            this.panelEx12.AccessibleName = null;
            resources.ApplyResources(this.panelEx12, "panelEx12");
            // 
            // 
            // 
            this.panelEx12.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx12, resources.GetString("panelEx12.Error"));
            this.panelEx12.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx12, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx12.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx12, ((int)(resources.GetObject("panelEx12.IconPadding"))));
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx12.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx12.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx12.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx12.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx12.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx12.Style.GradientAngle = 90;
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label16, resources.GetString("label16.Error"));
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.errorProvider1.SetIconAlignment(this.label16, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label16.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label16, ((int)(resources.GetObject("label16.IconPadding"))));
            this.label16.Name = "label16";
            // 
            // panel7
            // 
            this.panel7.AccessibleDescription = null;
            this.panel7.AccessibleName = null;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.supervisor32;
            this.errorProvider1.SetError(this.panel7, resources.GetString("panel7.Error"));
            this.panel7.Font = null;
            this.errorProvider1.SetIconAlignment(this.panel7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel7.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel7, ((int)(resources.GetObject("panel7.IconPadding"))));
            this.panel7.Name = "panel7";
            // 
            // panelEx13
            // 
            this.panelEx13.AccessibleDescription = null;
            this.panelEx13.AccessibleName = null;
            resources.ApplyResources(this.panelEx13, "panelEx13");
            // 
            // 
            // 
            this.panelEx13.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx13, resources.GetString("panelEx13.Error"));
            this.panelEx13.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx13, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx13.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx13, ((int)(resources.GetObject("panelEx13.IconPadding"))));
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx13.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx13.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx13.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx13.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx13.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx13.Style.GradientAngle = 90;
            // 
            // radioButton1
            // 
            this.radioButton1.AccessibleDescription = null;
            this.radioButton1.AccessibleName = null;
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.BackgroundImage = null;
            this.errorProvider1.SetError(this.radioButton1, resources.GetString("radioButton1.Error"));
            this.radioButton1.Font = null;
            this.errorProvider1.SetIconAlignment(this.radioButton1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.radioButton1, ((int)(resources.GetObject("radioButton1.IconPadding"))));
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AccessibleDescription = null;
            this.radioButton2.AccessibleName = null;
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.BackgroundImage = null;
            this.errorProvider1.SetError(this.radioButton2, resources.GetString("radioButton2.Error"));
            this.radioButton2.Font = null;
            this.errorProvider1.SetIconAlignment(this.radioButton2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.radioButton2, ((int)(resources.GetObject("radioButton2.IconPadding"))));
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AccessibleDescription = null;
            this.radioButton3.AccessibleName = null;
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.BackgroundImage = null;
            this.radioButton3.Checked = true;
            this.errorProvider1.SetError(this.radioButton3, resources.GetString("radioButton3.Error"));
            this.radioButton3.Font = null;
            this.errorProvider1.SetIconAlignment(this.radioButton3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.radioButton3, ((int)(resources.GetObject("radioButton3.IconPadding"))));
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = true;
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.errorProvider1.SetError(this.label26, resources.GetString("label26.Error"));
            this.label26.Font = null;
            this.errorProvider1.SetIconAlignment(this.label26, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label26.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label26, ((int)(resources.GetObject("label26.IconPadding"))));
            this.label26.Name = "label26";
            // 
            // checkBox1
            // 
            this.checkBox1.AccessibleDescription = null;
            this.checkBox1.AccessibleName = null;
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkBox1, resources.GetString("checkBox1.Error"));
            this.checkBox1.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBox1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkBox1, ((int)(resources.GetObject("checkBox1.IconPadding"))));
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AccessibleDescription = null;
            this.checkBox2.AccessibleName = null;
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkBox2, resources.GetString("checkBox2.Error"));
            this.checkBox2.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBox2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkBox2, ((int)(resources.GetObject("checkBox2.IconPadding"))));
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AccessibleDescription = null;
            this.label27.AccessibleName = null;
            resources.ApplyResources(this.label27, "label27");
            this.errorProvider1.SetError(this.label27, resources.GetString("label27.Error"));
            this.label27.Font = null;
            this.errorProvider1.SetIconAlignment(this.label27, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label27.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label27, ((int)(resources.GetObject("label27.IconPadding"))));
            this.label27.Name = "label27";
            // 
            // label28
            // 
            this.label28.AccessibleDescription = null;
            this.label28.AccessibleName = null;
            resources.ApplyResources(this.label28, "label28");
            this.errorProvider1.SetError(this.label28, resources.GetString("label28.Error"));
            this.label28.Font = null;
            this.errorProvider1.SetIconAlignment(this.label28, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label28.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label28, ((int)(resources.GetObject("label28.IconPadding"))));
            this.label28.Name = "label28";
            // 
            // label29
            // 
            this.label29.AccessibleDescription = null;
            this.label29.AccessibleName = null;
            resources.ApplyResources(this.label29, "label29");
            this.errorProvider1.SetError(this.label29, resources.GetString("label29.Error"));
            this.label29.Font = null;
            this.errorProvider1.SetIconAlignment(this.label29, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label29.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label29, ((int)(resources.GetObject("label29.IconPadding"))));
            this.label29.Name = "label29";
            // 
            // label30
            // 
            this.label30.AccessibleDescription = null;
            this.label30.AccessibleName = null;
            resources.ApplyResources(this.label30, "label30");
            this.errorProvider1.SetError(this.label30, resources.GetString("label30.Error"));
            this.label30.Font = null;
            this.errorProvider1.SetIconAlignment(this.label30, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label30.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label30, ((int)(resources.GetObject("label30.IconPadding"))));
            this.label30.Name = "label30";
            // 
            // panelEx14
            // 
            this.panelEx14.AccessibleDescription = null;
            this.panelEx14.AccessibleName = null;
            resources.ApplyResources(this.panelEx14, "panelEx14");
            // 
            // 
            // 
            this.panelEx14.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx14, resources.GetString("panelEx14.Error"));
            this.panelEx14.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx14, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx14.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx14, ((int)(resources.GetObject("panelEx14.IconPadding"))));
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx14.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx14.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx14.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx14.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx14.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx14.Style.GradientAngle = 90;
            // 
            // panelEx15
            // 
            this.panelEx15.AccessibleDescription = null;
            this.panelEx15.AccessibleName = null;
            resources.ApplyResources(this.panelEx15, "panelEx15");
            // 
            // 
            // 
            this.panelEx15.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx15, resources.GetString("panelEx15.Error"));
            this.panelEx15.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx15, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx15.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx15, ((int)(resources.GetObject("panelEx15.IconPadding"))));
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx15.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx15.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx15.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx15.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx15.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx15.Style.GradientAngle = 90;
            // 
            // label31
            // 
            this.label31.AccessibleDescription = null;
            this.label31.AccessibleName = null;
            resources.ApplyResources(this.label31, "label31");
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label31, resources.GetString("label31.Error"));
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.errorProvider1.SetIconAlignment(this.label31, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label31.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label31, ((int)(resources.GetObject("label31.IconPadding"))));
            this.label31.Name = "label31";
            // 
            // panelEx16
            // 
            this.panelEx16.AccessibleDescription = null;
            this.panelEx16.AccessibleName = null;
            resources.ApplyResources(this.panelEx16, "panelEx16");
            // 
            // 
            // 
            this.panelEx16.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx16, resources.GetString("panelEx16.Error"));
            this.panelEx16.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx16, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx16.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx16, ((int)(resources.GetObject("panelEx16.IconPadding"))));
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx16.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx16.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx16.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx16.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx16.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx16.Style.GradientAngle = 90;
            // 
            // panel8
            // 
            this.panel8.AccessibleDescription = null;
            this.panel8.AccessibleName = null;
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackColor = System.Drawing.Color.Transparent;
            this.panel8.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.alarmviasta32;
            this.errorProvider1.SetError(this.panel8, resources.GetString("panel8.Error"));
            this.panel8.Font = null;
            this.errorProvider1.SetIconAlignment(this.panel8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel8.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel8, ((int)(resources.GetObject("panel8.IconPadding"))));
            this.panel8.Name = "panel8";
            // 
            // tabPageSMSAlarms
            // 
            this.tabPageSMSAlarms.AccessibleDescription = null;
            this.tabPageSMSAlarms.AccessibleName = null;
            resources.ApplyResources(this.tabPageSMSAlarms, "tabPageSMSAlarms");
            this.tabPageSMSAlarms.BackColor = System.Drawing.Color.White;
            this.tabPageSMSAlarms.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.optionsOfficeBack;
            this.tabPageSMSAlarms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageSMSAlarms.Controls.Add(this.gBVerifiedPhoneNumbers);
            this.tabPageSMSAlarms.Controls.Add(this.cBVerifiedPhoneNumbersActive);
            this.tabPageSMSAlarms.Controls.Add(this.cBDeliverSmsAlarmAcknowledge);
            this.tabPageSMSAlarms.Controls.Add(this.cBSmsAlarmsActive);
            this.tabPageSMSAlarms.Controls.Add(this.label37);
            this.tabPageSMSAlarms.Controls.Add(this.panelEx19);
            this.tabPageSMSAlarms.Controls.Add(this.panel9);
            this.errorProvider1.SetError(this.tabPageSMSAlarms, resources.GetString("tabPageSMSAlarms.Error"));
            this.tabPageSMSAlarms.Font = null;
            this.errorProvider1.SetIconAlignment(this.tabPageSMSAlarms, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageSMSAlarms.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tabPageSMSAlarms, ((int)(resources.GetObject("tabPageSMSAlarms.IconPadding"))));
            this.tabPageSMSAlarms.Name = "tabPageSMSAlarms";
            this.tabPageSMSAlarms.UseVisualStyleBackColor = true;
            // 
            // gBVerifiedPhoneNumbers
            // 
            this.gBVerifiedPhoneNumbers.AccessibleDescription = null;
            this.gBVerifiedPhoneNumbers.AccessibleName = null;
            resources.ApplyResources(this.gBVerifiedPhoneNumbers, "gBVerifiedPhoneNumbers");
            this.gBVerifiedPhoneNumbers.BackgroundImage = null;
            this.gBVerifiedPhoneNumbers.Controls.Add(this.tBVerifiedNumber);
            this.gBVerifiedPhoneNumbers.Controls.Add(this.label33);
            this.gBVerifiedPhoneNumbers.Controls.Add(this.tBVerifiedStation);
            this.gBVerifiedPhoneNumbers.Controls.Add(this.label32);
            this.gBVerifiedPhoneNumbers.Controls.Add(this.buttonRemoveVerified);
            this.gBVerifiedPhoneNumbers.Controls.Add(this.buttonAddVerified);
            this.gBVerifiedPhoneNumbers.Controls.Add(this.lBVerifiedPhoneNumbers);
            this.errorProvider1.SetError(this.gBVerifiedPhoneNumbers, resources.GetString("gBVerifiedPhoneNumbers.Error"));
            this.gBVerifiedPhoneNumbers.Font = null;
            this.errorProvider1.SetIconAlignment(this.gBVerifiedPhoneNumbers, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gBVerifiedPhoneNumbers.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.gBVerifiedPhoneNumbers, ((int)(resources.GetObject("gBVerifiedPhoneNumbers.IconPadding"))));
            this.gBVerifiedPhoneNumbers.Name = "gBVerifiedPhoneNumbers";
            this.gBVerifiedPhoneNumbers.TabStop = false;
            // 
            // tBVerifiedNumber
            // 
            this.tBVerifiedNumber.AccessibleDescription = null;
            this.tBVerifiedNumber.AccessibleName = null;
            resources.ApplyResources(this.tBVerifiedNumber, "tBVerifiedNumber");
            this.tBVerifiedNumber.BackgroundImage = null;
            this.errorProvider1.SetError(this.tBVerifiedNumber, resources.GetString("tBVerifiedNumber.Error"));
            this.tBVerifiedNumber.Font = null;
            this.errorProvider1.SetIconAlignment(this.tBVerifiedNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBVerifiedNumber.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tBVerifiedNumber, ((int)(resources.GetObject("tBVerifiedNumber.IconPadding"))));
            this.tBVerifiedNumber.InputType = _7TTextBox.NumEditType.Integer;
            this.tBVerifiedNumber.Name = "tBVerifiedNumber";
            this.tBVerifiedNumber.TextChanged += new System.EventHandler(this.tBVerifiedStation_TextChanged);
            // 
            // label33
            // 
            this.label33.AccessibleDescription = null;
            this.label33.AccessibleName = null;
            resources.ApplyResources(this.label33, "label33");
            this.errorProvider1.SetError(this.label33, resources.GetString("label33.Error"));
            this.label33.Font = null;
            this.errorProvider1.SetIconAlignment(this.label33, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label33.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label33, ((int)(resources.GetObject("label33.IconPadding"))));
            this.label33.Name = "label33";
            // 
            // tBVerifiedStation
            // 
            this.tBVerifiedStation.AccessibleDescription = null;
            this.tBVerifiedStation.AccessibleName = null;
            resources.ApplyResources(this.tBVerifiedStation, "tBVerifiedStation");
            this.tBVerifiedStation.BackgroundImage = null;
            this.errorProvider1.SetError(this.tBVerifiedStation, resources.GetString("tBVerifiedStation.Error"));
            this.tBVerifiedStation.Font = null;
            this.errorProvider1.SetIconAlignment(this.tBVerifiedStation, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBVerifiedStation.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tBVerifiedStation, ((int)(resources.GetObject("tBVerifiedStation.IconPadding"))));
            this.tBVerifiedStation.Name = "tBVerifiedStation";
            this.tBVerifiedStation.TextChanged += new System.EventHandler(this.tBVerifiedStation_TextChanged);
            // 
            // label32
            // 
            this.label32.AccessibleDescription = null;
            this.label32.AccessibleName = null;
            resources.ApplyResources(this.label32, "label32");
            this.errorProvider1.SetError(this.label32, resources.GetString("label32.Error"));
            this.label32.Font = null;
            this.errorProvider1.SetIconAlignment(this.label32, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label32.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label32, ((int)(resources.GetObject("label32.IconPadding"))));
            this.label32.Name = "label32";
            // 
            // buttonRemoveVerified
            // 
            this.buttonRemoveVerified.AccessibleDescription = null;
            this.buttonRemoveVerified.AccessibleName = null;
            resources.ApplyResources(this.buttonRemoveVerified, "buttonRemoveVerified");
            this.buttonRemoveVerified.BackgroundImage = null;
            this.errorProvider1.SetError(this.buttonRemoveVerified, resources.GetString("buttonRemoveVerified.Error"));
            this.buttonRemoveVerified.Font = null;
            this.errorProvider1.SetIconAlignment(this.buttonRemoveVerified, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonRemoveVerified.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonRemoveVerified, ((int)(resources.GetObject("buttonRemoveVerified.IconPadding"))));
            this.buttonRemoveVerified.Name = "buttonRemoveVerified";
            this.buttonRemoveVerified.UseVisualStyleBackColor = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
