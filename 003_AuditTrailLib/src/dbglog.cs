using System;
using System.IO;
using System.Threading;

namespace AuditTrailLib
{
	/// <summary>
	/// Debug log of one facility. Lines go to IGSS32V8_&lt;facility&gt;.log in the temp folder,
	/// guarded by the suite's log mutex; a call logs when its level is at or below the level set
	/// for the facility in the system INI section LogLevels (0 when unset, so level 0 always logs).
	/// </summary>
	public class dbglog
	{
		private FACILITY m_facility;
		private int m_level;
		private string m_file;

		public dbglog(FACILITY facility)
		{
			m_facility = facility;
			m_file = Path.Combine(Path.GetTempPath(), "IGSS32V8_" + facility.ToString() + ".log");
			try
			{
				m_level = Win32.myGetPrivateProfileInt(Win32.LOGLEVELS_SEC, facility.ToString(), 0, Win32.REGISTRY_DESTINATION.INI_SYSTEM);
			}
			catch
			{
				m_level = 0;
			}
		}

		public void logEvent(int level, string format, params object[] args)
		{
			if (level <= m_level)
			{
				write(String.Format(format, args));
			}
		}

		public void logException(int level, Exception ex, string format, params object[] args)
		{
			if (level <= m_level)
			{
				write(String.Format(format, args) + ": " + ex.GetType().Name + ": " + ex.Message);
			}
		}

		private void write(string text)
		{
			// The log must never stop the program, so every failure here is dropped.
			try
			{
				using (Mutex mutex = new Mutex(false, Win32.MUTEX_DBGLOG))
				{
					bool owned = mutex.WaitOne(1000);
					try
					{
						File.AppendAllText(m_file, String.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}{3}", DateTime.Now, m_facility, text, Environment.NewLine));
					}
					finally
					{
						if (owned)
						{
							mutex.ReleaseMutex();
						}
					}
				}
			}
			catch
			{
			}
		}
	}
}
