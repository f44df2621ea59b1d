namespace RmsMenu
{
    partial class ErrorExceptionDetails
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
            this.Exception = new System.Windows.Forms.Label();
            this.ErrorBtn = new System.Windows.Forms.Button();
            this.ExceptionMessage = new System.Windows.Forms.Label();
            this.ExceptionDetails = new System.Windows.Forms.TextBox();
            this.ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Exception
            // 
            this.Exception.AutoSize = true;
            this.Exception.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Exception.Location = new System.Drawing.Point(20, 20);
            this.Exception.Name = "Exception";
            this.Exception.Size = new System.Drawing.Size(70, 16);
            this.Exception.TabIndex = 0;
            this.Exception.Text = "Exception:";
            // 
            // ErrorBtn
            // 
            this.ErrorBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ErrorBtn.Location = new System.Drawing.Point(507, 62);
            this.ErrorBtn.Name = "ErrorBtn";
            this.ErrorBtn.Size = new System.Drawing.Size(115, 25);
            this.ErrorBtn.TabIndex = 1;
            this.ErrorBtn.Text = ">>Error Details";
            this.ErrorBtn.UseVisualStyleBackColor = true;
            this.ErrorBtn.Click += new System.EventHandler(this.DetailsBtn);
            // 
            // ExceptionMessage
            // 
            this.ExceptionMessage.AutoSize = true;
            this.ExceptionMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ExceptionMessage.Location = new System.Drawing.Point(88, 20);
            this.ExceptionMessage.Name = "ExceptionMessage";
            this.ExceptionMessage.Size = new System.Drawing.Size(39, 16);
            this.ExceptionMessage.TabIndex = 3;
            this.ExceptionMessage.Text = "error ";
            // 
            // ExceptionDetails
            // 
            this.ExceptionDetails.Location = new System.Drawing.Point(20, 114);
            this.ExceptionDetails.Multiline = true;
            this.ExceptionDetails.Name = "ExceptionDetails";
            this.ExceptionDetails.ReadOnly = true;
            this.ExceptionDetails.Size = new System.Drawing.Size(600, 155);
            this.ExceptionDetails.TabIndex = 4;
            // 
            // ok
            // 
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Location = new System.Drawing.Point(455, 62);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(46, 25);
            this.ok.TabIndex = 5;
            this.ok.Text = "Ok";
            this.ok.UseVisualStyleBackColor = true;
            // 
            // ErrorExceptionDetails
            // 
            this.AcceptButton = this.ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 95);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.ExceptionDetails);
            this.Controls.Add(this.ExceptionMessage);
            this.Controls.Add(this.ErrorBtn);
            this.Controls.Add(this.Exception);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.Name = "ErrorExceptionDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ErrorExceptionDetails";
            this.Load += new System.EventHandler(this.ErrorExceptionDetails_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label Exception;
        private System.Windows.Forms.Button ErrorBtn;
        private System.Windows.Forms.Label ExceptionMessage;
        private System.Windows.Forms.TextBox ExceptionDetails;
        private System.Windows.Forms.Button ok;
    }
}
