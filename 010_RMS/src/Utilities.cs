using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;

namespace RMS
{
    /// <summary>
    /// Shared helpers of the add-in: texts, culture switching, connection strings, folders, the
    /// positions on the xml sheet, the reduction and atom lists, interval and condition checks and
    /// the display of values.
    /// </summary>
    public class Utilities
    {
        #region Declaration

        /// <summary>
        /// Set while an event dialog lists objects; DBAccess then lists every object type.
        /// </summary>
        public static bool bEventDialog = false;
        /// <summary>
        /// The culture ResetTheCurrentCulture restores. The host sets it once at start.
        /// </summary>
        public static CultureInfo currentCulture;
        public static string m_ReportDirectory = "";
        public static string m_strHelpFilePath = "";
        private static string m_strConnection = "";

        private const string IGSS_KEY = @"Software\dalroRa\IGSS32\V8.00.00\";

        // Stored (invariant) names of reductions, sub-reductions and "add other" types, and the
        // text each is shown with.
        private static readonly string[,] DisplayNames = {
            { "Average", "IDS_TXT_AVG" }, { "Minimum", "IDS_TXT_MINIMUM" }, { "Maximum", "IDS_TXT_MAX" },
            { "Sum", "IDS_TXT_SUM" }, { "Actual(last value)", "IDS_TXT_LASTVALUE" }, { "Changes", "IDS_TXT_CHG" },
            { "Difference", "IDS_TXT_DIFF" }, { "Count", "IDS_TXT_COUNT" }, { "StDev", "IDS_TXT_STDEV" },
            { "Var", "IDS_TXT_VAR" }, { "First Value", "IDS_TXT_FIRSTVALUE" }, { "Value(s)", "IDS_TXT_VALUES" },
            { "Floating average", "IDS_TXT_FLOATINGAVG" }, { "Period(s)", "IDS_TXT_PERIOD" },
            { "Text String", "IDS_TXT_TXTSTRING" }, { "Previous value", "IDS_TXT_PREVIOUSVALUE" },
            { "Value time", "IDS_TXT_VALUETIME" }, { "Start time", "IDS_TXT_STARTTIME" }, { "Stop time", "IDS_TXT_STOPTIME" },
            { "Value at start time", "IDS_TXT_VALUE_STARTTIME" }, { "Value at stop time", "IDS_TXT_VALUE_STOPTIME" },
            { "Duration (period)", "IDS_TXT_DUR_PERIOD" }, { "Duration(period)", "IDS_TXT_DUR_PERIOD" },
            { "Duration (sum period)", "IDS_TXT_DUR_SUM_PERIOD" }, { "Duration(sum period)", "IDS_TXT_DUR_SUM_PERIOD" },
            { "Event xx of yy", "IDS_TXT_EVENT_XX_YY" }, { "Event start time", "IDS_TXT_EVENT_STARTTIME" },
            { "Event end time", "IDS_TXT_EVENT_ENDTIME" }, { "Event duration", "IDS_TXT_EVENT_DURATION" },
            { "Report start time", "IDS_TXT_REPORT_STARTTIME" }, { "Report stop time", "IDS_TXT_REPORT_STOPTIME" },
            { "Expression", "IDS_TXT_EXPR" } };

        // Reduction methods by number, in the order of the SUPERCONF DRM_* columns.
        private static readonly string[] ReductionColumns = { "DRM_AVG", "DRM_MIN", "DRM_MAX", "DRM_SUM", "DRM_ACT", "DRM_CHG", "DRM_DIF" };
        private static readonly string[] ReductionNames = { "DR_AVG", "DR_MIN", "DR_MAX", "DR_SUM", "DR_ACT", "DR_CHG", "DR_DIF" };

        // Atoms (by index) offered for each object type.
        private static readonly string[] DigitalAtoms = { "ATIX_DIG_CMD", "ATIX_DIG_ST", "ATIX_DIG_ANAVAL", "ATIX_DIG_ALMIN", "ATIX_DIG_ALMOUT" };
        private static readonly string[] AnalogueAtoms = { "ATIX_ANA_SETP", "ATIX_ANA_ALMIN", "ATIX_ANA_ACT", "ATIX_ANA_HSCAL", "ATIX_ANA_LSCAL", "ATIX_ANA_HAL", "ATIX_ANA_LAL", "ATIX_ANA_HLM", "ATIX_ANA_LLM", "ATIX_ANA_ALMOUT" };
        private static readonly string[] CounterAtoms = { "ATIX_CNT_DIGCMD", "ATIX_CNT_CNT", "ATIX_CNT_PRESET", "ATIX_CNT_LIMIT" };
        private static readonly string[] StringAtoms = { "ATIX_STR_STRING" };
        private static readonly string[] TableAtoms = { "ATIX_TAB_TABLE" };

        #endregion Declaration

        #region Texts and culture

        /// <summary>
        /// A text of the add-in's resources; empty while the workbook has not started (no
        /// resource manager), null when the name is not in the resources.
        /// </summary>
        public static string GetString(string strName)
        {
            string strBuiltInMsg = "";
            ResourceManager clsResourceManager = ThisWorkbook.GetResourceManager();
            if (clsResourceManager != null)
            {
                strBuiltInMsg = clsResourceManager.GetString(strName);
            }
            return strBuiltInMsg;
        }

        public static void SetUSCulture()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        public static void ResetTheCurrentCulture()
        {
            Thread.CurrentThread.CurrentCulture = currentCulture;
        }

        /// <summary>
        /// The shown text of a stored reduction or sub-reduction name ("" stays "").
        /// </summary>
        public static string GetReductionMethodString(string strReduction)
        {
            return DisplayText(strReduction);
        }

        /// <summary>
        /// The shown text of a stored "add other" type, for example "Report start time".
        /// </summary>
        public static string GetAddOtherString(string strAddOtherType)
        {
            return DisplayText(strAddOtherType);
        }

        private static string DisplayText(string strValue)
        {
            for (int i = 0; i < DisplayNames.GetLength(0); i++)
            {
                if (string.Compare(DisplayNames[i, 0], strValue, true, CultureInfo.InvariantCulture) == 0)
                    return GetString(DisplayNames[i, 1]);
            }
            return strValue;
        }

        /// <summary>
        /// The name of reduction method number n (1 = average ... 7 = difference).
        /// </summary>
        public static string GetReductionTxt(int n_index)
        {
            if (n_index >= 1 && n_index <= ReductionNames.Length)
                return GetString(ReductionNames[n_index - 1]);
            return n_index.ToString();
        }

        /// <summary>
        /// The DRM_* column of a reduction method's shown name; any other text is returned unchanged.
        /// </summary>
        public static string GetReductionColumn(string strReduction)
        {
            for (int n = 0; n < ReductionNames.Length; n++)
                if (strReduction == GetString(ReductionNames[n]))
                    return ReductionColumns[n];
            return strReduction;
        }

        /// <summary>
        /// A date written in US format, shown as a short date in the user's culture (the date pickers' text).
        /// </summary>
        public static string GetCurrent_Culture_DateString(string strUSDate)
        {
            if (strUSDate == null || strUSDate.Trim() == "")
                return "";
            DateTime dt = DateTime.Parse(strUSDate, new CultureInfo("en-US"));
            return dt.ToString("d", currentCulture ?? Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// A date typed in the user's culture, written in US format.
        /// </summary>
        public static string GetUS_Culture_DateString(string strDate)
        {
            if (strDate == null || strDate.Trim() == "")
                return "";
            DateTime dt = DateTime.Parse(strDate, currentCulture ?? Thread.CurrentThread.CurrentCulture);
            return dt.ToString(new CultureInfo("en-US"));
        }

        /// <summary>
        /// A time stamp of a period as text in the running culture, unconverted.
        /// </summary>
        public static string GetTime(string strDate)
        {
            if (strDate == "")
                return "";
            return Convert.ToDateTime(strDate).ToString();
        }

        /// <summary>
        /// A start or stop time found by a reduction (stored in UTC), shown in local time unless
        /// the report runs in UTC.
        /// </summary>
        public static string GetTimeforAll(string strDate)
        {
            if (strDate == "" || RMSREPORTS.UTC)
                return strDate;
            DateTime dt;
            if (!DateTime.TryParse(strDate, out dt))
                return strDate;
            return dt.ToLocalTime().ToString();
        }

        /// <summary>
        /// Puts the inserted text before or after a value: with "data found" only when there is a
        /// value, with "event found" only when the object is bound to an event.
        /// </summary>
        public static string DisplayFormat(bool DataFound, bool EventFound, bool AfterData, string EventName, string strObjValue, string TextToInsert)
        {
            bool bInsert;
            if (DataFound)
                bInsert = strObjValue != "" && (!EventFound || EventName != "");
            else if (EventFound)
                bInsert = EventName != "";
            else
                bInsert = true;
            if (!bInsert)
                return strObjValue;
            return AfterData ? strObjValue + TextToInsert : TextToInsert + strObjValue;
        }

        /// <summary>
        /// True when the reduction gives a digital state (not a count, time or statistic), so
        /// the state's name is shown for it.
        /// </summary>
        public static bool CheckDigitalState(string strReduction, string strSubReduction)
        {
            string[] stateReductions = { "Actual(last value)", "First Value", "Value(s)", "Changes", "Previous value", "Text String" };
            if (strSubReduction != null && strSubReduction.Trim() != "")
                return false;
            foreach (string strState in stateReductions)
            {
                if (string.Compare(strState, strReduction, true, CultureInfo.InvariantCulture) == 0)
                    return true;
            }
            return false;
        }

        #endregion Texts and culture

        #region Registry, folders and help

        /// <summary>
        /// The report folder under the roaming application data, created on first use (the same
        /// folder RmsMenu uses).
        /// </summary>
        public static string m_getReportDirectory()
        {
            string strReportsDir = "";
            if (m_ReportDirectory == "")
            {
                string strTemp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string strDir = "\\zenriza\\igss32\\v8.0\\rms\\";
                strDir = strDir.Replace('\\', Path.DirectorySeparatorChar);
                strReportsDir = strTemp + strDir;
                if (!Directory.Exists(strReportsDir))
                {
                    Directory.CreateDirectory(strReportsDir);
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
        /// DefaultLocation of RmsConfigure.xml in the report folder; empty when none is chosen.
        /// </summary>
        private static string m_ReadDefaultLocation()
        {
            string strFilePath = m_getReportDirectory() + "RmsConfigure.xml";
            if (!File.Exists(strFilePath))
                return "";
            XmlDocument xmlDocConfigure = new XmlDocument();
            xmlDocConfigure.XmlResolver = null;
            xmlDocConfigure.Load(strFilePath);
            XmlNode node = xmlDocConfigure.DocumentElement == null ? null : xmlDocConfigure.DocumentElement.SelectSingleNode("DefaultLocation");
            return node == null ? "" : node.InnerText.Trim();
        }

        /// <summary>
        /// The folder reports are saved in: the chosen default folder, else the report folder.
        /// </summary>
        public static string ReportDirctory()
        {
            string strFolder = m_ReadDefaultLocation();
            if (strFolder == "")
                strFolder = m_getReportDirectory();
            return strFolder;
        }

        /// <summary>
        /// Same folder as ReportDirctory, always ending in a backslash.
        /// </summary>
        public static string m_DefaultReportLocation()
        {
            string strFolder = ReportDirctory();
            if (!strFolder.EndsWith("\\"))
                strFolder += "\\";
            return strFolder;
        }

        /// <summary>
        /// Where an exported report goes, from the "FilePath" settings on the xml sheet (see
        /// FileNameLocation): for "excel" the full .xls path, for "html" the folder plus the name
        /// the sheet names are appended to. Empty when the workbook has no such settings.
        /// </summary>
        public static string GetFileSaveLocation(string strType, object xl)
        {
            Excel.Application app = (Excel.Application)xl;
            Excel.Worksheet xmlSheet = (Excel.Worksheet)app.ActiveWorkbook.Worksheets["xml"];
            Excel.Range cell = (Excel.Range)xmlSheet.Cells[Defines.XML_FILELOCATION_ROW, Defines.XML_FILELOCATION_COL];
            if (cell.Comment == null)
                return "";
            string strXml = cell.Comment.Text("", 1, false);
            if (strXml == "")
                return "";
            FileNameLocation.htFilePathDetails.Clear();
            FileNameLocation.LoadArrayFromXml(strXml);
            Hashtable ht = FileNameLocation.htFilePathDetails;

            string strFolder = Convert.ToString(ht["ExportFolder"]);
            if (strFolder == "")
                strFolder = m_DefaultReportLocation();
            if (!strFolder.EndsWith("\\"))
                strFolder += "\\";

            string strTemplate = app.ActiveWorkbook.Name;
            int nExt = strTemplate.LastIndexOf('.');
            if (nExt > 0)
                strTemplate = strTemplate.Substring(0, nExt);
            string strDate = "";
            DateTime dtStart;
            if (RMSREPORTS.strStartDayTime != null && DateTime.TryParse(RMSREPORTS.strStartDayTime, out dtStart))
            {
                if (Convert.ToString(ht["Day"]) == "True") strDate += dtStart.ToString("dd");
                if (Convert.ToString(ht["Month"]) == "True") strDate += dtStart.ToString("MM");
                if (Convert.ToString(ht["Year"]) == "True") strDate = dtStart.ToString("yyyy") + strDate;
                if (strDate == "") strDate = dtStart.ToString("yyyyMMdd");
            }

            if (strType == "excel")
            {
                string strName = Convert.ToString(ht["FileNameChk"]) == "True" ? Convert.ToString(ht["FileName"]) : strTemplate;
                if (Convert.ToString(ht["ReportStDate"]) == "True" && strDate != "")
                    strName += "_" + strDate;
                if (!strName.ToLower().EndsWith(".xls"))
                    strName += ".xls";
                return strFolder + strName;
            }
            else
            {
                string strName = Convert.ToString(ht["HtmlFileName"]) == "True" ? Convert.ToString(ht["HtmlFilePath"]) : strTemplate;
                if (Convert.ToString(ht["HtmlDate"]) == "True" && strDate != "")
                    strName += "_" + strDate;
                return strFolder + strName + "_";
            }
        }

        private static string m_ReadRegistry(RegistryKey hive, string strKey, string strValue)
        {
            RegistryKey readKey = hive.OpenSubKey(IGSS_KEY + strKey);
            if (readKey == null)
                return "";
            return Convert.ToString(readKey.GetValue(strValue, ""));
        }

        /// <summary>
        /// The help file, RMS.chm in the IGSSWORK folder.
        /// </summary>
        public static string m_HelpfilePath()
        {
            if (m_strHelpFilePath == "")
            {
                string strWork = m_ReadRegistry(Registry.LocalMachine, "Environment", "IGSSWORK");
                if (strWork != "" && !strWork.EndsWith("\\"))
                    strWork += "\\";
                m_strHelpFilePath = strWork + "RMS.chm";
            }
            return m_strHelpFilePath;
        }

        /// <summary>
        /// Opens the help file at a topic (one of the Defines.HELP_* pages).
        /// </summary>
        public static void ShowFormHelp(Control Parent, string htmlPath)
        {
            try
            {
                Help.ShowHelp(Parent, m_HelpfilePath(), htmlPath);
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails eED = new ErrorExceptionDetails(ex);
                eED.ShowDialog();
            }
        }

        #endregion Registry, folders and help

        #region Database

        /// <summary>
        /// "dsn=" plus the SCADA data source named in the registry.
        /// </summary>
        public static string m_GetConnectionString()
        {
            if (m_strConnection == "")
                m_strConnection = "dsn=" + m_ReadRegistry(Registry.CurrentUser, "ODBCDriver_HKLM", "dsn");
            return m_strConnection;
        }

        /// <summary>
        /// The hour/day/month reduction database, genhdm.mdb in the report path of the registry.
        /// </summary>
        public static string GetHDMConnectionString()
        {
            string strPath = m_ReadRegistry(Registry.CurrentUser, "DEFAULT.TXT_HKLM", "Report Directory");
            if (strPath != "" && !strPath.EndsWith("\\"))
                strPath += "\\";
            return "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + strPath + "genhdm.mdb";
        }

        /// <summary>
        /// Opens the SCADA data source once; says why when it cannot.
        /// </summary>
        public static bool IsConnectionAvailable()
        {
            string strConnection = m_GetConnectionString();
            if (strConnection == "dsn=")
            {
                MessageBox.Show(GetString("IDS_DATASOURCENAME_NOT_FOUND"), GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            OdbcConnection conn = new OdbcConnection(strConnection);
            try
            {
                conn.Open();
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(GetString("IDS_CONNECTION_ERROR"), GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// True when the object still exists in the given area of the configuration (the data
        /// source only has to be named). With bShowMessage a missing object is reported.
        /// </summary>
        public static bool IsValidObject(string strDataSource, string strArea, string strObjectName, bool bShowMessage)
        {
            bool bValid = false;
            if (strDataSource != "" && strObjectName != "")
            {
                using (OdbcConnection conn = new OdbcConnection(m_GetConnectionString()))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand("SELECT COUNT(*) FROM SUPERCONF WHERE ENAME = ? AND AREA = ?", conn);
                    cmd.Parameters.AddWithValue("@ename", strObjectName);
                    cmd.Parameters.AddWithValue("@area", strArea);
                    bValid = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                }
            }
            if (!bValid && bShowMessage)
                MessageBox.Show(GetString("IDS_INVALID_OBJ"), GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return bValid;
        }

        #endregion Database

        #region xml sheet

        /// <summary>
        /// The reference at the end of a report cell's comment, "..._&lt;row&gt;:&lt;col&gt;xml@", split
        /// into the row and column of the definition on the xml sheet.
        /// </summary>
        public static void m_GetxmlPos_for_SelectedObject(string strComment, ref string strRow, ref string strColumn)
        {
            int nEnd = strComment.LastIndexOf("xml@");
            int nStart = strComment.LastIndexOf('_', nEnd < 0 ? strComment.Length - 1 : nEnd);
            if (nEnd < 0 || nStart < 0)
                return;
            string[] strPos = strComment.Substring(nStart + 1, nEnd - nStart - 1).Split(':');
            strRow = strPos[0];
            if (strPos.Length > 1)
                strColumn = strPos[1];
        }

        /// <summary>
        /// The next free place for a definition on the xml sheet: the first empty cell of
        /// columns 1-9, row by row from row 3.
        /// </summary>
        public static void GetXMLSheetRowAndCol(ref int maxxmlRow, ref int ContentRowCount, ref int columnNo, Excel.Application excel)
        {
            Excel.Worksheet xmlSheet = (Excel.Worksheet)excel.ActiveWorkbook.Worksheets["xml"];
            for (int nRow = Defines.XML_IGSS_NONIGSS_ROW; ; nRow++)
            {
                for (int nCol = 1; nCol <= 9; nCol++)
                {
                    Excel.Range cell = (Excel.Range)xmlSheet.Cells[nRow, nCol];
                    if (cell.Text.ToString() == "" && cell.Comment == null)
                    {
                        maxxmlRow = nRow;
                        ContentRowCount = nRow;
                        columnNo = nCol;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the active cell the fill colour it had before it was rewritten.
        /// </summary>
        public static void SetColor(Excel.Application xl, int nColorIndex)
        {
            ((Excel.Range)xl.ActiveCell[1, 1]).Interior.ColorIndex = nColorIndex;
        }

        #endregion xml sheet

        #region Lists and checks

        /// <summary>
        /// With bAtom, the atoms of the object type (by index, as "index - name"), the value atom
        /// selected; otherwise the seven reduction methods.
        /// </summary>
        public static void FillReductionAtomCombo(ref ComboBox combo, bool bAtom, string strObjType)
        {
            combo.Items.Clear();
            if (!bAtom)
            {
                for (int n = 1; n <= ReductionNames.Length; n++)
                    combo.Items.Add(new ListItem(GetReductionTxt(n), n.ToString()));
                return;
            }
            string[] atoms;
            if (strObjType == GetString("IDS_TXT_DIGITAL") || strObjType == "Digital")
                atoms = DigitalAtoms;
            else if (strObjType == GetString("IDS_TXT_ANALOGUE") || strObjType == "Analogue")
                atoms = AnalogueAtoms;
            else if (strObjType == GetString("IDS_TXT_COUNTER") || strObjType == "Counter")
                atoms = CounterAtoms;
            else if (strObjType == GetString("IDS_TXT_STRING") || strObjType == "String")
                atoms = StringAtoms;
            else if (strObjType == GetString("IDS_TXT_TABLE") || strObjType == "Table")
                atoms = TableAtoms;
            else
                atoms = AnalogueAtoms;
            for (int n = 0; n < atoms.Length; n++)
                combo.Items.Add(new ListItem(n + " - " + GetString(atoms[n]), n.ToString()));
            // the logged value's atom is chosen until the caller picks another: a digital's
            // state (1), an analogue's actual value (2), else the first
            combo.SelectedIndex = atoms == DigitalAtoms ? 1 : atoms == AnalogueAtoms ? 2 : 0;
        }

        /// <summary>
        /// The reduction methods the configuration keeps for the object (its DRM_* columns set
        /// to 1-3), by number.
        /// </summary>
        public static void FillReductionCombo(ref ComboBox combo, string strArea, string strObject, string strDataSource)
        {
            combo.Items.Clear();
            using (OdbcConnection conn = new OdbcConnection(m_GetConnectionString()))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand("SELECT DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, DRM_CHG, DRM_DIF FROM SUPERCONF WHERE ENAME = ? AND AREA = ?", conn);
                cmd.Parameters.AddWithValue("@ename", strObject);
                cmd.Parameters.AddWithValue("@area", strArea);
                using (OdbcDataReader reader = cmd.ExecuteReader())
                {
                    if (!reader.Read())
                        return;
                    for (int n = 0; n < ReductionColumns.Length; n++)
                    {
                        if (reader.IsDBNull(n))
                            continue;
                        int nLevel;
                        if (int.TryParse(Convert.ToString(reader.GetValue(n), CultureInfo.InvariantCulture), out nLevel) && nLevel >= 1 && nLevel <= 3)
                            combo.Items.Add(new ListItem(GetReductionTxt(n + 1), (n + 1).ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// Reads the interval: a listed one, "Month", a number of seconds or h:mm:ss. Gives the
        /// seconds (or "Month") back in strInterval, or the reason it is not valid.
        /// </summary>
        public static bool IsValidIntervalSet(ComboBox IntervalCombo, ref string strErrorMsg, ref string strInterval)
        {
            ListItem li = IntervalCombo.SelectedItem as ListItem;
            if (li != null)
            {
                strInterval = li.Value;
                return true;
            }
            string strText = IntervalCombo.Text.Trim();
            if (strText == "")
            {
                strErrorMsg = GetString("IDS_INTERVAL_CANNOT_NULL");
                return false;
            }
            foreach (object item in IntervalCombo.Items)
            {
                ListItem listed = item as ListItem;
                if (listed != null && (listed.Text == strText || listed.Value == strText))
                {
                    strInterval = listed.Value;
                    return true;
                }
            }
            if (string.Compare(strText, "Month", true, CultureInfo.InvariantCulture) == 0)
            {
                strInterval = "Month";
                return true;
            }
            long nSeconds;
            TimeSpan ts;
            if (long.TryParse(strText, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out nSeconds))
            {
            }
            else if (strText.IndexOf(':') > 0 && TimeSpan.TryParse(strText.TrimStart('-'), CultureInfo.InvariantCulture, out ts))
            {
                nSeconds = (long)ts.TotalSeconds * (strText.StartsWith("-") ? -1 : 1);
            }
            else
            {
                strErrorMsg = GetString("IDS_INPUT_INVALID");
                return false;
            }
            if (nSeconds < 0)
            {
                strErrorMsg = GetString("IDS_INTERVAL_CANNOT_NEG");
                return false;
            }
            strInterval = nSeconds.ToString(CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>
        /// The condition must read as a filter on the values (see RMSREPORTS.GetConditionQuery);
        /// periods need one. Says why when it does not.
        /// </summary>
        public static bool CheckValidCondition(string strCondition, string strReduction)
        {
            string strError = "";
            if (strCondition.Trim() == "")
            {
                if (strReduction == "Period(s)")
                    strError = GetString("IDS_FILTER_CANNOT_BLANK_PERIOD");
            }
            else
            {
                DataTable dtTest = new DataTable();
                dtTest.Columns.Add("DVAL", typeof(double));
                try
                {
                    dtTest.Select(RMSREPORTS.GetConditionQuery(strCondition));
                }
                catch (Exception)
                {
                    strError = GetString("IDS_INVALID_FILTER");
                }
            }
            if (strError != "")
            {
                MessageBox.Show(strError, GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The number of values to output is asked for the reductions that give a list of values:
        /// values, changes and periods.
        /// </summary>
        public static bool GetValueCountVisible(string strReduction, string strSubReduction, int nIntervalIndex)
        {
            return strReduction == "Value(s)" || strReduction == "Changes" || strReduction == "Period(s)";
        }

        #endregion Lists and checks
    }
}
