/*
 * Shows a titled column of three buttons, each opening a modal dialog for one export setting, plus
 * a help icon. The control keeps no state of its own except xl. The host must set xl before the
 * file-name or sheet buttons are used, because those two dialogs receive it and the default-folder
 * dialog does not.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RMS
{
    /// <summary>
    /// The options panel of the task pane: default folder for reports (DefaultTempFolder), file
    /// names and location of exported reports (FileNameLocation) and sheets to output
    /// (OutputSheets). It is a control because the task pane adds it to its options panel.
    /// </summary>
    public class RMSOption : UserControl
    {
        /// <summary>
        /// The Excel Application, handed on to the dialogs that read the xml sheet.
        /// </summary>
        public object xl;
        private Label Title;
        private Button DefaultFolder;
        private Button FileLocation;
        private Button SheetsToOutput;
        private Button RMSHelp;

        public RMSOption()
        {
            InitializeComponent();
        }

        private void DefaultFolder_Click(object sender, EventArgs e)
        {
            DefaultTempFolder dlg = new DefaultTempFolder();
            dlg.ShowDialog();
        }

        private void FileLocation_Click(object sender, EventArgs e)
        {
            FileNameLocation dlg = new FileNameLocation();
            // The handle is given before ShowDialog, because the dialog runs modally from that
            // call until it closes.
            dlg.ExcelApplicationHandle = xl;
            dlg.ShowDialog();
        }

        private void SheetsToOutput_Click(object sender, EventArgs e)
        {
            OutputSheets dlg = new OutputSheets();
            dlg.ExcelApp = xl;
            dlg.ShowDialog();
        }

        private void RMSHelp_Click(object sender, EventArgs e)
        {
            // Opens the export-options help topic, with this control as the owner.
            Utilities.ShowFormHelp(this, Defines.HELP_EXPORTOPTION);
        }

        /// <summary>
        /// The buttons sit 31 pixels apart from y 32 downwards, and the help icon sits at the right
        /// end of the title row. Layout is suspended while the controls are created and added.
        /// </summary>
        private void InitializeComponent()
        {
            this.Title = new Label();
            this.DefaultFolder = new Button();
            this.FileLocation = new Button();
            this.SheetsToOutput = new Button();
            this.RMSHelp = new Button();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.Title.Location = new Point(6, 6);
            this.Title.Name = "Title";
            this.Title.Size = new Size(200, 18);
            this.Title.Text = "Options";
            // 
            // DefaultFolder
            // 
            this.DefaultFolder.Location = new Point(6, 32);
            this.DefaultFolder.Name = "DefaultFolder";
            this.DefaultFolder.Size = new Size(220, 25);
            this.DefaultFolder.Text = "Default folder for reports...";
            this.DefaultFolder.Click += new EventHandler(this.DefaultFolder_Click);
            // 
            // FileLocation
            // 
            this.FileLocation.Location = new Point(6, 63);
            this.FileLocation.Name = "FileLocation";
            this.FileLocation.Size = new Size(220, 25);
            this.FileLocation.Text = "File name and location...";
            this.FileLocation.Click += new EventHandler(this.FileLocation_Click);
            // 
            // SheetsToOutput
            // 
            this.SheetsToOutput.Location = new Point(6, 94);
            this.SheetsToOutput.Name = "SheetsToOutput";
            this.SheetsToOutput.Size = new Size(220, 25);
            this.SheetsToOutput.Text = "Sheets to output...";
            this.SheetsToOutput.Click += new EventHandler(this.SheetsToOutput_Click);
            // 
            // RMSHelp
            // 
            this.RMSHelp.FlatStyle = FlatStyle.Flat;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.Image = RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new Point(209, 6);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new Size(17, 17);
            this.RMSHelp.Click += new EventHandler(this.RMSHelp_Click);
            // 
            // RMSOption
            // 
            this.Controls.Add(this.Title);
            this.Controls.Add(this.DefaultFolder);
            this.Controls.Add(this.FileLocation);
            this.Controls.Add(this.SheetsToOutput);
            this.Controls.Add(this.RMSHelp);
            this.Name = "RMSOption";
            this.Size = new Size(232, 128);
            this.ResumeLayout(false);
        }
    }
}
