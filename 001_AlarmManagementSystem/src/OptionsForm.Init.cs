/*
 * Fills the options dialog's controls from a Configuration object, from static registry getters on
 * Configuration, and from the filter, operator, server and filter-group lists passed in. All the
 * loading happens in the constructor, one tab section after another, and only after
 * InitializeComponent has created the controls. After a section sets its checkboxes, it calls
 * their CheckedChanged handlers directly with null arguments, so that the controls depending on
 * them match the loaded values. The colour-scheme handler applies the chosen theme to the dialog
 * straight away. The nested OptionsTabControl swaps in a control collection that accepts only tab
 * pages.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using Calendar;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using AlarmManagementSystem.Properties;

namespace AlarmManagementSystem
{
    public partial class OptionsForm : Office2007Form
    {
        /// <summary>
        /// The order of the language combo's items; the lower-case name is the culture that is stored.
        /// </summary>
        public enum Languages { en, da, de }

        /// <summary>
        /// The configuration that every section of the constructor reads from. It is assigned from
        /// the ref parameter.
        /// </summary>
        private Configuration tempConfig;
        /// <summary>
        /// The source of the filter names listed in cBFilters, after the group entries.
        /// </summary>
        private List<Filter> Filters;
        /// <summary>
        /// The source of the operator names listed in cBOperators. The global operator is matched
        /// by its Name.
        /// </summary>
        private List<Operator> Operators;
        /// <summary>
        /// Each server object is added as an item to both cbServers and cbServerSource.
        /// </summary>
        private List<IGSSServer> Servers;
        /// <summary>
        /// The source of the group entries in cBFilters. Each group is listed by its name plus the
        /// Resources._group_ suffix.
        /// </summary>
        private List<FilterGroup> Groups;
        private MainForm theForm;

        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAtom;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnObjectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSMS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnServer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnSetValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnValue;
        /// <summary>
        /// The constructor checks these items by index from a twelve-flag array, so the item order
        /// must stay the same as that array's order.
        /// </summary>
        private System.Windows.Forms.CheckedListBox LBSMSOptions;
        private _7TTextBox _7TTextBox1;
        private _7TTextBox _7TTextBox2;
        private _7TTextBox _7TTextBox3;
        private _7TTextBox _7TTextBox4;
        private System.Windows.Forms.Button bSendTestMail;
        private System.Windows.Forms.Button bSendTestSMS;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button buttonAddCommand;
        private System.Windows.Forms.Button buttonAddVerified;
        private DevComponents.DotNetBar.ButtonX buttonAlarm;
        private System.Windows.Forms.Button buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonEventLog;
        private DevComponents.DotNetBar.ButtonX buttonExtendedOptions;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonOpenFilterDialog;
        private System.Windows.Forms.Button buttonOpenOperatorDialog;
        private DevComponents.DotNetBar.ButtonX buttonPersonalize;
        private DevComponents.DotNetBar.ButtonX buttonRemoteControl;
        private System.Windows.Forms.Button buttonRemoveCommand;
        private System.Windows.Forms.Button buttonRemoveVerified;
        private DevComponents.DotNetBar.ButtonX buttonSMSAlarms;
        private DevComponents.DotNetBar.ButtonX buttonSMSFormat;
        private DevComponents.DotNetBar.ButtonX buttonServiceProviders;
        private System.Windows.Forms.CheckBox cBAutoLoad;
        private System.Windows.Forms.CheckBox cBAutoRemoveAlarms;
        private System.Windows.Forms.CheckBox cBAutoStart;
        private System.Windows.Forms.ComboBox cBComPort;
        private System.Windows.Forms.CheckBox cBDeliverSmsAlarmAcknowledge;
        private System.Windows.Forms.CheckBox cBEmailSenderActive;
        private System.Windows.Forms.ComboBox cBFilters;
        private System.Windows.Forms.ComboBox cBHalfHourHeight;
        private System.Windows.Forms.ComboBox cBLanguage;
        private System.Windows.Forms.ComboBox cBLoggingLevel;
        private System.Windows.Forms.ComboBox cBOperators;
        private System.Windows.Forms.CheckBox cBShowAlarmNotifier;
        private System.Windows.Forms.CheckBox cBSmsAlarmsActive;
        private System.Windows.Forms.CheckBox cBSmsSenderActive;
        private System.Windows.Forms.CheckBox cBSubscribeConfigChanges;
        private System.Windows.Forms.ComboBox cBSupervisorWeekdaysEndTime;
        private System.Windows.Forms.ComboBox cBSupervisorWeekdaysStartTime;
        private System.Windows.Forms.ComboBox cBSupervisorWeekendEndTime;
        private System.Windows.Forms.ComboBox cBSupervisorWeekendStartTime;
        private System.Windows.Forms.CheckBox cBVerifiedPhoneNumbersActive;
        private System.Windows.Forms.CheckBox cBWeekdays;
        private System.Windows.Forms.CheckBox cBWeekends;
        private System.Windows.Forms.ComboBox cBWorkingHourEnd;
        private System.Windows.Forms.ComboBox cBWorkingHourStart;
        private System.Windows.Forms.ComboBox cbAtom;
        private System.Windows.Forms.ComboBox cbColorScheme;
        private System.Windows.Forms.CheckBox cbSendAlarmBackup;
        private System.Windows.Forms.ComboBox cbServerSource;
        private System.Windows.Forms.ComboBox cbServers;
        private System.Windows.Forms.CheckBox checkAlarmOnIgssObject;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBoxCycleAlarms;
        private System.Windows.Forms.CheckBox checkDailyMessage;
        private System.Windows.Forms.CheckBox checkDailyMessageOp;
        private System.Windows.Forms.CheckBox checkDontSendOnStartUp;
        private System.Windows.Forms.CheckBox checkDualizedServer;
        private System.Windows.Forms.CheckBox checkDutyToolTip;
        private System.Windows.Forms.CheckBox checkEnableGettingValues;
        private System.Windows.Forms.CheckBox checkEnableRemoteControl;
        private System.Windows.Forms.CheckBox checkOnlySendReplyOnErrors;
        private System.Windows.Forms.CheckBox checkRestartAlarmProcess;
        private System.Windows.Forms.CheckBox checkSMSTitle;
        private System.Windows.Forms.CheckBox checkSendForDutyChange;
        private System.Windows.Forms.CheckBox checkSendOnAcknowledge;
        private System.Windows.Forms.CheckBox checkSendOnAlarmEnded;
        private System.Windows.Forms.CheckBox checkSendOnDutySms;
        private System.Windows.Forms.CheckBox checkSendOperatorTypeChange;
        private System.Windows.Forms.CheckBox checkUseGlobalFilter;
        private System.Windows.Forms.CheckBox checkUseGlobalOperator;
        private System.Windows.Forms.CheckBox checkUseLocalServiceSettings;
        private System.Windows.Forms.CheckBox checkUseSendAlarmOnServerError;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.ComponentModel.IContainer components;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeDailyMessage;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeDailyMessageOp;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox gBVerifiedPhoneNumbers;
        private System.Windows.Forms.DataGridView gridSmsCommands;
        private System.Windows.Forms.GroupBox groupBoxCommand;
        private System.Windows.Forms.GroupBox groupBoxCommandList;
        private System.Windows.Forms.GroupBox groupBoxGetValues;
        private System.Windows.Forms.ListBox lBVerifiedPhoneNumbers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelDelayAlarms;
        private System.Windows.Forms.Label labelMinute;
        private System.Windows.Forms.Label labelRestartRequired;
        private System.Windows.Forms.Label labelSeconds;
        private System.Windows.Forms.ContextMenuStrip menuSMSoptionlist;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx10;
        private DevComponents.DotNetBar.PanelEx panelEx11;
        private DevComponents.DotNetBar.PanelEx panelEx12;
        private DevComponents.DotNetBar.PanelEx panelEx13;
        private DevComponents.DotNetBar.PanelEx panelEx14;
        private DevComponents.DotNetBar.PanelEx panelEx15;
        private DevComponents.DotNetBar.PanelEx panelEx16;
        private DevComponents.DotNetBar.PanelEx panelEx17;
        private DevComponents.DotNetBar.PanelEx panelEx18;
        private DevComponents.DotNetBar.PanelEx panelEx19;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.PanelEx panelEx20;
        private DevComponents.DotNetBar.PanelEx panelEx21;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.PanelEx panelEx7;
        private DevComponents.DotNetBar.PanelEx panelEx8;
        private DevComponents.DotNetBar.PanelEx panelEx9;
        private DevComponents.DotNetBar.PanelEx panelSelector;
        private System.Windows.Forms.RadioButton rBAlarmNumber;
        private System.Windows.Forms.RadioButton rBBoth;
        private System.Windows.Forms.RadioButton rBObjectNumber;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioSetValue;
        private System.Windows.Forms.RadioButton radioSmsValue;
        private _7TTextBox tBAlarmDelay;
        private _7TTextBox tBCycleAlarms;
        private System.Windows.Forms.TextBox tBFileName;
        private _7TTextBox tBFileSize;
        private System.Windows.Forms.TextBox tBFilterString;
        private _7TTextBox tBIgnoreHandledAfter;
        private System.Windows.Forms.TextBox tBMessageCentralNumber;
        private _7TTextBox tBMessageToBackupAfter;
        private System.Windows.Forms.TextBox tBModemInitString;
        private _7TTextBox tBNewAlarmsEvery;
        private _7TTextBox tBRestartAlarmAfter;
        private System.Windows.Forms.TextBox tBSMSTitle;
        private System.Windows.Forms.TextBox tBSMTPServer;
        private System.Windows.Forms.TextBox tBSenderEmail;
        private System.Windows.Forms.TextBox tBSimPass;
        private _7TTextBox tBVerifiedNumber;
        private System.Windows.Forms.TextBox tBVerifiedStation;
        private System.Windows.Forms.TabControl tabControlOptions;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private System.Windows.Forms.TabPage tabPageAlarm;
        private System.Windows.Forms.TabPage tabPageEventLog;
        private System.Windows.Forms.TabPage tabPageExtended;
        private System.Windows.Forms.TabPage tabPagePersonalize;
        private System.Windows.Forms.TabPage tabPageSMS;
        private System.Windows.Forms.TabPage tabPageSMSAlarms;
        private System.Windows.Forms.TabPage tabPageSMSRemote;
        private System.Windows.Forms.TabPage tabPageServiceProviders;
        private System.Windows.Forms.TextBox tbDualizedIP;
        private _7TTextBox tbDualizedPort;
        private System.Windows.Forms.TextBox tbIgssAlarmObject;
        private System.Windows.Forms.TextBox tbObjectArea;
        private _7TTextBox tbServerErrorLimit;
        private System.Windows.Forms.TextBox tbSetValue;
        private System.Windows.Forms.TextBox tbSmsMessage;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuClear;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuSelect;

        /// <summary>
        /// Shows the configuration (a copy the caller keeps on OK) and the registry settings in the
        /// eight tabs; buttonOK_Click writes them back.
        /// </summary>
        public OptionsForm(ref Configuration config, List<Filter> filters, List<Operator> operators, List<IGSSServer> servers, List<FilterGroup> groups, MainForm form)
        {
            // These fields are stored first, because every later step of the constructor reads
            // from them.
            tempConfig = config;
            Filters = filters;
            Operators = operators;
            Servers = servers;
            Groups = groups;
            theForm = form;
            // The designer fields are null until this call creates the controls, so no control may
            // be touched before this line.
            InitializeComponent();

            // Personalize
            cbColorScheme.SelectedIndex = (int)tempConfig.ColScheme;
            // The items are added in the same order as the Languages enum, so an enum index is
            // also a combo index.
            cBLanguage.Items.AddRange(new object[] { "English", "Dansk", "Deutsch" });
            // This takes the stored culture, lower-cases it and keeps the part before the first
            // '-'. That part is then looked up among the enum names. For example, "da-DK" becomes
            // "da", which is index 1 and selects "Dansk", while "fr-FR" becomes "fr", which is not
            // found.
            int language = Array.IndexOf(Enum.GetNames(typeof(Languages)), Configuration.getRegistryLanguage().ToLower().Split('-')[0]);
            // IndexOf returns -1 for a language that is not listed, and such a language falls back
            // to index 0, which is English.
            cBLanguage.SelectedIndex = language < 0 ? 0 : language;
            // "HH:mm" gives a 24-hour, zero-padded text, such as 08:30. It is set through Text, so
            // it shows even when no item matches it.
            cBWorkingHourStart.Text = tempConfig.WorkingHourStart.ToString("HH:mm");
            cBWorkingHourEnd.Text = tempConfig.WorkingHourEnd.ToString("HH:mm");
            cBHalfHourHeight.Text = tempConfig.HalfHourHeight.ToString();
            cBAutoRemoveAlarms.Checked = tempConfig.RemoveOldAlarms;
            cbSendAlarmBackup.Checked = Configuration.getRegistryActiveSub();
            cBShowAlarmNotifier.Checked = Configuration.getRegistryUseNotifier();
            cBAutoLoad.Checked = Configuration.getRegistryAutoLoad();
            cBAutoStart.Checked = Configuration.getRegistryAutoStart();
            // Setting Checked raises CheckedChanged only when the value actually changes. Calling
            // the handler directly makes it run even if a loaded false matches the default. The
            // null sender and args mean the handler must not use them.
            cBAutoLoad_CheckedChanged(null, null);
            cBSubscribeConfigChanges.Checked = Configuration.getRegistrySubscribe();
            checkDutyToolTip.Checked = Configuration.getRegistryDutyTooltip();
            checkUseLocalServiceSettings.Checked = Configuration.getRegistryUseLocalServiceSettings();

            // Alarm
            tBNewAlarmsEvery.Text = tempConfig.CheckAlarmsEvery.ToString();
            tBIgnoreHandledAfter.Text = tempConfig.IgnoreHandledWithin.ToString();
            tBAlarmDelay.Text = tempConfig.DelayAlarm.ToString();
            // Exactly one of the three radio buttons ends up checked when AcknowledgeType is one
            // of these three values.
            rBAlarmNumber.Checked = tempConfig.AcknowledgeType == Acknowledgetypes.AlarmNumber;
            rBObjectNumber.Checked = tempConfig.AcknowledgeType == Acknowledgetypes.ObjectNumber;
            rBBoth.Checked = tempConfig.AcknowledgeType == Acknowledgetypes.Both;
            tBMessageToBackupAfter.Text = tempConfig.MessageToBackupAfter.ToString();
            tBRestartAlarmAfter.Text = tempConfig.RestartAlarmAfter.ToString();
            tBCycleAlarms.Text = tempConfig.CycleAlarms.ToString();
            // A positive count turns cycling on. For 0 or a negative count the box is left
            // unchecked, although the text box still shows the number, for example "0".
            checkBoxCycleAlarms.Checked = tempConfig.CycleAlarms > 0;
            // This runs after both the count text and the checkbox are set, so the handler sees
            // the loaded pair of values.
            checkBoxCycleAlarms_CheckedChanged(null, null);
            checkRestartAlarmProcess.Checked = tempConfig.RestartAlarmActive;
            checkSendOnAcknowledge.Checked = tempConfig.SendOnAcknowledge;
            tbIgssAlarmObject.Text = tempConfig.IgssAlarmObjectName;
            checkAlarmOnIgssObject.Checked = tempConfig.SetIgssObjectAlarm;
            checkSendOnAlarmEnded.Checked = tempConfig.SendOnAlarmEnded;
            checkOnlySendReplyOnErrors.Checked = tempConfig.OnlySendReplyOnError;

            // Service
            checkDontSendOnStartUp.Checked = tempConfig.NoAlarmsOnStart;
            tbServerErrorLimit.Text = tempConfig.ServerAlarmErrorCountLimit.ToString();
            checkUseSendAlarmOnServerError.Checked = tempConfig.SendOnServerErrors;
            checkDualizedServer.Checked = Configuration.getRegistryUseDualized();
            tbDualizedPort.Text = tempConfig.DualServerPort.ToString();
            tbDualizedIP.Text = tempConfig.DualServerIP;

            // Log file
            tBFileName.Text = tempConfig.FileName;
            tBFileSize.Text = tempConfig.MaxFileSize.ToString();
            // The LoggingLevel value is used as the item index, so the combo's items must follow
            // that enum's order.
            cBLoggingLevel.SelectedIndex = (int)tempConfig.LoggingLevel;

            // SMS format, in the order of LBSMSOptions' items
            checkSMSTitle.Checked = tempConfig.IncludeTitle;
            tBSMSTitle.Text = tempConfig.SmsTitle;
            // These twelve flags follow the order of LBSMSOptions' items. Changing the order on
            // one side only would check the wrong options.
            bool[] include = { tempConfig.IncludeConfigurationName, tempConfig.IncludeAlarmNumber, tempConfig.IncludeAlarmState, tempConfig.IncludeAlarmPriority,
                tempConfig.IncludeUTCStartTime, tempConfig.IncludeLocalStartTime, tempConfig.IncludeObjectName, tempConfig.IncludeAreaName,
                tempConfig.IncludeWorstvalue, tempConfig.IncludeDriverInfo, tempConfig.IncludeObjectDescription, tempConfig.IncludeAlarmText };
            // The loop stops at the shorter of the two lengths. Extra flags are ignored, and extra
            // list items keep their designer state.
            for (int i = 0; i < include.Length && i < LBSMSOptions.Items.Count; i++)
                LBSMSOptions.SetItemChecked(i, include[i]);

            // Service providers
            cBComPort.Items.AddRange(SerialPort.GetPortNames());
            cBSmsSenderActive.Checked = tempConfig.SmsSenderActive;
            tBMessageCentralNumber.Text = tempConfig.CentralPhoneNumber;
            cBComPort.Text = tempConfig.ComPort;
            tBSimPass.Text = tempConfig.SimPassword;
            tBModemInitString.Text = tempConfig.ModemInitString;
            // This handler is called once all four modem fields hold their loaded values.
            cBSmsSenderActive_CheckedChanged(null, null);
            cBDeliverSmsAlarmAcknowledge.Checked = tempConfig.SendSmsAlarmAcknowledge;
            cBSmsAlarmsActive.Checked = tempConfig.SmsAlarmActive;
            cBVerifiedPhoneNumbersActive.Checked = tempConfig.UseVerifiedSenderList;
            // This is called after both the SMS-alarm and the verified-list checkboxes are set.
            cBSmsAlarmsActive_CheckedChanged(null, null);
            refreshVerifiedList();
            cBEmailSenderActive.Checked = tempConfig.EmailSenderActive;
            tBSMTPServer.Text = tempConfig.SmtpServer;
            tBSenderEmail.Text = tempConfig.SenderEmail;
            // This is called after the SMTP server and the sender address are set.
            cBEmailSenderActive_CheckedChanged(null, null);

            // Supervisor
            foreach (Operator op in Operators)
                cBOperators.Items.Add(op.Name);
            // With no global operator the combo stays empty.
            if (tempConfig.GlobalOperator != null)
                cBOperators.Text = tempConfig.GlobalOperator.Name;
            // The item layout is the none entry first, then every group with its suffix, then
            // every filter. The suffix keeps a group apart from a filter that has the same name.
            cBFilters.Items.Add(Resources._none_);
            foreach (FilterGroup fg in Groups)
                cBFilters.Items.Add(fg.Name + Resources._group_);
            foreach (Filter f in Filters)
                cBFilters.Items.Add(f.Name);
            // A global filter group takes precedence over a global filter. For example, a group
            // named "Night" shows as "Night" followed by the _group_ suffix. When neither is set,
            // the none entry is shown.
            cBFilters.Text = tempConfig.GlobalFilterGroup != null ? tempConfig.GlobalFilterGroup.Name + Resources._group_
                : tempConfig.GlobalFilter != null ? tempConfig.GlobalFilter.Name : Resources._none_;
            checkUseGlobalOperator.Checked = tempConfig.SuperVisorActive;
            checkUseGlobalFilter.Checked = tempConfig.SuperFilterActive;
            // Both supervisor checkboxes are set before either handler runs, so each handler sees
            // the final state of the other.
            checkUseGlobalOperator_CheckedChanged(null, null);
            checkUseGlobalFilter_CheckedChanged(null, null);
            checkSendOnDutySms.Checked = tempConfig.SendMessageOnDutyStart;
            checkSendForDutyChange.Checked = tempConfig.SendOnEachDutyChange;
            checkSendOperatorTypeChange.Checked = tempConfig.SendOnOperatorTypeChange;
            // This runs after all three duty-message checkboxes are set.
            checkSendOnDutySms_CheckedChanged(null, null);
            checkDailyMessage.Checked = tempConfig.SendDailyMessage;
            dateTimeDailyMessage.Value = tempConfig.DailyMessageTime;
            checkDailyMessageOp.Checked = tempConfig.SendDailyMessageOp;
            dateTimeDailyMessageOp.Value = tempConfig.DailyMessageTimeOp;
            // These four combos are filled with the same half-hour items.
            ComboBox[] times = { cBSupervisorWeekdaysStartTime, cBSupervisorWeekdaysEndTime, cBSupervisorWeekendStartTime, cBSupervisorWeekendEndTime };
            foreach (ComboBox c in times)
                for (int m = 0; m < 24 * 60; m += 30)
                    c.Items.Add(TimeSpan.FromMinutes(m).ToString(@"hh\:mm"));
            cBWeekends.Checked = tempConfig.SupervisorWeekendsActive;
            cBWeekdays.Checked = tempConfig.SupervisorWeekdaysActive;
            // A time on a half hour, such as 07:30, matches an item. A time such as 07:45 still
            // appears, because it is set as Text.
            cBSupervisorWeekdaysStartTime.Text = tempConfig.SupervisorWeekdayStartTime.ToString("HH:mm");
            cBSupervisorWeekdaysEndTime.Text = tempConfig.SupervisorWeekdayEndTime.ToString("HH:mm");
            cBSupervisorWeekendStartTime.Text = tempConfig.SupervisorWeekendStartTime.ToString("HH:mm");
            cBSupervisorWeekendEndTime.Text = tempConfig.SupervisorWeekendEndTime.ToString("HH:mm");

            // Remote control and getting values
            cbAtom.Items.AddRange(Enum.GetNames(typeof(Atom)));
            cbAtom.SelectedIndex = 0;
            // The same server objects go into both combos. This lets SelectedItem below be
            // compared against the very objects that were added.
            foreach (IGSSServer s in Servers)
            {
                cbServers.Items.Add(s);
                cbServerSource.Items.Add(s);
            }
            checkEnableRemoteControl.Checked = tempConfig.UseRemote;
            foreach (SmsCommand c in tempConfig.AmsSmsCommands)
            {
                // The six values fill the grid's columns by position. The set value is shown only
                // when UseSetValue is true, and is an empty string otherwise.
                int row = gridSmsCommands.Rows.Add(c.SmsMessage, c.ObjectInArea, c.AtomType.ToString(), c.Server, c.UseSetValue, c.UseSetValue ? c.SetValue.ToString() : "");
                // The enum value itself is kept in the Tag of the third cell, next to its
                // displayed name.
                gridSmsCommands.Rows[row].Cells[2].Tag = c.AtomType;
            }
            checkEnableGettingValues.Checked = tempConfig.UseGetValues;
            // A default server is shown as selected only if it is found among the items added from
            // Servers.
            cbServerSource.SelectedItem = tempConfig.DefaultGetServer;
            // This is called after both the remote-control checkbox and the command grid are
            // filled.
            checkEnableRemoteControl_CheckedChanged(null, null);
            // This is called after the get-values checkbox and the source server are set.
            checkEnableGettingValues_CheckedChanged(null, null);

            // This runs once for the tab that is shown when the dialog opens.
            tabControlOptions_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Shows the chosen colour scheme at once.
        /// </summary>
        private void cbColorScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As MainForm.SetThemeColor: gray shows as the black scheme.
            Scheme scheme = (Scheme)cbColorScheme.SelectedIndex;
            // SelectedIndex is -1 while nothing is selected, and in that case the current colours
            // are kept.
            if (cbColorScheme.SelectedIndex >= 0)
                RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, scheme == Scheme.Office2007gray ? eOffice2007ColorScheme.Black
                    : scheme == Scheme.Office2007silver ? eOffice2007ColorScheme.Silver : eOffice2007ColorScheme.Blue);
        }

        /// <summary>
        /// Invalidating the panel makes it repaint as a whole after a resize, not only in its newly
        /// exposed area.
        /// </summary>
        private void OptionsForm_Resize(object sender, EventArgs e)
        {
            panel14.Invalidate();
        }

        /// <summary>
        /// The options' tab control. Mono's ErrorProvider puts its icon window into the parent of each
        /// control it is set on, and a tab page's parent takes tab pages only: the icon window of a
        /// tab page is left out (and not ordered) instead of throwing.
        /// </summary>
        private class OptionsTabControl : System.Windows.Forms.TabControl
        {
            /// <summary>
            /// The Control class calls this once to build its Controls collection, so every Add
            /// made to this tab control goes through TabPages.
            /// </summary>
            protected override Control.ControlCollection CreateControlsInstance()
            {
                return new TabPages(this);
            }

            private class TabPages : ControlCollection
            {
                public TabPages(OptionsTabControl owner) : base(owner) { }

                /// <summary>
                /// A control that is not a TabPage is dropped without an error. Controls then holds
                /// tab pages only, and Count counts only those.
                /// </summary>
                public override void Add(Control value)
                {
                    if (value is TabPage)
                        base.Add(value);
                }

                /// <summary>
                /// A dropped control is not in the collection. The base SetChildIndex throws
                /// ArgumentException for such a child, so the Contains check turns that call into
                /// no action.
                /// </summary>
                public override void SetChildIndex(Control child, int newIndex)
                {
                    if (Contains(child))
                        base.SetChildIndex(child, newIndex);
                }
            }
        }
    }
}
