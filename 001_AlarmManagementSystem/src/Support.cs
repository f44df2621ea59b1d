using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AlarmManagementSystem {
	public enum Scheme { Office2007blue, Office2007silver, Office2007gray }
	/// <summary>What an SMS reply must carry to acknowledge an alarm.</summary>
	public enum Acknowledgetypes { AlarmNumber, ObjectNumber, Both, [System.Xml.Serialization.XmlIgnore] AlarmType = AlarmNumber }
	/// <summary>Event log levels: a line is written when its level is at most the level set.</summary>
	public enum LoggingLevels { Minimal, Low, Medium, High, Support }
	/// <summary>The level names some callers pass to the log (its methods take an int).</summary>
	public static class LogTypes { public const int INFO = (int)LoggingLevels.Low, WARNING = (int)LoggingLevels.Low; }
	public enum DebugPrio { Error = LoggingLevels.Minimal }
	/// <summary>Which program writes to the event log.</summary>
	public enum FACILITY { DC, OPCSERVER, SHMEM, CONFIG, RUN, DE, DEF, CONVERSION, CHELM, COMFOUNDATION, AUTOMATION, ALARM, GENHDM, IGSSEUT, MEDIABROWSER, CONSISTENCYCHECK, IGSS, CHGLANG, DRIVER, MAINTENANCE, AMS }
	/// <summary>The registry's CalendarMode: 0 monitor, 1 calendar only, 2 with editors, 3 read-only.</summary>
	public enum ActiveMode { Monitor, Calendar, CalendarEdit, Playback }
	public enum ServerTypes { SCADA }
	/// <summary>The atom of an element that an SMS command reads.</summary>
	public enum Atom { VALUE, STATE, STRING }
	/// <summary>The licensed modules.</summary>
	public enum Option { SMS = 1, OPC = 2 }
	public enum SmsAlarmStates { New, Sent, Acknowledged, SendAcknowledge, Deleted }

	public delegate void ServerIsUpHandler();
	public delegate void ServerIsDownHandler();
	public delegate void ShowNetworkStatusDelegate(bool isNetworkUp);

	/// <summary>
	/// An alarm that came in as an SMS from a remote station.
	/// </summary>
	public class SmsAlarm {
		static long lastId;
		public long ListId = Interlocked.Increment(ref lastId);
		public string Message = "";
		public string Sender = "";
		public DateTime Sent = DateTime.Now;
		public SmsAlarmStates State;
		public DateTime Acknowledged;
		public string Acknowledger = "";
	}

	public class SmsAlarmList<T> : List<T> where T : SmsAlarm {
		public T GetById(long id) { return Find(a => a.ListId == id); }

		public void RemoveAlarm(long id) { RemoveAll(a => a.ListId == id); }

		public void Acknowledge(long id, string by) {
			T a = GetById(id);
			if (a == null) return;
			a.State = SmsAlarmStates.Acknowledged;
			a.Acknowledged = DateTime.Now;
			a.Acknowledger = by;
		}
	}

	/// <summary>
	/// A value read from a server for an operator's SMS request.
	/// </summary>
	public class ElementInfo {
		public int requestId;
		public string replyTo = "";
		public string elementName = "";
		public string elementArea = "";
		public string elementStringValue = "";
		public DateTime replyTime = DateTime.Now;
		public bool badName;
	}

	/// <summary>
	/// An operator's SMS request for an element's value.
	/// </summary>
	public class ElementRequest {
		static int lastId;
		public int requestId = Interlocked.Increment(ref lastId);
		public string requestBy = "";
		public string requestName = "";
		public bool sent;
	}

	public class ElementInfoList : List<ElementInfo> {
		public ElementInfo getNextElementToReply() {
			if (Count == 0) return null;
			ElementInfo e = this[0];
			RemoveAt(0);
			return e;
		}
	}

	public class ElementRequestList : List<ElementRequest> {
		public ElementRequest getRequestById(int id) { return Find(r => r.requestId == id); }
		public ElementRequest getNextRequestToSend() {
			ElementRequest r = Find(x => !x.sent);
			if (r != null) r.sent = true;
			return r;
		}
	}

	/// <summary>
	/// Reads the licence and the backup mode from the SCADA host's shared memory.
	/// </summary>
	public static class win32 {
		const string dll = "shmemmgr8.dll";
		[DllImport(dll)] public static extern void AttachSharedMemoryRo(IntPtr handle);
		[DllImport(dll)] public static extern int getAMSmodule(Option option);
		[DllImport(dll)] public static extern bool IsDistributedDriver();
		[DllImport(dll)] public static extern bool StartAsSingleUserBackup();
		[DllImport(dll)] public static extern void DetachSharedMemory();
	}

	public static class mySystem {
		/// <summary>
		/// A named mutex shared by the processes; the security is used where the system has it.
		/// </summary>
		public static Mutex myCreateMutex(MutexSecurity security, bool initiallyOwned, string name) {
			try {
				bool created;
				return new Mutex(initiallyOwned, name, out created, security);
			} catch (Exception) {
				return new Mutex(initiallyOwned, name);
			}
		}
	}

	/// <summary>
	/// Opens the help file (AMS.chm beside the program) at a form's topic.
	/// </summary>
	public static class AmsHelp {
		static string HelpFile(string file) {
			if (!file.EndsWith(".chm")) file += ".chm";
			return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), file);
		}

		public static void ShowMainHelp(Control parent) {
			ShowFormHelp(parent, "MainForm", "AMS.chm");
		}

		public static void ShowFormHelp(Control parent, string topic, string file) {
			string path = HelpFile(file);
			if (!File.Exists(path)) {
				Program.Log.logEvent((int)LoggingLevels.Low, "Help file not found: " + path);
				MessageBox.Show(parent, "Help file not found: " + path, "Alarm Management System");
				return;
			}
			Help.ShowHelp(parent, path, HelpNavigator.KeywordIndex, topic);
		}
	}

	/// <summary>
	/// A text box that takes only whole or decimal numbers.
	/// </summary>
	public class _7TTextBox : TextBox {
		public enum NumEditType { Integer, Decimal, Text }
		public NumEditType InputType = NumEditType.Text;

		protected override void OnKeyPress(KeyPressEventArgs e) {
			if (InputType != NumEditType.Text && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
			    && !(InputType == NumEditType.Decimal && (e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == '-'))
			    && !(e.KeyChar == '-' && SelectionStart == 0))
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}
}

namespace Utility {
	/// <summary>
	/// Reads and writes the program's settings under HKCU\Software\dalroRa\&lt;product&gt;\v&lt;major&gt;.00.00\AMS;
	/// SubKey is extended for a call and put back by subKeyRestore.
	/// </summary>
	public static class ModifyRegistry {
		static readonly string baseKey = @"Software\dalroRa\" + Application.ProductName + @"\v" + Application.ProductVersion.Substring(0, 1) + @".00.00\AMS";
		// Each thread (the window and the engine) extends and restores its own key.
		[ThreadStatic] static string subKey;

		public static string SubKey {
			get { return subKey ?? baseKey; }
			set { subKey = value; }
		}

		public static void subKeyRestore() { subKey = null; }

		public static string Read(string name) {
			using (RegistryKey k = Registry.CurrentUser.OpenSubKey(SubKey)) {
				object v = k == null ? null : k.GetValue(name);
				return v == null ? null : v.ToString();
			}
		}

		public static bool Write(string name, object value) {
			try {
				using (RegistryKey k = Registry.CurrentUser.CreateSubKey(SubKey))
					k.SetValue(name, value == null ? "" : value.ToString());
				return true;
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>
		/// Makes the settings keys if they are missing; the current folder starts as the user's documents.
		/// </summary>
		public static void InitRegistry() {
			foreach (string k in new string[] { @"\Settings", @"\Recent File List", @"\Directories" })
				Registry.CurrentUser.CreateSubKey(baseKey + k).Close();
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(baseKey + @"\Directories"))
				if (k.GetValue("Current Folder") == null)
					k.SetValue("Current Folder", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
		}
	}
}
