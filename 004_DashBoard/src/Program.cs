/*
 * Starts the dashboard as a single-instance Windows Forms app. Its status is marked loaded while
 * the main form is created and cleared once Run returns.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using AuditTrailLib;
namespace DashBoard {
	static class Program {

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args) {
			App app = new App();
			app.Run(args);
			Win32.SetAppStatusLoaded(Win32.IGSSAPPID.DASHBOARD, 0, Win32.APPSTATE.CLEAR);
		}
		private class App : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
			public App() {
				this.IsSingleInstance = true;
				this.EnableVisualStyles = true;
				this.ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
				// The UI culture is set before the main form is built, so resources load in the
				// language Win32.getLanguage reports.
				CultureInfo culture = new CultureInfo(Win32.getLanguage());
				Thread.CurrentThread.CurrentUICulture = culture;
				this.StartupNextInstance += new Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventHandler(this.App_StartupNextInstance);
			}
			protected override void OnCreateMainForm() {
				Win32.SetAppStatusLoaded(Win32.IGSSAPPID.DASHBOARD, 0, Win32.APPSTATE.SET);
				this.MainForm = new MainForm();
			}
			/// <summary>
			/// A second launch is routed here instead of opening another window, and only asks
			/// Win32 to make the existing main form visible.
			/// </summary>
			protected void App_StartupNextInstance(object sender, Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs eventArgs) {
				Win32.ensureMainFormVisible();
			}
		}
	}
}
