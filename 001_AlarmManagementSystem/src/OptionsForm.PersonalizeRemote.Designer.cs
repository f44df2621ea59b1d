#pragma warning disable 1591
using DevComponents.DotNetBar;

namespace AlarmManagementSystem
{
    partial class OptionsForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label10, resources.GetString("label10.Error"));
            this.label10.Font = null;
            this.errorProvider1.SetIconAlignment(this.label10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label10, ((int)(resources.GetObject("label10.IconPadding"))));
            this.label10.Name = "label10";
            this.panelEx5.AccessibleDescription = null;
            this.panelEx5.AccessibleName = null;
            resources.ApplyResources(this.panelEx5, "panelEx5");
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx5, resources.GetString("panelEx5.Error"));
            this.panelEx5.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx5.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx5, ((int)(resources.GetObject("panelEx5.IconPadding"))));
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx5.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx5.Style.GradientAngle = 90;
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.errorProvider1.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            this.panelEx4.AccessibleDescription = null;
            this.panelEx4.AccessibleName = null;
            resources.ApplyResources(this.panelEx4, "panelEx4");
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx4, resources.GetString("panelEx4.Error"));
            this.panelEx4.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx4, ((int)(resources.GetObject("panelEx4.IconPadding"))));
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx4.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx4.Style.GradientAngle = 90;
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.alarmviasta32;
            this.errorProvider1.SetError(this.panel3, resources.GetString("panel3.Error"));
            this.panel3.Font = null;
            this.errorProvider1.SetIconAlignment(this.panel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel3, ((int)(resources.GetObject("panel3.IconPadding"))));
            this.panel3.Name = "panel3";
            this.tBRestartAlarmAfter.AccessibleDescription = null;
            this.tBRestartAlarmAfter.AccessibleName = null;
            resources.ApplyResources(this.tBRestartAlarmAfter, "tBRestartAlarmAfter");
            this.tBRestartAlarmAfter.BackgroundImage = null;
            this.errorProvider1.SetError(this.tBRestartAlarmAfter, resources.GetString("tBRestartAlarmAfter.Error"));
            this.tBRestartAlarmAfter.Font = null;
            this.errorProvider1.SetIconAlignment(this.tBRestartAlarmAfter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBRestartAlarmAfter.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tBRestartAlarmAfter, ((int)(resources.GetObject("tBRestartAlarmAfter.IconPadding"))));
            this.tBRestartAlarmAfter.InputType = _7TTextBox.NumEditType.Integer;
            this.tBRestartAlarmAfter.Name = "tBRestartAlarmAfter";
            this.tBRestartAlarmAfter.TextChanged += new System.EventHandler(this.tBRestartAlarmAfter_TextChanged);
            this.tBMessageToBackupAfter.AccessibleDescription = null;
            this.tBMessageToBackupAfter.AccessibleName = null;
            resources.ApplyResources(this.tBMessageToBackupAfter, "tBMessageToBackupAfter");
            this.tBMessageToBackupAfter.BackgroundImage = null;
            this.errorProvider1.SetError(this.tBMessageToBackupAfter, resources.GetString("tBMessageToBackupAfter.Error"));
            this.tBMessageToBackupAfter.Font = null;
            this.errorProvider1.SetIconAlignment(this.tBMessageToBackupAfter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBMessageToBackupAfter.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tBMessageToBackupAfter, ((int)(resources.GetObject("tBMessageToBackupAfter.IconPadding"))));
            this.tBMessageToBackupAfter.InputType = _7TTextBox.NumEditType.Integer;
            this.tBMessageToBackupAfter.Name = "tBMessageToBackupAfter";
            this.tBMessageToBackupAfter.TextChanged += new System.EventHandler(this.tBMessageToBackupAfter_TextChanged);
            this.tBIgnoreHandledAfter.AccessibleDescription = null;
            this.tBIgnoreHandledAfter.AccessibleName = null;
            resources.ApplyResources(this.tBIgnoreHandledAfter, "tBIgnoreHandledAfter");
            this.tBIgnoreHandledAfter.BackgroundImage = null;
            this.errorProvider1.SetError(this.tBIgnoreHandledAfter, resources.GetString("tBIgnoreHandledAfter.Error"));
            this.tBIgnoreHandledAfter.Font = null;
            this.errorProvider1.SetIconAlignment(this.tBIgnoreHandledAfter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBIgnoreHandledAfter.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tBIgnoreHandledAfter, ((int)(resources.GetObject("tBIgnoreHandledAfter.IconPadding"))));
            this.tBIgnoreHandledAfter.InputType = _7TTextBox.NumEditType.Integer;
            this.tBIgnoreHandledAfter.Name = "tBIgnoreHandledAfter";
            this.tBNewAlarmsEvery.AccessibleDescription = null;
            this.tBNewAlarmsEvery.AccessibleName = null;
            resources.ApplyResources(this.tBNewAlarmsEvery, "tBNewAlarmsEvery");
            this.tBNewAlarmsEvery.BackgroundImage = null;
            this.errorProvider1.SetError(this.tBNewAlarmsEvery, resources.GetString("tBNewAlarmsEvery.Error"));
            this.tBNewAlarmsEvery.Font = null;
            this.errorProvider1.SetIconAlignment(this.tBNewAlarmsEvery, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBNewAlarmsEvery.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tBNewAlarmsEvery, ((int)(resources.GetObject("tBNewAlarmsEvery.IconPadding"))));
            this.tBNewAlarmsEvery.InputType = _7TTextBox.NumEditType.Integer;
            this.tBNewAlarmsEvery.Name = "tBNewAlarmsEvery";
            this.tabPagePersonalize.AccessibleDescription = null;
            this.tabPagePersonalize.AccessibleName = null;
            resources.ApplyResources(this.tabPagePersonalize, "tabPagePersonalize");
            this.tabPagePersonalize.BackColor = System.Drawing.Color.White;
            this.tabPagePersonalize.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.optionsOfficeBack;
            this.tabPagePersonalize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPagePersonalize.Controls.Add(this.checkDutyToolTip);
            this.tabPagePersonalize.Controls.Add(this.cBSubscribeConfigChanges);
            this.tabPagePersonalize.Controls.Add(this.label13);
            this.tabPagePersonalize.Controls.Add(this.cBShowAlarmNotifier);
            this.tabPagePersonalize.Controls.Add(this.cBAutoStart);
            this.tabPagePersonalize.Controls.Add(this.labelRestartRequired);
            this.tabPagePersonalize.Controls.Add(this.cBLanguage);
            this.tabPagePersonalize.Controls.Add(this.label34);
            this.tabPagePersonalize.Controls.Add(this.cBAutoRemoveAlarms);
            this.tabPagePersonalize.Controls.Add(this.panelEx18);
            this.tabPagePersonalize.Controls.Add(this.cBAutoLoad);
            this.tabPagePersonalize.Controls.Add(this.panelEx17);
            this.tabPagePersonalize.Controls.Add(this.cBHalfHourHeight);
            this.tabPagePersonalize.Controls.Add(this.cBWorkingHourEnd);
            this.tabPagePersonalize.Controls.Add(this.cBWorkingHourStart);
            this.tabPagePersonalize.Controls.Add(this.label9);
            this.tabPagePersonalize.Controls.Add(this.label8);
            this.tabPagePersonalize.Controls.Add(this.label7);
            this.tabPagePersonalize.Controls.Add(this.label5);
            this.tabPagePersonalize.Controls.Add(this.panel4);
            this.tabPagePersonalize.Controls.Add(this.panelEx7);
            this.tabPagePersonalize.Controls.Add(this.label1);
            this.tabPagePersonalize.Controls.Add(this.cbColorScheme);
            this.errorProvider1.SetError(this.tabPagePersonalize, resources.GetString("tabPagePersonalize.Error"));
            this.errorProvider1.SetIconAlignment(this.tabPagePersonalize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPagePersonalize.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tabPagePersonalize, ((int)(resources.GetObject("tabPagePersonalize.IconPadding"))));
            this.tabPagePersonalize.Name = "tabPagePersonalize";
            this.tabPagePersonalize.UseVisualStyleBackColor = true;
            this.checkDutyToolTip.AccessibleDescription = null;
            this.checkDutyToolTip.AccessibleName = null;
            resources.ApplyResources(this.checkDutyToolTip, "checkDutyToolTip");
            this.checkDutyToolTip.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkDutyToolTip, resources.GetString("checkDutyToolTip.Error"));
            this.checkDutyToolTip.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkDutyToolTip, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkDutyToolTip.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkDutyToolTip, ((int)(resources.GetObject("checkDutyToolTip.IconPadding"))));
            this.checkDutyToolTip.Name = "checkDutyToolTip";
            this.checkDutyToolTip.UseVisualStyleBackColor = true;
            this.cBSubscribeConfigChanges.AccessibleDescription = null;
            this.cBSubscribeConfigChanges.AccessibleName = null;
            resources.ApplyResources(this.cBSubscribeConfigChanges, "cBSubscribeConfigChanges");
            this.cBSubscribeConfigChanges.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBSubscribeConfigChanges, resources.GetString("cBSubscribeConfigChanges.Error"));
            this.cBSubscribeConfigChanges.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBSubscribeConfigChanges, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBSubscribeConfigChanges.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBSubscribeConfigChanges, ((int)(resources.GetObject("cBSubscribeConfigChanges.IconPadding"))));
            this.cBSubscribeConfigChanges.Name = "cBSubscribeConfigChanges";
            this.cBSubscribeConfigChanges.UseVisualStyleBackColor = true;
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.errorProvider1.SetError(this.label13, resources.GetString("label13.Error"));
            this.label13.Font = null;
            this.errorProvider1.SetIconAlignment(this.label13, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label13.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label13, ((int)(resources.GetObject("label13.IconPadding"))));
            this.label13.Name = "label13";
            this.cBShowAlarmNotifier.AccessibleDescription = null;
            this.cBShowAlarmNotifier.AccessibleName = null;
            resources.ApplyResources(this.cBShowAlarmNotifier, "cBShowAlarmNotifier");
            this.cBShowAlarmNotifier.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBShowAlarmNotifier, resources.GetString("cBShowAlarmNotifier.Error"));
            this.cBShowAlarmNotifier.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBShowAlarmNotifier, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBShowAlarmNotifier.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBShowAlarmNotifier, ((int)(resources.GetObject("cBShowAlarmNotifier.IconPadding"))));
            this.cBShowAlarmNotifier.Name = "cBShowAlarmNotifier";
            this.cBAutoStart.AccessibleDescription = null;
            this.cBAutoStart.AccessibleName = null;
            resources.ApplyResources(this.cBAutoStart, "cBAutoStart");
            this.cBAutoStart.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBAutoStart, resources.GetString("cBAutoStart.Error"));
            this.cBAutoStart.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBAutoStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBAutoStart.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBAutoStart, ((int)(resources.GetObject("cBAutoStart.IconPadding"))));
            this.cBAutoStart.Name = "cBAutoStart";
            this.cBAutoStart.UseVisualStyleBackColor = true;
            this.labelRestartRequired.AccessibleDescription = null;
            this.labelRestartRequired.AccessibleName = null;
            resources.ApplyResources(this.labelRestartRequired, "labelRestartRequired");
            this.errorProvider1.SetError(this.labelRestartRequired, resources.GetString("labelRestartRequired.Error"));
            this.labelRestartRequired.Font = null;
            this.errorProvider1.SetIconAlignment(this.labelRestartRequired, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelRestartRequired.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.labelRestartRequired, ((int)(resources.GetObject("labelRestartRequired.IconPadding"))));
            this.labelRestartRequired.Name = "labelRestartRequired";
            this.cBLanguage.AccessibleDescription = null;
            this.cBLanguage.AccessibleName = null;
            resources.ApplyResources(this.cBLanguage, "cBLanguage");
            this.cBLanguage.BackgroundImage = null;
            this.cBLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cBLanguage, resources.GetString("cBLanguage.Error"));
            this.cBLanguage.Font = null;
            this.cBLanguage.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cBLanguage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBLanguage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBLanguage, ((int)(resources.GetObject("cBLanguage.IconPadding"))));
            this.cBLanguage.Name = "cBLanguage";
            this.cBLanguage.SelectionChangeCommitted += new System.EventHandler(this.cBLanguage_SelectionChangeCommitted);
            this.label34.AccessibleDescription = null;
            this.label34.AccessibleName = null;
            resources.ApplyResources(this.label34, "label34");
            this.errorProvider1.SetError(this.label34, resources.GetString("label34.Error"));
            this.label34.Font = null;
            this.errorProvider1.SetIconAlignment(this.label34, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label34.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label34, ((int)(resources.GetObject("label34.IconPadding"))));
            this.label34.Name = "label34";
            this.cBAutoRemoveAlarms.AccessibleDescription = null;
            this.cBAutoRemoveAlarms.AccessibleName = null;
            resources.ApplyResources(this.cBAutoRemoveAlarms, "cBAutoRemoveAlarms");
            this.cBAutoRemoveAlarms.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBAutoRemoveAlarms, resources.GetString("cBAutoRemoveAlarms.Error"));
            this.cBAutoRemoveAlarms.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBAutoRemoveAlarms, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBAutoRemoveAlarms.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBAutoRemoveAlarms, ((int)(resources.GetObject("cBAutoRemoveAlarms.IconPadding"))));
            this.cBAutoRemoveAlarms.Name = "cBAutoRemoveAlarms";
            this.cBAutoRemoveAlarms.UseVisualStyleBackColor = true;
            this.panelEx18.AccessibleDescription = null;
            this.panelEx18.AccessibleName = null;
            resources.ApplyResources(this.panelEx18, "panelEx18");
            this.panelEx18.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx18, resources.GetString("panelEx18.Error"));
            this.panelEx18.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx18, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx18.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx18, ((int)(resources.GetObject("panelEx18.IconPadding"))));
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx18.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx18.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx18.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx18.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx18.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx18.Style.GradientAngle = 90;
            this.cBAutoLoad.AccessibleDescription = null;
            this.cBAutoLoad.AccessibleName = null;
            resources.ApplyResources(this.cBAutoLoad, "cBAutoLoad");
            this.cBAutoLoad.BackgroundImage = null;
            this.cBAutoLoad.Checked = true;
            this.cBAutoLoad.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider1.SetError(this.cBAutoLoad, resources.GetString("cBAutoLoad.Error"));
            this.cBAutoLoad.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBAutoLoad, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBAutoLoad.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBAutoLoad, ((int)(resources.GetObject("cBAutoLoad.IconPadding"))));
            this.cBAutoLoad.Name = "cBAutoLoad";
            this.cBAutoLoad.UseVisualStyleBackColor = true;
            this.cBAutoLoad.CheckedChanged += new System.EventHandler(this.cBAutoLoad_CheckedChanged);
            this.panelEx17.AccessibleDescription = null;
            this.panelEx17.AccessibleName = null;
            resources.ApplyResources(this.panelEx17, "panelEx17");
            this.panelEx17.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx17, resources.GetString("panelEx17.Error"));
            this.panelEx17.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx17, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx17.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx17, ((int)(resources.GetObject("panelEx17.IconPadding"))));
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx17.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx17.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx17.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx17.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx17.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx17.Style.GradientAngle = 90;
            this.cBHalfHourHeight.AccessibleDescription = null;
            this.cBHalfHourHeight.AccessibleName = null;
            resources.ApplyResources(this.cBHalfHourHeight, "cBHalfHourHeight");
            this.cBHalfHourHeight.BackgroundImage = null;
            this.cBHalfHourHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cBHalfHourHeight, resources.GetString("cBHalfHourHeight.Error"));
            this.cBHalfHourHeight.Font = null;
            this.cBHalfHourHeight.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cBHalfHourHeight, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBHalfHourHeight.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBHalfHourHeight, ((int)(resources.GetObject("cBHalfHourHeight.IconPadding"))));
            this.cBHalfHourHeight.Items.AddRange(new object[] {
            resources.GetString("cBHalfHourHeight.Items"),
            resources.GetString("cBHalfHourHeight.Items1"),
            resources.GetString("cBHalfHourHeight.Items2"),
            resources.GetString("cBHalfHourHeight.Items3"),
            resources.GetString("cBHalfHourHeight.Items4"),
            resources.GetString("cBHalfHourHeight.Items5"),
            resources.GetString("cBHalfHourHeight.Items6"),
            resources.GetString("cBHalfHourHeight.Items7"),
            resources.GetString("cBHalfHourHeight.Items8"),
            resources.GetString("cBHalfHourHeight.Items9"),
            resources.GetString("cBHalfHourHeight.Items10")});
            this.cBHalfHourHeight.Name = "cBHalfHourHeight";
            this.cBWorkingHourEnd.AccessibleDescription = null;
            this.cBWorkingHourEnd.AccessibleName = null;
            resources.ApplyResources(this.cBWorkingHourEnd, "cBWorkingHourEnd");
            this.cBWorkingHourEnd.BackgroundImage = null;
            this.cBWorkingHourEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cBWorkingHourEnd, resources.GetString("cBWorkingHourEnd.Error"));
            this.cBWorkingHourEnd.Font = null;
            this.cBWorkingHourEnd.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cBWorkingHourEnd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBWorkingHourEnd.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBWorkingHourEnd, ((int)(resources.GetObject("cBWorkingHourEnd.IconPadding"))));
            this.cBWorkingHourEnd.Items.AddRange(new object[] {
            resources.GetString("cBWorkingHourEnd.Items"),
            resources.GetString("cBWorkingHourEnd.Items1"),
            resources.GetString("cBWorkingHourEnd.Items2"),
            resources.GetString("cBWorkingHourEnd.Items3"),
            resources.GetString("cBWorkingHourEnd.Items4"),
            resources.GetString("cBWorkingHourEnd.Items5"),
            resources.GetString("cBWorkingHourEnd.Items6"),
            resources.GetString("cBWorkingHourEnd.Items7"),
            resources.GetString("cBWorkingHourEnd.Items8"),
            resources.GetString("cBWorkingHourEnd.Items9"),
            resources.GetString("cBWorkingHourEnd.Items10"),
            resources.GetString("cBWorkingHourEnd.Items11"),
            resources.GetString("cBWorkingHourEnd.Items12"),
            resources.GetString("cBWorkingHourEnd.Items13"),
            resources.GetString("cBWorkingHourEnd.Items14"),
            resources.GetString("cBWorkingHourEnd.Items15"),
            resources.GetString("cBWorkingHourEnd.Items16"),
            resources.GetString("cBWorkingHourEnd.Items17"),
            resources.GetString("cBWorkingHourEnd.Items18"),
            resources.GetString("cBWorkingHourEnd.Items19"),
            resources.GetString("cBWorkingHourEnd.Items20"),
            resources.GetString("cBWorkingHourEnd.Items21"),
            resources.GetString("cBWorkingHourEnd.Items22"),
            resources.GetString("cBWorkingHourEnd.Items23"),
            resources.GetString("cBWorkingHourEnd.Items24"),
            resources.GetString("cBWorkingHourEnd.Items25"),
            resources.GetString("cBWorkingHourEnd.Items26"),
            resources.GetString("cBWorkingHourEnd.Items27"),
            resources.GetString("cBWorkingHourEnd.Items28"),
            resources.GetString("cBWorkingHourEnd.Items29"),
            resources.GetString("cBWorkingHourEnd.Items30"),
            resources.GetString("cBWorkingHourEnd.Items31"),
            resources.GetString("cBWorkingHourEnd.Items32"),
            resources.GetString("cBWorkingHourEnd.Items33"),
            resources.GetString("cBWorkingHourEnd.Items34"),
            resources.GetString("cBWorkingHourEnd.Items35"),
            resources.GetString("cBWorkingHourEnd.Items36"),
            resources.GetString("cBWorkingHourEnd.Items37"),
            resources.GetString("cBWorkingHourEnd.Items38"),
            resources.GetString("cBWorkingHourEnd.Items39"),
            resources.GetString("cBWorkingHourEnd.Items40"),
            resources.GetString("cBWorkingHourEnd.Items41"),
            resources.GetString("cBWorkingHourEnd.Items42"),
            resources.GetString("cBWorkingHourEnd.Items43"),
            resources.GetString("cBWorkingHourEnd.Items44"),
            resources.GetString("cBWorkingHourEnd.Items45"),
            resources.GetString("cBWorkingHourEnd.Items46"),
            resources.GetString("cBWorkingHourEnd.Items47"),
            resources.GetString("cBWorkingHourEnd.Items48")});
            this.cBWorkingHourEnd.Name = "cBWorkingHourEnd";
            this.cBWorkingHourEnd.SelectedIndexChanged += new System.EventHandler(this.cBWorkingHourEnd_SelectedIndexChanged);
            this.cBWorkingHourStart.AccessibleDescription = null;
            this.cBWorkingHourStart.AccessibleName = null;
            resources.ApplyResources(this.cBWorkingHourStart, "cBWorkingHourStart");
            this.cBWorkingHourStart.BackgroundImage = null;
            this.cBWorkingHourStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cBWorkingHourStart, resources.GetString("cBWorkingHourStart.Error"));
            this.cBWorkingHourStart.Font = null;
            this.cBWorkingHourStart.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cBWorkingHourStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBWorkingHourStart.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBWorkingHourStart, ((int)(resources.GetObject("cBWorkingHourStart.IconPadding"))));
            this.cBWorkingHourStart.Items.AddRange(new object[] {
            resources.GetString("cBWorkingHourStart.Items"),
            resources.GetString("cBWorkingHourStart.Items1"),
            resources.GetString("cBWorkingHourStart.Items2"),
            resources.GetString("cBWorkingHourStart.Items3"),
            resources.GetString("cBWorkingHourStart.Items4"),
            resources.GetString("cBWorkingHourStart.Items5"),
            resources.GetString("cBWorkingHourStart.Items6"),
            resources.GetString("cBWorkingHourStart.Items7"),
            resources.GetString("cBWorkingHourStart.Items8"),
            resources.GetString("cBWorkingHourStart.Items9"),
            resources.GetString("cBWorkingHourStart.Items10"),
            resources.GetString("cBWorkingHourStart.Items11"),
            resources.GetString("cBWorkingHourStart.Items12"),
            resources.GetString("cBWorkingHourStart.Items13"),
            resources.GetString("cBWorkingHourStart.Items14"),
            resources.GetString("cBWorkingHourStart.Items15"),
            resources.GetString("cBWorkingHourStart.Items16"),
            resources.GetString("cBWorkingHourStart.Items17"),
            resources.GetString("cBWorkingHourStart.Items18"),
            resources.GetString("cBWorkingHourStart.Items19"),
            resources.GetString("cBWorkingHourStart.Items20"),
            resources.GetString("cBWorkingHourStart.Items21"),
            resources.GetString("cBWorkingHourStart.Items22"),
            resources.GetString("cBWorkingHourStart.Items23"),
            resources.GetString("cBWorkingHourStart.Items24"),
            resources.GetString("cBWorkingHourStart.Items25"),
            resources.GetString("cBWorkingHourStart.Items26"),
            resources.GetString("cBWorkingHourStart.Items27"),
            resources.GetString("cBWorkingHourStart.Items28"),
            resources.GetString("cBWorkingHourStart.Items29"),
            resources.GetString("cBWorkingHourStart.Items30"),
            resources.GetString("cBWorkingHourStart.Items31"),
            resources.GetString("cBWorkingHourStart.Items32"),
            resources.GetString("cBWorkingHourStart.Items33"),
            resources.GetString("cBWorkingHourStart.Items34"),
            resources.GetString("cBWorkingHourStart.Items35"),
            resources.GetString("cBWorkingHourStart.Items36"),
            resources.GetString("cBWorkingHourStart.Items37"),
            resources.GetString("cBWorkingHourStart.Items38"),
            resources.GetString("cBWorkingHourStart.Items39"),
            resources.GetString("cBWorkingHourStart.Items40"),
            resources.GetString("cBWorkingHourStart.Items41"),
            resources.GetString("cBWorkingHourStart.Items42"),
            resources.GetString("cBWorkingHourStart.Items43"),
            resources.GetString("cBWorkingHourStart.Items44"),
            resources.GetString("cBWorkingHourStart.Items45"),
            resources.GetString("cBWorkingHourStart.Items46"),
            resources.GetString("cBWorkingHourStart.Items47"),
            resources.GetString("cBWorkingHourStart.Items48")});
            this.cBWorkingHourStart.Name = "cBWorkingHourStart";
            this.cBWorkingHourStart.SelectedIndexChanged += new System.EventHandler(this.cBWorkingHourStart_SelectedIndexChanged);
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.errorProvider1.SetError(this.label9, resources.GetString("label9.Error"));
            this.label9.Font = null;
            this.errorProvider1.SetIconAlignment(this.label9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label9, ((int)(resources.GetObject("label9.IconPadding"))));
            this.label9.Name = "label9";
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.errorProvider1.SetError(this.label8, resources.GetString("label8.Error"));
            this.label8.Font = null;
            this.errorProvider1.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
            this.label8.Name = "label8";
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.errorProvider1.SetError(this.label7, resources.GetString("label7.Error"));
            this.label7.Font = null;
            this.errorProvider1.SetIconAlignment(this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label7, ((int)(resources.GetObject("label7.IconPadding"))));
            this.label7.Name = "label7";
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label5, resources.GetString("label5.Error"));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.errorProvider1.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.Name = "label5";
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.vistaUser32;
            this.errorProvider1.SetError(this.panel4, resources.GetString("panel4.Error"));
            this.panel4.Font = null;
            this.errorProvider1.SetIconAlignment(this.panel4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel4, ((int)(resources.GetObject("panel4.IconPadding"))));
            this.panel4.Name = "panel4";
            this.panelEx7.AccessibleDescription = null;
            this.panelEx7.AccessibleName = null;
            resources.ApplyResources(this.panelEx7, "panelEx7");
            this.panelEx7.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx7, resources.GetString("panelEx7.Error"));
            this.panelEx7.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx7.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx7, ((int)(resources.GetObject("panelEx7.IconPadding"))));
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx7.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx7.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx7.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx7.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx7.Style.GradientAngle = 90;
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
            this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.cbColorScheme.AccessibleDescription = null;
            this.cbColorScheme.AccessibleName = null;
            resources.ApplyResources(this.cbColorScheme, "cbColorScheme");
            this.cbColorScheme.BackgroundImage = null;
            this.cbColorScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cbColorScheme, resources.GetString("cbColorScheme.Error"));
            this.cbColorScheme.Font = null;
            this.cbColorScheme.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cbColorScheme, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbColorScheme.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbColorScheme, ((int)(resources.GetObject("cbColorScheme.IconPadding"))));
            this.cbColorScheme.Items.AddRange(new object[] {
            resources.GetString("cbColorScheme.Items"),
            resources.GetString("cbColorScheme.Items1"),
            resources.GetString("cbColorScheme.Items2")});
            this.cbColorScheme.Name = "cbColorScheme";
            this.cbColorScheme.SelectedIndexChanged += new System.EventHandler(this.cbColorScheme_SelectedIndexChanged);
            this.tabControlOptions.AccessibleDescription = null;
            this.tabControlOptions.AccessibleName = null;
            resources.ApplyResources(this.tabControlOptions, "tabControlOptions");
            this.tabControlOptions.BackgroundImage = null;
            this.tabControlOptions.Controls.Add(this.tabPagePersonalize);
            this.tabControlOptions.Controls.Add(this.tabPageAlarm);
            this.tabControlOptions.Controls.Add(this.tabPageSMSAlarms);
            this.tabControlOptions.Controls.Add(this.tabPageSMSRemote);
            this.tabControlOptions.Controls.Add(this.tabPageEventLog);
            this.tabControlOptions.Controls.Add(this.tabPageSMS);
            this.tabControlOptions.Controls.Add(this.tabPageServiceProviders);
            this.tabControlOptions.Controls.Add(this.tabPageExtended);
            this.errorProvider1.SetError(this.tabControlOptions, resources.GetString("tabControlOptions.Error"));
            this.tabControlOptions.Font = null;
            this.errorProvider1.SetIconAlignment(this.tabControlOptions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControlOptions.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tabControlOptions, ((int)(resources.GetObject("tabControlOptions.IconPadding"))));
            this.tabControlOptions.Name = "tabControlOptions";
            this.tabControlOptions.SelectedIndex = 0;
            this.tabControlOptions.SelectedIndexChanged += new System.EventHandler(this.tabControlOptions_SelectedIndexChanged);
            this.tabPageSMSRemote.AccessibleDescription = null;
            this.tabPageSMSRemote.AccessibleName = null;
            resources.ApplyResources(this.tabPageSMSRemote, "tabPageSMSRemote");
            this.tabPageSMSRemote.BackColor = System.Drawing.Color.White;
            this.tabPageSMSRemote.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.optionsOfficeBack;
            this.tabPageSMSRemote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageSMSRemote.Controls.Add(this.groupBoxGetValues);
            this.tabPageSMSRemote.Controls.Add(this.checkEnableGettingValues);
            this.tabPageSMSRemote.Controls.Add(this.groupBoxCommandList);
            this.tabPageSMSRemote.Controls.Add(this.groupBoxCommand);
            this.tabPageSMSRemote.Controls.Add(this.checkEnableRemoteControl);
            this.tabPageSMSRemote.Controls.Add(this.label42);
            this.tabPageSMSRemote.Controls.Add(this.panel11);
            this.errorProvider1.SetError(this.tabPageSMSRemote, resources.GetString("tabPageSMSRemote.Error"));
            this.tabPageSMSRemote.Font = null;
            this.errorProvider1.SetIconAlignment(this.tabPageSMSRemote, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageSMSRemote.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tabPageSMSRemote, ((int)(resources.GetObject("tabPageSMSRemote.IconPadding"))));
            this.tabPageSMSRemote.Name = "tabPageSMSRemote";
            this.groupBoxGetValues.AccessibleDescription = null;
            this.groupBoxGetValues.AccessibleName = null;
            resources.ApplyResources(this.groupBoxGetValues, "groupBoxGetValues");
            this.groupBoxGetValues.BackgroundImage = null;
            this.groupBoxGetValues.Controls.Add(this.label48);
            this.groupBoxGetValues.Controls.Add(this.cbServerSource);
            this.groupBoxGetValues.Controls.Add(this.label47);
            this.errorProvider1.SetError(this.groupBoxGetValues, resources.GetString("groupBoxGetValues.Error"));
            this.groupBoxGetValues.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBoxGetValues, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxGetValues.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBoxGetValues, ((int)(resources.GetObject("groupBoxGetValues.IconPadding"))));
            this.groupBoxGetValues.Name = "groupBoxGetValues";
            this.groupBoxGetValues.TabStop = false;
            this.label48.AccessibleDescription = null;
            this.label48.AccessibleName = null;
            resources.ApplyResources(this.label48, "label48");
            this.errorProvider1.SetError(this.label48, resources.GetString("label48.Error"));
            this.label48.Font = null;
            this.errorProvider1.SetIconAlignment(this.label48, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label48.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label48, ((int)(resources.GetObject("label48.IconPadding"))));
            this.label48.Name = "label48";
            this.cbServerSource.AccessibleDescription = null;
            this.cbServerSource.AccessibleName = null;
            resources.ApplyResources(this.cbServerSource, "cbServerSource");
            this.cbServerSource.BackgroundImage = null;
            this.cbServerSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cbServerSource, resources.GetString("cbServerSource.Error"));
            this.cbServerSource.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbServerSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbServerSource.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbServerSource, ((int)(resources.GetObject("cbServerSource.IconPadding"))));
            this.cbServerSource.Name = "cbServerSource";
            this.label47.AccessibleDescription = null;
            this.label47.AccessibleName = null;
            resources.ApplyResources(this.label47, "label47");
            this.errorProvider1.SetError(this.label47, resources.GetString("label47.Error"));
            this.label47.Font = null;
            this.errorProvider1.SetIconAlignment(this.label47, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label47.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label47, ((int)(resources.GetObject("label47.IconPadding"))));
            this.label47.Name = "label47";
            this.checkEnableGettingValues.AccessibleDescription = null;
            this.checkEnableGettingValues.AccessibleName = null;
            resources.ApplyResources(this.checkEnableGettingValues, "checkEnableGettingValues");
            this.checkEnableGettingValues.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkEnableGettingValues, resources.GetString("checkEnableGettingValues.Error"));
            this.checkEnableGettingValues.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkEnableGettingValues, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkEnableGettingValues.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkEnableGettingValues, ((int)(resources.GetObject("checkEnableGettingValues.IconPadding"))));
            this.checkEnableGettingValues.Name = "checkEnableGettingValues";
            this.checkEnableGettingValues.UseVisualStyleBackColor = true;
            this.checkEnableGettingValues.CheckedChanged += new System.EventHandler(this.checkEnableGettingValues_CheckedChanged);
            this.groupBoxCommandList.AccessibleDescription = null;
            this.groupBoxCommandList.AccessibleName = null;
            resources.ApplyResources(this.groupBoxCommandList, "groupBoxCommandList");
            this.groupBoxCommandList.BackgroundImage = null;
            this.groupBoxCommandList.Controls.Add(this.gridSmsCommands);
            this.groupBoxCommandList.Controls.Add(this.buttonRemoveCommand);
            this.errorProvider1.SetError(this.groupBoxCommandList, resources.GetString("groupBoxCommandList.Error"));
            this.groupBoxCommandList.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBoxCommandList, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxCommandList.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBoxCommandList, ((int)(resources.GetObject("groupBoxCommandList.IconPadding"))));
            this.groupBoxCommandList.Name = "groupBoxCommandList";
            this.groupBoxCommandList.TabStop = false;
            this.gridSmsCommands.AccessibleDescription = null;
            this.gridSmsCommands.AccessibleName = null;
            this.gridSmsCommands.AllowUserToAddRows = false;
            this.gridSmsCommands.AllowUserToDeleteRows = false;
            this.gridSmsCommands.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridSmsCommands, "gridSmsCommands");
            this.gridSmsCommands.BackgroundColor = System.Drawing.Color.White;
            this.gridSmsCommands.BackgroundImage = null;
            this.gridSmsCommands.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridSmsCommands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSmsCommands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSMS,
            this.ColumnObjectname,
            this.ColumnAtom,
            this.ColumnServer,
            this.ColumnSetValue,
            this.ColumnValue});
            this.errorProvider1.SetError(this.gridSmsCommands, resources.GetString("gridSmsCommands.Error"));
            this.gridSmsCommands.Font = null;
            this.errorProvider1.SetIconAlignment(this.gridSmsCommands, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("gridSmsCommands.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.gridSmsCommands, ((int)(resources.GetObject("gridSmsCommands.IconPadding"))));
            this.gridSmsCommands.MultiSelect = false;
            this.gridSmsCommands.Name = "gridSmsCommands";
            this.gridSmsCommands.ReadOnly = true;
            this.gridSmsCommands.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSmsCommands.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSmsCommands_CellContentClick);
            this.ColumnSMS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.ColumnSMS, "ColumnSMS");
            this.ColumnSMS.Name = "ColumnSMS";
            this.ColumnSMS.ReadOnly = true;
            this.ColumnObjectname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnObjectname, "ColumnObjectname");
            this.ColumnObjectname.Name = "ColumnObjectname";
            this.ColumnObjectname.ReadOnly = true;
            this.ColumnAtom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnAtom, "ColumnAtom");
            this.ColumnAtom.Name = "ColumnAtom";
            this.ColumnAtom.ReadOnly = true;
            this.ColumnServer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnServer, "ColumnServer");
            this.ColumnServer.Name = "ColumnServer";
            this.ColumnServer.ReadOnly = true;
            this.ColumnSetValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.ColumnSetValue, "ColumnSetValue");
            this.ColumnSetValue.Name = "ColumnSetValue";
            this.ColumnSetValue.ReadOnly = true;
            this.ColumnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.ColumnValue, "ColumnValue");
            this.ColumnValue.Name = "ColumnValue";
            this.ColumnValue.ReadOnly = true;
            this.buttonRemoveCommand.AccessibleDescription = null;
            this.buttonRemoveCommand.AccessibleName = null;
            resources.ApplyResources(this.buttonRemoveCommand, "buttonRemoveCommand");
            this.buttonRemoveCommand.BackgroundImage = null;
            this.errorProvider1.SetError(this.buttonRemoveCommand, resources.GetString("buttonRemoveCommand.Error"));
            this.buttonRemoveCommand.Font = null;
            this.errorProvider1.SetIconAlignment(this.buttonRemoveCommand, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonRemoveCommand.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonRemoveCommand, ((int)(resources.GetObject("buttonRemoveCommand.IconPadding"))));
            this.buttonRemoveCommand.Name = "buttonRemoveCommand";
            this.buttonRemoveCommand.UseVisualStyleBackColor = true;
            this.buttonRemoveCommand.Click += new System.EventHandler(this.buttonRemoveCommand_Click);
            this.groupBoxCommand.AccessibleDescription = null;
            this.groupBoxCommand.AccessibleName = null;
            resources.ApplyResources(this.groupBoxCommand, "groupBoxCommand");
            this.groupBoxCommand.BackgroundImage = null;
            this.groupBoxCommand.Controls.Add(this.cbServers);
            this.groupBoxCommand.Controls.Add(this.label46);
            this.groupBoxCommand.Controls.Add(this.tbSetValue);
            this.groupBoxCommand.Controls.Add(this.tbObjectArea);
            this.groupBoxCommand.Controls.Add(this.label45);
            this.groupBoxCommand.Controls.Add(this.buttonAddCommand);
            this.groupBoxCommand.Controls.Add(this.tbSmsMessage);
            this.groupBoxCommand.Controls.Add(this.cbAtom);
            this.groupBoxCommand.Controls.Add(this.radioSmsValue);
            this.groupBoxCommand.Controls.Add(this.radioSetValue);
            this.groupBoxCommand.Controls.Add(this.label44);
            this.groupBoxCommand.Controls.Add(this.label43);
            this.errorProvider1.SetError(this.groupBoxCommand, resources.GetString("groupBoxCommand.Error"));
            this.groupBoxCommand.Font = null;
            this.errorProvider1.SetIconAlignment(this.groupBoxCommand, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBoxCommand.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBoxCommand, ((int)(resources.GetObject("groupBoxCommand.IconPadding"))));
            this.groupBoxCommand.Name = "groupBoxCommand";
            this.groupBoxCommand.TabStop = false;
            this.cbServers.AccessibleDescription = null;
            this.cbServers.AccessibleName = null;
            resources.ApplyResources(this.cbServers, "cbServers");
            this.cbServers.BackgroundImage = null;
            this.cbServers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cbServers, resources.GetString("cbServers.Error"));
            this.cbServers.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbServers, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbServers.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbServers, ((int)(resources.GetObject("cbServers.IconPadding"))));
            this.cbServers.Name = "cbServers";
            this.label46.AccessibleDescription = null;
            this.label46.AccessibleName = null;
            resources.ApplyResources(this.label46, "label46");
            this.errorProvider1.SetError(this.label46, resources.GetString("label46.Error"));
            this.label46.Font = null;
            this.errorProvider1.SetIconAlignment(this.label46, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label46.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label46, ((int)(resources.GetObject("label46.IconPadding"))));
            this.label46.Name = "label46";
            this.tbSetValue.AccessibleDescription = null;
            this.tbSetValue.AccessibleName = null;
            resources.ApplyResources(this.tbSetValue, "tbSetValue");
            this.tbSetValue.BackgroundImage = null;
            this.errorProvider1.SetError(this.tbSetValue, resources.GetString("tbSetValue.Error"));
            this.tbSetValue.Font = null;
            this.errorProvider1.SetIconAlignment(this.tbSetValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbSetValue.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tbSetValue, ((int)(resources.GetObject("tbSetValue.IconPadding"))));
            this.tbSetValue.Name = "tbSetValue";
            this.tbObjectArea.AccessibleDescription = null;
            this.tbObjectArea.AccessibleName = null;
            resources.ApplyResources(this.tbObjectArea, "tbObjectArea");
            this.tbObjectArea.BackgroundImage = null;
            this.errorProvider1.SetError(this.tbObjectArea, resources.GetString("tbObjectArea.Error"));
            this.tbObjectArea.Font = null;
            this.errorProvider1.SetIconAlignment(this.tbObjectArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbObjectArea.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tbObjectArea, ((int)(resources.GetObject("tbObjectArea.IconPadding"))));
            this.tbObjectArea.Name = "tbObjectArea";
            this.tbObjectArea.TextChanged += new System.EventHandler(this.tbObjectArea_TextChanged);
            this.label45.AccessibleDescription = null;
            this.label45.AccessibleName = null;
            resources.ApplyResources(this.label45, "label45");
            this.errorProvider1.SetError(this.label45, resources.GetString("label45.Error"));
            this.label45.Font = null;
            this.errorProvider1.SetIconAlignment(this.label45, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label45.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label45, ((int)(resources.GetObject("label45.IconPadding"))));
            this.label45.Name = "label45";
            this.buttonAddCommand.AccessibleDescription = null;
            this.buttonAddCommand.AccessibleName = null;
            resources.ApplyResources(this.buttonAddCommand, "buttonAddCommand");
            this.buttonAddCommand.BackgroundImage = null;
            this.errorProvider1.SetError(this.buttonAddCommand, resources.GetString("buttonAddCommand.Error"));
            this.buttonAddCommand.Font = null;
            this.errorProvider1.SetIconAlignment(this.buttonAddCommand, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonAddCommand.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonAddCommand, ((int)(resources.GetObject("buttonAddCommand.IconPadding"))));
            this.buttonAddCommand.Name = "buttonAddCommand";
            this.buttonAddCommand.UseVisualStyleBackColor = true;
            this.buttonAddCommand.Click += new System.EventHandler(this.buttonAddCommand_Click);
            this.tbSmsMessage.AccessibleDescription = null;
            this.tbSmsMessage.AccessibleName = null;
            resources.ApplyResources(this.tbSmsMessage, "tbSmsMessage");
            this.tbSmsMessage.BackgroundImage = null;
            this.errorProvider1.SetError(this.tbSmsMessage, resources.GetString("tbSmsMessage.Error"));
            this.tbSmsMessage.Font = null;
            this.errorProvider1.SetIconAlignment(this.tbSmsMessage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbSmsMessage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tbSmsMessage, ((int)(resources.GetObject("tbSmsMessage.IconPadding"))));
            this.tbSmsMessage.Name = "tbSmsMessage";
            this.tbSmsMessage.TextChanged += new System.EventHandler(this.tbSmsMessage_TextChanged);
            this.cbAtom.AccessibleDescription = null;
            this.cbAtom.AccessibleName = null;
        }
    }
}
#pragma warning restore 1591
