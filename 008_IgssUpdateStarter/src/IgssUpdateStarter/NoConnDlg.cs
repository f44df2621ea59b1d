/*
 * Fixed dialog telling the user that the update server could not be reached, with Quit and
 * Configure Proxy buttons. Once ShowDialog returns, Result reports which button was pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IgssUpdateStarter
{
    public class NoConnDlg : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private RESULT clicked;
        private System.ComponentModel.Container components = null;

        public RESULT Result
        {
            get { return clicked; }
        }

        public NoConnDlg()
        {
            // Quit is the default, so closing the window any other way also reads as Quit.
            clicked = RESULT.QUIT;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(19, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(307, 47);
            this.label1.TabIndex = 0;
            this.label1.Text = "There was an error establishing an Internet connection to http://www.updates.example/.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(19, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(307, 55);
            this.label2.TabIndex = 1;
            this.label2.Text = "This means that either you are not connected to the Internet or you need to config" +
                "ure a proxy server.";
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Location = new System.Drawing.Point(58, 157);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 27);
            this.button1.TabIndex = 2;
            this.button1.Text = "Quit";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.AutoSize = true;
            this.button2.Location = new System.Drawing.Point(154, 157);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(124, 27);
            this.button2.TabIndex = 3;
            this.button2.Text = "Configure Proxy";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // NoConnDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(330, 193);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "NoConnDlg";
            this.Text = "Connection not possible";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            clicked = RESULT.QUIT;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The choice is recorded before Close so that it is in place when ShowDialog returns.
            clicked = RESULT.CONFIGURE;
            this.Close();
        }
    }
}
