/*
 * Loads element configuration, units, users, logged and historical values, online values and alarm
 * lists from ODBC sources into the dashboard's in-memory collections and DataTables. Most queries
 * share one lazily opened connection to the configured DSN, held in m_dbConnection. Every method
 * that uses that connection sets the field to null when its query fails, so the next getConnection
 * call builds a fresh connection. Hour, day and month history comes through a second cached
 * connection to genhdm.MDB in the report path, and users come from a per-call connection to the
 * configuration's .MDB file. getConfig fills felms and then calls getTables, and getAtom marks
 * entries in the atoms getConfig created, so configuration has to be loaded before atoms.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;
using System.Data.OleDb;
using DashBoard.Properties;
using AuditTrailLib;
using AuditTrail;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;
using IGSSUSER = IGSSdefines.IGSSUSER;

namespace DashBoard
{
    /// <summary>
    /// This class handles database transactions
    /// </summary>
    public class dbAccess
    {
        /// <summary>
        /// Debug logger taken from MainForm.app at construction. Every catch block in this class
        /// reports its exception through logException with code 0.
        /// </summary>
        private dbglog m_dbg;
        /// <summary>
        /// ODBC connection string of the form DSN=name. It is built once in the constructor and
        /// reused each time getConnection has to create a new connection.
        /// </summary>
        private string m_conStr;
        /// <summary>
        /// Shared connection for all DSN queries. getConnection creates it on demand. It is set to
        /// null after any failed query and by closeConnection, and a null field makes the next
        /// getConnection build a new object.
        /// </summary>
        private OdbcConnection m_dbConnection;
        /// <summary>
        /// Cached connection to genhdm.MDB, used only by the commands that formatHdmCmd builds.
        /// Unlike m_dbConnection, this class never resets it to null.
        /// </summary>
        private OdbcConnection m_hdmConnection;

        /// <summary>
        /// ctor
        /// </summary>
        public dbAccess()
        {
            // The logger comes from the application-wide MainForm.app, so that object must exist
            // before any dbAccess is constructed.
            m_dbg = MainForm.app.m_dbg;
            // No connection is opened here; the first query opens it through getConnection.
            m_conStr = String.Format("DSN={0}", Win32.getODBCdsn());
        }

        /// <summary>
        /// Returns the shared connection for the calling query. The field is shared by every query
        /// method, which is why the public loaders lock the instance while using it.
        /// </summary>
        private OdbcConnection getConnection()
        {
            // A null field means either first use or a reset after a failure; both cases start
            // from a new object built with m_conStr.
            if (m_dbConnection==null)
            {
                m_dbConnection=new OdbcConnection(m_conStr);
            }

            // Only Closed and Broken states trigger Open. Any other state, such as Open, is
            // returned as it is.
            if (m_dbConnection.State==ConnectionState.Broken || m_dbConnection.State==ConnectionState.Closed)
            {
                m_dbConnection.Open();
            }

            return m_dbConnection;
        }
        /// <summary>
        /// Closes the shared connection and clears the field. It does nothing when the field is
        /// null or the connection is already Closed. It takes no lock of its own.
        /// </summary>
        public void closeConnection()
        {
            if (m_dbConnection!=null && m_dbConnection.State!=ConnectionState.Closed)
            {
                m_dbConnection.Close();
                m_dbConnection=null;
            }
        }
        
        /// <summary>
        /// Same lazy create-and-reopen pattern as getConnection, but for the Access file that holds
        /// hour, day and month values.
        /// </summary>
        private OdbcConnection getHdmConnection()
        {
            if (m_hdmConnection==null)
            {
                // The report path is concatenated directly with the file name, so
                // Win32.getReportPath must return it with a trailing separator for the path to
                // resolve.
                string reportPath=Win32.getReportPath() + "genhdm.MDB";
                // The doubled braces are String.Format escapes that yield the literal {Microsoft
                // Access Driver (*.mdb)} driver name; DBQ carries the file path.
                string conStr = String.Format(@"Driver={{Microsoft Access Driver (*.mdb)}};DBQ={0};", reportPath);
                m_hdmConnection=new OdbcConnection(conStr);
            }

            if (m_hdmConnection.State==ConnectionState.Broken || m_hdmConnection.State==ConnectionState.Closed)
            {
                m_hdmConnection.Open();
            }

            return m_hdmConnection;
        }

        /// <summary>
        /// Converts DateTime to IGSSTIME
        /// </summary>
        private IGSSTIME getTimeMsec(DateTime time, int msec)
        {
            // Rebuilds the timestamp from its whole-second parts and puts msec in as the
            // milliseconds, dropping any sub-second part that time already had. For example,
            // 12:00:05.900 with msec 250 gives 12:00:05.250. An msec outside 0 to 999 makes the
            // DateTime constructor throw, and the caller's catch handles it.
            return (IGSSTIME)new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, msec);
        }

        /// <summary>
        /// Converts database value to unsigned int
        /// </summary>
        private uint getDrm(OdbcDataReader rdr, int index)
        {
            // A NULL column becomes 0. Otherwise the column is read as a signed 32-bit integer and
            // cast to uint, so it must hold a type that GetInt32 accepts.
            if (rdr.IsDBNull(index))
            {
                return 0;
            }
            else
            {
                return (uint)rdr.GetInt32(index);
            }
        }

        /// <summary>
        /// Counts elements
        /// </summary>
        public int getElmCount()
        {
            // Stays 0 when EHEADER has no row or the query fails. Callers that use the count as a
            // progress maximum then get 0. This method takes no lock itself; getConfig and
            // getTables call it while holding theirs.
            int nObjects=0;
            OdbcDataReader rdr=null;
            bool bConnError=false;

            try
            {
                // Only the first row of EHEADER is read.
                string sql="SELECT NOBJECTS FROM EHEADER";
                OdbcCommand cmd=new OdbcCommand(sql, getConnection());
                rdr=cmd.ExecuteReader();

                if (rdr.Read())
                {
                    nObjects=rdr.GetInt32(0);
                }
            }
            catch (Exception e)
            {
                m_dbg.logException(0, e, "Failed to count Eheader");
                bConnError=true;
            }
            finally
            {
                // Runs on both paths. The IsClosed test skips a reader that is already closed.
                if (rdr!=null && !rdr.IsClosed)
                    rdr.Close();
            }

            if (bConnError)
            {
                // The reader was closed in finally before the connection reference is dropped. The
                // next query then reconnects through getConnection.
                m_dbConnection=null;
            }

            return nObjects;
        }

        /// <summary>
        /// Gets data from table ATOM
        /// </summary>
        public bool getAtom(CFelms felms)
        {
            // Locks the instance so that no other loader uses the shared connection or a reader on
            // it at the same time.
            lock (this)
            {
                bool bRes=false;
                OdbcDataReader rdr=null;
                int progress=0;
                // The maximum assumes three atom rows per element. With 200 elements it is 600,
                // and the bar is updated at rows 50, 100, 150 and so on.
                int progressMax=felms.Count*3;
                bool bConnError=false;

                try
                {
                    // Each ATOM row names one element by OAN and one atom number of it that is
                    // defined.
                    string sql="SELECT OAN, ATOM FROM   ATOM ";
                    OdbcCommand cmd=new OdbcCommand(sql, getConnection());

                    // Across this class, showProgress gets true as its fifth argument while work
                    // is under way and false with the done or failed text. It gets true as its
                    // fourth argument only with a failed text.
                    MainForm.app.showProgress(progressMax, 0, Resources.IDS_PGRS_ATOM_START, false, true);
                    rdr=cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        int index=0;
                        IGSSOBJOAN oan=(IGSSOBJOAN)rdr.GetInt32(index++);
                        int atom=rdr.GetInt32(index++);

                        // Rows whose OAN yields no element in felms are skipped but still counted
                        // for progress.
                        Element e=felms[oan];
                        if (e!=null)
                        {
                            // The atom number indexes the Atoms collection that getConfig filled
                            // with a per-type count, so getConfig must have run on felms first for
                            // these entries to exist.
                            e.Atoms[atom].atomaccess.defined=true;
                        }

                        progress++;

                        if (progress%50==0)
                        {
                            MainForm.app.showProgress(progressMax, progress, Resources.IDS_PGRS_ATOM_START, false, true);
                        }
                    }

                    // Closing here lets the finally block skip the reader on the success path,
                    // because IsClosed is then true.
                    rdr.Close();
                    // The bar is set to its maximum even when fewer rows than the estimate were
                    // read.
                    MainForm.app.showProgress(progressMax, progressMax, Resources.IDS_PGRS_DONE, false, false);
                    
                    bRes=true;
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get Atoms");
                    MainForm.app.showProgress(0, 0, Resources.IDS_PGRS_ATOM_FAILED, true, false);
                    bConnError=true;
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                }

                // Only the shared connection is reset. The atoms already marked in felms stay
                // marked.
                if (bConnError)
                {
                    m_dbConnection=null;
                }

                return bRes;
            }
        }

        /// <summary>
        /// Gets data from table SUPERCONF and TABLEOBJ
        /// </summary>
        public bool getConfig(CFelms felms)
        {
            // getTables, called at the end, locks the same object again. Monitor locks are
            // re-entrant for the owning thread, so this nested lock does not block.
            lock (this)
            {
                OdbcDataReader rdr=null;
                // The EHEADER object count is fetched before the main query and serves as the
                // progress maximum. If that fetch fails it returns 0 and resets the shared
                // connection, and the query below then opens a fresh one.
                int nObjects=getElmCount();
                int progress=0;
                bool bConnError=false;

                try
                {
                    // Only elements whose ETYPE lies between 256 and 4096 inclusive, or equals 64,
                    // are read. The column order must match the index sequence in the loop, which
                    // reads the columns one after another.
                    string sql="SELECT ETYPE, OAN, AREA, ENAME, DESCRIPTION,        "
                               +"DRM_AVG, DRM_MIN, DRM_MAX, DRM_SUM, DRM_ACT, DRM_CHG, DRM_DIF,        "
                               +"DECIMALS, UNIT, LOGGING, SCAN_CLASS "
                               +"FROM   SUPERCONF WHERE  (ETYPE>=256 "
                               +"AND ETYPE<=4096) OR ETYPE=64";

                    OdbcCommand cmd=new OdbcCommand(sql, getConnection());

                    MainForm.app.showProgress(nObjects, 0, Resources.IDS_PGRS_CONFIG_START, false, true);
                    rdr=cmd.ExecuteReader();

                    while (rdr.Read())
                    {
                        int index=0;
                        ETYPE type=(ETYPE)rdr.GetInt32(index++);

                        Element el;
                        // MTAB rows become Table objects, so that getTables can later cast the
                        // felms entry and set its length.
                        if (type==ETYPE.MTAB)
                        {
                            el=new Table();
                        }
                        else
                        {
                            el=new Element();
                        }

                        el.type=type;
                        el.oan=(IGSSOBJOAN)rdr.GetInt32(index++);
                        // AREA and ENAME are read without a null check, so a NULL in either ends
                        // the load through the catch. Elements added before that point stay in
                        // felms.
                        el.area=rdr.GetString(index++);
                        el.name=rdr.GetString(index++);
                        // A NULL description becomes an empty string. The index moves on the next
                        // line because this line reads the column twice.
                        el.description=rdr.IsDBNull(index) ? "" : rdr.GetString(index);
                        index++;
                        // Each NULL DRM column becomes 0 through getDrm.
                        el.elmdrm.drm_avg=getDrm(rdr, index++);
                        el.elmdrm.drm_min=getDrm(rdr, index++);
                        el.elmdrm.drm_max=getDrm(rdr, index++);
                        el.elmdrm.drm_sum=getDrm(rdr, index++);
                        el.elmdrm.drm_act=getDrm(rdr, index++);
                        el.elmdrm.drm_chg=getDrm(rdr, index++);
                        el.elmdrm.drm_dif=getDrm(rdr, index++);
                        // NULL DECIMALS and UNIT become 0. LOGGING and SCAN_CLASS below are read
                        // with no null handling.
                        el.decimals=rdr.IsDBNull(index) ? 0 : rdr.GetInt32(index);
                        index++;
                        el.unit=rdr.IsDBNull(index) ? 0 : rdr.GetInt32(index);
                        index++;
                        el.elmstate.inlogm=(uint)rdr.GetInt32(index++);
                        el.scan_freq=(uint)rdr.GetInt32(index++);

                        // Number of atoms per element type: MANA 10, MDIG 5, MCNT 4, MSTR and MTAB
                        // 1. Any other type the query returns gets no atoms.
                        int atomCnt=0;
                        switch (el.type)
                        {
                            case ETYPE.MANA:
                            {
                                atomCnt=10;
                                break;
                            }

                            case ETYPE.MDIG:
                            {
                                atomCnt=5;
                                break;
                            }

                            case ETYPE.MSTR:
                            {
                                atomCnt=1;
                                break;
                            }

                            case ETYPE.MTAB:
                            {
                                atomCnt=1;
                                break;
                            }

                            case ETYPE.MCNT:
                            {
                                atomCnt=4;
                                break;
                            }
                        }

                        for (int i=0; i<atomCnt; i++)
                        {
                            // Atoms are numbered from 0, so a MANA element holds atoms 0 to 9;
                            // these are the numbers that getAtom indexes with.
                            el.Atoms.Add(new IgssAtom(i));
                        }

                        // Keyed by OAN, the same key that getAtom, getTables and the history
                        // loaders use to look elements up.
                        felms.Add(el.oan, el);

                        progress++;

                        if (progress%50==0)
                        {
                            MainForm.app.showProgress(nObjects, progress, Resources.IDS_PGRS_CONFIG_START, false, true);
                        }
                    }

                    rdr.Close();
                    // The final call uses the EHEADER count even when the SUPERCONF row count
                    // differed from it.
                    MainForm.app.showProgress(nObjects, nObjects, Resources.IDS_PGRS_DONE, false, false);
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get superconf");
                    MainForm.app.showProgress(0, 0, Resources.IDS_PGRS_CONFIG_FAILED, true, false);
                    // Flags the shared connection for reset. The table step below still runs, and
                    // through its own getConnection it opens a fresh connection.
                    bConnError=true;
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                }

                if (bConnError)
                {
                    m_dbConnection=null;
                }

                // Tables are loaded even when the configuration read fails, and the result
                // reflects both the configuration and the table step.
                return getTables(felms) && !bConnError;
            }
        }

        /// <summary>
        /// Gets tables
        /// </summary>
        public bool getTables(CFelms felms)
        {
            lock (this)
            {
                bool bRes=false;
                OdbcDataReader rdr=null;
                // The EHEADER count is reused as the progress maximum for the TABLEOBJ rows.
                int nObjects=getElmCount();
                int progress=0;
                bool bConnError=false;

                try
                {
                    string sql="SELECT OAN, LENGTH FROM TABLEOBJ ";
                    OdbcCommand cmd=new OdbcCommand(sql, getConnection());

                    MainForm.app.showProgress(nObjects, 0, Resources.IDS_PGRS_TABLE_START, false, true);
                    rdr=cmd.ExecuteReader();

                    while(rdr.Read())
                    {
                        int index=0;
                        IGSSOBJOAN oan=(IGSSOBJOAN)rdr.GetInt32(index++);
                        // The cast that follows needs every TABLEOBJ OAN to be in felms as a Table
                        // created by getConfig. A missing entry or a non-table element ends the
                        // loop through the catch, which returns false with only the earlier
                        // lengths set.
                        int len=rdr.GetInt32(index++);

                        ((Table)felms[oan]).Len=len;

                        progress++;

                        if (progress%50==0)
                        {
                            MainForm.app.showProgress(nObjects, progress, Resources.IDS_PGRS_TABLE_START, false, true);
                        }
                    }

                    rdr.Close();
                    // Reaching this line means every row found its table.
                    MainForm.app.showProgress(nObjects, nObjects, Resources.IDS_PGRS_DONE, false, false);

                    bRes=true;
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get tableobj");
                    MainForm.app.showProgress(0, 0, Resources.IDS_PGRS_TABLE_FAILED, true, false);
                    bConnError=true;
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                }

                if (bConnError)
                {
                    m_dbConnection=null;
                }

                return bRes;
            }
        }


        /// <summary>
        /// Gets units
        /// </summary>
        public bool getUnits(Dictionary<int, string> units)
        {
            // Fills units with unit number to text pairs from UNITTXT and reports whether every
            // row was read.
            lock (this)
            {
                bool bRes=false;
                OdbcDataReader rdr=null;
                int progress=0;
                bool bConnError=false;

                try
                {
                    string sql="SELECT UNIT, TXT FROM UNITTXT ";
                    OdbcCommand cmd=new OdbcCommand(sql, getConnection());

                    // The maximum is a fixed 100 because the unit rows are not counted beforehand.
                    MainForm.app.showProgress(100, 0, Resources.IDS_PGRS_UNIT_START, false, true);
                    rdr=cmd.ExecuteReader();

                    while(rdr.Read())
                    {
                        int index=0;
                        int unit=rdr.GetInt32(index++);
                        string txt=rdr.GetString(index++);

                        // Dictionary.Add throws on a unit number already present, including units
                        // left from an earlier call. The catch then returns false with the
                        // dictionary partly filled.
                        units.Add(unit, txt);

                        progress++;

                        if (progress%50==0)
                        {
                            MainForm.app.showProgress(100, progress, Resources.IDS_PGRS_UNIT_START, false, true);
                        }
                    }

                    rdr.Close();
                    MainForm.app.showProgress(100, 100, Resources.IDS_PGRS_DONE, false, false);

                    bRes=true;
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get units");
                    MainForm.app.showProgress(0, 0, Resources.IDS_PGRS_UNIT_FAILED, true, false);
                    // The units read before the failure stay in the dictionary.
                    bConnError=true;
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                }

                if (bConnError)
                {
                    m_dbConnection=null;
                }

                return bRes;
            }
        }

        /// <summary>
        /// Gets users
        /// </summary>
        public bool getUsers(Dictionary<int, string> users)
        {
            // Fills users with user id to name pairs read from the configuration's own Access file
            // rather than from the DSN.
            lock (this)
            {
                bool bRes=false;
                OdbcDataReader rdr=null;

                // The file path is the configuration path without its extension, plus .MDB.
                string filePath=Win32.getConfigPath_noExt() + ".MDB";

                OdbcConnection conn=null;
                int progress=0;

                try
                {
                    // No reset flag exists here, because this method never touches the shared
                    // connection.
                    string conStr = String.Format(@"Driver={{Microsoft Access Driver (*.mdb)}};DBQ={0};", filePath);
                    // This connection is opened per call and not kept in a field, and the finally
                    // block closes it after the reader.
                    conn=new OdbcConnection(conStr);
                    conn.Open();

                    string sql="SELECT USERID, USERNAME FROM USERS ";
                    OdbcCommand cmd=new OdbcCommand(sql, conn);

                    MainForm.app.showProgress(100, 0, Resources.IDS_PGRS_USER_START, false, true);
                    rdr=cmd.ExecuteReader();

                    while(rdr.Read())
                    {
                        int index=0;
                        int id=rdr.GetInt32(index++);
                        string name=rdr.GetString(index++);

                        // As with units, a duplicate id throws from Add and the catch returns
                        // false.
                        users.Add(id, name);

                        progress++;

                        if (progress%50==0)
                        {
                            MainForm.app.showProgress(100, progress, Resources.IDS_PGRS_USER_START, false, true);
                        }
                    }

                    rdr.Close();
                    MainForm.app.showProgress(100, 100, Resources.IDS_PGRS_DONE, false, false);

                    bRes=true;
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get users");
                    MainForm.app.showProgress(0, 0, Resources.IDS_PGRS_USER_FAILED, true, false);
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                    if (conn!=null)
                        conn.Dispose();
                }

                return bRes;
            }
        }

        /// <summary>
        /// Gets log data that is within period of time specified by IGSSTIME itStart and itEnd
        /// </summary>
        public List<LOGREC> getLogData(Dictionary<IGSSOBJOAN, ELMSELITEM> oans, IGSSTIME itStart, IGSSTIME itEnd, string pgrsPrefix)
        {
            lock (this)
            {
                List<LOGREC> recs=new List<LOGREC>();

                OdbcDataReader rdr=null;
                // Counts whole minutes in the range, truncated. For 08:00 to 10:30 it is 150; with
                // 4 OANs the maximum is 600, and each OAN gets a 150-minute slice starting at
                // cnt*150.
                int totMin=(int)itEnd.Subtract(itStart).TotalMinutes;
                int progressMax=totMin*oans.Count;
                string pgrsMsg=String.Format(Resources.IDS_PGRS_LOG, pgrsPrefix);
                bool bConnError=false;

                try
                {
                    // The three ? markers are bound in the order of the Parameters.Add calls
                    // below. The range is half-open: rows at itStart are included and rows at
                    // itEnd are excluded.
                    string sql="SELECT OAN, ATOM, DATE, MSEC, DVAL, SVAL, LIMIT, STATUS, QUALITY, OUT, IGSSUSER "
                               +"FROM   LOG WHERE  OAN=? AND DATE>=? AND DATE<?";

                    OdbcCommand cmd=new OdbcCommand(sql, getConnection());

                    // The parameters are created once and only their values change per OAN, so one
                    // command serves every query in the loop.
                    cmd.Parameters.Add("@oan", OdbcType.Int);
                    cmd.Parameters.Add("@startTime", OdbcType.DateTime);
                    cmd.Parameters.Add("@endTime", OdbcType.DateTime);

                    int cnt=0;
                    // Runs one query per selected OAN. Only the dictionary keys are used here, not
                    // the ELMSELITEM values.
                    foreach (IGSSOBJOAN oan in oans.Keys)
                    {
                        MainForm.app.showProgress(progressMax, cnt*totMin, pgrsMsg, false, true);
                        cmd.Parameters["@oan"].Value=(int)oan;
                        cmd.Parameters["@startTime"].Value=(DateTime)itStart;
                        cmd.Parameters["@endTime"].Value=(DateTime)itEnd;

                        int nRows=0;

                        rdr=cmd.ExecuteReader();
                
                        while(rdr.Read())
                        {
                            LOGREC rec=new LOGREC();

                            int index=0;
                            rec.oan=(IGSSOBJOAN)rdr.GetInt32(index++);
                            rec.atom=(IGSS_ATOMIX)rdr.GetInt32(index++);
                            // DATE holds whole seconds and MSEC the milliseconds, and getTimeMsec
                            // merges them. C# evaluates arguments left to right, so the two
                            // index++ read DATE and then MSEC.
                            rec.date=(DateTime)getTimeMsec(rdr.GetDateTime(index++), rdr.GetInt32(index++));

                            // index advances inside the null test, so the non-null branch reads
                            // index-1, which is the same DVAL column. A NULL DVAL is stored as NaN
                            // so it can be told apart from a real 0.
                            if (rdr.IsDBNull(index++))
                            {
                                rec.dval=double.NaN;
                            }
                            else
                            {
                                rec.dval=rdr.GetDouble(index-1);
                            }

                            // A NULL SVAL leaves sval as LOGREC's constructor set it.
                            if (!rdr.IsDBNull(index++))
                            {
                                rec.sval=rdr.GetString(index-1);
                            }

                            // Left-to-right argument evaluation reads LIMIT, STATUS and QUALITY in
                            // that order, and each value is cast to a byte.
                            rec.quality=new IGSSQUALITY((byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++));
                            // OUT is true for any non-zero value.
                            rec.bOut=(0!=rdr.GetInt32(index++));
                            // IGSSUSER is read here without the null check that getOnlineData
                            // applies.
                            rec.user=rdr.GetInt32(index++);

                            recs.Add(rec);

                            nRows++;
                            if (nRows%50==0)
                            {
                                // Within an OAN's slice, progress is estimated from the timestamp
                                // of every fiftieth row.
                                MainForm.app.showProgress(progressMax, cnt*totMin+rec.date.Subtract((DateTime)itStart).Minutes, pgrsMsg, false, true);
                            }
                        }

                        // Closing before the next OAN's ExecuteReader lets the same command and
                        // connection run again.
                        rdr.Close();
                        cnt++;
                    }

                    MainForm.app.showProgress(progressMax, progressMax, Resources.IDS_PGRS_DONE, false, false);
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get log data");
                    MainForm.app.showProgress(0, 0, String.Format(Resources.IDS_PGRS_LOG_FAILED, pgrsPrefix), true, false);
                    bConnError=true;
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                }

                if (bConnError)
                {
                    m_dbConnection=null;
                }

                // On failure this still returns the records read so far, so a non-empty list does
                // not by itself mean success.
                return recs;
            }
        }

        /// <summary>
        /// Gets bcl data that is within period of time specified by IGSSTIME itStart and itEnd
        /// </summary>
        public List<HISTREC> getBclData(CFelms felms, Dictionary<IGSSOBJOAN, ELMSELITEM> oans, IGSSTIME itStart, IGSSTIME itEnd, string pgrsPrefix)
        {
            lock (this)
            {
                List<HISTREC> recs=new List<HISTREC>();

                OdbcDataReader rdr=null;
                int totMin=(int)itEnd.Subtract(itStart).TotalMinutes;
                // Every entry in oans counts toward the maximum, but cnt advances only for BCL
                // entries.
                int progressMax=totMin*oans.Count;
                string pgrsMsg=String.Format(Resources.IDS_PGRS_BCL, pgrsPrefix);
                bool bConnError=false;

                try
                {
                    // Six positional ? markers, bound in Add order: area, element name, table
                    // index, reduction, then the start and end of the half-open range.
                    string sql="SELECT DATE, VALUE, LIMIT, STATUS, QUALITY FROM   BCL WHERE  AREA=? AND ENAME=? AND IDX=? AND REDUCTION=? AND DATE>=? AND DATE<?";

                    OdbcCommand cmd=new OdbcCommand(sql, getConnection());

                    cmd.Parameters.Add("@area", OdbcType.Text);
                    cmd.Parameters.Add("@ename", OdbcType.Text);
                    cmd.Parameters.Add("@tabix", OdbcType.Int);
                    cmd.Parameters.Add("@red", OdbcType.Int);
                    cmd.Parameters.Add("@startTime", OdbcType.DateTime);
                    cmd.Parameters.Add("@endTime", OdbcType.DateTime);

                    int cnt=0;

                    foreach (ELMSELITEM i in oans.Values)
                    {
                        MainForm.app.showProgress(progressMax, cnt*totMin, pgrsMsg, false, true);

                        // Entries from other sources are skipped here; getHdmData reads the HDM
                        // ones.
                        if (i.src==DATASOURCE.BCL)
                        {
                            // felms must hold the element for this OAN, because its area and name,
                            // not the OAN, select the BCL rows.
                            cmd.Parameters["@area"].Value=felms[i.e.oan].area;
                            cmd.Parameters["@ename"].Value=felms[i.e.oan].name;
                            cmd.Parameters["@tabix"].Value=i.tabIx;
                            cmd.Parameters["@red"].Value=(int)i.red;
                            cmd.Parameters["@startTime"].Value=(DateTime)itStart;
                            cmd.Parameters["@endTime"].Value=(DateTime)itEnd;

                            int nRows=0;

                            rdr=cmd.ExecuteReader();
                
                            while(rdr.Read())
                            {
                                HISTREC rec=new HISTREC();

                                int index=0;
                                // These key fields come from the selection entry, because the
                                // query does not return them.
                                rec.oan=i.e.oan;
                                rec.tabIx=i.tabIx;
                                rec.red=i.red;
                                rec.src=i.src;

                                rec.date=rdr.GetDateTime(index++);
                                // VALUE is read without a null check, unlike the Value column in
                                // getHdmData.
                                rec.dval=rdr.GetDouble(index++);
                                // Same three-byte quality layout as the LOG rows, read in column
                                // order.
                                rec.quality=new IGSSQUALITY((byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++));

                                recs.Add(rec);
                                
                                nRows++;
                                if (nRows%50==0)
                                {
                                    MainForm.app.showProgress(progressMax, cnt*totMin+rec.date.Subtract((DateTime)itStart).Minutes, pgrsMsg, false, true);
                                }
                            }

                            rdr.Close();
                            cnt++;
                        }
                    }

                    // The bar ends at its maximum even when non-BCL entries left some slices
                    // unused.
                    MainForm.app.showProgress(progressMax, progressMax, Resources.IDS_PGRS_DONE, false, false);
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get bcl data");
                    MainForm.app.showProgress(0, 0, String.Format(Resources.IDS_PGRS_BCL_FAILED, pgrsPrefix), true, false);
                    bConnError=true;
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                }

                if (bConnError)
                {
                    m_dbConnection=null;
                }

                return recs;
            }
        }

        /// <summary>
        /// Builds one reusable query against the given value table, joined with Reduction through
        /// ReportIx. The table name is formatted straight into the SQL; getHdmData passes only its
        /// three fixed names.
        /// </summary>
        private OdbcCommand formatHdmCmd(string table)
        {
            // Selects the rows of one element by area name, element name, table index and
            // reduction method, within the half-open range from start to end.
            string sql=String.Format("SELECT DateTime, Value, Quality "
                                  +"FROM   {0} INNER JOIN Reduction ON {0}.ReportIx = Reduction.ReportIx "
                                  +"WHERE  (AreaName =@area " 
                                  +"       AND EName=@ename "
                                  +"       AND         TabIx    =@tabix "
                                  +"       AND ReductionMethod=@red " 
                                  +"       AND         DateTime>=@startTime " 
                                  +"       And DateTime<@endTime)", table);

            // Bound to the cached HDM connection, which getHdmConnection opens if needed.
            OdbcCommand cmd=new OdbcCommand(sql, getHdmConnection());

            // ODBC binds parameters by position, not by name, so these Adds must stay in the
            // same order as the placeholders in the SQL above.
            cmd.Parameters.Add(new OdbcParameter("@area", OdbcType.VarChar));
            cmd.Parameters.Add(new OdbcParameter("@ename", OdbcType.VarChar));
            cmd.Parameters.Add(new OdbcParameter("@tabix", OdbcType.Int));
            cmd.Parameters.Add(new OdbcParameter("@red", OdbcType.Int));
            cmd.Parameters.Add(new OdbcParameter("@startTime", OdbcType.DateTime));
            cmd.Parameters.Add(new OdbcParameter("@endTime", OdbcType.DateTime));

            return cmd;
        }

        /// <summary>
        /// Gets hdm data that is within period of time specified by IGSSTIME itStart and itEnd
        /// </summary>
        public List<HISTREC> getHdmData(CFelms felms, Dictionary<IGSSOBJOAN, ELMSELITEM> oans, IGSSTIME itStart, IGSSTIME itEnd, string pgrsPrefix)
        {
            lock (this)
            {
                List<HISTREC> recs=new List<HISTREC>();

                OdbcDataReader rdr=null;
                int totMin=(int)itEnd.Subtract(itStart).TotalMinutes;
                // Progress slices work as in getLogData: totMin minutes per entry, starting at
                // cnt*totMin.
                int progressMax=totMin*oans.Count;
                string pgrsMsg=String.Format(Resources.IDS_PGRS_HDM, pgrsPrefix);

                try
                {
                    // The three commands are prepared before the loop and reused for every
                    // matching entry, with only the parameter values changing.
                    OdbcCommand hour=formatHdmCmd("HourValues");
                    OdbcCommand day=formatHdmCmd("DayValues");
                    OdbcCommand month=formatHdmCmd("MonthValues");

                    int cnt=0;
                    foreach (ELMSELITEM i in oans.Values)
                    {
                        MainForm.app.showProgress(progressMax, cnt*totMin, pgrsMsg, false, true);

                        OdbcCommand cmd=null;
                        // The entry's source picks the hour, day or month table. Any other source
                        // leaves cmd null, and the entry is skipped without advancing cnt.
                        switch (i.src)
                        {
                            case DATASOURCE.HDM_HOUR:
                            {
                                cmd=hour;
                                break;
                            }

                            case DATASOURCE.HDM_DAY:
                            {
                                cmd=day;
                                break;
                            }

                            case DATASOURCE.HDM_MONTH:
                            {
                                cmd=month;
                                break;
                            }
                        }

                        if (cmd!=null)
                        {
                            cmd.Parameters["@area"].Value=felms[i.e.oan].area;
                            cmd.Parameters["@ename"].Value=felms[i.e.oan].name;
                            cmd.Parameters["@tabix"].Value=i.tabIx;
                            cmd.Parameters["@red"].Value=(int)i.red;
                            cmd.Parameters["@startTime"].Value=(DateTime)itStart;
                            cmd.Parameters["@endTime"].Value=(DateTime)itEnd;

                            int nRows=0;
                            rdr=cmd.ExecuteReader();

                            while(rdr.Read())
                            {
                                HISTREC rec=new HISTREC();

                                int index=0;
                                rec.oan=i.e.oan;
                                rec.tabIx=i.tabIx;
                                rec.red=i.red;
                                rec.src=i.src;

                                rec.date=rdr.GetDateTime(index++);

                                // Rows with a NULL Value are not added but still count toward
                                // progress. The Value and Quality reads stay inside this test
                                // because only they advance index.
                                if (!rdr.IsDBNull(index))
                                {
                                    rec.dval=rdr.GetDouble(index++);
                                    // Quality here is a single integer, converted through uint to
                                    // IGSSQUALITY, unlike the three byte columns of LOG and BCL.
                                    rec.quality=(IGSSQUALITY)(uint)rdr.GetInt32(index++);
                                    recs.Add(rec);
                                }
                                
                                nRows++;
                                if (nRows%50==0)
                                {
                                    MainForm.app.showProgress(progressMax, cnt*totMin+rec.date.Subtract((DateTime)itStart).Minutes, pgrsMsg, false, true);
                                }
                            }

                            rdr.Close();
                            cnt++;
                        }
                    }

                    MainForm.app.showProgress(progressMax,progressMax, Resources.IDS_PGRS_DONE, false, false);
                }
                catch (Exception e)
                {
                    // No reset follows a failure here: the HDM connection stays cached,
                    // getHdmConnection reopens it if it is Closed or Broken, and the shared
                    // connection was not involved.
                    m_dbg.logException(0, e, "Failed to get hdm data");
                    MainForm.app.showProgress(0, 0, String.Format(Resources.IDS_PGRS_HDM_FAILED, pgrsPrefix), true, false);
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                }

                // Like the other history loaders, this returns whatever was collected before any
                // failure.
                return recs;
            }
        }

        /// <summary>
        /// Gets online data
        /// </summary>
        public LOGREC getOnlineData(IGSSOBJOAN oan, IGSS_ATOMIX atom, string pgrsPrefix, bool showProgress)
        {
            lock (this)
            {
                // Stays null when no ATOM_ONLINE row matches the OAN and atom, or when the query
                // fails; a null result is how callers see that no value came back.
                LOGREC recs=null;

                OdbcDataReader rdr=null;
                string pgrsMsg=String.Format(Resources.IDS_PGRS_ONLINE, pgrsPrefix);
                bool bConnError=false;

                try
                {
                    // The two ? markers are bound in Add order, OAN then atom. Only the first
                    // matching row is read.
                    string sql="SELECT OAN, ATOM, DATE, MSEC, VALUE, STRING, LIMIT, STATUS, QUALITY, OUT, IGSSUSER FROM   ATOM_ONLINE WHERE  OAN=? AND ATOM=?";

                    OdbcCommand cmd=new OdbcCommand(sql, getConnection());

                    cmd.Parameters.Add("@oan", OdbcType.Int);
                    cmd.Parameters.Add("@atom", OdbcType.Int);

                    cmd.Parameters["@oan"].Value=(int)oan;
                    cmd.Parameters["@atom"].Value=(int)atom;
                    
                    // Assigns a null transaction, so the command runs without one.
                    OdbcTransaction odbct=null;
                    cmd.Transaction=odbct;

                    // showProgress lets callers suppress the bar. When it is shown, it uses a
                    // scale of 2: 1 while querying and 2 when done.
                    if (showProgress)
                    {
                        MainForm.app.showProgress(2, 1, pgrsMsg, false, true);
                    }

                    rdr=cmd.ExecuteReader();
                
                    if(rdr.Read())
                    {
                        int index=0;
                        recs=new LOGREC();

                        recs.oan=(IGSSOBJOAN)rdr.GetInt32(index++);
                        recs.atom=(IGSS_ATOMIX)rdr.GetInt32(index++);
                        recs.date=(DateTime)getTimeMsec(rdr.GetDateTime(index++), rdr.GetInt32(index++));
                        // VALUE is read without a null check. STRING is optional and leaves sval
                        // unset when it is NULL.
                        recs.dval=rdr.GetDouble(index++);
                        if (!rdr.IsDBNull(index++))
                        {
                            recs.sval=rdr.GetString(index-1);
                        }
                        recs.quality=new IGSSQUALITY((byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++), (byte)rdr.GetInt32(index++));
                        recs.bOut=(0!=rdr.GetInt32(index++));
                        // A NULL IGSSUSER is stored as 0.
                        if (!rdr.IsDBNull(index++))
                        {
                            recs.user=rdr.GetInt32(index-1);
                        }
                        else
                        {
                            recs.user=0;
                        }
                    }

                    // On success the reader and command are disposed here. On failure the finally
                    // block only closes the reader.
                    rdr.Close();
                    rdr.Dispose();
                    cmd.Dispose();
					if (showProgress) {
						MainForm.app.showProgress(2, 2, Resources.IDS_PGRS_DONE, false, false);
					}
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get online data");
                    if (showProgress)
                    {
                        MainForm.app.showProgress(0, 0, String.Format(Resources.IDS_PGRS_ONLINE_FAILED, pgrsPrefix), true, false);
                    }

                    bConnError=true;
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                }

                if (bConnError)
                {
                    m_dbConnection=null;
                }

                return recs;
            }
        }

        /// <summary>
        /// Gets alarm data
        /// </summary>
        public DataTable getAlarmData(IGSSTIME itStart, IGSSTIME itEnd)
        {
            lock (this)
            {
                // Returned on failure as well, so callers cannot tell from the table alone whether
                // the query ran.
                DataTable dt=new DataTable();

                OdbcDataReader rdr=null;
                bool bConnError=false;

                try
                {
                    string sql="";
					// Joins ALM with DSC_MAIN on OAN to add the picture name as DIAGRAM. The time
					// range excludes both ends, unlike the log queries, and alarm numbers 91, 92,
					// 93, 96 and 98 are left out.
					sql="SELECT ALM.ALMNO, ALM.ENAME, PICTURENAME AS DIAGRAM, ALM.AREA, ALM.BEG_TIME, ALM.END_TIME, ALM.ACK_TIME ";             
                    sql+="FROM ALM, DSC_MAIN ";              
                    sql+="WHERE ALM.OAN = DSC_MAIN.OAN AND ALM.BEG_TIME > ? AND ALM.BEG_TIME < ? AND ALMNO <> 91 AND ALMNO <> 92 AND ALMNO <> 93 AND ALMNO <> 96 AND ALMNO <> 98";
                             
                    OdbcCommand cmd=new OdbcCommand(sql, getConnection());

                    // Positional markers again: the first Add binds the lower bound and the second
                    // the upper bound.
                    cmd.Parameters.Add("@startTime", OdbcType.DateTime);
                    cmd.Parameters.Add("@endTime", OdbcType.DateTime);

                    cmd.Parameters["@startTime"].Value=(DateTime)itStart;
                    cmd.Parameters["@endTime"].Value=(DateTime)itEnd;

                    rdr=cmd.ExecuteReader();

                    // DataTable.Load builds the columns from the reader's schema, so the table's
                    // column names are the selected names and aliases.
                    dt.Load(rdr);
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get alarm data");
                    bConnError=true;
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                }

                if (bConnError)
                {
                    m_dbConnection=null;
                }

                return dt;
            }
        }

        /// <summary>
        /// Returns each distinct AREA of the PICTURE table in a one-column DataTable. On failure it
        /// logs the error and returns the table as it stands.
        /// </summary>
        public DataTable getAreas()
        {
            lock (this)
            {
                DataTable dt = new DataTable();

                OdbcDataReader rdr = null;
                bool bConnError = false;

                try
                {
                    string sql = "";
                    sql = "SELECT DISTINCT AREA FROM PICTURE";

                    OdbcCommand cmd = new OdbcCommand(sql, getConnection());

                    rdr = cmd.ExecuteReader();

                    dt.Load(rdr);
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get alarm data");
                    bConnError = true;
                }
                finally
                {
                    if (rdr != null && !rdr.IsClosed)
                        rdr.Close();
                }

                if (bConnError)
                {
                    m_dbConnection = null;
                }

                return dt;
            }
        }

        /// <summary>
        /// Returns every PICTURE row as a DIAGRAM (its ENAME) and AREA pair. There is no DISTINCT,
        /// so an area appears once per PICTURE row that names it.
        /// </summary>
        public DataTable getDiagramArea()
        {
            lock (this)
            {
                DataTable dt = new DataTable();

                OdbcDataReader rdr = null;
                bool bConnError = false;

                try
                {
                    string sql = "";
                    sql = "SELECT PICTURE.ENAME AS DIAGRAM, PICTURE.AREA AS AREA FROM PICTURE";

                    OdbcCommand cmd = new OdbcCommand(sql, getConnection());

                    rdr = cmd.ExecuteReader();

                    dt.Load(rdr);
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get alarm data");
                    bConnError = true;
                }
                finally
                {
                    if (rdr != null && !rdr.IsClosed)
                        rdr.Close();
                }

                if (bConnError)
                {
                    m_dbConnection = null;
                }

                return dt;
            }
        }

        /// <summary>
        /// Gets alarm data
        /// </summary>
        public DataTable getActiveAlarmData()
        {
            // Reads the current alarm list from ALM_ONLINE into a DataTable, with no time filter.
            lock (this)
            {
                DataTable dt=new DataTable();

                OdbcDataReader rdr=null;
                bool bConnError=false;

                try
                {
                    string sql="";
                    // Leaves out the same alarm numbers as getAlarmData, so the active and
                    // historical lists stay consistent.
                    sql="SELECT ALMNO, ENAME, AREA, WORSTVAL, BEG_TIME, END_TIME, ACK_TIME, ALMSTATE FROM ALM_ONLINE WHERE ALMNO <> 91 AND ALMNO <> 92 AND ALMNO <> 93 AND ALMNO <> 96 AND ALMNO <> 98";
                             
                    OdbcCommand cmd=new OdbcCommand(sql, getConnection());

                    rdr=cmd.ExecuteReader();

                    dt.Load(rdr);
                }
                catch (Exception e)
                {
                    m_dbg.logException(0, e, "Failed to get active alarm data");
                    bConnError=true;
                }
                finally
                {
                    if (rdr!=null && !rdr.IsClosed)
                        rdr.Close();
                }

                if (bConnError)
                {
                    m_dbConnection=null;
                }

                return dt;
            }
        }
    }
}
