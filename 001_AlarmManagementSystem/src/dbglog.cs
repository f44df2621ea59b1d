/*
 * Writes timestamped, level-filtered lines for one facility to a log file, holding a named mutex
 * around every file access so that concurrent writers do not interleave. The constructor sets the
 * facility tag and, for AMS, the log and backup paths, then creates the mutex. logEvent formats a
 * line, appends it under the mutex, and from time to time checks the file size, moving an
 * oversized file to the backup path. logException writes the event line and then, under a second
 * hold of the mutex, the details of the exception and of each inner exception. readEventLogs
 * returns the whole file, read under the same mutex.
 */
using System;
using System.IO;

using System.Diagnostics;         //for diagnostics
using System.Text;                //for StringBuilder
using System.Threading;           //for Mutex
using System.Security.AccessControl; //for MutexSecurity
using IGSSdefines;

namespace AlarmManagementSystem
{
    public class dbglog
    {
        #region constructors

        /// <summary>
        /// The paths are built only for FACILITY.AMS. For any other facility, m_file and m_fileBak
        /// stay unset until FileName is assigned.
        /// </summary>
        internal dbglog(FACILITY facility)
        {
            m_facility = facility;
            m_facName  = getFacilityName(facility);
            refreshLogLevel();

            if (facility == FACILITY.AMS)
                updateFilePath();

            MutexSecurity security = new MutexSecurity();
            // Every file access in this class waits on this mutex, so it must exist before any
            // logging call.
            m_mutex = mySystem.myCreateMutex(security, false, Defines.MUTEX_AMSLOG);
        }

        private void updateFilePath()
        {
            m_file = Configuration.MakeAMSApplicationDataDirectory() + Path.DirectorySeparatorChar + m_fileName;
            m_fileBak = Configuration.MakeAMSApplicationDataDirectory() + Path.DirectorySeparatorChar;
            // A trailing .log or .txt is swapped for .bak, so the default AmsEvents.log gets the
            // backup AmsEvents.bak. A name without either ending, such as trace, gets trace.bak.
            if (m_fileName.EndsWith(".log") || m_fileName.EndsWith(".txt"))
            {
                m_fileBak += m_fileName.Substring(0, m_fileName.Length - 4) + ".bak";
            }
            else
            {
                m_fileBak += m_fileName + ".bak";
            }
        }

        #endregion constructors

        #region static functions

        /// <summary>
        /// Returns a tag padded to five characters so that the columns in the log line up. Any
        /// value not listed gets "?????".
        /// </summary>
        public static String getFacilityName ( FACILITY facility )
        {
            switch ( facility )
            {
                //General IGSS
                case FACILITY.DC :                  return "DC   ";
                case FACILITY.OPCSERVER :           return "OPCSR";
                case FACILITY.SHMEM :               return "SHMEM"; 
                case FACILITY.CONFIG :              return "CONF ";
                case FACILITY.RUN :                 return "RUN  ";
                case FACILITY.DE :                  return "DE   ";
                case FACILITY.DEF :                 return "DEF  ";
                case FACILITY.CONVERSION :          return "CNV  ";

                //Projects
                case FACILITY.CHELM :               return "CHELM";
                case FACILITY.COMFOUNDATION :       return "COM  ";

                //Modules
                case FACILITY.AUTOMATION :          return "AUTOM";
                case FACILITY.ALARM :               return "ALARM";
                case FACILITY.GENHDM :              return "HDM  ";
                case FACILITY.IGSSEUT :             return "EUT  ";
                case FACILITY.MEDIABROWSER :        return "MBROW";
                case FACILITY.CONSISTENCYCHECK :    return "CONCH";
                case FACILITY.IGSS :                return "IGSS ";
                case FACILITY.CHGLANG :             return "CLANG";

                // others
                case FACILITY.DRIVER :              return "7TDRV";
                case FACILITY.MAINTENANCE :         return "MNT  "; 
                case FACILITY.AMS :                 return "AMS  "; 

                default :                           return "?????";
            }
        }
        #endregion static functions

        //Sets the verbosity level (to-file-verbosity). 
        public void setLogLevel( int level )
        {
            m_level = level;
        }
 
 
        public void refreshLogLevel()
        { 
        }
 
 
        #region log Event functions

        #region file handling
        /*
        *   Returns 
        *   false if file-lock-failure 
        *   true if ok
        */
        private bool waitForFile ()
        {

            bool success = false;
            try
            {
                // Returns false if the mutex is not obtained within TIMEOUT_DBGLOG. Callers then
                // skip the file work.
                success = m_mutex.WaitOne(Defines.TIMEOUT_DBGLOG, false);
            }
            catch(AbandonedMutexException ex)
            {
                // WaitOne throws AbandonedMutexException when the previous owner exited without
                // releasing, but the calling thread still gains ownership. The wait therefore
                // counts as success, and releaseFile must still follow.
                success = true;
                String message = ex.Message;
            }

            return success;
        }

        private void releaseFile()
        {
            m_mutex.ReleaseMutex();
        }
        #endregion file handling

        /// <summary>
        /// Returns null when the mutex wait times out. A read error propagates to the caller after
        /// the mutex is released.
        /// </summary>
        public String[] readEventLogs()
        {
            String[] fileLines = null;
            if (waitForFile())
            {
                try
                {
                    fileLines = File.ReadAllLines(m_file);
                }
                finally
                {
                    releaseFile();
                }
            }

            return fileLines;
        }


        public string logEvent( int level, String fmt, params object[] args)
        {
            if (level < 0) level = 0;
            // Negative levels are clamped to 0, and levels above m_level are dropped with a null
            // result. m_level starts at 0, so until LogLevel or setLogLevel raises it, only level
            // 0 passes.
            if (level > m_level) return null;

            StringBuilder file_fmsg = new StringBuilder(100);
            DateTime t = (DateTime)IGSSTIME.ltime();
            // The header is date, time with milliseconds, the five-character tag, and the level as
            // two digits (level 3 becomes 03).
            file_fmsg.AppendFormat("{0:d4}/{1:d2}/{2:d2} {3:d2}:{4:d2}:{5:d2}.{6:d3} {7} {8:d2}: ",
                                    t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second, t.Millisecond,
                                    m_facName,
                                    level);
            // A malformed fmt throws FormatException here, before any file work.
            file_fmsg.AppendFormat(fmt, args);

            string tmp = file_fmsg.ToString();
            // If the mutex is not obtained, the line is still traced and returned but not written
            // to the file.
            if (waitForFile())
            {
                // Any failure in the append or the rotation is swallowed, so logEvent does not
                // throw for file errors, and the finally still releases the mutex.
                try
                {
                    File.AppendAllText(m_file, tmp + "\r\n");
                    // The counter starts at 50, so the first write checks the size. After each
                    // reset, the next check comes on the 51st successful append.
                    if (++m_logsSinceCheck > 50)
                    {
                        m_logsSinceCheck = 0;
                        FileInfo fileInfo = new FileInfo(m_file);
                        // With the default 100 KB, a file longer than 102400 bytes is rotated. The
                        // old backup is deleted first because MoveTo fails when the destination
                        // exists. Only one backup is kept, and the next append creates a new log
                        // file.
                        if (fileInfo.Length > m_logSizeKb * 1024)
                        {
                            try
                            {
                                File.Delete(m_fileBak);
                            }
                            catch
                            {
                            }
                            try
                            {
                                fileInfo.MoveTo(m_fileBak);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch 
                {
                }
                finally
                {
                    releaseFile();
                }
            }


            // Trace output happens whether or not the file write succeeded.
            Trace.WriteLine(tmp);

            return tmp;
        }

        /// <summary>
        /// Details are written only when the event line passed the level filter. Because the mutex
        /// is taken a second time, another writer's line can land between the header and the
        /// details.
        /// </summary>
        public void logException( int level, Exception ex, String fmt, params object[] args )
        {
            if (logEvent(level, fmt, args) != null)
            {
                if (ex != null && waitForFile())
                {
                    try
                    {
                        logException_internal( ex );

                        // Walks the whole InnerException chain, separating each level with an
                        // "Inner Exception:" line.
                        while( ex.InnerException != null )
                        {
                            ex = ex.InnerException;
                            File.AppendAllText(m_file, "\nInner Exception:\n" );
                            logException_internal( ex );
                        }
                    }
                    finally
                    {
                        releaseFile();
                    }
                }
 
            }
        }


        /// <summary>
        /// The caller must hold the mutex. Each field goes to both Trace and the file, ending in
        /// "\n" rather than the "\r\n" used by logEvent.
        /// </summary>
        private void logException_internal( Exception ex )
        {
            String tmp = String.Format("                                  Type: {0}\n", ex.GetType().ToString() );
            Trace.Write(tmp);
            File.AppendAllText(m_file, tmp );
            tmp = String.Format ("                                  Message: {0}\n", ex.Message);
            Trace.Write(tmp);
            File.AppendAllText(m_file, tmp);
            tmp = String.Format("                                  Source:  {0}\n", ex.Source);
            Trace.Write(tmp);
            File.AppendAllText(m_file, tmp);
            tmp = String.Format("                                  Target:  {0}\n", ex.TargetSite);
            Trace.Write(tmp);
            File.AppendAllText(m_file, tmp);
            tmp = String.Format("                                  Stack:   {0}\n", ex.StackTrace);
            Trace.Write(tmp);
            File.AppendAllText(m_file, tmp);
        }
        #endregion


        private bool bSetMessageSilent ( bool bNewState )
        {
           bool bOldState = m_bSilent;
           m_bSilent = bNewState;
           return bOldState;
        }

        FACILITY    m_facility;
        String      m_facName;
        int         m_level;
        bool        m_bSilent;
        System.Threading.Mutex m_mutex;
        String      m_file;
        String      m_fileBak;

        String      m_fileName = "AmsEvents.log";
        /// <summary>
        /// Changes the rotation threshold in kilobytes. The new value is used at the next size
        /// check.
        /// </summary>
        public int LogSizeKb
        {
            set { m_logSizeKb = value; }
        }
        int         m_logSizeKb = 100;
        int         m_logsSinceCheck = 50;

        public String LogFile
        {
            get { return m_file; }
        }

        /// <summary>
        /// Setting the name rebuilds both paths in the AMS data directory. This is the only way an
        /// instance for a facility other than AMS gets a file path.
        /// </summary>
        public String FileName
        {
            get { return m_fileName; }
            set
            {
                m_fileName = value;
                updateFilePath();
            }
        }

        /// <summary>
        /// Same effect as setLogLevel. Messages with a level above this value are dropped.
        /// </summary>
        public int LogLevel
        {
            set { m_level = value;  }
            get { return m_level;  }
        }
    }

}
