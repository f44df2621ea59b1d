/*
 * Holds process-wide static state behind plain get/set properties, and builds a per-user,
 * per-machine file name from the environment. The one property with behaviour beyond storage is
 * FileName: setting it moves the old value into PreviousFileName. Nothing here reads or writes
 * files.
 */
using System;
using System.Security;
using System.Windows.Forms;

namespace AlarmManagementSystem
{
    public static class FileMonitorHelper
    {
        static bool active = false;
        static bool accessError = false;
        static bool accessErrorWritten = false;
        static bool accessOKWritten = false;
        static bool monitorFailsOnThisDrive = false;
        static bool checking = false;
        /// <summary>
        /// Null until the first FileName assignment, so right after that first set PreviousFileName
        /// is null.
        /// </summary>
        static string fileName;
        static string previousFileName;
        /// <summary>
        /// Both timestamps start at the moment the class is first initialized.
        /// </summary>
        static DateTime lastFileWatcherAccess = DateTime.Now;
        static DateTime lastFileWatcherCheck = DateTime.Now;

        public static bool Active
        {
            get { return active; }
            set { active = value; }
        }
        public static bool AccessError
        {
            get { return accessError; }
            set { accessError = value; }
        }
        public static bool AccessErrorWritten
        {
            get { return accessErrorWritten; }
            set { accessErrorWritten = value; }
        }
        public static bool AccessOKWritten
        {
            get { return accessOKWritten; }
            set { accessOKWritten = value; }
        }
        public static bool MonitorFailsOnThisDrive
        {
            get { return monitorFailsOnThisDrive; }
            set { monitorFailsOnThisDrive = value; }
        }
        public static bool Checking
        {
            get { return checking; }
            set { checking = value; }
        }
        public static string FileName
        {
            get { return fileName; }
            set 
            { 
                // The old value is saved before the overwrite, so assigning the same name twice
                // leaves PreviousFileName equal to FileName.
                previousFileName = fileName;
                fileName = value; 
            }
        }
        public static string PreviousFileName
        {
            get { return previousFileName; }
            set { previousFileName = value; }
        }
        public static DateTime LastFileWatcherAccess
        {
            get { return lastFileWatcherAccess; }
            set { lastFileWatcherAccess = value; }
        }
        public static DateTime LastFileWatcherCheck
        {
            get { return lastFileWatcherCheck; }
            set { lastFileWatcherCheck = value; }
        }

        public static string generateFileName()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Begin with a constant part to reduce the probability to that there's another 
            // AMS instance that works on the same location with the same user logon

            sb.Append("AmsAccess ");
            // For user U in domain D on machine M, the result is AmsAccess U@D-M.chk, taken from
            // the current process's environment.
            sb.Append(Environment.UserName);
            sb.Append("@");
            sb.Append(Environment.UserDomainName);
            sb.Append("-");
            sb.Append(Environment.MachineName);
            sb.Append(".chk");
            return sb.ToString();
        }

    }
}
