/*
 * Lets the user choose the default folder for report files: either the built-in folder, stored as
 * an empty path, or an existing folder they pick. The choice lives in static fields, so it
 * outlasts the form and is restored when the form loads again. On OK the path is checked and
 * normalized, copied into the static location and written to the DefaultLocation element of
 * RmsConfigure.xml in the report directory before the form closes. If the check fails, an error is
 * shown and the form stays open.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace RMS
{
    public partial class DefaultTempFolder : Form
    {
        public DefaultTempFolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Working copy of the path while OK is handled; it stays empty when the built-in folder is
        /// chosen.
        /// </summary>
        public string m_strFolderPath = "";

        /// <summary>
        /// Shared by all instances; an empty string stands for the built-in folder.
        /// </summary>
        public static string strDefaultFolderLoc = "";

        /// <summary>
        /// Read by the Load handler to decide which option to show as selected.
        /// </summary>
        public static bool bDefalutChecked = true;

        private void B_OK_Click(object sender, EventArgs e)
        {
            bool bPathValidity = false;
            string strErrorMessage = "";
            if (IGSSfolder.Checked)
            {
                DefaultTempFolder.strDefaultFolderLoc = "";
                m_strFolderPath = "";
                bDefalutChecked = true;
                bPathValidity = true;
            }
            else if (PreseltFolder.Checked)
            {
                bDefalutChecked = false;
                m_strFolderPath = LocationTxt.Text.Trim();
                // Forward slashes are removed outright, not turned into backslashes.
                m_strFolderPath = m_strFolderPath.Replace("/", "");
                if (m_strFolderPath != "")
                {
                    // Invalid characters are rejected before the disk is checked, so each failure
                    // gets its own message.
                    if (m_strFolderPath.IndexOfAny(System.IO.Path.GetInvalidPathChars()) == -1)
                    {
                        if (Directory.Exists(m_strFolderPath))
                        {
                            string strTempDirectory = m_strFolderPath;
                            // Splitting and rejoining drops empty segments and adds a trailing
                            // backslash, e.g. "C:\Temp\\Reports" becomes "C:\Temp\Reports\".
                            string[] strTemp = strTempDirectory.Split(@"\".ToCharArray());
                            // A UNC path loses its leading "\\" in the split, so it is put back
                            // first, e.g. "\\srv\share" becomes "\\srv\share\".
                            m_strFolderPath = strTempDirectory.StartsWith(@"\\") ? @"\\" : "";
                            for (int i = 0; i < strTemp.Length; i++)
                            {
                                if (strTemp[i] != "")
                                {
                                    m_strFolderPath = m_strFolderPath + strTemp[i] + "\\";
                                }
                            }
                            bPathValidity = true;
                        }
                        else
                        {
                            string strMessage = Utilities.GetString("IDS_FOLDER_DOSNTEXISTS");
                            strErrorMessage = strMessage;
                            bPathValidity = false;
                        }
                    }
                    else
                    {
                        string strMessage = Utilities.GetString("IDS_INVALID_FOLDERPATH");
                        strErrorMessage = strMessage;
                        bPathValidity = false;
                    }
                }
                else
                {
                    string strMessage = Utilities.GetString("IDS_FOLDERPATH_NOTBLANK");
                    strErrorMessage = strMessage;
                    bPathValidity = false;
                }
            }
            if (bPathValidity)
            {
                // The static location changes only after the path passes every check.
                DefaultTempFolder.strDefaultFolderLoc = m_strFolderPath;
                WriteFilePathIntoXml(strDefaultFolderLoc);
                Close();
            }
            else
            {
                LocationTxt.Focus();
                MessageBox.Show(strErrorMessage, @"RMS REPORTS", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// this function will update the xml.
        /// </summary>
        /// <param name="strDefaultPath">path is the default location of files</param>
        private void  WriteFilePathIntoXml(string strDefaultPath)
        {
            string strFilePath = Utilities.m_getReportDirectory();
            XmlDocument xmlDocConfigure = new XmlDocument();

            strFilePath = strFilePath + "RmsConfigure.xml";
            // If the file is missing, an in-memory skeleton with an empty DefaultLocation is used
            // instead; the Save call below then creates the file.
            if(File.Exists(strFilePath))
               xmlDocConfigure.Load(strFilePath);
            else
                xmlDocConfigure.LoadXml("<RmsConfigure><UserDefinedReport><History1></History1><History2></History2><History3></History3></UserDefinedReport><StandardReport><History1></History1><History2></History2><History3></History3></StandardReport><DefaultLocation></DefaultLocation></RmsConfigure>");
            // Starts from the document's root element; its children are then
            // scanned for DefaultLocation.
            XmlNode rootNode = xmlDocConfigure.DocumentElement;
            // Only direct children of the root are searched; if none is named DefaultLocation,
            // nothing is written.
            rootNode = rootNode.FirstChild;
            if (rootNode != null)
            {
                for (XmlNode SectionNode = rootNode; SectionNode != null; SectionNode = SectionNode.NextSibling)
                {
                    if (SectionNode.Name == "DefaultLocation")
                    {
                        if (SectionNode != null)
                            SectionNode.InnerText = strDefaultPath;

                        // Saving happens on the first match, and the method then returns without
                        // looking further.
                        xmlDocConfigure.Save(strFilePath);
                        return;
                    }
                }
            }
        }

        private void DefaultTempFolder_Load(object sender, EventArgs e)
        {
            // Brings the radio buttons and text box back in line with the last saved choice.
            if (bDefalutChecked)
            {
                LocationTxt.Text = "";
                IGSSfolder.Checked = true;
            }
            else
            {
                PreseltFolder.Checked = true;
                LocationTxt.Text = strDefaultFolderLoc;
            }
        }

        private void PreseltFolder_Click(object sender, EventArgs e)
        {
            // The click handlers set both radio buttons by hand so that only one stays checked.
            IGSSfolder.Checked = false;
            PreseltFolder.Checked = true;
            LocationTxt.Text = strDefaultFolderLoc;
        }

        private void IGSSfolder_Click(object sender, EventArgs e)
        {
            IGSSfolder.Checked = true;
            PreseltFolder.Checked = false;
            LocationTxt.Text = "";
        }

        private void Browse_Click_1(object sender, EventArgs e)
        {
            FolderBrowserDialog fbObject = new FolderBrowserDialog();
            fbObject.ShowNewFolderButton = false;
            if (fbObject.ShowDialog() != DialogResult.OK)
                return;
            LocationTxt.Text = fbObject.SelectedPath;
            // The static location takes the browsed folder right away, even if the form is later
            // closed without OK.
            strDefaultFolderLoc = LocationTxt.Text.Trim();

        }

        private  void RMSHelp_Click(object sender, EventArgs e)
        {
            // Shows the help page for whichever form is active at that moment.
            Utilities.ShowFormHelp(System.Windows.Forms.Form.ActiveForm, Defines.HELP_DEFAULTFOLDER);
        }
    }
}
