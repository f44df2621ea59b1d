using System.Windows.Forms;
using RMS.Properties;
namespace RMS
{
    partial class AddOther
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button Cancel;
        private Button OK;
        private GroupBox InsertTextGroup;
        private Label label9;
        private Label EventLabel;
        private Label label1;
        public ComboBox EventAdd;
        public TextBox AddOtherTextValue;
        public CheckBox AddOtherAfterdata;
        public CheckBox AddOtherEventFound;
        public CheckBox AddOtherDataFound;
        public ComboBox AddOthertype;
        private Label Eventno;
        public ComboBox EventNumber;
        public CheckBox AddOtherInsertText;
        private Button RMSHelp;
        private Label lblExpression;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Cancel = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.InsertTextGroup = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.AddOtherTextValue = new System.Windows.Forms.TextBox();
            this.AddOtherAfterdata = new System.Windows.Forms.CheckBox();
            this.AddOtherEventFound = new System.Windows.Forms.CheckBox();
            this.AddOtherDataFound = new System.Windows.Forms.CheckBox();
            this.EventLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.AddOthertype = new System.Windows.Forms.ComboBox();
            this.EventAdd = new System.Windows.Forms.ComboBox();
            this.Eventno = new System.Windows.Forms.Label();
            this.EventNumber = new System.Windows.Forms.ComboBox();
            this.AddOtherInsertText = new System.Windows.Forms.CheckBox();
            this.ExpressionCombo = new System.Windows.Forms.ComboBox();
            this.lblExpression = new System.Windows.Forms.Label();
            this.RMSHelp = new System.Windows.Forms.Button();
            this.InsertTextGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(362, 276);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(70, 28);
            this.Cancel.TabIndex = 9;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(274, 276);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(70, 28);
            this.OK.TabIndex = 8;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // InsertTextGroup
            // 
            this.InsertTextGroup.Controls.Add(this.label9);
            this.InsertTextGroup.Controls.Add(this.AddOtherTextValue);
            this.InsertTextGroup.Controls.Add(this.AddOtherAfterdata);
            this.InsertTextGroup.Controls.Add(this.AddOtherEventFound);
            this.InsertTextGroup.Controls.Add(this.AddOtherDataFound);
            this.InsertTextGroup.Location = new System.Drawing.Point(8, 119);
            this.InsertTextGroup.Name = "InsertTextGroup";
            this.InsertTextGroup.Size = new System.Drawing.Size(424, 141);
            this.InsertTextGroup.TabIndex = 71;
            this.InsertTextGroup.TabStop = false;
            this.InsertTextGroup.Text = "Insert text";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Text to insert";
            // 
            // AddOtherTextValue
            // 
            this.AddOtherTextValue.Location = new System.Drawing.Point(87, 114);
            this.AddOtherTextValue.Name = "AddOtherTextValue";
            this.AddOtherTextValue.Size = new System.Drawing.Size(113, 20);
            this.AddOtherTextValue.TabIndex = 5;
            // 
            // AddOtherAfterdata
            // 
            this.AddOtherAfterdata.AutoSize = true;
            this.AddOtherAfterdata.Location = new System.Drawing.Point(20, 82);
            this.AddOtherAfterdata.Name = "AddOtherAfterdata";
            this.AddOtherAfterdata.Size = new System.Drawing.Size(72, 17);
            this.AddOtherAfterdata.TabIndex = 4;
            this.AddOtherAfterdata.Text = "After data";
            this.AddOtherAfterdata.UseVisualStyleBackColor = true;
            // 
            // AddOtherEventFound
            // 
            this.AddOtherEventFound.AutoSize = true;
            this.AddOtherEventFound.Location = new System.Drawing.Point(20, 56);
            this.AddOtherEventFound.Name = "AddOtherEventFound";
            this.AddOtherEventFound.Size = new System.Drawing.Size(116, 17);
            this.AddOtherEventFound.TabIndex = 3;
            this.AddOtherEventFound.Text = "Only if Event found";
            this.AddOtherEventFound.UseVisualStyleBackColor = true;
            // 
            // AddOtherDataFound
            // 
            this.AddOtherDataFound.AutoSize = true;
            this.AddOtherDataFound.Location = new System.Drawing.Point(20, 31);
            this.AddOtherDataFound.Name = "AddOtherDataFound";
            this.AddOtherDataFound.Size = new System.Drawing.Size(109, 17);
            this.AddOtherDataFound.TabIndex = 2;
            this.AddOtherDataFound.Text = "Only if data found";
            this.AddOtherDataFound.UseVisualStyleBackColor = true;
            // 
            // EventLabel
            // 
            this.EventLabel.AutoSize = true;
            this.EventLabel.Location = new System.Drawing.Point(217, 31);
            this.EventLabel.Name = "EventLabel";
            this.EventLabel.Size = new System.Drawing.Size(66, 13);
            this.EventLabel.TabIndex = 77;
            this.EventLabel.Text = "Event Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 76;
            this.label1.Text = "Type";
            // 
            // AddOthertype
            // 
            this.AddOthertype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AddOthertype.FormattingEnabled = true;
            this.AddOthertype.Location = new System.Drawing.Point(67, 27);
            this.AddOthertype.Name = "AddOthertype";
            this.AddOthertype.Size = new System.Drawing.Size(122, 21);
            this.AddOthertype.TabIndex = 0;
            this.AddOthertype.SelectedIndexChanged += new System.EventHandler(this.AddOthertype_SelectedIndexChanged);
            // 
            // EventAdd
            // 
            this.EventAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EventAdd.FormattingEnabled = true;
            this.EventAdd.Location = new System.Drawing.Point(302, 28);
            this.EventAdd.Name = "EventAdd";
            this.EventAdd.Size = new System.Drawing.Size(137, 21);
            this.EventAdd.TabIndex = 6;
            // 
            // Eventno
            // 
            this.Eventno.AutoSize = true;
            this.Eventno.Location = new System.Drawing.Point(217, 62);
            this.Eventno.Name = "Eventno";
            this.Eventno.Size = new System.Drawing.Size(52, 13);
            this.Eventno.TabIndex = 110;
            this.Eventno.Text = "Event No";
            // 
            // EventNumber
            // 
            this.EventNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EventNumber.FormattingEnabled = true;
            this.EventNumber.Location = new System.Drawing.Point(302, 59);
            this.EventNumber.Name = "EventNumber";
            this.EventNumber.Size = new System.Drawing.Size(137, 21);
            this.EventNumber.TabIndex = 7;
            // 
            // AddOtherInsertText
            // 
            this.AddOtherInsertText.AutoSize = true;
            this.AddOtherInsertText.Location = new System.Drawing.Point(10, 91);
            this.AddOtherInsertText.Name = "AddOtherInsertText";
            this.AddOtherInsertText.Size = new System.Drawing.Size(72, 17);
            this.AddOtherInsertText.TabIndex = 1;
            this.AddOtherInsertText.Text = "Insert text";
            this.AddOtherInsertText.UseVisualStyleBackColor = true;
            this.AddOtherInsertText.CheckedChanged += new System.EventHandler(this.AddOtherInsertText_CheckedChanged);
            // 
            // ExpressionCombo
            // 
            this.ExpressionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExpressionCombo.FormattingEnabled = true;
            this.ExpressionCombo.Location = new System.Drawing.Point(67, 59);
            this.ExpressionCombo.Name = "ExpressionCombo";
            this.ExpressionCombo.Size = new System.Drawing.Size(122, 21);
            this.ExpressionCombo.TabIndex = 111;
            // 
            // lblExpression
            // 
            this.lblExpression.AutoSize = true;
            this.lblExpression.Location = new System.Drawing.Point(3, 62);
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.Size = new System.Drawing.Size(58, 13);
            this.lblExpression.TabIndex = 112;
            this.lblExpression.Text = "Expression";
            // 
            // RMSHelp
            // 
            this.RMSHelp.BackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RMSHelp.Image = global::RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new System.Drawing.Point(442, 3);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new System.Drawing.Size(17, 17);
            this.RMSHelp.TabIndex = 9;
            this.RMSHelp.UseVisualStyleBackColor = true;
            this.RMSHelp.Click += new System.EventHandler(this.RMSHelp_Click);
            // 
            // AddOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 316);
            this.Controls.Add(this.lblExpression);
            this.Controls.Add(this.ExpressionCombo);
            this.Controls.Add(this.RMSHelp);
            this.Controls.Add(this.AddOtherInsertText);
            this.Controls.Add(this.Eventno);
            this.Controls.Add(this.EventNumber);
            this.Controls.Add(this.EventLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.AddOthertype);
            this.Controls.Add(this.EventAdd);
            this.Controls.Add(this.InsertTextGroup);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOther";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Other";
            this.Load += new System.EventHandler(this.AddOther_Load);
            this.InsertTextGroup.ResumeLayout(false);
            this.InsertTextGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
