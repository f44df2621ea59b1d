/*
 * Provides the report-selection part of a form: a text box holding a chosen .xls path, a browse
 * button and a help button. Browsing starts in a directory read from the current user's registry
 * and keeps the file only if ReportType.UpdateApplicationManifest accepts it; any exception is
 * shown, and thereby logged, through ErrorExceptionDetails.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace RmsMenu
{
    public partial class InputPage : UserControl
    {
        /*
         * Initializes a user control with the source file
         * controls.
         */
        public InputPage()
        {
            InitializeComponent();
        }
        /*
         * Event handler for Browse button.
         */
        private void Browse_Click(object sender, EventArgs e)
        {
            try
            {
                
                OpenFileDialog browseDialog = new OpenFileDialog();
                browseDialog.InitialDirectory = m_InitialReportDirectory();
                browseDialog.Filter = "excel files (*.xls)|*.xls";
                if (browseDialog.ShowDialog() == DialogResult.OK)
                {
                    InputFile.Text = browseDialog.FileName;
                    // A rejected file clears the box and returns focus to Browse, so no unaccepted
                    // path stays in InputFile.
                    if (!ReportType.UpdateApplicationManifest(InputFile.Text))
                    {
                        InputFile.Text = "";
                        MessageBox.Show(RmsMenuUtilities.GetString("IDS_SELECTEDFILE_NOT_RMS"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Browse.Focus();
                    }
                }
            }
            catch (Exception er)
            {
                // The dialog's Load handler writes the exception to the XML error log.
                ErrorExceptionDetails errorDetails = new ErrorExceptionDetails(er);
                errorDetails.ShowDialog();
            }
        }

         private String m_InitialReportDirectory()
        {
            Microsoft.Win32.RegistryKey view;            
            view = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\dalroRa\\IGSS32\\V8.00.00\\DEFAULT.TXT_HKLM");            
            // A missing key or missing value both give an empty string; a non-string value throws
            // on the cast, which Browse_Click catches.
            if (view == null)
            {
                return "";
            }
            String InitialReportDirectory=(String)(view.GetValue("Report Directory", ""));
            return InitialReportDirectory;
        }

         private void RMSMenuHelp_Click(object sender, EventArgs e)
         {
             DBAccess.ShowFormHelp(this.ActiveControl,Defines.HELP_INPUTPAGE);
         }
    }
}
