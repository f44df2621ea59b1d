/*
 * Static wrappers reach the plant system in two ways. The first is unmanaged DLL calls, which fill
 * buffers allocated with Marshal.AllocHGlobal and read back as ANSI strings. The second is .NET
 * Remoting calls on a worker proxy that getWorker builds from a port read from the profile. When a
 * worker or system call throws, the wrapper logs it through logEvent and returns a fallback value
 * (false, null, empty, "???" or -1). Wrappers that take a MobilePage also call ErrMsg.reportError,
 * which stores the messages in Session and redirects that page to ErrMsg.aspx. Wrappers without a
 * caller only log.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Web.UI;
using PortalUtilServerWorker;
using System.Web.UI.MobileControls;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Channels;

namespace IgssPortal
{
	/// <summary>
	/// Summary description for IgssAccess.
	/// The IgssAccess class provides wrapper methods
	/// for all external method calls to the real IGSS system.
	/// </summary>
	public class IgssAccess
	{
		// DLL methods (UNMANAGED method calls)
		// ----------------------------------------
		[DllImportAttribute("msacsupp7.dll")]
		private static extern int getLanguage(IntPtr clang, int len);	
		/// <summary>
		/// The wrappers below treat the native return value as a length: a positive count means the
		/// buffer holds a string worth reading, and zero or less keeps the wrapper's default.
		/// </summary>
		[DllImportAttribute("msacsupp7.dll")]
		private static extern int getSecLanguage(IntPtr clang, int len);	
		[DllImportAttribute("msacsupp7.dll")]
		private static extern int getODBCdsn(IntPtr dsn, int len);	
		[DllImportAttribute("msacsupp7.dll")]
		private static extern bool logLine(int level, String line);
		[DllImportAttribute("msacsupp7.dll")]
		private static extern int getCfgPath(IntPtr path, int len);
		[DllImportAttribute("msacsupp7.dll")]
		private static extern int getCfgName(IntPtr name, int len);
		[DllImportAttribute("msacsupp7.dll")]
		private static extern double Conv2LocalTime(double utcTime);
		[DllImportAttribute("msacsupp7.dll")]
		private static extern double Conv2UTCTime(double localTime);

		// W95 specific
		[DllImportAttribute("shmemmgr7.dll")]
		private static extern int myGetPrivateProfileInt(String lpSection, 
			String lpItem, int dwDefault, int regDest);

		/// <summary>
		/// Both profile wrappers pass 0 for regDest and prefix every section with "IgssPortal".
		/// </summary>
		[DllImportAttribute("shmemmgr7.dll")]
		private static extern int myGetPrivateProfileString(String lpSection, 
			String lpItem, String lpDefault, IntPtr lpBuf, int nSize, int regDest);


		// IGSSaccess methods
		// -------------------------------------

		//-----------------------------------------------------------------------
		public static bool validateUser(String user, String pwd, MobilePage caller)
		{
			// Each call builds a fresh proxy through getWorker, so the port is read from the
			// profile again every time.
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			bool retVal = false;
			try
			{
				// If the worker throws, retVal stays false, so the user is treated as not valid,
				// and the caller is sent to the error page.
				retVal = worker.validateUser(user, pwd);
			}
			catch (Exception e)
			{
				logEvent(-1,"validateUser: Util server call failed: " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDUTILSERVER", "validateUser: " + e.Message);				
			}
            return retVal;
		}
        			
		//-----------------------------------------------------------------------
		public static String getLanguage()
		{
			// Every failure path returns this default: an exception anywhere in the try block
			// skips the assignment below.
			String lang = "en";

			try
			{
				IntPtr buf;
				buf = Marshal.AllocHGlobal(4);
				// The native call is given a length of 3, room for a two-letter code and its
				// terminator, inside a 4-byte buffer.
				int retVal = getLanguage(buf, 3);
				// A result below 3 means no primary language was delivered, so the secondary
				// language is read into the same buffer.
				if (retVal < 3) 
					retVal = getSecLanguage(buf, 3);
				String s = Marshal.PtrToStringAnsi(buf);
				Marshal.FreeHGlobal(buf);            
				// Only the first two characters are kept; a shorter string makes Substring throw,
				// which the empty catch turns into "en".
				lang = s.Substring(0, 2);
				// Special case handling for Polish (offical Igss code is "PO", but ISO 3166 uses "PL")
				if (lang == "PO")
					lang = "PL";
			}
			catch {}

			return lang;
		}

		//-----------------------------------------------------------------------
		public static int getPrivateProfileInt(String subFolder, String lpItem, int dwDefault)
		{
			String baseSection = "IgssPortal";
			int value = dwDefault;
			try 
			{
				// Worked example: subFolder "" gives section "IgssPortal", while "Trend" gives
				// "IgssPortal\Trend". A null subFolder throws here and the default is returned.
				if (subFolder.Length > 0)
					baseSection += ("\\" + subFolder);
				value = myGetPrivateProfileInt(baseSection, lpItem, dwDefault, 0);
			}
			catch {}
			return value;
		}
		
		//-----------------------------------------------------------------------
		public static String getPrivateProfileString(String subFolder, String lpItem, String lpDefault)
		{
			String retStr = lpDefault;
			try
			{
				IntPtr buf;
				// The native call is given the same 1024 as its buffer size.
				buf = Marshal.AllocHGlobal(1024);
				String baseSection = "IgssPortal";
				if (subFolder.Length > 0)
					baseSection += ("\\" + subFolder);
				int bytesRead = 
					myGetPrivateProfileString(baseSection, lpItem, lpDefault, buf, 1024, 0);
				// When nothing is read, retStr keeps lpDefault rather than whatever is in the
				// uninitialised buffer.
				if (bytesRead > 0)
					retStr = Marshal.PtrToStringAnsi(buf);
				Marshal.FreeHGlobal(buf);
			}
			catch {}
			return retStr;
		}

		//-----------------------------------------------------------------------
		public static String getODBCdsn(MobilePage caller)
		{
			String s = "";
			try 
			{
				IntPtr buf;
				buf = Marshal.AllocHGlobal(128);
				// A DSN that cannot be read leaves s empty; the caller is only redirected when an
				// exception occurs, not when retVal is zero.
				int retVal = getODBCdsn(buf, 128);
				if (retVal > 0) 
					s = Marshal.PtrToStringAnsi(buf);
				Marshal.FreeHGlobal(buf);
			}
			catch (Exception e)
			{
				logEvent(-1,"Failed getODBCdsn " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDSYSCALL", "getODBCdsn: " + e.Message);
			}
			return s;
		}
		
		//-----------------------------------------------------------------------
		public static String getCfgPath(MobilePage caller)
		{
			String s = "";
			try 
			{
				IntPtr buf;
				buf = Marshal.AllocHGlobal(512);
				int retVal = getCfgPath(buf, 512);
				if (retVal > 0) 
					s = Marshal.PtrToStringAnsi(buf);
				Marshal.FreeHGlobal(buf);
			}
			catch (Exception e)
			{
				logEvent(-1,"Failed getCfgPath " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDSYSCALL", "getCfgPath: " + e.Message);
			}
			return s;
		}
		
		//-----------------------------------------------------------------------
		public static String getCfgName(MobilePage caller)
		{
			String s = "";
			try 
			{
				IntPtr buf;
				buf = Marshal.AllocHGlobal(512);
				int retVal = getCfgName(buf, 512);
				if (retVal > 0) 
					s = Marshal.PtrToStringAnsi(buf);
				Marshal.FreeHGlobal(buf);
			}
			catch (Exception e)
			{
				logEvent(-1,"Failed getCfgName " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDSYSCALL", "getCfgName: " + e.Message);
			}
			return s;
		}

		//-----------------------------------------------------------------------
		public static int getMaxPortalUsers()
		{
			// A fixed limit, independent of any configuration or licence data.
			return 20;
		}

		//-----------------------------------------------------------------------
		public static bool hasEditRight(String areaName, String objName, int atom, String user, MobilePage caller)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			bool retVal = false;
			try
			{
				retVal = worker.hasEditRight(areaName, objName, atom, user);
			}
			catch (Exception e)
			{
				logEvent(-1,"hasEditRight: Util server call failed: " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDUTILSERVER", "hasEditRight: " + e.Message);				
			}
            return retVal;
		}
		
		//-----------------------------------------------------------------------
		public static bool hasAckRight(String areaName, String objName, String user, MobilePage caller)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			bool retVal = false;
			try
			{
				retVal = worker.hasAckRight(areaName, objName, user);
			}
			catch (Exception e)
			{
				logEvent(-1,"hasAckRight: Util server call failed: " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDUTILSERVER", "hasAckRight: " + e.Message);				
			}
            return retVal;
		}
		
		//-----------------------------------------------------------------------
		public static void AckAlarm(String areaName, String objName, int almno, MobilePage caller)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			try
			{
				worker.AckAlarm(areaName, objName, almno);
			}
			catch (Exception e)
			{
				logEvent(-1,"AckAlarm: Util server call failed: " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDUTILSERVER", "AckAlarm: " + e.Message);				
			}
		}
		
		//-----------------------------------------------------------------------
		public static String getAlmTitle(int almno)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			// Without a caller page there is no error redirect; "???" is returned so a title can
			// still be displayed.
			String retVal = "???";
			try
			{
				retVal = worker.getAlmTitle(almno);
			}
			catch (Exception e)
			{
				logEvent(-1,"getAlmTitle: Util server call failed: " + e.Message);
			}
			return retVal;
		}
		
		//-----------------------------------------------------------------------
		public static int getAlmPrio(int almno)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			// -1 marks an unknown priority when the worker call fails.
			int prio = -1;
			try
			{
				prio = worker.getAlmPrio(almno);
			}
			catch (Exception e)
			{
				logEvent(-1,"getAlmPrio: Util server call failed: " + e.Message);
			}
			return prio;
		}
		
		//-----------------------------------------------------------------------
		public static void logEvent(int level, String line)
		{
			try 
			{
				// Errors from the logging DLL itself are swallowed, so the many catch blocks that
				// call logEvent can never throw a second exception.
				logLine(level, line);
			}
			catch {}
		}
		
		//-----------------------------------------------------------------------
		public static String getReportDBname(MobilePage caller)
		{
			// The two parts are joined with no separator added: a path "P\" and a name "Plant"
			// give "P\Plant.MDB". If either call fails, its part is empty and the caller has
			// already been redirected.
			return getCfgPath(caller) + getCfgName(caller) + ".MDB";
		}
		
		//-----------------------------------------------------------------------
		private static PortalUtilServerWorker.CPortalUtilServerWorker getWorker()
		{
			// Passing "IgssPortal" as subFolder makes the section "IgssPortal\IgssPortal"; 8080 is
			// used when the item is absent or the profile call throws.
			int port = getPrivateProfileInt("IgssPortal", "UtilServerPort", 8080);
			try 
			{
				// The registration is process-wide and is repeated on every call; a failure is
				// only logged at level 1, and a worker object is still constructed below.
				RemotingConfiguration.RegisterWellKnownClientType(
					typeof(PortalUtilServerWorker.CPortalUtilServerWorker),
					"http://localhost:" + port + "/workerUri" );
			}
				catch(Exception ex)
			{
				logEvent(1,"getWorker failed (port=" + port + "): " + ex.Message);
			}

			// With the type registered as a well-known client type, new yields a remoting proxy
			// for the URL above rather than a local instance.
			return new PortalUtilServerWorker.CPortalUtilServerWorker();
		}

		//-----------------------------------------------------------------------
		public static ArrayList getRepFormats(int fmtType, MobilePage caller)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			ArrayList retVal = null;
			try
			{
				// Callers must handle a null list, which is returned when the worker call fails.
				retVal = worker.getRepFormats(fmtType);
			}
			catch (Exception e)
			{
				logEvent(-1,"getRepFormats: Util server call failed: " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDUTILSERVER", "getRepFormats: " + e.Message);
			}
			return retVal;
		}

		//-----------------------------------------------------------------------
		public static ArrayList getRepFmtObjects(int fmtID, MobilePage caller)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			ArrayList retVal = null;
			try
			{
				retVal = worker.getRepFmtObjects(fmtID);
			}
			catch (Exception e)
			{
				logEvent(-1,"getRepFmtObjects: Util server call failed: " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDUTILSERVER", "getRepFmtObjects: " + e.Message);
			}
			return retVal;
		}
		
		//-----------------------------------------------------------------------
		public static void launchReport(int repType, String args, MobilePage caller)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			try
			{
				worker.launchReport(repType, args);
			}
			catch (Exception e)
			{
				logEvent(-1,"launchReport: Util server call failed: " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDUTILSERVER", "launchReport: " + e.Message);
			}
		}
		
		//-----------------------------------------------------------------------
		public static void launchGraph(String args, String strPortalDir, String username, MobilePage caller)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			try
			{
				// The worker takes username before strPortalDir, the reverse of this wrapper's
				// parameter order.
				worker.launchGraph(args, username, strPortalDir);
			}
			catch (Exception e)
			{
				logEvent(-1,"launchGraph: Util server call failed: " + e.Message);
				ErrMsg.reportError(caller, "IDS_ERR_FAILEDUTILSERVER", "launchGraph: " + e.Message);
			}
		}
		
		//-----------------------------------------------------------------------
		public static ArrayList gethdmData(HDMDATATYPE type, DateTime begTime, int count, 
			String obj, String area, int repFmt, ArrayList objList)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			ArrayList retVal = null;
			try
			{
				// No caller page is passed, so a failure only logs and returns null; the caller
				// must check for it.
				retVal = worker.gethdmData(type, begTime, count, obj, area, repFmt, objList);
			}
			catch (Exception e)
			{
				logEvent(-1,"gethdmData: Util server call failed: " + e.Message);
			}
            return retVal;
		}
		
		//-----------------------------------------------------------------------
		public static bool puthdmData(HDMDATATYPE type, int repix, DateTime time, double val)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			bool retVal = false;
			try
			{
				// False covers both a rejected write and a failed remoting call; the two cannot be
				// told apart here.
				retVal = worker.puthdmData(type, repix, time, val);
			}
			catch (Exception e)
			{
				logEvent(-1,"puthdmData: Util server call failed: " + e.Message);
			}
            return retVal;
		}
		
		//-----------------------------------------------------------------------
		public static void saveUserProfile(ArrayList profile, String userName)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			try
			{
				// A failed save is only logged; the user gets no error page and the profile is not
				// stored.
				worker.saveUserProfile(profile, userName);
			}
			catch (Exception e)
			{
				logEvent(-1,"saveUserProfile: Util server call failed: " + e.Message);
			}
		}
		
		//-----------------------------------------------------------------------
		public static ArrayList readUserProfile(String userName)
		{
			PortalUtilServerWorker.CPortalUtilServerWorker worker = getWorker();
			ArrayList retVal = null;
			try
			{
				// Null is returned when the read fails, the same value as before any call was
				// made.
				retVal = worker.readUserProfile(userName);
			}
			catch (Exception e)
			{
				logEvent(-1,"readUserProfile: Util server call failed: " + e.Message);
			}
			return retVal;
		}
	}
}
