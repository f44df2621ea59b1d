/*
 * Downloads a list of update files over HTTP, unpacks and checks each one, then installs it over
 * the current copy after saving that copy to a backup folder. TransferFiles runs the steps for
 * each file in turn: it downloads the archive into TargetPath, unzips it beside the archive,
 * compares the MD5, then calls BackupAndCopyFile. BackupAndCopyFile copies the installed file into
 * the folder made by CreateBackupDir and then overwrites it. A timer started in TransferFiles
 * works out the transfer rate from m_bytes and m_iTime while the read loop fills them. Progress
 * and errors go out through the Callbacks delegates, and unzipped .reg and menu.xml paths are
 * collected for the caller through RegFiles and MenuXml.
 */
using System;
using System.Net;
using System.IO;
using IGSS.Update.Core.localhost;
using IGSS.Compression;
using IGSS.Utilities;

namespace IGSS.Update.Core
{
	public class HttpUrlBackup
	{
		/**
		 * Member Variables
		 */
		// Local variables
		private string m_strGssPath ;
		/// <summary>
		/// Timestamped folder under m_strGssPath set by CreateBackupDir; BackupAndCopyFile builds
		/// its backup paths from it, so CreateBackupDir must run first, as TransferFiles does.
		/// </summary>
		private string m_BackupDir;
		private Log m_log = Log.GetLogger();
		/// <summary>
		/// Timer period in milliseconds; OnTimerEvent also adds it to m_iTime on each tick, so the
		/// rate is only right while both uses share this value.
		/// </summary>
		private int m_iInterval = 1000;// 1 seconds
		// Transfer variables
		private long m_bytes;
		/// <summary>
		/// Bytes per second from OnTimerEvent, passed to updatelabel; it is 0 until the first tick
		/// and keeps its last value across files until the next tick.
		/// </summary>
		private double m_rate;
		/// <summary>
		/// Milliseconds counted for the current file, reset together with m_bytes.
		/// </summary>
		private int m_iTime;
		private UpdateIgssService m_service;
		private System.Collections.Generic.List<string> m_regfiles;
		private string m_menuxml;
		private Callbacks callbacks;
		/// <summary>
		/// Checked only at the start of each file, so a download already running finishes, and
		/// breaking out still ends TransferFiles with true.
		/// </summary>
		public bool CancelRequested = false;
		/// <summary>
		/// Receives the exception from a failed unzip just before TransferFiles aborts the thread.
		/// </summary>
		public ReportException m_reportException = null;

		/// <summary>
		/// Full local paths of unzipped files whose path contains .reg, in download order.
		/// </summary>
		public System.Collections.Generic.List<string> RegFiles
		{
			get
			{
				return m_regfiles;
			}
		}

		/// <summary>
		/// Path of the last unzipped file whose path contains menu.xml, or empty if none;
		/// MakeMenuList.CreateMenuItems returns true without work for an empty string.
		/// </summary>
		public string MenuXml
		{
			get
			{
				return m_menuxml;
			}
		}

		public HttpUrlBackup( string GssPath, Callbacks callbacks, UpdateIgssService service )
		{
			this.callbacks = callbacks;
			m_strGssPath = GssPath ;
			m_service = service;
			m_regfiles = new System.Collections.Generic.List<string>();
			m_menuxml = string.Empty;
		}

		/// <summary>
		/// Returns false on a null list, a failed download, write, timestamp or MD5 check, or a
		/// thread abort. Read-only or overwrite problems in the install step only raise GlobalError
		/// and do not stop the loop. Each file can advance incrementBar up to four times: after
		/// download, unzip, MD5 check and install.
		/// </summary>
		public bool TransferFiles(System.Collections.Generic.List<UpdateList> downloadList, string TargetPath, string strLocation, ref int GlobalError)
		{
			string strSource = "";
			string strTarget = "";
			string strUpdateDir = "";
			bool readNext = true;
			int bufferSize = 1024;
			byte[] barray = new byte[ bufferSize ];
			int count = 0;
			Util util = new Util();
			string md5sum = "";
			Zip libzip = new Zip();
			// Setup timer for rate 
			System.Timers.Timer transferIntervalTimer = new System.Timers.Timer();
			UpdateList aList = new UpdateList();

			if ( null == downloadList )
				return false;

			// The timer keeps ticking across all files; per-file timing comes from resetting
			// m_iTime, not from restarting the timer.
			transferIntervalTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerEvent);
			transferIntervalTimer.Interval = m_iInterval;
			transferIntervalTimer.Enabled = true;

			// Create folder for update
			IOHelper.CreateDir(TargetPath);
			// Create directory for backuped files
			if ( ! CreateBackupDir() )
				return false;
			// Download The Update Files
			count = downloadList.Count;
			for(int i = 0; i < count; i++)
			{
				if(CancelRequested)
					break;
				aList = downloadList[i];

				//non-root dir file
				if ( aList.path.Length != 0 )
				{
					//path is a directory
					if ( aList.path.EndsWith( @"\" ) )
					{
						// Directory entry: a path such as help\ creates TargetPath\help and
						// becomes help/ in the URL, with the archive name appended directly.
						string targetpathname = aList.path.TrimEnd('\\');
						string updatepath = TargetPath + "\\" + targetpathname;
						IOHelper.CreateDir( updatepath );
						string sourcepathname = aList.path.Replace(@"\","/");
						strSource = strLocation 
							+ @"/" 
							+ sourcepathname
							+ Zip.GetZipFileName(aList.name);
					}
					else
					{
						// A path without a trailing backslash gets a slash added before the
						// archive name.
						strSource = strLocation 
							+ @"/" 
							+ aList.path 
							+ @"/"
							+ Zip.GetZipFileName(aList.name);
					}
				}
				//at root
				else
				{
					strSource = strLocation
						+ @"/"+ Zip.GetZipFileName(aList.name);
				}

				// The outer try covers creating and setting up the request; the inner try covers
				// the response, the file write and the timestamps.
				try
				{
					if ( m_log != null )
						m_log.WriteLogFile(-1, string.Format(System.Globalization.CultureInfo.CurrentCulture,Properties.Resources.IDS_DOWNLOADING_FILE, strSource) );

					// Create web request
					HttpWebRequest webReq = (HttpWebRequest)WebRequest.Create(strSource);
					webReq.KeepAlive = false;
					webReq.Proxy = m_service.Proxy;

					try
					{
						// Connect and Get the Response
						HttpWebResponse webResp = (HttpWebResponse)webReq.GetResponse();
						Stream S = webResp.GetResponseStream();

						// Get remote file details
						strTarget = TargetPath + "\\" + aList.path  + Zip.GetZipFileName(aList.name);
						readNext = true;

						//make a clean copy
						if ( File.Exists( strTarget ) )
						{
							File.Delete( strTarget );
						}

						// Create the local file
						try
						{
							// CreateNew throws if the file exists, which is why any earlier copy
							// is deleted just before.
							FileStream writeStream = new FileStream( strTarget, FileMode.CreateNew);
							BinaryReader readBreaks = new BinaryReader(S);
							BinaryWriter writeStreamTarget = new BinaryWriter(writeStream);
							m_bytes = 0; 
							m_iTime = 0;
							// ReadBytes returns fewer than bufferSize bytes only at end of stream,
							// so a short chunk ends the loop: 2500 bytes are read as 1024, 1024,
							// 452. A length that is an exact multiple of 1024 ends with one empty
							// read, which writes nothing.
							while ( readNext ) 
							{
								// Read from stream
								barray = readBreaks.ReadBytes(bufferSize);
								//wait
								m_bytes += barray.Length;
								if ( null != callbacks.updatelabel )
									callbacks.updatelabel( aList.name, aList.size, m_bytes, m_rate, LABELINFO.DOWNLOADING );
								// Write to file.
								writeStreamTarget.Write(barray);
								// Check read next status
								if ( barray.Length != bufferSize )
									readNext = false;
							}

							writeStreamTarget.Close();
							writeStream.Close();
						}
						catch ( System.Threading.ThreadAbortException )
						{
							// A thread abort during the write ends the transfer without calling
							// handleError.
							return false;
						}
						catch(Exception ex)
						{
							if ( m_log != null )
								m_log.WriteLogFile(-1, Properties.Resources.IDS_CRFILEFAILED + " " + strTarget + ":" + ex.Message.ToString());
							callbacks.handleError( Properties.Resources.IDS_CRFILEFAILED  + " " +  strTarget );
							return false;
						}

						// Cleanup & inform of success
						try
						{
							// Timestamps come from the list entry; a failure here fails the whole
							// transfer.
							File.SetCreationTime(strTarget, aList.creationtime );
							File.SetLastWriteTime(strTarget, aList.lastwritetime );
						}
						catch(Exception ex)
						{
							if ( m_log != null )
								m_log.WriteLogFile(-1, Properties.Resources.IDS_ERR_SETDATE + " " + ex.Message.ToString());
							callbacks.handleError(Properties.Resources.IDS_ERR_SETDATE);
							return false;
						}

						webResp.Close();
						webReq.Abort();
						// strUpdateDir names the downloaded archive file; the MD5 mismatch message
						// below reports this path.
						strUpdateDir = TargetPath + "\\" + aList.path  + Zip.GetZipFileName(aList.name);
						if( m_log != null )
							m_log.WriteLogFile(-1, Properties.Resources.IDS_LOG_DL + aList.path + aList.name + Properties.Resources.IDS_LOG_DL_LOC + strUpdateDir );

					}//try
					catch(WebException webExcp)
					{
						if ( m_log != null )
							m_log.WriteLogFile(-1, Properties.Resources.IDS_RESP_SERVER + webExcp.Message.ToString());
						callbacks.handleError(Properties.Resources.IDS_RESP_SERVER);
						return false;
					}

				}
				catch ( System.Threading.ThreadAbortException )
				{
					if ( m_log != null )
						m_log.WriteLogFile(-1, Properties.Resources.IDS_TRANSFERSTOPPEDBYUSER);
					return false;
				}
				catch(WebException webExcp)
				{
					if ( m_log != null )
						m_log.WriteLogFile(-1, Properties.Resources.IDS_RESP_SERVER + webExcp.Message.ToString());
					callbacks.handleError(Properties.Resources.IDS_RESP_SERVER);
					return false;
				}

				if ( callbacks.incrementBar != null )
					callbacks.incrementBar(1);

				// Complete! 
				string localFileName = TargetPath + "\\" + aList.path +  aList.name;
				if ( null != callbacks.updatelabel )
					callbacks.updatelabel( aList.name, aList.size, m_bytes, m_rate, LABELINFO.DECOMPRESSING );

				m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "Unzipping");

				if ( File.Exists( localFileName ) )
					File.Delete( localFileName );

				try 
				{ 
					Zip.UnzipFile(strTarget,localFileName); 
				}
				catch ( Exception ex )
				{
					// An unzip failure is handed to m_reportException and the current thread is
					// aborted, so no later step runs for this file and the transfer ends with a
					// ThreadAbortException raised here.
					if ( null != m_reportException )
						m_reportException( ex );
					System.Threading.Thread.CurrentThread.Abort();
				}

				Build newbuild = new Build();
				// Version logging is best effort; any failure is ignored.
				try{ m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "Version of localfile: " + Build.GetLocalBuildNo(localFileName) ); }
				catch{}

				// Check if .reg-file
				if ( localFileName.IndexOf(".reg") != -1 )
					m_regfiles.Add( localFileName );

				// Both checks are substring tests on the whole path; the .reg check above adds
				// every match, while this one keeps only the last file seen.
				if ( localFileName.IndexOf("menu.xml") != -1 )
					m_menuxml = localFileName;

				if ( callbacks.incrementBar != null )
					callbacks.incrementBar(1);

				try	
				{ 
					// Calculate md5sum
					if ( null != callbacks.updatelabel )
						callbacks.updatelabel( aList.name, aList.size, m_bytes, m_rate, LABELINFO.FILEINTEGRITY );

					// Compared as an exact string against strMd5sum from the list, so both must
					// share the format and letter case produced by Util.MD5sum.
					md5sum = Util.MD5sum(localFileName);

					if ( md5sum != aList.strMd5sum )
					{
						string err = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.IDS_MD5SUMMISMATCH, strUpdateDir);
						if ( m_log != null )
							m_log.WriteLogFile(-1, err);
						callbacks.handleError( err );
						err = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.IDS_MD5SUMEXPECT, aList.strMd5sum);
						if (m_log != null)
							m_log.WriteLogFile(-1, err);
						err = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.IDS_MD5SUMACT, md5sum);
						if (m_log != null)
							m_log.WriteLogFile(-1, err);
						return false;
					}
					if ( callbacks.incrementBar != null )
						callbacks.incrementBar(1);
				}
				catch ( System.Threading.ThreadAbortException )
				{
					return false;
				}
				catch
				{
					// Any other error while hashing fails the transfer with a generic message and
					// does not log the exception.
					callbacks.handleError(Properties.Resources.IDS_MD5SUMERROR);
					return false;
				}

				if ( null != callbacks.updatelabel )
					callbacks.updatelabel( aList.name, aList.size, m_bytes, m_rate, LABELINFO.INSTALLING );

				m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "call BackupAndCopyFile");

				// Backup old file
				if ( BackupAndCopyFile( aList , TargetPath, ref GlobalError ) )
				{
					// A false result from BackupAndCopyFile only skips this progress step; the
					// loop goes on to the next file.
					if ( callbacks.incrementBar != null )
						callbacks.incrementBar(1);
				}
			} // for(int i = 0; i < count; i++)
			// Reached after all files or after CancelRequested; both return true.
			transferIntervalTimer.Enabled = false;
			return true;

		}

		/// <summary>
		/// Saves the installed file named by Updater.GeneratePath into the backup folder under the
		/// same relative path, then copies the unzipped file from TargetPath over it. A read-only
		/// target is skipped and counted in GlobalError, as is any failure while overwriting; both
		/// still return true. False comes only from errors while preparing or making the backup, or
		/// from a thread abort.
		/// </summary>
		private bool BackupAndCopyFile( UpdateList aList, string TargetPath, ref int GlobalError)
		{
			string strExt = "";
			FileInfo fileinfo = null;
			try
			{
				// Initialise varible to correct folder
				string strSourceFile = m_BackupDir;

				// Create the correct subdir
				if ( aList.path.Length != 0 )
					strSourceFile += (@"\" + aList.path.TrimEnd('\\'));

				m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "Creating directory");
				// Mirrors aList.path under the backup folder so the copy below has somewhere to
				// go; a backup already there with the same name is removed next.
				IOHelper.CreateDir(strSourceFile);
				m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "after create directory");
				//remove old file if there was one
				File.Delete( m_BackupDir+"\\"+ aList.path + aList.name );

				string strDestFile = Updater.GeneratePath(aList, m_strGssPath );

				if ( File.Exists(strDestFile) )
				{
					m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "Making backup");
					string srcfilepath = System.IO.Path.Combine( m_BackupDir,aList.path );
					string srcfilename = System.IO.Path.Combine( srcfilepath,aList.name );

					// Overwrite is allowed, so if the same path comes twice in one run, the backup
					// holds the copy installed by the first pass.
					File.Copy( strDestFile, srcfilename, true);

					if ( m_log != null )
						m_log.WriteLogFile(-1, Properties.Resources.IDS_BACKUP_MADE + strDestFile + " " + Properties.Resources.IDS_COPY_MSG + " " + strSourceFile);
				}// Copy file to backup folder
				try
				{
					bool fileexists = File.Exists(strDestFile);
					if ( fileexists )
					{
						fileinfo = new FileInfo(strDestFile);
						strExt = fileinfo.Extension;
					}

					// A missing target leaves fileinfo null and is installed as new; strExt stays
					// empty, so the .mde delete never applies to it.
					if( fileinfo == null || ( fileinfo.Attributes & FileAttributes.ReadOnly ) != FileAttributes.ReadOnly )
					{
						strExt = strExt.ToLower(System.Globalization.CultureInfo.CurrentCulture);
						// Targets with the .mde extension are deleted before the copy rather than
						// just overwritten.
						if ( strExt == ".mde"  )
							File.Delete(strDestFile);

						//strDestFile: C:/IGSSv70/wwwroot/Portal/help/main_start.html"
						//TargetPath: C:\winnt\TEMP\IGSS_Update_18417\update 
						// aList.path = help/
						// aList.name = main_start.html
						// m_strGssPath = c:/IGSSv70/

						//copy the new file to the right place
						m_log.WriteLogFile((int)LOGLEVEL.INFORMATION, "overwriting file");

						// m_strGssPath and aList.path are joined without a separator, the same
						// layout CreateBackupDir uses for the backup folder.
						IOHelper.CreateDir(this.m_strGssPath + aList.path);

						File.Copy( TargetPath+"\\"+ aList.path + aList.name,strDestFile, true);

						File.SetCreationTime(strDestFile, aList.creationtime );
						File.SetLastWriteTime(strDestFile, aList.lastwritetime );

						if ( m_log != null )
							m_log.WriteLogFile(-1, Properties.Resources.IDS_FILE_MSG + strDestFile );
					}
					else // File is read-only
					{
						GlobalError++;
						string strContents = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.IDS_IGNOREREADONLY, fileinfo.FullName);
						strContents += "\n";
						callbacks.showContent(strContents,false);

						if ( m_log != null )
							m_log.WriteLogFile(-1, strContents);
					}
				}
				catch( Exception ex )
				{
					// Overwrite failures are counted and shown, not returned; the note about
					// running processes is added when IsIgssRunning finds one.
					GlobalError++;

					string strContents = Properties.Resources.IDS_OVERWRITE_FAILED  +  " " + ex.Message ;
					if ( this.IsIgssRunning() )
					{
						string IGSSRUNNING = "\n" + Properties.Resources.IDS_IGSS_IS_RUNNING + "\n";
						strContents += IGSSRUNNING;
					}
					if (m_log != null)
						m_log.WriteLogFile(-1, strContents );
					callbacks.showContent(strContents,false);
				}
			}
			catch ( System.Threading.ThreadAbortException )
			{
				if ( m_log != null )
					m_log.WriteLogFile(-1, Properties.Resources.IDS_BACKUPSTOPPEDBYUSER);
				return false;
			}
			catch(Exception ex)
			{
				if ( m_log != null )
					m_log.WriteLogFile(-1, Properties.Resources.IDS_BACKUP_FAILED  +  " " + ex.Message );
				callbacks.handleError(Properties.Resources.IDS_BACKUP_FAILED);
				return false;
			}
			return true;
		}// End of method


		/// <summary>
		/// Builds m_strGssPath + backup\ followed by a folder named year-month-day_ plus the time,
		/// with no zero padding in the date part. The time part joins the first three pieces of the
		/// long time string split on the culture's time separator, e.g. 14:07:09 gives 140709.
		/// Returns true in every case.
		/// </summary>
		public bool CreateBackupDir()
		{
			string backupDirName = "backup";
			string strDateTemp = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;

			// Get time and make string out of it
			string[] strArr = (System.DateTime.Now.ToLongTimeString()).Split( new string[] { System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator }, StringSplitOptions.None );
			strDateTemp += '_' + strArr[0] + strArr[1] + strArr[2];

			IOHelper.CreateDir( m_strGssPath + backupDirName );
			IOHelper.CreateDir( m_strGssPath + backupDirName + "\\" + strDateTemp );
			m_BackupDir = m_strGssPath + backupDirName +  "\\" + strDateTemp;
			return true;
		}// End of method


		/// <summary>
		/// Runs on a timer thread every m_iInterval ms. The rate is bytes per millisecond times
		/// 1000, e.g. 300000 bytes after three ticks gives 300000 / 3000 * 1000 = 100000 bytes per
		/// second. m_iTime grows before the division, so it is never zero there.
		/// </summary>
		private void OnTimerEvent( object source, System.Timers.ElapsedEventArgs args )
		{
			m_iTime += m_iInterval ;
			m_rate = m_bytes;
			m_rate /= m_iTime;
			m_rate *= 1000;
		}

		/*
		 * Check if processes are running.
		 * This can help us to detect if igss is running,
		 * however it does not mean that the user not has been logged in igss and 
		 * has not exited igss or perhaps he has used alt-enter.
		 */
		private bool IsIgssRunning()
		{
			bool retVal = false;
			string[] processes = new string[]{
					 "igss"
					 ,"7tdrv"
					 ,"7ttcpmon"
					 ,"t7t"
					 ,"mnt"
					 ,"useradm"
					 ,"jobsch"
					 ,"genhdm"
					 ,"dc"
					 ,"def"
					 ,"drvsetup"
					 ,"alm"
					 ,"sysconfig"
					 ,"odbcixv6se"
					 ,"winpager"
					 ,"portalutilserver"
					 ,"igssopcserver"
											 };
			// Returns true as soon as any listed name has a running process; GetProcessesByName
			// takes names without the .exe extension.
			foreach ( string proc in processes )
			{
				System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName( proc );
				if ( procs.Length > 0 )
				{
					retVal = true;
					break;
				}
			}
			return retVal;
		}
	}//End of Class
}//End of Namespace
