/*
 * Appends timestamped lines to a log file through one shared, lazily created instance. Each
 * message passes a level filter, and the first write prepares the folder and file.
 */
using System;
using System.IO;

namespace IGSS.Update.Core
{
public class Log
{
	private const long MAXLOGSIZE=65536;
	private String m_strLogPath;
	private String m_strLogFilePath;
	private bool m_bInit;
	private int m_loglevel;
	private static Log logInstance;

	public String LogFile {
		get { return m_strLogFilePath; }
	}

	public static Log GetLogger()
	{
		if (null==logInstance)
			logInstance=new Log(SharedConfig.MakeApplicationDataDirectory());

		return logInstance;
	}
	private Log(String strLogPath)
	{
		m_strLogPath=strLogPath;

		try {
			// If the registry lookup throws, the level stays 0, so only negative levels are
			// written.
			m_loglevel=Reg.GetLogLevel("V7.00.00");
		}
		catch {
		}
	}

	public bool InitLog()
	{
		m_strLogFilePath=Path.Combine(m_strLogPath,"igssupdate.log");

		IOHelper.CreateDir(m_strLogPath);

		if (File.Exists(m_strLogFilePath))
		{
			FileInfo fi=new FileInfo(m_strLogFilePath);

			// A log over 64 KiB is deleted when initialisation runs, which the writer triggers
			// only on its first call.
			if (fi.Length > MAXLOGSIZE)
			{
				fi.Delete();
			}
		}

		m_bInit=true;
		return true;
	}

	public void WriteLogFile(int level, String message)
	{

		if(level < m_loglevel)
			WriteLogFile(message);

	}

	private void WriteLogFile(String message)
	{
		if(!m_bInit)
		{
			if(!InitLog())
				return;
		}

		if(!File.Exists(m_strLogFilePath)){
			using(StreamWriter sw = File.CreateText(m_strLogFilePath))
			{
				sw.WriteLine(String.Format("{0}:{1}",DateTime.Now,message));
				sw.Flush();
				sw.Close();
			}
		}else{
			using(StreamWriter sw = File.AppendText(m_strLogFilePath))
			{
				sw.WriteLine(String.Format("{0}: {1}",DateTime.Now,message));
				sw.Flush();
				sw.Close();
			}
		}
	}
}
}
