using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;

namespace RmsMenu
{
    class RmsMenuUtilities
    {
        #region Declaration

        /// <summary>
        /// Static caches shared by all callers; they are filled on first access and not refreshed
        /// afterwards.
        /// </summary>
        public static string m_strHelpFilePath = "";
        public static string m_ReportDirectory = "";
        public static string m_RMSDirectory = "";
        public static string m_strLogoPathFromRegistry = "";
        public static string m_strCompanyNameFromRegistry = "";
        public static string m_strVersionNameFromRegistry = "";
        public static CultureInfo currentCulture;

        #endregion Declaration
        public static string GetString(string strName)
        {
            string strBuiltInMsg = "";

            // Texts come from the control panel's resource manager, not from RMSMenuDefines. The
            // result is empty when that manager is null, and null when the name is not in the
            // resources.
            System.Resources.ResourceManager clsResourceManager = RMS_ControlPanel.GetResourceManager();
            if (clsResourceManager != null)
            {
                strBuiltInMsg = clsResourceManager.GetString(strName);
            }

            return strBuiltInMsg;
        }

        /// <summary>
        /// To get the help file path 
        /// If already retreived return the memebr variable
        /// </summary>
        /// <returns>returns the Help File Path</returns>
        public static string m_getHelpFilePath()
        {
            string strHelpFilePath = "";

            // An empty string doubles as "not yet read", so a lookup that returns empty is
            // repeated on every call instead of being cached.
            if (m_strHelpFilePath == "")
            {
                strHelpFilePath = RMS.Utilities.m_HelpfilePath();
                m_strHelpFilePath = strHelpFilePath;
            }

            else
            {
                strHelpFilePath = m_strHelpFilePath;
            }
            return strHelpFilePath;

        }

        /// <summary>
        /// To get the Report Directory
        /// </summary>
        /// <returns>If already retreived return the memebr variable
        /// Else return the Report Folder</returns>
        public static string m_getReportDirectory()
        {
            string strReportsDir = "";

            if (m_ReportDirectory == "")
            {

                string strTemp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string strDir = "\\zenriza\\igss32\\v8.0\\rms\\";
                strDir = strDir.Replace('\\', Path.DirectorySeparatorChar);
                strReportsDir = strTemp + strDir;

                // The folder under the roaming application data is created on first use, so
                // callers can write reports there without checking. CreateDirectory failures (for
                // example, access denied) propagate to the caller.
                if (!Directory.Exists(strReportsDir))//If the directory doesn't exist
                {
                    Directory.CreateDirectory(strReportsDir);//Create a directory
                }
                m_ReportDirectory = strReportsDir;
            }
            else
            {
                strReportsDir = m_ReportDirectory;
            }
            return strReportsDir;
        }

        /// <summary>
        /// To get the RMS Directory
        /// </summary>
        /// <returns>If already retreived return the member variables
        /// Else get it from registry</returns>
        public static string m_getRMSDirectory()
        {
            string strRMSPath = "";

            // When the key or the IGSSWORK value is missing, the empty result is stored and the
            // registry is read again on the next call.
            if (m_RMSDirectory == "")
            {
                RegistryKey readKey;
                // Read from the local machine hive, while the header details below come from the
                // current user hive.
                readKey = Registry.LocalMachine.OpenSubKey("Software\\dalroRa\\IGSS32\\V8.00.00\\Environment");

                if (readKey != null)
                {
                    strRMSPath = readKey.GetValue("IGSSWORK", "").ToString();

                    if (strRMSPath != "")
                    {
                        // A trailing backslash is guaranteed, so callers can append a file name
                        // directly, e.g. "C:\\Work" becomes "C:\\Work\\".
                        if (!(strRMSPath.EndsWith("\\")))
                            strRMSPath = strRMSPath + "\\";
                    }
                }
                m_RMSDirectory = strRMSPath;
            }
            else
            {
                strRMSPath = m_RMSDirectory;
            }
            return strRMSPath;
        }

        /// <summary>
        /// To get the Logo path from the Registry
        /// If already retreived return the member variable
        /// Else get the path from the registry 
        /// </summary>
        /// <returns>It returns the registry path for the logo</returns>
        public static string m_getLogoPathFromRegistry()
        {
            string strRtrnValue = "";
            if (m_strLogoPathFromRegistry == "")
            {
                RegistryKey readKey;
                // The logo, company and version texts are "Title 0", "Title 1" and "Title 2" under
                // the same key; each is cached separately, and a missing value stays empty and is
                // looked up again.
                readKey = Registry.CurrentUser.OpenSubKey("Software\\dalroRa\\IGSS32\\V8.00.00\\DEFAULT.TXT_HKLM");
                if (readKey != null)
                    strRtrnValue = readKey.GetValue("Title 0", "").ToString();
                m_strLogoPathFromRegistry = strRtrnValue;
            }
            else
            {
                strRtrnValue = m_strLogoPathFromRegistry;
            }
            return strRtrnValue;
        }

        /// <summary>
        /// To get the Company Name from the Registry
        /// If already retreived return the member variable
        /// Else get the path from the registry 
        /// </summary>
        /// <returns>It returns the registry path for the Company Name</returns>
        public static string m_getCompanyNameFromRegistry()
        {
            string strRtrnValue = "";

            if (m_strCompanyNameFromRegistry == "")
            {
                RegistryKey readKey;
                readKey = Registry.CurrentUser.OpenSubKey("Software\\dalroRa\\IGSS32\\V8.00.00\\DEFAULT.TXT_HKLM");
                if (readKey != null)
                    strRtrnValue = readKey.GetValue("Title 1", "").ToString();
                m_strCompanyNameFromRegistry = strRtrnValue;
            }
            else
            {
                strRtrnValue = m_strCompanyNameFromRegistry;
            }
            return strRtrnValue;
        }

        /// <summary>
        /// To get the Version Name from the Registry
        /// If already retreived return the member variable
        /// Else get the path from the registry 
        /// </summary>
        /// <returns>It returns the registry path for the Version Name</returns>
        public static string m_getVersionNameFromRegistry()
        {
            string strRtrnValue = "";
            if (m_strVersionNameFromRegistry == "")
            {
                RegistryKey readKey;
                readKey = Registry.CurrentUser.OpenSubKey("Software\\dalroRa\\IGSS32\\V8.00.00\\DEFAULT.TXT_HKLM");
                if (readKey != null)
                    strRtrnValue = readKey.GetValue("Title 2", "").ToString();
                m_strVersionNameFromRegistry = strRtrnValue;
            }
            else
            {
                strRtrnValue = m_strVersionNameFromRegistry;
            }
            return strRtrnValue;
        }

        /// <summary>
        /// To check if RMs directory is available
        /// if not available display a message box
        /// </summary>
        public static bool bCheckRMSDirectory()
        {
            bool bRetVal = true;

            // Returns false and warns the user when the working folder is not configured; callers
            // should stop before building paths from it.
            string strRMSDirectory = m_getRMSDirectory();
            if (strRMSDirectory == "")
            {
                bRetVal = false;
                MessageBox.Show(GetString("IDS_RMS_PATH_MISSING"), GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bRetVal;
        }

        /// <summary>
        /// To remove the file extension if availabe for a input xls file path
        /// </summary>
        /// <param name="strFilePath">input file path</param>
        public static string RemoveFileExtension(string strFilePath)
        {
            string strNewValue = strFilePath;
            // Only the first ".xls" is removed, wherever it occurs, so "a.xls.xls" becomes "a.xls"
            // and a folder name containing ".xls" is cut instead of the extension. The match is
            // case-sensitive, so ".XLS" is left in place. Throws on a null path.
            int indexVal = strFilePath.IndexOf(".xls");
            if (indexVal >= 0)
                strNewValue = strFilePath.Remove(indexVal, 4);

            return strNewValue;
        }

        /// <summary>
        /// Check the file available in folder and display the messagebox if file not found
        /// </summary>
        /// <param name="strFilePath">File Path</param>
        public static bool DisplayFileNotFoundMsgBox(string strFilePath)
        {
            bool bRetVal = true;
            // An empty path counts as found and returns true without a message; callers must check
            // for a blank name themselves.
            if (strFilePath != "")
            {
                //We will make sure that we are checking only xls extensions
                if (!(strFilePath.EndsWith(".xls")))
                    strFilePath = strFilePath + ".xls";

                //If the file doesn't exist
                if (!File.Exists(strFilePath))
                {
                    MessageBox.Show("'" + strFilePath + "' " + GetString("IDS_WARNING_MESSAGE1") + "\n\n" + GetString("IDS_WARNING_MESSAGE2"), GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bRetVal = false;
                }            
            }
            return bRetVal;
        }
        public static void SetUSCulture()
        {
            // Report generation runs with en-US number and date formatting on this thread only;
            // pair every call with ResetTheCurrentCulture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }
        public static void ResetTheCurrentCulture()
        {
            // Restores whatever was stored in currentCulture, which nothing in this class assigns.
            // The caller must save the thread culture there before SetUSCulture, or this call has
            // nothing to restore.
            System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
        }
    }
}
