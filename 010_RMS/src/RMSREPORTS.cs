/*
 * Collects a reporting time range in a small dialog and turns stored object values into
 * per-interval report figures. Each OK handler calls m_TimeReduction, which writes the shared
 * static start and stop strings (replaced by their UTC form unless the UTC box is ticked), and
 * m_DateTimeValidate must then accept them. m_DATASOURCETABLEVALUE later reads those statics,
 * fetches rows through DBAccess, renames the value and time columns to DVAL and DATE, and
 * dispatches on the reduction name. Providers and finders walk the intervals and fill the static
 * arrays arrObjectDBValue, SubReductionValues or ArrayfinalValues, where the results stay after
 * the call returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;
using Microsoft.Office.Tools.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace RMS
{
    /// <summary>
    /// Dialog form with two roles. Its instance part gathers the time range. Its static part holds
    /// the shared range strings and the whole value-reduction pipeline, so the statics can be used
    /// without an open form once the range strings are set.
    /// </summary>
    public class RMSREPORTS : Form
    {
        #region "Variable Declarations"
        /// <summary>
        /// Held as a plain object. Continue_Click casts it to an Excel application, and that cast
        /// throws InvalidCastException inside the handler's try if anything else was stored here.
        /// </summary>
        public object ExcelApplication;
        /// <summary>
        /// Copied from the UTC check box by each OK handler before m_TimeReduction runs. False
        /// makes m_TimeReduction replace the range strings with their UTC form. It also makes
        /// GetDurationPeriod convert period start times to local time for display.
        /// </summary>
        public static bool UTC = false;
        /// <summary>
        /// Start of the report range as text. m_TimeReduction writes it. m_DATASOURCETABLEVALUE,
        /// m_TotalTimeFinder and m_DateTimeValidate parse it with Convert.ToDateTime, so it must be
        /// written before any of them runs and must be parseable in the current culture.
        /// </summary>
        public static string strStartDayTime;
        /// <summary>
        /// Stop counterpart of strStartDayTime, with the same writer, readers and parsing rule.
        /// m_DATASOURCETABLEVALUE also passes this raw text to the HDM query builder.
        /// </summary>
        public static string strStopDayTime;
        /// <summary>
        /// UTC forms of the range. m_TimeReduction computes both from the entered values whatever
        /// the UTC box says, and copies them into the working strings only when UTC is false.
        /// </summary>
        public static string strUTCStartDayTime;
        public static string strUTCStopDayTime;
        public static string strEventStartTime;
        public static string strReportType="";
        /// <summary>
        /// Per-interval results of the numeric reductions. m_DATASOURCETABLEVALUE allocates one
        /// slot per interval, and a provider fills slot n-1 for interval n with a detached row
        /// whose DVAL column is text. The Minimum and Actual(last value) sub-reductions later swap
        /// or overwrite values in these rows.
        /// </summary>
        public static DataRow[] arrObjectDBValue;
        /// <summary>
        /// Two detached rows for a second-level result. m_SubReductionCalc recreates both and
        /// writes its figure to element 0 through finder index 1. m_ChangesFinder and
        /// m_PeriodFinder also write element 0 when the interval text is "0".
        /// </summary>
        public static DataRow[] SubReductionValues = new DataRow[2];
        /// <summary>
        /// Results of the Period(s), Value(s), Text String and Changes cases. The array is sized
        /// n_timeFetch + 1 and filled from index 1, so this class leaves element 0 unset. Each
        /// filled element is an object array: [0] is the headline value, [1] the interval's detail
        /// rows and, where present, [2] the ValuesSubRed row array.
        /// </summary>
        public static object[] ArrayfinalValues;
        /// <summary>
        /// One-element row array recreated for each interval by the list-style cases. The finder
        /// writes the sub-reduction figure into its only row. The array is then stored in that
        /// interval's ArrayfinalValues entry, so each interval keeps its own array.
        /// </summary>
        public static DataRow[] ValuesSubRed;
        /// <summary>
        /// Set to true by RunRMSMENU. While it is true, the providers skip progress-bar updates on
        /// ReportGenerator.ObjProgressDlg. Nothing in this class sets it back to false.
        /// </summary>
        public static bool bCmd=false;
        public Export ObjExport;
        /// <summary>
        /// Report kind given to the constructor. The Load handler compares it with "Preview",
        /// "Print" and "Export" to pick the visible help button, and builds the window title from
        /// it.
        /// </summary>
        public string strReport;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region "Constructor"
       /// <summary>
       /// The parameter shadows the static strReportType, which stays unchanged. Only the instance
       /// field strReport receives the value, so the Load handler can read it later.
       /// </summary>
       public RMSREPORTS(string strReportType)
       {
           InitializeComponent();
           strReport = strReportType;
       }
        #endregion

        #region "Fetch And Bind Values To Array"
      
        /// <summary>
        /// Computes the interval count, builds the time window, fetches rows for one object and
        /// reduces them per interval. Nothing is returned: results land in the statics
        /// arrObjectDBValue, SubReductionValues and ArrayfinalValues. strStartDayTime and
        /// strStopDayTime must be set beforehand, since the count and window are parsed from them.
        /// An exception inside the try is shown in ErrorExceptionDetails and ends the run, leaving
        /// whatever slots were already filled.
        /// </summary>
        static public void m_DATASOURCETABLEVALUE(string strDataSource, string strObjInterval, string ObjName, string Reduction, string strFilter,
            string strSubReduction, string EventStTime, string EventSpTime, bool EventExist, bool actionPaneGridCol, bool Expression, string strArea, string strAtomReduction, string strTableIndex,string strObjType)
        {
            
            // True only when the source is GenHDM data. The Average and Count providers and the
            // Changes case then drop rows whose DVAL is null before reducing.
            bool GenHDM = false;
            int n_timeFetch=0;
            double d_TotalSec = 0;
            Cursor.Current = Cursors.WaitCursor;
           
            DataSet ds = new DataSet();
            double d_Interval = 0;
            // Keeps the interval text as passed in, because strObjInterval may be rewritten below.
            // The Changes case hands this copy on, so m_ChangesFinder's test for "0" sees the
            // caller's value rather than the computed span.
            string strObjInter = strObjInterval;
            // A numeric interval is a number of seconds. "Month" instead steps by calendar months
            // and derives the count from days.
            if (strObjInterval != "Month")
            {
                d_Interval = Convert.ToDouble(strObjInterval);
                 // Seconds between the static start and stop. m_TotalTimeFinder ignores the value
                 // it is given and returns a fresh span, so the repeat call in the non-event
                 // branch yields the same figure.
                 d_TotalSec= m_TotalTimeFinder(d_TotalSec);
                if (!EventExist)
                {
                    d_TotalSec = m_TotalTimeFinder(d_TotalSec);
                    // An interval of 0 means one interval spanning the whole range.
                    if (d_Interval == 0)
                    {
                        d_Interval = d_TotalSec;
                    }

                    // Guards the division when the span is also 0. n_timeFetch then stays 0, the
                    // result array gets no slots and every interval loop below runs zero times.
                    if (d_Interval != 0)
                    {
                        // Convert.ToInt32 rounds to the nearest integer, with halves going to the
                        // even neighbour. Example: the form's default range 00:00:00 to 23:59:59
                        // is 86399 s. With a 3600 s interval that is 23.9997, giving 24 intervals.
                        // With 900 s the same range gives 95.9989, giving 96.
                        n_timeFetch = Convert.ToInt32(d_TotalSec / d_Interval);
                    }
                   
                    // Writes the effective interval back as text, so a requested 0 becomes the
                    // span in seconds for the providers and GetSelectQuery.
                    strObjInterval = d_Interval.ToString();
                }
                else if (EventExist)
                {
                    DateTime dtStartTime = new DateTime();
                    dtStartTime = Convert.ToDateTime(EventStTime);
                    DateTime dtStopTime = new DateTime();
                    dtStopTime = Convert.ToDateTime(EventSpTime);
                    // With an event, the event's own start and stop replace the report range for
                    // sizing. A stop before the start is clamped to a zero span.
                    TimeSpan ts = dtStopTime.Subtract(dtStartTime);
                    d_TotalSec = ts.TotalSeconds;                    
                    if (d_TotalSec <= 0)
                        d_TotalSec = 0;

                    // As without an event, an interval of 0 means a single interval over the event
                    // span.
                    if (d_Interval == 0)
                    {
                        d_Interval = d_TotalSec;
                    }
                    n_timeFetch = Convert.ToInt32(d_TotalSec / d_Interval);
                   
                    strObjInterval = d_Interval.ToString();
                }
                // The action-pane grid caps the count at 10000 intervals before the array is
                // allocated. Only the seconds-based path is capped; the Month path below is not.
                if (actionPaneGridCol && n_timeFetch > 10000)
                    n_timeFetch = 10000;

            }
            else
            {
                DateTime dtStart = Convert.ToDateTime(strStartDayTime);
                DateTime dtStop = Convert.ToDateTime(strStopDayTime);
                TimeSpan consum = dtStop - dtStart;
                // One slot for the first, partial month plus one per whole 30.5 days, with the
                // quotient truncated. Example: a range of 89 days and 23:59:59 is 89.99 days.
                // 89.99 / 30.5 = 2.95, which truncates to 2, so 3 months are fetched.
                n_timeFetch = 1 + (int)(consum.TotalDays / 30.5);
            }
            string strSource = strDataSource;
            // Source names that only begin with "GenHDM data" are folded to the exact name, so
            // every later comparison uses one spelling. strDataSource itself keeps the full text.
            if(strSource.StartsWith("GenHDM data"))
                strSource = "GenHDM data";
            string strValueString = "";
          
            // Template table for result rows. NewRow gives detached rows with text DVAL and DATE
            // columns. These rows are never added to dt, so the table itself stays empty.
            DataTable dt=new DataTable();
            DataColumn dc = new DataColumn("DVAL", typeof(string));
            DataColumn dc1 = new DataColumn("DATE", typeof(string));
            dt.Columns.Add(dc);
            dt.Columns.Add(dc1);
            // One slot per interval. Slots stay null until a provider fills them, so a source that
            // yields no table leaves every slot null.
            arrObjectDBValue = new DataRow[n_timeFetch];
          

            try
            {
                 ds.Clear();
                DateTime StdateTimeObj = new DateTime();
                DateTime StopdateTimeObj = new DateTime();
                // The window starts at the event start when an event applies, otherwise at the
                // report start. An empty event start string falls back to the report start even
                // when EventExist is set.
                if (!EventExist)
                    StdateTimeObj = Convert.ToDateTime(strStartDayTime);
                else if (EventExist)
                    StdateTimeObj = Convert.ToDateTime(EventStTime);
                if(EventStTime == "")
                    StdateTimeObj = Convert.ToDateTime(strStartDayTime);
                // Lower edge of the look-back window, which supplies the value in force before the
                // first interval. It equals the start, giving an empty look-back, except for
                // Previous value on GenHDM data.
                DateTime StdateTimeObjBefore = StdateTimeObj;

                // HDM period granularity, compared case-insensitively below as HOUR, DAY or MONTH.
                // Any other text leaves all times untruncated.
                string strHDMInterval = ThisWorkbook.hdmType;
                // For Previous value on GenHDM data, the look-back reaches one HDM period plus one
                // extra hour before the start. Example: HOUR granularity and a 10:00 start move
                // the edge to 08:00.
                if (Reduction == "Previous value" &&  strSource == "GenHDM data")
                {
                    if (strHDMInterval.ToUpper() == "HOUR")
                        StdateTimeObjBefore = StdateTimeObj.AddHours(-1);
                    else if (strHDMInterval.ToUpper() == "DAY")
                        StdateTimeObjBefore = StdateTimeObj.AddDays(-1);
                    else if (strHDMInterval.ToUpper() == "MONTH")
                        StdateTimeObjBefore = StdateTimeObj.AddMonths(-1);
                    StdateTimeObjBefore = StdateTimeObjBefore.AddHours(-1);
                }
               
                // The stop is chosen with the same event and empty-string rules as the start.
                if (!EventExist)
                    StopdateTimeObj = Convert.ToDateTime(strStopDayTime);
                else if (EventExist)
                    StopdateTimeObj = Convert.ToDateTime(EventSpTime);
                if (EventSpTime == "")
                    StopdateTimeObj = Convert.ToDateTime(strStopDayTime);
                // Moves the exclusive upper bound one minute past the chosen stop. Example: a
                // 23:59:59 stop admits records dated before 00:00:59 of the next day.
                StopdateTimeObj = StopdateTimeObj.AddMinutes(1);
                // For GenHDM data the bounds are truncated to the start of an HDM period: HOUR to
                // the whole hour, DAY to midnight, MONTH to the first of the month. Example with
                // HOUR: a 10:25:00 start becomes 10:00:00. A 12:59:59 stop, already moved to
                // 13:00:59, becomes 13:00:00.
                if (strSource == "GenHDM data")
                {
                    if (strHDMInterval.ToUpper() == "HOUR")
                    {
                        StdateTimeObjBefore = new DateTime(StdateTimeObjBefore.Year, StdateTimeObjBefore.Month, StdateTimeObjBefore.Day, StdateTimeObjBefore.Hour, 0, 0);
                        StdateTimeObj = new DateTime(StdateTimeObj.Year, StdateTimeObj.Month, StdateTimeObj.Day, StdateTimeObj.Hour, 0, 0);
                        StopdateTimeObj = new DateTime(StopdateTimeObj.Year, StopdateTimeObj.Month, StopdateTimeObj.Day, StopdateTimeObj.Hour, 0, 0);
                    }
                    else if (strHDMInterval.ToUpper() == "DAY")
                    {
                        // Convert.ToDateTime returns the Unspecified kind, which
                        // DateTime.ToLocalTime treats as UTC, so start and stop shift by the local
                        // offset before truncation. The look-back edge is truncated without that
                        // shift, and the stop gets a second extra minute.
                        StdateTimeObj = StdateTimeObj.ToLocalTime();
                        StopdateTimeObj = StopdateTimeObj.ToLocalTime();
                        StopdateTimeObj = StopdateTimeObj.AddMinutes(1);                        
                        StdateTimeObjBefore = new DateTime(StdateTimeObjBefore.Year, StdateTimeObjBefore.Month, StdateTimeObjBefore.Day, 0, 0, 0);                        
                        StdateTimeObj = new DateTime(StdateTimeObj.Year, StdateTimeObj.Month, StdateTimeObj.Day, 0, 0, 0);
                        StopdateTimeObj = new DateTime(StopdateTimeObj.Year, StopdateTimeObj.Month, StopdateTimeObj.Day, 0, 0, 0);
                    }
                    else if (strHDMInterval.ToUpper() == "MONTH")
                    {
                        StdateTimeObj = StdateTimeObj.ToLocalTime();
                        StopdateTimeObj = StopdateTimeObj.ToLocalTime();
                        StopdateTimeObj = StopdateTimeObj.AddMinutes(1);
                        // Month truncation keeps year and month and resets to day 1 at midnight,
                        // after the same local shift and extra minute as the DAY case.
                        StdateTimeObjBefore = new DateTime(StdateTimeObjBefore.Year, StdateTimeObjBefore.Month, 1, 0, 0, 0);
                        StdateTimeObj = new DateTime(StdateTimeObj.Year, StdateTimeObj.Month, 1, 0, 0, 0);
                        StopdateTimeObj = new DateTime(StopdateTimeObj.Year, StopdateTimeObj.Month, 1, 0, 0, 0);
                    }
                }
                // Holds the look-back start as culture text for the HDM query builder. The
                // variable is reused at the GetBeforeValue call to hold the value in force before
                // the first interval.
                string strDate1 = StdateTimeObjBefore.ToString();
                // ODBC timestamp escape built field by field with zero padding, so it does not
                // depend on culture. For example, hour 9 and minute 5 give '09:05:00'. strDate2
                // uses the look-back edge and strDate4 the adjusted stop.
                string strDate2 = " {ts '" + StdateTimeObjBefore.Year.ToString("D4") + "-" + StdateTimeObjBefore.Month.ToString("D2") + "-" + StdateTimeObjBefore.Day.ToString("D2")
                                        + " " + StdateTimeObjBefore.Hour.ToString("D2") + ":" + StdateTimeObjBefore.Minute.ToString("D2") + ":" + StdateTimeObjBefore.Second.ToString("D2") + "'} ";
                string strDate4 = " {ts '" + StopdateTimeObj.Year.ToString("D4") + "-" + StopdateTimeObj.Month.ToString("D2") + "-" + StopdateTimeObj.Day.ToString("D2")
                                        + " " + StopdateTimeObj.Hour.ToString("D2") + ":" + StopdateTimeObj.Minute.ToString("D2") + ":" + StopdateTimeObj.Second.ToString("D2") + "'} ";
                // Each source has its own DBAccess fetch. Any other source name leaves ds as the
                // empty DataSet created above, so the table check below skips all computation.
                if (strSource == "Log data")
                {
                    // Log and BCL fetches receive the ODBC timestamp texts for the look-back edge
                    // and the adjusted stop, plus area and atom reduction. BCL additionally gets
                    // the table index.
                    ds = DBAccess.m_GetLogData(strSource, ObjName, strDate2, strDate4, strArea,strAtomReduction);
                }
                else if (strSource == "BCL data")
                {
                    ds = DBAccess.m_GetBCL_Data(strSource, ObjName, strDate2, strDate4, strArea, strAtomReduction, strTableIndex);
                }
                else if (strSource == "GenHDM data")
                {
                    GenHDM = true;
                    // GenHDM is fetched in two steps. The provider builds a query text from the
                    // reduction settings, the look-back start text and the unadjusted
                    // strStopDayTime, and m_GetHDM_Data runs it. The local filters below still
                    // narrow the rows to the adjusted window.
                    strValueString = DBAccess.m_HDM_ValueProvider(ObjName, Reduction, strSubReduction, actionPaneGridCol, Expression, strDate1, strStopDayTime, strArea,strAtomReduction,strTableIndex);
                    ds = DBAccess.m_GetHDM_Data(strValueString);
                }
                // A null result from DBAccess, or a set without tables, skips all reductions, and
                // the slots stay null.
                if (ds != null && ds.Tables.Count > 0)
                {
                    
                    // Every filter, sort and finder below addresses the value as DVAL and the time
                    // as DATE, so each source's columns are renamed to those names first.
                    if (strSource == "GenHDM data")
                    {
                        ds.Tables[0].Columns["Value"].ColumnName = "DVAL";//For Calculation Purpose
                        ds.Tables[0].Columns["DateTime"].ColumnName = "DATE";//For Calculation Purpose
                    }
                    else if (strSource == "BCL data")
                    {
                        ds.Tables[0].Columns["Value"].ColumnName = "DVAL";//For Calculation Purpose
                    }
                    else if (strSource == "Log data" && strObjType == "String")
                    {
                        ds.Tables[0].Columns["DVAL"].ColumnName = "VALUE";
                        ds.Tables[0].Columns["SVAL"].ColumnName = "DVAL";//For Calculation Purpose
                    }
                    // Window from the look-back edge up to the start, end excluded. It is empty
                    // unless the look-back edge was moved earlier. So for most reductions strDate1
                    // becomes "" and the first interval has no carried-in value; later intervals
                    // get theirs from GetPreviousValue.
                    string strPreviousQuery = "DATE >= '" + StdateTimeObjBefore + "' AND DATE < '" + StdateTimeObj + "'";
                    strDate1 = GetBeforeValue(ds, strPreviousQuery);
                    DataTable dtObjectTable = new DataTable("IGSSObjectValue");
                    dtObjectTable = ds.Tables[0];
                    // Rows from the start up to the adjusted stop, end excluded. m_Filter returns
                    // a detached copy that replaces the table taken from ds on the line before.
                    string strQuery = "DATE >= '" + StdateTimeObj + "' AND DATE < '" + StopdateTimeObj + "'";
                    dtObjectTable = m_Filter(ds, strQuery);
                    // Turns the user's filter text into a DataTable expression on DVAL, or "" when
                    // no filter was given. The condition is applied per interval, not to this
                    // table.
                    string strCondition =GetConditionQuery(strFilter); 
                    string strdate = "";
                    // Reduction names are matched exactly and case-sensitively. A name without a
                    // case, for example "Floating average", leaves every slot null.
                    switch (Reduction)
                    {
                        case "Average":
                            // The numeric providers share one argument order: the table restricted
                            // to the window, the template table, the start, the value before the
                            // first interval, the count, the interval text, the sub-reduction, the
                            // GenHDM flag, the grid flag and the condition.
                            m_AvgDataProvider(dtObjectTable, dt, StdateTimeObj, strDate1, n_timeFetch, strObjInterval, strSubReduction, GenHDM, actionPaneGridCol, strCondition);
                            break;
                        case "Minimum":
                            m_MinimumDataProvider(dtObjectTable, dt, StdateTimeObj, strDate1, n_timeFetch, strObjInterval, strSubReduction, GenHDM, actionPaneGridCol, strCondition);
                            break;
                        case "Maximum":
                            m_MaximumDataProvider(dtObjectTable, dt, StdateTimeObj, strDate1, n_timeFetch, strObjInterval, strSubReduction, GenHDM, actionPaneGridCol, strCondition);
                            break;
                        case "Sum":
                            m_SumDataProvider(dtObjectTable, dt, StdateTimeObj, strDate1, n_timeFetch, strObjInterval, strSubReduction, GenHDM, actionPaneGridCol, strCondition);
                            break;
                        case "Count":
                            m_CountDataProvider(dtObjectTable, dt, StdateTimeObj, strDate1, n_timeFetch, strObjInterval, strSubReduction, GenHDM, actionPaneGridCol, strCondition);
                            break;
                        case "Actual(last value)":
                            m_ActualDataProvider(dtObjectTable, dt, StdateTimeObj, strDate1, n_timeFetch, strObjInterval, strSubReduction, GenHDM, actionPaneGridCol, strCondition);
                            break;
                        case "First Value":
                            m_FirstValueDataProvider(dtObjectTable, dt, StdateTimeObj, strDate1, n_timeFetch, strObjInterval, strSubReduction, GenHDM, actionPaneGridCol, strCondition);
                            break;
                        case "Difference":
                            m_DifferenceDataProvider(dtObjectTable, dt, StdateTimeObj, strDate1, n_timeFetch, strObjInterval, strSubReduction, GenHDM, actionPaneGridCol, strCondition);
                            break;
                        case "StDev":
                            m_StDevDataProvider(dtObjectTable, dt, StdateTimeObj, strDate1, n_timeFetch, strObjInterval, strSubReduction, GenHDM, actionPaneGridCol, strCondition);
                            break;
                        case "Var":
                            m_VarDataProvider(dtObjectTable, dt, StdateTimeObj, strDate1, n_timeFetch, strObjInterval, strSubReduction, GenHDM, actionPaneGridCol, strCondition);
                            break;
                        case "Previous value":
                            // Previous value searches the whole fetched table, filtered only by
                            // the condition and not by the window. That way rows fetched before
                            // the start through the widened HDM look-back can be found.
                            dtObjectTable = m_Filter(ds, strCondition);
                            // Each slot gets the latest value strictly before its interval's
                            // start. When no such row exists, the slot repeats strDate1, which is
                            // the look-back value or the value found for an earlier interval.
                            // Example: rows valued 4 at 09:30 and 6 at 10:30, with hourly
                            // intervals from 10:00, give 4 for the 10:00 slot and 6 for the 11:00
                            // slot.
                            for (int i = 1; i <= n_timeFetch; i++)
                            {
                                arrObjectDBValue[i - 1] = dt.NewRow();
                                strdate = "DATE < '" + StdateTimeObj + " ' ";                                
                                DataRow[] dr1 = dtObjectTable.Select(strdate, "DATE DESC");
                                if (dr1.Length > 0)
                                {
                                    strDate1 = dr1[0]["DVAL"].ToString();
                                    arrObjectDBValue[i - 1]["DVAL"] = strDate1.ToString();
                                }
                                else
                                {
                                    arrObjectDBValue[i - 1]["DVAL"] = strDate1.ToString();
                                }

                                StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                            }
                            break;
                        case "Period(s)":
                            // Scratch table with a numeric DVAL column. When
                            // GetPeriodStartValueAndTime tests one row at a time against the
                            // condition, for example " DVAL >5", the comparison is numeric.
                            DataTable dtTemp = new DataTable();
                            DataColumn dcTemp = new DataColumn("DVAL", typeof(double));
                            DataColumn dc1Temp = new DataColumn("DATE", typeof(string));
                            dtTemp.Columns.Add(dcTemp);
                            dtTemp.Columns.Add(dc1Temp);
                            ArrayfinalValues = new object[n_timeFetch + 1];
                            string strIntervalDate = "";
                            for (int i = 1; i <= n_timeFetch; i++)
                            {
                                ValuesSubRed = new DataRow[1];
                                // Rows inside this interval, in time order. m_PeriodFinder looks
                                // for periods among them.
                                strPreviousQuery = "DATE >= '" + StdateTimeObj + "' AND DATE < '" + StdateTimeObj.AddSeconds(d_Interval) + "'";
                                DataRow[] drValues = dtObjectTable.Select(strPreviousQuery, "DATE ASC");
                                strdate = "DATE < '" + StdateTimeObj + " ' ";
                                // Rows of the window that lie before this interval. The last start
                                // row found among them supplies the value and date passed on as
                                // the state before the interval. If its DVAL is empty, the value
                                // is cleared but the date from earlier is kept.
                                DataRow[] dr2 = dtObjectTable.Select(strdate, "DATE DESC");
                                if (dr2.Length > 0)
                                {
                                    dtTemp = GetPeriodStartValueAndTime(dtTemp, dr2, strCondition, "StartTime");
                                    DataRow[] drtempStart = dtTemp.Select();
                                    if (drtempStart.Length > 0)
                                    {
                                        int index = drtempStart.Length - 1;
                                        if (drtempStart[index]["DVAL"].ToString() != "")
                                        {
                                            strDate1 = drtempStart[index]["DVAL"].ToString();
                                            strIntervalDate = drtempStart[index]["DATE"].ToString();
                                        }
                                        else
                                        {
                                            strDate1 = "";
                                        }
                                    }

                                }
                                // The start is advanced before the call, so the last argument is
                                // the interval's end. Mind the argument order: strDate1 lands in
                                // d_BeforeValue, strIntervalDate lands in strBeforedate, and the
                                // end time lands in strIntervalDate, where it closes a period
                                // still open at that point.
                                StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                                m_PeriodFinder(dt, dtTemp, ValuesSubRed, ArrayfinalValues, drValues, strSubReduction, i, strCondition,
                                    strObjInterval, strDate1, strIntervalDate,StdateTimeObj.ToString());
                            }
                            break;

                        case "Value(s)":
                            // Value(s) also searches the condition-filtered table without the
                            // window, so the value before each interval can come from any fetched
                            // row.
                            dtObjectTable = m_Filter(ds, strCondition);
                            ArrayfinalValues = new object[n_timeFetch + 1];
                            for (int k = 1; k <= n_timeFetch; k++)
                            {
                                ValuesSubRed = new DataRow[1];
                                string strFnlDate = "";
                                strPreviousQuery = "DATE >= '" + StdateTimeObj + "' AND DATE < '" + StdateTimeObj.AddSeconds(d_Interval) + "'";
                                DataRow[] dr2;
                                // Rows are put in time order only for "Value time" or no
                                // sub-reduction, where the first row's time or value is reported.
                                // Other sub-reductions get Select's default order.
                                if (strSubReduction == "Value time" || strSubReduction =="")
                                    dr2 = dtObjectTable.Select(strPreviousQuery, "DATE ASC");
                                else
                                    dr2 = dtObjectTable.Select(strPreviousQuery);
                                arrObjectDBValue[k - 1] = dt.NewRow();
                                strdate = "DATE < '" + StdateTimeObj + " ' ";                                
                                DataRow[] dr1 = dtObjectTable.Select(strdate, "DATE DESC");
                                // The value in force before the interval comes from the latest
                                // earlier row; without one, strDate1 keeps its earlier value. That
                                // row's date is taken only for Value time.
                                if (dr1.Length > 0)
                                {
                                    strDate1 = dr1[0]["DVAL"].ToString();
                                    if (strSubReduction == "Value time")
                                        strFnlDate = dr1[0]["DATE"].ToString();
                                }
                                StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                                // m_ValuesFinder receives the interval rows, the carried-in value
                                // and, for Value time, the earlier row's date.
                                m_ValuesFinder(dt, ValuesSubRed, ArrayfinalValues, dr2, strSubReduction, k, strDate1, n_timeFetch, strFnlDate);

                            }
                            break;
                        case "Text String":
                            // Text String maps stored numeric state values to names. The state
                            // table for the object is fetched once, before the interval loop.
                            dtObjectTable = m_Filter(ds, strCondition);
                            strValueString = "";
                            ArrayfinalValues = new object[n_timeFetch + 1];
                            DataSet dsDigitalState = DBAccess.m_Digital_State(ObjName, strArea);
                            for (int k = 1; k <= n_timeFetch; k++)
                            {
                                ValuesSubRed = new DataRow[1];
                                strPreviousQuery = "DATE >= '" + StdateTimeObj + "' AND DATE < '" + StdateTimeObj.AddSeconds(d_Interval) + "'";
                                DataRow[] dr2 = dtObjectTable.Select(strPreviousQuery, "DATE ASC");
                                strdate = "DATE < '" + StdateTimeObj + " ' ";                                
                                DataRow[] dr1 = dtObjectTable.Select(strdate, "DATE DESC");
                                if (dr1.Length > 0)
                                {
                                    int length = dr1.Length - 1;                                    
                                    // Convert.ToInt32 throws InvalidCastException on a null DVAL
                                    // and FormatException on non-numeric text. Either one ends the
                                    // run in the outer catch.
                                    int value = Convert.ToInt32(dr1[length]["DVAL"]);
                                    strValueString = GetDigitalStateName(dsDigitalState, value);
                                }
                                StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                                m_TextStringFinder(dt, ValuesSubRed, ArrayfinalValues, dr2, dsDigitalState, k, strValueString);

                            }
                            break;
                                                
                        case "Changes":
                            // Changes, like Value(s), works on the condition-filtered table
                            // without the window.
                            dtObjectTable = m_Filter(ds, strCondition);
                            string strDate = "";                            
                            ArrayfinalValues = new object[n_timeFetch + 1];
                            for (int k = 1; k <= n_timeFetch; k++)
                            {
                                ValuesSubRed = new DataRow[1];
                                strPreviousQuery = "DATE >= '" + StdateTimeObj + "' AND DATE < '" + StdateTimeObj.AddSeconds(d_Interval) + "'";
                                DataRow[] drInter = dtObjectTable.Select(strPreviousQuery, "DATE ASC");
                                strdate = "DATE < '" + StdateTimeObj + " ' ";                                
                                DataRow[] drInterBfrDate = dtObjectTable.Select(strdate, "DATE DESC");
                                if (drInterBfrDate.Length > 0)
                                {
                                    // GetChangesRecord keeps only rows whose value differs from
                                    // the row before them. The last kept row supplies the
                                    // carried-in value and, for Value time, its date.
                                    DataRow[] AfterChanges = GetChangesRecord(drInterBfrDate);
                                    if (AfterChanges.Length > 0)
                                    {
                                        int length = AfterChanges.Length - 1;
                                        strDate1 = AfterChanges[length]["DVAL"].ToString();
                                        if(strSubReduction == "Value time")
                                            strDate = AfterChanges[length]["DATE"].ToString();
                                    }
                                }
                                StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                                // For GenHDM data, rows with a null DVAL are dropped before change
                                // detection. GetReductionRowValues also copies DVAL into a numeric
                                // column.
                                if(GenHDM)
                                    drInter = GetReductionRowValues(drInter);
                                // strObjInter is the interval text as passed in, not the rewritten
                                // one, so "0" here means the caller asked for a single interval.
                                m_ChangesFinder(dt, ValuesSubRed, ArrayfinalValues, drInter, strSubReduction, k, strDate1,strObjInter,strDate);

                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try is shown in the error dialog, such as an unparseable
                // date string, a bad filter expression or a missing column. The statics keep
                // whatever was filled before it.
                ErrorExceptionDetails objError = new ErrorExceptionDetails(ex);
                objError.ShowDialog();
            }
        }

        /// <summary>
        /// Finds the first occurrence of an operator in the working copy, replaces every occurrence
        /// with an equally long placeholder, and inserts " DVAL " just before the found position.
        /// It returns the adjusted position, or -1 when the operator is absent. Example: "&lt;=5"
        /// finds index 0, which is bumped to 1. The copy becomes "$$5" and then " DVAL $$5", and 1
        /// is returned.
        /// </summary>
        private static int FormQueryString(ref string strFilter, string strOperator, string strReplace)
        {
            string strValue = "";
            string strInsertQuery = " DVAL ";
            strValue = strFilter;
            int pos = strValue.IndexOf(strOperator);
            // An operator at the very start is treated as position 1. Then pos - 1 is the valid
            // insert index 0, and the greater-than-zero tests still pass.
            if (pos == 0)
            {
                pos = pos + 1;
            }
            if(pos > 0)
            {
                // Placeholders are exactly as long as the operators they replace. Positions in
                // this working copy therefore stay aligned with those in the caller's untouched
                // filter text.
                strFilter = strFilter.Replace(strOperator, strReplace);

                strFilter = strFilter.Insert((pos - 1), strInsertQuery);
            }
            return pos;
        }

        /// <summary>
        /// True when the text contains &lt;=, &gt;=, &gt; or &lt;. A plain = or a bare value is
        /// handled separately by GetConditionQuery.
        /// </summary>
        private static bool CheckOperatorString(string strQuery)
        {
            bool bOperator = false;
            string[] strOperators = { "<=", ">=", ">","<" };
            foreach (string strOperator in strOperators)
            {
                if (strQuery.IndexOf(strOperator) != -1)
                {
                    bOperator = true;
                    break;
                }
            }
            return bOperator;
        }

        /// <summary>
        /// Rewrites a filter written on the value alone into a DataTable expression on DVAL. Two
        /// strings run in step. The working copy gets placeholders, so &gt; and &lt; are not found
        /// again inside &gt;= and &lt;=. The real text gets " DVAL " inserted at the same
        /// positions. Only the first occurrence of each operator is prefixed.
        /// </summary>
        public static string GetConditionQuery(string strFilter)
        {
             string strQuery = "";
             string strAddQuery = " DVAL ";
             strQuery = strFilter;
             int pos = -1;
             if (strQuery != "")
             {
                 // Example with two operators: ">2 AND <8" gets " DVAL " at index 0 for >, giving
                 // " DVAL >2 AND <8". The < is then found at index 13 of the working copy, so
                 // inserting at 12 gives " DVAL >2 AND DVAL  <8". The search order <=, >=, >, <
                 // matters, because the two-character operators must be masked before the single
                 // ones are searched.
                 if (CheckOperatorString(strQuery))
                 {
                     pos = FormQueryString(ref strQuery, "<=", "$$");
                    if( pos > 0)
                        strFilter = strFilter.Insert((pos - 1), strAddQuery);//<=

                     pos = FormQueryString(ref strQuery, ">=", "$$");
                    if (pos > 0)
                        strFilter = strFilter.Insert((pos - 1), strAddQuery);//>=
                     
                     pos = FormQueryString(ref strQuery, ">", "$");
                    if(pos > 0)
                        strFilter = strFilter.Insert((pos - 1), strAddQuery);//>
                     
                     pos = FormQueryString(ref strQuery, "<", "$");
                    if (pos > 0)
                        strFilter = strFilter.Insert((pos - 1), strAddQuery);//<

                     strQuery = strFilter;
                 }
                 else
                 {
                     // Without a comparison operator, the text is taken as an equality test: "5"
                     // becomes "DVAL =5", and "=5" also becomes "DVAL =5".
                     if (strFilter.IndexOf("=", 0) != -1)
                         strQuery = "DVAL " + strFilter;
                     else
                         strQuery = "DVAL =" + strFilter;

                 }
             }
             // An empty filter comes back as "", which callers treat as no condition.
             return strQuery;
        }

        //Getting the Reduction values from a filtered datatable
        private static DataTable m_Filter(DataSet ds, string strFilter)
        {
            DataTable dtObjectTable = new DataTable();
            DataView dv = new DataView();
            dv.Table = ds.Tables[0];
            dv.AllowDelete = false;
            dv.AllowEdit = false;
            dv.AllowNew = false;
            // The row filter is a DataTable expression. An empty string keeps every row, and an
            // invalid one throws, which the caller's catch reports. ToTable copies the matching
            // rows into a new, independent table.
            dv.RowFilter = strFilter;
            dtObjectTable = dv.ToTable();
            return dtObjectTable;
        }

        //Retriving the Values from a Row
        private static DataRow[] GetReductionRowValues(DataRow[] arrObjectDBValue)
        {
            DataRow[] drvalue;
            // Copies rows with a non-null DVAL, in input order, into a table whose DVAL is typed
            // double. Dropping the nulls lets averages and counts ignore empty records, and the
            // numeric column makes later sorts and conditions compare numbers. A DVAL text that
            // does not convert to a number throws.
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn("DVAL", typeof(double));
            DataColumn dc1 = new DataColumn("DATE", typeof(string));
            dt.Columns.Add(dc);
            dt.Columns.Add(dc1);
            foreach (DataRow dr in arrObjectDBValue)
            {
                if (!dr.IsNull("DVAL"))
               {
                    DataRow drs = dt.NewRow();
                    drs["DVAL"] = dr["DVAL"].ToString();
                    drs["DATE"] = dr["DATE"].ToString();
                    dt.Rows.Add(drs);
                }
            }
            drvalue = dt.Select();

            return drvalue;
        }
        //Common DataRow formation for Each Communication Object If SubReduction Is Present
        static private void m_SubReductionCalc(DataRow[] arrObjectDBValue, string strSubReduction)
        {
            // Applies the second-level reduction across the per-interval results in
            // arrObjectDBValue, the static array that is passed in. It calls a finder with index 1
            // and the whole result array as input rows, so the figure goes to
            // SubReductionValues[0]. A name without a case, such as "Value time", leaves
            // SubReductionValues holding two fresh empty rows.
            DataTable dtSubRed = new DataTable();
            DataColumn dcSubReduction = new DataColumn("DVAL", typeof(string));
            dtSubRed.Columns.Add(dcSubReduction);
            
            SubReductionValues[0] = dtSubRed.NewRow();
            SubReductionValues[1] = dtSubRed.NewRow();
            string strB4Min = "";
           
            int j = 1;
            double tempMin;
            
            string strB4Max = "";
            int i = 0;
            double tempMax;

            switch (strSubReduction)
            {
                //_________To Find AverageValue_________
              
                case "Average":
                    // Null interval results are dropped first, so the mean covers only intervals
                    // that produced a value. Example: results 2, null and 4 give 3.
                    arrObjectDBValue = GetReductionRowValues(arrObjectDBValue);
                    m_AvgFinder(arrObjectDBValue, SubReductionValues, 1, "", true);
                    break;

                //_________To Find MinimumValue_________
              
                case "Minimum":
                    // Selection in place: after the loop, element 0 holds the smallest value. A
                    // null element 0 is first filled from later slots. Each smaller value found is
                    // swapped with element 0, so the per-interval slots end up reordered. Example:
                    // null, 7, 3, 5 first copies 7 into element 0, then swaps it with 3, ending
                    // with 3 at element 0.
                    while (j < arrObjectDBValue.Length)
                    {
                        while (arrObjectDBValue[0].IsNull("DVAL") && j < arrObjectDBValue.Length)
                        {
                            arrObjectDBValue[0]["DVAL"] = arrObjectDBValue[j]["DVAL"];
                            j++;
                        }
                        if (j < arrObjectDBValue.Length)
                        {
                            if (!arrObjectDBValue[j].IsNull("DVAL") && Convert.ToDouble(arrObjectDBValue[0]["DVAL"]) > Convert.ToDouble(arrObjectDBValue[j]["DVAL"]))
                            {
                                tempMin = Convert.ToDouble(arrObjectDBValue[0]["DVAL"]);
                                arrObjectDBValue[0]["DVAL"] = arrObjectDBValue[j]["DVAL"].ToString();
                                arrObjectDBValue[j]["DVAL"] = tempMin.ToString();
                            }
                        }
                        j++;
                    }
                
                    if (!arrObjectDBValue[0].IsNull("DVAL"))
                    {
                        // The value handed to m_MinFinder is the minimum plus one, so its
                        // comparison holds and element 0 is written. An all-null array gives ""
                        // and a null result.
                        double dRecord = Convert.ToDouble(arrObjectDBValue[0]["DVAL"]) + 1;
                        strB4Min = dRecord.ToString();
                    }
                    else
                        strB4Min = "";
                    
                    m_MinFinder(arrObjectDBValue, SubReductionValues, 1, strB4Min, false, "");
                    break;

                //_________To Find MaximumValue_________
                
                case "Maximum":
                    // Same selection for the largest value. The scan starts at index 0, so the
                    // first comparison is element 0 against itself and changes nothing.
                    while (i < arrObjectDBValue.Length)
                    {
                        while (arrObjectDBValue[0].IsNull("DVAL") && i < arrObjectDBValue.Length)
                        {
                            arrObjectDBValue[0]["DVAL"] = arrObjectDBValue[i]["DVAL"];
                            i++;
                        }
                        if (i < arrObjectDBValue.Length)
                        {
                            if (!arrObjectDBValue[i].IsNull("DVAL") && Convert.ToDouble(arrObjectDBValue[0]["DVAL"]) < Convert.ToDouble(arrObjectDBValue[i]["DVAL"]))
                            {
                                tempMax = Convert.ToDouble(arrObjectDBValue[0]["DVAL"]);
                                arrObjectDBValue[0]["DVAL"] = arrObjectDBValue[i]["DVAL"].ToString();
                                arrObjectDBValue[i]["DVAL"] = tempMax.ToString();
                            }
                        }
                        i++;
                    }
                 
                    if (!arrObjectDBValue[0].IsNull("DVAL"))
                    {
                        // Minus one keeps the handed-over value below the maximum, so m_MaxFinder
                        // writes element 0.
                        double dRecord = Convert.ToDouble(arrObjectDBValue[0]["DVAL"]) - 1;
                        strB4Max = dRecord.ToString();
                    }
                    else
                        strB4Max = "";
                   
                    m_MaxFinder(arrObjectDBValue, SubReductionValues, 1, strB4Max, false, "");
                    break;

               //_________To Find SummationValue_________
              
                case "Sum":
                    // Sum keeps null results in the array. m_SumFinder skips empty text, so nulls
                    // add nothing, and a non-empty array gives at least "0".
                    m_SumFinder(arrObjectDBValue, SubReductionValues, 1, "", true);
                    break;

               //_________To Find CountValue_________
               
                case "Count":
                    // Counting after the null drop gives the number of intervals that produced a
                    // value, not the number of intervals.
                    arrObjectDBValue = GetReductionRowValues(arrObjectDBValue);
                    m_CountFinder(arrObjectDBValue, SubReductionValues, 1, "", true);
                    break;

              //_________To Find lastValue_________

                case "Actual(last value)":
                    
                    // The last non-null result is copied into the final slot, overwriting that
                    // interval's own value, because m_ActualFinder reads only the last element.
                    // Example: 5, 8, null gives 8.
                    int n_LastIndex = arrObjectDBValue.Length - 1;
                    for (int n_Index = n_LastIndex; n_Index >= 0; n_Index--)
                    {
                        if (!arrObjectDBValue[n_Index].IsNull("DVAL"))
                        {
                            arrObjectDBValue[n_LastIndex]["DVAL"] = arrObjectDBValue[n_Index]["DVAL"];
                            break;
                        }
                    }
                    m_ActualFinder(arrObjectDBValue, SubReductionValues, 1, "", false, "");

                    break;
               
               //_________To Find StandardDeviationValue_________ 
                
                case "StDev":
                    // StDev and Var use the sample formula over the non-null interval results,
                    // dividing by the count minus one, as m_StDevFinder does with SubReduction
                    // true.
                    arrObjectDBValue = GetReductionRowValues(arrObjectDBValue);
                    m_StDevFinder(arrObjectDBValue, SubReductionValues, 1, "", true);
                    break;

                //_________To Find VarianceValue_________
                
                case "Var":
                    arrObjectDBValue = GetReductionRowValues(arrObjectDBValue);
                    m_VarFinder(arrObjectDBValue, SubReductionValues, 1, "", true);
                    break;

                //_________To Find FirstValue_________
                 
                case "First(first value)":
                    // Sub-reductions are matched by their own names, such as "First(first value)",
                    // which differ from the top-level reduction names.
                    m_FirstFinder(arrObjectDBValue, SubReductionValues, 1, "", false, "");
                    break;

               //_________To Find DifferenceValue_________
             
                case "Difference":
                    // With no carried-in value, Difference over the results is the last non-null
                    // result minus the first non-null result.
                    m_DifferenceFinder(arrObjectDBValue, SubReductionValues, 1, "", true);
                    break;

            }
        }
        #endregion
        #region "Calculated Values For All Common Reduction Methods"

/************************************************************************
            TO CALCULATE AVERAGE VALUE FROM A VALUE DATATABLE MAINTAINED
*************************************************************************/
        private static void m_AvgDataProvider(DataTable ObjDataTable, DataTable dt, DateTime StdateTimeObj, string strOnBfrValue,
        int n_timeFetch, string strObjInterval, string strSubReduction, bool GenHDM, bool actionPaneGrid, string strCondition)
        {
            // Walks the intervals in order, with StdateTimeObj as the running start. For each
            // interval it selects the rows, creates the slot row, fetches the value before the
            // interval from the second interval on, advances the start, and lets m_AvgFinder fill
            // the slot. The other numeric providers follow the same sequence of steps.
            DataRow[] drCurrentInter;
            string strBetWeenTimeStr = "";
            int n_Index;
            double d_Interval = 0;
            if(strObjInterval != "Month")
                d_Interval = Convert.ToDouble(strObjInterval);
            for (n_Index = 1; n_Index <= n_timeFetch; n_Index++)
            {
                if (!bCmd)
                {
                    if(!actionPaneGrid)
                    {
                        // Percent done for the progress bar, rounded with halves going to even.
                        // Example: interval 3 of 8 is 37.5, shown as 38; interval 1 of 3 is 33.3,
                        // shown as 33.
                        int n_Per = (Convert.ToInt32(n_Index / (double)n_timeFetch * 100));
                        ReportGenerator.ObjProgressDlg.IndividualObjPrgss.Value = n_Per;
                    }
                }
                // Rows from the start up to the start plus the interval (or plus one calendar
                // month), end excluded, further limited by the condition when one is set.
                strBetWeenTimeStr = GetSelectQuery(StdateTimeObj, strObjInterval, strCondition); 
                drCurrentInter = ObjDataTable.Select(strBetWeenTimeStr);
                arrObjectDBValue[n_Index - 1] = dt.NewRow();
                // The first interval uses the look-back value from the caller. Later intervals
                // take the latest row before their own start, tested against the condition. This
                // must run before the start advances.
                if (n_Index != 1)
                    strOnBfrValue = GetPreviousValue(GenHDM,ObjDataTable, StdateTimeObj, strCondition);
                // Advancing after the select and the previous-value lookup makes consecutive
                // windows meet without overlap: each one ends exactly where the next begins.
                if (strObjInterval != "Month")
                    StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                else
                    StdateTimeObj = StdateTimeObj.AddMonths(1);
                if (GenHDM)
                    drCurrentInter=GetReductionRowValues(drCurrentInter);
                m_AvgFinder(drCurrentInter, arrObjectDBValue, n_Index, strOnBfrValue, false);
            }
            // Any non-empty sub-reduction name triggers a second pass over all slots once every
            // interval is filled.
            if (strSubReduction != "")
            {
                m_SubReductionCalc(arrObjectDBValue, strSubReduction);
            }
        }

        /// <summary>
        /// Sums the non-empty DVAL texts and divides by the number of rows, empty ones included.
        /// Example: 2, empty, 4 gives 6 / 3 = 2; after the GenHDM null drop the same data gives 6 /
        /// 2 = 3. An interval without rows gets a null result. The carried-in value and the flag
        /// are not consulted.
        /// </summary>
        private static void m_AvgFinder(DataRow[] objDataRowIntervalValue, DataRow[] arrObjectDBValue, int n_indexRedOrSubRedCount, string d_OnBefreValue,bool SubReduction)
        {
            double d_Avg = 0;
           
                if (objDataRowIntervalValue.Length > 0)
                {
                    int n_indexDataRow;

                    for (n_indexDataRow = 0; n_indexDataRow < objDataRowIntervalValue.Length; n_indexDataRow++)
                    {
                        string strVal = objDataRowIntervalValue[n_indexDataRow]["DVAL"].ToString();
                        if (strVal != "")
                            d_Avg = d_Avg + Convert.ToDouble(strVal);
                    }
                    double d_avg = d_Avg / objDataRowIntervalValue.Length;
                    arrObjectDBValue[n_indexRedOrSubRedCount - 1]["DVAL"] = Convert.ToString(d_avg);
                }
                else
                {
                    arrObjectDBValue[n_indexRedOrSubRedCount - 1]["DVAL"] =null;
                }
           
        }
        /************************************************************************
         TO CALCULATE MINIMUM VALUE FROM A VALUE DATATABLE MAINTAINED
        ************************************************************************/
        private static void m_MinimumDataProvider(DataTable ObjDataTable, DataTable dt, DateTime StdateTimeObj, string strOnBfrValue, 
            int n_timeFetch, string strObjInterval, string strSubReduction, bool GenHDM, bool actionPaneGrid, string strCondition)
        {
            DataRow[] drCurrentInter;
            string strBetWeenTimeStr = "";
            int n_Index;
            double d_Interval = 0;
            string strExtraSearchCriteria = "";
            if(strObjInterval != "Month")
                d_Interval = Convert.ToDouble(strObjInterval);
            for (n_Index = 1; n_Index <= n_timeFetch; n_Index++)
            {
                if (!bCmd)
                {
                    if (!actionPaneGrid)
                    {
                        int n_Per = (Convert.ToInt32(n_Index / (double)n_timeFetch * 100));
                        ReportGenerator.ObjProgressDlg.IndividualObjPrgss.Value = n_Per;
                    }
                }
                strBetWeenTimeStr =  GetSelectQuery(StdateTimeObj, strObjInterval, strCondition);
                // With a single interval, rows with a null DVAL are excluded, because nulls sort
                // first in an ascending DataTable sort and would occupy element 0. With more
                // intervals, a null element 0 makes m_MinFinder fall back to the carried-in value.
                if(n_timeFetch == 1)
                    strBetWeenTimeStr = strBetWeenTimeStr + " AND DVAL IS NOT NULL";
                // Ascending order by DVAL lets m_MinFinder take element 0 as the interval minimum.
                drCurrentInter = ObjDataTable.Select(strBetWeenTimeStr, "DVAL ASC");
                arrObjectDBValue[n_Index - 1] = dt.NewRow();
                if (n_Index != 1)
                    strOnBfrValue = GetPreviousValue(GenHDM,ObjDataTable, StdateTimeObj, strCondition);
                if (strObjInterval != "Month")
                    StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                else
                    StdateTimeObj = StdateTimeObj.AddMonths(1);
                // "Value time" makes the finder report the time of the extreme row instead of its
                // value.
                bool bValueTimeSubRed = false;
                if (strSubReduction == "Value time")
                    bValueTimeSubRed = true;
                m_MinFinder(drCurrentInter, arrObjectDBValue, n_Index, strOnBfrValue, bValueTimeSubRed,strExtraSearchCriteria);
            }
            if (strSubReduction != "")
            {
                m_SubReductionCalc(arrObjectDBValue, strSubReduction);
            }
        }

        /// <summary>
        /// Element 0 of the sorted rows is the result, given as its value or, for Value time, as
        /// its DATE; both branches of the comparison write the same thing. The carried-in value is
        /// used only when the interval has no rows or a null element 0. Example: intervals holding
        /// 4, nothing, 2 report 4, 4, 2 when 4 is the latest row before the second interval.
        /// </summary>
        private static void m_MinFinder(DataRow[] objDataRowIntervalValue, DataRow[] arrObjectDBValue, int n_Index, string d_OnBefrValue,bool bSubReductionVTime,string strBeforeValueDate)
        {
            double d_temp = 0;
            if (objDataRowIntervalValue.Length > 0 && !objDataRowIntervalValue[0].IsNull("DVAL"))
            {
                double d_Record = Convert.ToDouble(objDataRowIntervalValue[0]["DVAL"]);
                if (d_OnBefrValue!= "" && d_Record < Convert.ToDouble(d_OnBefrValue))
                {
                    d_temp = d_Record;
                    if (bSubReductionVTime)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = objDataRowIntervalValue[0]["DATE"].ToString();
                    else
                        arrObjectDBValue[n_Index - 1]["DVAL"] = d_temp.ToString();
                }
                else
                {
                    d_temp = Convert.ToDouble(objDataRowIntervalValue[0]["DVAL"]);
                    if (bSubReductionVTime)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = objDataRowIntervalValue[0]["DATE"].ToString();
                    else
                        arrObjectDBValue[n_Index - 1]["DVAL"] = d_temp.ToString();
                }

            }
            else
            {
                // With neither rows nor a carried-in value, the slot is null. A Value time result
                // without rows takes strBeforeValueDate.
                if (d_OnBefrValue != "")
                {
                    if (bSubReductionVTime)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = strBeforeValueDate;
                    else
                        arrObjectDBValue[n_Index - 1]["DVAL"] = d_OnBefrValue;
                }
                else
                    arrObjectDBValue[n_Index - 1]["DVAL"] = null;
            }
        }

        /************************************************************************
          TO CALCULATE MAXIMUM VALUE FROM A VALUE DATATABLE MAINTAINED
        ************************************************************************/
        private static void m_MaximumDataProvider(DataTable ObjDataTable, DataTable dt, DateTime StdateTimeObj, string strOnBfrValue, 
            int n_timeFetch, string strObjInterval, string strSubReduction, bool GenHDM, bool actionPaneGrid, string strCondition)
        {
            DataRow[] drCurrentInter;
            string strBetWeenTimeStr = "";
            int n_Index;
            double d_Interval = 0;
            string strExtraSearchCriteria = "";
            if(strObjInterval != "Month")
                d_Interval = Convert.ToDouble(strObjInterval);
            for (n_Index = 1; n_Index <= n_timeFetch; n_Index++)
            {
                if (!bCmd)
                {
                    if (!actionPaneGrid)
                    {
                        int n_Per = (Convert.ToInt32(n_Index / (double)n_timeFetch * 100));
                        ReportGenerator.ObjProgressDlg.IndividualObjPrgss.Value = n_Per;
                    }
                }
                strBetWeenTimeStr = GetSelectQuery(StdateTimeObj, strObjInterval, strCondition);
                // Descending order puts the largest value at element 0. Nulls sort last, so
                // element 0 is null only when every row is null.
                drCurrentInter = ObjDataTable.Select(strBetWeenTimeStr, "DVAL DESC");
                arrObjectDBValue[n_Index - 1] = dt.NewRow();              
                if (n_Index != 1)
                    strOnBfrValue = GetPreviousValue(GenHDM,ObjDataTable, StdateTimeObj, strCondition);
                if (strObjInterval != "Month")
                    StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                else
                    StdateTimeObj = StdateTimeObj.AddMonths(1);
                bool bValueTimeSubRed = false;
                if (strSubReduction == "Value time")
                    bValueTimeSubRed = true;
                m_MaxFinder(drCurrentInter, arrObjectDBValue, n_Index, strOnBfrValue, bValueTimeSubRed, strExtraSearchCriteria);
            }
            if (strSubReduction != "")
            {
                m_SubReductionCalc(arrObjectDBValue, strSubReduction);
            }
        }

        /// <summary>
        /// Mirror of m_MinFinder: element 0 of the descending rows is the result, the carried-in
        /// value fills empty intervals, and with neither the slot is null.
        /// </summary>
        private static void m_MaxFinder(DataRow[] objDataRowIntervalValue, DataRow[] arrObjectDBValue, int n_Index, string d_OnBefrValue,bool bSubReductionVTime,string strBeforeValueDate)
        {
            double d_temp = 0;

            if (objDataRowIntervalValue.Length > 0 && !objDataRowIntervalValue[0].IsNull("DVAL"))
            {
                double d_Record = Convert.ToDouble(objDataRowIntervalValue[0]["DVAL"]);
                if (d_OnBefrValue != "" && d_Record > Convert.ToDouble(d_OnBefrValue))
                {
                    if (bSubReductionVTime)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = objDataRowIntervalValue[0]["DATE"].ToString();
                    else
                    {
                        d_temp = d_Record;
                        arrObjectDBValue[n_Index - 1]["DVAL"] = d_temp.ToString();
                    }
                    
                }
                else
                {
                    if (bSubReductionVTime)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = objDataRowIntervalValue[0]["DATE"].ToString();
                    else
                    {
                        d_temp = Convert.ToDouble(objDataRowIntervalValue[0]["DVAL"]);
                        arrObjectDBValue[n_Index - 1]["DVAL"] = d_temp.ToString();
                    }
                }

            }
            else
            {
                if (d_OnBefrValue != "")
                {
                    if (bSubReductionVTime)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = strBeforeValueDate;
                    else
                        arrObjectDBValue[n_Index - 1]["DVAL"] = d_OnBefrValue;
                }
                else
                    arrObjectDBValue[n_Index - 1]["DVAL"] = null;
            }
        }
        /************************************************************************
           TO CALCULATE SUMMATION VALUE FROM A VALUE DATATABLE MAINTAINED
        ************************************************************************/
        private static void m_SumDataProvider(DataTable ObjDataTable, DataTable dt, DateTime StdateTimeObj, string strOnBfrValue, 
            int n_timeFetch, string strObjInterval, string strSubReduction, bool GenHDM, bool actionPaneGrid, string strCondition)
        {
            DataRow[] drCurrentInter;
            string strBetWeenTimeStr = "";
            int n_Index;
            double d_Interval = 0;
            if(strObjInterval != "Month")
                d_Interval = Convert.ToDouble(strObjInterval);
            for (n_Index = 1; n_Index <= n_timeFetch; n_Index++)
            {
                if (!bCmd)
                {
                    if (!actionPaneGrid)
                    {
                        int n_Per = (Convert.ToInt32(n_Index / (double)n_timeFetch * 100));
                        ReportGenerator.ObjProgressDlg.IndividualObjPrgss.Value = n_Per;
                    }
                }
                strBetWeenTimeStr = GetSelectQuery(StdateTimeObj, strObjInterval, strCondition);
                // Rows are summed unsorted and without the GenHDM null drop, since m_SumFinder
                // skips empty values itself.
                drCurrentInter = ObjDataTable.Select(strBetWeenTimeStr);
                arrObjectDBValue[n_Index - 1] = dt.NewRow();
                if (n_Index != 1)
                    strOnBfrValue = GetPreviousValue(GenHDM,ObjDataTable, StdateTimeObj, strCondition);
                if (strObjInterval != "Month")
                    StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                else
                    StdateTimeObj = StdateTimeObj.AddMonths(1);
                m_SumFinder(drCurrentInter, arrObjectDBValue, n_Index, strOnBfrValue, false);
            }
            if (strSubReduction != "")
            {
                m_SubReductionCalc(arrObjectDBValue, strSubReduction);
            }

        }

        /// <summary>
        /// Adds every non-empty DVAL. An interval with rows, or without rows but with a carried-in
        /// value, gets the sum as text. So an empty interval after known data reports "0" rather
        /// than null; only with neither is the slot null.
        /// </summary>
        private static void m_SumFinder(DataRow[] objDataRowIntervalValue, DataRow[] arrObjectDBValue, int n_Index, string d_OnBefrValue,bool SubReduction)
        {
            double d_Sum = 0;
           
                int n_indexDataRow;
                for (n_indexDataRow = 0; n_indexDataRow < objDataRowIntervalValue.Length; n_indexDataRow++)
                {
                    string strVal = objDataRowIntervalValue[n_indexDataRow]["DVAL"].ToString();
                    if (strVal != "")
                        d_Sum = d_Sum + Convert.ToDouble(strVal);
                }
                if (objDataRowIntervalValue.Length > 0 || d_OnBefrValue != "")
                arrObjectDBValue[n_Index - 1]["DVAL"] = d_Sum.ToString();
            else
                arrObjectDBValue[n_Index - 1]["DVAL"] = null;
            
        }
        /************************************************************************
             TO CALCULATE COUNT VALUE FROM A VALUE DATATABLE MAINTAINED
        ************************************************************************/
        private static void m_CountDataProvider(DataTable ObjDataTable, DataTable dt, DateTime StdateTimeObj, string strOnBfrValue, 
            int n_timeFetch, string strObjInterval, string strSubReduction, bool GenHDM, bool actionPaneGrid, string strCondition)
        {
            DataRow[] drCurrentInter;
            string strBetWeenTimeStr = "";
            int n_Index;
            double d_Interval = 0;
            if(strObjInterval != "Month")
                d_Interval = Convert.ToDouble(strObjInterval);
            for (n_Index = 1; n_Index <= n_timeFetch; n_Index++)
            {
                if (!bCmd)
                {
                    if (!actionPaneGrid)
                    {
                        int n_Per = (Convert.ToInt32(n_Index / (double)n_timeFetch * 100));
                        ReportGenerator.ObjProgressDlg.IndividualObjPrgss.Value = n_Per;
                    }
                }
                strBetWeenTimeStr = GetSelectQuery(StdateTimeObj, strObjInterval, strCondition);
                drCurrentInter = ObjDataTable.Select(strBetWeenTimeStr);
                arrObjectDBValue[n_Index - 1] = dt.NewRow();
                if (n_Index != 1)
                    strOnBfrValue = GetPreviousValue(GenHDM,ObjDataTable, StdateTimeObj, strCondition);
                if (strObjInterval != "Month")
                    StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                else
                    StdateTimeObj = StdateTimeObj.AddMonths(1);
                // After the GenHDM null drop only records with a value are counted. For other
                // sources every record in the interval counts.
                if (GenHDM)
                    drCurrentInter = GetReductionRowValues(drCurrentInter);
                m_CountFinder(drCurrentInter, arrObjectDBValue, n_Index, strOnBfrValue, false);
            }
            if (strSubReduction != "")
            {
                m_SubReductionCalc(arrObjectDBValue, strSubReduction);
            }
        }

        /// <summary>
        /// Writes the row count as an int into the text column, which stores it as text such as
        /// "3". An empty interval gives 0, never null, and the carried-in value is ignored.
        /// </summary>
        private static void m_CountFinder(DataRow[] objDataRowIntervalValue, DataRow[] arrObjectDBValue, int n_Index, string d_OnBefrValue,bool SubReduction)
        {
            if (objDataRowIntervalValue.Length > 0)
            {
                arrObjectDBValue[n_Index - 1]["DVAL"] = objDataRowIntervalValue.Length;
            }
            else
            {
                arrObjectDBValue[n_Index - 1]["DVAL"] = 0;
            }
           
        }
        /************************************************************************
             TO CALCULATE LASTVALUE VALUE FROM A VALUE DATATABLE MAINTAINED
        ************************************************************************/
        private static void m_ActualDataProvider(DataTable ObjDataTable, DataTable dt, DateTime StdateTimeObj, string strOnBfrValue, 
            int n_timeFetch, string strObjInterval, string strSubReduction, bool GenHDM, bool actionPaneGrid, string strCondition)
        {
            DataRow[] drCurrentInter;
            string strBetWeenTimeStr = "";
            int n_Index;
            string strExtraSearchCriteria = "";
            double d_Interval = 0;
            if(strObjInterval != "Month")
                d_Interval = Convert.ToDouble(strObjInterval);
            for (n_Index = 1; n_Index <= n_timeFetch; n_Index++)
            {
                if (!bCmd)
                {
                    if (!actionPaneGrid)
                    {
                        int n_Per = (Convert.ToInt32(n_Index / (double)n_timeFetch * 100));
                        ReportGenerator.ObjProgressDlg.IndividualObjPrgss.Value = n_Per;
                    }
                }
                strBetWeenTimeStr = GetSelectQuery(StdateTimeObj, strObjInterval,strCondition);
                // Ascending time order puts the latest row last, which is where m_ActualFinder
                // reads.
                drCurrentInter = ObjDataTable.Select(strBetWeenTimeStr, "DATE ASC");
                arrObjectDBValue[n_Index - 1] = dt.NewRow();
                if (n_Index != 1)
                    strOnBfrValue = GetPreviousValue(GenHDM,ObjDataTable, StdateTimeObj, strCondition);
                if (strObjInterval != "Month")
                    StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                else
                    StdateTimeObj = StdateTimeObj.AddMonths(1);
                bool bValueTimeSubRed = false;
                if (strSubReduction == "Value time")
                    bValueTimeSubRed = true;
                m_ActualFinder(drCurrentInter, arrObjectDBValue, n_Index, strOnBfrValue, bValueTimeSubRed, strExtraSearchCriteria);
            }
            if (strSubReduction != "")
            {
                m_SubReductionCalc(arrObjectDBValue, strSubReduction);
            }
        }

        /// <summary>
        /// Reports the latest row's value or, for Value time, its DATE. If the latest row's DVAL is
        /// null, the carried-in value is used even when earlier rows in the interval hold values.
        /// With no carried-in value the slot is null.
        /// </summary>
        private static void m_ActualFinder(DataRow[] objDataRowIntervalValue, DataRow[] arrObjectDBValue, int n_Index, string d_OnBefrValue,bool bSubReductionVTime,string strBeforeDateTime)
        {
            if (objDataRowIntervalValue.Length > 0 && !objDataRowIntervalValue[objDataRowIntervalValue.Length - 1].IsNull("DVAL"))
            {
                if (bSubReductionVTime)
                    arrObjectDBValue[n_Index - 1]["DVAL"] = objDataRowIntervalValue[objDataRowIntervalValue.Length - 1]["DATE"].ToString();
                else
                    arrObjectDBValue[n_Index - 1]["DVAL"] = objDataRowIntervalValue[objDataRowIntervalValue.Length - 1]["DVAL"].ToString();
            }
            else
            {
                if (d_OnBefrValue != "")
                {
                    if (bSubReductionVTime)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = strBeforeDateTime;
                    else
                        arrObjectDBValue[n_Index - 1]["DVAL"] = d_OnBefrValue;
                }
                else
                    arrObjectDBValue[n_Index - 1]["DVAL"] = null;
            }
            

        }
        /************************************************************************
          TO CALCULATE FIRSTVALUE VALUE FROM A VALUE DATATABLE MAINTAINED
        ************************************************************************/
        private static void m_FirstValueDataProvider(DataTable ObjDataTable, DataTable dt, DateTime StdateTimeObj, string strOnBfrValue, 
            int n_timeFetch, string strObjInterval, string strSubReduction, bool GenHDM, bool actionPaneGrid, string strCondition)
        {
            DataRow[] drCurrentInter;
            string strBetWeenTimeStr = "";
            int n_Index;
            string strExtraSearchCriteria = ""; 
            double d_Interval = 0;
            if(strObjInterval != "Month")
                d_Interval = Convert.ToDouble(strObjInterval);
            for (n_Index = 1; n_Index <= n_timeFetch; n_Index++)
            {
                bool bValueTimeSubRed = false;
                if (strSubReduction == "Value time")
                    bValueTimeSubRed = true;
                if (!bCmd)
                {
                    if (!actionPaneGrid)
                    {
                        int n_Per = (Convert.ToInt32(n_Index / (double)n_timeFetch * 100));
                        ReportGenerator.ObjProgressDlg.IndividualObjPrgss.Value = n_Per;
                    }
                }
                strBetWeenTimeStr = GetSelectQuery(StdateTimeObj, strObjInterval,strCondition);
                // Ascending time order lets m_FirstFinder find the earliest non-null row by
                // scanning forward.
                drCurrentInter = ObjDataTable.Select(strBetWeenTimeStr, "DATE ASC");
                arrObjectDBValue[n_Index - 1] = dt.NewRow();
                if (n_Index != 1)
                {
                    strOnBfrValue = GetPreviousValue(GenHDM,ObjDataTable, StdateTimeObj, strCondition);
                }
                if (strObjInterval != "Month")
                    StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                else
                    StdateTimeObj = StdateTimeObj.AddMonths(1);
                m_FirstFinder(drCurrentInter, arrObjectDBValue, n_Index, strOnBfrValue, bValueTimeSubRed, strExtraSearchCriteria);
            }
            if (strSubReduction != "")
            {
                m_SubReductionCalc(arrObjectDBValue, strSubReduction);
            }
        }

        /// <summary>
        /// Scans from the earliest row for the first non-null value and reports it, or its DATE for
        /// Value time. The scan runs only when the latest row is non-null; otherwise the carried-in
        /// value is used. With neither, the slot is left as created and holds no value.
        /// </summary>
        private static void m_FirstFinder(DataRow[] objDataRowIntervalValue, DataRow[] arrObjectDBValue, int n_Index, string d_OnBefrValue,bool bSubReductionVTime,string strBeforeDateTime)
        {
            string result = "";
            string strValueTime = "";
            if (objDataRowIntervalValue.Length > 0 && !objDataRowIntervalValue[objDataRowIntervalValue.Length - 1].IsNull("DVAL"))
            {
                for (int dataRow = 0; dataRow < objDataRowIntervalValue.Length; dataRow++)
                {
                    if (!objDataRowIntervalValue[dataRow].IsNull("DVAL"))
                    {
                        result = objDataRowIntervalValue[dataRow]["DVAL"].ToString();
                        strValueTime = objDataRowIntervalValue[dataRow]["DATE"].ToString();
                        break;
                    }
                }
                if (result != "")
                {
                    if (bSubReductionVTime)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = strValueTime;
                    else
                        arrObjectDBValue[n_Index - 1]["DVAL"] = result;
                }
                else if(result == "")
                    arrObjectDBValue[n_Index - 1]["DVAL"] = null;
            }
            else
            {
                if (d_OnBefrValue != "")
                {
                    if (bSubReductionVTime)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = strBeforeDateTime;
                    else
                        arrObjectDBValue[n_Index - 1]["DVAL"] = d_OnBefrValue;
                }
            }
          
        }

        /************************************************************************
           TO CALCULATE DIFFERENCE VALUE FROM A VALUE DATATABLE MAINTAINED
        ************************************************************************/
        private static void m_DifferenceDataProvider(DataTable ObjDataTable, DataTable dt, DateTime StdateTimeObj, string strOnBfrValue,
        int n_timeFetch, string strObjInterval, string strSubReduction, bool GenHDM, bool actionPaneGrid, string strCondition)
        {
            DataRow[] drCurrentInter;
            string strBetWeenTimeStr = "";
            int n_Index;
            double d_Interval = 0;
            if(strObjInterval != "Month")
                d_Interval = Convert.ToDouble(strObjInterval);
            for (n_Index = 1; n_Index <= n_timeFetch; n_Index++)
            {
                if (!bCmd)
                {
                    if (!actionPaneGrid)
                    {
                        int n_Per = (Convert.ToInt32(n_Index / (double)n_timeFetch * 100));
                        ReportGenerator.ObjProgressDlg.IndividualObjPrgss.Value = n_Per;
                    }
                }
                strBetWeenTimeStr = GetSelectQuery(StdateTimeObj, strObjInterval, strCondition);
                // Time order makes the first and last non-null rows the interval's start and end
                // values.
                drCurrentInter = ObjDataTable.Select(strBetWeenTimeStr, "DATE ASC");
                arrObjectDBValue[n_Index - 1] = dt.NewRow();
                if (n_Index != 1)
                    strOnBfrValue = GetPreviousValue(GenHDM,ObjDataTable, StdateTimeObj, strCondition);
                if (strObjInterval != "Month")
                    StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                else
                    StdateTimeObj = StdateTimeObj.AddMonths(1);
                m_DifferenceFinder(drCurrentInter, arrObjectDBValue, n_Index, strOnBfrValue, false);
            }
            if (strSubReduction != "")
            {
                m_SubReductionCalc(arrObjectDBValue, strSubReduction);
            }
        }

        /// <summary>
        /// Difference is the end value minus the start value. The start is the carried-in value
        /// when there is one, else the first non-null row. The end is the last non-null row, else
        /// the carried-in value. A missing side counts as 0. Examples: carried-in 10 with rows 12,
        /// 15 gives 5; no carried-in value with rows 3, 7, 9 gives 6; an empty interval gives 0.
        /// </summary>
        private static void m_DifferenceFinder(DataRow[] objDataRowIntervalValue, DataRow[] arrObjectDBValue, int n_Index, string d_OnBefrValue,bool SubReduction)
        {
           
            double d_Before = -1;
            double d_After = -1;
            string d_AfterValue = "0";
            string d_BeforeValue = "0";
            double d_Dif = 0;
            if (d_OnBefrValue == "")
            {
                int n_indexDataRow;

                for (n_indexDataRow = 0; n_indexDataRow < objDataRowIntervalValue.Length; n_indexDataRow++)
                {
                    if (!objDataRowIntervalValue[n_indexDataRow].IsNull("DVAL"))
                    {
                        d_BeforeValue = objDataRowIntervalValue[n_indexDataRow]["DVAL"].ToString();
                        break;
                    }
                }
            }
            else if (d_OnBefrValue != "")
            {
                d_BeforeValue = d_OnBefrValue;
            }
            if (objDataRowIntervalValue.Length > 0)
            {
               
                    int n_indexDataRow;

                    for (n_indexDataRow = objDataRowIntervalValue.Length - 1; n_indexDataRow >= 0; n_indexDataRow--)
                    {
                        if (!objDataRowIntervalValue[n_indexDataRow].IsNull("DVAL"))
                        {
                            d_AfterValue = objDataRowIntervalValue[n_indexDataRow]["DVAL"].ToString();
                            break;
                        }
                    }
            }
            else if (d_OnBefrValue != "")
            {
                d_AfterValue = d_OnBefrValue;
            }

            d_After = Convert.ToDouble(d_AfterValue);
            d_Before = Convert.ToDouble(d_BeforeValue);
            d_Dif = d_After-d_Before;
            arrObjectDBValue[n_Index - 1]["DVAL"] = (d_Dif).ToString();
        }
    
        /************************************************************************
           TO CALCULATE STANDARD DEVIATION VALUE FROM A VALUE DATATABLE MAINTAINED
        ************************************************************************/
        private static void m_StDevDataProvider(DataTable ObjDataTable, DataTable dt, DateTime StdateTimeObj, string strOnBfrValue,
        int n_timeFetch, string strObjInterval, string strSubReduction, bool GenHDM, bool actionPaneGrid, string strCondition)
        {
            DataRow[] drCurrentInter;
            string strBetWeenTimeStr = "";
            int n_Index;
            double d_Interval = 0;
            if (strObjInterval != "Month")
                 d_Interval = Convert.ToDouble(strObjInterval);
            for (n_Index = 1; n_Index <= n_timeFetch; n_Index++)
            {
                if (!bCmd)
                {
                    if (!actionPaneGrid)
                    {
                        int n_Per = (Convert.ToInt32(n_Index / (double)n_timeFetch * 100));
                        ReportGenerator.ObjProgressDlg.IndividualObjPrgss.Value = n_Per;
                    }
                }
                strBetWeenTimeStr = GetSelectQuery(StdateTimeObj, strObjInterval, strCondition);
                // The DATE sort does not change the result, since the spread ignores order.
                drCurrentInter = ObjDataTable.Select(strBetWeenTimeStr, "DATE ASC");
                arrObjectDBValue[n_Index - 1] = dt.NewRow();
                if (n_Index != 1)
                    strOnBfrValue = GetPreviousValue(GenHDM,ObjDataTable, StdateTimeObj, strCondition);
                if (strObjInterval != "Month")
                    StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                else
                    StdateTimeObj = StdateTimeObj.AddMonths(1);
                // Called with SubReduction false, so the carried-in value joins the data. For the
                // first interval that value is the look-back value, which is usually "".
                m_StDevFinder(drCurrentInter, arrObjectDBValue, n_Index, strOnBfrValue, false);
            }
            if (strSubReduction != "")
            {
                m_SubReductionCalc(arrObjectDBValue, strSubReduction);
            }
        }

        /// <summary>
        /// Needs at least two rows, or one row plus a carried-in value; otherwise the slot is null.
        /// Without SubReduction the carried-in value joins the data: the mean covers the n rows
        /// plus that value, and its squared deviation is added before dividing by n. That is the
        /// sample formula over n + 1 points. Example: carried-in 2 with rows 4 and 6 give mean 4,
        /// squares 0 + 4 + 4 = 8, 8 / 2 = 4, root 2.
        /// </summary>
        private static void m_StDevFinder(DataRow[] objDataRowIntervalValue, DataRow[] arrObjectDBValue, int n_Index, string d_OnBefrValue,bool SubReduction)
        {
            double d_stdev = 0;
            if (objDataRowIntervalValue.Length > 1 || (objDataRowIntervalValue.Length == 1 && d_OnBefrValue != ""))
            {
                double d_SumOfValues = 0;
                int n_DiffIndex;
                double Avg = 0;
                for (n_DiffIndex = objDataRowIntervalValue.Length - 1; n_DiffIndex >= 0; n_DiffIndex--)
                {
                    // An empty DVAL adds nothing to the sum but still counts in the row total used
                    // for the mean.
                    string strVal = objDataRowIntervalValue[n_DiffIndex]["DVAL"].ToString();
                    if (strVal != "")
                        d_SumOfValues = d_SumOfValues + Convert.ToDouble(strVal);
                }
                if (!SubReduction)
                {
                    int nCounts = objDataRowIntervalValue.Length;
                    if (d_OnBefrValue != "")
                    {
                        d_SumOfValues = d_SumOfValues + Convert.ToDouble(d_OnBefrValue);
                        nCounts = nCounts + 1;
                    }
                     
                    
                    Avg = Convert.ToDouble(d_SumOfValues / nCounts);
                }
                else if (SubReduction)
                    Avg = Convert.ToDouble(d_SumOfValues / objDataRowIntervalValue.Length);
                
                d_SumOfValues = 0;
                for (n_DiffIndex = objDataRowIntervalValue.Length - 1; n_DiffIndex >= 0; n_DiffIndex--)
                {
                    double dbValue=0;
                    string strVal = "";
                    // An empty DVAL counts as 0 in the squared deviations.
                    if(!objDataRowIntervalValue[n_DiffIndex].IsNull("DVAL"))
                        strVal = objDataRowIntervalValue[n_DiffIndex]["DVAL"].ToString();
                    if (strVal != "")
                        dbValue = Convert.ToDouble(strVal);
                    d_SumOfValues = d_SumOfValues + Math.Pow((Avg - dbValue), 2);
                }
                if (!SubReduction)
                {
                    // A zero spread, for example all values equal, gives a null result rather than
                    // 0.
                    if (d_SumOfValues > 0)
                    {
                        if (d_OnBefrValue != "")
                        {
                            double dblOnBefrValue = Convert.ToDouble(d_OnBefrValue);
                            d_SumOfValues = d_SumOfValues + Math.Pow((Avg - dblOnBefrValue), 2);
                            d_stdev = Math.Sqrt(d_SumOfValues / objDataRowIntervalValue.Length);
                        }

                        else
                            d_stdev = Math.Sqrt(d_SumOfValues / (objDataRowIntervalValue.Length - 1));
                        arrObjectDBValue[n_Index - 1]["DVAL"] = d_stdev.ToString();
                    }
                    else
                        arrObjectDBValue[n_Index - 1]["DVAL"] = null;
                }
                else if (SubReduction)
                {
                    // With SubReduction, the mean and the n - 1 divisor use the interval rows
                    // only. A zero spread again gives null.
                    if (d_SumOfValues > 0)
                        d_stdev = Math.Sqrt(d_SumOfValues / (objDataRowIntervalValue.Length - 1));
                    arrObjectDBValue[n_Index - 1]["DVAL"] = d_stdev.ToString();
                    if (d_SumOfValues <= 0)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = null;
                }
            }
            else
            {
                arrObjectDBValue[n_Index - 1]["DVAL"] = null;
            }
        }

        /************************************************************************
        TO CALCULATE VARIANCE VALUE FROM A VALUE DATATABLE MAINTAINED
        ************************************************************************/
        private static void m_VarDataProvider(DataTable ObjDataTable, DataTable dt, DateTime StdateTimeObj, string strOnBfrValue, 
            int n_timeFetch, string strObjInterval, string strSubReduction, bool GenHDM, bool actionPaneGrid, string strCondition)
        {
            DataRow[] drCurrentInter;
            string strBetWeenTimeStr = "";
            int n_Index;
            double d_Interval = 0;
            if(strObjInterval != "Month")
                d_Interval = Convert.ToDouble(strObjInterval);
            for (n_Index = 1; n_Index <= n_timeFetch; n_Index++)
            {
                if (!bCmd)
                {
                    if (!actionPaneGrid)
                    {
                        int n_Per = (Convert.ToInt32(n_Index / (double)n_timeFetch * 100));
                        ReportGenerator.ObjProgressDlg.IndividualObjPrgss.Value = n_Per;
                    }
                }
                strBetWeenTimeStr = GetSelectQuery(StdateTimeObj, strObjInterval, strCondition);
                drCurrentInter = ObjDataTable.Select(strBetWeenTimeStr, "DATE ASC");
                arrObjectDBValue[n_Index - 1] = dt.NewRow();
                if (n_Index != 1)
                    strOnBfrValue = GetPreviousValue(GenHDM,ObjDataTable, StdateTimeObj, strCondition);
                if (strObjInterval != "Month")
                    StdateTimeObj = StdateTimeObj.AddSeconds(d_Interval);
                else
                    StdateTimeObj = StdateTimeObj.AddMonths(1);
                m_VarFinder(drCurrentInter, arrObjectDBValue, n_Index, strOnBfrValue, false);
            }
            if (strSubReduction != "")
            {
                m_SubReductionCalc(arrObjectDBValue, strSubReduction);
            }
        }

        /// <summary>
        /// Same data rules as m_StDevFinder, without the square root. Example: carried-in 2 with
        /// rows 4 and 6 give squared deviations summing to 8. Count becomes 3, and 8 / 2 = 4.
        /// </summary>
        private static void m_VarFinder(DataRow[] objDataRowIntervalValue, DataRow[] arrObjectDBValue, int n_Index, string d_OnBefrValue,bool SubReduction)
        {
            double d_var = 0;
            if (objDataRowIntervalValue.Length > 1 || (objDataRowIntervalValue.Length == 1 && d_OnBefrValue != ""))
            {
                double d_SumOfValues = 0;
                int n_DiffIndex;
                double Avg = 0;
                for (n_DiffIndex = objDataRowIntervalValue.Length - 1; n_DiffIndex >= 0; n_DiffIndex--)
                {
                    string strVal = objDataRowIntervalValue[n_DiffIndex]["DVAL"].ToString();
                    if (strVal != "")
                        d_SumOfValues = d_SumOfValues + Convert.ToDouble(strVal);
                }
                if (!SubReduction)
                {
                    int nCounts = objDataRowIntervalValue.Length;
                    if (d_OnBefrValue != "")
                    {
                        d_SumOfValues = d_SumOfValues + Convert.ToDouble(d_OnBefrValue);
                        nCounts = nCounts + 1;
                    }
                    Avg = (Convert.ToDouble(d_SumOfValues) / nCounts);
                }
                else if (SubReduction)
                    Avg = (Convert.ToDouble(d_SumOfValues) / objDataRowIntervalValue.Length);
                d_SumOfValues = 0;
                for (n_DiffIndex = objDataRowIntervalValue.Length - 1; n_DiffIndex >= 0; n_DiffIndex--)
                {
                    double dbValue=0;
                    string strVal = objDataRowIntervalValue[n_DiffIndex]["DVAL"].ToString();
                    if (strVal != "")
                        dbValue=Convert.ToDouble(strVal);
                    d_SumOfValues = d_SumOfValues + Math.Pow((Avg - dbValue), 2);
                }
                if (!SubReduction)
                {
                    int Count = objDataRowIntervalValue.Length;
                    if (d_SumOfValues > 0)
                    {
                        if (d_OnBefrValue != "")
                        {
                            d_SumOfValues = d_SumOfValues + Math.Pow((Avg - Convert.ToDouble(d_OnBefrValue)), 2);
                            Count = Count + 1;
                        }
                        // Count includes the carried-in value, so the divisor is the number of
                        // points minus one.
                        d_var = (d_SumOfValues) / (Count - 1);
                        arrObjectDBValue[n_Index - 1]["DVAL"] = d_var.ToString();
                    }
                    else
                        arrObjectDBValue[n_Index - 1]["DVAL"] = null;
                }
                else if (SubReduction)
                {
                    if (d_SumOfValues > 0)
                        d_var = (d_SumOfValues) / (objDataRowIntervalValue.Length - 1);
                    arrObjectDBValue[n_Index - 1]["DVAL"] = d_var.ToString();
                    if (d_SumOfValues <= 0)
                        arrObjectDBValue[n_Index - 1]["DVAL"] = null;
                }
            }
            else
            {
                arrObjectDBValue[n_Index - 1]["DVAL"] = null;
            }
        }

        /// <summary>
        /// Builds the Changes entry for one interval. [0] is the first change's value as a double,
        /// or its time for Value time; failing that, the carried-in value or its time; else null.
        /// [1] holds the interval's change rows in time order. [2] is ValuesSubRed with a
        /// sub-reduction over the change rows. Errors are shown per interval and the loop
        /// continues.
        /// </summary>
        private static void m_ChangesFinder(DataTable dt, DataRow[] ValuesSubRed, object[] ArrayfinalValues, DataRow[] objDataRowIntervalValue,
            string strSubRed, int n_indexRedOrSubRedCount, string d_OnBefreValue,string strObjInterval,string strBeforeDate)
        {
            try
            {
                ValuesSubRed[0] = dt.NewRow();
                // A caller interval of "0" means a single interval, so the sub-reduction figure is
                // also mirrored into SubReductionValues[0].
                if (strObjInterval == "0")
                    SubReductionValues[0] = dt.NewRow();
                object[] objFinalValues = new object[3];
                DataRow[] objNewDataRowIntervalValue = GetChangesRecord(objDataRowIntervalValue);
                if (objNewDataRowIntervalValue.Length > 0)
                {
                    if (strSubRed == "Value time")
                        objFinalValues[0] = objNewDataRowIntervalValue[0]["DATE"].ToString();
                    else
                        objFinalValues[0] = Convert.ToDouble(objNewDataRowIntervalValue[0]["DVAL"]);
                }
                else if (d_OnBefreValue != "")
                {
                    if(strSubRed == "Value time")
                        objFinalValues[0] = strBeforeDate;
                    else
                        objFinalValues[0] =d_OnBefreValue;
                }
                else
                    objFinalValues[0] = null;
                // The detail list is stored before the Minimum/Maximum re-sort below, so it keeps
                // time order.
                objFinalValues[1] = objNewDataRowIntervalValue;
                // Change rows hold DVAL as text, which sorts as strings, so "10" comes before "9".
                // Copying into a double column makes the sort numeric, and element 0 becomes the
                // real minimum or maximum.
                if (strSubRed == "Minimum" || strSubRed == "Maximum")
                {
                    DataTable dtTemp = new DataTable();
                    DataColumn dc = new DataColumn("DVAL", typeof(double));
                    DataColumn dc1 = new DataColumn("DATE", typeof(string));
                    dtTemp.Columns.Add(dc);
                    dtTemp.Columns.Add(dc1);
                    if (objNewDataRowIntervalValue.Length > 0)
                    {
                        for (int i = 0; i < objNewDataRowIntervalValue.Length; i++)
                        {
                            DataRow drVal = dtTemp.NewRow();
                            drVal["DVAL"] = objNewDataRowIntervalValue[i]["DVAL"].ToString();
                            drVal["DATE"] = objNewDataRowIntervalValue[i]["DATE"].ToString();
                            dtTemp.Rows.Add(drVal);
                        }
                    }
                    if (strSubRed == "Minimum")
                        objNewDataRowIntervalValue = dtTemp.Select("", "DVAL ASC");
                    else
                        objNewDataRowIntervalValue = dtTemp.Select("", "DVAL DESC");
                }
               
                // Sub-reductions run on the change rows with no carried-in value.
                if (strSubRed == "Average")
                    m_AvgFinder(objNewDataRowIntervalValue, ValuesSubRed, 1, "", false);
                else if (strSubRed == "Minimum")
                    m_MinFinder(objNewDataRowIntervalValue, ValuesSubRed, 1, "", false, "");
                else if (strSubRed == "Maximum")
                    m_MaxFinder(objNewDataRowIntervalValue, ValuesSubRed, 1, "", false, "");
                else if (strSubRed == "Sum")
                    m_SumFinder(objNewDataRowIntervalValue, ValuesSubRed, 1, "", false);
                else if (strSubRed == "Difference")
                    m_DifferenceFinder(objNewDataRowIntervalValue, ValuesSubRed, 1, "", false);
                else if (strSubRed == "Count")
                    m_CountFinder(objNewDataRowIntervalValue, ValuesSubRed, 1, "", false);
                else if (strSubRed == "Actual(last value)")
                    m_ActualFinder(objNewDataRowIntervalValue, ValuesSubRed, 1, "", false, "");
                else if (strSubRed == "First(first value)")
                    m_FirstFinder(objNewDataRowIntervalValue, ValuesSubRed, 1, "", false, "");
                else if (strSubRed == "StDev")
                    m_StDevFinder(objNewDataRowIntervalValue, ValuesSubRed, 1, "", false);
                else if (strSubRed == "Var")
                    m_VarFinder(objNewDataRowIntervalValue, ValuesSubRed, 1, "", false);
                if (strObjInterval == "0")
                    SubReductionValues[0]["DVAL"] = ValuesSubRed[0]["DVAL"];
                objFinalValues[2] = ValuesSubRed;
                ArrayfinalValues[n_indexRedOrSubRedCount] = objFinalValues;
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails objError = new ErrorExceptionDetails(ex);
                objError.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the rows whose DVAL differs from the last non-null value seen, as text rows in
        /// input order. The first row is the baseline and is never returned. Null rows are skipped
        /// without moving the baseline, and a null first row leaves the baseline at 0. Example: 5,
        /// 5, 7, null, 7, 3 returns 7 and 3; null, 4 returns 4.
        /// </summary>
        private static DataRow[] GetChangesRecord(DataRow[] objDataRowIntervalValue)
        {
            DataRow[] drvalue;
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn("DVAL", typeof(string));
            DataColumn dc1 = new DataColumn("DATE", typeof(string));
            dt.Columns.Add(dc);
            dt.Columns.Add(dc1);
            
            double tempVal = 0;
            int k = 0;
            if (objDataRowIntervalValue.Length > 0)
            {
                if (!objDataRowIntervalValue[0].IsNull("DVAL"))
                    tempVal = Convert.ToDouble(objDataRowIntervalValue[0]["DVAL"]);
                for (int i = 1; i < objDataRowIntervalValue.Length; i++)
                {
                    if (!objDataRowIntervalValue[i].IsNull("DVAL"))
                    {
                        double CheckVal = Convert.ToDouble(objDataRowIntervalValue[i]["DVAL"]);
                        if (tempVal != CheckVal)
                        {
                            DataRow drVal = dt.NewRow();
                            drVal["DVAL"] = objDataRowIntervalValue[i]["DVAL"];
                            drVal["DATE"] = objDataRowIntervalValue[i]["DATE"];
                            dt.Rows.Add(drVal);
                            tempVal = CheckVal;
                            k++;
                        }
                    }
                }

            }
            drvalue = dt.Select();
            return drvalue;
        }

        /// <summary>
        /// Looks up a state name by numeric value in the first table of the digital-state set,
        /// using its STATE and NAME columns. An unknown value gives "".
        /// </summary>
        public static string GetDigitalStateName(DataSet dsDigital,int nStateValue)
        {
            string strDigiName = "";
            string strQuery = "STATE =" + nStateValue;
            DataRow[] drvalues=dsDigital.Tables[0].Select(strQuery);
            if (drvalues.Length > 0)
            {
                strDigiName = drvalues[0]["NAME"].ToString();
            }
            return strDigiName;
        }

        /// <summary>
        /// Builds the Text String entry: [0] is the state name of the interval's first row, or
        /// null; [1] holds every interval row with its value replaced by its name; [2] is an empty
        /// ValuesSubRed row. A null or non-numeric DVAL throws.
        /// </summary>
        private static void m_TextStringFinder(DataTable dt, DataRow[] ValuesSubRed, object[] ArrayfinalValues, DataRow[] objDataRowIntervalValue,
            System.Data.DataSet dsDigitalState, int n_indexRedOrSubRedCount, string strBeforeDate)
        {

            ValuesSubRed[0] = dt.NewRow();
            object[] objFinalValues = new object[3];
            if (objDataRowIntervalValue.Length > 0)
            {
                int value = Convert.ToInt32(objDataRowIntervalValue[0]["DVAL"]);
                objFinalValues[0] = GetDigitalStateName(dsDigitalState,value);
            }
            else
                objFinalValues[0] = null;
            objFinalValues[1] = ChangeDataRowDigitalValueToName(objDataRowIntervalValue,dsDigitalState);
            objFinalValues[2] = ValuesSubRed;
            ArrayfinalValues[n_indexRedOrSubRedCount] = objFinalValues;
        }

        /// <summary>
        /// Copies rows into a text table, replacing each DVAL with its state name and keeping DATE.
        /// Unknown states become "".
        /// </summary>
        private static DataRow[] ChangeDataRowDigitalValueToName(DataRow[] objDataRowIntervalValue,DataSet dsDigitalState)
        {
            DataRow[] drvalue;
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn("DVAL", typeof(string));
            DataColumn dc1 = new DataColumn("DATE", typeof(string));
            dt.Columns.Add(dc);
            dt.Columns.Add(dc1);
            if (objDataRowIntervalValue.Length > 0)
            {
                for (int i = 0; i < objDataRowIntervalValue.Length; i++)
                {
                    DataRow drVal = dt.NewRow();
                    int value = Convert.ToInt32(objDataRowIntervalValue[i]["DVAL"]);
                    drVal["DVAL"] = GetDigitalStateName(dsDigitalState, value); 
                    drVal["DATE"] = objDataRowIntervalValue[i]["DATE"];
                    dt.Rows.Add(drVal);
                }

            }
            drvalue = dt.Select();
            return drvalue;
        }

        /// <summary>
        /// Finds periods inside one interval, a period being a run of consecutive rows that satisfy
        /// the condition, and reports the requested sub-reduction. The interval's slot row and
        /// SubReductionValues[0] are recreated on every call. The entry stored in ArrayfinalValues
        /// has only two elements, headline and detail rows.
        /// </summary>
        private static void m_PeriodFinder(DataTable dt, DataTable dtTemp, DataRow[] ValuesSubRed, object[] ArrayfinalValues, DataRow[] objDataRowIntervalValue,
            string strSubRed, int n_indexRedOrSubRedCount, string strFilter, string strObjInterval, string d_BeforeValue,string strBeforedate,string strIntervalDate)
           
        {
            SubReductionValues[0] = dt.NewRow();
            arrObjectDBValue[n_indexRedOrSubRedCount - 1] = dt.NewRow();

            DataRow[] objNewDataRowIntervalValue =null;
            object[] objFinalValues = new object[2];
            // Count reports the number of rows GetPeriodStartValueAndTime returns for starts,
            // placeholder rows for null input included. With interval "0" the count goes to
            // SubReductionValues[0], otherwise to the interval's slot. [0] of the entry stays
            // null.
            if (strSubRed == "Count")
            {
                DataTable dtPerCount = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter, "StartTime");
                objNewDataRowIntervalValue = dtPerCount.Select();
                if (objNewDataRowIntervalValue != null)
                {
                    double dRecord = 0;
                    if (strObjInterval != "0")
                    {
                        if (arrObjectDBValue[n_indexRedOrSubRedCount - 1].IsNull("DVAL"))
                        {
                            int count = objNewDataRowIntervalValue.Length;
                            dRecord = Convert.ToDouble(count.ToString());
                        }
                        else
                            dRecord = Convert.ToDouble(arrObjectDBValue[n_indexRedOrSubRedCount - 1]["DVAL"]) + objNewDataRowIntervalValue.Length;
                        arrObjectDBValue[n_indexRedOrSubRedCount - 1]["DVAL"] = dRecord.ToString();
                    }
                    else
                        SubReductionValues[0]["DVAL"] = objNewDataRowIntervalValue.Length.ToString();
                }

            }
            else if (strSubRed == "Duration(period)")
            {
                // Duration(period) reports only the first period's duration. GetDurationPeriod
                // formats without padding, such as "1:30:15", while the fallback when there is no
                // period is padded, "00:00:00".
                objNewDataRowIntervalValue = GetDurationPeriod(dtTemp, objDataRowIntervalValue, strFilter, strIntervalDate);
                if (objNewDataRowIntervalValue.Length > 0)
                {
                    if (objNewDataRowIntervalValue[0]["DVAL"].ToString() != "")
                        objFinalValues[0] = objNewDataRowIntervalValue[0]["DVAL"].ToString();
                    else
                        objFinalValues[0] = "00:00:00";
                }
                else
                    objFinalValues[0] = "00:00:00";
            }
            else if (strSubRed == "Duration(sum period)")
            {
                //Find All StartTime and Values Periodwise
                DataTable dtStartPeriod = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter, "StartTime");
                DataRow[] drPeriodStart = dtStartPeriod.Select();
               
                DataTable dtStopPeriod = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter, "StopTime");
                DataRow[] drPeriodStop = dtStopPeriod.Select();
                // A period still open at the end of the interval has a start but no stop. One stop
                // dated at the interval end is appended, so starts and stops pair by index.
                if(drPeriodStart.Length > drPeriodStop.Length)
                {
                    drPeriodStop = AddStopTimeAndValue(dtTemp, drPeriodStart, dtStopPeriod, strFilter,strIntervalDate);
                }
                System.DateTime Date = System.DateTime.Now;                 
                // Spans are added to a midnight base and printed as hours, minutes and seconds
                // since it, whole days counted in the hours. Example: 1:30:00 plus 0:45:10 prints
                // "2:15:10", 20:00:00 plus 5:00:00 prints "25:0:0". Fields are not zero-padded, so
                // 2 h 5 min 3 s prints "2:5:3".
                DateTime dtTime = new DateTime(Date.Year, System.DateTime.Now.Month, 1, 0, 0, 0);
                // dtBase keeps the starting point, so the accumulated total can be read back as
                // dtTime - dtBase.
                DateTime dtBase = dtTime;
                if (drPeriodStart.Length > 0 && drPeriodStop.Length > 0)
                {
                    for (int rowCount = 0; rowCount < drPeriodStart.Length; rowCount++)
                    {
                        // Placeholder rows from null input have an empty DATE and are skipped, as
                        // are spans that are not positive.
                        if (drPeriodStart[rowCount] != null && drPeriodStop[rowCount] != null
                            && drPeriodStart[rowCount]["DATE"].ToString() != "" && drPeriodStop[rowCount]["DATE"].ToString() != "")
                        {
                            DateTime dStart = Convert.ToDateTime(drPeriodStart[rowCount]["DATE"]);
                            DateTime dEnd = Convert.ToDateTime(drPeriodStop[rowCount]["DATE"]);
                            TimeSpan ts = dEnd.Subtract(dStart);
                            if (ts.TotalSeconds > 0)
                            {
                                dtTime = dtTime.Add(ts);
                            }
                        }
                    }
                }
                // With interval "0" the total goes to SubReductionValues[0], otherwise to the
                // interval's slot. [0] of the entry stays null.
                if (strObjInterval != "0")
                    arrObjectDBValue[n_indexRedOrSubRedCount - 1]["DVAL"] = (int)(dtTime - dtBase).TotalHours + ":" + dtTime.Minute + ":" + dtTime.Second;
                else
                    SubReductionValues[0]["DVAL"] = (int)(dtTime - dtBase).TotalHours + ":" + dtTime.Minute + ":" + dtTime.Second;
            }
            else if (strSubRed == "Start time")
            {
                // Start time reports the first period's start; with no period the value is null.
                DataTable dtStartPeriod = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter, "StartTime");
                objNewDataRowIntervalValue = dtStartPeriod.Select();
                if (objNewDataRowIntervalValue.Length > 0)
                {
                    if (objNewDataRowIntervalValue[0]["DATE"].ToString() != "")
                    {
                        objFinalValues[0] = objNewDataRowIntervalValue[0]["DATE"].ToString();
                    }
                    else
                        objFinalValues[0] = null;
                }
                else
                    objFinalValues[0] = null;
            }
            else if (strSubRed == "Stop time")
            {
                // Stop time reports the first stop, which is the interval end when the only period
                // is still open. With no stop it is "", not null.
                DataTable dtStartPeriod = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter, "StartTime");
                DataRow[] startRow = dtStartPeriod.Select();
                DataTable dtStopPeriod = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter, "StopTime");
                objNewDataRowIntervalValue = dtStopPeriod.Select();
                if (startRow.Length > objNewDataRowIntervalValue.Length)
                {
                    objNewDataRowIntervalValue = AddStopTimeAndValue(dtTemp, startRow, dtStopPeriod, strFilter, strIntervalDate);
                }
                if (objNewDataRowIntervalValue.Length > 0)
                {
                    if (objNewDataRowIntervalValue[0]["DATE"].ToString() != "")
                    {
                        objFinalValues[0] = objNewDataRowIntervalValue[0]["DATE"].ToString();
                    }
                    else
                        objFinalValues[0] = "";
                }
                else
                    objFinalValues[0] = "";
            }
            else if (strSubRed == "Value at start time")
            {
                // Value at start time reports the DVAL of the first start row, or null.
                DataTable dtStartPeriod = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter, "StartTime");
                objNewDataRowIntervalValue = dtStartPeriod.Select();
                if (objNewDataRowIntervalValue.Length > 0)
                {
                    if (!objNewDataRowIntervalValue[0].IsNull("DVAL"))
                    {
                        objFinalValues[0] = objNewDataRowIntervalValue[0]["DVAL"].ToString();
                    }
                    else
                        objFinalValues[0] = null;
                }
                else
                    objFinalValues[0] = null;
            }
            else if (strSubRed == "Value at stop time")
            {
                // Value at stop time reports the DVAL of the first stop row. An appended stop
                // carries the value of the last start.
                DataTable dtStartPeriod = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter, "StartTime");
                DataRow[] startRow = dtStartPeriod.Select();
                DataTable dtStopPeriod = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter, "StopTime");
                objNewDataRowIntervalValue = dtStopPeriod.Select();
                if (startRow.Length > objNewDataRowIntervalValue.Length)
                {
                    objNewDataRowIntervalValue = AddStopTimeAndValue(dtTemp, startRow, dtStopPeriod, strFilter, strIntervalDate);
                }
                if (objNewDataRowIntervalValue.Length > 0)
                {
                    if (!objNewDataRowIntervalValue[0].IsNull("DVAL"))
                    {
                        objFinalValues[0] = objNewDataRowIntervalValue[0]["DVAL"].ToString();
                    }
                    else
                        objFinalValues[0] = null;
                }
                else
                    objFinalValues[0] = null;
            }

            // [1] holds the rows the sub-reduction was computed from. It stays null for
            // Duration(sum period) and for names that match no branch.
            objFinalValues[1] = objNewDataRowIntervalValue;
            ArrayfinalValues[n_indexRedOrSubRedCount] = objFinalValues;
        }

        /// <summary>
        /// Appends to drStopPeriodTable one stop row dated strIntervalDate and valued like the last
        /// start row, changing that table, and returns all its rows. With no start rows nothing is
        /// added.
        /// </summary>
        private static DataRow[] AddStopTimeAndValue(DataTable dtTemp,DataRow[] drStartPeriod,DataTable drStopPeriodTable,string strFilter,string strIntervalDate)
        {
            DataRow[] drStopPeriod=null;
            if (drStartPeriod.Length > 0)
            {
                DataRow drStopValue = drStopPeriodTable.NewRow();
                drStopValue["DATE"] = strIntervalDate;
                drStopValue["DVAL"] = drStartPeriod[drStartPeriod.Length - 1]["DVAL"].ToString();
                drStopPeriodTable.Rows.Add(drStopValue);
            }
            drStopPeriod = drStopPeriodTable.Select();
            return drStopPeriod;
        }

         /// <summary>
         /// Pairs starts and stops by index and keeps only positive spans. Each span is formatted
         /// as h:m:s, whole days counted in the hours, next to its start time. The start time is converted
         /// to local time unless UTC is set. Example: start 08:00:00, stop 09:30:15 gives
         /// "1:30:15".
         /// </summary>
         private static DataRow[] GetDurationPeriod(DataTable dtTemp,DataRow[] objDataRowIntervalValue,string strFilter,string strIntervalDate)
        {
            DataRow[] drvalue =null;
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn("DVAL", typeof(string));
            DataColumn dc1 = new DataColumn("DATE", typeof(string));
            dt.Columns.Add(dc);
            dt.Columns.Add(dc1);
            //Find All StartTime and Values Periodwise
            DataTable dtStartPeriod = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter,"StartTime");
            DataRow[] drPeriodStart = dtStartPeriod.Select();
            //Find All StopTime and Values Periodwise
            DataTable dtStopPeriod = GetPeriodStartValueAndTime(dtTemp, objDataRowIntervalValue, strFilter,"StopTime");
            DataRow[] drPeriodStop = dtStopPeriod.Select();
            // An open last period gets a stop at strIntervalDate, the interval end handed down
            // from the Period(s) loop, so it is measured up to that point.
            if(drPeriodStart.Length > drPeriodStop.Length)
            {
                drPeriodStop = AddStopTimeAndValue(dtTemp, drPeriodStart, dtStopPeriod, strFilter, strIntervalDate);
            }
            if (drPeriodStart.Length > 0  && drPeriodStop.Length > 0)
            {
                for (int rowCount = 0; rowCount < drPeriodStart.Length; rowCount++)
                {
                    if (drPeriodStart[rowCount] != null && drPeriodStop[rowCount] != null
                        && drPeriodStart[rowCount]["DATE"].ToString() != "" && drPeriodStop[rowCount]["DATE"].ToString() != "")
                    {
                        DateTime dStart = Convert.ToDateTime(drPeriodStart[rowCount]["DATE"]);
                        DateTime dEnd = Convert.ToDateTime(drPeriodStop[rowCount]["DATE"]);
                        TimeSpan ts = dEnd.Subtract(dStart);
                        if (ts.TotalSeconds > 0)
                        {
                            DataRow durationValues = dt.NewRow();
                            // The span is computed before this conversion, so the conversion only
                            // changes how the start is shown. Convert.ToDateTime returns the
                            // Unspecified kind, which ToLocalTime treats as UTC.
                            if (!UTC)
                                dStart = dStart.ToLocalTime();
                            durationValues["DVAL"] = (int)ts.TotalHours + ":" + ts.Minutes + ":" + ts.Seconds;
                            durationValues["DATE"] = dStart.ToString();
                            dt.Rows.Add(durationValues);
                        }
                    }
                }

            }

            drvalue = dt.Select();
            return drvalue;
        }

        /// <summary>
        /// Scans the rows in the given order and marks period edges, a period being a run of rows
        /// that strFilter selects. With "StartTime" it emits the first row of each run. With
        /// "StopTime" it emits the first non-matching row after a run. Example with " DVAL &gt;5":
        /// values 3, 7, 8, 2, 9 give starts at 7 and 9 and one stop at 2, so a caller pads the
        /// missing stop.
        /// </summary>
        private static DataTable GetPeriodStartValueAndTime(DataTable dtTemp,DataRow[] objDataRowIntervalValue,string strFilter,string strStartOrStop)
        {
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn("DVAL", typeof(string));
            DataColumn dc1 = new DataColumn("DATE", typeof(string));
            dt.Columns.Add(dc);
            dt.Columns.Add(dc1);
            if (objDataRowIntervalValue.Length > 0)
            {
                // For StartTime, bEvent true means outside a period, so the next matching row
                // opens one. For StopTime the flag starts false and true means inside a period.
                // Leading non-matching rows therefore emit nothing, and the first non-match after
                // a match closes the period.
                bool bStartValue = true;
                    
                    bool bEvent = true;
                    if (strStartOrStop == "StopTime")
                        bEvent = false;
                        for (int DataRowCount = 0; DataRowCount < objDataRowIntervalValue.Length; DataRowCount++)
                        {
                            if (!objDataRowIntervalValue[DataRowCount].IsNull("DVAL"))
                            {
                                // Each row is tested alone: it is added to dtTemp, selected with
                                // strFilter, and dtTemp is cleared at the end of the step. An
                                // empty strFilter selects every row, so every row counts as
                                // matching and only one start is emitted.
                                DataRow dttemp = dtTemp.NewRow();
                                dttemp["DVAL"] = objDataRowIntervalValue[DataRowCount]["DVAL"];
                                dttemp["DATE"] = objDataRowIntervalValue[DataRowCount]["DATE"];
                                dtTemp.Rows.Add(dttemp);
                                DataRow[] drEvent = dtTemp.Select(strFilter);
                                if (strStartOrStop == "StartTime")
                                {
                                    if (drEvent != null)
                                    {
                                        if (drEvent.Length > 0)
                                        {
                                            if (bEvent)
                                            {
                                                bStartValue = true;
                                                bEvent = false;
                                            }
                                            else
                                                bStartValue = false;
                                        }
                                        else
                                        {
                                            bEvent = true;
                                            bStartValue = false;
                                        }
                                    }
                                }
                                else if (strStartOrStop == "StopTime")
                                {
                                    if (drEvent != null)
                                    {
                                        if (drEvent.Length > 0)
                                        {
                                            bEvent = true;
                                            bStartValue = false;

                                        }
                                        else
                                        {
                                            if (bEvent)
                                            {
                                                bStartValue = true;
                                                bEvent = false;
                                            }
                                            else
                                                bStartValue = false;
                                        }
                                    }
                                }
                                if (bStartValue)
                                {
                                    DataRow drSt = dt.NewRow();
                                    if (strStartOrStop == "StartTime")
                                    {
                                        if (drEvent.Length > 0)
                                        {
                                            // A start copies the matched row from dtTemp, which
                                            // holds the same data as the input row.
                                            drSt["DVAL"] = drEvent[0]["DVAL"];
                                            drSt["DATE"] = drEvent[0]["DATE"];
                                        }
                                    }
                                    else if (strStartOrStop == "StopTime")
                                    {
                                        if (drEvent.Length == 0)
                                        {

                                            drSt["DVAL"] = objDataRowIntervalValue[DataRowCount]["DVAL"];
                                            drSt["DATE"] = objDataRowIntervalValue[DataRowCount]["DATE"];

                                        }
                                    }
                                    dt.Rows.Add(drSt);
                                }

                                dtTemp.Rows.Clear();

                            }
                            else
                            {
                                // A null input row emits an empty placeholder row in either mode
                                // and leaves the period state unchanged. Duration code skips such
                                // rows by their empty DATE, but Count includes them.
                                DataRow drSt = dt.NewRow();
                                drSt["DVAL"] = null;
                                drSt["DATE"] = null;
                                dt.Rows.Add(drSt);
                            }
                        }
             }
            return dt;
        }

    
        /// <summary>
        /// Builds the Value(s) entry: [0] is the first row's DVAL or, for Value time, its DATE, and
        /// null without rows; [1] holds the interval rows; [2] is ValuesSubRed with the
        /// sub-reduction over those rows, using the carried-in value. Value time has no
        /// sub-reduction branch, so its ValuesSubRed row stays empty.
        /// </summary>
        private static void m_ValuesFinder(DataTable dt, DataRow[] ValuesSubRed, object[] ArrayfinalValues, DataRow[] objDataRowIntervalValue,
            string strSubRed, int n_indexRedOrSubRedCount, string d_OnBefreValue,int n_TimeFetch,string strBeforeDate)
        {

            ValuesSubRed[0] = dt.NewRow();
            object[] objFinalValues = new object[3];
            if (strSubRed == "Value time")
            {
                if (objDataRowIntervalValue.Length > 0)
                    objFinalValues[0] = objDataRowIntervalValue[0]["DATE"].ToString();
                else
                    objFinalValues[0] = null;
            }
            else
            {
                if (objDataRowIntervalValue.Length > 0)
                    objFinalValues[0] = objDataRowIntervalValue[0]["DVAL"].ToString();
                else
                    objFinalValues[0] = null;
            }
            objFinalValues[1] = objDataRowIntervalValue;
            if (strSubRed == "Average")
                m_AvgFinder(objDataRowIntervalValue, ValuesSubRed, 1, d_OnBefreValue, false);
            else if (strSubRed == "Minimum")
                m_MinFinder(objDataRowIntervalValue, ValuesSubRed, 1, d_OnBefreValue, false, "");
            else if (strSubRed == "Maximum")
                m_MaxFinder(objDataRowIntervalValue, ValuesSubRed, 1, d_OnBefreValue, false, "");
            else if (strSubRed == "Sum")
                m_SumFinder(objDataRowIntervalValue, ValuesSubRed, 1, d_OnBefreValue, false);
            else if (strSubRed == "Difference")
                m_DifferenceFinder(objDataRowIntervalValue, ValuesSubRed, 1, d_OnBefreValue, false);
            else if (strSubRed == "Count")
                m_CountFinder(objDataRowIntervalValue, ValuesSubRed, 1, d_OnBefreValue, false);
            else if (strSubRed == "Actual(last value)")
                m_ActualFinder(objDataRowIntervalValue, ValuesSubRed, 1, d_OnBefreValue, false, "");
            else if (strSubRed == "First(first value)")
                m_FirstFinder(objDataRowIntervalValue, ValuesSubRed, 1, d_OnBefreValue, false, "");
            else if (strSubRed == "StDev")
                m_StDevFinder(objDataRowIntervalValue, ValuesSubRed, 1, d_OnBefreValue, false);
            else if (strSubRed == "Var")
                m_VarFinder(objDataRowIntervalValue, ValuesSubRed, 1, d_OnBefreValue, false);

            objFinalValues[2] = ValuesSubRed;
            ArrayfinalValues[n_indexRedOrSubRedCount] = objFinalValues;
        }

        #endregion
        #region "Time Reduction"
        /// <summary>
        /// Builds the range strings from the date pickers and the hour, minute and second lists,
        /// then derives their UTC forms, reading the entered time as local time. Unless the UTC box
        /// is ticked, the working strings are replaced by the UTC forms; ticked, the entered text
        /// is kept unchanged.
        /// </summary>
        public void m_TimeReduction()
        {
            string strStartDate;
            string strStopDate;
            // DateTimePicker.Text follows the Short format of the current culture, so the date
            // part is culture text that Convert.ToDateTime can parse.
            strStartDate = StartTimer.Text;
            strStopDate = StopTimer.Text;
            string strStartHr = StartHr.Text;
            string strStartMin = StartMin.Text;
            string strStartSec = StartSec.Text;
            string strStopHr = StopHr.Text;
            string strStopMin = StopMin.Text;
            string strStopSec = StopSec.Text;
            strStartDayTime = strStartDate + " " + strStartHr + ":" + strStartMin + ":" + strStartSec;
            strStopDayTime = strStopDate + " " + strStopHr + ":" + strStopMin + ":" + strStopSec;
            // For en-US the 24-hour pick is rewritten with an AM/PM marker: AM by default, hour 12
            // as 12 PM, and hours 13 to 23 as 1 to 11 PM. Example: 15:30:00 becomes "3:30:00 PM".
            if (Utilities.currentCulture.Name == "en-US")
            {
                strStartDayTime = strStartDayTime + " " + "AM";
                strStopDayTime = strStopDayTime + " " + "AM";
            }
            if (Utilities.currentCulture.Name == "en-US")
            {
                if ((Convert.ToInt32(strStartHr) == 12))
                    strStartDayTime = strStartDate + " " + strStartHr + ":" + strStartMin + ":" + strStartSec + " " + "PM";
                if ((Convert.ToInt32(strStopHr) == 12))
                    strStopDayTime = strStopDate + " " + strStopHr + ":" + strStopMin + ":" + strStopSec + " " + "PM";
                if ((Convert.ToInt32(strStartHr) >= 13))
                {
                    int n_strStartHr = Convert.ToInt32(strStartHr) - 12;
                    strStartHr = n_strStartHr.ToString();
                    strStartDayTime = strStartDate + " " + strStartHr + ":" + strStartMin + ":" + strStartSec + " " + "PM";
                }
                if ((Convert.ToInt32(strStopHr) >= 13))
                {
                    int n_strStopHr = Convert.ToInt32(strStopHr) - 12;
                    strStopHr = n_strStopHr.ToString();
                    strStopDayTime = strStopDate + " " + strStopHr + ":" + strStopMin + ":" + strStopSec + " " + "PM";
                }
            }
            // Convert.ToDateTime gives the Unspecified kind, which ToUniversalTime treats as
            // local. Example: with a local offset of +2 h, 10:00:00 becomes 08:00:00. The result
            // is printed with the current culture's short date and long time, so
            // Convert.ToDateTime can read it back.
            DateTime dtUTCtime = new DateTime();
            dtUTCtime = Convert.ToDateTime(strStartDayTime);
            strUTCStartDayTime = dtUTCtime.ToUniversalTime().ToShortDateString() + " " + dtUTCtime.ToUniversalTime().ToLongTimeString();
           
            dtUTCtime = Convert.ToDateTime(strStopDayTime);
            strUTCStopDayTime = dtUTCtime.ToUniversalTime().ToShortDateString() + " " + dtUTCtime.ToUniversalTime().ToLongTimeString();
            if (UTC == false)
            {
                strStartDayTime = strUTCStartDayTime;
                strStopDayTime = strUTCStopDayTime;
            }
        }

        /// <summary>
        /// Returns the seconds from strStartDayTime to strStopDayTime. The argument is overwritten,
        /// so only the statics matter. A stop before the start gives a negative span.
        /// </summary>
        private static double m_TotalTimeFinder(double d_TotalSec)
        {
            
            DateTime StartDayTime = new DateTime();
            StartDayTime = Convert.ToDateTime(strStartDayTime);
            DateTime StopDayTime = new DateTime();
            StopDayTime = Convert.ToDateTime(strStopDayTime);
            TimeSpan ts = StopDayTime.Subtract(StartDayTime);
            d_TotalSec = ts.TotalSeconds;
            return d_TotalSec;
        }

        /// <summary>
        /// Rejects a start later than the stop with a warning; equal times pass.
        /// </summary>
        private bool m_DateTimeValidate()
        {
            bool bValid=true;
            DateTime StartDayTime = new DateTime();
            StartDayTime = Convert.ToDateTime(strStartDayTime); 
            DateTime StopDayTime = new DateTime();
            StopDayTime = Convert.ToDateTime(strStopDayTime); 
            if (StartDayTime > StopDayTime)
            {
               MessageBox.Show(Utilities.GetString("IDS_CHOOSE_CORRECTDATE"),Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
               bValid = false;
            }
            return bValid;
        }
        /// <summary>
        /// OK handler: reads the UTC box, rebuilds the range strings, and closes the form with OK
        /// only when the range is valid, so an invalid range keeps the form open. Parse failures
        /// and a failed Excel cast land in the catch and show the error dialog.
        /// </summary>
        public void Continue_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Excel.Application or = (Excel.Application)ExcelApplication;

                UTC = UTCtime.Checked;

                m_TimeReduction();

                if (m_DateTimeValidate())
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails objError = new ErrorExceptionDetails(ex);
                objError.ShowDialog();
            }
        }

        /// <summary>
        /// Maps a reduction name to a numeric method ID; an unknown name gives 0. The IDs are not
        /// contiguous: nothing maps to 12 or to 17 through 22.
        /// </summary>
        public static int m_ReductionMethodIdentifier(string strReduction)
        {
            int n_msdom_ReductionMethodID = 0;
            switch (strReduction)
            {
                case "Average":
                    n_msdom_ReductionMethodID = 1;
                    break;
                case "Minimum":
                    n_msdom_ReductionMethodID = 2;
                    break;
                case "Maximum":
                    n_msdom_ReductionMethodID = 3;
                    break;
                case "Sum":
                    n_msdom_ReductionMethodID = 4;
                    break;
                case "Actual(last value)":
                    n_msdom_ReductionMethodID = 5;
                    break;
                case "Changes":
                    n_msdom_ReductionMethodID = 6;
                    break;
                case "Difference":
                    n_msdom_ReductionMethodID = 7;
                    break;
                case "Count":
                    n_msdom_ReductionMethodID = 8;
                    break;
                case "StDev":
                    n_msdom_ReductionMethodID = 9;
                    break;
                case "Var":
                    n_msdom_ReductionMethodID = 10;
                    break;
                case "First value":
                    n_msdom_ReductionMethodID = 11;
                    break;
                case "Value(s)":
                    n_msdom_ReductionMethodID = 13;
                    break;
                case "Floating average":
                    n_msdom_ReductionMethodID = 14;
                    break;
                case "Period(s)":
                    n_msdom_ReductionMethodID = 15;
                    break;
                case "Text String":
                    n_msdom_ReductionMethodID = 16;
                    break;
                case "Alarm Area":
                    n_msdom_ReductionMethodID = 23;
                    break;
                case "Alarm Object":
                    n_msdom_ReductionMethodID = 24;
                    break;
            }
            return n_msdom_ReductionMethodID;
        }
        /// <summary>
        /// Shows the help button for the report kind, titles the window, fills the lists with 0-59
        /// and 0-23, and defaults the range to 00:00:00 through 23:59:59 so whole days are covered.
        /// The Leave handlers are attached here rather than in InitializeComponent.
        /// </summary>
        private void CalendarPeriod_Load(object sender, EventArgs e)
        {
            PreviewRMSHelp.Visible = false;
            PrintRMSHelp.Visible = false;
            ExportRMSHelp.Visible = false;
            if (strReport == "Preview")
            {
                PreviewRMSHelp.Visible = true;
            }
            else if (strReport == "Print")
            {
                PrintRMSHelp.Visible = true;
            }
            else if (strReport == "Export")
            {               
                ExportRMSHelp.Visible = true;
            }
            this.Text = strReport + " report ";
       	    
            // Items are added as integers in order, so the selections below can index into them:
            // index 59 is the value 59.
            for (int n_Index = 0; n_Index <= 59; n_Index++)
            {
                StartMin.Items.Add(n_Index);
                StartSec.Items.Add(n_Index);
                StopMin.Items.Add(n_Index);
                StopSec.Items.Add(n_Index);
            }
            StartMin.SelectedIndex = 0;
            StartMin.SelectedItem = 0;
            StartSec.SelectedIndex = 0;
            StartSec.SelectedItem = 0;
            StopMin.SelectedIndex = 59;
            StopMin.SelectedItem = 59;
            StopSec.SelectedIndex = 59;
            StopSec.SelectedItem = 59;

            for (int nHr = 0; nHr <= 23; nHr++)
            {
                StartHr.Items.Add(nHr);
                StopHr.Items.Add(nHr);
            }
            StartHr.SelectedIndex = 0;
            StartHr.SelectedItem = 0;
            StopHr.SelectedIndex = 23;
            StopHr.SelectedItem = 23;
            StartHr.Leave += new System.EventHandler(this.m_StartHr_Leave);
            StartMin.Leave += new System.EventHandler(this.m_StartMin_Leave);
            StartSec.Leave += new System.EventHandler(this.m_StartSec_Leave);

            StopHr.Leave += new System.EventHandler(this.m_StopHr_Leave);
           StopMin.Leave += new System.EventHandler(this.m_StopMin_Leave);
           StopSec.Leave += new System.EventHandler(this.m_StopSec_Leave);
        }

        /// <summary>
        /// The lists are drop-down lists, so Text is normally a listed number. This check is a
        /// second guard that warns and returns focus when the value falls outside 0-59.
        /// </summary>
        private void m_StopSec_Leave(object sender, EventArgs e)
        {
           if (Convert.ToInt32(StopSec.Text) < 0 || Convert.ToInt32(StopSec.Text) > 59)
            {
                MessageBox.Show(Utilities.GetString("IDS_VALUE_RANGE_SPECIFY"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                StopSec.Focus();
            }

        }

        private void m_StopMin_Leave(object sender, EventArgs e)
        {
           if (Convert.ToInt32(StopMin.Text) < 0 || Convert.ToInt32(StopMin.Text) > 59)
           {
               MessageBox.Show(Utilities.GetString("IDS_VALUE_RANGE_SPECIFY"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
               StopMin.Focus();
           }
        }

        /// <summary>
        /// The hour checks use 0-23, matching the hour items added in the Load handler.
        /// </summary>
        private void m_StopHr_Leave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(StopHr.Text) < 0 || Convert.ToInt32(StopHr.Text) > 23)
            {
                MessageBox.Show(Utilities.GetString("IDS_VALUE_RANGE_SPECIFY"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                StopHr.Focus();
            }
        }

        private void m_StartSec_Leave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(StartSec.Text) < 0 || Convert.ToInt32(StartSec.Text) > 59)
            {
                MessageBox.Show(Utilities.GetString("IDS_VALUE_RANGE_SPECIFY"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                StartSec.Focus();
            }
        }

        private void m_StartMin_Leave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(StartMin.Text) < 0 || Convert.ToInt32(StartMin.Text) > 59)
            {
                MessageBox.Show(Utilities.GetString("IDS_VALUE_RANGE_SPECIFY"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                StartMin.Focus();
            }
        }

        private void m_StartHr_Leave(object sender, EventArgs e)
        {
            if (Convert.ToInt32(StartHr.Text) < 0 || Convert.ToInt32(StartHr.Text) > 23)
            {
                MessageBox.Show(Utilities.GetString("IDS_VALUE_RANGE_SPECIFY"), Utilities.GetString("IDS_TXT_RMS_REPORT"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                StartHr.Focus();
            }
        }

       private void PrintOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult (OK in the designer) is already on the form; only a valid
            // range sets it again below.
            DialogResult = DialogResult.None;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                UTC = UTCtime.Checked;
                m_TimeReduction();
                // Close follows OK, so the caller's ShowDialog returns OK. On failure DialogResult
                // stays None and the form stays open.
                if (m_DateTimeValidate())
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                ErrorExceptionDetails objError = new ErrorExceptionDetails(ex);
                objError.ShowDialog();
            }
        }

        /// <summary>
        /// Entry point for command-driven runs. It sets bCmd so the providers skip the progress
        /// bar, hides Excel, and hands the report kind to ReportGenerator. The cast throws if xl is
        /// not an Excel application.
        /// </summary>
        public static void RunRMSMENU(object xl, string strReport)
        {
            bCmd = true;
            Microsoft.Office.Interop.Excel.Application ObjExcel = (Microsoft.Office.Interop.Excel.Application)xl;
            ObjExcel.Visible = false;
            ReportGenerator.m_ReportGenerator(xl, strReport);
        }

        /// <summary>
        /// Setting the form's DialogResult to OK closes a modal form. Setting None cancels the
        /// close that the button's own OK result would otherwise cause.
        /// </summary>
        private void ExportRep_Click(object sender, EventArgs e)
        {
            UTC = UTCtime.Checked;
            m_TimeReduction();
            if (m_DateTimeValidate())
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.None;
            }
        }
        /// <summary>
        /// Builds the DataTable filter for one interval: DATE from the start (inclusive) to the
        /// start plus the interval or one month (exclusive), with the condition appended in
        /// parentheses. DateTime values are written in the current culture's default format.
        /// Example: interval 900 and condition " DVAL &gt;5" give DATE &gt;= '&lt;start&gt;' AND
        /// DATE &lt; '&lt;start + 15 min&gt;' AND ( DVAL &gt;5).
        /// </summary>
        private static string GetSelectQuery(DateTime dtStartDate, string strInterval, string strCondition)
        {
            string strQuery = "";
            double d_interval;
            if (strInterval != "Month")
            {
                d_interval = Convert.ToDouble(strInterval);
                if (strCondition != "")
                    strQuery = "DATE >= '" + dtStartDate + "' AND DATE < '" + (dtStartDate.AddSeconds(d_interval)) + "' AND (" + strCondition + ")";
                else
                    strQuery = "DATE >= '" + dtStartDate + "' AND DATE < '" + (dtStartDate.AddSeconds(d_interval)) + "'";
            }
            else
            {
                DateTime dtAddMonth=dtStartDate.AddMonths(1);
                if (strCondition != "")
                    strQuery = "DATE >= '" + dtStartDate + "' AND DATE < '" + (dtAddMonth) + "' AND (" + strCondition + ")";
                else
                    strQuery = "DATE >= '" + dtStartDate + "' AND DATE < '" + (dtAddMonth) + "'";
            }

            return strQuery;
        }

        /// <summary>
        /// Returns the DVAL of the latest row strictly before the start, or "". With a condition,
        /// only that latest row is tested, after being copied into a numeric table so the
        /// comparison is numeric. If it fails the test, the result is "" and older rows are not
        /// searched. Errors are shown in a message box and give "".
        /// </summary>
        private static string GetPreviousValue(bool GenHDM, DataTable dtObjectTable, DateTime StdateTimeObj, string strCondition)
        {
            string strDate1 = "";
            DataRow[] drPreviousValue;
            DataRow[] drPreviousVal = null;
            string strPreviousQuery = "";
            try
            {
                strPreviousQuery = "DATE < '" + StdateTimeObj + " ' ";
                drPreviousValue = dtObjectTable.Select(strPreviousQuery, "DATE DESC");
                if (drPreviousValue.Length > 0)
                {
                    if (strCondition != "")
                    {
                        DataTable dtTemp = new DataTable();
                        DataColumn dc = new DataColumn("DVAL", typeof(double));
                        DataColumn dc1 = new DataColumn("DATE", typeof(string));
                        dtTemp.Columns.Add(dc);
                        dtTemp.Columns.Add(dc1);
                        DataRow drVal = dtTemp.NewRow();
                        drVal["DVAL"] = drPreviousValue[0]["DVAL"];
                        drVal["DATE"] = drPreviousValue[0]["DATE"];
                        dtTemp.Rows.Add(drVal);
                        drPreviousVal = dtTemp.Select(strCondition);
                        if (drPreviousVal.Length > 0 && !drPreviousVal[0].IsNull("DVAL"))
                            strDate1 = drPreviousVal[0]["DVAL"].ToString();
                    }
                    else if (drPreviousValue.Length > 0 && !drPreviousValue[0].IsNull("DVAL"))
                        strDate1 = drPreviousValue[0]["DVAL"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return strDate1;
        }

        private void ExportRMSHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowFormHelp(ActiveForm, Defines.HELP_EXPORTREPORT);
        }

        private void PrintRMSHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowFormHelp(ActiveForm, Defines.HELP_PRINTREPORT);
        }

        private void PreviewRMSHelp_Click(object sender, EventArgs e)
        {
            Utilities.ShowFormHelp(ActiveForm, Defines.HELP_PREVIEWREPORT);
        }

        /// <summary>
        /// Returns the latest non-null DVAL matching the look-back query in the first table, or ""
        /// when the set has no table or nothing matches.
        /// </summary>
        private static string GetBeforeValue(DataSet ds, string strPreviousQuery)
        {            
            string strBeforeDate = "";
            if (ds.Tables.Count > 0)
            {
                DataRow[] drPreviousValue = ds.Tables[0].Select(strPreviousQuery, "DATE DESC");
                 if(drPreviousValue != null && drPreviousValue.Length > 0 && !drPreviousValue[0].IsNull("DVAL"))
                    strBeforeDate = drPreviousValue[0]["DVAL"].ToString();
            }
            return strBeforeDate;
        }
        #endregion
        #region "Windows Form Designer generated code"
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are disposed here; base.Dispose handles the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Five OK buttons share one spot and caption, and the three help buttons
        /// share another. The Load handler shows one help button; the OK buttons' visibility is not
        /// set in this class. Cancel is also the form's CancelButton, so Escape closes the form
        /// with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.Cancel = new System.Windows.Forms.Button();
            this.UTCtime = new System.Windows.Forms.CheckBox();
            this.Continue = new System.Windows.Forms.Button();
            this.StartTimer = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.StartSec = new System.Windows.Forms.ComboBox();
            this.StartHr = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.StopTimer = new System.Windows.Forms.DateTimePicker();
            this.StartMin = new System.Windows.Forms.ComboBox();
            this.StopMin = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.StopSec = new System.Windows.Forms.ComboBox();
            this.StopHr = new System.Windows.Forms.ComboBox();
            this.odbcConnection1 = new System.Data.Odbc.OdbcConnection();
            this.xlsOk = new System.Windows.Forms.Button();
            this.htmlOK = new System.Windows.Forms.Button();
            this.PrintOK = new System.Windows.Forms.Button();
            this.ExportRep = new System.Windows.Forms.Button();
            this.PreviewRMSHelp = new System.Windows.Forms.Button();
            this.PrintRMSHelp = new System.Windows.Forms.Button();
            this.ExportRMSHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(368, 125);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(70, 27);
            this.Cancel.TabIndex = 9;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // UTCtime
            // 
            this.UTCtime.AutoSize = true;
            this.UTCtime.Location = new System.Drawing.Point(10, 88);
            this.UTCtime.Name = "UTCtime";
            this.UTCtime.Size = new System.Drawing.Size(70, 17);
            this.UTCtime.TabIndex = 8;
            this.UTCtime.Text = "UTC time";
            this.UTCtime.UseVisualStyleBackColor = true;
            // 
            // Continue
            // 
            this.Continue.Location = new System.Drawing.Point(280, 125);
            this.Continue.Name = "Continue";
            this.Continue.Size = new System.Drawing.Size(70, 27);
            this.Continue.TabIndex = 10;
            this.Continue.Text = "OK";
            this.Continue.UseVisualStyleBackColor = true;
            this.Continue.Click += new System.EventHandler(this.Continue_Click);
            // 
            // StartTimer
            // 
            this.StartTimer.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.StartTimer.Location = new System.Drawing.Point(84, 21);
            this.StartTimer.Name = "StartTimer";
            this.StartTimer.Size = new System.Drawing.Size(104, 20);
            this.StartTimer.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(7, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 16);
            this.label2.TabIndex = 21;
            this.label2.Text = "Start time :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(345, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 16);
            this.label3.TabIndex = 27;
            this.label3.Text = "Sec:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(266, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 16);
            this.label4.TabIndex = 26;
            this.label4.Text = "Min:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(196, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 16);
            this.label5.TabIndex = 25;
            this.label5.Text = "Hr:";
            // 
            // StartSec
            // 
            this.StartSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartSec.FormattingEnabled = true;
            this.StartSec.Location = new System.Drawing.Point(381, 22);
            this.StartSec.Name = "StartSec";
            this.StartSec.Size = new System.Drawing.Size(40, 21);
            this.StartSec.TabIndex = 3;
            // 
            // StartHr
            // 
            this.StartHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartHr.FormattingEnabled = true;
            this.StartHr.Location = new System.Drawing.Point(222, 22);
            this.StartHr.Name = "StartHr";
            this.StartHr.Size = new System.Drawing.Size(40, 21);
            this.StartHr.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(7, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 16);
            this.label9.TabIndex = 29;
            this.label9.Text = "End time :";
            // 
            // StopTimer
            // 
            this.StopTimer.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.StopTimer.Location = new System.Drawing.Point(84, 53);
            this.StopTimer.Name = "StopTimer";
            this.StopTimer.Size = new System.Drawing.Size(104, 20);
            this.StopTimer.TabIndex = 4;
            // 
            // StartMin
            // 
            this.StartMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StartMin.FormattingEnabled = true;
            this.StartMin.Location = new System.Drawing.Point(301, 22);
            this.StartMin.Name = "StartMin";
            this.StartMin.Size = new System.Drawing.Size(40, 21);
            this.StartMin.TabIndex = 2;
            // 
            // StopMin
            // 
            this.StopMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StopMin.FormattingEnabled = true;
            this.StopMin.Location = new System.Drawing.Point(301, 54);
            this.StopMin.Name = "StopMin";
            this.StopMin.Size = new System.Drawing.Size(40, 21);
            this.StopMin.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(345, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 16);
            this.label6.TabIndex = 41;
            this.label6.Text = "Sec:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(266, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 16);
            this.label7.TabIndex = 40;
            this.label7.Text = "Min:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(196, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 16);
            this.label8.TabIndex = 39;
            this.label8.Text = "Hr:";
            // 
            // StopSec
            // 
            this.StopSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StopSec.FormattingEnabled = true;
            this.StopSec.Location = new System.Drawing.Point(381, 54);
            this.StopSec.Name = "StopSec";
            this.StopSec.Size = new System.Drawing.Size(40, 21);
            this.StopSec.TabIndex = 7;
            // 
            // StopHr
            // 
            this.StopHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StopHr.FormattingEnabled = true;
            this.StopHr.Location = new System.Drawing.Point(222, 54);
            this.StopHr.Name = "StopHr";
            this.StopHr.Size = new System.Drawing.Size(40, 21);
            this.StopHr.TabIndex = 5;
            // 
            // xlsOk
            // 
            this.xlsOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.xlsOk.Location = new System.Drawing.Point(280, 125);
            this.xlsOk.Name = "xlsOk";
            this.xlsOk.Size = new System.Drawing.Size(70, 27);
            this.xlsOk.TabIndex = 10;
            this.xlsOk.Text = "OK";
            this.xlsOk.UseVisualStyleBackColor = true;
            // 
            // htmlOK
            // 
            this.htmlOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.htmlOK.Location = new System.Drawing.Point(280, 125);
            this.htmlOK.Name = "htmlOK";
            this.htmlOK.Size = new System.Drawing.Size(70, 27);
            this.htmlOK.TabIndex = 10;
            this.htmlOK.Text = "OK";
            this.htmlOK.UseVisualStyleBackColor = true;
            // 
            // PrintOK
            // 
            this.PrintOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.PrintOK.Location = new System.Drawing.Point(280, 125);
            this.PrintOK.Name = "PrintOK";
            this.PrintOK.Size = new System.Drawing.Size(70, 27);
            this.PrintOK.TabIndex = 10;
            this.PrintOK.Text = "OK";
            this.PrintOK.UseVisualStyleBackColor = true;
            this.PrintOK.Click += new System.EventHandler(this.PrintOK_Click);
            // 
            // ExportRep
            // 
            this.ExportRep.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ExportRep.Location = new System.Drawing.Point(280, 125);
            this.ExportRep.Name = "ExportRep";
            this.ExportRep.Size = new System.Drawing.Size(70, 27);
            this.ExportRep.TabIndex = 10;
            this.ExportRep.Text = "OK";
            this.ExportRep.UseVisualStyleBackColor = true;
            this.ExportRep.Click += new System.EventHandler(this.ExportRep_Click);
            // 
            // PreviewRMSHelp
            // 
            this.PreviewRMSHelp.FlatAppearance.BorderSize = 0;
            this.PreviewRMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreviewRMSHelp.Image = global::RMS.Properties.Resources.help_icon;
            this.PreviewRMSHelp.Location = new System.Drawing.Point(432, 2);
            this.PreviewRMSHelp.Name = "PreviewRMSHelp";
            this.PreviewRMSHelp.Size = new System.Drawing.Size(17, 17);
            this.PreviewRMSHelp.TabIndex = 113;
            this.PreviewRMSHelp.UseVisualStyleBackColor = true;
            this.PreviewRMSHelp.Click += new System.EventHandler(this.PreviewRMSHelp_Click);
            // 
            // PrintRMSHelp
            // 
            this.PrintRMSHelp.BackColor = System.Drawing.Color.Transparent;
            this.PrintRMSHelp.FlatAppearance.BorderSize = 0;
            this.PrintRMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PrintRMSHelp.Image = global::RMS.Properties.Resources.help_icon;
            this.PrintRMSHelp.Location = new System.Drawing.Point(432, 2);
            this.PrintRMSHelp.Name = "PrintRMSHelp";
            this.PrintRMSHelp.Size = new System.Drawing.Size(17, 17);
            this.PrintRMSHelp.TabIndex = 116;
            this.PrintRMSHelp.UseVisualStyleBackColor = false;
            this.PrintRMSHelp.Click += new System.EventHandler(this.PrintRMSHelp_Click);
            // 
            // ExportRMSHelp
            // 
            this.ExportRMSHelp.BackColor = System.Drawing.Color.Transparent;
            this.ExportRMSHelp.FlatAppearance.BorderSize = 0;
            this.ExportRMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExportRMSHelp.Image = global::RMS.Properties.Resources.help_icon;
            this.ExportRMSHelp.Location = new System.Drawing.Point(432, 2);
            this.ExportRMSHelp.Name = "ExportRMSHelp";
            this.ExportRMSHelp.Size = new System.Drawing.Size(17, 17);
            this.ExportRMSHelp.TabIndex = 117;
            this.ExportRMSHelp.UseVisualStyleBackColor = false;
            this.ExportRMSHelp.Click += new System.EventHandler(this.ExportRMSHelp_Click);
            // 
            // RMSREPORTS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(453, 170);
            this.Controls.Add(this.ExportRMSHelp);
            this.Controls.Add(this.PrintRMSHelp);
            this.Controls.Add(this.PreviewRMSHelp);
            this.Controls.Add(this.ExportRep);
            this.Controls.Add(this.PrintOK);
            this.Controls.Add(this.htmlOK);
            this.Controls.Add(this.xlsOk);
            this.Controls.Add(this.StopMin);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.StopSec);
            this.Controls.Add(this.StopHr);
            this.Controls.Add(this.StartMin);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.StopTimer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.StartSec);
            this.Controls.Add(this.StartHr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.StartTimer);
            this.Controls.Add(this.Continue);
            this.Controls.Add(this.UTCtime);
            this.Controls.Add(this.Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RMSREPORTS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RMS REPORT";
            this.Load += new System.EventHandler(this.CalendarPeriod_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Button Cancel;
        private DateTimePicker StartTimer;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox StartSec;
        private ComboBox StartHr;
        private Label label9;
        private DateTimePicker StopTimer;
        private ComboBox StartMin;
        private ComboBox StopMin;
        private Label label6;
        private Label label7;
        private Label label8;
        private ComboBox StopSec;
        private ComboBox StopHr;
        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach the OK buttons and
        /// the UTC box.
        /// </summary>
        public Button xlsOk;
        public Button htmlOK;
        public Button PrintOK;
        public Button Continue;
        private System.Data.Odbc.OdbcConnection odbcConnection1;
        public CheckBox UTCtime;
        public Button ExportRep;
        private Button PreviewRMSHelp;
        private Button PrintRMSHelp;
        private Button ExportRMSHelp;

    }
}
