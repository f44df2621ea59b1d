namespace AlarmManagementSystem
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;

    public partial class OptionsForm : DevComponents.DotNetBar.Office2007Form
    {
        #region Properties
        #endregion Properties

        #region Methods

        private void InitializeComponentPart3()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmManagementSystem.OptionsForm));
			this.tBMessageCentralNumber.AccessibleDescription = null;
			this.tBMessageCentralNumber.AccessibleName = null;
			resources.ApplyResources(this.tBMessageCentralNumber, "tBMessageCentralNumber");
			this.tBMessageCentralNumber.BackgroundImage = null;
			this.errorProvider1.SetError(this.tBMessageCentralNumber, resources.GetString("tBMessageCentralNumber.Error"));
			this.tBMessageCentralNumber.Font = null;
			this.errorProvider1.SetIconAlignment(this.tBMessageCentralNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBMessageCentralNumber.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tBMessageCentralNumber, ((int)(resources.GetObject("tBMessageCentralNumber.IconPadding"))));
			this.tBMessageCentralNumber.Name = "tBMessageCentralNumber";
			// 
			// tBSimPass
			// 
			this.tBSimPass.AccessibleDescription = null;
			this.tBSimPass.AccessibleName = null;
			resources.ApplyResources(this.tBSimPass, "tBSimPass");
			this.tBSimPass.BackgroundImage = null;
			this.errorProvider1.SetError(this.tBSimPass, resources.GetString("tBSimPass.Error"));
			this.tBSimPass.Font = null;
			this.errorProvider1.SetIconAlignment(this.tBSimPass, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBSimPass.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tBSimPass, ((int)(resources.GetObject("tBSimPass.IconPadding"))));
			this.tBSimPass.Name = "tBSimPass";
			// 
			// label21
			// 
			this.label21.AccessibleDescription = null;
			this.label21.AccessibleName = null;
			resources.ApplyResources(this.label21, "label21");
			this.errorProvider1.SetError(this.label21, resources.GetString("label21.Error"));
			this.label21.Font = null;
			this.errorProvider1.SetIconAlignment(this.label21, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label21.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label21, ((int)(resources.GetObject("label21.IconPadding"))));
			this.label21.Name = "label21";
			// 
			// label20
			// 
			this.label20.AccessibleDescription = null;
			this.label20.AccessibleName = null;
			resources.ApplyResources(this.label20, "label20");
			this.errorProvider1.SetError(this.label20, resources.GetString("label20.Error"));
			this.label20.Font = null;
			this.errorProvider1.SetIconAlignment(this.label20, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label20.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label20, ((int)(resources.GetObject("label20.IconPadding"))));
			this.label20.Name = "label20";
			// 
			// cBComPort
			// 
			this.cBComPort.AccessibleDescription = null;
			this.cBComPort.AccessibleName = null;
			resources.ApplyResources(this.cBComPort, "cBComPort");
			this.cBComPort.BackgroundImage = null;
			this.errorProvider1.SetError(this.cBComPort, resources.GetString("cBComPort.Error"));
			this.cBComPort.Font = null;
			this.cBComPort.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.cBComPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBComPort.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.cBComPort, ((int)(resources.GetObject("cBComPort.IconPadding"))));
			this.cBComPort.Name = "cBComPort";
			// 
			// panelEx9
			// 
			this.panelEx9.AccessibleDescription = null;
			this.panelEx9.AccessibleName = null;
			resources.ApplyResources(this.panelEx9, "panelEx9");
			this.panelEx9.CanvasColor = System.Drawing.SystemColors.Control;
			this.errorProvider1.SetError(this.panelEx9, resources.GetString("panelEx9.Error"));
			this.panelEx9.Font = null;
			this.errorProvider1.SetIconAlignment(this.panelEx9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx9.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panelEx9, ((int)(resources.GetObject("panelEx9.IconPadding"))));
			this.panelEx9.Name = "panelEx9";
			this.panelEx9.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx9.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx9.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx9.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.panelEx9.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.panelEx9.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.panelEx9.Style.GradientAngle = 90;
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.errorProvider1.SetError(this.label6, resources.GetString("label6.Error"));
			this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.errorProvider1.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
			this.label6.Name = "label6";
			// 
			// panel5
			// 
			this.panel5.AccessibleDescription = null;
			this.panel5.AccessibleName = null;
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.BackColor = System.Drawing.Color.Transparent;
			this.panel5.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.service32;
			this.errorProvider1.SetError(this.panel5, resources.GetString("panel5.Error"));
			this.panel5.Font = null;
			this.errorProvider1.SetIconAlignment(this.panel5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel5.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panel5, ((int)(resources.GetObject("panel5.IconPadding"))));
			this.panel5.Name = "panel5";
			// 
			// panelEx8
			// 
			this.panelEx8.AccessibleDescription = null;
			this.panelEx8.AccessibleName = null;
			resources.ApplyResources(this.panelEx8, "panelEx8");
			this.panelEx8.CanvasColor = System.Drawing.SystemColors.Control;
			this.errorProvider1.SetError(this.panelEx8, resources.GetString("panelEx8.Error"));
			this.panelEx8.Font = null;
			this.errorProvider1.SetIconAlignment(this.panelEx8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx8.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panelEx8, ((int)(resources.GetObject("panelEx8.IconPadding"))));
			this.panelEx8.Name = "panelEx8";
			this.panelEx8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx8.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx8.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.panelEx8.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.panelEx8.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.panelEx8.Style.GradientAngle = 90;
			// 
			// tabPageSMS
			// 
			this.tabPageSMS.AccessibleDescription = null;
			this.tabPageSMS.AccessibleName = null;
			resources.ApplyResources(this.tabPageSMS, "tabPageSMS");
			this.tabPageSMS.BackColor = System.Drawing.Color.White;
			this.tabPageSMS.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.optionsOfficeBack;
			this.tabPageSMS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabPageSMS.Controls.Add(this.label2);
			this.tabPageSMS.Controls.Add(this.panel1);
			this.tabPageSMS.Controls.Add(this.LBSMSOptions);
			this.tabPageSMS.Controls.Add(this.panelEx1);
			this.tabPageSMS.Controls.Add(this.tBSMSTitle);
			this.tabPageSMS.Controls.Add(this.checkSMSTitle);
			this.errorProvider1.SetError(this.tabPageSMS, resources.GetString("tabPageSMS.Error"));
			this.tabPageSMS.Font = null;
			this.errorProvider1.SetIconAlignment(this.tabPageSMS, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageSMS.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tabPageSMS, ((int)(resources.GetObject("tabPageSMS.IconPadding"))));
			this.tabPageSMS.Name = "tabPageSMS";
			this.tabPageSMS.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.errorProvider1.SetError(this.label2, resources.GetString("label2.Error"));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Name = "label2";
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = null;
			this.panel1.AccessibleName = null;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.cellphone32;
			this.errorProvider1.SetError(this.panel1, resources.GetString("panel1.Error"));
			this.panel1.Font = null;
			this.errorProvider1.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panel1, ((int)(resources.GetObject("panel1.IconPadding"))));
			this.panel1.Name = "panel1";
			// 
			// LBSMSOptions
			// 
			this.LBSMSOptions.AccessibleDescription = null;
			this.LBSMSOptions.AccessibleName = null;
			resources.ApplyResources(this.LBSMSOptions, "LBSMSOptions");
			this.LBSMSOptions.BackgroundImage = null;
			this.LBSMSOptions.CheckOnClick = true;
			this.LBSMSOptions.ContextMenuStrip = this.menuSMSoptionlist;
			this.errorProvider1.SetError(this.LBSMSOptions, resources.GetString("LBSMSOptions.Error"));
			this.LBSMSOptions.Font = null;
			this.LBSMSOptions.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.LBSMSOptions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LBSMSOptions.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.LBSMSOptions, ((int)(resources.GetObject("LBSMSOptions.IconPadding"))));
			this.LBSMSOptions.Items.AddRange(new object[] {
            resources.GetString("LBSMSOptions.Items"),
            resources.GetString("LBSMSOptions.Items1"),
            resources.GetString("LBSMSOptions.Items2"),
            resources.GetString("LBSMSOptions.Items3"),
            resources.GetString("LBSMSOptions.Items4"),
            resources.GetString("LBSMSOptions.Items5"),
            resources.GetString("LBSMSOptions.Items6"),
            resources.GetString("LBSMSOptions.Items7"),
            resources.GetString("LBSMSOptions.Items8"),
            resources.GetString("LBSMSOptions.Items9"),
            resources.GetString("LBSMSOptions.Items10"),
            resources.GetString("LBSMSOptions.Items11")});
			this.LBSMSOptions.Name = "LBSMSOptions";
			this.LBSMSOptions.ThreeDCheckBoxes = true;
			// 
			// panelEx1
			// 
			this.panelEx1.AccessibleDescription = null;
			this.panelEx1.AccessibleName = null;
			resources.ApplyResources(this.panelEx1, "panelEx1");
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.errorProvider1.SetError(this.panelEx1, resources.GetString("panelEx1.Error"));
			this.panelEx1.Font = null;
			this.errorProvider1.SetIconAlignment(this.panelEx1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx1.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panelEx1, ((int)(resources.GetObject("panelEx1.IconPadding"))));
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.panelEx1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.panelEx1.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.panelEx1.Style.GradientAngle = 90;
			// 
			// tBSMSTitle
			// 
			this.tBSMSTitle.AccessibleDescription = null;
			this.tBSMSTitle.AccessibleName = null;
			resources.ApplyResources(this.tBSMSTitle, "tBSMSTitle");
			this.tBSMSTitle.BackgroundImage = null;
			this.errorProvider1.SetError(this.tBSMSTitle, resources.GetString("tBSMSTitle.Error"));
			this.tBSMSTitle.Font = null;
			this.errorProvider1.SetIconAlignment(this.tBSMSTitle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBSMSTitle.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tBSMSTitle, ((int)(resources.GetObject("tBSMSTitle.IconPadding"))));
			this.tBSMSTitle.Name = "tBSMSTitle";
			// 
			// checkSMSTitle
			// 
			this.checkSMSTitle.AccessibleDescription = null;
			this.checkSMSTitle.AccessibleName = null;
			resources.ApplyResources(this.checkSMSTitle, "checkSMSTitle");
			this.checkSMSTitle.BackgroundImage = null;
			this.errorProvider1.SetError(this.checkSMSTitle, resources.GetString("checkSMSTitle.Error"));
			this.checkSMSTitle.Font = null;
			this.errorProvider1.SetIconAlignment(this.checkSMSTitle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkSMSTitle.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.checkSMSTitle, ((int)(resources.GetObject("checkSMSTitle.IconPadding"))));
			this.checkSMSTitle.Name = "checkSMSTitle";
			this.checkSMSTitle.UseVisualStyleBackColor = true;
			// 
			// tabPageEventLog
			// 
			this.tabPageEventLog.AccessibleDescription = null;
			this.tabPageEventLog.AccessibleName = null;
			resources.ApplyResources(this.tabPageEventLog, "tabPageEventLog");
			this.tabPageEventLog.BackColor = System.Drawing.Color.White;
			this.tabPageEventLog.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.optionsOfficeBack;
			this.tabPageEventLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabPageEventLog.Controls.Add(this.tBFileName);
			this.tabPageEventLog.Controls.Add(this.cBLoggingLevel);
			this.tabPageEventLog.Controls.Add(this.label19);
			this.tabPageEventLog.Controls.Add(this.label18);
			this.tabPageEventLog.Controls.Add(this.label17);
			this.tabPageEventLog.Controls.Add(this.panelEx3);
			this.tabPageEventLog.Controls.Add(this.label3);
			this.tabPageEventLog.Controls.Add(this.panel2);
			this.tabPageEventLog.Controls.Add(this.panelEx2);
			this.tabPageEventLog.Controls.Add(this.tBFileSize);
			this.errorProvider1.SetError(this.tabPageEventLog, resources.GetString("tabPageEventLog.Error"));
			this.tabPageEventLog.Font = null;
			this.errorProvider1.SetIconAlignment(this.tabPageEventLog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageEventLog.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tabPageEventLog, ((int)(resources.GetObject("tabPageEventLog.IconPadding"))));
			this.tabPageEventLog.Name = "tabPageEventLog";
			this.tabPageEventLog.UseVisualStyleBackColor = true;
			// 
			// tBFileName
			// 
			this.tBFileName.AccessibleDescription = null;
			this.tBFileName.AccessibleName = null;
			resources.ApplyResources(this.tBFileName, "tBFileName");
			this.tBFileName.BackgroundImage = null;
			this.errorProvider1.SetError(this.tBFileName, resources.GetString("tBFileName.Error"));
			this.tBFileName.Font = null;
			this.errorProvider1.SetIconAlignment(this.tBFileName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBFileName.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tBFileName, ((int)(resources.GetObject("tBFileName.IconPadding"))));
			this.tBFileName.Name = "tBFileName";
			// 
			// cBLoggingLevel
			// 
			this.cBLoggingLevel.AccessibleDescription = null;
			this.cBLoggingLevel.AccessibleName = null;
			resources.ApplyResources(this.cBLoggingLevel, "cBLoggingLevel");
			this.cBLoggingLevel.BackgroundImage = null;
			this.cBLoggingLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider1.SetError(this.cBLoggingLevel, resources.GetString("cBLoggingLevel.Error"));
			this.cBLoggingLevel.Font = null;
			this.cBLoggingLevel.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.cBLoggingLevel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cBLoggingLevel.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.cBLoggingLevel, ((int)(resources.GetObject("cBLoggingLevel.IconPadding"))));
			this.cBLoggingLevel.Items.AddRange(new object[] {
            resources.GetString("cBLoggingLevel.Items"),
            resources.GetString("cBLoggingLevel.Items1"),
            resources.GetString("cBLoggingLevel.Items2"),
            resources.GetString("cBLoggingLevel.Items3"),
            resources.GetString("cBLoggingLevel.Items4")});
			this.cBLoggingLevel.Name = "cBLoggingLevel";
			// 
			// label19
			// 
			this.label19.AccessibleDescription = null;
			this.label19.AccessibleName = null;
			resources.ApplyResources(this.label19, "label19");
			this.errorProvider1.SetError(this.label19, resources.GetString("label19.Error"));
			this.label19.Font = null;
			this.errorProvider1.SetIconAlignment(this.label19, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label19.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label19, ((int)(resources.GetObject("label19.IconPadding"))));
			this.label19.Name = "label19";
			// 
			// label18
			// 
			this.label18.AccessibleDescription = null;
			this.label18.AccessibleName = null;
			resources.ApplyResources(this.label18, "label18");
			this.errorProvider1.SetError(this.label18, resources.GetString("label18.Error"));
			this.label18.Font = null;
			this.errorProvider1.SetIconAlignment(this.label18, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label18.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label18, ((int)(resources.GetObject("label18.IconPadding"))));
			this.label18.Name = "label18";
			// 
			// label17
			// 
			this.label17.AccessibleDescription = null;
			this.label17.AccessibleName = null;
			resources.ApplyResources(this.label17, "label17");
			this.errorProvider1.SetError(this.label17, resources.GetString("label17.Error"));
			this.label17.Font = null;
			this.errorProvider1.SetIconAlignment(this.label17, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label17.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label17, ((int)(resources.GetObject("label17.IconPadding"))));
			this.label17.Name = "label17";
			// 
			// panelEx3
			// 
			this.panelEx3.AccessibleDescription = null;
			this.panelEx3.AccessibleName = null;
			resources.ApplyResources(this.panelEx3, "panelEx3");
			this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
			this.errorProvider1.SetError(this.panelEx3, resources.GetString("panelEx3.Error"));
			this.panelEx3.Font = null;
			this.errorProvider1.SetIconAlignment(this.panelEx3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx3.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panelEx3, ((int)(resources.GetObject("panelEx3.IconPadding"))));
			this.panelEx3.Name = "panelEx3";
			this.panelEx3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.panelEx3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.panelEx3.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.panelEx3.Style.GradientAngle = 90;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.errorProvider1.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.errorProvider1.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Name = "label3";
			// 
			// panel2
			// 
			this.panel2.AccessibleDescription = null;
			this.panel2.AccessibleName = null;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.eventlog32;
			this.errorProvider1.SetError(this.panel2, resources.GetString("panel2.Error"));
			this.panel2.Font = null;
			this.errorProvider1.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panel2, ((int)(resources.GetObject("panel2.IconPadding"))));
			this.panel2.Name = "panel2";
			// 
			// panelEx2
			// 
			this.panelEx2.AccessibleDescription = null;
			this.panelEx2.AccessibleName = null;
			resources.ApplyResources(this.panelEx2, "panelEx2");
			this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
			this.errorProvider1.SetError(this.panelEx2, resources.GetString("panelEx2.Error"));
			this.panelEx2.Font = null;
			this.errorProvider1.SetIconAlignment(this.panelEx2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx2.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panelEx2, ((int)(resources.GetObject("panelEx2.IconPadding"))));
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.panelEx2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.panelEx2.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.panelEx2.Style.GradientAngle = 90;
			// 
			// tBFileSize
			// 
			this.tBFileSize.AccessibleDescription = null;
			this.tBFileSize.AccessibleName = null;
			resources.ApplyResources(this.tBFileSize, "tBFileSize");
			this.tBFileSize.BackgroundImage = null;
			this.errorProvider1.SetError(this.tBFileSize, resources.GetString("tBFileSize.Error"));
			this.tBFileSize.Font = null;
			this.errorProvider1.SetIconAlignment(this.tBFileSize, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBFileSize.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tBFileSize, ((int)(resources.GetObject("tBFileSize.IconPadding"))));
			this.tBFileSize.InputType = _7TTextBox.NumEditType.Integer;
			this.tBFileSize.Name = "tBFileSize";
			// 
			// tabPageAlarm
			// 
			this.tabPageAlarm.AccessibleDescription = null;
			this.tabPageAlarm.AccessibleName = null;
			resources.ApplyResources(this.tabPageAlarm, "tabPageAlarm");
			this.tabPageAlarm.BackColor = System.Drawing.Color.White;
			this.tabPageAlarm.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.optionsOfficeBack;
			this.tabPageAlarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabPageAlarm.Controls.Add(this.label50);
			this.tabPageAlarm.Controls.Add(this.label49);
			this.tabPageAlarm.Controls.Add(this.tbDualizedPort);
			this.tabPageAlarm.Controls.Add(this.tbDualizedIP);
			this.tabPageAlarm.Controls.Add(this.checkDualizedServer);
			this.tabPageAlarm.Controls.Add(this.panelEx21);
			this.tabPageAlarm.Controls.Add(this.tbIgssAlarmObject);
			this.tabPageAlarm.Controls.Add(this.checkAlarmOnIgssObject);
			this.tabPageAlarm.Controls.Add(this.checkDontSendOnStartUp);
			this.tabPageAlarm.Controls.Add(this.label41);
			this.tabPageAlarm.Controls.Add(this.tbServerErrorLimit);
			this.tabPageAlarm.Controls.Add(this.checkUseSendAlarmOnServerError);
			this.tabPageAlarm.Controls.Add(this.checkOnlySendReplyOnErrors);
			this.tabPageAlarm.Controls.Add(this.labelMinute);
			this.tabPageAlarm.Controls.Add(this.tBCycleAlarms);
			this.tabPageAlarm.Controls.Add(this.checkBoxCycleAlarms);
			this.tabPageAlarm.Controls.Add(this.panel10);
			this.tabPageAlarm.Controls.Add(this.panelEx20);
			this.tabPageAlarm.Controls.Add(this.labelSeconds);
			this.tabPageAlarm.Controls.Add(this.labelDelayAlarms);
			this.tabPageAlarm.Controls.Add(this.tBAlarmDelay);
			this.tabPageAlarm.Controls.Add(this.label40);
			this.tabPageAlarm.Controls.Add(this.label39);
			this.tabPageAlarm.Controls.Add(this.label38);
			this.tabPageAlarm.Controls.Add(this.label36);
			this.tabPageAlarm.Controls.Add(this.checkRestartAlarmProcess);
			this.tabPageAlarm.Controls.Add(this.rBBoth);
			this.tabPageAlarm.Controls.Add(this.rBObjectNumber);
			this.tabPageAlarm.Controls.Add(this.rBAlarmNumber);
			this.tabPageAlarm.Controls.Add(this.label14);
			this.tabPageAlarm.Controls.Add(this.checkSendOnAcknowledge);
			this.tabPageAlarm.Controls.Add(this.checkSendOnAlarmEnded);
			this.tabPageAlarm.Controls.Add(this.label12);
			this.tabPageAlarm.Controls.Add(this.label11);
			this.tabPageAlarm.Controls.Add(this.label10);
			this.tabPageAlarm.Controls.Add(this.panelEx5);
			this.tabPageAlarm.Controls.Add(this.label4);
			this.tabPageAlarm.Controls.Add(this.panelEx4);
			this.tabPageAlarm.Controls.Add(this.panel3);
			this.tabPageAlarm.Controls.Add(this.tBRestartAlarmAfter);
			this.tabPageAlarm.Controls.Add(this.tBMessageToBackupAfter);
			this.tabPageAlarm.Controls.Add(this.tBIgnoreHandledAfter);
			this.tabPageAlarm.Controls.Add(this.tBNewAlarmsEvery);
			this.errorProvider1.SetError(this.tabPageAlarm, resources.GetString("tabPageAlarm.Error"));
			this.tabPageAlarm.Font = null;
			this.errorProvider1.SetIconAlignment(this.tabPageAlarm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageAlarm.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tabPageAlarm, ((int)(resources.GetObject("tabPageAlarm.IconPadding"))));
			this.tabPageAlarm.Name = "tabPageAlarm";
			this.tabPageAlarm.UseVisualStyleBackColor = true;
			this.tabPageAlarm.Scroll += new System.Windows.Forms.ScrollEventHandler(this.tabPageAlarm_Scroll);
			// 
			// label50
			// 
			this.label50.AccessibleDescription = null;
			this.label50.AccessibleName = null;
			resources.ApplyResources(this.label50, "label50");
			this.label50.BackColor = System.Drawing.Color.Transparent;
			this.errorProvider1.SetError(this.label50, resources.GetString("label50.Error"));
			this.label50.Font = null;
			this.errorProvider1.SetIconAlignment(this.label50, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label50.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label50, ((int)(resources.GetObject("label50.IconPadding"))));
			this.label50.Name = "label50";
			// 
			// label49
			// 
			this.label49.AccessibleDescription = null;
			this.label49.AccessibleName = null;
			resources.ApplyResources(this.label49, "label49");
			this.label49.BackColor = System.Drawing.Color.Transparent;
			this.errorProvider1.SetError(this.label49, resources.GetString("label49.Error"));
			this.label49.Font = null;
			this.errorProvider1.SetIconAlignment(this.label49, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label49.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label49, ((int)(resources.GetObject("label49.IconPadding"))));
			this.label49.Name = "label49";
			// 
			// tbDualizedPort
			// 
			this.tbDualizedPort.AccessibleDescription = null;
			this.tbDualizedPort.AccessibleName = null;
			resources.ApplyResources(this.tbDualizedPort, "tbDualizedPort");
			this.tbDualizedPort.BackgroundImage = null;
			this.errorProvider1.SetError(this.tbDualizedPort, resources.GetString("tbDualizedPort.Error"));
			this.tbDualizedPort.Font = null;
			this.errorProvider1.SetIconAlignment(this.tbDualizedPort, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbDualizedPort.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tbDualizedPort, ((int)(resources.GetObject("tbDualizedPort.IconPadding"))));
			this.tbDualizedPort.InputType = _7TTextBox.NumEditType.Integer;
			this.tbDualizedPort.Name = "tbDualizedPort";
			// 
			// tbDualizedIP
			// 
			this.tbDualizedIP.AccessibleDescription = null;
			this.tbDualizedIP.AccessibleName = null;
			resources.ApplyResources(this.tbDualizedIP, "tbDualizedIP");
			this.tbDualizedIP.BackgroundImage = null;
			this.errorProvider1.SetError(this.tbDualizedIP, resources.GetString("tbDualizedIP.Error"));
			this.tbDualizedIP.Font = null;
			this.errorProvider1.SetIconAlignment(this.tbDualizedIP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbDualizedIP.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tbDualizedIP, ((int)(resources.GetObject("tbDualizedIP.IconPadding"))));
			this.tbDualizedIP.Name = "tbDualizedIP";
			// 
			// checkDualizedServer
			// 
			this.checkDualizedServer.AccessibleDescription = null;
			this.checkDualizedServer.AccessibleName = null;
			resources.ApplyResources(this.checkDualizedServer, "checkDualizedServer");
			this.checkDualizedServer.BackgroundImage = null;
			this.errorProvider1.SetError(this.checkDualizedServer, resources.GetString("checkDualizedServer.Error"));
			this.checkDualizedServer.Font = null;
			this.errorProvider1.SetIconAlignment(this.checkDualizedServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkDualizedServer.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.checkDualizedServer, ((int)(resources.GetObject("checkDualizedServer.IconPadding"))));
			this.checkDualizedServer.Name = "checkDualizedServer";
			this.checkDualizedServer.UseVisualStyleBackColor = true;
			// 
			// panelEx21
			// 
			this.panelEx21.AccessibleDescription = null;
			this.panelEx21.AccessibleName = null;
			resources.ApplyResources(this.panelEx21, "panelEx21");
			this.panelEx21.CanvasColor = System.Drawing.SystemColors.Control;
			this.errorProvider1.SetError(this.panelEx21, resources.GetString("panelEx21.Error"));
			this.panelEx21.Font = null;
			this.errorProvider1.SetIconAlignment(this.panelEx21, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx21.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panelEx21, ((int)(resources.GetObject("panelEx21.IconPadding"))));
			this.panelEx21.Name = "panelEx21";
			this.panelEx21.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx21.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx21.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx21.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.panelEx21.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.panelEx21.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.panelEx21.Style.GradientAngle = 90;
			// 
			// tbIgssAlarmObject
			// 
			this.tbIgssAlarmObject.AccessibleDescription = null;
			this.tbIgssAlarmObject.AccessibleName = null;
			resources.ApplyResources(this.tbIgssAlarmObject, "tbIgssAlarmObject");
			this.tbIgssAlarmObject.BackgroundImage = null;
			this.errorProvider1.SetError(this.tbIgssAlarmObject, resources.GetString("tbIgssAlarmObject.Error"));
			this.tbIgssAlarmObject.Font = null;
			this.errorProvider1.SetIconAlignment(this.tbIgssAlarmObject, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbIgssAlarmObject.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tbIgssAlarmObject, ((int)(resources.GetObject("tbIgssAlarmObject.IconPadding"))));
			this.tbIgssAlarmObject.Name = "tbIgssAlarmObject";
			// 
			// checkAlarmOnIgssObject
			// 
			this.checkAlarmOnIgssObject.AccessibleDescription = null;
			this.checkAlarmOnIgssObject.AccessibleName = null;
			resources.ApplyResources(this.checkAlarmOnIgssObject, "checkAlarmOnIgssObject");
			this.checkAlarmOnIgssObject.BackgroundImage = null;
			this.errorProvider1.SetError(this.checkAlarmOnIgssObject, resources.GetString("checkAlarmOnIgssObject.Error"));
			this.checkAlarmOnIgssObject.Font = null;
			this.errorProvider1.SetIconAlignment(this.checkAlarmOnIgssObject, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkAlarmOnIgssObject.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.checkAlarmOnIgssObject, ((int)(resources.GetObject("checkAlarmOnIgssObject.IconPadding"))));
			this.checkAlarmOnIgssObject.Name = "checkAlarmOnIgssObject";
			this.checkAlarmOnIgssObject.UseVisualStyleBackColor = true;
			// 
			// checkDontSendOnStartUp
			// 
			this.checkDontSendOnStartUp.AccessibleDescription = null;
			this.checkDontSendOnStartUp.AccessibleName = null;
			resources.ApplyResources(this.checkDontSendOnStartUp, "checkDontSendOnStartUp");
			this.checkDontSendOnStartUp.BackgroundImage = null;
			this.errorProvider1.SetError(this.checkDontSendOnStartUp, resources.GetString("checkDontSendOnStartUp.Error"));
			this.checkDontSendOnStartUp.Font = null;
			this.errorProvider1.SetIconAlignment(this.checkDontSendOnStartUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkDontSendOnStartUp.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.checkDontSendOnStartUp, ((int)(resources.GetObject("checkDontSendOnStartUp.IconPadding"))));
			this.checkDontSendOnStartUp.Name = "checkDontSendOnStartUp";
			this.checkDontSendOnStartUp.UseVisualStyleBackColor = true;
			// 
			// label41
			// 
			this.label41.AccessibleDescription = null;
			this.label41.AccessibleName = null;
			resources.ApplyResources(this.label41, "label41");
			this.errorProvider1.SetError(this.label41, resources.GetString("label41.Error"));
			this.label41.Font = null;
			this.errorProvider1.SetIconAlignment(this.label41, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label41.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label41, ((int)(resources.GetObject("label41.IconPadding"))));
			this.label41.Name = "label41";
			// 
			// tbServerErrorLimit
			// 
			this.tbServerErrorLimit.AccessibleDescription = null;
			this.tbServerErrorLimit.AccessibleName = null;
			resources.ApplyResources(this.tbServerErrorLimit, "tbServerErrorLimit");
			this.tbServerErrorLimit.BackgroundImage = null;
			this.errorProvider1.SetError(this.tbServerErrorLimit, resources.GetString("tbServerErrorLimit.Error"));
			this.tbServerErrorLimit.Font = null;
			this.errorProvider1.SetIconAlignment(this.tbServerErrorLimit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbServerErrorLimit.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tbServerErrorLimit, ((int)(resources.GetObject("tbServerErrorLimit.IconPadding"))));
			this.tbServerErrorLimit.InputType = _7TTextBox.NumEditType.Integer;
			this.tbServerErrorLimit.Name = "tbServerErrorLimit";
			// 
			// checkUseSendAlarmOnServerError
			// 
			this.checkUseSendAlarmOnServerError.AccessibleDescription = null;
			this.checkUseSendAlarmOnServerError.AccessibleName = null;
			resources.ApplyResources(this.checkUseSendAlarmOnServerError, "checkUseSendAlarmOnServerError");
			this.checkUseSendAlarmOnServerError.BackgroundImage = null;
			this.errorProvider1.SetError(this.checkUseSendAlarmOnServerError, resources.GetString("checkUseSendAlarmOnServerError.Error"));
			this.checkUseSendAlarmOnServerError.Font = null;
			this.errorProvider1.SetIconAlignment(this.checkUseSendAlarmOnServerError, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkUseSendAlarmOnServerError.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.checkUseSendAlarmOnServerError, ((int)(resources.GetObject("checkUseSendAlarmOnServerError.IconPadding"))));
			this.checkUseSendAlarmOnServerError.Name = "checkUseSendAlarmOnServerError";
			this.checkUseSendAlarmOnServerError.UseVisualStyleBackColor = true;
			// 
			// checkOnlySendReplyOnErrors
			// 
			this.checkOnlySendReplyOnErrors.AccessibleDescription = null;
			this.checkOnlySendReplyOnErrors.AccessibleName = null;
			resources.ApplyResources(this.checkOnlySendReplyOnErrors, "checkOnlySendReplyOnErrors");
			this.checkOnlySendReplyOnErrors.BackgroundImage = null;
			this.errorProvider1.SetError(this.checkOnlySendReplyOnErrors, resources.GetString("checkOnlySendReplyOnErrors.Error"));
			this.checkOnlySendReplyOnErrors.Font = null;
			this.errorProvider1.SetIconAlignment(this.checkOnlySendReplyOnErrors, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkOnlySendReplyOnErrors.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.checkOnlySendReplyOnErrors, ((int)(resources.GetObject("checkOnlySendReplyOnErrors.IconPadding"))));
			this.checkOnlySendReplyOnErrors.Name = "checkOnlySendReplyOnErrors";
			this.checkOnlySendReplyOnErrors.UseVisualStyleBackColor = true;
			// 
			// labelMinute
			// 
			this.labelMinute.AccessibleDescription = null;
			this.labelMinute.AccessibleName = null;
			resources.ApplyResources(this.labelMinute, "labelMinute");
			this.errorProvider1.SetError(this.labelMinute, resources.GetString("labelMinute.Error"));
			this.labelMinute.Font = null;
			this.errorProvider1.SetIconAlignment(this.labelMinute, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelMinute.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.labelMinute, ((int)(resources.GetObject("labelMinute.IconPadding"))));
			this.labelMinute.Name = "labelMinute";
			// 
			// tBCycleAlarms
			// 
			this.tBCycleAlarms.AccessibleDescription = null;
			this.tBCycleAlarms.AccessibleName = null;
			resources.ApplyResources(this.tBCycleAlarms, "tBCycleAlarms");
			this.tBCycleAlarms.BackgroundImage = null;
			this.errorProvider1.SetError(this.tBCycleAlarms, resources.GetString("tBCycleAlarms.Error"));
			this.tBCycleAlarms.Font = null;
			this.errorProvider1.SetIconAlignment(this.tBCycleAlarms, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBCycleAlarms.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tBCycleAlarms, ((int)(resources.GetObject("tBCycleAlarms.IconPadding"))));
			this.tBCycleAlarms.InputType = _7TTextBox.NumEditType.Integer;
			this.tBCycleAlarms.Name = "tBCycleAlarms";
			// 
			// checkBoxCycleAlarms
			// 
			this.checkBoxCycleAlarms.AccessibleDescription = null;
			this.checkBoxCycleAlarms.AccessibleName = null;
			resources.ApplyResources(this.checkBoxCycleAlarms, "checkBoxCycleAlarms");
			this.checkBoxCycleAlarms.BackgroundImage = null;
			this.errorProvider1.SetError(this.checkBoxCycleAlarms, resources.GetString("checkBoxCycleAlarms.Error"));
			this.checkBoxCycleAlarms.Font = null;
			this.errorProvider1.SetIconAlignment(this.checkBoxCycleAlarms, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkBoxCycleAlarms.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.checkBoxCycleAlarms, ((int)(resources.GetObject("checkBoxCycleAlarms.IconPadding"))));
			this.checkBoxCycleAlarms.Name = "checkBoxCycleAlarms";
			this.checkBoxCycleAlarms.UseVisualStyleBackColor = true;
			this.checkBoxCycleAlarms.CheckedChanged += new System.EventHandler(this.checkBoxCycleAlarms_CheckedChanged);
			// 
			// panel10
			// 
			this.panel10.AccessibleDescription = null;
			this.panel10.AccessibleName = null;
			resources.ApplyResources(this.panel10, "panel10");
			this.panel10.BackgroundImage = null;
			this.panel10.Controls.Add(this.cbSendAlarmBackup);
			this.errorProvider1.SetError(this.panel10, resources.GetString("panel10.Error"));
			this.panel10.Font = null;
			this.errorProvider1.SetIconAlignment(this.panel10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel10.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panel10, ((int)(resources.GetObject("panel10.IconPadding"))));
			this.panel10.Name = "panel10";
			// 
			// cbSendAlarmBackup
			// 
			this.cbSendAlarmBackup.AccessibleDescription = null;
			this.cbSendAlarmBackup.AccessibleName = null;
			resources.ApplyResources(this.cbSendAlarmBackup, "cbSendAlarmBackup");
			this.cbSendAlarmBackup.BackgroundImage = null;
			this.errorProvider1.SetError(this.cbSendAlarmBackup, resources.GetString("cbSendAlarmBackup.Error"));
			this.cbSendAlarmBackup.Font = null;
			this.errorProvider1.SetIconAlignment(this.cbSendAlarmBackup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbSendAlarmBackup.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.cbSendAlarmBackup, ((int)(resources.GetObject("cbSendAlarmBackup.IconPadding"))));
			this.cbSendAlarmBackup.Name = "cbSendAlarmBackup";
			this.cbSendAlarmBackup.UseVisualStyleBackColor = true;
			// 
			// panelEx20
			// 
			this.panelEx20.AccessibleDescription = null;
			this.panelEx20.AccessibleName = null;
			resources.ApplyResources(this.panelEx20, "panelEx20");
			this.panelEx20.CanvasColor = System.Drawing.SystemColors.Control;
			this.errorProvider1.SetError(this.panelEx20, resources.GetString("panelEx20.Error"));
			this.panelEx20.Font = null;
			this.errorProvider1.SetIconAlignment(this.panelEx20, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx20.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.panelEx20, ((int)(resources.GetObject("panelEx20.IconPadding"))));
			this.panelEx20.Name = "panelEx20";
			this.panelEx20.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx20.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.panelEx20.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx20.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.panelEx20.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.panelEx20.Style.ForeColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.panelEx20.Style.GradientAngle = 90;
			// 
			// labelSeconds
			// 
			this.labelSeconds.AccessibleDescription = null;
			this.labelSeconds.AccessibleName = null;
			resources.ApplyResources(this.labelSeconds, "labelSeconds");
			this.labelSeconds.BackColor = System.Drawing.Color.Transparent;
			this.errorProvider1.SetError(this.labelSeconds, resources.GetString("labelSeconds.Error"));
			this.labelSeconds.Font = null;
			this.errorProvider1.SetIconAlignment(this.labelSeconds, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelSeconds.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.labelSeconds, ((int)(resources.GetObject("labelSeconds.IconPadding"))));
			this.labelSeconds.Name = "labelSeconds";
			// 
			// labelDelayAlarms
			// 
			this.labelDelayAlarms.AccessibleDescription = null;
			this.labelDelayAlarms.AccessibleName = null;
			resources.ApplyResources(this.labelDelayAlarms, "labelDelayAlarms");
			this.labelDelayAlarms.BackColor = System.Drawing.Color.Transparent;
			this.errorProvider1.SetError(this.labelDelayAlarms, resources.GetString("labelDelayAlarms.Error"));
			this.labelDelayAlarms.Font = null;
			this.errorProvider1.SetIconAlignment(this.labelDelayAlarms, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDelayAlarms.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.labelDelayAlarms, ((int)(resources.GetObject("labelDelayAlarms.IconPadding"))));
			this.labelDelayAlarms.Name = "labelDelayAlarms";
			// 
			// tBAlarmDelay
			// 
			this.tBAlarmDelay.AccessibleDescription = null;
			this.tBAlarmDelay.AccessibleName = null;
			resources.ApplyResources(this.tBAlarmDelay, "tBAlarmDelay");
			this.tBAlarmDelay.BackgroundImage = null;
			this.errorProvider1.SetError(this.tBAlarmDelay, resources.GetString("tBAlarmDelay.Error"));
			this.tBAlarmDelay.Font = null;
			this.errorProvider1.SetIconAlignment(this.tBAlarmDelay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tBAlarmDelay.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.tBAlarmDelay, ((int)(resources.GetObject("tBAlarmDelay.IconPadding"))));
			this.tBAlarmDelay.InputType = _7TTextBox.NumEditType.Integer;
			this.tBAlarmDelay.Name = "tBAlarmDelay";
			// 
			// label40
			// 
			this.label40.AccessibleDescription = null;
			this.label40.AccessibleName = null;
			resources.ApplyResources(this.label40, "label40");
			this.errorProvider1.SetError(this.label40, resources.GetString("label40.Error"));
			this.label40.Font = null;
			this.errorProvider1.SetIconAlignment(this.label40, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label40.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label40, ((int)(resources.GetObject("label40.IconPadding"))));
			this.label40.Name = "label40";
			// 
			// label39
			// 
			this.label39.AccessibleDescription = null;
			this.label39.AccessibleName = null;
			resources.ApplyResources(this.label39, "label39");
			this.errorProvider1.SetError(this.label39, resources.GetString("label39.Error"));
			this.label39.Font = null;
			this.errorProvider1.SetIconAlignment(this.label39, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label39.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label39, ((int)(resources.GetObject("label39.IconPadding"))));
			this.label39.Name = "label39";
			// 
			// label38
			// 
			this.label38.AccessibleDescription = null;
			this.label38.AccessibleName = null;
			resources.ApplyResources(this.label38, "label38");
			this.label38.BackColor = System.Drawing.Color.Transparent;
			this.errorProvider1.SetError(this.label38, resources.GetString("label38.Error"));
			this.label38.Font = null;
			this.errorProvider1.SetIconAlignment(this.label38, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label38.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label38, ((int)(resources.GetObject("label38.IconPadding"))));
			this.label38.Name = "label38";
			// 
			// label36
			// 
			this.label36.AccessibleDescription = null;
			this.label36.AccessibleName = null;
			resources.ApplyResources(this.label36, "label36");
			this.label36.BackColor = System.Drawing.Color.Transparent;
			this.errorProvider1.SetError(this.label36, resources.GetString("label36.Error"));
			this.label36.Font = null;
			this.errorProvider1.SetIconAlignment(this.label36, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label36.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label36, ((int)(resources.GetObject("label36.IconPadding"))));
			this.label36.Name = "label36";
			// 
			// checkRestartAlarmProcess
			// 
			this.checkRestartAlarmProcess.AccessibleDescription = null;
			this.checkRestartAlarmProcess.AccessibleName = null;
			resources.ApplyResources(this.checkRestartAlarmProcess, "checkRestartAlarmProcess");
			this.checkRestartAlarmProcess.BackgroundImage = null;
			this.errorProvider1.SetError(this.checkRestartAlarmProcess, resources.GetString("checkRestartAlarmProcess.Error"));
			this.checkRestartAlarmProcess.Font = null;
			this.errorProvider1.SetIconAlignment(this.checkRestartAlarmProcess, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkRestartAlarmProcess.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.checkRestartAlarmProcess, ((int)(resources.GetObject("checkRestartAlarmProcess.IconPadding"))));
			this.checkRestartAlarmProcess.Name = "checkRestartAlarmProcess";
			this.checkRestartAlarmProcess.UseVisualStyleBackColor = true;
			this.checkRestartAlarmProcess.CheckedChanged += new System.EventHandler(this.checkRestartAlarmProcess_CheckedChanged);
			// 
			// rBBoth
			// 
			this.rBBoth.AccessibleDescription = null;
			this.rBBoth.AccessibleName = null;
			resources.ApplyResources(this.rBBoth, "rBBoth");
			this.rBBoth.BackgroundImage = null;
			this.errorProvider1.SetError(this.rBBoth, resources.GetString("rBBoth.Error"));
			this.rBBoth.Font = null;
			this.errorProvider1.SetIconAlignment(this.rBBoth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rBBoth.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.rBBoth, ((int)(resources.GetObject("rBBoth.IconPadding"))));
			this.rBBoth.Name = "rBBoth";
			this.rBBoth.UseVisualStyleBackColor = true;
			// 
			// rBObjectNumber
			// 
			this.rBObjectNumber.AccessibleDescription = null;
			this.rBObjectNumber.AccessibleName = null;
			resources.ApplyResources(this.rBObjectNumber, "rBObjectNumber");
			this.rBObjectNumber.BackgroundImage = null;
			this.errorProvider1.SetError(this.rBObjectNumber, resources.GetString("rBObjectNumber.Error"));
			this.rBObjectNumber.Font = null;
			this.errorProvider1.SetIconAlignment(this.rBObjectNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rBObjectNumber.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.rBObjectNumber, ((int)(resources.GetObject("rBObjectNumber.IconPadding"))));
			this.rBObjectNumber.Name = "rBObjectNumber";
			this.rBObjectNumber.UseVisualStyleBackColor = true;
			// 
			// rBAlarmNumber
			// 
			this.rBAlarmNumber.AccessibleDescription = null;
			this.rBAlarmNumber.AccessibleName = null;
			resources.ApplyResources(this.rBAlarmNumber, "rBAlarmNumber");
			this.rBAlarmNumber.BackgroundImage = null;
			this.rBAlarmNumber.Checked = true;
			this.errorProvider1.SetError(this.rBAlarmNumber, resources.GetString("rBAlarmNumber.Error"));
			this.rBAlarmNumber.Font = null;
			this.errorProvider1.SetIconAlignment(this.rBAlarmNumber, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rBAlarmNumber.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.rBAlarmNumber, ((int)(resources.GetObject("rBAlarmNumber.IconPadding"))));
			this.rBAlarmNumber.Name = "rBAlarmNumber";
			this.rBAlarmNumber.TabStop = true;
			this.rBAlarmNumber.UseVisualStyleBackColor = true;
			// 
			// label14
			// 
			this.label14.AccessibleDescription = null;
			this.label14.AccessibleName = null;
			resources.ApplyResources(this.label14, "label14");
			this.errorProvider1.SetError(this.label14, resources.GetString("label14.Error"));
			this.label14.Font = null;
			this.errorProvider1.SetIconAlignment(this.label14, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label14.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label14, ((int)(resources.GetObject("label14.IconPadding"))));
			this.label14.Name = "label14";
			// 
			// checkSendOnAcknowledge
			// 
			this.checkSendOnAcknowledge.AccessibleDescription = null;
			this.checkSendOnAcknowledge.AccessibleName = null;
			resources.ApplyResources(this.checkSendOnAcknowledge, "checkSendOnAcknowledge");
			this.checkSendOnAcknowledge.BackgroundImage = null;
			this.errorProvider1.SetError(this.checkSendOnAcknowledge, resources.GetString("checkSendOnAcknowledge.Error"));
			this.checkSendOnAcknowledge.Font = null;
			this.errorProvider1.SetIconAlignment(this.checkSendOnAcknowledge, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkSendOnAcknowledge.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.checkSendOnAcknowledge, ((int)(resources.GetObject("checkSendOnAcknowledge.IconPadding"))));
			this.checkSendOnAcknowledge.Name = "checkSendOnAcknowledge";
			this.checkSendOnAcknowledge.UseVisualStyleBackColor = true;
			// 
			// checkSendOnAlarmEnded
			// 
			this.checkSendOnAlarmEnded.AccessibleDescription = null;
			this.checkSendOnAlarmEnded.AccessibleName = null;
			resources.ApplyResources(this.checkSendOnAlarmEnded, "checkSendOnAlarmEnded");
			this.checkSendOnAlarmEnded.BackgroundImage = null;
			this.errorProvider1.SetError(this.checkSendOnAlarmEnded, resources.GetString("checkSendOnAlarmEnded.Error"));
			this.checkSendOnAlarmEnded.Font = null;
			this.errorProvider1.SetIconAlignment(this.checkSendOnAlarmEnded, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkSendOnAlarmEnded.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.checkSendOnAlarmEnded, ((int)(resources.GetObject("checkSendOnAlarmEnded.IconPadding"))));
			this.checkSendOnAlarmEnded.Name = "checkSendOnAlarmEnded";
			this.checkSendOnAlarmEnded.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.AccessibleDescription = null;
			this.label12.AccessibleName = null;
			resources.ApplyResources(this.label12, "label12");
			this.errorProvider1.SetError(this.label12, resources.GetString("label12.Error"));
			this.label12.Font = null;
			this.errorProvider1.SetIconAlignment(this.label12, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label12.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label12, ((int)(resources.GetObject("label12.IconPadding"))));
			this.label12.Name = "label12";
			// 
			// label11
			// 
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.errorProvider1.SetError(this.label11, resources.GetString("label11.Error"));
			this.label11.Font = null;
			this.errorProvider1.SetIconAlignment(this.label11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label11.IconAlignment"))));
			this.errorProvider1.SetIconPadding(this.label11, ((int)(resources.GetObject("label11.IconPadding"))));
			this.label11.Name = "label11";
        }

        #endregion
    }
}
