using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

using AuditTrailLib;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;

namespace AuditTrail
{
    /// <summary> Class for accessing igss database. </summary>
    public class dbAccess
    {
        /// <summary> Logging object. </summary>
        private dbglog m_dbg;
        /// <summary> Connection string. </summary>
        private string m_conStr;
        /// <summary> ODBC connection. </summary>
        private OdbcConnection m_dbConnection;
        /// <summary> OLE-DB hdm connection. </summary>
        private OleDbConnection m_hdmConnection;

        /// <summary> Constructor. </summary>
        public dbAccess()
        {
            // get log system.
            m_dbg = MainForm.app.m_dbg;
            // create connection string.
            m_conStr = string.Format("DSN={0}", Win32.getODBCdsn());
        }
        /// <summary> Connect to igss SQL server. </summary>
        private OdbcConnection getConnection()
        {
            // check if connection is created.
            if (m_dbConnection == null)
            {
                // no. create it.
                m_dbConnection = new OdbcConnection(m_conStr);
            }
            // check connection state.
            if (m_dbConnection.State == ConnectionState.Broken ||
                m_dbConnection.State == ConnectionState.Closed)
            {
                // open connection.
                m_dbConnection.Open();
            }
            // return the open connection.
            return m_dbConnection;
        }
        /// <summary> Close igss SQL database connection. </summary>
        public void closeConnection()
        {
            // check if connection is created and open.
            if (m_dbConnection != null && m_dbConnection.State != ConnectionState.Closed)
            {
                // close.
                m_dbConnection.Close();
                // Dropping the reference after closing makes the next getConnection build a fresh
                // OdbcConnection instead of reopening this one.
                m_dbConnection = null;
            }
        }
        /// <summary> Connect to igss Access hdm database. </summary>
        private OleDbConnection getHdmConnection()
        {
            // check if connection is created.
            if (m_hdmConnection == null)
            {
                // no. create it.
                string path = Win32.getReportPath() + "genhdm.MDB";
                // build connection string.
                string connStr = string.Format(
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", path);
                // create connection.
                m_hdmConnection = new OleDbConnection(connStr);
            }
            // check connection state.
            if (m_hdmConnection.State == ConnectionState.Broken ||
                m_hdmConnection.State == ConnectionState.Closed)
            {
                // open connection.
                m_hdmConnection.Open();
            }
            // return the open connection.
            return m_hdmConnection;
        }
        /// <summary> Create IgssTime including milliseconds. </summary>
        private IGSSTIME getTimeMsec(DateTime time, int msec)
        {
            // The DATE column carries whole seconds and MSEC the milliseconds, so both are rebuilt
            // into one time value. An msec outside 0..999 makes the DateTime constructor throw.
            return (IGSSTIME)new DateTime(
                time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, msec);
        }
        /// <summary> Scaling for avg, min, max and sum. </summary>
        /// <param name="rdr"> Database record reader. </param>
        /// <param name="index"> Index pointing to requested value in database record. </param>
        private UInt32 getDrm(OdbcDataReader rdr, int index)
        {
            // A NULL DRM column reads as 0, so "not defined" and a stored 0 look the same to
            // callers.
            if (rdr.IsDBNull(index))
            {
                // This value is not defined.
                return 0;
            }
            // cast always int.
            return (UInt32)rdr.GetInt32(index);
        }
        /// <summary> Get number of elements in the igss log system. </summary>
        public int getElmCount()
        {
            // count the field.
            int count = 0;
            // The reader is declared outside the try so the finally block can close it when
            // ExecuteReader or Read throws.
            OdbcDataReader rdr = null;
            try
            {
                // which table?
                string select = "SELECT NOBJECTS FROM EHEADER";
                // create repeat cmd.
                OdbcCommand cmdElements = new OdbcCommand(select, getConnection());
                // execute reader.
                rdr = cmdElements.ExecuteReader();
                // get result.
                if (rdr.Read())
                {
                    // Only the first row of EHEADER is read. If there is no row, the count stays
                    // 0.
                    count = rdr.GetInt32(0);
                }
            }
            catch (Exception ex)
            {
                // Failure is only logged, and the method returns 0. Callers then size their
                // progress bars to zero rather than stopping.
                m_dbg.logException(0, ex, "Failed to count Eheader");
            }
            finally
            {
                // The reader may already be closed by the try block, or may never have been
                // created if the command failed.
                if (rdr != null && rdr.IsClosed == false)
                {
                    rdr.Close();
                }
            }
            // The count feeds only the progress bars here, not any loop limit.
            return count;
        }
        /// <summary> Get atom data from sql server. </summary>
        public bool getAtom(CFelms felms)
        {
            // connection ok flag.
            bool ok = false;
            // A null reader means ExecuteReader was never reached. The finally block relies on
            // that.
            OdbcDataReader rdr = null;
            int recs = 0;
            // 3 progess steps per element.
            int progressEnd = felms.Count * 3;
            try
            {
                // all atoms.
                string select = "SELECT OAN, ATOM " +
                    "FROM   ATOM ";
                // create repeat cmd.
                OdbcCommand cmdElements = new OdbcCommand(select, getConnection());

                // show progress.
                MainForm.app.showProgress(progressEnd, 0,
                    Properties.Resources.IDS_PGRS_ATOM_START, false, true);
                // execute reader.
                rdr = cmdElements.ExecuteReader();
                // loop while log records not empty.
                while (rdr.Read())
                {
                    // Columns are read by position, so the order must match the SELECT list: OAN,
                    // then ATOM.
                    int index = 0;
                    // get field data.
                    IGSSOBJOAN oan = (IGSSOBJOAN)rdr.GetInt32(index++);
                    int atom = rdr.GetInt32(index++);
                    // find element.
                    Element ce = felms[oan];
                    // ATOM rows whose OAN was not loaded by getConfig are skipped, not reported as
                    // errors.
                    if (ce != null)
                    {
                        // for now just set the atom to defined.
                        ce.Atoms[atom].atomaccess.defined = true;
                    }
                    // next record.
                    recs++;
                    // update progress every 50 element.
                    if (recs % 50 == 0)
                    {
                        MainForm.app.showProgress(progressEnd, recs,
                            Properties.Resources.IDS_PGRS_ATOM_START, false, true);
                    }
                }
                // The reader is closed before the final progress call. The finally block then
                // finds it already closed.
                rdr.Close();
                // acknowledge 100% progress.
                MainForm.app.showProgress(progressEnd, progressEnd,
                    Properties.Resources.IDS_PGRS_DONE, false, false);
                // ok is set only after every row has been read. Any exception leaves it false.
                ok = true;
            }
            catch (Exception ex)
            {
                // The exception is swallowed. The caller learns of the failure only through the
                // false return value.
                m_dbg.logException(0, ex, "Failed to get Atoms");
                // get error msgbox to last 2,5s
                MainForm.app.showProgress(0, 0,
                    Properties.Resources.IDS_PGRS_ATOM_FAILED, true, false);
            }
            finally
            {
                // make sure to close the reader connection.
                if (rdr != null && rdr.IsClosed == false)
                {
                    // An exception thrown mid-loop leaves the reader open, and it is closed here.
                    rdr.Close();
                }
            }
            // true means every ATOM row was read, not that every row matched an element.
            return ok;
        }
        /// <summary> Get configuration data from sql server. </summary>
        public bool getConfig(CFelms felms)
        {
            // getElmCount runs first on the same shared connection, and its reader is closed
            // before this one opens.
            OdbcDataReader rdr = null;
            // igss element list size.
            int count = getElmCount();
            // status number read elements.
            int elmIx = 0;
            // configuration read ok flag.
            bool ok = false;
            // The SELECT keeps type 64 and the types from 256 through 4096. Other element types
            // never reach felms.
            try
            {
                // select the data.
                string[] oanAreaEnameUnitList =
                {
                    "SELECT ETYPE, OAN, AREA, ENAME, DESCRIPTION, " +
                    "       DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, DRM_CHG, DRM_DIF, " +
                    "       DECIMALS, UNIT, LOGGING, SCAN_CLASS " +
                    "FROM   SUPERCONF WHERE  (ETYPE>=256 AND ETYPE<=4096) OR ETYPE=64"
                };

                // create repeat cmd.
                OdbcCommand cmdOanAreaEname = new OdbcCommand(oanAreaEnameUnitList[0], getConnection());

                // show progress.
                MainForm.app.showProgress(count, 0,
                    Properties.Resources.IDS_PGRS_CONFIG_START, false, true);
                // execute reader.
                rdr = cmdOanAreaEname.ExecuteReader();
                // read data.
                while (rdr.Read())
                {
                    #region read area,ename,unit loop.
                    // MTAB rows become Table instances so that getTables can later set their Len.
                    Element el;
                    // index field.
                    int index = 0;
                    // read type field.
                    ETYPE type = (ETYPE)rdr.GetInt32(index++);
                    // The type must be read before any other column, because it decides which
                    // class is created.
                    if (type == ETYPE.MTAB)
                    {
                        // Table rows also get the ordinary Element fields set below, through the
                        // base class.
                        el = new Table();
                    }
                    else
                    {
                        // Every non-table type, including those with no atom count in the switch
                        // below, becomes a plain Element.
                        el = new Element();
                    }
                    el.type = type;
                    // read oan.
                    el.oan = (IGSSOBJOAN)rdr.GetInt32(index++);
                    // read area string.
                    el.area = rdr.GetString(index++);
                    // read element name string.
                    el.name = rdr.GetString(index++);
                    // read element description string.
                    el.description = rdr.IsDBNull(index) ? "" : rdr.GetString(index); index++;
                    // read calculation properties as non negative 4 byte integer values.
                    el.elmdrm.drm_avg = getDrm(rdr, index++);
                    // The seven DRM columns follow DRM_AVG in SELECT order. Each NULL becomes 0
                    // through getDrm.
                    el.elmdrm.drm_min = getDrm(rdr, index++);
                    el.elmdrm.drm_max = getDrm(rdr, index++);
                    el.elmdrm.drm_sum = getDrm(rdr, index++);
                    el.elmdrm.drm_act = getDrm(rdr, index++);
                    el.elmdrm.drm_chg = getDrm(rdr, index++);
                    el.elmdrm.drm_dif = getDrm(rdr, index++);
                    // decimal point.
                    el.decimals = rdr.IsDBNull(index) ? 0 : rdr.GetInt32(index); index++;
                    // measure unit.
                    el.unit = rdr.IsDBNull(index) ? 0 : rdr.GetInt32(index); index++;
                    // logging flags.
                    el.elmstate.inlogm = (uint)rdr.GetInt32(index++);
                    // scan class.
                    el.scan_freq = (uint)rdr.GetInt32(index++);
                    #endregion
                    // get list of atoms.
                    int ac = 0;
                    // Atom counts per type: analog 10, digital 5, string 1, table 1, counter 4.
                    // Any other type gets no atoms, so later atom lookups on it find an empty
                    // list.
                    switch (el.type)
                    {
                        case ETYPE.MANA: ac = 10; break;
                        case ETYPE.MDIG: ac = 5; break;
                        case ETYPE.MSTR: ac = 1; break;
                        case ETYPE.MTAB: ac = 1; break;
                        case ETYPE.MCNT: ac = 4; break;
                    }
                    // The atoms are indexed 0..ac-1, matching the ATOM column numbers that getAtom
                    // uses as list indexes.
                    for (int i = 0; i < ac; i++)
                    {
                        el.Atoms.Add(new IgssAtom(i));
                    }
                    // add element to list.
                    felms.Add(el.oan, el);
                    // next record.
                    elmIx++;
                    // update progress every 50 element.
                    if (elmIx % 50 == 0)
                    {
                        MainForm.app.showProgress(count, elmIx,
                            Properties.Resources.IDS_PGRS_CONFIG_START, false, true);
                    }
                }
                // If this read fails, ok stays false; getTables below still runs and both results
                // are returned together.
                rdr.Close();
                // acknowledge 100% progress.
                MainForm.app.showProgress(count, count,
                    Properties.Resources.IDS_PGRS_DONE, false, false);
                // ok is set only after every configuration row has been read.
                ok = true;
            }
            catch (Exception ex)
            {
                // After a failure, elements read before the exception stay in felms.
                m_dbg.logException(0, ex, "Failed to get superconf");
                // get error msgbox to last 2,5s
                MainForm.app.showProgress(0, 0,
                    Properties.Resources.IDS_PGRS_CONFIG_FAILED, true, false);
            }
            finally
            {
                // make sure to close the reader connection.
                if (rdr != null && rdr.IsClosed == false)
                {
                    // An exception thrown mid-loop leaves the reader open, and it is closed here.
                    rdr.Close();
                }
            }
            // get the tables too.
            return getTables(felms) && ok;
        }
        /// <summary> Get table length information from database. </summary>
        public bool getTables(CFelms felms)
        {
            // connection ok flag.
            bool ok = false;
            // getTables is also called at the end of getConfig. It expects felms to be filled by
            // then.
            OdbcDataReader rdr = null;
            // element list size.
            int count = getElmCount();
            // status number read elements.
            int elmIx = 0;
            // elmIx counts TABLEOBJ rows against the total element count, so the bar usually
            // finishes early and then jumps to 100%.
            try
            {
                // The query is kept as a one-entry array, in the same shape as the other select
                // lists here.
                string[] oanList =
                {
                    "SELECT OAN, LENGTH " +
                    "FROM TABLEOBJ "
                };
                // The query has no parameters, so the command is executed once.
                string select = oanList[0];
                // create repeat cmd.
                OdbcCommand cmdTables = new OdbcCommand(select, getConnection());

                // show progress.
                MainForm.app.showProgress(count, 0,
                    Properties.Resources.IDS_PGRS_TABLE_START, false, true);
                // execute reader.
                rdr = cmdTables.ExecuteReader();
                // loop while log records not empty.
                while (rdr.Read())
                {
                    // Columns are read by position: OAN, then LENGTH.
                    int index = 0;
                    // get field data.
                    IGSSOBJOAN oan = (IGSSOBJOAN)rdr.GetInt32(index++);
                    // LENGTH is read as a 32-bit integer, so a NULL here throws and ends the whole
                    // read.
                    int len = rdr.GetInt32(index++);
                    // find element.
                    ((Table)felms[oan]).Len = len;
                    // next record.
                    elmIx++;
                    // update progress every 50 element.
                    if (elmIx % 50 == 0)
                    {
                        MainForm.app.showProgress(count, elmIx,
                            Properties.Resources.IDS_PGRS_TABLE_START, false, true);
                    }
                }
                // The reader is closed before the final progress call. The finally block then
                // finds it already closed.
                rdr.Close();
                // acknowledge 100% progress.
                MainForm.app.showProgress(count, count,
                    Properties.Resources.IDS_PGRS_DONE, false, false);
                // ok is set only after every TABLEOBJ row has been processed.
                ok = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and false goes back to getConfig's
                // caller.
                m_dbg.logException(0, ex, "Failed to get tableobj");
                // get error msgbox to last 2,5s
                MainForm.app.showProgress(0, 0,
                    Properties.Resources.IDS_PGRS_TABLE_FAILED, true, false);
            }
            finally
            {
                // make sure to close the reader connection.
                if (rdr != null && rdr.IsClosed == false)
                {
                    // An exception thrown mid-loop leaves the reader open, and it is closed here.
                    rdr.Close();
                }
            }
            // This value also feeds the return value of getConfig.
            return ok;
        }
        /// <summary> Get unit text from database. </summary>
        public bool getUnits(Dictionary<int, string> units)
        {
            // connection ok flag.
            bool ok = false;
            // The reader is declared outside the try so the finally block can close it.
            OdbcDataReader rdr = null;
            // status number read elements.
            int elmIx = 0;
            // The progress scale is fixed at 100 because the row count is not known in advance.
            // More than 100 units push the value past the end.
            try
            {             // select the data.
                // The query is kept as a one-entry array, in the same shape as the other select
                // lists here.
                string[] unitList =
                {
                    "SELECT UNIT, TXT " +
                    "FROM UNITTXT "
                };
                // The query has no parameters, so the command is executed once.
                string select = unitList[0];
                // create repeat cmd.
                OdbcCommand cmdUnits = new OdbcCommand(select, getConnection());

                // show progress.
                MainForm.app.showProgress(100, 0,
                    Properties.Resources.IDS_PGRS_UNIT_START, false, true);
                // execute reader.
                rdr = cmdUnits.ExecuteReader();
                // loop while log records not empty.
                while (rdr.Read())
                {
                    // Columns are read by position: UNIT, then TXT.
                    int index = 0;
                    // get field data.
                    int unit = rdr.GetInt32(index++);
                    // A NULL TXT makes GetString throw, which ends the read.
                    string txt = rdr.GetString(index++);
                    // add to database.
                    units.Add(unit, txt);
                    // next record.
                    elmIx++;
                    // update progress every 50 element.
                    if (elmIx % 50 == 0)
                    {
                        // Progress is reported against the fixed scale of 100.
                        MainForm.app.showProgress(100, elmIx,
                            Properties.Resources.IDS_PGRS_UNIT_START, false, true);
                    }
                }
                // The reader is closed before the final progress call.
                rdr.Close();
                // acknowledge 100% progress.
                MainForm.app.showProgress(100, 100,
                    Properties.Resources.IDS_PGRS_DONE, false, false);
                // ok is set only after all units have been added.
                ok = true;
            }
            catch (Exception ex)
            {
                // A duplicate UNIT key makes Dictionary.Add throw, and that lands here too. Units
                // added before it stay in the dictionary.
                m_dbg.logException(0, ex, "Failed to get units");
                // get error msgbox to last 2,5s
                MainForm.app.showProgress(0, 0,
                    Properties.Resources.IDS_PGRS_UNIT_FAILED, true, false);
            }
            finally
            {
                // make sure to close the reader connection.
                if (rdr != null && rdr.IsClosed == false)
                {
                    // An exception thrown mid-loop leaves the reader open, and it is closed here.
                    rdr.Close();
                }
            }
            // false means the dictionary may be only partly filled.
            return ok;
        }
        /// <summary> Get user names from database. </summary>
        public bool getUsers(Dictionary<int, string> users)
        {
            // connection ok flag.
            bool ok = false;
            // Users come from a separate Jet database next to the configuration, not from the ODBC
            // source.
            OdbcDataReader rdr = null;
            // database path name.
            string database = Win32.getConfigPath_noExt() + ".MDB";
            // connection object.
            OdbcConnection con = null;
            // status number read elements.
            int elmIx = 0;
            // This connection is local to the method and is not stored in a field like
            // m_hdmConnection.
            try
            {
                // build connection string.
                string connStr = string.Format(
                    "Driver={{Microsoft Access Driver (*.mdb)}};DBQ={0};", database);
                // create connection.
                con = new OdbcConnection(connStr);
                // open connection.
                con.Open();
                // select the data.
                string select = "SELECT USERID, USERNAME " +
                    "FROM USERS ";
                // create repeat cmd.
                OdbcCommand cmdUsers = new OdbcCommand(select, con);
                // show progress.
                MainForm.app.showProgress(100, 0,
                    Properties.Resources.IDS_PGRS_USER_START, false, true);
                // execute reader.
                rdr = cmdUsers.ExecuteReader();
                // loop while log records not empty.
                while (rdr.Read())
                {
                    // Columns are read by position: USERID, then USERNAME.
                    int index = 0;
                    // get field data.
                    int userId = rdr.GetInt32(index++);
                    // A NULL USERNAME makes GetString throw, which ends the read.
                    string userName = rdr.GetString(index++);
                    // add to database.
                    users.Add(userId, userName);
                    // next record.
                    elmIx++;
                    // update progress every 50 element.
                    if (elmIx % 50 == 0)
                    {
                        // Progress is reported against a fixed scale of 100, the same as for
                        // units.
                        MainForm.app.showProgress(100, elmIx,
                            Properties.Resources.IDS_PGRS_USER_START, false, true);
                    }
                }
                // The connection con is closed in the finally block.
                rdr.Close();
                // acknowledge 100% progress.
                MainForm.app.showProgress(100, 100,
                    Properties.Resources.IDS_PGRS_DONE, false, false);
                // ok is set only after all users have been added.
                ok = true;
            }
            catch (Exception ex)
            {
                // A duplicate USERID key makes Dictionary.Add throw and ends the read here. Users
                // added before it stay in the dictionary.
                m_dbg.logException(0, ex, "Failed to get users");
                // get error msgbox to last 2,5s
                MainForm.app.showProgress(0, 0,
                    Properties.Resources.IDS_PGRS_USER_FAILED, true, false);
            }
            finally
            {
                // make sure to close the reader connection.
                if (rdr != null && rdr.IsClosed == false)
                {
                    // An exception thrown mid-loop leaves the reader open, and it is closed here.
                    rdr.Close();
                }
                if (con != null)
                {
                    con.Dispose();
                }
            }
            // false means the dictionary may be only partly filled.
            return ok;
        }

        /// <summary> Get the log oan,atom,active +ex information in a time span. </summary>
        /// <param name="pgrsPrefix"> Progress indication message prefix. </param>
        /// <returns> Log record data set. </returns>
        public List<LOGREC> getLogData(Dictionary<IGSSOBJOAN, ELMSELITEM> oans,
            IGSSTIME itStart, IGSSTIME itEnd, string pgrsPrefix)
        {
            // The list is returned even after a failure, holding whatever rows were read before
            // it.
            List<LOGREC> logRecs = new List<LOGREC>();
            // The reader is reassigned once per OAN. Only the last one is visible to the finally
            // block.
            OdbcDataReader rdr = null;
            // progress steps.
            TimeSpan dt = itEnd.Subtract(itStart);
            // The progress unit is whole minutes of the span. For example, a 2 h span with 3 OANs
            // gives 120 * 3 = 360 steps.
            int minutes = (int)dt.TotalMinutes;
            // progress steps.
            int progressEnd = minutes * oans.Count;
            // progress message.
            string pgrsLog = string.Format(Properties.Resources.IDS_PGRS_LOG, pgrsPrefix);
            // A span under one minute gives progressEnd 0, so the bar has no length.
            try
            {
                // The range is half-open, start <= DATE < end, so adjacent spans do not return the
                // same row twice.
                string[] dateIntervalOanList =
                {
                    "SELECT OAN, ATOM, DATE, MSEC, DVAL, SVAL, LIMIT, STATUS, QUALITY, OUT, IGSSUSER " +
                    "FROM   LOG " +
                    "WHERE  OAN=? " +
                    "AND DATE>=? AND DATE<?"
                };
                // The query is prepared once and reused for every OAN, with only the parameter
                // values changed.
                string logSelect = dateIntervalOanList[0];
                // create repeat cmd.
                OdbcCommand cmdLogData = new OdbcCommand(logSelect, getConnection());
                // create parameters.
                cmdLogData.Parameters.Add("@oan", OdbcType.Int);
                // ODBC binds '?' markers by position, so these Add calls must follow the marker
                // order in the SQL: OAN, start, end.
                cmdLogData.Parameters.Add("@startTime", OdbcType.DateTime);
                // The end parameter fills the second DATE marker, the exclusive upper bound.
                cmdLogData.Parameters.Add("@endTime", OdbcType.DateTime);
                // scan list of element oans.
                // show progress.
                int j = 0;
                // Each OAN owns one band of minutes on the progress bar, starting at j * minutes.
                foreach (IGSSOBJOAN oan in oans.Keys)
                {
                    // This reports the start of this OAN's band before its query runs.
                    MainForm.app.showProgress(progressEnd, j * minutes,
                        pgrsLog, false, true);
                    // Every parameter is set again on each pass, although only the OAN changes.
                    cmdLogData.Parameters["@oan"].Value = (int)oan;
                    // The IGSSTIME values are converted to DateTime for the ODBC parameters.
                    cmdLogData.Parameters["@startTime"].Value = (DateTime)itStart;
                    cmdLogData.Parameters["@endTime"].Value = (DateTime)itEnd;
                    // log record counter.
                    int logCt = 0;
                    // A new reader is opened per OAN on the shared connection. The previous one
                    // must be closed first, at the end of each pass.
                    rdr = cmdLogData.ExecuteReader();
                    // loop while log records not empty.
                    while (rdr.Read())
                    {
                        // A new record object per row keeps the items in the list separate.
                        LOGREC logItem = new LOGREC();
                        int index = 0;
                        // get field data.
                        logItem.oan = (IGSSOBJOAN)rdr.GetInt32(index++);
                        logItem.atom = (IGSS_ATOMIX)rdr.GetInt32(index++);
                        // DATE and MSEC are merged into one millisecond time stamp.
                        logItem.date = (DateTime)getTimeMsec(rdr.GetDateTime(index++), rdr.GetInt32(index++));
                        // DVAL is read without a NULL check, so a NULL value throws.
                        logItem.dval = rdr.GetDouble(index++);
                        // The index is advanced inside the test, so GetString reads index - 1, the
                        // SVAL column. A NULL SVAL leaves sval at its default.
                        if (rdr.IsDBNull(index++) == false)
                        {
                            logItem.sval = rdr.GetString(index - 1);
                        }
                        // LIMIT, STATUS and QUALITY are each cast to byte, so only the low 8 bits
                        // of each are kept.
                        logItem.quality = new IGSSQUALITY(
                            (byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++));
                        // Any non-zero OUT value counts as true.
                        logItem.bOut = 0 == rdr.GetInt32(index++) ? false : true;
                        // IGSSUSER is read without a NULL check, unlike in getOnlineData.
                        logItem.user = rdr.GetInt32(index++);
                        // add to log data set.
                        logRecs.Add(logItem);
                        // next record.
                        logCt++;
                        // update progress every 50 element.
                        if (logCt % 50 == 0)
                        {
                            // This adds the minute offset of the current row to the start of this
                            // OAN's band.
                            MainForm.app.showProgress(progressEnd,
                                (int)(minutes * j + logItem.date.Subtract((DateTime)itStart).Minutes),
                                pgrsLog, false, true);
                        }
                    }
                    // Closing here frees the connection for the next OAN's reader.
                    rdr.Close();
                    j++;
                }
                // acknowledge 100% progress.
                MainForm.app.showProgress(progressEnd, progressEnd,
                    Properties.Resources.IDS_PGRS_DONE, false, false);
            }
            catch (Exception ex)
            {
                // A failure stops the whole loop. OANs after the failing one are not queried.
                m_dbg.logException(0, ex, "Failed to get log data");
                // get error msgbox to last 2.5s
                MainForm.app.showProgress(0, 0,
                    string.Format(Properties.Resources.IDS_PGRS_LOG_FAILED, pgrsPrefix), true, false);
            }
            finally
            {
                // make sure to close the reader connection.
                if (rdr != null && rdr.IsClosed == false)
                {
                    // After an exception, the open reader of the OAN being read is closed here.
                    rdr.Close();
                }
            }
            // The list is returned even when empty or partial. No flag tells the caller a failure
            // happened.
            return logRecs;
        }
		public List<HISTREC> getBclData(CFelms felms, Dictionary<IGSSOBJOAN, ELMSELITEM> oans, 
			IGSSTIME itStart, IGSSTIME itEnd, string pgrsPrefix)
		{
			// The list is returned even after a failure, holding whatever rows were read before
			// it.
			List<HISTREC> histRecs = new List<HISTREC>();
			// The reader is reassigned once per BCL item. Only the last one is visible to the
			// finally block.
			OdbcDataReader rdr = null;
			// progress steps.
			TimeSpan dt = itEnd.Subtract(itStart);
			// The progress unit is whole minutes of the span, multiplied by all selected items,
			// including non-BCL ones.
			int minutes = (int)dt.TotalMinutes;
			// progress steps.
			int progressEnd = minutes * oans.Count;
			// progress message.
			string pgrsLog = string.Format(Properties.Resources.IDS_PGRS_BCL, pgrsPrefix);
			// Items whose source is not BCL are passed over inside the loop.
			try
			{
				// BCL rows are keyed by area and name text, not by OAN, so these are looked up
				// from felms.
				string[] dateAreaEnameOanTabixRedList =
				{
					"SELECT DATE, VALUE, LIMIT, STATUS, QUALITY " +
					"FROM   BCL " +
					"WHERE  AREA=? AND ENAME=? AND IDX=? AND REDUCTION=? " +
					"AND DATE>=? AND DATE<?"
				};
				// The query is prepared once and reused for every item.
				string logSelect = dateAreaEnameOanTabixRedList[0];
				// create repeat cmd.
				OdbcCommand cmdHistData = new OdbcCommand(logSelect, getConnection());
				// create parameters.
				cmdHistData.Parameters.Add("@area", OdbcType.Text);
				// The positional order must match the '?' markers: area, ename, idx, reduction,
				// start, end.
				cmdHistData.Parameters.Add("@ename", OdbcType.Text);
				// The table index goes into the IDX marker.
				cmdHistData.Parameters.Add("@tabix", OdbcType.Int);
				// The reduction method is sent as its integer value.
				cmdHistData.Parameters.Add("@red", OdbcType.Int);
				// The start time is the inclusive lower DATE bound.
				cmdHistData.Parameters.Add("@startTime", OdbcType.DateTime);
				// The end time is the exclusive upper DATE bound.
				cmdHistData.Parameters.Add("@endTime", OdbcType.DateTime);
				// scan list of log elements.
				// show progress.
				int j = 0;
				// Only the dictionary values are used here. The key OAN is taken from item.e.
				foreach (ELMSELITEM item in oans.Values)
				{
					// This reports the start of the current band. j counts only the BCL items
					// already read.
					MainForm.app.showProgress(progressEnd, j * minutes,
						pgrsLog, false, true);
					// Only BCL items are queried in this method.
					if (item.src == DATASOURCE.BCL)
					{
						// The CFelms indexer returns null for an unknown OAN, so every selected
						// OAN must already be in felms.
						cmdHistData.Parameters["@area"].Value = felms[item.e.oan].area;
						// The element name is matched against the ENAME column.
						cmdHistData.Parameters["@ename"].Value = felms[item.e.oan].name;
						// The table index value is sent as it is stored on the item.
						cmdHistData.Parameters["@tabix"].Value = item.tabIx;
						// The reduction enum is cast to int for the parameter.
						cmdHistData.Parameters["@red"].Value = (int)item.red;
						// The IGSSTIME values are converted to DateTime for the ODBC parameters.
						cmdHistData.Parameters["@startTime"].Value = (DateTime)itStart;
						// The same range is used for every item.
						cmdHistData.Parameters["@endTime"].Value = (DateTime)itEnd;
						// log record counter.
						int logCt = 0;
						// A new reader is opened per item on the shared connection.
						rdr = cmdHistData.ExecuteReader();
						// loop while log records not empty.
						while (rdr.Read())
						{
							// A new record object per row keeps the items in the list separate.
							HISTREC logItem = new HISTREC();
							// Only the selected columns are indexed here, starting at DATE.
							int index = 0;
							// get field data.
							logItem.oan = item.e.oan;
							// The table index is copied from the selection, not from the row.
							logItem.tabIx = item.tabIx;
							// The reduction is copied from the selection, not from the row.
							logItem.red = item.red;
							// The source is copied from the selection, not from the row.
							logItem.src = item.src;
							// BCL dates have no separate millisecond column.
							logItem.date = rdr.GetDateTime(index++);
							// VALUE is read without a NULL check, so a NULL value throws.
							logItem.dval = rdr.GetDouble(index++);
							// LIMIT, STATUS and QUALITY are each truncated to a byte.
							logItem.quality = new IGSSQUALITY(
								(byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++));
							// add to log data set.
							histRecs.Add(logItem);
							// next record.
							logCt++;
							// update progress every 50 element.
							if (logCt % 50 == 0)
							{
								// The minute offset of the row is added to the start of this
								// item's band.
								MainForm.app.showProgress(progressEnd,
									(int)(minutes * j + logItem.date.Subtract((DateTime)itStart).Minutes),
									pgrsLog, false, true);
							}
						}
						// Closing here frees the connection for the next item.
						rdr.Close();
						// j advances only for queried items, so skipped items take no progress
						// band.
						j++;
					}
				}
				// acknowledge 100% progress.
				MainForm.app.showProgress(progressEnd, progressEnd,
					Properties.Resources.IDS_PGRS_DONE, false, false);
			}
			catch (Exception ex)
			{
				// A failure stops the loop. Later items are not queried.
				m_dbg.logException(0, ex, "Failed to get bcl data");
				// get error msgbox to last 2.5s
				MainForm.app.showProgress(0, 0,
					string.Format(Properties.Resources.IDS_PGRS_BCL_FAILED, pgrsPrefix), true, false);
			}
			finally
			{
				// make sure to close the reader connection.
				if (rdr != null && rdr.IsClosed == false)
				{
					// After an exception, the open reader of the item being read is closed here.
					rdr.Close();
				}
			}
			// A partial list comes back with no flag to the caller.
			return histRecs;
		}
		/// <summary> Create sql command format for an hdm table. </summary>
		/// <param name="table"> Requested table. </param>
		/// <returns> Sql command. </returns>
		private OleDbCommand formatHdmCmd(string table)
		{
			// create query string.
			string select = string.Format(
				"SELECT DateTime, Value, Quality " +
				"FROM   {0} INNER JOIN Reduction ON {0}.ReportIx = Reduction.ReportIx " +
				"WHERE  (AreaName =@area " +
				"      AND EName=@ename " +
				"         AND         TabIx    =@tabix" +
				"      AND ReductionMethod=@red " +
				" AND         DateTime>=@startTime " +
				" And DateTime<@endTime)", table);
			// create repeat cmd.
			OleDbCommand cmdHdmData = new OleDbCommand(select, getHdmConnection());
			// OLE DB with Jet binds these parameters by position, not by name, so the Add order
			// must match the order of the @ markers in the SQL.
			cmdHdmData.Parameters.Add(new OleDbParameter("@area", OleDbType.VarChar));
			// The ename parameter is second, matching EName in the WHERE clause.
			cmdHdmData.Parameters.Add(new OleDbParameter("@ename", OleDbType.VarChar));
			// The tabix parameter is third, matching TabIx.
			cmdHdmData.Parameters.Add(new OleDbParameter("@tabix", OleDbType.Integer));
			// The red parameter is fourth, matching ReductionMethod.
			cmdHdmData.Parameters.Add(new OleDbParameter("@red", OleDbType.Integer));
			// The start time is the inclusive lower DateTime bound.
			cmdHdmData.Parameters.Add(new OleDbParameter("@startTime", OleDbType.Date));
			// The end time is the exclusive upper DateTime bound.
			cmdHdmData.Parameters.Add(new OleDbParameter("@endTime", OleDbType.Date));
			// Each command holds its own parameter set. Values are assigned per item by the
			// caller.
			return cmdHdmData;
		}
		/// <summary> Get the hdm oan,atom,active +ex information in a time span. </summary>
		/// <param name="pgrsPrefix"> Progress indication message prefix. </param>
		/// <returns> Log record data set. </returns>
		public List<HISTREC> getHdmData(CFelms felms,
			Dictionary<IGSSOBJOAN, ELMSELITEM> oans, 
			IGSSTIME itStart, IGSSTIME itEnd, string pgrsPrefix)
		{
			// data reader.
			OleDbDataReader rdr = null;
			// The list is returned even after a failure, holding whatever rows were read before
			// it.
			List<HISTREC> histRecs = new List<HISTREC>();
			// progress steps.
			TimeSpan dt = itEnd.Subtract(itStart);
			// The progress unit is whole minutes of the span, multiplied by all selected items.
			int minutes = (int)dt.TotalMinutes;
			// progress steps.
			int progressEnd = minutes * oans.Count;
			// progress message.
			string pgrsLog = string.Format(Properties.Resources.IDS_PGRS_HDM, pgrsPrefix);
			// All three commands share the single HDM connection, which formatHdmCmd opens when
			// needed.
			try
			{
				// create query strings and commands for all three tables.
				OleDbCommand cmdHourData = formatHdmCmd("HourValues");
				// The table name is inserted into the SQL text as written, not bound as a
				// parameter.
				OleDbCommand cmdDayData = formatHdmCmd("DayValues");
				// The hour, day and month commands differ only in the table name.
				OleDbCommand cmdMonthData = formatHdmCmd("MonthValues");

				// scan list of log elements.
				// show progress.
				int j = 0;
				// Items with a source other than the three HDM tables are passed over.
				foreach (ELMSELITEM item in oans.Values)
				{
					// This reports the start of the current band, where j counts only HDM items
					// already read.
					MainForm.app.showProgress(progressEnd, j * minutes, pgrsLog, false, true);
					// The command stays null for non-HDM sources, and that skips the item.
					OleDbCommand cmdHdmData = null;
					// The item's source picks which of the three prepared tables is read.
					switch (item.src)
					{
						// Hour items read HourValues.
						case DATASOURCE.HDM_HOUR: cmdHdmData = cmdHourData; break;
						// Day items read DayValues.
						case DATASOURCE.HDM_DAY: cmdHdmData = cmdDayData; break;
						// Month items read MonthValues.
						case DATASOURCE.HDM_MONTH: cmdHdmData = cmdMonthData; break;
					}
					// A null command means the item is not an HDM item.
					if (cmdHdmData != null)
					{
						// The element area must exist in felms, or the indexer returns null.
						cmdHdmData.Parameters["@area"].Value = felms[item.e.oan].area;
						// The element name is matched against EName.
						cmdHdmData.Parameters["@ename"].Value = felms[item.e.oan].name;
						// The table index value is sent as it is stored on the item.
						cmdHdmData.Parameters["@tabix"].Value = item.tabIx;
						// The reduction enum is cast to int for the parameter.
						cmdHdmData.Parameters["@red"].Value = (int)item.red;
						// The IGSSTIME values are converted to DateTime.
						cmdHdmData.Parameters["@startTime"].Value = (DateTime)itStart;
						// The same range is used for every item.
						cmdHdmData.Parameters["@endTime"].Value = (DateTime)itEnd;
						// log record counter.
						int logCt = 0;
						// A new reader is opened per item on the shared HDM connection.
						rdr = cmdHdmData.ExecuteReader();
						// loop while log records not empty.
						while (rdr.Read())
						{
							// A new record object per row keeps the items in the list separate.
							HISTREC logItem = new HISTREC();
							// Only the selected columns are indexed here, starting at DateTime.
							int index = 0;
							// get field data.
							logItem.oan = item.e.oan;
							// The table index is copied from the selection, not from the row.
							logItem.tabIx = item.tabIx;
							// The reduction is copied from the selection, not from the row.
							logItem.red = item.red;
							// The source is copied from the selection, not from the row.
							logItem.src = item.src;
							// HDM time stamps have no separate millisecond column.
							logItem.date = rdr.GetDateTime(index++);
							// Rows with a NULL Value are counted for progress but not added to the
							// list.
							if (!rdr.IsDBNull(index))
							{
								// The index moves on only in this branch, so Quality is read only
								// when Value is present.
								logItem.dval = rdr.GetDouble(index++);
								// In HDM, quality is a single packed integer, unlike the three
								// byte columns in LOG and BCL.
								logItem.quality = (IGSSQUALITY)(uint)rdr.GetInt32(index++);
								// add to log data set.
								histRecs.Add(logItem);
							}
							// next record.
							logCt++;
							// update progress every 50 element.
							if (logCt % 50 == 0)
							{
								// The minute offset of the row is added to the start of this
								// item's band.
								MainForm.app.showProgress(progressEnd,
									(int)(minutes * j + logItem.date.Subtract((DateTime)itStart).Minutes),
									pgrsLog, false, true);
							}
						}
						// Closing here frees the HDM connection for the next item.
						rdr.Close();
						// j advances only for queried items.
						j++;
					}
				}
				// acknowledge 100% progress.
				MainForm.app.showProgress(progressEnd, progressEnd,
					Properties.Resources.IDS_PGRS_DONE, false, false);
			}
			catch (Exception ex)
			{
				// A failure stops the loop. Later items are not queried.
				m_dbg.logException(0, ex, "Failed to get hdm data");
				// get error msgbox to last 2.5s
				MainForm.app.showProgress(0, 0,
					string.Format(Properties.Resources.IDS_PGRS_HDM_FAILED, pgrsPrefix), true, false);
			}
			finally
			{
				// make sure to close the reader connection.
				if (rdr != null && rdr.IsClosed == false)
				{
					// After an exception, the open reader of the item being read is closed here.
					rdr.Close();
				}
			}
			// A partial list comes back with no flag to the caller.
			return histRecs;
		}
        /// <summary> Get the last oan,atom,active + ex information. </summary>
        /// <returns> Log record item. </returns>
        public LOGREC getOnlineData(IGSSOBJOAN oan, IGSS_ATOMIX atom, string pgrsPrefix, bool showProgress)
        {
            // log record.
            LOGREC logItem = null;
            // The reader is declared outside the try so the finally block can close it.
            OdbcDataReader rdr = null;
            // progress message.
            string pgrsOnline =
                string.Format(Properties.Resources.IDS_PGRS_ONLINE, pgrsPrefix);
            // Returns null when no row matches or the query fails. Callers must handle null.
            try
            {
                // select the data.
                string[] oanAtomList =
                {
                    "SELECT OAN, ATOM, DATE, MSEC, VALUE, STRING, LIMIT, STATUS, QUALITY, OUT, IGSSUSER " +
                    "FROM   ATOM_ONLINE " +
                    "WHERE  OAN=? AND ATOM=?"
                };
                // The query has no range, so it returns the current row for one OAN and atom.
                string selectOnline = oanAtomList[0];
                // create repeat cmd.
                OdbcCommand cmdOnlineData = new OdbcCommand(selectOnline, getConnection());
                // create parameters.
                cmdOnlineData.Parameters.Add("@oan", OdbcType.Int);
                // The '?' markers are positional: OAN, then ATOM.
                cmdOnlineData.Parameters.Add("@atom", OdbcType.Int);
                // set parameter values.
                cmdOnlineData.Parameters["@oan"].Value = (int)oan;
                // The atom index is sent as an int.
                cmdOnlineData.Parameters["@atom"].Value = (int)atom;
                // show progress.
                if (showProgress) { MainForm.app.showProgress(2, 1, pgrsOnline, false, true); }
                // execute reader.
                rdr = cmdOnlineData.ExecuteReader();
                // get if record is available.
                if (rdr.Read())
                {
                    // Only the first matching row is read.
                    logItem = new LOGREC();
                    // Columns here are VALUE and STRING, not the DVAL and SVAL names used in LOG.
                    int index = 0;
                    // get field data.
                    logItem.oan = (IGSSOBJOAN)rdr.GetInt32(index++);
                    // The atom index is read from the second column.
                    logItem.atom = (IGSS_ATOMIX)rdr.GetInt32(index++);
                    // DATE and MSEC are merged into one millisecond time stamp.
                    logItem.date = (DateTime)getTimeMsec(rdr.GetDateTime(index++), rdr.GetInt32(index++));
                    // VALUE is read without a NULL check.
                    logItem.dval = rdr.GetDouble(index++);
                    // The index is advanced inside the test, so STRING is read at index - 1.
                    if (rdr.IsDBNull(index++) == false)
                    {
                        logItem.sval = rdr.GetString(index - 1);
                    }
                    // LIMIT, STATUS and QUALITY are each truncated to a byte.
                    logItem.quality = new IGSSQUALITY(
                        (byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++));
                    // Any non-zero OUT value counts as true.
                    logItem.bOut = 0 == rdr.GetInt32(index++) ? false : true;
                    // validate user id.
                    if (rdr.IsDBNull(index++) == false)
                    {
                        // set user id.
                        logItem.user = rdr.GetInt32(index - 1);
                    }
                    else
                    {
                        // invalid user id set to zero.
                        logItem.user = 0;
                    }
                }
                // The reader is closed before the final progress call.
                rdr.Close();
                // acknowledge 100% progress.
                if (showProgress)
                {
                    // A two-step scale is used: 1 before the query and 2 when done.
                    MainForm.app.showProgress(2, 2,
                        Properties.Resources.IDS_PGRS_DONE, false, false);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged every time, even when showProgress is false.
                m_dbg.logException(0, ex, "Failed to get online data");
                // The error message is shown only if the caller asked for progress output.
                if (showProgress)
                {
                    // get error msgbox to last 2.5s
                    MainForm.app.showProgress(0, 0,
                        string.Format(Properties.Resources.IDS_PGRS_ONLINE_FAILED, pgrsPrefix),
                        true, false);
                }
            }
            finally
            {
                // make sure to close the reader connection.
                if (rdr != null && rdr.IsClosed == false)
                {
                    // After an exception, the open reader is closed here.
                    rdr.Close();
                }
            }
            // return log data set.
            return logItem;
        }
    }
}
