/*
 * Runs an update session against a web service. Init reads the configuration and creates the
 * service proxy and the HttpUrlBackup transfer helper. CheckLocalVersion, or the synchronous
 * CheckForUpdates, fetches the server's file list. CheckVersionAndAdd compares each entry with the
 * file on disk by build number or MD5 sum, collecting out-of-date entries in UpdateList and a
 * matching local snapshot at the same index of a second list. InitiateDownload then hands a chosen
 * list to HttpUrlBackup on a background thread. Workers are tracked in m_threads and signal
 * completion through flags that the calling thread polls, so Init must run before anything that
 * uses the service, the config or the helper.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.IO;
using System.Globalization;

using IGSS.Utilities;
using IGSS.Update.Core;
using IGSS.Utilities;

namespace IGSS.Update.Core
{
    /// <summary>
    /// Fields below are shared between the caller's thread and the worker threads started by
    /// StartGettingUpdates, StartCheckVersion and InitiateDownload.
    /// </summary>
    public class Updater
    {
        /// <summary>
        /// Init copies this delegate into HttpUrlBackup, so it must be assigned before Init for the
        /// transfer helper to receive it.
        /// </summary>
        public ReportException ReportException;
        /// <summary>
        /// Path to the root gss-folder
        /// </summary>
        private string m_strGssPath;

        /// <summary>
        /// Server entries that need downloading; CheckVersionAndAdd rebuilds this list on each run,
        /// and the entry at each index pairs with the local snapshot at the same index of
        /// localList.
        /// </summary>
        private List<IGSS.Update.Core.localhost.UpdateList> updateList;

        /// <summary>
        /// our list of updated files and the one we download from the server
        /// is equal.
        /// </summary>
        private List<IGSS.Update.Core.localhost.UpdateList> m_downloadList;

        /// <summary>
        /// Set to the caller's list by CheckVersionAndAdd; AddToUpdateList appends to it in step
        /// with updateList, so both grow together.
        /// </summary>
        private List<IGSS.Update.Core.localhost.UpdateList> localList;

        /// <summary>
        /// Set when a ThreadAbortException ends the check loop; CheckLocalVersion stops waiting and
        /// returns false when it sees it.
        /// </summary>
        private bool stopped;

        private Log m_log;

        /// <summary>
        /// Created in Init; it performs the transfer and holds the reg files that InsertRegfiles
        /// applies.
        /// </summary>
        private HttpUrlBackup m_HttpUrlBackup;

        /// <summary>
        /// We store the download location into this string in the 
        /// event of having to restart
        /// </summary>
        private string m_strLocation;

        /// <summary>
        /// this variable hold the number of errors encountered 
        /// in this session.
        /// </summary>
        private int m_GlobalError;

        /// <summary>
        /// This variable holds a reference to a running thread
        /// </summary>
        private List<Thread> m_threads;

        /// <summary>
        /// class to handle config files.
        /// </summary>
        private Config m_config;

        /// <summary>
        /// The service to access the update-function on the server.
        /// </summary>
        private IGSS.Update.Core.localhost.UpdateIgssService m_service;

        /// <summary>
        /// Starts as the shared singleton and is then replaced by the instance that ReadConfig
        /// returns in Init and RereadConfig.
        /// </summary>
        private SharedConfig options;

        /// <summary>
        /// Supplies UpdateInterval and LastPoll to CheckNow, and receives the new poll time in
        /// CheckForUpdates.
        /// </summary>
        private UserConfig userOptions;

        /// <summary>
        /// Set by ReadConfig in Init only; RereadConfig discards its own first-time value.
        /// </summary>
        private bool firsttime;

        /// <summary>
        /// Front-end delegates used for progress labels, error messages and end-of-work notices.
        /// </summary>
        private Callbacks callbacks;

        /// <summary>
        /// Cleared by StartGettingUpdates and set by DoneGetUpdates on the worker thread;
        /// CheckLocalVersion polls it.
        /// </summary>
        private bool doneGettingUpdates;
        private bool doneCheck;
        /// <summary>
        /// True when at least one entry that needed updating was left out because its path is
        /// language filtered.
        /// </summary>
        private bool isResultFiltered;

        public List<IGSS.Update.Core.localhost.UpdateList> UpdateList { 
            get { return updateList; }
        }

        public bool Stopped { get { return stopped; } }

        public HttpUrlBackup HttpUrlBackup
        {
            get { return m_HttpUrlBackup; }
            set { m_HttpUrlBackup = value; }
        }

        public int GlobalError { get { return m_GlobalError; } }

        public Config  Config { get { return m_config; } }

        public SharedConfig Options { get { return options; } }

        public bool Firsttime { get { return firsttime; } }

        /// <summary>
        /// File name only; GetReleaseNotes places it under the updates folder of the gss path.
        /// </summary>
        public string ReleaseNotes{ 
            get { return "releasenotes.rtf"; }
        }

        public bool DoneGettingUpdates { get { return doneGettingUpdates; } }
        public bool DoneCheck { get { return doneCheck; } }
        public bool IsResultFiltered { get { return isResultFiltered; } }

        /// <summary>
        /// default contructor. set the workdir and switches the cwd.
        /// </summary>
        /// <param name="callbacks">a class which contains a number of function pointers
        /// to the frontend 
        /// </param>
        /// <param name="gsspath">path to the gss directory.</param>
        public Updater(Callbacks callbacks, string gsspath)
        {
            // Both lists start empty, so UpdateList is not null before the first check.
            m_downloadList = new List<IGSS.Update.Core.localhost.UpdateList>();
            updateList = new List<IGSS.Update.Core.localhost.UpdateList>();

            // m_config, m_service and m_HttpUrlBackup stay null until Init runs.
            options = SharedConfig.GetInstance();
            userOptions = UserConfig.GetInstance();

            this.callbacks = callbacks;
            m_strGssPath = gsspath;
            m_log = Log.GetLogger();
        }

        /// <summary>
        /// This function is to be set as a delegate to the class StartCheck
        /// checks if the file exist and if the version is okay
        /// it constructs a list of the updates that should be downloaded.(updatelist)
        /// It also aborts if the stopped==true
        /// </summary>
        /// <param name="updates">list of updates from the webservice</param>
        private void CheckVersionAndAdd(Object[] updates, List<IGSS.Update.Core.localhost.UpdateList> localList)
        {
            IGSS.Update.Core.localhost.UpdateList serverFileList = new IGSS.Update.Core.localhost.UpdateList();
            string strPath = m_strGssPath;
            string file = String.Empty;
            int localbuild = 0;
            // A new list replaces updateList, dropping earlier results, while localList is the
            // caller's list and receives appended snapshots.
            updateList = new List<IGSS.Update.Core.localhost.UpdateList>();
            this.localList = localList;
            
            int updates_length = updates.Length;

            // Reset on every run so an earlier abort or filter result does not carry over into
            // this one.
            stopped = false;
            isResultFiltered = false;
            for (int i = 0; i < updates_length; i++)
            {
                try
                {
                    // Only ThreadAbortException is caught in this loop, so a failed cast or any
                    // other exception leaves the method without reaching options.Save.
                    serverFileList = (IGSS.Update.Core.localhost.UpdateList)updates[i];

                    // let the gui know what we're doing.
                    callbacks.updatelabel(
                            serverFileList.name,
                            0,
                            0,
                            0,
                            LABELINFO.CHECKING);

                    m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "checking " + serverFileList.name);

                    // Empty snapshot that CheckBuildNo or CheckMd5sum fill with what they record
                    // about the local file; it reaches localList only if the entry is queued.
                    IGSS.Update.Core.localhost.UpdateList localFileList = new IGSS.Update.Core.localhost.UpdateList();

                    // Called for every server entry, queued or not, so language folders are
                    // registered in options before AddToUpdateList asks IsLanguageFiltered.
                    AddLanguageFilter(serverFileList);
                    try
                    {
                        // An entry whose path resolves outside its base folder is logged and
                        // skipped, so it is neither checked nor queued.
                        file = GeneratePath(serverFileList, strPath);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        m_log.WriteLogFile((int)LOGLEVEL.FATAL_ERROR, e.Message);
                        continue;
                    }

                    m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "Path to file: " + file);

                    if (File.Exists(file))
                    {
                        m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "file " + file + " already exists.");
                        String lowerName = serverFileList.name.ToLower();
                        // Entries with version -1 are compared by MD5 sum; every other entry is
                        // compared with the local file's build number.
                        if (serverFileList.version != -1)
                        {
                            // localbuild carries over from earlier iterations, but CheckBuildNo
                            // overwrites it before using it.
                            localbuild=CheckBuildNo(serverFileList, file, localbuild, localFileList);
                        }
                        else
                        {
                            m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "getting md5sum of " + file.ToString());
                            CheckMd5sum(serverFileList, file, localFileList);
                        }
                    }
                    else 
                    { 
                        //we need this file. store it in the list
                        AddToUpdateList(serverFileList, localFileList);
                    }
                } 
                catch (ThreadAbortException)
                {
                    // Thread.Abort from AbortUpdate arrives here; stopped lets CheckLocalVersion's
                    // wait loop end and report false.
                    stopped = true;
                    break; // we're done. no reason to continue. 
                }
            }

            // Saves the shared options, including any language filters added during the loop.
            options.Save();
        }

        /// <summary>
        /// Queues a server entry together with its local snapshot, unless the entry's path is
        /// language filtered; then only isResultFiltered is set, so the front end can tell that
        /// results were hidden.
        /// </summary>
        private void AddToUpdateList(IGSS.Update.Core.localhost.UpdateList serverItem, IGSS.Update.Core.localhost.UpdateList localItem)
        {
            if (options.IsLanguageFiltered(serverItem.path))
                isResultFiltered = true;
            else
            {
                updateList.Add(serverItem);
                localList.Add(localItem);
            }
        }

        /// <summary>
        /// Entries with a path go to path\sub\name, entries with an empty path whose name contains
        /// .mde in any case go to the all-users application data directory, and the rest go
        /// directly under path. Example: path C:\gss, entry path "sub" and name "a.dll" give
        /// C:\gss\sub\a.dll, checked against C:\gss.
        /// </summary>
        public static string GeneratePath(IGSS.Update.Core.localhost.UpdateList list, string path)
        {
            string file = String.Empty;
            string baseFolder = path;

            if (list.path.Length != 0)
            {
                // Path.Combine returns the second argument when it is rooted, so an absolute entry
                // path or name replaces the base; the IsInsideFolder check below rejects the
                // result.
                file = Path.Combine(path, list.path);
                file = Path.Combine(file, list.name);
            }
            else if (list.name.ToLower().Contains(".mde"))
            {
                baseFolder = SharedConfig.MakeAllUsersApplicationDataDirectory();
                file = Path.Combine(baseFolder, list.name);
            }
            else
                file = Path.Combine(path, list.name);

            // A name such as ..\x.dll resolves outside baseFolder and throws, and
            // CheckVersionAndAdd then skips that entry.
            if (!IsInsideFolder(baseFolder, file))
                throw new UnauthorizedAccessException("The file " + file + " lies outside the folder " + baseFolder + ".");
            return file;
        }

        /// <summary>
        /// GetFullPath resolves .. segments and relative forms against the current directory before
        /// the prefix test; an empty base stands for the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseFolder, string file)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            // The trailing separator keeps C:\gss2\x from matching the root C:\gss, and the
            // comparison ignores case.
            root = root.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(file);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns the local buildnumber from the exe or dll.
        /// it also manages the upgradelist.
        /// </summary>
        /// <returns>build number.</returns>
        private int CheckBuildNo(IGSS.Update.Core.localhost.UpdateList list, 
                                string file, 
                                int localbuild, 
                                IGSS.Update.Core.localhost.UpdateList localfilelist)
        {
            m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "getting build no of : " + file);
            // The incoming localbuild is discarded; the value is read from the file itself.
            localbuild = Build.GetLocalBuildNo(file);
            m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "localbuild after GetLocalBuildNo: " + localbuild.ToString(CultureInfo.InvariantCulture.NumberFormat));
            m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "list.version: " + list.version.ToString(CultureInfo.InvariantCulture.NumberFormat));
            // Only a strictly newer server build queues the file: with a local build of 120, a
            // server build of 120 is skipped and 121 is queued.
            if (list.version > localbuild)
            {
                m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "Adding " + list.name + " to the download list. Server version is newer.");
                // Only queued entries record the local build in their snapshot.
                localfilelist.version = localbuild;
                AddToUpdateList(list, localfilelist);
            }
            else
            {
                m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "Skipping " + list.name + ". Local version is update-to-date or newer.");
            }
            return localbuild;
        }

        /// <summary>
        /// compares md5sum for non-dlls/exes
        /// manages the upgradelist.
        /// </summary>
        /// <returns>md5sum</returns>
        private string CheckMd5sum(IGSS.Update.Core.localhost.UpdateList list,
            String file, 
            IGSS.Update.Core.localhost.UpdateList localfilelist)
        {
            string md5sum = Util.MD5sum(file);

            // Any difference between the two sum strings queues the file.
            if (md5sum != list.strMd5sum)
            {
                m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "local md5sum of " + list.name + ": " + md5sum);
                m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "remote md5sum of " + list.name + ": " + list.strMd5sum);

                FileInfo finfo = new FileInfo(file);

                m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "Adding " + list.name + ". md5sum is different from server version.");
                // The local creation and write times are captured only for files that will be
                // replaced.
                localfilelist.creationtime = finfo.CreationTime;
                localfilelist.lastwritetime = finfo.LastWriteTime;
                AddToUpdateList(list, localfilelist);
            }
            else
            {
                m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "md5sum of " + file + " matches the original file. Skipping it.");
            }

            return md5sum;
        }

        /// <summary>
        /// Treats any entry path that is exactly three characters long after trimming as a language
        /// folder and registers it with the shared options; list.path must not be null, since Trim
        /// is called on it.
        /// </summary>
        private void AddLanguageFilter(IGSS.Update.Core.localhost.UpdateList list)
        {
            string path = list.path.Trim();

            if (path.Length == 3)
                options.AddLanguageFilter(path);
        }
        
        /// <summary>
        /// Inserts the regfile into the registry.
        /// </summary>
        /// <returns>true if the regfile was inserted. False otherwise.</returns>
        public bool InsertRegfiles()
        {
            // With no reg files there is nothing to insert, and the method reports success.
            if (m_HttpUrlBackup.RegFiles.Count > 0)
            {
                bool result = false;
                // Stops at the first file that Reg.InsertRegfile rejects and returns false; true
                // is returned only if every file was inserted.
                foreach (string regfile in m_HttpUrlBackup.RegFiles)
                {
                    if (!Reg.InsertRegfile(regfile))
                    {
                        result = false;
                        break;
                    }
                    m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "Successfully inserted regentries from regfiles.");
                    result = true;
                }
                return result;
            }
            return true;
        }

        /// <summary>
        /// dead simple function for our delegate.
        /// File decompress peels out all thefiles.
        /// </summary>
        private bool TransferAndBackup()
        {
            try
            {
                // Runs on the transfer thread: downloads m_downloadList into the updates folder
                // from m_strLocation, and TransferFiles can raise m_GlobalError through the ref
                // parameter. Any exception is logged and turned into false, so the thread does not
                // end with an unhandled exception.
                return this.m_HttpUrlBackup.TransferFiles(m_downloadList, Path.Combine(m_strGssPath, "updates"), m_strLocation, ref m_GlobalError);
            }
            catch(Exception e)
            {
                Log.GetLogger().WriteLogFile((int)LOGLEVEL.FATAL_ERROR, e.Message + e.StackTrace);
                return false;
            }
        }


        /// <summary>
        /// function that initiates the download of the files
        /// </summary>
        /// <param name="downloadList"></param>
        public void InitiateDownload(List<IGSS.Update.Core.localhost.UpdateList> downloadList)
        {
            //zero out the counter
            m_GlobalError = 0;
            // Kept in a field because TransferAndBackup runs later on another thread and takes no
            // parameters.
            m_downloadList = downloadList;

            try
            {
                // The download location comes from the service for the fixed version string and is
                // kept in m_strLocation for the transfer.
                m_strLocation = m_service.GetURL("V7.00.00");

                const int MaxPath = 1024;
                char[] tmpPath = new char[MaxPath];

                int folder = m_strLocation.LastIndexOf('/');
                m_strLocation.CopyTo(folder + 1, tmpPath, 0, m_strLocation.Length - 1 - folder);
                // Creates the updates folder before the transfer thread writes into it.
                IOHelper.CreateDir(Path.Combine(m_strGssPath, "updates"));
                StartTransfer st = new StartTransfer();
                st.downloadList = m_downloadList;
                // StartTransfer receives TransferAndBackup as its start delegate and the front
                // end's doneTransfer as its end delegate.
                st.StartDelegate = new StartDelegate(TransferAndBackup);
                st.EndDelegate += new EndDelegate(callbacks.doneTransfer);

                Thread transfer = new Thread(new ThreadStart(st.StartTheTransfer));
                transfer.IsBackground = true;
                // Replaces the thread list, so IsRunning and AbortUpdate now refer to this
                // transfer thread only.
                m_threads = new List<Thread>();
                m_threads.Add(transfer);
                transfer.Start();

            }
            catch (Exception e)
            {
                // Failures before the thread starts, such as a GetURL error, are only logged, and
                // no transfer thread is started.
                Log.GetLogger().WriteLogFile((int)LOGLEVEL.FATAL_ERROR, e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// Reports whether the first entry of m_threads, the most recently started worker, is still
        /// alive; false before any worker starts or after DoneGetUpdates has cleared the list.
        /// </summary>
        public bool IsRunning()
        {
            bool isrunning = false;

            if (m_threads != null && m_threads.Count > 0)
            {
                Thread th = m_threads[0];
                isrunning = th.IsAlive;
            }

            return isrunning;
        }

        /// <summary>
        /// Aborts the current worker and waits up to 5000 ms for it to finish; during a check the
        /// abort surfaces inside CheckVersionAndAdd, which sets stopped.
        /// </summary>
        public void AbortUpdate()
        {
            if (m_threads.Count == 0)
                return;

            Thread check = m_threads[0];

            if (check.IsAlive)
            {
                check.Abort();
                check.Join(5000);
            }

        }

        /// <summary>
        /// Inits the updater 
        /// it will reaad the configs, and set up
        /// the webservice.
        /// </summary>
        public void Init()
        {
            m_log = Log.GetLogger();
            m_config = new Config(m_strGssPath, this.callbacks.handleError);
            // ReadConfig replaces options and sets firsttime through its out parameters.
            m_config.ReadConfig(false, out options, out firsttime);

            m_service = new IGSS.Update.Core.localhost.UpdateIgssService();
            // With no configured URL the service keeps its default URL and SetProxy is not called,
            // so no proxy is set here.
            if (options.WebserviceUrl != null && options.WebserviceUrl.Length != 0)
            {
                m_service.Url = options.WebserviceUrl;
                SetProxy();
            }

            // The current ReportException value is copied here, so assigning it after Init does
            // not reach the helper.
            m_HttpUrlBackup = new HttpUrlBackup(m_strGssPath,callbacks,m_service);
            m_HttpUrlBackup.m_reportException = this.ReportException;
        }

        /// <summary>
        /// Reloads the configuration into options with the flag set to true, unlike Init; the
        /// service URL and proxy are not updated.
        /// </summary>
        public void RereadConfig()
        {
            bool isFirstTime;
            m_config.ReadConfig(true,out options, out isFirstTime);
        }


        /// <summary>
        /// Set the Webproxy service.
        /// </summary>
        public void SetProxy()
        {
            // port 80 should be default
            if (options.ProxyPort != 80)
                SetNewProxy(options.ProxyHost, options.ProxyUsername, options.ProxyPassword, options.ProxyPort);
            else
                SetNewProxy(options.ProxyHost, options.ProxyUsername, options.ProxyPassword);
        }

        /// <summary>
        /// Builds the proxy from the shared settings singleton: the host alone for port 80,
        /// otherwise host:port, for example host and 8080 give host:8080. The true flag bypasses
        /// the proxy for local addresses. Credentials are added only when a user name is set, and
        /// ProxyUsername must not be null.
        /// </summary>
        public static IWebProxy GetWebProxy()
        {
            SharedConfig config = SharedConfig.GetInstance();

            string strProxy = string.Empty;
            if (config.ProxyPort != 80)
                strProxy = string.Format(CultureInfo.InvariantCulture, "{0}:{1}", config.ProxyHost, config.ProxyPort);
            else
                strProxy = config.ProxyHost;

            IWebProxy proxy = new WebProxy(strProxy, true);

            // handle .Credentials
            if (config.ProxyUsername.Length > 0)
                proxy.Credentials = new NetworkCredential(config.ProxyUsername, config.ProxyPassword);

            return proxy;
        }

        /// <summary>
        /// Set the Webproxy service.
        /// </summary>
        /// <param name="proxyHost">Fully qualified name of the proxy. or empty string if you wish to use no proxy.</param>
        /// <param name="username">Username for the proxy.</param>
        /// <param name="password">Password for the proxy.</param>
        private void SetNewProxy(string proxyHost, string username, string password)
        {
            // A non-empty host turns on the proxy that GetWebProxy builds from the shared
            // settings; a null or empty host removes any proxy from the service.
            if (proxyHost != null && proxyHost.Length > 0)
                m_service.Proxy = GetWebProxy();
            else
                m_service.Proxy = null;
        }

        /// <summary>
        /// Makes the same choice as the three-argument overload.
        /// </summary>
        private void SetNewProxy(string proxyHost, string username, string password, int port)
        {
            if (proxyHost != null && proxyHost.Length > 0)
                m_service.Proxy = GetWebProxy();
            else
                m_service.Proxy = null;
        }

        /// <summary>
        /// Check UpdateInterval and see if the time for poll is now.
        /// </summary>
        /// <returns>True if we should poll now.</returns>
        public bool CheckNow()
        {
            long nextcheck;
            // Interval codes map to days between polls: 0 never polls, 1 is daily, 2 is weekly and
            // 3 is every 14 days; any other code throws NotSupportedException.
            int updateinterval = userOptions.UpdateInterval;
            switch (updateinterval)
            {
                case 0:
                    nextcheck = 0;
                    break;
                case 1:
                    nextcheck = 1;
                    break;
                case 2:
                    nextcheck = 7;
                    break;
                case 3:
                    nextcheck = 14;
                    break;
                default:
                    throw new NotSupportedException("The update interval " + userOptions.UpdateInterval.ToString(CultureInfo.CreateSpecificCulture("en-us")) + " is not supported.");
            }

            if (nextcheck > 0)
            {
                DateTime lastpoll = userOptions.LastPoll;

                // Example: with code 2 and a last poll at noon, polling becomes due once the local
                // time passes noon seven days later.
                DateTime lastcheck = lastpoll.AddDays(nextcheck);
                if (lastcheck < DateTime.Now)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Adds to the session's error count, which InitiateDownload resets to zero.
        /// </summary>
        public void IncrementGlobalError()
        {
            m_GlobalError++;
        }

        /// <summary>
        /// Runs the check synchronously on the calling thread, then records the poll time; any
        /// exception inside the try leaves UpdateList empty.
        /// </summary>
        public void CheckForUpdates()
        {
            updateList.Clear();
            List<IGSS.Update.Core.localhost.UpdateList> localFileList = new List<IGSS.Update.Core.localhost.UpdateList>();

            try
            {
                object[] updates = m_service.GetUpdateList("V7.00.00");

                CheckVersionAndAdd(updates, localFileList);

                // The poll time is updated only after a successful check, and CheckNow measures
                // the interval from it.
                userOptions.LastPoll = DateTime.Now;
                m_config.WriteLastPoll(userOptions.LastPoll);
            }
            catch
            {
                updateList.Clear();
            }
        }

        /// <summary>
        /// Runs GetUpdates on a background thread through StartUpdates, with DoneGetUpdates as the
        /// end delegate; the caller polls DoneGettingUpdates and reads the result from st.Updates.
        /// </summary>
        public void StartGettingUpdates(StartUpdates st)
        {
            doneGettingUpdates = false;
            st.StartDelegate = new StartGetUpdatesDelegate(GetUpdates);
            st.EndDelegate += new EndCheckDelegate(DoneGetUpdates);

            Thread check = new Thread(new ThreadStart(st.StartTheCheck));
            check.IsBackground = true;
            // Replaces the thread list, so IsRunning and AbortUpdate now refer to this worker.
            m_threads = new List<Thread>();
            m_threads.Add(check);

            check.Start();
        }

        /// <summary>
        /// Returns null when the service call fails; the error is only logged.
        /// </summary>
        private object[] GetUpdates()
        {
            object[] update = null;

            try
            {
                update = m_service.GetUpdateList("V7.00.00");
            }
            catch (Exception e)
            {
                Log.GetLogger().WriteLogFile((int)LOGLEVEL.FATAL_ERROR, e.Message + e.StackTrace);
            }

            return update;
        }

        private void DoneGetUpdates() { 
            doneGettingUpdates = true;
            // Clearing the list makes IsRunning false and AbortUpdate return at once until another
            // worker starts.
            m_threads.Clear();
        }

        /// <summary>
        /// updater-callback for the updatebar in the gui. 
        /// </summary>
        /// <returns></returns>
        public bool CheckLocalVersion()
        {
            List<IGSS.Update.Core.localhost.UpdateList> localFileList = new List<IGSS.Update.Core.localhost.UpdateList>();

            // Each wait loop allows 600 s in 100 ms steps, about 6000 sleeps, and stops waiting
            // when that time is used up.
            int timeout = 600;  //measured in seconds
            double sleepstep = 100; //measured in milliseconds
            TimeSpan timeouttimer = new TimeSpan(0);

            try
            {
                StartUpdates st = new StartUpdates();
                StartGettingUpdates(st);

                // On timeout the method goes on with whatever st.Updates holds at that moment.
                while (!doneGettingUpdates)
                {
                    timeouttimer += TimeSpan.FromMilliseconds(sleepstep);
                    if (timeouttimer.TotalSeconds > timeout)
                        break;

                    System.Threading.Thread.Sleep((int)sleepstep);
                }

                timeouttimer = TimeSpan.FromSeconds(0);

                object[] update = st.Updates;
                
                // A second worker compares the list with the local files and fills UpdateList and
                // localFileList.
                StartCheckVersion(update, localFileList);
                
                // Ends early when an abort has set stopped.
                while (!doneCheck && !stopped)
                {
                    timeouttimer += TimeSpan.FromMilliseconds(sleepstep);
                    if (timeouttimer.TotalSeconds > timeout)
                        break;

                    System.Threading.Thread.Sleep((int)sleepstep);
                }

                // True is also returned when a wait timed out; the results are read from
                // UpdateList.
                if (stopped) return false;

            }
            catch {
                // Any exception on the calling thread makes the check report false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs CheckVersionAndAdd on a background thread with the given server entries and the
        /// list that receives the local snapshots.
        /// </summary>
        public void StartCheckVersion(object[] updates,List<IGSS.Update.Core.localhost.UpdateList> list)
        {
            doneCheck = false;
            StartCheck st = new StartCheck(updates, list);
            st.StartDelegate = new StartCheckDelegate(CheckVersionAndAdd);
            st.EndDelegate += callbacks.endCheck;
            // Added after endCheck, so the front end is notified before doneCheck becomes true.
            st.EndDelegate += new EndCheckDelegate(DoneChecking);

            Thread check = new Thread(new ThreadStart(st.StartTheCheck));
            check.IsBackground = true;
            m_threads = new List<Thread>();
            m_threads.Add(check);

            check.Start();
        }

        private void DoneChecking()
        {
            doneCheck = true;
        }

        /// <summary>
        /// Divides by 1024 while the size exceeds 1024, using integer division: 1536 becomes 1 kB,
        /// and exactly 1024 stays 1024 B.
        /// </summary>
        public static string GetHumanReadable(long size, NumberFormatInfo nfi, string numFormat)
        {
            string[] order = new string[] { "B", "kB", "MB", "GB" };

            int i = 0;
            while (size > 1024)
            {
                size /= 1024;
                i++;
            }

            string readable;
            // A non-empty format uses nfi; an empty format ignores nfi and uses the invariant
            // culture.
            if (numFormat.Length > 0)
                readable = size.ToString(numFormat, nfi) + " " + order[i];
            else
                readable = size.ToString(CultureInfo.InvariantCulture) + " " + order[i];

            return readable;
        }

        /// <summary>
        /// Keeps fractions: 1536 becomes 1.5 before formatting.
        /// </summary>
        public static string GetHumanReadable(double size, NumberFormatInfo nfi, string numFormat)
        {
            string[] order = new string[] { "B", "kB", "MB", "GB" };

            int i = 0;
            while (size > 1024)
            {
                size /= 1024;
                i++;
            }

            string readable;
            if (numFormat.Length > 0)
                readable = size.ToString(numFormat, nfi) + " " + order[i];
            else
                readable = size.ToString(CultureInfo.InvariantCulture) + " " + order[i];
            return readable;
        }

        /// <summary>
        /// Formats with the current culture and the N format, so 1536 gives 1.50 kB in a culture
        /// that uses a period and two default decimals.
        /// </summary>
        public static string GetHumanReadable(long size)
        {
            return GetHumanReadable(Convert.ToDouble(size), NumberFormatInfo.CurrentInfo, "N");
        }


        /// <summary>
        /// Writes the release notes for the fixed version string to the updates folder. A failure
        /// while writing the file is logged and reported but still returns true; only failures
        /// outside the inner try, such as the service call, return false.
        /// </summary>
        public bool GetReleaseNotes()
        {
            try
            {

                byte[] relNote = m_service.GetReleaseNotes("V7.00.00");
                string strPath = System.IO.Path.Combine(m_strGssPath, "updates");

                FileStream fstream = null;
                BinaryWriter bwriter = null;

                strPath = Path.Combine(strPath, this.ReleaseNotes);

                IOHelper.CreateDir(Path.Combine(m_strGssPath, "updates"));

                try
                {
                    // Deletes the old file first, because FileMode.CreateNew throws when the file
                    // already exists.
                    if (File.Exists(strPath))
                        File.Delete(strPath);

                    fstream = new FileStream(strPath, System.IO.FileMode.CreateNew);

                    bwriter = new BinaryWriter(fstream);
                    bwriter.Write(relNote);
                    m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, Properties.Resources.IDS_RELEASENOTE);
                }
                catch (Exception e)
                {
                    m_log.WriteLogFile((int)LOGLEVEL.FATAL_ERROR, Properties.Resources.IDS_NORELEASENOTE + " " + e.Message);
                    this.callbacks.handleError(Properties.Resources.IDS_NORELEASENOTE);
                }
                finally
                {
                    // The writer is closed first so its buffered bytes are flushed before the
                    // stream closes.
                    if (bwriter != null)
                        bwriter.Close();
                    if (fstream != null)
                        fstream.Close();
                }

            }
            catch(Exception e)
            {
                m_log.WriteLogFile((int)LOGLEVEL.FATAL_ERROR, e.Message);
                m_log.WriteLogFile((int)LOGLEVEL.FATAL_ERROR, e.StackTrace);
                this.callbacks.handleError(e.Message);

                // we don't care. not a major no.
                return false;
            }

            return true;
        }
    }
}
