/*
 * Reads configuration and logged values over ODBC and returns them as DataSets. Most query methods
 * open their own connection, build a SQL text, run it through m_CallDataSetProcedure and close the
 * connection in finally. The parameterless loaders keep their first result in static DataSet
 * caches and return copies of them, with a separate set of caches used while
 * Utilities.bEventDialog is true. The HDM overloads that take parameters use a second connection
 * string, and m_HDM_ValueProvider only builds a query text that m_GetHDM_Data(String) can run.
 * Unit texts are loaded into dsUnitTxt by m_LoadUnitText and then looked up by unit number.
 */
using System;
using System.Data.Odbc;
using System.Linq;
using System.Data;

namespace RMS
{
    /// <summary>
    /// All members are static, so the caches below are shared by every caller in the process and
    /// persist between calls.
    /// </summary>
    class DBAccess
    {
        /// <summary>
        /// Filled by m_LoadUnitText and read by m_GetUnitTxt; it stays null until that load has
        /// run.
        /// </summary>
        public static DataSet dsUnitTxt;
        /// <summary>
        /// Cache for m_GetLogData(false) outside event mode, ETYPE 256 to 4096; null means not
        /// loaded yet or the last load returned no tables.
        /// </summary>
        public static DataSet dsLogData;
        /// <summary>
        /// Cache for m_GetBCL_Data() outside event mode.
        /// </summary>
        public static DataSet dsBCLData;
        /// <summary>
        /// Cache for m_GetHDM_Data() outside event mode.
        /// </summary>
        public static DataSet dsGetHDMData;

        /// <summary>
        /// Counterparts of the three caches above, used while Utilities.bEventDialog is true; their
        /// queries restrict ETYPE to exactly 256.
        /// </summary>
        public static DataSet dsLogDataEType;
        public static DataSet dsBCLDataEType;
        public static DataSet dsGetHDMDataEType;

        /// <summary>
        /// Cache for m_GetLogData(true), whose ETYPE range stops at 2048 instead of 4096.
        /// </summary>
        public static DataSet dsExprLogData;

        /// <summary>
        /// bExpr only matters when Utilities.bEventDialog is false; in event mode the ETYPE 256
        /// list is returned whatever bExpr is. If the connection cannot be opened, the error is
        /// shown and an empty DataSet is returned.
        /// </summary>
        public static DataSet m_GetLogData(bool bExpr)
        {

            DataSet dsGetLogData = new DataSet();
            OdbcConnection oOdbcConn = null;

            try
            {
                oOdbcConn = new OdbcConnection(Utilities.m_GetConnectionString());
                oOdbcConn.Open();
                System.String strQuery="";

                if (!Utilities.bEventDialog)
                {
                    if (bExpr)
                    {
                        if (dsExprLogData == null)
                        {
                            // GROUP BY over every selected column folds identical rows into one,
                            // so each distinct object row appears once.
                            strQuery = "SELECT ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT  from SUPERCONF where ETYPE>=256 and ETYPE<=2048 group by ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT";
                            dsExprLogData = m_CallDataSetProcedure(strQuery, oOdbcConn);
                            // The caller gets a copy, so changes to the returned tables do not
                            // alter the cached set.
                            dsGetLogData = dsExprLogData.Copy();
                            // m_CallDataSetProcedure returns a DataSet with no tables when the
                            // query fails; dropping such a result makes the next call query again
                            // instead of serving the empty set from then on.
                            if (dsExprLogData.Tables.Count == 0) dsExprLogData = null;
                        }
                        else
                        {
                            dsGetLogData = dsExprLogData.Copy();
                        }
                    }
                    else
                    {
                        if (dsLogData == null)
                        {

                            // This range runs up to ETYPE 4096, so it includes every row of the
                            // bExpr list plus those above 2048.
                            strQuery = "SELECT ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT  from SUPERCONF where ETYPE>=256 and ETYPE<=4096 group by ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT";
                            dsLogData = m_CallDataSetProcedure(strQuery, oOdbcConn);
                            dsGetLogData = dsLogData.Copy();
                            if (dsLogData.Tables.Count == 0) dsLogData = null;
                        }
                        else
                        {
                            dsGetLogData = dsLogData.Copy();
                        }

                    }
                }
                else
                {
                    if (dsLogDataEType == null)
                    {
                        strQuery = "SELECT ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT  from SUPERCONF where ETYPE =  256  group by ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT";
                        dsLogDataEType = m_CallDataSetProcedure(strQuery, oOdbcConn);
                        dsGetLogData = dsLogDataEType.Copy();
                        if (dsLogDataEType.Tables.Count == 0) dsLogDataEType = null;
                    }
                    else
                    {
                        dsGetLogData = dsLogDataEType.Copy();
                    }

                }

            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails oErrorExceptionDetails = new ErrorExceptionDetails(Ex);
                oErrorExceptionDetails.ShowDialog();

            }
            finally
            {
                // The connection is closed whether the query succeeded or not; oOdbcConn is still
                // null if the constructor threw, hence the check.
                if (oOdbcConn != null)
                    oOdbcConn.Close();
            }

            // This is an empty DataSet if the connection could not be opened.
            return dsGetLogData;

        }

        /// <summary>
        /// Runs a SQL text on an already open connection and fills a new DataSet. The adapter
        /// leaves an open connection open, so the caller must close it. Any failure is shown in an
        /// ErrorExceptionDetails dialog and swallowed, so callers get a DataSet with no tables
        /// rather than an exception. That is why the loaders test Tables.Count.
        /// </summary>
        public static DataSet m_CallDataSetProcedure(String strQuery, OdbcConnection conn)
        {
            DataSet dsQueryResult = new DataSet();
            try
            {
                OdbcCommand command = new OdbcCommand(strQuery, conn);
                OdbcDataAdapter adapter = new OdbcDataAdapter(command); adapter.Fill(dsQueryResult);
            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails oErrorExceptionDetails = new ErrorExceptionDetails(Ex);
                oErrorExceptionDetails.ShowDialog();
            }
            return dsQueryResult;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example,
        /// a'b becomes a''b. Null is returned unchanged.
        /// </summary>
        private static String m_EscapeSqlText(String strValue)
        {
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Works like m_GetLogData(false), but only returns rows with BCLASS above 1 and at least
        /// one DRM_ column from 1 to under 4. It uses its own pair of caches.
        /// </summary>
        public static DataSet m_GetBCL_Data()
        {

            DataSet dsGetBCLData = new DataSet();
            OdbcConnection oOdbcConn = null;
            try
            {
                oOdbcConn = new OdbcConnection(Utilities.m_GetConnectionString());
                oOdbcConn.Open();
                System.String strQuery = "";
                if (!Utilities.bEventDialog)
                {
                    if (dsBCLData == null)
                    {
                        // Each DRM_ test is >=1 and <4, so for integer values a row qualifies when
                        // any of the seven columns holds 1, 2 or 3; a row whose DRM_ values are
                        // all 0 is excluded.
                        strQuery = "SELECT ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT from SUPERCONF WHERE ((ETYPE>=256 and ETYPE<=2048)AND BCLASS>1and ((DRM_AVG>=1 and DRM_AVG<4) OR (DRM_MIN>=1 and DRM_MIN<4) OR (DRM_MAX>=1 and DRM_MAX<4) OR (DRM_SUM>=1 and DRM_SUM<4) OR (DRM_ACT>=1 and DRM_ACT<4) OR (DRM_CHG>=1 and DRM_CHG<4) OR (DRM_DIF>=1 and DRM_DIF<4))) group by ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT";
                        dsBCLData = m_CallDataSetProcedure(strQuery, oOdbcConn);
                        dsGetBCLData = dsBCLData.Copy();
                        if (dsBCLData.Tables.Count == 0) dsBCLData = null;
                    }
                    else
                    {
                        dsGetBCLData = dsBCLData.Copy();
                    }
                }
                else
                {
                    if (dsBCLDataEType == null)
                    {
                        // The event-mode variant takes ETYPE exactly 256 instead of 256 to 2048.
                        strQuery = "SELECT ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT from SUPERCONF WHERE (ETYPE=256 AND BCLASS>1 and ((DRM_AVG>=1 and DRM_AVG<4) OR (DRM_MIN>=1 and DRM_MIN<4) OR (DRM_MAX>=1 and DRM_MAX<4) OR (DRM_SUM>=1 and DRM_SUM<4) OR (DRM_ACT>=1 and DRM_ACT<4) OR (DRM_CHG>=1 and DRM_CHG<4) OR (DRM_DIF>=1 and DRM_DIF<4))) group by ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT";
                        dsBCLDataEType = m_CallDataSetProcedure(strQuery, oOdbcConn);
                        dsGetBCLData = dsBCLDataEType.Copy();
                        if (dsBCLDataEType.Tables.Count == 0) dsBCLDataEType = null;

                    }
                    else
                    {
                        dsGetBCLData = dsBCLDataEType.Copy();
                    }
                }
            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails oErrorExceptionDetails = new ErrorExceptionDetails(Ex);
                oErrorExceptionDetails.ShowDialog();

            }
            finally
            {
                if (oOdbcConn != null)
                    oOdbcConn.Close();
            }

            return dsGetBCLData;

        }

        /// <summary>
        /// Uses the same DRM_ filter as m_GetBCL_Data without the BCLASS condition. It reads
        /// through Utilities.m_GetConnectionString, while the HDM overloads with parameters use
        /// Utilities.GetHDMConnectionString.
        /// </summary>
        public static DataSet m_GetHDM_Data()
        {

            DataSet dsHDMResult = new DataSet();
            OdbcConnection oOdbcConn = null;
            try
            {
                oOdbcConn = new OdbcConnection(Utilities.m_GetConnectionString());
                oOdbcConn.Open();
                System.String strQuery="";
                if (!Utilities.bEventDialog)
                {
                    if (dsGetHDMData == null)
                    {
                        strQuery = "SELECT ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT FROM SUPERCONF WHERE ( (ETYPE>=256 and ETYPE<=2048) and ((DRM_AVG>=1 and DRM_AVG<4) OR (DRM_MIN>=1 and DRM_MIN<4) OR (DRM_MAX>=1 and DRM_MAX<4) OR (DRM_SUM>=1 and DRM_SUM<4) OR(DRM_ACT>=1 and DRM_ACT<4) OR (DRM_CHG>=1 and DRM_CHG<4) OR (DRM_DIF>=1 and DRM_DIF<4))) group by ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT ";
                        dsGetHDMData = m_CallDataSetProcedure(strQuery, oOdbcConn);
                        dsHDMResult = dsGetHDMData.Copy();
                        if (dsGetHDMData.Tables.Count == 0) dsGetHDMData = null;
                    }
                    else
                    {
                        dsHDMResult = dsGetHDMData.Copy();
                    }
                }
                else
                {
                    if (dsGetHDMDataEType == null)
                    {
                        // The event-mode variant also drops rows whose SCAN_CLASS is 1, a
                        // condition the non-event query does not have.
                        strQuery = "SELECT ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT FROM SUPERCONF WHERE (SCAN_CLASS<>1 and   ETYPE =256 and ((DRM_AVG>=1 and DRM_AVG<4) OR (DRM_MIN>=1 and DRM_MIN<4) OR (DRM_MAX>=1 and DRM_MAX<4) OR (DRM_SUM>=1 and DRM_SUM<4) OR (DRM_ACT>=1 and DRM_ACT<4) OR (DRM_CHG>=1 and DRM_CHG<4) OR (DRM_DIF>=1 and DRM_DIF<4))) group by ENAME, AREA, ETYPE, DESCRIPTION, DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, SUPERCONF.DRM_CHG, DRM_DIF, UNIT ";
                        dsGetHDMDataEType = m_CallDataSetProcedure(strQuery, oOdbcConn);
                        dsHDMResult = dsGetHDMDataEType.Copy();
                        if (dsGetHDMDataEType.Tables.Count == 0) dsGetHDMDataEType = null;
                    }
                    else
                    {
                        dsHDMResult = dsGetHDMDataEType.Copy();
                    }

                }
            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails oErrorExceptionDetails = new ErrorExceptionDetails(Ex);
                oErrorExceptionDetails.ShowDialog();

            }
            finally
            {
                if (oOdbcConn != null)
                    oOdbcConn.Close();
            }

            return dsHDMResult;

        }


        /// <summary>
        /// Reads DVAL, SVAL and DATE rows for one object from the table named in strDataSrcTabel,
        /// limited to one AREA and one ATOM. Only ObjName and strArea are quote-escaped; the table
        /// name, atom and both times are pasted in as given, so they must already be valid SQL text
        /// such as a number. Nothing is cached: each call queries again.
        /// </summary>
        public static DataSet m_GetLogData(String strDataSrcTabel, String ObjName, String strStartTime, String strStopTime, String strArea, String strAtom)
        {

            DataSet dsGetLogData = new DataSet();
            OdbcConnection oOdbcConn = null;
            try
            {
                oOdbcConn = new OdbcConnection(Utilities.m_GetConnectionString());
                oOdbcConn.Open();
                System.String strQuery="";

                // The range includes the start and excludes the stop, so two ranges sharing a
                // boundary never both return the boundary row.
                strQuery = "select DVAL,SVAL,DATE from " + strDataSrcTabel + " where ENAME = '" + m_EscapeSqlText(ObjName) + "' and AREA = '" + m_EscapeSqlText(strArea) + "'  and ATOM = " + strAtom + "  and (DATE >=" + strStartTime + " and DATE <" + strStopTime + ")";
                dsGetLogData = m_CallDataSetProcedure(strQuery, oOdbcConn);
            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails oErrorExceptionDetails = new ErrorExceptionDetails(Ex);
                oErrorExceptionDetails.ShowDialog();

            }
            finally
            {
                if (oOdbcConn != null)
                    oOdbcConn.Close();
            }

            return dsGetLogData;

        }


        /// <summary>
        /// Reads VALUE and DATE for one object, area, reduction and table index (IDX) over start
        /// &lt;= DATE &lt; stop. strReduction, strTableIndex, the times and the table name are
        /// inserted unquoted, as in the log overload.
        /// </summary>
        public static DataSet m_GetBCL_Data(String strDataSrcTabel, String ObjName, String strStartTime, String strStopTime, String strArea, String strReduction, String strTableIndex)
        {

            DataSet dsGetBCLData = new DataSet();
            OdbcConnection oOdbcConn = null;
            try
            {
                oOdbcConn = new OdbcConnection(Utilities.m_GetConnectionString());
                oOdbcConn.Open();
                System.String strQuery="";

                strQuery = "select VALUE,DATE from " + strDataSrcTabel + " where ENAME = '" + m_EscapeSqlText(ObjName) + "' and  AREA = '" + m_EscapeSqlText(strArea) + "' and  REDUCTION = " + strReduction + " and (DATE >=" + strStartTime + " and DATE <" + strStopTime + ") and IDX=" + strTableIndex + " ";

                dsGetBCLData = m_CallDataSetProcedure(strQuery, oOdbcConn);
            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails oErrorExceptionDetails = new ErrorExceptionDetails(Ex);
                oErrorExceptionDetails.ShowDialog();

            }
            finally
            {
                if (oOdbcConn != null)
                    oOdbcConn.Close();
            }

            return dsGetBCLData;

        }

        /// <summary>
        /// Runs a ready-made query text, such as the one from m_HDM_ValueProvider, against the
        /// database reached through Utilities.GetHDMConnectionString.
        /// </summary>
        public static DataSet m_GetHDM_Data(String strQuery)
        {

            DataSet dsGetHDMData = new DataSet();
            OdbcConnection oOdbcConn = null;
            try
            {
                String strConnString;
                strConnString = Utilities.GetHDMConnectionString();
                oOdbcConn = new OdbcConnection(strConnString);
                oOdbcConn.Open();

                dsGetHDMData = m_CallDataSetProcedure(strQuery, oOdbcConn);
            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails oErrorExceptionDetails = new ErrorExceptionDetails(Ex);
                oErrorExceptionDetails.ShowDialog();

            }
            finally
            {
                if (oOdbcConn != null)
                    oOdbcConn.Close();
            }

            return dsGetHDMData;

        }

        /// <summary>
        /// Joins the chosen value table to Reduction on ReportIx and filters by object name,
        /// reduction method and area, with rows ordered by DateTime ascending.
        /// </summary>
        public static DataSet m_GetHDM_Data(String strDataSrcTabel, String ObjName, String strStartTime, String strStopTime, String strArea, String strInputReduction)
        {

            DataSet dsGetHDMData = new DataSet();
            OdbcConnection oOdbcConn = null;
            try
            {
                String strConnString;
                strConnString = Utilities.GetHDMConnectionString();
                oOdbcConn = new OdbcConnection(strConnString);
                oOdbcConn.Open();
                // HOUR, DAY and MONTH in any letter case map to their table names; any other value
                // is used as the table name unchanged.
                if (strDataSrcTabel.ToUpper() == "HOUR")
                    strDataSrcTabel = "HourValues";
                else if (strDataSrcTabel.ToUpper() == "DAY")
                    strDataSrcTabel = "DayValues";
                else if (strDataSrcTabel.ToUpper() == "MONTH")
                    strDataSrcTabel = "MonthValues";

                // BETWEEN includes both ends, unlike the half-open ranges of the SUPERCONF
                // readers. strStopTime is followed directly by "order by", so it needs trailing
                // whitespace, as the timestamp strings built in m_HDM_ValueProvider have.
                System.String strQuery = "select " + strDataSrcTabel + ".VALUE," + strDataSrcTabel + ".DATETIME from " + strDataSrcTabel + " inner join Reduction on " + strDataSrcTabel + ".ReportIx = Reduction.ReportIx where Reduction.EName = '" + m_EscapeSqlText(ObjName) + "' and Reduction.ReductionMethod = " + strInputReduction + " and Reduction.AreaName = '" + m_EscapeSqlText(strArea) + "' and  " + strDataSrcTabel + ".DateTime between " + strStartTime + " and " + strStopTime + "order by " + strDataSrcTabel + ".DateTime ASC";

                dsGetHDMData = m_CallDataSetProcedure(strQuery, oOdbcConn);
            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails oErrorExceptionDetails = new ErrorExceptionDetails(Ex);
                oErrorExceptionDetails.ShowDialog();

            }
            finally
            {
                if (oOdbcConn != null)
                    oOdbcConn.Close();
            }

            return dsGetHDMData;

        }

        /// <summary>
        /// Builds and returns the HDM query text for one object without running it. The value table
        /// comes from ThisWorkbook.hdmType, and both times are rounded down to the start of that
        /// period and written as ODBC {ts '...'} literals. Unlike the m_GetHDM_Data overload, the
        /// query also selects ReportIx and EName and filters on Reduction.TabIx.
        /// </summary>
        public static String m_HDM_ValueProvider(String ObjName, String strReduction, String strSubReduction, bool actionPaneGridCol, Boolean Expression,
        String strStartDayTime, String strStopDayTime, String strArea, String strInputReduction, String strTableIndex)
        {
            String strStartTime = "";
            String strStopTime = "";
            // Convert.ToDateTime parses with the current culture and throws on text it cannot
            // read; this method does not catch that.
            DateTime dStartTime = Convert.ToDateTime(strStartDayTime);
            DateTime dStopTime = Convert.ToDateTime(strStopDayTime);
            RMSREPORTS.m_ReductionMethodIdentifier(strReduction);
            string strDataSrcTabel = "";
            strDataSrcTabel = ThisWorkbook.hdmType;
            // For an hdmType other than these three, the table name stays as hdmType and both time
            // strings remain empty.
            if (strDataSrcTabel.ToUpper() == "HOUR")
            {
                strDataSrcTabel = "HourValues";
                // Hour mode keeps the year, month, day and hour, with minutes and seconds set to
                // zero, so a start at 14:37:20 becomes 14:00:00 on the same day. D4 and D2
                // zero-pad, so month 3 is written as 03.
                strStartTime = " {ts '" + dStartTime.Year.ToString("D4") + "-" + dStartTime.Month.ToString("D2") + "-" + dStartTime.Day.ToString("D2") + " " + dStartTime.Hour.ToString("D2") + ":00:00'} ";
                strStopTime = " {ts '" + dStopTime.Year.ToString("D4") + "-" + dStopTime.Month.ToString("D2") + "-" + dStopTime.Day.ToString("D2") + " " + dStopTime.Hour.ToString("D2") + ":00:00'} ";

            }
            else if (strDataSrcTabel.ToUpper() == "DAY")
            {
                strDataSrcTabel = "DayValues";
                // Day and month modes convert to local time before truncating, while hour mode
                // does not. ToLocalTime treats an Unspecified value as UTC, so a parsed time
                // without an offset moves by the local UTC offset and can land on a different day.
                dStartTime = dStartTime.ToLocalTime();
                dStopTime = dStopTime.ToLocalTime();
                strStartTime = " {ts '" + dStartTime.Year.ToString("D4") + "-" + dStartTime.Month.ToString("D2") + "-" + dStartTime.Day.ToString("D2") + " 00:00:00'} ";
                strStopTime = " {ts '" + dStopTime.Year.ToString("D4") + "-" + dStopTime.Month.ToString("D2") + "-" + dStopTime.Day.ToString("D2") + " 00:00:00'} ";
            }
            else if (strDataSrcTabel.ToUpper() == "MONTH")
            {
                strDataSrcTabel = "MonthValues";
                dStartTime = dStartTime.ToLocalTime();
                dStopTime = dStopTime.ToLocalTime();
                // Month mode always writes day 01, so any date maps to the first day of its month
                // at midnight.
                strStartTime = " {ts '" + dStartTime.Year.ToString("D4") + "-" + dStartTime.Month.ToString("D2") + "-01 00:00:00'} ";
                strStopTime = " {ts '" + dStopTime.Year.ToString("D4") + "-" + dStopTime.Month.ToString("D2") + "-01 00:00:00'} ";
            }


            DataSet dsGetHDMData = new DataSet();
            String strQuery = "";
            // strInputReduction and strTableIndex go in unquoted, while ObjName and strArea are
            // quote-escaped.
            strQuery = "select " + strDataSrcTabel + ".Value," + strDataSrcTabel + ".DateTime," + strDataSrcTabel + ".ReportIx,Reduction.EName from " + strDataSrcTabel + " inner join Reduction on " + strDataSrcTabel + ".ReportIx = Reduction.ReportIx where Reduction.EName = '" + m_EscapeSqlText(ObjName) + "' and Reduction.ReductionMethod = " + strInputReduction + " and Reduction.AreaName = '" + m_EscapeSqlText(strArea) + "'  and Reduction.TabIx = " + strTableIndex + " and " + strDataSrcTabel + ".DateTime between " + strStartTime + " and " + strStopTime + "order by " + strDataSrcTabel + ".DateTime ASC";
            return strQuery;
        }
        /// <summary>
        /// Returns the NAME and STATE rows of DIG_STATE whose OAN is among the SUB_OAN values of
        /// the SUPERCONF rows for the given object and area. An unknown object gives a table with
        /// no rows.
        /// </summary>
        public static DataSet m_Digital_State(String strDigitalObject, String strDigitalArea)
        {
            DataSet dsQueryResult = new DataSet();
            OdbcConnection oOdbcConn = null;
            try
            {
                oOdbcConn = new OdbcConnection(Utilities.m_GetConnectionString());
                oOdbcConn.Open();
                string strQuery = "SELECT DIG_STATE.NAME, DIG_STATE.STATE FROM DIG_STATE WHERE DIG_STATE.OAN IN (SELECT SUB_OAN FROM SUPERCONF WHERE SUPERCONF.ENAME = '" + m_EscapeSqlText(strDigitalObject) + "' AND SUPERCONF.AREA = '" + m_EscapeSqlText(strDigitalArea) + "')";
                dsQueryResult = m_CallDataSetProcedure(strQuery, oOdbcConn);
            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails oErrorExceptionDetails = new ErrorExceptionDetails(Ex);
                oErrorExceptionDetails.ShowDialog();
            }
            finally
            {
                if (oOdbcConn != null)
                    oOdbcConn.Close();
            }
            return dsQueryResult;
        }

        /// <summary>
        /// Loads the whole UNITTXT table into dsUnitTxt and replaces any earlier load each time it
        /// runs. If the query fails, dsUnitTxt becomes a DataSet with no tables; if the connection
        /// fails, it keeps its previous value.
        /// </summary>
        public static void m_LoadUnitText()
        {
            OdbcConnection oOdbcConn = null;
            try
            {
                oOdbcConn = new OdbcConnection(Utilities.m_GetConnectionString());
                oOdbcConn.Open();
                string strQuery = "SELECT * FROM UNITTXT";
                dsUnitTxt = m_CallDataSetProcedure(strQuery, oOdbcConn);
            }
            catch (Exception Ex)
            {
                ErrorExceptionDetails oErrorExceptionDetails = new ErrorExceptionDetails(Ex);
                oErrorExceptionDetails.ShowDialog();

            }
            finally
            {
                if (oOdbcConn != null)
                    oOdbcConn.Close();
            }
        }


        /// <summary>
        /// Returns the TXT of a UNITTXT row whose UNIT matches strUnitID, or an empty string when
        /// none matches. m_LoadUnitText must have filled dsUnitTxt with a table first, because
        /// Tables[0] is read directly.
        /// </summary>
        public static String m_GetUnitTxt(string strUnitID)
        {
            string sUnitText = "";
            // strUnitID is placed unquoted into a DataTable.Select expression, so a value of 5
            // gives the filter UNIT =5.
            string sFilter = "UNIT =" + strUnitID;
            DataRow[] drUnitTxt = dsUnitTxt.Tables[0].Select(sFilter);
            if (drUnitTxt.Length > 0)
            {
                // When several rows share the unit number, the first row returned by Select is
                // used.
                sUnitText = drUnitTxt[0]["TXT"].ToString();
            }
            return sUnitText;
        }
    }
}
