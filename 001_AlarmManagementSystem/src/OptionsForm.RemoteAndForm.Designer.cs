namespace AlarmManagementSystem
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.Editors;

    /// <summary>
    /// User Layer
    /// </summary>
    public partial class OptionsForm : DevComponents.DotNetBar.Office2007Form
    {
        #region Initialize Components


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmManagementSystem.OptionsForm));
            // 
            // cbAtom
            // 
            resources.ApplyResources(this.cbAtom, "cbAtom");
            this.cbAtom.BackgroundImage = null;
            this.cbAtom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.errorProvider1.SetError(this.cbAtom, resources.GetString("cbAtom.Error"));
            this.cbAtom.Font = null;
            this.errorProvider1.SetIconAlignment(this.cbAtom, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cbAtom.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cbAtom, ((int)(resources.GetObject("cbAtom.IconPadding"))));
            this.cbAtom.Name = "cbAtom";
            // 
            // radioSmsValue
            // 
            this.radioSmsValue.AccessibleDescription = null;
            this.radioSmsValue.AccessibleName = null;
            resources.ApplyResources(this.radioSmsValue, "radioSmsValue");
            this.radioSmsValue.BackgroundImage = null;
            this.errorProvider1.SetError(this.radioSmsValue, resources.GetString("radioSmsValue.Error"));
            this.radioSmsValue.Font = null;
            this.errorProvider1.SetIconAlignment(this.radioSmsValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioSmsValue.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.radioSmsValue, ((int)(resources.GetObject("radioSmsValue.IconPadding"))));
            this.radioSmsValue.Name = "radioSmsValue";
            this.radioSmsValue.TabStop = true;
            this.radioSmsValue.UseVisualStyleBackColor = true;
            // 
            // radioSetValue
            // 
            this.radioSetValue.AccessibleDescription = null;
            this.radioSetValue.AccessibleName = null;
            resources.ApplyResources(this.radioSetValue, "radioSetValue");
            this.radioSetValue.BackgroundImage = null;
            this.radioSetValue.Checked = true;
            this.errorProvider1.SetError(this.radioSetValue, resources.GetString("radioSetValue.Error"));
            this.radioSetValue.Font = null;
            this.errorProvider1.SetIconAlignment(this.radioSetValue, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioSetValue.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.radioSetValue, ((int)(resources.GetObject("radioSetValue.IconPadding"))));
            this.radioSetValue.Name = "radioSetValue";
            this.radioSetValue.TabStop = true;
            this.radioSetValue.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            this.label44.AccessibleDescription = null;
            this.label44.AccessibleName = null;
            resources.ApplyResources(this.label44, "label44");
            this.errorProvider1.SetError(this.label44, resources.GetString("label44.Error"));
            this.label44.Font = null;
            this.errorProvider1.SetIconAlignment(this.label44, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label44.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label44, ((int)(resources.GetObject("label44.IconPadding"))));
            this.label44.Name = "label44";
            // 
            // label43
            // 
            this.label43.AccessibleDescription = null;
            this.label43.AccessibleName = null;
            resources.ApplyResources(this.label43, "label43");
            this.errorProvider1.SetError(this.label43, resources.GetString("label43.Error"));
            this.label43.Font = null;
            this.errorProvider1.SetIconAlignment(this.label43, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label43.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label43, ((int)(resources.GetObject("label43.IconPadding"))));
            this.label43.Name = "label43";
            // 
            // checkEnableRemoteControl
            // 
            this.checkEnableRemoteControl.AccessibleDescription = null;
            this.checkEnableRemoteControl.AccessibleName = null;
            resources.ApplyResources(this.checkEnableRemoteControl, "checkEnableRemoteControl");
            this.checkEnableRemoteControl.BackgroundImage = null;
            this.errorProvider1.SetError(this.checkEnableRemoteControl, resources.GetString("checkEnableRemoteControl.Error"));
            this.checkEnableRemoteControl.Font = null;
            this.errorProvider1.SetIconAlignment(this.checkEnableRemoteControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkEnableRemoteControl.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.checkEnableRemoteControl, ((int)(resources.GetObject("checkEnableRemoteControl.IconPadding"))));
            this.checkEnableRemoteControl.Name = "checkEnableRemoteControl";
            this.checkEnableRemoteControl.UseVisualStyleBackColor = true;
            this.checkEnableRemoteControl.CheckedChanged += new System.EventHandler(this.checkEnableRemoteControl_CheckedChanged);
            // 
            // label42
            // 
            this.label42.AccessibleDescription = null;
            this.label42.AccessibleName = null;
            resources.ApplyResources(this.label42, "label42");
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label42, resources.GetString("label42.Error"));
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.errorProvider1.SetIconAlignment(this.label42, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label42.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label42, ((int)(resources.GetObject("label42.IconPadding"))));
            this.label42.Name = "label42";
            // 
            // panel11
            // 
            this.panel11.AccessibleDescription = null;
            this.panel11.AccessibleName = null;
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.BackColor = System.Drawing.Color.Transparent;
            this.panel11.BackgroundImage = global::AlarmManagementSystem.Properties.Resources.remotemobile;
            this.errorProvider1.SetError(this.panel11, resources.GetString("panel11.Error"));
            this.panel11.Font = null;
            this.errorProvider1.SetIconAlignment(this.panel11, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel11.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel11, ((int)(resources.GetObject("panel11.IconPadding"))));
            this.panel11.Name = "panel11";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // panel12
            // 
            this.panel12.AccessibleDescription = null;
            this.panel12.AccessibleName = null;
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.BackgroundImage = null;
            this.panel12.Controls.Add(this.panelSelector);
            this.errorProvider1.SetError(this.panel12, resources.GetString("panel12.Error"));
            this.panel12.Font = null;
            this.errorProvider1.SetIconAlignment(this.panel12, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel12.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel12, ((int)(resources.GetObject("panel12.IconPadding"))));
            this.panel12.Name = "panel12";
            // 
            // panel13
            // 
            this.panel13.AccessibleDescription = null;
            this.panel13.AccessibleName = null;
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.BackColor = System.Drawing.Color.Transparent;
            this.panel13.BackgroundImage = null;
            this.panel13.Controls.Add(this.buttonOK);
            this.panel13.Controls.Add(this.buttonCancel);
            this.errorProvider1.SetError(this.panel13, resources.GetString("panel13.Error"));
            this.panel13.Font = null;
            this.errorProvider1.SetIconAlignment(this.panel13, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel13.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel13, ((int)(resources.GetObject("panel13.IconPadding"))));
            this.panel13.Name = "panel13";
            // 
            // panel14
            // 
            this.panel14.AccessibleDescription = null;
            this.panel14.AccessibleName = null;
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.BackgroundImage = null;
            this.panel14.Controls.Add(this.tabControlOptions);
            this.errorProvider1.SetError(this.panel14, resources.GetString("panel14.Error"));
            this.panel14.Font = null;
            this.errorProvider1.SetIconAlignment(this.panel14, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel14.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel14, ((int)(resources.GetObject("panel14.IconPadding"))));
            this.panel14.Name = "panel14";
            // 
            // _7TTextBox1
            // 
            this._7TTextBox1.AccessibleDescription = null;
            this._7TTextBox1.AccessibleName = null;
            resources.ApplyResources(this._7TTextBox1, "_7TTextBox1");
            this._7TTextBox1.BackgroundImage = null;
            this.errorProvider1.SetError(this._7TTextBox1, resources.GetString("_7TTextBox1.Error"));
            this._7TTextBox1.Font = null;
            this.errorProvider1.SetIconAlignment(this._7TTextBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_7TTextBox1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this._7TTextBox1, ((int)(resources.GetObject("_7TTextBox1.IconPadding"))));
            this._7TTextBox1.InputType = _7TTextBox.NumEditType.Integer;
            this._7TTextBox1.Name = "_7TTextBox1";
            // 
            // _7TTextBox2
            // 
            this._7TTextBox2.AccessibleDescription = null;
            this._7TTextBox2.AccessibleName = null;
            resources.ApplyResources(this._7TTextBox2, "_7TTextBox2");
            this._7TTextBox2.BackgroundImage = null;
            this.errorProvider1.SetError(this._7TTextBox2, resources.GetString("_7TTextBox2.Error"));
            this._7TTextBox2.Font = null;
            this.errorProvider1.SetIconAlignment(this._7TTextBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_7TTextBox2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this._7TTextBox2, ((int)(resources.GetObject("_7TTextBox2.IconPadding"))));
            this._7TTextBox2.InputType = _7TTextBox.NumEditType.Integer;
            this._7TTextBox2.Name = "_7TTextBox2";
            // 
            // _7TTextBox3
            // 
            this._7TTextBox3.AccessibleDescription = null;
            this._7TTextBox3.AccessibleName = null;
            resources.ApplyResources(this._7TTextBox3, "_7TTextBox3");
            this._7TTextBox3.BackgroundImage = null;
            this.errorProvider1.SetError(this._7TTextBox3, resources.GetString("_7TTextBox3.Error"));
            this._7TTextBox3.Font = null;
            this.errorProvider1.SetIconAlignment(this._7TTextBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_7TTextBox3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this._7TTextBox3, ((int)(resources.GetObject("_7TTextBox3.IconPadding"))));
            this._7TTextBox3.InputType = _7TTextBox.NumEditType.Integer;
            this._7TTextBox3.Name = "_7TTextBox3";
            // 
            // _7TTextBox4
            // 
            this._7TTextBox4.AccessibleDescription = null;
            this._7TTextBox4.AccessibleName = null;
            resources.ApplyResources(this._7TTextBox4, "_7TTextBox4");
            this._7TTextBox4.BackgroundImage = null;
            this.errorProvider1.SetError(this._7TTextBox4, resources.GetString("_7TTextBox4.Error"));
            this._7TTextBox4.Font = null;
            this.errorProvider1.SetIconAlignment(this._7TTextBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_7TTextBox4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this._7TTextBox4, ((int)(resources.GetObject("_7TTextBox4.IconPadding"))));
            this._7TTextBox4.InputType = _7TTextBox.NumEditType.Integer;
            this._7TTextBox4.Name = "_7TTextBox4";
            // 
            // OptionsForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel14);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel13);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OptionsForm_HelpButtonClicked);
            this.Resize += new System.EventHandler(this.OptionsForm_Resize);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OptionsForm_HelpRequested);
            this.panelSelector.ResumeLayout(false);
            this.menuSMSoptionlist.ResumeLayout(false);
            this.tabPageSMSAlarms.ResumeLayout(false);
            this.tabPageSMSAlarms.PerformLayout();
            this.gBVerifiedPhoneNumbers.ResumeLayout(false);
            this.gBVerifiedPhoneNumbers.PerformLayout();
            this.tabPageExtended.ResumeLayout(false);
            this.tabPageExtended.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeDailyMessageOp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeDailyMessage)).EndInit();
            this.tabPageServiceProviders.ResumeLayout(false);
            this.tabPageServiceProviders.PerformLayout();
            this.tabPageSMS.ResumeLayout(false);
            this.tabPageSMS.PerformLayout();
            this.tabPageEventLog.ResumeLayout(false);
            this.tabPageEventLog.PerformLayout();
            this.tabPageAlarm.ResumeLayout(false);
            this.tabPageAlarm.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabPagePersonalize.ResumeLayout(false);
            this.tabPagePersonalize.PerformLayout();
            this.tabControlOptions.ResumeLayout(false);
            this.tabPageSMSRemote.ResumeLayout(false);
            this.tabPageSMSRemote.PerformLayout();
            this.groupBoxGetValues.ResumeLayout(false);
            this.groupBoxGetValues.PerformLayout();
            this.groupBoxCommandList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSmsCommands)).EndInit();
            this.groupBoxCommand.ResumeLayout(false);
            this.groupBoxCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
