/*
 * A fixed dialog that shows a report run's progress in two bars, each ranging from 0 to 100. The
 * caption joins a localised report title with the run's output type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RMS
{
    /// <summary>
    /// Shows the progress of a report run: IndividualObjPrgss for the object being reduced and
    /// TotalObjPrgss for all object definitions, both in percent (0 to 100).
    /// </summary>
    public class ProgressDialog : Form
    {
        public ProgressBar IndividualObjPrgss;
        public ProgressBar TotalObjPrgss;
        private Label IndividualLabel;
        private Label TotalLabel;

        /// <summary>
        /// strReportType is the run's output ("Preview", "Print", "Excel", "HTML", "Show") and
        /// goes into the caption.
        /// </summary>
        public ProgressDialog(string strReportType)
        {
            InitializeComponent();
            this.Text = Utilities.GetString("IDS_TXT_RMS_REPORT") + " - " + strReportType;
        }

        /// <summary>
        /// With ControlBox off the dialog has no close button, and it stays on top and centred on
        /// the screen while the run goes on.
        /// </summary>
        private void InitializeComponent()
        {
            this.IndividualLabel = new Label();
            this.IndividualObjPrgss = new ProgressBar();
            this.TotalLabel = new Label();
            this.TotalObjPrgss = new ProgressBar();
            this.SuspendLayout();
            // 
            // IndividualLabel
            // 
            this.IndividualLabel.Location = new Point(12, 9);
            this.IndividualLabel.Name = "IndividualLabel";
            this.IndividualLabel.Size = new Size(300, 16);
            this.IndividualLabel.Text = "Object";
            // 
            // IndividualObjPrgss
            // 
            this.IndividualObjPrgss.Location = new Point(12, 27);
            this.IndividualObjPrgss.Name = "IndividualObjPrgss";
            this.IndividualObjPrgss.Size = new Size(300, 18);
            this.IndividualObjPrgss.Minimum = 0;
            this.IndividualObjPrgss.Maximum = 100;
            // 
            // TotalLabel
            // 
            this.TotalLabel.Location = new Point(12, 53);
            this.TotalLabel.Name = "TotalLabel";
            this.TotalLabel.Size = new Size(300, 16);
            this.TotalLabel.Text = "Total";
            // 
            // TotalObjPrgss
            // 
            this.TotalObjPrgss.Location = new Point(12, 71);
            this.TotalObjPrgss.Name = "TotalObjPrgss";
            this.TotalObjPrgss.Size = new Size(300, 18);
            this.TotalObjPrgss.Minimum = 0;
            this.TotalObjPrgss.Maximum = 100;
            // 
            // ProgressDialog
            // 
            this.ClientSize = new Size(324, 101);
            this.ControlBox = false;
            this.Controls.Add(this.IndividualLabel);
            this.Controls.Add(this.IndividualObjPrgss);
            this.Controls.Add(this.TotalLabel);
            this.Controls.Add(this.TotalObjPrgss);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ProgressDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
