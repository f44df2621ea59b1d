namespace RMS
{
    partial class DefaultTempFolder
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.B_OK = new System.Windows.Forms.Button();
            this.B_Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PreseltFolder = new System.Windows.Forms.RadioButton();
            this.Location = new System.Windows.Forms.Label();
            this.LocationTxt = new System.Windows.Forms.TextBox();
            this.Browse = new System.Windows.Forms.Button();
            this.IGSSfolder = new System.Windows.Forms.RadioButton();
            this.RMSHelp = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // B_OK
            // 
            this.B_OK.Location = new System.Drawing.Point(346, 133);
            this.B_OK.Name = "B_OK";
            this.B_OK.Size = new System.Drawing.Size(70, 27);
            this.B_OK.TabIndex = 4;
            this.B_OK.Text = "OK";
            this.B_OK.UseVisualStyleBackColor = true;
            this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
            // 
            // B_Cancel
            // 
            this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.B_Cancel.Location = new System.Drawing.Point(434, 133);
            this.B_Cancel.Name = "B_Cancel";
            this.B_Cancel.Size = new System.Drawing.Size(70, 27);
            this.B_Cancel.TabIndex = 5;
            this.B_Cancel.Text = "Cancel";
            this.B_Cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.PreseltFolder);
            this.groupBox1.Controls.Add(this.Location);
            this.groupBox1.Controls.Add(this.LocationTxt);
            this.groupBox1.Controls.Add(this.Browse);
            this.groupBox1.Location = new System.Drawing.Point(12, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(492, 62);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // PreseltFolder
            // 
            this.PreseltFolder.AutoCheck = false;
            this.PreseltFolder.AutoSize = true;
            this.PreseltFolder.Location = new System.Drawing.Point(6, 0);
            this.PreseltFolder.Name = "PreseltFolder";
            this.PreseltFolder.Size = new System.Drawing.Size(85, 17);
            this.PreseltFolder.TabIndex = 1;
            this.PreseltFolder.TabStop = true;
            this.PreseltFolder.Text = "User defined";
            this.PreseltFolder.UseVisualStyleBackColor = true;
            this.PreseltFolder.Click += new System.EventHandler(this.PreseltFolder_Click);
            // 
            // Location
            // 
            this.Location.AutoSize = true;
            this.Location.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Location.Location = new System.Drawing.Point(8, 26);
            this.Location.Name = "Location";
            this.Location.Size = new System.Drawing.Size(59, 16);
            this.Location.TabIndex = 5;
            this.Location.Text = "Location";
            // 
            // LocationTxt
            // 
            this.LocationTxt.Location = new System.Drawing.Point(74, 25);
            this.LocationTxt.Name = "LocationTxt";
            this.LocationTxt.Size = new System.Drawing.Size(320, 20);
            this.LocationTxt.TabIndex = 2;
            // 
            // Browse
            // 
            this.Browse.Location = new System.Drawing.Point(409, 21);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(69, 27);
            this.Browse.TabIndex = 3;
            this.Browse.Text = "Browse";
            this.Browse.UseVisualStyleBackColor = true;
            this.Browse.Click += new System.EventHandler(this.Browse_Click_1);
            // 
            // IGSSfolder
            // 
            this.IGSSfolder.AutoCheck = false;
            this.IGSSfolder.AutoSize = true;
            this.IGSSfolder.Location = new System.Drawing.Point(17, 15);
            this.IGSSfolder.Name = "IGSSfolder";
            this.IGSSfolder.Size = new System.Drawing.Size(114, 17);
            this.IGSSfolder.TabIndex = 0;
            this.IGSSfolder.Text = "IGSS project folder";
            this.IGSSfolder.UseVisualStyleBackColor = true;
            this.IGSSfolder.Click += new System.EventHandler(this.IGSSfolder_Click);
            // 
            // RMSHelp
            // 
            this.RMSHelp.BackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RMSHelp.Image = global::RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new System.Drawing.Point(514, 2);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new System.Drawing.Size(17, 17);
            this.RMSHelp.TabIndex = 5;
            this.RMSHelp.UseVisualStyleBackColor = false;
            this.RMSHelp.Click += new System.EventHandler(this.RMSHelp_Click);
            // 
            // DefaultTempFolder
            // 
            this.AcceptButton = this.B_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 172);
            this.Controls.Add(this.RMSHelp);
            this.Controls.Add(this.IGSSfolder);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.B_Cancel);
            this.Controls.Add(this.B_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefaultTempFolder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Default Folder for Templates";
            this.Load += new System.EventHandler(this.DefaultTempFolder_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Button B_Cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private new System.Windows.Forms.Label Location;
        public System.Windows.Forms.TextBox LocationTxt;
        private System.Windows.Forms.Button Browse;
        private System.Windows.Forms.RadioButton PreseltFolder;
        private System.Windows.Forms.RadioButton IGSSfolder;
        private System.Windows.Forms.Button RMSHelp;
    }
}
