using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using RMS;
namespace RmsMenu
{
    partial class Standardrpt3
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Tabular = new System.Windows.Forms.RadioButton();
            this.Columnar = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RMSMenuHelp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tabular
            // 
            this.Tabular.AutoSize = true;
            this.Tabular.Location = new System.Drawing.Point(25, 23);
            this.Tabular.Name = "Tabular";
            this.Tabular.Size = new System.Drawing.Size(100, 17);
            this.Tabular.TabIndex = 4;
            this.Tabular.TabStop = true;
            this.Tabular.Text = "Overview report";
            this.Tabular.UseVisualStyleBackColor = true;
            // 
            // Columnar
            // 
            this.Columnar.AutoSize = true;
            this.Columnar.Location = new System.Drawing.Point(25, 48);
            this.Columnar.Name = "Columnar";
            this.Columnar.Size = new System.Drawing.Size(82, 17);
            this.Columnar.TabIndex = 3;
            this.Columnar.TabStop = true;
            this.Columnar.Text = "Detail report";
            this.Columnar.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Tabular);
            this.groupBox1.Controls.Add(this.Columnar);
            this.groupBox1.Location = new System.Drawing.Point(16, 22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(162, 80);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Report output";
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
            this.RMSMenuHelp.TabIndex = 11;
            this.RMSMenuHelp.UseVisualStyleBackColor = false;
            this.RMSMenuHelp.Click += new System.EventHandler(this.RMSMenuHelp_Click);
            // 
            // Standardrpt3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RMSMenuHelp);
            this.Controls.Add(this.groupBox1);
            this.Name = "Standardrpt3";
            this.Size = new System.Drawing.Size(509, 390);
            this.Load += new System.EventHandler(this.Standardrpt3_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public RadioButton Tabular;
        public RadioButton Columnar;
        private GroupBox groupBox1;
        private Button RMSMenuHelp;
    }
}
