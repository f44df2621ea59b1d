/*
 * Runs the start-up update. It shows a notification, reads the configuration, and points the web
 * service at the configured URL and proxy. It then fetches the server's client update list and has
 * Updater compare it with local files. If updates are found and accepted (prompted unless
 * "--quiet"), Form1 downloads them modally. Finally, the client executable in the install folder
 * is started, and this process exits when that program ends. ReadConfig has to run first, because
 * it fills m_strGssPath and Options, and fatal setup problems end the process with exit code 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Net;

using IGSS.Update.Core;
using IGSS.Update.Core.Properties;
using IGSS.Update.Core.localhost;

namespace IgssUpdateStarter
{
    public class UpdaterStarter
    {
        /// <summary>
        /// The one service instance is handed to Form1 too, so the Url and Proxy set in
        /// CheckVersion also apply to Form1's GetURL call.
        /// </summary>
        private UpdateIgssService m_service = null;
        /// <summary>
        /// Raw update list from the server, passed unchanged to Updater.StartCheckVersion.
        /// </summary>
        private object[] m_ServerVersion = null;

        /// <summary>
        /// Install folder read from the registry; used to locate the configuration and the
        /// executable started at the end.
        /// </summary>
        private string m_strGssPath;
        private SharedConfig Options;
        private Log m_log = null;
        private Updater updater;
        private Form1 form = null;

        /// <summary>
        /// The form is built here with the shared service but only shown if updates are accepted.
        /// </summary>
        public UpdaterStarter()
        {
            m_service = new UpdateIgssService();
            form = new IgssUpdateStarter.Form1("V8.00.00", "updates", m_service);
        }

        /// <summary>
        /// Each failure shows a message and exits with code 1, so CheckVersion only continues with
        /// a non-empty path and filled Options.
        /// </summary>
        private void ReadConfig()
        {
            bool bSetup = false;
            HandleErrorCallback handleerror = new HandleErrorCallback(HandleError);

            try
            {
                // A SecurityException means the registry value could not be read.
                m_strGssPath = Reg.GetPath("V8.00.00");
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show(IGSS.Update.Core.Properties.Resources.SecurityRegException);

                System.Environment.Exit(1);
            }

            if (m_strGssPath == null || m_strGssPath.Length == 0)
            {
                MessageBox.Show(IGSS.Update.Core.Properties.Resources.NoValidInstallation);

                System.Environment.Exit(1);
            }
            m_log = Log.GetLogger();

            Config config = new Config(m_strGssPath, handleerror);
            if (!config.ReadConfig(false, out Options, out bSetup))
            {
                // A relative path, so it resolves against the current working directory. The file
                // is removed before the second read attempt.
                if (File.Exists("igssupdateconfig.xml"))
                {
                    try
                    {
                        File.Delete("igssupdateconfig.xml");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(Resources.DeleteConfigFileError + " igssupdateconfig.xml. Message: " + ex.Message);
                        Environment.Exit(1);
                    }
                }

                // Second and last attempt, with the flag set to true. If this also fails, the
                // process ends.
                if (!config.ReadConfig(true, out Options, out bSetup))
                {
                    MessageBox.Show(Resources.ConfigFileReadError + " " + config.SharedConfig.ConfigFile + " and " + config.UserOptions.ConfigFile);

                    Environment.Exit(1);
                }
            }

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            if (assembly == null)
            {
                System.Windows.Forms.MessageBox.Show(Resources.ExecutingAssemblyError);

                System.Environment.Exit(1);
            }

            IGSS.IgssBuild build = IGSS.Build.GetVersionInfo(assembly.Location);
            // Only a running build with major 8 and minor 0 continues. For example, 8.1 exits with
            // code 1 and no message.
            if (build.Major != 8 || build.Minor != 0)
            {
                System.Environment.Exit(1);
            }
        }

        public void CheckVersion(string[] args)
        {
            try
            {
                StartupNotification startupNotification = new StartupNotification();
                startupNotification.Show();
                // Lets the notification paint before the blocking network and configuration work
                // begins.
                System.Windows.Forms.Application.DoEvents();

                ReadConfig();

                try
                {
                    m_service.Url = Options.WebserviceUrl;
                    // Port 80 counts as the default, so the host is used alone. Any other port is
                    // appended, for example host "proxy" with port 8080 gives "proxy:8080".
                    if (Options.ProxyPort != 80)
                    {
                        SetNewProxy(Options.ProxyHost, Options.ProxyUsername, Options.ProxyPassword, Options.ProxyPort);
                    }
                    else
                    {
                        SetNewProxy(Options.ProxyHost, Options.ProxyUsername, Options.ProxyPassword);
                    }

                    m_ServerVersion = m_service.GetUpdateList("V8.00.00Client");
                }
                catch (System.Exception ex)
                {
                    // Any setup or fetch failure is logged with its stack trace and reported, and
                    // returning here means the client is never started.
                    m_log.WriteLogFile(-1, GetType().ToString() + ex.Message + ex.StackTrace);
                    ErrorMessageBox.Show("IgssUpdateStarter", Resources.GetUpdateListFailed, ex.Message, MessageBoxIcon.Error);
                    return;
                }

                updater = new Updater(form.SetupCallbacks(), Reg.GetPath("V8.00.00"));

                // Seconds. The loop adds 100 ms per pass, so it gives up after about 6000 passes.
                // Only sleep time is counted, not the time spent in DoEvents.
                const int WAIT = 600;
                double sleeptime = 100.0;
                TimeSpan ts = new TimeSpan(0);
                List<IGSS.Update.Core.localhost.UpdateList> localFileList = new List<UpdateList>();
                updater.StartCheckVersion(m_ServerVersion, localFileList);

                // Wait for it to finish
                while (updater.DoneCheck == false && updater.Stopped == false)
                {
                    ts += TimeSpan.FromMilliseconds(sleeptime);
                    if (ts.TotalSeconds > WAIT)
                    {
                        break;
                    }

                    System.Threading.Thread.Sleep((int)sleeptime);
                    // Keeps the notification window responsive while waiting.
                    System.Windows.Forms.Application.DoEvents();
                }

                // Read even when the wait timed out.
                if (updater.UpdateList.Count > 0)
                {
                    DialogResult result = DialogResult.Yes;

                    bool quiet = false;
                    // "--quiet" anywhere in the arguments skips the prompt, leaving result at Yes.
                    foreach (string arg in args)
                    {
                        if (arg == "--quiet")
                        {
                            quiet = true;
                        }
                    }

                    startupNotification.Close();

                    if (!quiet)
                    {
                        result = System.Windows.Forms.MessageBox.Show(Resources.UpdateMessage,
                            Resources.UpdateTitle,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                    }
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            // ShowDialog blocks until Form1 closes. An exception here aborts
                            // without starting the client.
                            TransferNewClient(updater.UpdateList);
                        }
                        catch (System.Exception ex)
                        {
                            ErrorMessageBox.Show("IgssUpdateStarter", Resources.TransferFailed, ex.Message, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }

                startupNotification.Close();

                // Also reached when there are no updates or the user answered No.
                StartNewVersion();
            }
            catch (System.Exception ex)
            {
                // m_log is still null if the failure came before ReadConfig set it.
                if (m_log != null)
                {
                    m_log.WriteLogFile(-1, GetType().ToString() + ex.Message);
                }
                System.Windows.Forms.MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        private void TransferNewClient(System.Collections.Generic.List<UpdateList> updates)
        {

            // Must be set before ShowDialog, because Form1_Load reads the list's count.
            form.DownloadList = updates;

            form.ShowDialog();
        }

        public void StartNewVersion()
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();

            string strCmdLine = Path.Combine(m_strGssPath, "UpdateIGSSClient.exe");
            if (File.Exists(strCmdLine))
            {
                p.StartInfo.FileName = strCmdLine;
                // Exited is only raised when EnableRaisingEvents is true.
                p.EnableRaisingEvents = true;
                p.Exited += p_Exited;
                p.Start();

                // We don't want to exit too early, because then the process might not have started before we exit
                // Also we want to exit a application (-> run this application, close it and run it again) takes
                // a while because it seems to be locked, processes cancelled or whatsoever
                // To prevent opening this application again while the updater is still initialising - so the client will never open!
                p.WaitForExit();
            }
            else
            {
                m_log.WriteLogFile(-1, "Could not find the executable");
                System.Windows.Forms.MessageBox.Show("Could not find the executable " + strCmdLine);
            }
        }

        /// <summary>
        /// Ending with code 0 once the started program exits makes this process end along with it.
        /// </summary>
        void p_Exited(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Given to Config as its error callback; only shows the text.
        /// </summary>
        public void HandleError(string msg)
        {
            System.Windows.Forms.MessageBox.Show(msg);
        }

        /// <summary>
        /// The host string is used as given. A null or empty host clears the proxy for a direct
        /// connection. Credentials are set only for a non-empty username, and local addresses
        /// bypass the proxy.
        /// </summary>
        private void SetNewProxy(string proxyUrl, string username, string password)
        {
            if (proxyUrl != null && proxyUrl.Length > 0)
            {
                IWebProxy p = new WebProxy(proxyUrl, true);
                if (username.Length > 0)
                {
                    p.Credentials = new NetworkCredential(username, password);
                }
                m_service.Proxy = p;
            }
            else
            {
                m_service.Proxy = null;
            }
        }

        /// <summary>
        /// Same as the other overload, but the port is joined to the host as "host:port".
        /// </summary>
        private void SetNewProxy(string proxyHost, string username, string password, int port)
        {
            if (proxyHost != null && proxyHost.Length > 0)
            {
                IWebProxy p = new WebProxy(String.Format("{0}:{1}", proxyHost, port), true);
                if (username.Length > 0)
                {
                    p.Credentials = new NetworkCredential(username, password);
                }
                m_service.Proxy = p;
            }
            else
            {
                m_service.Proxy = null;
            }
        }

        /// <summary>
        /// Shows the dialog modally and returns whatever Result it holds after closing.
        /// </summary>
        private RESULT ShowConnDlg()
        {
            NoConnDlg noconn = new NoConnDlg();

            noconn.ShowDialog();

            return noconn.Result;
        }
    }
}
