using System;
using System.Windows.Forms;
namespace RmsMenu
{
    partial class Standardrpt1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.ReportNames = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Daily = new System.Windows.Forms.RadioButton();
            this.Weekly = new System.Windows.Forms.RadioButton();
            this.Monthly = new System.Windows.Forms.RadioButton();
            this.Quarterly = new System.Windows.Forms.RadioButton();
            this.Yearly = new System.Windows.Forms.RadioButton();
            this.RMSMenuHelp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Report format";
            // 
            // ReportNames
            // 
            this.ReportNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReportNames.Location = new System.Drawing.Point(110, 22);
            this.ReportNames.Name = "ReportNames";
            this.ReportNames.Size = new System.Drawing.Size(220, 21);
            this.ReportNames.TabIndex = 1;
            // 
            // Daily
            // 
            this.Daily.AutoSize = true;
            this.Daily.Checked = true;
            this.Daily.Location = new System.Drawing.Point(25, 23);
            this.Daily.Name = "Daily";
            this.Daily.TabIndex = 0;
            this.Daily.TabStop = true;
            this.Daily.Text = "Daily";
            // 
            // Weekly
            // 
            this.Weekly.AutoSize = true;
            this.Weekly.Location = new System.Drawing.Point(25, 46);
            this.Weekly.Name = "Weekly";
            this.Weekly.TabIndex = 1;
            this.Weekly.Text = "Weekly";
            // 
            // Monthly
            // 
            this.Monthly.AutoSize = true;
            this.Monthly.Location = new System.Drawing.Point(25, 69);
            this.Monthly.Name = "Monthly";
            this.Monthly.TabIndex = 2;
            this.Monthly.Text = "Monthly";
            // 
            // Quarterly
            // 
            this.Quarterly.AutoSize = true;
            this.Quarterly.Location = new System.Drawing.Point(25, 92);
            this.Quarterly.Name = "Quarterly";
            this.Quarterly.TabIndex = 3;
            this.Quarterly.Text = "Quarterly";
            // 
            // Yearly
            // 
            this.Yearly.AutoSize = true;
            this.Yearly.Location = new System.Drawing.Point(25, 115);
            this.Yearly.Name = "Yearly";
            this.Yearly.TabIndex = 4;
            this.Yearly.Text = "Yearly";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Daily);
            this.groupBox1.Controls.Add(this.Weekly);
            this.groupBox1.Controls.Add(this.Monthly);
            this.groupBox1.Controls.Add(this.Quarterly);
            this.groupBox1.Controls.Add(this.Yearly);
            this.groupBox1.Location = new System.Drawing.Point(16, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(162, 145);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Report period";
            // 
            // RMSMenuHelp
            // 
            this.RMSMenuHelp.BackColor = System.Drawing.Color.Transparent;
            this.RMSMenuHelp.FlatAppearance.BorderSize = 0;
            this.RMSMenuHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RMSMenuHelp.Image = global::RmsMenu.Properties.Resources.help_icon;
            this.RMSMenuHelp.Location = new System.Drawing.Point(479, 2);
            this.RMSMenuHelp.Name = "RMSMenuHelp";
            this.RMSMenuHelp.Size = new System.Drawing.Size(18, 18);
            this.RMSMenuHelp.TabIndex = 3;
            this.RMSMenuHelp.UseVisualStyleBackColor = false;
            this.RMSMenuHelp.Click += new System.EventHandler(this.RMSMenuHelp_Click);
            // 
            // Standardrpt1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RMSMenuHelp);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ReportNames);
            this.Controls.Add(this.label1);
            this.Name = "Standardrpt1";
            this.Size = new System.Drawing.Size(509, 250);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private Label label1;
        public ComboBox ReportNames;
        private GroupBox groupBox1;
        public RadioButton Daily;
        public RadioButton Weekly;
        public RadioButton Monthly;
        public RadioButton Quarterly;
        public RadioButton Yearly;
        private Button RMSMenuHelp;
    }
}
