using System;
using System.Windows.Forms;

namespace AlarmManagementSystem {
	/// <summary>
	/// Starts the alarm management program: the event log, the language, then the main window.
	/// </summary>
	static class Program {
		/// <summary>The program's event log.</summary>
		public static dbglog Log;

		[STAThread]
		static void Main() {
			Log = new dbglog(FACILITY.AMS);
			Configuration.ChangeLanguage();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
