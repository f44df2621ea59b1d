namespace IgssUpdateStarter
{
    partial class ErrorMessageBox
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.msgLabel = new System.Windows.Forms.Label();
            this.detailsTextBox = new System.Windows.Forms.TextBox();
            this.okBut = new System.Windows.Forms.Button();
            this.detailsBut = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(23, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(52, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // msgLabel
            // 
            this.msgLabel.Location = new System.Drawing.Point(100, 32);
            this.msgLabel.Name = "msgLabel";
            this.msgLabel.Size = new System.Drawing.Size(360, 50);
            this.msgLabel.TabIndex = 1;
            this.msgLabel.Text = "label1";
            // 
            // detailsTextBox
            // 
            this.detailsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.detailsTextBox.Location = new System.Drawing.Point(3, 5);
            this.detailsTextBox.Multiline = true;
            this.detailsTextBox.Name = "detailsTextBox";
            this.detailsTextBox.ReadOnly = true;
            this.detailsTextBox.Size = new System.Drawing.Size(434, 99);
            this.detailsTextBox.TabIndex = 3;
            // 
            // okBut
            // 
            this.okBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBut.Location = new System.Drawing.Point(385, 272);
            this.okBut.Name = "okBut";
            this.okBut.Size = new System.Drawing.Size(75, 23);
            this.okBut.TabIndex = 4;
            this.okBut.Text = "OK";
            this.okBut.UseVisualStyleBackColor = true;
            // 
            // detailsBut
            // 
            this.detailsBut.AutoSize = true;
            this.detailsBut.Location = new System.Drawing.Point(23, 109);
            this.detailsBut.Name = "detailsBut";
            this.detailsBut.Size = new System.Drawing.Size(75, 27);
            this.detailsBut.TabIndex = 5;
            this.detailsBut.Text = "Details";
            this.detailsBut.UseVisualStyleBackColor = true;
            this.detailsBut.Click += new System.EventHandler(this.detailsBut_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.detailsTextBox);
            this.panel1.Location = new System.Drawing.Point(23, 152);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(446, 114);
            this.panel1.TabIndex = 6;
            // 
            // ErrorMessageBox
            // 
            this.AcceptButton = this.okBut;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 303);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.detailsBut);
            this.Controls.Add(this.okBut);
            this.Controls.Add(this.msgLabel);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorMessageBox";
            this.Text = "ErrorMessageBox";
            this.Load += new System.EventHandler(this.ErrorMessageBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label msgLabel;
        private System.Windows.Forms.TextBox detailsTextBox;
        private System.Windows.Forms.Button okBut;
        private System.Windows.Forms.Button detailsBut;
        private System.Windows.Forms.Panel panel1;
    }
}
