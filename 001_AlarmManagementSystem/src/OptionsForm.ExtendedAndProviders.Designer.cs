using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using DevComponents.DotNetBar;
using System.Net.Mail;
namespace AlarmManagementSystem
{
    /// <summary>
    /// Formulari d'opcions de configuracio
    /// </summary>
    public partial class OptionsForm : Office2007Form
    {
        #region Form methods
        /// <summary>
        /// Each control takes its resource properties from keys prefixed with its own name, so
        /// renaming one needs matching keys. The SMTP server box reuses the sender e-mail
        /// TextChanged handler.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.buttonRemoveVerified.Click += new System.EventHandler(this.buttonRemoveVerified_Click);
            // 
            // buttonAddVerified
            // 
            this.buttonAddVerified.AccessibleDescription = null;
            this.buttonAddVerified.AccessibleName = null;
            resources.ApplyResources(this.buttonAddVerified, "buttonAddVerified");
            this.buttonAddVerified.BackgroundImage = null;
            this.errorProvider1.SetError(this.buttonAddVerified, resources.GetString("buttonAddVerified.Error"));
            this.buttonAddVerified.Font = null;
            this.errorProvider1.SetIconAlignment(this.buttonAddVerified, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonAddVerified.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonAddVerified, ((int)(resources.GetObject("buttonAddVerified.IconPadding"))));
            this.buttonAddVerified.Name = "buttonAddVerified";
            this.buttonAddVerified.UseVisualStyleBackColor = true;
            this.buttonAddVerified.Click += new System.EventHandler(this.buttonAddVerified_Click);
            //
            // lBVerifiedPhoneNumbers
            //
            this.lBVerifiedPhoneNumbers.AccessibleDescription = null;
            this.lBVerifiedPhoneNumbers.AccessibleName = null;
            resources.ApplyResources(this.lBVerifiedPhoneNumbers, "lBVerifiedPhoneNumbers");
            this.lBVerifiedPhoneNumbers.BackgroundImage = null;
            this.errorProvider1.SetError(this.lBVerifiedPhoneNumbers, resources.GetString("lBVerifiedPhoneNumbers.Error"));
            this.lBVerifiedPhoneNumbers.Font = null;
            this.lBVerifiedPhoneNumbers.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.lBVerifiedPhoneNumbers, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lBVerifiedPhoneNumbers.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lBVerifiedPhoneNumbers, ((int)(resources.GetObject("lBVerifiedPhoneNumbers.IconPadding"))));
            this.lBVerifiedPhoneNumbers.Name = "lBVerifiedPhoneNumbers";
            this.lBVerifiedPhoneNumbers.SelectedIndexChanged += new System.EventHandler(this.lBVerifiedPhoneNumbers_SelectedIndexChanged);
            //
            // cBVerifiedPhoneNumbersActive
            //
            this.cBVerifiedPhoneNumbersActive.AccessibleDescription = null;
            this.cBVerifiedPhoneNumbersActive.AccessibleName = null;
            resources.ApplyResources(this.cBVerifiedPhoneNumbersActive, "cBVerifiedPhoneNumbersActive");
            this.cBVerifiedPhoneNumbersActive.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBVerifiedPhoneNumbersActive, resources.GetString("cBVerifiedPhoneNumbersActive.Error"));
            this.cBVerifiedPhoneNumbersActive.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBVerifiedPhoneNumbersActive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBVerifiedPhoneNumbersActive.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBVerifiedPhoneNumbersActive, ((int)(resources.GetObject("cBVerifiedPhoneNumbersActive.IconPadding"))));
            this.cBVerifiedPhoneNumbersActive.Name = "cBVerifiedPhoneNumbersActive";
            this.cBVerifiedPhoneNumbersActive.UseVisualStyleBackColor = true;
            this.cBVerifiedPhoneNumbersActive.CheckedChanged += new System.EventHandler(this.cBVerifiedPhoneNumbersActive_CheckedChanged);
            //
            // cBDeliverSmsAlarmAcknowledge
            //
            this.cBDeliverSmsAlarmAcknowledge.AccessibleDescription = null;
            this.cBDeliverSmsAlarmAcknowledge.AccessibleName = null;
            resources.ApplyResources(this.cBDeliverSmsAlarmAcknowledge, "cBDeliverSmsAlarmAcknowledge");
            this.cBDeliverSmsAlarmAcknowledge.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBDeliverSmsAlarmAcknowledge, resources.GetString("cBDeliverSmsAlarmAcknowledge.Error"));
            this.cBDeliverSmsAlarmAcknowledge.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBDeliverSmsAlarmAcknowledge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBDeliverSmsAlarmAcknowledge.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBDeliverSmsAlarmAcknowledge, ((int)(resources.GetObject("cBDeliverSmsAlarmAcknowledge.IconPadding"))));
            this.cBDeliverSmsAlarmAcknowledge.Name = "cBDeliverSmsAlarmAcknowledge";
            this.cBDeliverSmsAlarmAcknowledge.UseVisualStyleBackColor = true;
            //
            // cBSmsAlarmsActive
            //
            this.cBSmsAlarmsActive.AccessibleDescription = null;
            this.cBSmsAlarmsActive.AccessibleName = null;
            resources.ApplyResources(this.cBSmsAlarmsActive, "cBSmsAlarmsActive");
            this.cBSmsAlarmsActive.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBSmsAlarmsActive, resources.GetString("cBSmsAlarmsActive.Error"));
            this.cBSmsAlarmsActive.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBSmsAlarmsActive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBSmsAlarmsActive.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBSmsAlarmsActive, ((int)(resources.GetObject("cBSmsAlarmsActive.IconPadding"))));
            this.cBSmsAlarmsActive.Name = "cBSmsAlarmsActive";
            this.cBSmsAlarmsActive.UseVisualStyleBackColor = true;
            this.cBSmsAlarmsActive.CheckedChanged += new System.EventHandler(this.cBSmsAlarmsActive_CheckedChanged);
            //
            // label37
            //
            this.label37.AccessibleDescription = null;
            this.label37.AccessibleName = null;
            resources.ApplyResources(this.label37, "label37");
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label37, resources.GetString("label37.Error"));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.errorProvider1.SetIconAlignment(this.label37, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label37.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label37, ((int)(resources.GetObject("label37.IconPadding"))));
            this.label37.Name = "label37";
            //
            // panelEx19
            //
            this.panelEx19.AccessibleDescription = null;
            this.panelEx19.AccessibleName = null;
            resources.ApplyResources(this.panelEx19, "panelEx19");
            this.panelEx19.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx19, resources.GetString("panelEx19.Error"));
            this.panelEx19.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx19, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx19.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx19, ((int)(resources.GetObject("panelEx19.IconPadding"))));
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx19.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx19.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx19.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx19.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx19.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx19.Style.GradientAngle = 90;
            //
            // panel9
            //
            this.panel9.AccessibleDescription = null;
            this.panel9.AccessibleName = null;
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.BackColor = System.Drawing.Color.Transparent;
            this.panel9.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.alarmviasta32;
            this.errorProvider1.SetError(this.panel9, resources.GetString("panel9.Error"));
            this.panel9.Font = null;
            this.errorProvider1.SetIconAlignment(this.panel9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel9.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel9, ((int)(resources.GetObject("panel9.IconPadding"))));
            this.panel9.Name = "panel9";
            //
            // tabPageExtended
            //
            this.tabPageExtended.AccessibleDescription = null;
            this.tabPageExtended.AccessibleName = null;
            resources.ApplyResources(this.tabPageExtended, "tabPageExtended");
            this.tabPageExtended.BackColor = System.Drawing.Color.White;
            this.tabPageExtended.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.optionsOfficeBack;
            this.tabPageExtended.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageExtended.Controls.Add(this.dateTimeDailyMessageOp);
            this.tabPageExtended.Controls.Add(this.checkDailyMessageOp);
            this.tabPageExtended.Controls.Add(this.dateTimeDailyMessage);
            this.tabPageExtended.Controls.Add(this.checkDailyMessage);
            this.tabPageExtended.Controls.Add(this.checkSendOperatorTypeChange);
            this.tabPageExtended.Controls.Add(this.checkSendForDutyChange);
            this.tabPageExtended.Controls.Add(this.checkSendOnDutySms);
            this.tabPageExtended.Controls.Add(this.panelEx6);
            this.tabPageExtended.Controls.Add(this.cBSupervisorWeekdaysEndTime);
            this.tabPageExtended.Controls.Add(this.cBSupervisorWeekdaysStartTime);
            this.tabPageExtended.Controls.Add(this.cBWeekdays);
            this.tabPageExtended.Controls.Add(this.cBWeekends);
            this.tabPageExtended.Controls.Add(this.cBSupervisorWeekendEndTime);
            this.tabPageExtended.Controls.Add(this.cBSupervisorWeekendStartTime);
            this.tabPageExtended.Controls.Add(this.tBFilterString);
            this.tabPageExtended.Controls.Add(this.buttonOpenFilterDialog);
            this.tabPageExtended.Controls.Add(this.cBFilters);
            this.tabPageExtended.Controls.Add(this.buttonOpenOperatorDialog);
            this.tabPageExtended.Controls.Add(this.cBOperators);
            this.tabPageExtended.Controls.Add(this.checkUseGlobalOperator);
            this.tabPageExtended.Controls.Add(this.checkUseGlobalFilter);
            this.tabPageExtended.Controls.Add(this.panelEx11);
            this.tabPageExtended.Controls.Add(this.label15);
            this.tabPageExtended.Controls.Add(this.panel6);
            this.tabPageExtended.Controls.Add(this.panelEx10);
            this.errorProvider1.SetError(this.tabPageExtended, resources.GetString("tabPageExtended.Error"));
            this.tabPageExtended.Font = null;
            this.errorProvider1.SetIconAlignment(this.tabPageExtended, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageExtended.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tabPageExtended, ((int)(resources.GetObject("tabPageExtended.IconPadding"))));
            this.tabPageExtended.Name = "tabPageExtended";
            this.tabPageExtended.UseVisualStyleBackColor = true;
            //
            // dateTimeDailyMessageOp
            //
            this.dateTimeDailyMessageOp.AccessibleDescription = null;
            this.dateTimeDailyMessageOp.AccessibleName = null;
            this.dateTimeDailyMessageOp.AllowEmptyState = false;
            resources.ApplyResources(this.dateTimeDailyMessageOp, "dateTimeDailyMessageOp");
            this.dateTimeDailyMessageOp.BackgroundImage = null;
            this.dateTimeDailyMessageOp.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeDailyMessageOp.ButtonClear.DisplayPosition = ((int)(resources.GetObject("dateTimeDailyMessageOp.ButtonClear.DisplayPosition")));
            this.dateTimeDailyMessageOp.ButtonClear.Image = null;
            this.dateTimeDailyMessageOp.ButtonClear.Text = resources.GetString("dateTimeDailyMessageOp.ButtonClear.Text");
            this.dateTimeDailyMessageOp.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("dateTimeDailyMessageOp.ButtonCustom.DisplayPosition")));
            this.dateTimeDailyMessageOp.ButtonCustom.Image = null;
            this.dateTimeDailyMessageOp.ButtonCustom.Text = resources.GetString("dateTimeDailyMessageOp.ButtonCustom.Text");
            this.dateTimeDailyMessageOp.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("dateTimeDailyMessageOp.ButtonCustom2.DisplayPosition")));
            this.dateTimeDailyMessageOp.ButtonCustom2.Image = null;
            this.dateTimeDailyMessageOp.ButtonCustom2.Text = resources.GetString("dateTimeDailyMessageOp.ButtonCustom2.Text");
            this.dateTimeDailyMessageOp.ButtonDropDown.DisplayPosition = ((int)(resources.GetObject("dateTimeDailyMessageOp.ButtonDropDown.DisplayPosition")));
            this.dateTimeDailyMessageOp.ButtonDropDown.Image = null;
            this.dateTimeDailyMessageOp.ButtonDropDown.Text = resources.GetString("dateTimeDailyMessageOp.ButtonDropDown.Text");
            this.errorProvider1.SetError(this.dateTimeDailyMessageOp, resources.GetString("dateTimeDailyMessageOp.Error"));
            this.dateTimeDailyMessageOp.Font = null;
            this.dateTimeDailyMessageOp.Format = DevComponents.Editors.eDateTimePickerFormat.Time;
            this.errorProvider1.SetIconAlignment(this.dateTimeDailyMessageOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dateTimeDailyMessageOp.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.dateTimeDailyMessageOp, ((int)(resources.GetObject("dateTimeDailyMessageOp.IconPadding"))));
            this.dateTimeDailyMessageOp.MonthCalendar.AnnuallyMarkedDates = ((DateTime[])(resources.GetObject("dateTimeDailyMessageOp.MonthCalendar.AnnuallyMarkedDates")));
            this.dateTimeDailyMessageOp.MonthCalendar.Category = resources.GetString("dateTimeDailyMessageOp.MonthCalendar.Category");
            this.dateTimeDailyMessageOp.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeDailyMessageOp.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeDailyMessageOp.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeDailyMessageOp.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeDailyMessageOp.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeDailyMessageOp.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeDailyMessageOp.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeDailyMessageOp.MonthCalendar.DayNames = null;
            this.dateTimeDailyMessageOp.MonthCalendar.Description = resources.GetString("dateTimeDailyMessageOp.MonthCalendar.Description");
            this.dateTimeDailyMessageOp.MonthCalendar.DisplayMonth = new System.DateTime(2011, 3, 1, 0, 0, 0, 0);
            this.dateTimeDailyMessageOp.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.dateTimeDailyMessageOp.MonthCalendar.MarkedDates = ((DateTime[])(resources.GetObject("dateTimeDailyMessageOp.MonthCalendar.MarkedDates")));
            this.dateTimeDailyMessageOp.MonthCalendar.MonthlyMarkedDates = ((DateTime[])(resources.GetObject("dateTimeDailyMessageOp.MonthCalendar.MonthlyMarkedDates")));
            this.dateTimeDailyMessageOp.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeDailyMessageOp.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeDailyMessageOp.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeDailyMessageOp.MonthCalendar.Tag = resources.GetString("dateTimeDailyMessageOp.MonthCalendar.Tag");
            this.dateTimeDailyMessageOp.MonthCalendar.Text = resources.GetString("dateTimeDailyMessageOp.MonthCalendar.Text");
            this.dateTimeDailyMessageOp.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeDailyMessageOp.MonthCalendar.Tooltip = resources.GetString("dateTimeDailyMessageOp.MonthCalendar.Tooltip");
            this.dateTimeDailyMessageOp.Name = "dateTimeDailyMessageOp";
            this.dateTimeDailyMessageOp.ShowUpDown = true;
            this.dateTimeDailyMessageOp.Value = new System.DateTime(2011, 3, 4, 11, 50, 41, 683);
            //
            // checkDailyMessageOp
            //
            this.checkDailyMessageOp.AccessibleDescription = null;
            this.checkDailyMessageOp.AccessibleName = null;
            resources.ApplyResources(this.checkDailyMessageOp, "checkDailyMessageOp");
            this.checkDailyMessageOp.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkDailyMessageOp, resources.GetString("checkDailyMessageOp.Error"));
            this.checkDailyMessageOp.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkDailyMessageOp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkDailyMessageOp.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkDailyMessageOp, ((int)(resources.GetObject("checkDailyMessageOp.IconPadding"))));
            this.checkDailyMessageOp.Name = "checkDailyMessageOp";
            this.checkDailyMessageOp.UseVisualStyleBackColor = true;
            this.checkDailyMessageOp.CheckedChanged += new System.EventHandler(this.checkDailyMessageOp_CheckedChanged);
            //
            // dateTimeDailyMessage
            //
            this.dateTimeDailyMessage.AccessibleDescription = null;
            this.dateTimeDailyMessage.AccessibleName = null;
            this.dateTimeDailyMessage.AllowEmptyState = false;
            resources.ApplyResources(this.dateTimeDailyMessage, "dateTimeDailyMessage");
            this.dateTimeDailyMessage.BackgroundImage = null;
            this.dateTimeDailyMessage.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeDailyMessage.ButtonClear.DisplayPosition = ((int)(resources.GetObject("dateTimeDailyMessage.ButtonClear.DisplayPosition")));
            this.dateTimeDailyMessage.ButtonClear.Image = null;
            this.dateTimeDailyMessage.ButtonClear.Text = resources.GetString("dateTimeDailyMessage.ButtonClear.Text");
            this.dateTimeDailyMessage.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("dateTimeDailyMessage.ButtonCustom.DisplayPosition")));
            this.dateTimeDailyMessage.ButtonCustom.Image = null;
            this.dateTimeDailyMessage.ButtonCustom.Text = resources.GetString("dateTimeDailyMessage.ButtonCustom.Text");
            this.dateTimeDailyMessage.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("dateTimeDailyMessage.ButtonCustom2.DisplayPosition")));
            this.dateTimeDailyMessage.ButtonCustom2.Image = null;
            this.dateTimeDailyMessage.ButtonCustom2.Text = resources.GetString("dateTimeDailyMessage.ButtonCustom2.Text");
            this.dateTimeDailyMessage.ButtonDropDown.DisplayPosition = ((int)(resources.GetObject("dateTimeDailyMessage.ButtonDropDown.DisplayPosition")));
            this.dateTimeDailyMessage.ButtonDropDown.Image = null;
            this.dateTimeDailyMessage.ButtonDropDown.Text = resources.GetString("dateTimeDailyMessage.ButtonDropDown.Text");
            this.errorProvider1.SetError(this.dateTimeDailyMessage, resources.GetString("dateTimeDailyMessage.Error"));
            this.dateTimeDailyMessage.Font = null;
            this.dateTimeDailyMessage.Format = DevComponents.Editors.eDateTimePickerFormat.Time;
            this.errorProvider1.SetIconAlignment(this.dateTimeDailyMessage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("dateTimeDailyMessage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.dateTimeDailyMessage, ((int)(resources.GetObject("dateTimeDailyMessage.IconPadding"))));
            this.dateTimeDailyMessage.MonthCalendar.AnnuallyMarkedDates = ((DateTime[])(resources.GetObject("dateTimeDailyMessage.MonthCalendar.AnnuallyMarkedDates")));
            this.dateTimeDailyMessage.MonthCalendar.Category = resources.GetString("dateTimeDailyMessage.MonthCalendar.Category");
            this.dateTimeDailyMessage.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeDailyMessage.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeDailyMessage.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeDailyMessage.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeDailyMessage.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeDailyMessage.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeDailyMessage.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeDailyMessage.MonthCalendar.DayNames = null;
            this.dateTimeDailyMessage.MonthCalendar.Description = resources.GetString("dateTimeDailyMessage.MonthCalendar.Description");
            this.dateTimeDailyMessage.MonthCalendar.DisplayMonth = new System.DateTime(2011, 3, 1, 0, 0, 0, 0);
            this.dateTimeDailyMessage.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.dateTimeDailyMessage.MonthCalendar.MarkedDates = ((DateTime[])(resources.GetObject("dateTimeDailyMessage.MonthCalendar.MarkedDates")));
            this.dateTimeDailyMessage.MonthCalendar.MonthlyMarkedDates = ((DateTime[])(resources.GetObject("dateTimeDailyMessage.MonthCalendar.MonthlyMarkedDates")));
            this.dateTimeDailyMessage.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeDailyMessage.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeDailyMessage.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeDailyMessage.MonthCalendar.Tag = resources.GetString("dateTimeDailyMessage.MonthCalendar.Tag");
            this.dateTimeDailyMessage.MonthCalendar.Text = resources.GetString("dateTimeDailyMessage.MonthCalendar.Text");
            this.dateTimeDailyMessage.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeDailyMessage.MonthCalendar.Tooltip = resources.GetString("dateTimeDailyMessage.MonthCalendar.Tooltip");
            this.dateTimeDailyMessage.Name = "dateTimeDailyMessage";
            this.dateTimeDailyMessage.ShowUpDown = true;
            this.dateTimeDailyMessage.Value = new System.DateTime(2011, 3, 4, 11, 50, 41, 683);
            //
            // checkDailyMessage
            //
            this.checkDailyMessage.AccessibleDescription = null;
            this.checkDailyMessage.AccessibleName = null;
            resources.ApplyResources(this.checkDailyMessage, "checkDailyMessage");
            this.checkDailyMessage.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkDailyMessage, resources.GetString("checkDailyMessage.Error"));
            this.checkDailyMessage.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkDailyMessage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkDailyMessage.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkDailyMessage, ((int)(resources.GetObject("checkDailyMessage.IconPadding"))));
            this.checkDailyMessage.Name = "checkDailyMessage";
            this.checkDailyMessage.UseVisualStyleBackColor = true;
            this.checkDailyMessage.CheckedChanged += new System.EventHandler(this.checkDailyMessage_CheckedChanged);
            //
            // checkSendOperatorTypeChange
            //
            this.checkSendOperatorTypeChange.AccessibleDescription = null;
            this.checkSendOperatorTypeChange.AccessibleName = null;
            resources.ApplyResources(this.checkSendOperatorTypeChange, "checkSendOperatorTypeChange");
            this.checkSendOperatorTypeChange.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkSendOperatorTypeChange, resources.GetString("checkSendOperatorTypeChange.Error"));
            this.checkSendOperatorTypeChange.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkSendOperatorTypeChange, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkSendOperatorTypeChange.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkSendOperatorTypeChange, ((int)(resources.GetObject("checkSendOperatorTypeChange.IconPadding"))));
            this.checkSendOperatorTypeChange.Name = "checkSendOperatorTypeChange";
            this.checkSendOperatorTypeChange.UseVisualStyleBackColor = true;
            this.checkSendOperatorTypeChange.CheckedChanged += new System.EventHandler(this.checkSendOperatorTypeChange_CheckedChanged);
            //
            // checkSendForDutyChange
            //
            this.checkSendForDutyChange.AccessibleDescription = null;
            this.checkSendForDutyChange.AccessibleName = null;
            resources.ApplyResources(this.checkSendForDutyChange, "checkSendForDutyChange");
            this.checkSendForDutyChange.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkSendForDutyChange, resources.GetString("checkSendForDutyChange.Error"));
            this.checkSendForDutyChange.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkSendForDutyChange, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkSendForDutyChange.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkSendForDutyChange, ((int)(resources.GetObject("checkSendForDutyChange.IconPadding"))));
            this.checkSendForDutyChange.Name = "checkSendForDutyChange";
            this.checkSendForDutyChange.UseVisualStyleBackColor = true;
            this.checkSendForDutyChange.CheckedChanged += new System.EventHandler(this.checkSendForDutyChange_CheckedChanged);
            //
            // checkSendOnDutySms
            //
            this.checkSendOnDutySms.AccessibleDescription = null;
            this.checkSendOnDutySms.AccessibleName = null;
            resources.ApplyResources(this.checkSendOnDutySms, "checkSendOnDutySms");
            this.checkSendOnDutySms.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkSendOnDutySms, resources.GetString("checkSendOnDutySms.Error"));
            this.checkSendOnDutySms.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkSendOnDutySms, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkSendOnDutySms.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkSendOnDutySms, ((int)(resources.GetObject("checkSendOnDutySms.IconPadding"))));
            this.checkSendOnDutySms.Name = "checkSendOnDutySms";
            this.checkSendOnDutySms.UseVisualStyleBackColor = true;
            this.checkSendOnDutySms.CheckedChanged += new System.EventHandler(this.checkSendOnDutySms_CheckedChanged);
            //
            // panelEx6
            //
            this.panelEx6.AccessibleDescription = null;
            this.panelEx6.AccessibleName = null;
            resources.ApplyResources(this.panelEx6, "panelEx6");
            this.panelEx6.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx6, resources.GetString("panelEx6.Error"));
            this.panelEx6.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx6.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx6, ((int)(resources.GetObject("panelEx6.IconPadding"))));
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx6.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx6.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx6.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx6.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx6.Style.GradientAngle = 90;
            //
            // cBSupervisorWeekdaysEndTime
            //
            this.cBSupervisorWeekdaysEndTime.AccessibleDescription = null;
            this.cBSupervisorWeekdaysEndTime.AccessibleName = null;
            resources.ApplyResources(this.cBSupervisorWeekdaysEndTime, "cBSupervisorWeekdaysEndTime");
            this.cBSupervisorWeekdaysEndTime.BackgroundImage = null;
            this.cBSupervisorWeekdaysEndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cBSupervisorWeekdaysEndTime, resources.GetString("cBSupervisorWeekdaysEndTime.Error"));
            this.cBSupervisorWeekdaysEndTime.Font = null;
            this.cBSupervisorWeekdaysEndTime.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cBSupervisorWeekdaysEndTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBSupervisorWeekdaysEndTime.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBSupervisorWeekdaysEndTime, ((int)(resources.GetObject("cBSupervisorWeekdaysEndTime.IconPadding"))));
            this.cBSupervisorWeekdaysEndTime.Name = "cBSupervisorWeekdaysEndTime";
            //
            // cBSupervisorWeekdaysStartTime
            //
            this.cBSupervisorWeekdaysStartTime.AccessibleDescription = null;
            this.cBSupervisorWeekdaysStartTime.AccessibleName = null;
            resources.ApplyResources(this.cBSupervisorWeekdaysStartTime, "cBSupervisorWeekdaysStartTime");
            this.cBSupervisorWeekdaysStartTime.BackgroundImage = null;
            this.cBSupervisorWeekdaysStartTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cBSupervisorWeekdaysStartTime, resources.GetString("cBSupervisorWeekdaysStartTime.Error"));
            this.cBSupervisorWeekdaysStartTime.Font = null;
            this.cBSupervisorWeekdaysStartTime.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cBSupervisorWeekdaysStartTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBSupervisorWeekdaysStartTime.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBSupervisorWeekdaysStartTime, ((int)(resources.GetObject("cBSupervisorWeekdaysStartTime.IconPadding"))));
            this.cBSupervisorWeekdaysStartTime.Name = "cBSupervisorWeekdaysStartTime";
            //
            // cBWeekdays
            //
            this.cBWeekdays.AccessibleDescription = null;
            this.cBWeekdays.AccessibleName = null;
            resources.ApplyResources(this.cBWeekdays, "cBWeekdays");
            this.cBWeekdays.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBWeekdays, resources.GetString("cBWeekdays.Error"));
            this.cBWeekdays.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBWeekdays, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBWeekdays.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBWeekdays, ((int)(resources.GetObject("cBWeekdays.IconPadding"))));
            this.cBWeekdays.Name = "cBWeekdays";
            this.cBWeekdays.UseVisualStyleBackColor = true;
            //
            // cBWeekends
            //
            this.cBWeekends.AccessibleDescription = null;
            this.cBWeekends.AccessibleName = null;
            resources.ApplyResources(this.cBWeekends, "cBWeekends");
            this.cBWeekends.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBWeekends, resources.GetString("cBWeekends.Error"));
            this.cBWeekends.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBWeekends, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBWeekends.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBWeekends, ((int)(resources.GetObject("cBWeekends.IconPadding"))));
            this.cBWeekends.Name = "cBWeekends";
            this.cBWeekends.UseVisualStyleBackColor = true;
            //
            // cBSupervisorWeekendEndTime
            //
            this.cBSupervisorWeekendEndTime.AccessibleDescription = null;
            this.cBSupervisorWeekendEndTime.AccessibleName = null;
            resources.ApplyResources(this.cBSupervisorWeekendEndTime, "cBSupervisorWeekendEndTime");
            this.cBSupervisorWeekendEndTime.BackgroundImage = null;
            this.cBSupervisorWeekendEndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cBSupervisorWeekendEndTime, resources.GetString("cBSupervisorWeekendEndTime.Error"));
            this.cBSupervisorWeekendEndTime.Font = null;
            this.cBSupervisorWeekendEndTime.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cBSupervisorWeekendEndTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBSupervisorWeekendEndTime.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBSupervisorWeekendEndTime, ((int)(resources.GetObject("cBSupervisorWeekendEndTime.IconPadding"))));
            this.cBSupervisorWeekendEndTime.Name = "cBSupervisorWeekendEndTime";
            //
            // cBSupervisorWeekendStartTime
            //
            this.cBSupervisorWeekendStartTime.AccessibleDescription = null;
            this.cBSupervisorWeekendStartTime.AccessibleName = null;
            resources.ApplyResources(this.cBSupervisorWeekendStartTime, "cBSupervisorWeekendStartTime");
            this.cBSupervisorWeekendStartTime.BackgroundImage = null;
            this.cBSupervisorWeekendStartTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cBSupervisorWeekendStartTime, resources.GetString("cBSupervisorWeekendStartTime.Error"));
            this.cBSupervisorWeekendStartTime.Font = null;
            this.cBSupervisorWeekendStartTime.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cBSupervisorWeekendStartTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBSupervisorWeekendStartTime.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBSupervisorWeekendStartTime, ((int)(resources.GetObject("cBSupervisorWeekendStartTime.IconPadding"))));
            this.cBSupervisorWeekendStartTime.Name = "cBSupervisorWeekendStartTime";
            //
            // tBFilterString
            //
            this.tBFilterString.AccessibleDescription = null;
            this.tBFilterString.AccessibleName = null;
            resources.ApplyResources(this.tBFilterString, "tBFilterString");
            this.tBFilterString.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tBFilterString.BackgroundImage = null;
            this.errorProvider1.SetError(this.tBFilterString, resources.GetString("tBFilterString.Error"));
            this.tBFilterString.Font = null;
            this.tBFilterString.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.errorProvider1.SetIconAlignment(this.tBFilterString, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBFilterString.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tBFilterString, ((int)(resources.GetObject("tBFilterString.IconPadding"))));
            this.tBFilterString.Name = "tBFilterString";
            this.tBFilterString.ReadOnly = true;
            //
            // buttonOpenFilterDialog
            //
            this.buttonOpenFilterDialog.AccessibleDescription = null;
            this.buttonOpenFilterDialog.AccessibleName = null;
            resources.ApplyResources(this.buttonOpenFilterDialog, "buttonOpenFilterDialog");
            this.buttonOpenFilterDialog.BackgroundImage = null;
            this.errorProvider1.SetError(this.buttonOpenFilterDialog, resources.GetString("buttonOpenFilterDialog.Error"));
            this.buttonOpenFilterDialog.Font = null;
            this.errorProvider1.SetIconAlignment(this.buttonOpenFilterDialog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOpenFilterDialog.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonOpenFilterDialog, ((int)(resources.GetObject("buttonOpenFilterDialog.IconPadding"))));
            this.buttonOpenFilterDialog.Name = "buttonOpenFilterDialog";
            this.buttonOpenFilterDialog.UseVisualStyleBackColor = true;
            this.buttonOpenFilterDialog.Click += new System.EventHandler(this.buttonOpenFilterDialog_Click);
            //
            // cBFilters
            //
            this.cBFilters.AccessibleDescription = null;
            this.cBFilters.AccessibleName = null;
            resources.ApplyResources(this.cBFilters, "cBFilters");
            this.cBFilters.BackgroundImage = null;
            this.cBFilters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cBFilters, resources.GetString("cBFilters.Error"));
            this.cBFilters.Font = null;
            this.cBFilters.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cBFilters, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBFilters.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBFilters, ((int)(resources.GetObject("cBFilters.IconPadding"))));
            this.cBFilters.Name = "cBFilters";
            this.cBFilters.SelectedIndexChanged += new System.EventHandler(this.cBFilters_SelectedIndexChanged);
            //
            // buttonOpenOperatorDialog
            //
            this.buttonOpenOperatorDialog.AccessibleDescription = null;
            this.buttonOpenOperatorDialog.AccessibleName = null;
            resources.ApplyResources(this.buttonOpenOperatorDialog, "buttonOpenOperatorDialog");
            this.buttonOpenOperatorDialog.BackgroundImage = null;
            this.errorProvider1.SetError(this.buttonOpenOperatorDialog, resources.GetString("buttonOpenOperatorDialog.Error"));
            this.buttonOpenOperatorDialog.Font = null;
            this.errorProvider1.SetIconAlignment(this.buttonOpenOperatorDialog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("buttonOpenOperatorDialog.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.buttonOpenOperatorDialog, ((int)(resources.GetObject("buttonOpenOperatorDialog.IconPadding"))));
            this.buttonOpenOperatorDialog.Name = "buttonOpenOperatorDialog";
            this.buttonOpenOperatorDialog.UseVisualStyleBackColor = true;
            this.buttonOpenOperatorDialog.Click += new System.EventHandler(this.buttonOpenOperatorDialog_Click);
            //
            // cBOperators
            //
            this.cBOperators.AccessibleDescription = null;
            this.cBOperators.AccessibleName = null;
            resources.ApplyResources(this.cBOperators, "cBOperators");
            this.cBOperators.BackgroundImage = null;
            this.cBOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cBOperators, resources.GetString("cBOperators.Error"));
            this.cBOperators.Font = null;
            this.cBOperators.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.cBOperators, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBOperators.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBOperators, ((int)(resources.GetObject("cBOperators.IconPadding"))));
            this.cBOperators.Name = "cBOperators";
            //
            // checkUseGlobalOperator
            //
            this.checkUseGlobalOperator.AccessibleDescription = null;
            this.checkUseGlobalOperator.AccessibleName = null;
            resources.ApplyResources(this.checkUseGlobalOperator, "checkUseGlobalOperator");
            this.checkUseGlobalOperator.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkUseGlobalOperator, resources.GetString("checkUseGlobalOperator.Error"));
            this.checkUseGlobalOperator.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkUseGlobalOperator, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUseGlobalOperator.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkUseGlobalOperator, ((int)(resources.GetObject("checkUseGlobalOperator.IconPadding"))));
            this.checkUseGlobalOperator.Name = "checkUseGlobalOperator";
            this.checkUseGlobalOperator.UseVisualStyleBackColor = true;
            this.checkUseGlobalOperator.CheckedChanged += new System.EventHandler(this.checkUseGlobalOperator_CheckedChanged);
            //
            // checkUseGlobalFilter
            //
            this.checkUseGlobalFilter.AccessibleDescription = null;
            this.checkUseGlobalFilter.AccessibleName = null;
            resources.ApplyResources(this.checkUseGlobalFilter, "checkUseGlobalFilter");
            this.checkUseGlobalFilter.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkUseGlobalFilter, resources.GetString("checkUseGlobalFilter.Error"));
            this.checkUseGlobalFilter.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkUseGlobalFilter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUseGlobalFilter.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkUseGlobalFilter, ((int)(resources.GetObject("checkUseGlobalFilter.IconPadding"))));
            this.checkUseGlobalFilter.Name = "checkUseGlobalFilter";
            this.checkUseGlobalFilter.UseVisualStyleBackColor = true;
            this.checkUseGlobalFilter.CheckedChanged += new System.EventHandler(this.checkUseGlobalFilter_CheckedChanged);
            //
            // panelEx11
            //
            this.panelEx11.AccessibleDescription = null;
            this.panelEx11.AccessibleName = null;
            resources.ApplyResources(this.panelEx11, "panelEx11");
            this.panelEx11.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx11, resources.GetString("panelEx11.Error"));
            this.panelEx11.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx11.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx11, ((int)(resources.GetObject("panelEx11.IconPadding"))));
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx11.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx11.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx11.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx11.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx11.Style.GradientAngle = 90;
            //
            // label15
            //
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label15, resources.GetString("label15.Error"));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.errorProvider1.SetIconAlignment(this.label15, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label15.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label15, ((int)(resources.GetObject("label15.IconPadding"))));
            this.label15.Name = "label15";
            //
            // panel6
            //
            this.panel6.AccessibleDescription = null;
            this.panel6.AccessibleName = null;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.supervisor32;
            this.errorProvider1.SetError(this.panel6, resources.GetString("panel6.Error"));
            this.panel6.Font = null;
            this.errorProvider1.SetIconAlignment(this.panel6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel6.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel6, ((int)(resources.GetObject("panel6.IconPadding"))));
            this.panel6.Name = "panel6";
            //
            // panelEx10
            //
            this.panelEx10.AccessibleDescription = null;
            this.panelEx10.AccessibleName = null;
            resources.ApplyResources(this.panelEx10, "panelEx10");
            this.panelEx10.CanvasColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetError(this.panelEx10, resources.GetString("panelEx10.Error"));
            this.panelEx10.Font = null;
            this.errorProvider1.SetIconAlignment(this.panelEx10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx10.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panelEx10, ((int)(resources.GetObject("panelEx10.IconPadding"))));
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx10.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.panelEx10.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx10.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.panelEx10.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.panelEx10.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.panelEx10.Style.GradientAngle = 90;
            //
            // tabPageServiceProviders
            //
            this.tabPageServiceProviders.AccessibleDescription = null;
            this.tabPageServiceProviders.AccessibleName = null;
            resources.ApplyResources(this.tabPageServiceProviders, "tabPageServiceProviders");
            this.tabPageServiceProviders.BackColor = System.Drawing.Color.White;
            this.tabPageServiceProviders.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.optionsOfficeBack;
            this.tabPageServiceProviders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageServiceProviders.Controls.Add(this.checkUseLocalServiceSettings);
            this.tabPageServiceProviders.Controls.Add(this.bSendTestSMS);
            this.tabPageServiceProviders.Controls.Add(this.tBModemInitString);
            this.tabPageServiceProviders.Controls.Add(this.label35);
            this.tabPageServiceProviders.Controls.Add(this.cBSmsSenderActive);
            this.tabPageServiceProviders.Controls.Add(this.cBEmailSenderActive);
            this.tabPageServiceProviders.Controls.Add(this.bSendTestMail);
            this.tabPageServiceProviders.Controls.Add(this.tBSenderEmail);
            this.tabPageServiceProviders.Controls.Add(this.label25);
            this.tabPageServiceProviders.Controls.Add(this.label24);
            this.tabPageServiceProviders.Controls.Add(this.tBSMTPServer);
            this.tabPageServiceProviders.Controls.Add(this.label23);
            this.tabPageServiceProviders.Controls.Add(this.label22);
            this.tabPageServiceProviders.Controls.Add(this.tBMessageCentralNumber);
            this.tabPageServiceProviders.Controls.Add(this.tBSimPass);
            this.tabPageServiceProviders.Controls.Add(this.label21);
            this.tabPageServiceProviders.Controls.Add(this.label20);
            this.tabPageServiceProviders.Controls.Add(this.cBComPort);
            this.tabPageServiceProviders.Controls.Add(this.panelEx9);
            this.tabPageServiceProviders.Controls.Add(this.label6);
            this.tabPageServiceProviders.Controls.Add(this.panel5);
            this.tabPageServiceProviders.Controls.Add(this.panelEx8);
            this.errorProvider1.SetError(this.tabPageServiceProviders, resources.GetString("tabPageServiceProviders.Error"));
            this.tabPageServiceProviders.Font = null;
            this.errorProvider1.SetIconAlignment(this.tabPageServiceProviders, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageServiceProviders.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tabPageServiceProviders, ((int)(resources.GetObject("tabPageServiceProviders.IconPadding"))));
            this.tabPageServiceProviders.Name = "tabPageServiceProviders";
            this.tabPageServiceProviders.UseVisualStyleBackColor = true;
            //
            // checkUseLocalServiceSettings
            //
            this.checkUseLocalServiceSettings.AccessibleDescription = null;
            this.checkUseLocalServiceSettings.AccessibleName = null;
            resources.ApplyResources(this.checkUseLocalServiceSettings, "checkUseLocalServiceSettings");
            this.checkUseLocalServiceSettings.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkUseLocalServiceSettings, resources.GetString("checkUseLocalServiceSettings.Error"));
            this.checkUseLocalServiceSettings.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkUseLocalServiceSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUseLocalServiceSettings.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkUseLocalServiceSettings, ((int)(resources.GetObject("checkUseLocalServiceSettings.IconPadding"))));
            this.checkUseLocalServiceSettings.Name = "checkUseLocalServiceSettings";
            this.checkUseLocalServiceSettings.UseVisualStyleBackColor = true;
            this.checkUseLocalServiceSettings.CheckedChanged += new System.EventHandler(this.checkUseLocalServiceSettings_CheckedChanged);
            //
            // bSendTestSMS
            //
            this.bSendTestSMS.AccessibleDescription = null;
            this.bSendTestSMS.AccessibleName = null;
            resources.ApplyResources(this.bSendTestSMS, "bSendTestSMS");
            this.bSendTestSMS.BackgroundImage = null;
            this.errorProvider1.SetError(this.bSendTestSMS, resources.GetString("bSendTestSMS.Error"));
            this.bSendTestSMS.Font = null;
            this.errorProvider1.SetIconAlignment(this.bSendTestSMS, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bSendTestSMS.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.bSendTestSMS, ((int)(resources.GetObject("bSendTestSMS.IconPadding"))));
            this.bSendTestSMS.Name = "bSendTestSMS";
            this.bSendTestSMS.UseVisualStyleBackColor = true;
            this.bSendTestSMS.Click += new System.EventHandler(this.bSendTestSMS_Click);
            //
            // tBModemInitString
            //
            this.tBModemInitString.AccessibleDescription = null;
            this.tBModemInitString.AccessibleName = null;
            resources.ApplyResources(this.tBModemInitString, "tBModemInitString");
            this.tBModemInitString.BackgroundImage = null;
            this.errorProvider1.SetError(this.tBModemInitString, resources.GetString("tBModemInitString.Error"));
            this.tBModemInitString.Font = null;
            this.errorProvider1.SetIconAlignment(this.tBModemInitString, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBModemInitString.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tBModemInitString, ((int)(resources.GetObject("tBModemInitString.IconPadding"))));
            this.tBModemInitString.Name = "tBModemInitString";
            //
            // label35
            //
            this.label35.AccessibleDescription = null;
            this.label35.AccessibleName = null;
            resources.ApplyResources(this.label35, "label35");
            this.errorProvider1.SetError(this.label35, resources.GetString("label35.Error"));
            this.label35.Font = null;
            this.errorProvider1.SetIconAlignment(this.label35, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label35.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label35, ((int)(resources.GetObject("label35.IconPadding"))));
            this.label35.Name = "label35";
            //
            // cBSmsSenderActive
            //
            this.cBSmsSenderActive.AccessibleDescription = null;
            this.cBSmsSenderActive.AccessibleName = null;
            resources.ApplyResources(this.cBSmsSenderActive, "cBSmsSenderActive");
            this.cBSmsSenderActive.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBSmsSenderActive, resources.GetString("cBSmsSenderActive.Error"));
            this.cBSmsSenderActive.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBSmsSenderActive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBSmsSenderActive.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBSmsSenderActive, ((int)(resources.GetObject("cBSmsSenderActive.IconPadding"))));
            this.cBSmsSenderActive.Name = "cBSmsSenderActive";
            this.cBSmsSenderActive.UseVisualStyleBackColor = true;
            this.cBSmsSenderActive.CheckedChanged += new System.EventHandler(this.cBSmsSenderActive_CheckedChanged);
            //
            // cBEmailSenderActive
            //
            this.cBEmailSenderActive.AccessibleDescription = null;
            this.cBEmailSenderActive.AccessibleName = null;
            resources.ApplyResources(this.cBEmailSenderActive, "cBEmailSenderActive");
            this.cBEmailSenderActive.BackgroundImage = null;
            this.errorProvider1.SetError(this.cBEmailSenderActive, resources.GetString("cBEmailSenderActive.Error"));
            this.cBEmailSenderActive.Font = null;
            this.errorProvider1.SetIconAlignment(this.cBEmailSenderActive, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBEmailSenderActive.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cBEmailSenderActive, ((int)(resources.GetObject("cBEmailSenderActive.IconPadding"))));
            this.cBEmailSenderActive.Name = "cBEmailSenderActive";
            this.cBEmailSenderActive.UseVisualStyleBackColor = true;
            this.cBEmailSenderActive.CheckedChanged += new System.EventHandler(this.cBEmailSenderActive_CheckedChanged);
            //
            // bSendTestMail
            //
            this.bSendTestMail.AccessibleDescription = null;
            this.bSendTestMail.AccessibleName = null;
            resources.ApplyResources(this.bSendTestMail, "bSendTestMail");
            this.bSendTestMail.BackgroundImage = null;
            this.errorProvider1.SetError(this.bSendTestMail, resources.GetString("bSendTestMail.Error"));
            this.bSendTestMail.Font = null;
            this.errorProvider1.SetIconAlignment(this.bSendTestMail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bSendTestMail.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.bSendTestMail, ((int)(resources.GetObject("bSendTestMail.IconPadding"))));
            this.bSendTestMail.Name = "bSendTestMail";
            this.bSendTestMail.UseVisualStyleBackColor = true;
            this.bSendTestMail.Click += new System.EventHandler(this.bSendTestMail_Click);
            //
            // tBSenderEmail
            //
            this.tBSenderEmail.AccessibleDescription = null;
            this.tBSenderEmail.AccessibleName = null;
            resources.ApplyResources(this.tBSenderEmail, "tBSenderEmail");
            this.tBSenderEmail.BackgroundImage = null;
            this.errorProvider1.SetError(this.tBSenderEmail, resources.GetString("tBSenderEmail.Error"));
            this.tBSenderEmail.Font = null;
            this.errorProvider1.SetIconAlignment(this.tBSenderEmail, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBSenderEmail.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tBSenderEmail, ((int)(resources.GetObject("tBSenderEmail.IconPadding"))));
            this.tBSenderEmail.Name = "tBSenderEmail";
            this.tBSenderEmail.TextChanged += new System.EventHandler(this.tBSenderEmail_TextChanged);
            //
            // label25
            //
            this.label25.AccessibleDescription = null;
            this.label25.AccessibleName = null;
            resources.ApplyResources(this.label25, "label25");
            this.errorProvider1.SetError(this.label25, resources.GetString("label25.Error"));
            this.label25.Font = null;
            this.errorProvider1.SetIconAlignment(this.label25, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label25.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label25, ((int)(resources.GetObject("label25.IconPadding"))));
            this.label25.Name = "label25";
            //
            // label24
            //
            this.label24.AccessibleDescription = null;
            this.label24.AccessibleName = null;
            resources.ApplyResources(this.label24, "label24");
            this.errorProvider1.SetError(this.label24, resources.GetString("label24.Error"));
            this.label24.Font = null;
            this.errorProvider1.SetIconAlignment(this.label24, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label24.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label24, ((int)(resources.GetObject("label24.IconPadding"))));
            this.label24.Name = "label24";
            //
            // tBSMTPServer
            //
            this.tBSMTPServer.AccessibleDescription = null;
            this.tBSMTPServer.AccessibleName = null;
            resources.ApplyResources(this.tBSMTPServer, "tBSMTPServer");
            this.tBSMTPServer.BackgroundImage = null;
            this.errorProvider1.SetError(this.tBSMTPServer, resources.GetString("tBSMTPServer.Error"));
            this.tBSMTPServer.Font = null;
            this.errorProvider1.SetIconAlignment(this.tBSMTPServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBSMTPServer.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tBSMTPServer, ((int)(resources.GetObject("tBSMTPServer.IconPadding"))));
            this.tBSMTPServer.Name = "tBSMTPServer";
            this.tBSMTPServer.TextChanged += new System.EventHandler(this.tBSenderEmail_TextChanged);
            //
            // label23
            //
            this.label23.AccessibleDescription = null;
            this.label23.AccessibleName = null;
            resources.ApplyResources(this.label23, "label23");
            this.errorProvider1.SetError(this.label23, resources.GetString("label23.Error"));
            this.label23.Font = null;
            this.errorProvider1.SetIconAlignment(this.label23, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label23.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label23, ((int)(resources.GetObject("label23.IconPadding"))));
            this.label23.Name = "label23";
            //
            // label22
            //
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources(this.label22, "label22");
            this.errorProvider1.SetError(this.label22, resources.GetString("label22.Error"));
            this.label22.Font = null;
            this.errorProvider1.SetIconAlignment(this.label22, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label22.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label22, ((int)(resources.GetObject("label22.IconPadding"))));
            this.label22.Name = "label22";
        }
        #endregion
    }
}
