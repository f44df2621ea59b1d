namespace RmsMenu
{
    partial class InputPage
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
            this.label2 = new System.Windows.Forms.Label();
            this.Browse = new System.Windows.Forms.Button();
            this.InputFile = new System.Windows.Forms.TextBox();
            this.RMSMenuHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Select a report";
            // 
            // Browse
            // 
            this.Browse.Location = new System.Drawing.Point(313, 20);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(54, 23);
            this.Browse.TabIndex = 10;
            this.Browse.Text = "browse";
            this.Browse.UseVisualStyleBackColor = true;
            this.Browse.Click += new System.EventHandler(this.Browse_Click);
            // 
            // InputFile
            // 
            this.InputFile.Location = new System.Drawing.Point(94, 22);
            this.InputFile.Name = "InputFile";
            this.InputFile.Size = new System.Drawing.Size(211, 20);
            this.InputFile.TabIndex = 12;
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
            this.RMSMenuHelp.TabIndex = 13;
            this.RMSMenuHelp.UseVisualStyleBackColor = false;
            this.RMSMenuHelp.Click += new System.EventHandler(this.RMSMenuHelp_Click);
            // 
            // InputPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RMSMenuHelp);
            this.Controls.Add(this.InputFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Browse);
            this.Name = "InputPage";
            this.Size = new System.Drawing.Size(509, 89);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button Browse;
        public System.Windows.Forms.TextBox InputFile;
        private System.Windows.Forms.Button RMSMenuHelp;
    }
}
