/*
 * A modal dialog in which a pair of radio buttons picks the export format. Two buttons open
 * FileNameLocation and OutputSheets modally, each with the same Excel Application, and OK or
 * Cancel closes the dialog through DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RMS
{
    /// <summary>
    /// Export dialog: the format (Excel workbook or HTML pages) and, through FileNameLocation and
    /// OutputSheets, the file names, folder and sheets of the exported report. The caller reads
    /// Exportexcel/ExportHtml after OK and then asks for the report period.
    /// </summary>
    public class Export : Form
    {
        /// <summary>
        /// The Excel Application; it must be set before the dialog is shown, since both
        /// sub-dialogs read the active workbook's xml sheet.
        /// </summary>
        public object ExcelApp;
        /// <summary>
        /// Both buttons sit in one group box, so checking one clears the other; Excel starts
        /// checked.
        /// </summary>
        public RadioButton Exportexcel;
        public RadioButton ExportHtml;
        private GroupBox FormatGroup;
        private Button FileLocation;
        private Button SheetsToOutput;
        private Button OK;
        private Button Cancel;
        private Button RMSHelp;

        public Export()
        {
            InitializeComponent();
        }

        private void FileLocation_Click(object sender, EventArgs e)
        {
            // A new sub-dialog is made for each click, and its result is not read here.
            FileNameLocation dlg = new FileNameLocation();
            dlg.ExcelApplicationHandle = ExcelApp;
            dlg.ShowDialog();
        }

        private void SheetsToOutput_Click(object sender, EventArgs e)
        {
            OutputSheets dlg = new OutputSheets();
            dlg.ExcelApp = ExcelApp;
            dlg.ShowDialog();
        }

        private void RMSHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowFormHelp(this, Defines.HELP_EXPORTREPORT);
        }

        private void InitializeComponent()
        {
            this.FormatGroup = new GroupBox();
            this.Exportexcel = new RadioButton();
            this.ExportHtml = new RadioButton();
            this.FileLocation = new Button();
            this.SheetsToOutput = new Button();
            this.OK = new Button();
            this.Cancel = new Button();
            this.RMSHelp = new Button();
            this.FormatGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormatGroup
            // 
            this.FormatGroup.Controls.Add(this.Exportexcel);
            this.FormatGroup.Controls.Add(this.ExportHtml);
            this.FormatGroup.Location = new Point(12, 24);
            this.FormatGroup.Name = "FormatGroup";
            this.FormatGroup.Size = new Size(268, 72);
            this.FormatGroup.Text = "Export as";
            // 
            // Exportexcel
            // 
            this.Exportexcel.Checked = true;
            this.Exportexcel.Location = new Point(14, 20);
            this.Exportexcel.Name = "Exportexcel";
            this.Exportexcel.Size = new Size(240, 20);
            this.Exportexcel.Text = "Excel workbook";
            // 
            // ExportHtml
            // 
            this.ExportHtml.Location = new Point(14, 44);
            this.ExportHtml.Name = "ExportHtml";
            this.ExportHtml.Size = new Size(240, 20);
            this.ExportHtml.Text = "HTML";
            // 
            // FileLocation
            // 
            this.FileLocation.Location = new Point(12, 106);
            this.FileLocation.Name = "FileLocation";
            this.FileLocation.Size = new Size(268, 25);
            this.FileLocation.Text = "File name and location...";
            this.FileLocation.Click += new EventHandler(this.FileLocation_Click);
            // 
            // SheetsToOutput
            // 
            this.SheetsToOutput.Location = new Point(12, 137);
            this.SheetsToOutput.Name = "SheetsToOutput";
            this.SheetsToOutput.Size = new Size(268, 25);
            this.SheetsToOutput.Text = "Sheets to output...";
            this.SheetsToOutput.Click += new EventHandler(this.SheetsToOutput_Click);
            // 
            // OK
            // 
            this.OK.DialogResult = DialogResult.OK;
            this.OK.Location = new Point(124, 175);
            this.OK.Name = "OK";
            this.OK.Size = new Size(75, 25);
            this.OK.Text = "OK";
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new Point(205, 175);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new Size(75, 25);
            this.Cancel.Text = "Cancel";
            // 
            // RMSHelp
            // 
            this.RMSHelp.FlatStyle = FlatStyle.Flat;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.Image = RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new Point(263, 3);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new Size(17, 17);
            this.RMSHelp.Click += new EventHandler(this.RMSHelp_Click);
            // 
            // Export
            // 
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new Size(292, 212);
            this.Controls.Add(this.FormatGroup);
            this.Controls.Add(this.FileLocation);
            this.Controls.Add(this.SheetsToOutput);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.RMSHelp);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Export";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Export report";
            this.FormatGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
