/*
 * Reads per-version settings from the Windows registry and imports .reg files through regedit. The
 * public methods use the managed registry classes. They read the working directory under
 * HKEY_LOCAL_MACHINE and the update log level under HKEY_CURRENT_USER. A private variant reads the
 * same working directory through direct advapi32 calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using Microsoft.Win32;

namespace IGSS.Update.Core
{
public class Reg
{
#region "Win32 API native functions"

[DllImport("advapi32.dll",SetLastError=true)]
extern static Int32 RegCreateKeyEx(
	UInt32 hKey,
	String lpSubKey, 
	Int32 Reserved,
	String lpClass, 
	RegOption dwOptions, 
	RegSAM samDesired, 
	IntPtr lpSecurityAttributes,
	out IntPtr phkResult,
	out RegResult lpdwDisposition);

[DllImport("advapi32.dll",SetLastError=true)]
static extern int RegQueryValueEx(
	IntPtr hKey,
	String lpValueName,
	int lpReserved,
	out uint lpType,
	IntPtr lpData,
	ref uint lpcbData);
#endregion

#region "Declarations"

enum RegResult
{
	CreatedNewKey=0x00000001,
	OpenedExistingKey=0x00000002
}
[Flags]
enum RegSAM
{
	QueryValue=0x00000001,
	SetValue=0x00000002,
	CreateSubKey=0x00000004,
	EnumerateSubKeys=0x00000008,
	Notify=0x00000010,
	CreateLink=0x00000020,
	WOW64_32Key=0x00000200,
	WOW64_64Key=0x00000100,
	WOW64_Res=0x00000300,
	/// <summary>
	/// Read and Execute carry the same mask, so either name requests identical access.
	/// </summary>
	Read=0x00020019,
	Write=0x00020006,
	Execute=0x00020019,
	AllAccess=0x000f003F
}

[Flags]
enum RegOption
{
	NonVolatile=0x00000000,
	Volatile=0x00000001,
	CreateLink=0x00000002,
	BackupRestore=0x00000004,
	OpenLink=0x00000008
} 
const UInt32 HKEY_CLASSES_ROOT=0x80000000;
const UInt32 HKEY_CURRENT_USER=0x80000001;
const UInt32 HKEY_LOCAL_MACHINE=0x80000002;
const UInt32 HKEY_USERS=0x80000003;

#endregion

private String win32GetPath(String version)
{
	String subKey=String.Format("SOFTWARE\\dalroRa\\IGSS32\\{0}\\ENVIRONMENT",version);
	String environment="";

	IntPtr phkResult;
	RegResult lpdwDisposition;
	
	// RegCreateKeyEx opens the key and creates it if it is absent; a nonzero return leaves the
	// result empty.
	if(0==RegCreateKeyEx(HKEY_LOCAL_MACHINE,
	   subKey,
	   0,
	   null,
	   RegOption.NonVolatile,
	   RegSAM.Read,
	   IntPtr.Zero,
	   out phkResult,
	   out lpdwDisposition
	)){
		// cbData goes in as the buffer size and comes back as the number of bytes written,
		// including the terminating null that the -1 below drops. A value larger than 256 bytes
		// makes the query fail and leaves the result empty.
		uint cbData=256;
		IntPtr lpData = Marshal.AllocHGlobal(256);
		uint lpType;
		
		if(0==RegQueryValueEx(phkResult,"IGSSWORK",0,out lpType,lpData,ref cbData))
		{
			environment=Marshal.PtrToStringAnsi(lpData,(int)cbData-1);
		}
		Marshal.FreeHGlobal(lpData);
	}

	return environment;
}

/// <summary>
/// Returns "" if the key is missing below dalroRa, or null if the value is absent. It throws if
/// SOFTWARE\dalroRa itself cannot be opened.
/// </summary>
public static string GetPath(String sVersion)
{
	String strPath="";

	RegistryKey rkey=Registry.LocalMachine;
	rkey=rkey.OpenSubKey("SOFTWARE");
	rkey=rkey.OpenSubKey("dalroRa");
	// From here on, a missing key leaves rkey null and the later opens are skipped, so the empty
	// string is returned.
	if (rkey != null)
		rkey=rkey.OpenSubKey("IGSS32");

	if (rkey != null)
		rkey=rkey.OpenSubKey(sVersion);

	if (rkey != null)
		rkey=rkey.OpenSubKey("ENVIRONMENT");

	if (rkey != null)
		strPath=(String)rkey.GetValue("IGSSWORK");


	return strPath;
}

public static int GetLogLevel(String version)
{
	// No step is checked for null, so any missing key in the chain throws. The value must be a
	// DWORD for the int cast to succeed.
	var rkey=Registry.CurrentUser;

	rkey=rkey.OpenSubKey("SOFTWARE");
	rkey=rkey.OpenSubKey("dalroRa");
	rkey=rkey.OpenSubKey("IGSS32");
	rkey=rkey.OpenSubKey(version);
	rkey=rkey.OpenSubKey("LogLevels");

	return (int)rkey.GetValue("IgssUpdate");
}

public static bool InsertRegfile(String path)
{
	var p=new System.Diagnostics.Process();
	p.StartInfo.FileName="regedit.exe";

	var sb=new StringBuilder();
	sb.Append("\"");
	sb.Append(path);
	sb.Append("\"");

	// /s makes regedit import silently, and the quotes keep a path with spaces as one argument.
	p.StartInfo.Arguments="/s "+sb.ToString();

	if(p.Start()){
		p.WaitForExit();
		return (0==p.ExitCode);
	}

	return false;
}
}
}
