namespace RmsMenu
{
    partial class OutputPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.DirectoryBrowse = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.FileLocation = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FileName = new System.Windows.Forms.TextBox();
            this.RMSMenuHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DirectoryBrowse
            // 
            this.DirectoryBrowse.Location = new System.Drawing.Point(333, 17);
            this.DirectoryBrowse.Name = "DirectoryBrowse";
            this.DirectoryBrowse.Size = new System.Drawing.Size(49, 21);
            this.DirectoryBrowse.TabIndex = 17;
            this.DirectoryBrowse.Text = "browse";
            this.DirectoryBrowse.UseVisualStyleBackColor = true;
            this.DirectoryBrowse.Click += new System.EventHandler(this.DirectoryBrowse_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "File location";
            // 
            // FileLocation
            // 
            this.FileLocation.Location = new System.Drawing.Point(133, 17);
            this.FileLocation.Name = "FileLocation";
            this.FileLocation.Size = new System.Drawing.Size(187, 20);
            this.FileLocation.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "File name for new report";
            // 
            // FileName
            // 
            this.FileName.Location = new System.Drawing.Point(133, 54);
            this.FileName.Name = "FileName";
            this.FileName.Size = new System.Drawing.Size(187, 20);
            this.FileName.TabIndex = 18;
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
            this.RMSMenuHelp.TabIndex = 20;
            this.RMSMenuHelp.UseVisualStyleBackColor = false;
            this.RMSMenuHelp.Click += new System.EventHandler(this.RMSMenuHelp_Click);
            // 
            // OutputPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RMSMenuHelp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.FileName);
            this.Controls.Add(this.DirectoryBrowse);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.FileLocation);
            this.Name = "OutputPage";
            this.Size = new System.Drawing.Size(509, 89);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button DirectoryBrowse;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox FileLocation;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox FileName;
        private System.Windows.Forms.Button RMSMenuHelp;
    }
}
