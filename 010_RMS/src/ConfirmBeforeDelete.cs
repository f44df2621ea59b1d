/*
 * A fixed-size modal dialog whose Yes and No buttons set DialogResult themselves, so either click
 * closes it; Enter chooses Yes and Escape chooses No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RMS
{
    /// <summary>
    /// Asks before an expression or event is deleted. The caller sets the caption and reads
    /// DialogResult: Yes deletes, No keeps.
    /// </summary>
    public class ConfirmBeforeDelete : Form
    {
        private Label Message;
        private Button Yes;
        private Button No;

        public ConfirmBeforeDelete()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Message = new Label();
            this.Yes = new Button();
            this.No = new Button();
            this.SuspendLayout();
            // 
            // Message
            // 
            this.Message.Location = new Point(12, 15);
            this.Message.Name = "Message";
            this.Message.Size = new Size(268, 32);
            this.Message.Text = "Do you want to delete the selected item?";
            // 
            // Yes
            // 
            this.Yes.DialogResult = DialogResult.Yes;
            this.Yes.Location = new Point(122, 56);
            this.Yes.Name = "Yes";
            this.Yes.Size = new Size(75, 25);
            this.Yes.Text = "Yes";
            // 
            // No
            // 
            this.No.DialogResult = DialogResult.No;
            this.No.Location = new Point(205, 56);
            this.No.Name = "No";
            this.No.Size = new Size(75, 25);
            this.No.Text = "No";
            // 
            // ConfirmBeforeDelete
            // 
            this.AcceptButton = this.Yes;
            this.CancelButton = this.No;
            this.ClientSize = new Size(292, 93);
            this.Controls.Add(this.Message);
            this.Controls.Add(this.Yes);
            this.Controls.Add(this.No);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmBeforeDelete";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
