/*
 * Shows a fixed, taskbar-less tool window, centred on screen, filled by one label reading
 * "Checking for updates...".
 */
using System.Windows.Forms;

namespace IgssUpdateStarter
{
    /// <summary>
    /// Small window shown while the starter reads its config and asks the update service for
    /// the file list.
    /// </summary>
    public class StartupNotification : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblChecking;

        public StartupNotification()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended while the label is set up and added, then resumed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblChecking = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblChecking
            // 
            this.lblChecking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChecking.Name = "lblChecking";
            this.lblChecking.Text = "Checking for updates...";
            this.lblChecking.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StartupNotification
            // 
            this.ClientSize = new System.Drawing.Size(300, 70);
            this.Controls.Add(this.lblChecking);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "StartupNotification";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IgssUpdateStarter";
            this.ResumeLayout(false);
        }
    }
}
