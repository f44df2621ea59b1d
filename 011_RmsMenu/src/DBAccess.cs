/*
 * Reads two data sources: an ODBC data source named in the registry, and an Access
 * report-configuration file whose folder and name also come from registry values under the current
 * user. Both connection strings are read once and cached in static fields. The SUPERCONF query
 * result and the report format names are also cached statically and handed out as copies. Each
 * database reader opens its own connection, runs one query and closes the connection in a finally
 * block; it shows failures in an ErrorExceptionDetails dialog and returns an empty or partial
 * DataSet instead of throwing. The two bool probes test whether each source can be opened and
 * explain any failure to the user.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using Microsoft.Win32;

namespace RmsMenu
{
    class DBAccess
    {
        /// <summary>
        /// Cache filled by the first successful m_GetHDM_Data call and never reset here, so later
        /// calls return the same rows even if the database has since changed.
        /// </summary>
        public static DataSet dsGetHDMData = null;
        /// <summary>
        /// Cache of the report format names, filled once by m_GetReportNames under the same rules
        /// as dsGetHDMData.
        /// </summary>
        public static DataSet dsReportNames = null;
        /// <summary>
        /// Cached path of the report .mdb file; an empty string means the registry has not been
        /// read yet.
        /// </summary>
        public static string m_strReportConnection = "";
        /// <summary>
        /// Cached "dsn=..." connection string; an empty string means the registry has not been read
        /// yet.
        /// </summary>
        public static string m_strConnection = "";
        /// <summary>
        /// Cuntion to get the data rows in Trouble list region
        /// </summary>
        /// <returns></returns>
        public static DataSet m_GetHDM_Data()
        {
            // Returned unchanged if anything fails, so callers then receive a DataSet with no
            // tables rather than an exception.
            DataSet dsGetHDM = new DataSet();
            OdbcConnection conn = null;
            try
            {
                conn = new OdbcConnection(GetConnectionString());
                // The connection is opened even when the cache is already filled, so an
                // unreachable data source still raises the error dialog on cached calls.
                conn.Open();
                string sGetHDM = "";

                sGetHDM = "SELECT ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, ";
                sGetHDM = sGetHDM + "DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, ";
                sGetHDM = sGetHDM + "SUPERCONF.DRM_CHG, DRM_DIF, UNIT ";
                sGetHDM = sGetHDM + "FROM SUPERCONF ";
                // A row qualifies when SCAN_CLASS is not 1, ETYPE lies in 256..2048, and at least
                // one DRM_ column lies in [1,4); for example DRM_AVG=2 with every other DRM_ value
                // 0 is included, while DRM_AVG=4 alone is not.
                sGetHDM += "WHERE (SCAN_CLASS<>1 and (ETYPE>=256 and ETYPE<=2048) and ((DRM_AVG>=1 and ";
                sGetHDM += "DRM_AVG<4) OR (DRM_MIN>=1 and DRM_MIN<4) OR (DRM_MAX>=1 and ";
                sGetHDM += "DRM_MAX<4) OR (DRM_SUM>=1 and DRM_SUM<4) OR(DRM_ACT>=1 and DRM_ACT<4) OR ";
                // Grouping by every selected column makes identical result rows collapse into one.
                sGetHDM += "(DRM_CHG>=1 and DRM_CHG<4) OR (DRM_DIF>=1 and DRM_DIF<4))) group by ENAME, AREA, ETYPE, ";
                sGetHDM += "DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, ";
                sGetHDM += "SUPERCONF.DRM_CHG, DRM_DIF, UNIT ";

                // m_FillDataSet does not catch errors, so a failed first load jumps to the catch
                // with the cache still null and the next call retries the query.
                if (dsGetHDMData == null)
                {
                    dsGetHDMData = DBAccess.m_FillDataSet(sGetHDM, conn);
                    // Handing out a Copy lets callers change their tables without altering the
                    // cached rows.
                    dsGetHDM = dsGetHDMData.Copy();
                }
                else
                {
                    dsGetHDM = dsGetHDMData.Copy();
                }
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails eED = new ErrorExceptionDetails(ex);
                eED.ShowDialog();
            }
            finally
            {
                if (conn != null) conn.Close();

            }
            return dsGetHDM;
        }

        /// <summary>
        /// Cuntion to calling a dataset procedure
        /// </summary>
        /// <returns></returns>
        public static DataSet m_CallDataSetProcedure(string strQuery, OdbcConnection conn)
        {
            DataSet dsReport = new DataSet();
            try
            {
                // Runs on the caller's already open connection and leaves closing it to the
                // caller.
                OdbcCommand com = new OdbcCommand(strQuery, conn);
                OdbcDataAdapter da = new OdbcDataAdapter(com);
                // Fill errors are caught here, so the calling method's own catch never sees query
                // failures and gets back an empty DataSet.
                da.Fill(dsReport);
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails eED = new ErrorExceptionDetails(ex);
                eED.ShowDialog();
            }

            return dsReport;
        }

        /// <summary>
        /// Unlike m_CallDataSetProcedure this lets exceptions propagate, which keeps the static
        /// caches null when their first load fails.
        /// </summary>
        private static DataSet m_FillDataSet(string strQuery, OdbcConnection conn)
        {
            DataSet ds = new DataSet();
            OdbcDataAdapter da = new OdbcDataAdapter(new OdbcCommand(strQuery, conn));
            da.Fill(ds);
            return ds;
        }
        /// <summary>
        /// Getting the report format names
        /// </summary>
        /// <returns></returns>
        public static DataSet m_GetReportNames()
        {
            DataSet dstReportName = new DataSet();
            OdbcConnection conn = null;
            try
            {

                string strReportConnection = GetReportConnectionString();
                // The registry-derived file path becomes the DBQ value of an Access ODBC
                // connection string.
                strReportConnection = "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + strReportConnection;
                conn = new OdbcConnection(strReportConnection);
                conn.Open();
                string sReportName = "";
                // Only formats whose FormatType is 1 are listed.
                sReportName = "select ReportFormats.FormatName from ReportFormats where ReportFormats.FormatType = 1";

                if (dsReportNames == null)
                {
                    dsReportNames = DBAccess.m_FillDataSet(sReportName, conn);
                    dstReportName = dsReportNames.Copy();
                }
                else
                {
                    dstReportName = dsReportNames.Copy();
                }

            }
            catch (Exception ex)
            {
                ErrorExceptionDetails eED = new ErrorExceptionDetails(ex);
                eED.ShowDialog();
            }
            finally
            {
                if (conn != null) conn.Close();
            }
            return dstReportName;
        }

        /// <summary>
        /// Getting the available sections of a report format.
        /// </summary>
        /// <returns></returns>
        public static DataSet m_GetAvailableSection(int nReportFormatID)
        {
            DataSet dsAvailableSection = new DataSet();
            OdbcConnection conn = null;
            try
            {

                string strReportConnection = GetReportConnectionString();
                strReportConnection = "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + strReportConnection;
                conn = new OdbcConnection(strReportConnection);
                conn.Open();

                // nReportFormatID is an int, so only digits enter the SQL text; sections come back
                // in SerialNo order.
                string sGetAvailableSection = "select ReportFormats.FormatID,ReportSections.Description from (ReportFormats inner join ReportSections on " +
                                                  "ReportFormats.FormatID = ReportSections.FormatID)where ReportFormats.FormatID =" + nReportFormatID.ToString() + " Order by ReportSections.SerialNo";

                dsAvailableSection = m_CallDataSetProcedure(sGetAvailableSection, conn);

            }
            catch (Exception ex)
            {
                ErrorExceptionDetails eED = new ErrorExceptionDetails(ex);
                eED.ShowDialog();
            }
            finally
            {
                if (conn != null) conn.Close();
            }

            return dsAvailableSection;
        }

        /// <summary>
        /// Getting the report elements of a section
        /// </summary>
        /// <returns></returns>
        public static DataSet GetDefaultAvailableSectionObj(int n_ReportFormatID, string strSectionName)
        {
            DataSet dsAvailableObjection = new DataSet();
            OdbcConnection conn = null;
            try
            {
                string strReportConnection = GetReportConnectionString();
                strReportConnection = "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + strReportConnection;
                conn = new OdbcConnection(strReportConnection);
                conn.Open();
                string ss = "";
                // ToUpper makes the match case-insensitive, and only PUMPS and VALVES sections get
                // their elements sorted by SerialNo. A null section name throws here and ends in
                // the error dialog.
                if (strSectionName.ToUpper() == "PUMPS" || strSectionName.ToUpper() == "VALVES")
                {
                    ss = " ORDER BY ReportElements.SerialNo";
                }
                // Single quotes in the section name are doubled so the SQL literal stays intact,
                // e.g. Tank's becomes 'Tank''s'.
                string sGetAvailableSectionObjConnection = "select ReportSections.SectionID,ReportElements.SectionID,ReportSections.Description as SecDesrc,ReportElements.Description as ReprtDes,ReportElements.Unit" +
                                                           ",ReportElements.AreaName,ReportElements.ElemName,ReportElements.Decimals,ReportElements.Reduction from ((ReportFormats inner join ReportSections on " +
                                                           "ReportSections.FormatID = ReportFormats.FormatID) inner join ReportElements on ReportSections.SectionID = ReportElements.SectionID) where ReportFormats.FormatID = " + n_ReportFormatID + 
                                                           " and ReportSections.Description = '" + strSectionName.Replace("'", "''") + "'" + ss;

                dsAvailableObjection = m_CallDataSetProcedure(sGetAvailableSectionObjConnection, conn);

            }
            catch (Exception ex)
            {
                ErrorExceptionDetails eED = new ErrorExceptionDetails(ex);
                eED.ShowDialog();
            }
            finally
            {
                if (conn != null) conn.Close();
            }

            return dsAvailableObjection;
        }

        public static string GetReportConnectionString()
        {
            string strReportConnection = "";
            // The registry is read only while the cache is empty; the result is cached even when
            // the key is missing, in which case the path is just ".mdb".
            if (m_strReportConnection == "")
            {
                RegistryKey RKey = Registry.CurrentUser.OpenSubKey(@"Software\dalroRa\IGSS32\V8.00.00\DEFAULT.TXT_HKLM");
                string strReportFilePath = "";
                string strReportDefaultFile = "";
                if (RKey != null)
                {
                    strReportFilePath = (string)RKey.GetValue("Config Directory", "");
                    strReportDefaultFile = (string)RKey.GetValue("Config file", "");
                }
                // Adds the separator only when needed, e.g. directory C:\Cfg and file Plant give
                // C:\Cfg\Plant.mdb.
                if (strReportFilePath != "" && !strReportFilePath.EndsWith(@"\"))
                {
                    strReportFilePath = strReportFilePath + @"\";
                }
                strReportConnection = strReportFilePath + strReportDefaultFile + ".mdb";
                m_strReportConnection = strReportConnection;
            }
            else
            {
                strReportConnection = m_strReportConnection;
            }
            return strReportConnection;
        }

        public static string GetConnectionString()
        {
            string strConnection = "";
            try
            {
                if (m_strConnection == "")
                {
                    // If the key is missing the stored string is just "dsn=", and that value is
                    // cached, so later calls do not read the registry again.
                    RegistryKey RKey = Registry.CurrentUser.OpenSubKey(@"Software\dalroRa\IGSS32\V8.00.00\ODBCDriver_HKLM");
                    if (RKey != null)
                        strConnection = (string)RKey.GetValue("dsn", "");
                    strConnection = "dsn=" + strConnection;
                    m_strConnection = strConnection;
                }
                else
                {
                    strConnection = m_strConnection;
                }
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails eED = new ErrorExceptionDetails(ex);
                eED.ShowDialog();
            }
            return strConnection;
        }


        public static bool bReportAvailableConnection()
        {
            bool bcheck = true;
            OdbcConnection conn = null;
            // Called outside the try, so a registry error here propagates to the caller instead of
            // showing the message box.
            string str1 = GetReportConnectionString();
            try
            {
                str1 = "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + str1;
                conn = new OdbcConnection(str1);
                conn.Open();
            }
            catch (Exception ex)
            {
                bcheck = false;
                 PropertyInfo p = null;
                 // ErrorCode is looked up by reflection, so p is null for exception types without
                 // that property.
                 p=ex.GetType().GetProperty("ErrorCode");

                // Default detail text for the error dialog and log; the [S0000] branch replaces
                // it.
                ErrorExceptionDetails.strUserDefinedMessage = @"Registry path:Software\dalroRa\IGSS32\V8.00.00\DEFAULT.TXT_HKLM" + "\n" + "Key: Config Directory,Config file  Value:" + str1;  
               
                // Checks run in order: the [S0000] text in the message first, then the numeric
                // ErrorCode, otherwise the raw exception message is shown.
                if (ex.Message.IndexOf("[S0000]") != -1)
                {
                
                   ErrorExceptionDetails.strUserDefinedMessage = "IGSS was stopped or connection problem";
                    MessageBox.Show(RmsMenuUtilities.GetString("IDS_REPORT_CONFIG_FILE_ERROR"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);  
                }
                  // Error Code -2146232009
                else if (p != null)
                {
                  
                    // Only this specific ErrorCode value gets the localized config-file message;
                    // any other code shows ex.Message.
                    if (p.GetValue(ex, null).ToString() == "-2146232009")
                    {
                        MessageBox.Show(RmsMenuUtilities.GetString("IDS_REPORT_CONFIG_FILE_ERROR"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message, RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                       
                    }
                }
                else
                { 
                    MessageBox.Show(ex.Message, RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                   
                }

                // Logged after strUserDefinedMessage is set, so the log holds whichever detail
                // text the branches above chose.
                ErrorExceptionDetails.WriteLog(ex);
            }
            finally
            {
                if (conn != null) conn.Close();
            }
            return bcheck;
        }

        public static bool bODBCConnection()
        {
            bool bcheck = true;
            OdbcConnection conn = null;
            string strConnection = GetConnectionString();
            int nFileNameLength = strConnection.Length;
            int nIdentifyDot = strConnection.IndexOf(@"=");
            // Takes the text after the first "=", e.g. "dsn=PlantDB" gives "PlantDB".
            string strFileName = strConnection.Substring(nIdentifyDot + 1, nFileNameLength - nIdentifyDot - 1);
            try
            {
                // The second GetConnectionString call returns the cached string, so the same value
                // as strConnection is used.
                conn = new OdbcConnection(GetConnectionString());
                conn.Open();
            }
            catch (Exception ex)
            {
                bcheck = false;

                ErrorExceptionDetails.strUserDefinedMessage = @"Registry path:Software\dalroRa\IGSS32\V8.00.00\ODBCDriver_HKLM" +"\n"+ "Key:dsn  Value:" + strConnection;  
              
                // The [S0000] case replaces the registry-path detail and shows the localized
                // connection-error text; any other failure shows the exception message.
                if (ex.Message.IndexOf("[S0000]") != -1)
                {
                   
                    ErrorExceptionDetails.strUserDefinedMessage = "IGSS was stopped or connection problem";
                    MessageBox.Show(RmsMenuUtilities.GetString("IDS_CONNECTION_ERROR"), RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show(ex.Message, RmsMenuUtilities.GetString("IDS_MSG_RMSMENU"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                   
                }
                ErrorExceptionDetails.WriteLog(ex);
            }

            finally
            {
                if (conn != null) conn.Close();
            }

            return bcheck;
        }

        /// <summary>
        /// Displaying the Help File
        /// </summary>
        /// <param name="Parent"></param>
        /// <param name="htmlPath"></param>
        public static void ShowFormHelp(Control Parent, string htmlPath)
        {
            try
            {

                // The help file path comes from RmsMenuUtilities, and htmlPath is passed as the
                // topic keyword to open within it; any failure shows the error dialog.
                string strPath = RmsMenuUtilities.m_getHelpFilePath();
                System.Windows.Forms.Help.ShowHelp(Parent, strPath, htmlPath);
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails eED = new ErrorExceptionDetails(ex);
                eED.ShowDialog();
            }
        }

        
    }
}
