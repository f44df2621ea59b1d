using System.Data.Odbc;
using System.Data.SqlClient;
using System.Windows.Forms;
using RMS;
namespace RmsMenu
{
    partial class Standardrpt2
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
            this.AvailableSections = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.SectionsInReport = new System.Windows.Forms.ListView();
            this.label4 = new System.Windows.Forms.Label();
            this.ShiftRight = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.ShiftLeft = new System.Windows.Forms.Button();
            this.GroupShiftLf = new System.Windows.Forms.Button();
            this.GroupShiftRt = new System.Windows.Forms.Button();
            this.RMSMenuHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // AvailableSections
            // 
            this.AvailableSections.FullRowSelect = true;
            this.AvailableSections.Location = new System.Drawing.Point(13, 67);
            this.AvailableSections.Name = "AvailableSections";
            this.AvailableSections.Size = new System.Drawing.Size(212, 231);
            this.AvailableSections.TabIndex = 57;
            this.AvailableSections.TileSize = new System.Drawing.Size(168, 15);
            this.AvailableSections.UseCompatibleStateImageBehavior = false;
            this.AvailableSections.View = System.Windows.Forms.View.Tile;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 20);
            this.label1.TabIndex = 56;
            this.label1.Text = "Select section";
            // 
            // SectionsInReport
            // 
            this.SectionsInReport.FullRowSelect = true;
            this.SectionsInReport.Location = new System.Drawing.Point(284, 67);
            this.SectionsInReport.Name = "SectionsInReport";
            this.SectionsInReport.Size = new System.Drawing.Size(208, 231);
            this.SectionsInReport.TabIndex = 49;
            this.SectionsInReport.TileSize = new System.Drawing.Size(168, 15);
            this.SectionsInReport.UseCompatibleStateImageBehavior = false;
            this.SectionsInReport.View = System.Windows.Forms.View.Tile;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(295, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 16);
            this.label4.TabIndex = 55;
            this.label4.Text = "Sections in report";
            // 
            // ShiftRight
            // 
            this.ShiftRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShiftRight.Location = new System.Drawing.Point(231, 108);
            this.ShiftRight.Name = "ShiftRight";
            this.ShiftRight.Size = new System.Drawing.Size(47, 29);
            this.ShiftRight.TabIndex = 50;
            this.ShiftRight.Text = ">";
            this.ShiftRight.UseVisualStyleBackColor = true;
            this.ShiftRight.Click += new System.EventHandler(this.ShiftRight_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(13, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 16);
            this.label3.TabIndex = 54;
            this.label3.Text = "Available section";
            // 
            // ShiftLeft
            // 
            this.ShiftLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShiftLeft.Location = new System.Drawing.Point(231, 190);
            this.ShiftLeft.Name = "ShiftLeft";
            this.ShiftLeft.Size = new System.Drawing.Size(47, 29);
            this.ShiftLeft.TabIndex = 51;
            this.ShiftLeft.Text = "<";
            this.ShiftLeft.UseVisualStyleBackColor = true;
            this.ShiftLeft.Click += new System.EventHandler(this.ShiftLeft_Click);
            // 
            // GroupShiftLf
            // 
            this.GroupShiftLf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupShiftLf.Location = new System.Drawing.Point(231, 229);
            this.GroupShiftLf.Name = "GroupShiftLf";
            this.GroupShiftLf.Size = new System.Drawing.Size(47, 29);
            this.GroupShiftLf.TabIndex = 53;
            this.GroupShiftLf.Text = "<<";
            this.GroupShiftLf.UseVisualStyleBackColor = true;
            this.GroupShiftLf.Click += new System.EventHandler(this.GroupShiftLf_Click);
            // 
            // GroupShiftRt
            // 
            this.GroupShiftRt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupShiftRt.Location = new System.Drawing.Point(231, 146);
            this.GroupShiftRt.Name = "GroupShiftRt";
            this.GroupShiftRt.Size = new System.Drawing.Size(47, 29);
            this.GroupShiftRt.TabIndex = 52;
            this.GroupShiftRt.Text = ">>";
            this.GroupShiftRt.UseVisualStyleBackColor = true;
            this.GroupShiftRt.Click += new System.EventHandler(this.GroupShiftRt_Click);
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
            this.RMSMenuHelp.TabIndex = 58;
            this.RMSMenuHelp.UseVisualStyleBackColor = false;
            this.RMSMenuHelp.Click += new System.EventHandler(this.RMSMenuHelp_Click);
            // 
            // Standardrpt2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RMSMenuHelp);
            this.Controls.Add(this.AvailableSections);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SectionsInReport);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ShiftRight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ShiftLeft);
            this.Controls.Add(this.GroupShiftLf);
            this.Controls.Add(this.GroupShiftRt);
            this.Name = "Standardrpt2";
            this.Size = new System.Drawing.Size(509, 390);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public ListView AvailableSections;
        private Label label1;
        public ListView SectionsInReport;
        private Label label4;
        private Button ShiftRight;
        private Label label3;
        private Button ShiftLeft;
        private Button GroupShiftLf;
        private Button GroupShiftRt;
        private Button RMSMenuHelp;
    }
}
