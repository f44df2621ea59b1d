/*
 * Reads the install path and update settings, asks a web service for the client update list, lets
 * an Updater compare it with local files, and can then show a download dialog before launching
 * UpdateIGSSClient.exe. CheckVersion drives the sequence and calls ReadConfig first, because that
 * sets the path, log and Options that the proxy setup, service call and launch need. The same
 * service object is handed to the download form in the constructor. Setup failures show a message
 * and end the process with exit code 1.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IGSS.Update.Core;

namespace IgssUpdateStarter
{
	/// <summary>
	/// Checks for a newer version on the server and updates files if needed
	/// </summary>
	public class UpdaterStarter
	{
		private IGSS.Update.Core.localhost.UpdateIgssService m_service;

		/// <summary>
		/// Filled by GetUpdateList and passed to Updater.StartCheckVersion.
		/// </summary>
		private object[] m_ServerVersion;

		// (e. g. "C:\Program Files\IGSS")
		private string m_strGssPath;

		/// <summary>
		/// Set through the out parameter of Config.ReadConfig; null until ReadConfig has run.
		/// </summary>
		private IGSS.Update.Core.SharedConfig Options;

		private Log m_log;

		private Updater updater;

		private Form1 form;

		public UpdaterStarter()
		{
			m_service = new IGSS.Update.Core.localhost.UpdateIgssService();

			// The same version literal is also used for the registry lookup and the update list
			// request.
			form = new Form1("V7.00.00", "updates", m_service);
		}

		/// <summary>
		/// Read the IgssStarter config file igssupdateconfig.xml
		/// from file and store it in the Options
		/// member. 
		/// If reading fails => Quit.
		/// </summary>
		private void ReadConfig()
		{
			bool updateIgss;
			// Passed to Config so that its errors appear as message boxes through HandleError.
			HandleErrorCallback c = new HandleErrorCallback(HandleError);

			try
			{
				// Get the installation path from the registry. Throws
				// SecurityException if not registry read access.
				m_strGssPath = Reg.GetPath("V7.00.00");
			}
			catch (System.Security.SecurityException /*exc*/)
			{
				MessageBox.Show(IGSS.Update.Core.Properties.Resources.SecurityRegException);
				// Exit ends the process, so the code below never runs without a path.
				System.Environment.Exit(1);
			}

			// Catches both a missing and an empty registry value.
			if (m_strGssPath == null || m_strGssPath.Length == 0) {
				MessageBox.Show(IGSS.Update.Core.Properties.Resources.NoValidInstallation);
				System.Environment.Exit(1);
			}

			m_log = Log.GetLogger();

			Config conf = new Config(m_strGssPath, c);

			// The first read passes false; if it fails, the old file is deleted and the read is
			// retried with true.
			if (!conf.ReadConfig(false, out Options, out updateIgss))
			{
				// Delete old config file
				string file = "igssupdateconfig.xml";
				// The name is relative, so it resolves against the current working directory, not
				// the install path.
				if (File.Exists(file))
				{
					try
					{
						File.Delete(file);
					}
					catch (Exception e)
					{
						MessageBox.Show(IGSS.Update.Core.Properties.Resources.DeleteConfigFileError + " " + file + ". Message: " + e.Message);
						System.Environment.Exit(1);
					}
				}

				// Try to read the new generation config file
				if (!conf.ReadConfig(true, out Options, out updateIgss))
				{
					MessageBox.Show(IGSS.Update.Core.Properties.Resources.ConfigFileReadError + " " + conf.SharedConfig.ConfigFile + " and " + conf.UserOptions.ConfigFile);
					System.Environment.Exit(1);
				}
			}

			Assembly exec = Assembly.GetExecutingAssembly();
			if (exec == null)
			{
				MessageBox.Show(IGSS.Update.Core.Properties.Resources.ExecutingAssemblyError);
				System.Environment.Exit(1);
			}

			// Version data comes from the file of the running executable.
			IGSS.IgssBuild build = IGSS.Build.GetVersionInfo(exec.Location);
			if (build.Major != 7 && build.Minor != 0)
				System.Environment.Exit(1);
		}

		public void CheckVersion(string[] args)
		{
			try
			{
				// Starts up an dialog for the user during the web service call
				// and die check of the server syntax version.
				StartupNotification notifier = new StartupNotification();
				// Show followed by DoEvents lets the notification paint before the blocking config
				// read and service call.
				notifier.Show();
				Application.DoEvents();

				ReadConfig();

				try
				{
					m_service.Url = Options.WebserviceUrl;
					// Port 80 keeps the host as given; other ports are appended, so host "proxy"
					// with port 8080 becomes "proxy:8080".
					if (Options.ProxyPort != 80)
						SetNewProxy(Options.ProxyHost, Options.ProxyUsername, Options.ProxyPassword, Options.ProxyPort);
					else
						SetNewProxy(Options.ProxyHost, Options.ProxyUsername, Options.ProxyPassword);

					// Requests the list for "V7.00.00Client".
					m_ServerVersion = m_service.GetUpdateList("V7.00.00" + "Client");
				}
				catch (Exception ex)
				{
					m_log.WriteLogFile(-1, GetType().ToString() + ex.Message + ex.StackTrace);
					ErrorMessageBox.Show("IgssUpdateStarter", IGSS.Update.Core.Properties.Resources.GetUpdateListFailed, ex.Message, MessageBoxIcon.Hand);
					// Returns without launching the client.
					return;
				}

				updater = new Updater(form.SetupCallbacks(), Reg.GetPath("V7.00.00"));

				int nrMaxSeconds = 600;
				TimeSpan timeWaited = new TimeSpan(0);
				double nrMilliWaits = 100;

				System.Collections.Generic.List<IGSS.Update.Core.localhost.UpdateList> DlList = new System.Collections.Generic.List<IGSS.Update.Core.localhost.UpdateList>();

				updater.StartCheckVersion(m_ServerVersion, DlList);

				// Polls every 100 ms for at most 600 seconds (about 6000 rounds); DoEvents keeps
				// form callbacks running, and on timeout the code goes on with whatever UpdateList
				// holds.
				while (!updater.DoneCheck && !updater.Stopped)
				{
					timeWaited += TimeSpan.FromMilliseconds(nrMilliWaits);

					if (timeWaited.TotalSeconds > nrMaxSeconds)
					{
						// quit anyway
						break;
					}
					System.Threading.Thread.Sleep((int)nrMilliWaits);
					Application.DoEvents();
				}

				if (updater.UpdateList.Count > 0)
				{
					DialogResult ret = DialogResult.Yes;

					bool bQuiet = false;
					// An exact "--quiet" argument skips the question and behaves as a Yes.
					foreach (string arg in args)
						if (arg == "--quiet")
							bQuiet = true;

					notifier.Close();

					if (!bQuiet)
						ret = MessageBox.Show(IGSS.Update.Core.Properties.Resources.UpdateMessage, IGSS.Update.Core.Properties.Resources.UpdateTitle,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question);

					if (ret == DialogResult.Yes)
					{
						//Yes to update
						try
						{
							TransferNewClient(updater.UpdateList);
						}
						catch (Exception ex)
						{
							ErrorMessageBox.Show("IgssUpdateStarter", IGSS.Update.Core.Properties.Resources.TransferFailed, ex.Message, MessageBoxIcon.Hand);
							// A failed transfer returns before the new version is started.
							return;
						}
					}
				}

				// Start the new version.
				StartNewVersion();
			}
			catch (Exception exc)
			{
				// m_log is still null if the failure happened before ReadConfig set it.
				if (m_log != null)
					m_log.WriteLogFile(-1, GetType().ToString() + exc.Message);
				MessageBox.Show(exc.Message + exc.StackTrace);
			}
			return;
		}

		/// <summary>
		/// Shows the download dialog for the given list of updates.
		/// </summary>
		/// <param name="updates"></param>
		private void TransferNewClient(System.Collections.Generic.List<IGSS.Update.Core.localhost.UpdateList> updates)
		{
			form.DownloadList = updates;
			// ShowDialog blocks until the download form closes.
			form.ShowDialog();

			return;
		}

		public void StartNewVersion()
		{
			System.Diagnostics.Process p = new System.Diagnostics.Process();

			string coreFile = Path.Combine(m_strGssPath, "UpdateIGSSClient.exe");
			if (File.Exists(coreFile))
			{
				p.StartInfo.FileName = coreFile;
				// Exited is only raised with EnableRaisingEvents set; the handler then ends this
				// process with code 0.
				p.EnableRaisingEvents = true;
				p.Exited += p_Exited;
				p.Start();
			}
			else
			{
				m_log.WriteLogFile(-1, "Could not find the executable");
				MessageBox.Show("Could not find the executable " + coreFile);
			}
		}

		void p_Exited(object sender, EventArgs e)
		{
			Environment.Exit(0);
		}

		public void HandleError(string msg)
		{
			MessageBox.Show(msg);
		}

		private void SetNewProxy(string proxyUrl, string username, string password)
		{
			if (proxyUrl != null && proxyUrl.Length > 0)
			{
				// The true argument makes local addresses bypass the proxy.
				System.Net.IWebProxy myproxy = new System.Net.WebProxy(proxyUrl, true);
				// Credentials are only set for a non-empty user name.
				if (username.Length > 0)
					myproxy.Credentials = new System.Net.NetworkCredential(username, password);
				m_service.Proxy = myproxy;
			}
			else
				m_service.Proxy = null;
		}

		private void SetNewProxy(string proxyHost, string username, string password, int port)
		{
			if (proxyHost != null && proxyHost.Length > 0)
			{
				System.Net.IWebProxy myproxy = new System.Net.WebProxy(string.Format("{0}:{1}", proxyHost, port), true);
				if (username.Length > 0)
					myproxy.Credentials = new System.Net.NetworkCredential(username, password);
				m_service.Proxy = myproxy;
			}
			else
				m_service.Proxy = null;
		}

		private RESULT ShowConnDlg()
		{
			NoConnDlg dlg = new NoConnDlg();
			dlg.ShowDialog();
			// The dialog is modal, so Result is read after it closes.
			return dlg.Result;
		}
	}
}
