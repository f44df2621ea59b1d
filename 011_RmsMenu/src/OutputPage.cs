/*
 * Collects where a new report goes: a folder picked through a dialog and a typed file name, both
 * public text boxes; a help button opens this page's help topic.
 */
using System;
using System.Windows.Forms;

namespace RmsMenu
{
    public partial class OutputPage : UserControl
    {
        // Initializes a user control.
        public OutputPage()
        {
            InitializeComponent();
        }
        // Event handler for Directory Browse button
        private void DirectoryBrowse_Click(object sender, EventArgs e)
        {
            
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // Only existing folders can be chosen, since the dialog offers no new-folder button.
            folderBrowserDialog.ShowNewFolderButton = false;
            folderBrowserDialog.ShowDialog();
            FileLocation.Text = folderBrowserDialog.SelectedPath;
        }

        private void RMSMenuHelp_Click(object sender, EventArgs e)
        {
            DBAccess.ShowFormHelp(this.ActiveControl, Defines.HELP_OUTPUTPAGE);
        }
        
    }
}
