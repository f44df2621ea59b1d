/*
 * Wraps native calls in P/Invoke declarations: Windows user32 and gdi32 functions, plus exports of
 * two other DLLs that read paths, language codes and stored settings. The static helpers turn each
 * buffer-filling export into a managed result. They allocate unmanaged memory with
 * Marshal.AllocHGlobal, let the native function fill it, read it back as an ANSI string or byte
 * array, and free it. The path, language and DSN helpers swallow every exception and return a
 * default. Settings are addressed by a section and item name plus a REGISTRY_DESTINATION that
 * selects the system or the user store.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AuditTrailLib
{
	/// <summary>
	/// Handle all standard private profile formats for Windows
	/// </summary>
	public class Win32
	{
		#region IGSS specific consts
		public const string REGSECTION = "AuditTrail";

		public const string LOGLEVELS_SEC = "LogLevels";

		public const string VERSION_TEXT = "V8.0";
		public const string MUTEX_DBGLOG = "IGSS32V8_DBGLOG_MUTEX";
		#endregion

		#region DLL Imports
		[DllImport("user32.dll")]
		public static extern short GetAsyncKeyState(System.Windows.Forms.Keys vKey);

		[DllImport("gdi32.dll")]
		public static extern int BitBlt(IntPtr hdcDest,        // handle to destination DC
			int nXDest,            // x-coord of destination
			int nYDest,            // y-coord of destination
			int nWidth,            // width of destination rectangle
			int nHeight,           // height of destination rectangle
			IntPtr hdcSrc,         // handle to source DC
			int nXSrc,             // x-coordinate of source     
			int nYSrc,             // y-coordinate of source
			TernaryRasterOperations dwRop  // flags defining how colors are modified 
			);

		/// <summary>
		/// Codes passed as BitBlt's dwRop argument; each trailing comment gives the per-pixel
		/// result.
		/// </summary>
		public enum TernaryRasterOperations
		{
			SRCCOPY = 0x00CC0020, /* dest = source */
			SRCPAINT = 0x00EE0086, /* dest = source OR dest */
			SRCAND = 0x008800C6, /* dest = source AND dest */
			SRCINVERT = 0x00660046, /* dest = source XOR dest */
			SRCERASE = 0x00440328, /* dest = source AND (NOT dest ) */
			NOTSRCCOPY = 0x00330008, /* dest = (NOT source) */
			NOTSRCERASE = 0x001100A6, /* dest = (NOT src) AND (NOT dest) */
			MERGECOPY = 0x00C000CA, /* dest = (source AND pattern) */
			MERGEPAINT = 0x00BB0226, /* dest = (NOT source) OR dest */
			PATCOPY = 0x00F00021, /* dest = pattern */
			PATPAINT = 0x00FB0A09, /* dest = DPSnoo */
			PATINVERT = 0x005A0049, /* dest = pattern XOR dest */
			DSTINVERT = 0x00550009, /* dest = (NOT dest) */
			BLACKNESS = 0x00000042, /* dest = BLACK */
			WHITENESS = 0x00FF0062, /* dest = WHITE */
		}

		/// <summary>
		/// Unpinned members count on from the previous value: UNDEFINED 0, SETPORTS 1, DRIVER 2,
		/// FIRSTDRIVER 3, then LASTDRIVER is pinned to 10, so DC is 11 and the run ends at
		/// FIRSTUSERPROG 30, with LASTUSERPROG pinned to 44. Adding a member after LASTDRIVER
		/// shifts every later value up to FIRSTUSERPROG.
		/// </summary>
		public enum IGSSAPPID : int
		{
			UNDEFINED = 0,
			SETPORTS,
			DRIVER,
			FIRSTDRIVER,
			LASTDRIVER = 10,
			DC,
			GENHDM,
			DATASERVER,
			VBAEXEC,
			MAXSERVPROC,
			RUN,
			DEF,
			MNT,
			MRE,
			JOBSCH,
			WINPAGER,
			ODBCSERVER,
			OPC,
			ALARM,
			PORTALUTIL,
			_7TDRVMGR,
			DASHBOARD,
			AUDITTRAIL,
			USERPROG,
			FIRSTUSERPROG,
			LASTUSERPROG = 44
		}

		public enum APPSTATE : int
		{
			CLEAR = 0,
			SET
		}
 
		/// <summary>
		/// CONFIG and USERCONFIG are aliases of INI_SYSTEM (0) and INI_USER (1), so either name
		/// selects the same store.
		/// </summary>
		public enum REGISTRY_DESTINATION : int
		{
			INI_SYSTEM = 0,
			INI_USER,
			CONFIG = INI_SYSTEM,
			USERCONFIG = INI_USER
		}

		/// <summary>
		/// These exports fill a caller-supplied buffer of len bytes; the public wrappers below
		/// allocate that buffer.
		/// </summary>
		[DllImport("msacsupp8.dll")]
		private static extern int getRepPath(IntPtr path, int len);

		[DllImport("msacsupp8.dll")]
		private static extern int getCfgPath(IntPtr path, int len);

		[DllImport("msacsupp8.dll")]
		private static extern int getCfgName(IntPtr name, int len);

		[DllImport("msacsupp8.dll")]
		private static extern int getLanguage(IntPtr clang, int len);

		[DllImport("msacsupp8.dll")]
		private static extern int getSecLanguage(IntPtr clang, int len);

		[DllImport("msacsupp8.dll")]
		private static extern int getODBCdsn(IntPtr dsn, int len);
	
		/// <summary>
		/// Kept private; the public overload with the same name supplies a 1024-byte buffer and
		/// returns a managed string.
		/// </summary>
		[DllImport("shmemmgr8.dll")]
		private static extern uint myGetPrivateProfileString(string lpSection, 
															string lpItem, 
															string lpDefault, 
															IntPtr lpBuf, 
															uint nSize,
															REGISTRY_DESTINATION regDest);
		
		[DllImport("shmemmgr8.dll")]
		public static extern bool myWritePrivateProfileString(string lpSection, 
														string lpItem, 
														string lpBuf,
														REGISTRY_DESTINATION regDest);

		[DllImport("shmemmgr8.dll")]
		public static extern int myGetPrivateProfileInt( string lpSection, 
			string lpItem, 
			int lpDefault, 
			REGISTRY_DESTINATION regDest);

		[DllImport("shmemmgr8.dll")]
		public static extern bool myWritePrivateProfileInt( string lpSection, 
														string lpItem, 
														int val,
														REGISTRY_DESTINATION regDest);

		[DllImport("shmemmgr8.dll")]
		public static extern bool myWritePrivateProfileBinary(string lpSection, 
														string lpItem, 
														IntPtr lpBuf, 
														int nSize,
														REGISTRY_DESTINATION regDest);

		[DllImport("shmemmgr8.dll")]
		public static extern int myGetPrivateProfileBinary(string lpSection, 
															string lpItem, 
															IntPtr lpDefault, 
															IntPtr lpBuf, 
															int nSize,
															REGISTRY_DESTINATION regDest );

		[DllImport("shmemmgr8.dll")]
		public static extern int myGetPrivateProfileBinarySize(string lpSection, 
															string lpItem, 
															ref int lpnSize,
															REGISTRY_DESTINATION regDest);

		[DllImport("shmemmgr8.dll")]
		public static extern void getIGSSWORK(IntPtr szIgssWork);

		[DllImport("shmemmgr8.dll")]
		public static extern void SetAppStatusLoaded(IGSSAPPID iAppID, int drvID, APPSTATE iNewState);

		[DllImport("shmemmgr8.dll")]
		public static extern void SetAppStatusInitialised(IGSSAPPID iAppID, int drvID, APPSTATE iNewState);

		[DllImport("shmemmgr8.dll")]
		public static extern void SetAppStatusActive( IGSSAPPID iAppID, int drvID, APPSTATE iNewState);

		[DllImport("shmemmgr8.dll")]
		public static extern int getCurrentUserIDEx();

		#endregion

		#region Public Members
		
		/// <summary>
		/// Uses a 256-byte buffer and returns an empty string if the call or the marshalling
		/// throws.
		/// </summary>
		public static string getReportPath()
		{
			string repPath = "";

			try
			{
				IntPtr path = Marshal.AllocHGlobal(256);
				getRepPath(path, 256);
				repPath = Marshal.PtrToStringAnsi(path);
				Marshal.FreeHGlobal(path);
			}
			catch { }
			return(repPath);
		}

		/// <summary>
		/// Reuses one 256-byte buffer twice. The configuration folder is copied out into a managed
		/// string first, then the buffer is overwritten with the configuration name, and
		/// Path.Combine joins the two. Nothing adds an extension. If the second call throws, only
		/// the folder is returned.
		/// </summary>
		public static string getConfigPath_noExt()
		{
			string cfgPath = "";

			try
			{
				IntPtr path = Marshal.AllocHGlobal(256);
				getCfgPath(path, 256);
				cfgPath = Marshal.PtrToStringAnsi(path);
				getCfgName(path, 256);
				cfgPath = Path.Combine(cfgPath, Marshal.PtrToStringAnsi(path));
				Marshal.FreeHGlobal(path);
			}
			catch { }
			return(cfgPath);
		}

		/// <summary>
		/// Builds the work folder, then a three-character language code, then a backslash. The code
		/// comes from the primary setting, or from the secondary one when the primary call returns
		/// less than 3. The work folder is copied out before the buffer is reused. If Substring
		/// throws because the code is shorter than 3, the result holds only the work folder.
		/// </summary>
		public static string getHelpLangPath() 
		{
			string hlpPath = "";

			try
			{
				IntPtr path = Marshal.AllocHGlobal(256);
				getIGSSWORK(path);
				hlpPath = Marshal.PtrToStringAnsi(path);
				int len = getLanguage(path, 3);
				if(len < 3) 
				{
					len = getSecLanguage(path, 3);
				}
				hlpPath += Marshal.PtrToStringAnsi(path).Substring(0,3);
				hlpPath += @"\";
				Marshal.FreeHGlobal(path);
			}
			catch {}
			return hlpPath;
		}

		/// <summary>
		/// Appends ENG\ directly with no separator, so the work folder string must already end with
		/// a backslash for the path to be well formed.
		/// </summary>
		public static string getHelpENGPath() 
		{
			string hlpPath = "";

			try
			{
				IntPtr path = Marshal.AllocHGlobal(256);
				getIGSSWORK(path);
				hlpPath = Marshal.PtrToStringAnsi(path);
				hlpPath += @"ENG\";
				Marshal.FreeHGlobal(path);
			}
			catch {}
			return hlpPath;
		}

		/// <summary>
		/// Requests 3 bytes into a 4-byte buffer and keeps the first two characters. For example,
		/// POL becomes PO, which matches "po" once lowercased and is replaced by "pl". Other codes
		/// keep their case, so ENG becomes EN. Any exception leaves the default "en".
		/// </summary>
		public static string getLanguage()
		{
			string lang = "en";

			try
			{
				IntPtr clang = Marshal.AllocHGlobal(4);
				int len = getLanguage(clang, 3);
				if(len < 3) 
				{
					len = getSecLanguage(clang, 3);
				}

				string tlang = Marshal.PtrToStringAnsi(clang);
				Marshal.FreeHGlobal(clang);
				lang = tlang.Substring(0,2);
				// Polish must handle somehow
				if(lang.ToLower() == "po")
				{
					lang = "pl";
				}
			}
			catch{}
			return lang;
		}

		/// <summary>
		/// Returns the ODBC data source name, or an empty string if anything throws.
		/// </summary>
		public static string getODBCdsn()
		{
			string sdsn = "";

			try
			{
				IntPtr dsn = Marshal.AllocHGlobal(256);
				getODBCdsn(dsn, 256);
				sdsn = Marshal.PtrToStringAnsi(dsn);
				Marshal.FreeHGlobal(dsn);
			}
			catch{}
			return sdsn;
		}

		/// <summary>
		/// val starts as lpDefault, but it is replaced by the buffer contents once the native call
		/// returns. There is no try/catch here, so exceptions reach the caller.
		/// </summary>
		public static string myGetPrivateProfileString( string lpSection, string lpItem, string lpDefault, REGISTRY_DESTINATION regDest)
		{
			string val = lpDefault;

			IntPtr buf = System.Runtime.InteropServices.Marshal.AllocHGlobal(1024);
			myGetPrivateProfileString(lpSection, lpItem, lpDefault, buf, 1024, regDest);
			val = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(buf);;
			System.Runtime.InteropServices.Marshal.FreeHGlobal(buf);

			return val;
		}

		/// <summary>
		/// Copies the managed array into unmanaged memory of exactly its length, writes it, frees
		/// it, and returns the native success flag. A null array throws on lpBuf.Length before
		/// anything is allocated.
		/// </summary>
		public static bool myWritePrivateProfileBinary( string lpSection, string lpItem, byte[] lpBuf, REGISTRY_DESTINATION regDest)
		{
			bool ok = false;

			IntPtr buf = System.Runtime.InteropServices.Marshal.AllocHGlobal(lpBuf.Length);
			System.Runtime.InteropServices.Marshal.Copy(lpBuf, 0, buf, lpBuf.Length);
			ok = myWritePrivateProfileBinary(lpSection, lpItem, buf, lpBuf.Length, regDest);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(buf);

			return ok;
		}

		public static int myGetPrivateProfileBinarySize( string lpSection, string lpItem, REGISTRY_DESTINATION regDest)
		{
			int size = 0;
			return myGetPrivateProfileBinarySize(lpSection, lpItem, ref size, regDest);
		}

		/// <summary>
		/// The order matters: the size query comes first, then a buffer of that size is allocated
		/// and filled, then it is copied into the managed array. IntPtr.Zero is passed as the
		/// default.
		/// </summary>
		public static byte[] myGetPrivateProfileBinary( string lpSection, string lpItem, REGISTRY_DESTINATION regDest)
		{
			int size = myGetPrivateProfileBinarySize(lpSection, lpItem,  regDest);
			byte[] outdata = new byte[size];

			IntPtr indata = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
			myGetPrivateProfileBinary(lpSection, lpItem, IntPtr.Zero, indata, size, regDest);

			System.Runtime.InteropServices.Marshal.Copy(indata, outdata, 0, size);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(indata);
			return outdata;
		}

		public static string getCurrentStationName()
		{
			// Reads item IGSSSTATION from section ENVIRONMENT in the system store, with an empty
			// default.
			string stationName = myGetPrivateProfileString("ENVIRONMENT", "IGSSSTATION", "", REGISTRY_DESTINATION.INI_SYSTEM);
			return(stationName);
		}

		/// <summary>
		/// Brings the program's main form to the front: shown, restored when minimized, activated.
		/// </summary>
		public static void ensureMainFormVisible()
		{
			// Treats the first entry of OpenForms as the main form, and returns without action
			// when no form is open.
			if (System.Windows.Forms.Application.OpenForms.Count == 0) return;
			System.Windows.Forms.Form f = System.Windows.Forms.Application.OpenForms[0];
			f.Visible = true;
			// The window is restored from minimized before Activate, so it comes back at normal
			// size.
			if (f.WindowState == System.Windows.Forms.FormWindowState.Minimized) f.WindowState = System.Windows.Forms.FormWindowState.Normal;
			f.Activate();
		}
		#endregion
	}
}
