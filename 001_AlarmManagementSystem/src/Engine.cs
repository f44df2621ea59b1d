using Calendar;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using AlarmManagementSystem.Properties;

namespace AlarmManagementSystem {
	/// <summary>
	/// The alarm monitoring engine.
	/// Runs the monitoring loop on its own thread, reads settings from the configuration,
	/// follows the connected servers and can be started, restarted, stopped and aborted.
	/// </summary>
	internal partial class Engine {
		#region Private Fields
		private static Thread AMSThread;

		private MainForm TheForm;
		private DateTime startTime;
		private DateTime lastAlarmCheck;
		private DateTime lastCurrentAlarmsCheck;
		private int secInterval;
		private int checkMessageInterval;

		// If event configuration changes, -> reload.
		private bool reloadConfProcess;

		// Reschedule the timer that will process skipped alarms
		private bool processDelayedAlarm;

		// The engine is active, false = not
		private bool running;

		// The engine has started?
		private bool started;

		// If program is closning, stop engine
		private bool remove;

		// The action settings can be disabled
		private bool sendOperatorMessages;
		private bool sendDailyMessage;
		private bool sendDailyMessageOp;

		// A new calendar view can be requested manually (F5)
		private bool changeCalendars;

		private int alarmRound;

		private bool deletingOldSms;

		//Don't start the send threads if the send setting is disabled
		private bool useModem;
		private bool useEmail;
		private bool handleSmsAlarms;

		// Reference to the current configuration
		private Configuration theCfg;

		// The server gets a read request
		private bool pleaseHandleServerAcknowledge;

		//Internal list of following servers
		private List<IGSSServer> theServers;

		//Internal list of calculated calender events
		private List<ALREC_AMS> theAlarms;
		private SmsAlarmList<SmsAlarm> theSmsAlarms;
		#endregion Private Fields

		#region Public Properties

		/// <summary>
		/// Set if the event configuration should be reloaded.
		/// </summary>
		public bool ReloadConfProcess {
			get { return reloadConfProcess; }
			set { reloadConfProcess = value; }
		}

		/// <summary>
		/// Set if a new calendar view should be made.
		/// </summary>
		public bool ChangeCalendars {
			get { return changeCalendars; }
			set { changeCalendars = value; }
		}

		public void resetAlarmRound() {
			alarmRound = 0;
		}

		/// <summary>
		/// Set if engine should stop all processing
		/// </summary>
		public bool Remove {
			get { return remove; }
			set { remove = value; }
		}

		/// <summary>
		/// Configuration setting, Operator Messages enabled/disabled
		/// </summary>
		public bool SendOperatorMessages {
			get { return sendOperatorMessages; }
			set { sendOperatorMessages = value; }
		}

		/// <summary>
		/// Configuration setting, Daily message to station enabled/disabled
		/// </summary>
		public bool SendDailyMessage {
			get { return sendDailyMessage; }
			set { sendDailyMessage = value; }
		}

		/// <summary>
		/// Configuration setting, Daily message to operator enabled/disabled
		/// </summary>
		public bool SendDailyMessageOp {
			get { return sendDailyMessageOp; }
			set { sendDailyMessageOp = value; }
		}

		/// <summary>
		/// Set if a server acknowledge should be handled.
		/// </summary>
		public bool PleaseHandleServerAcknowledge {
			set { pleaseHandleServerAcknowledge = value; }
		}

		/// <summary>
		/// Current alarm list.
		/// </summary>
		internal List<ALREC_AMS> TheAlarms {
			get { return theAlarms; }
			set { theAlarms = value; }
		}

		/// <summary>
		/// The servers followed by the engine.
		/// </summary>
		public List<IGSSServer> TheServers {
			get { return theServers; }
			set { theServers = value; }
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Sleeptimer for the thread.
		/// </summary>
		/// <param name="milisec">Milliseconds to sleep</param>
		public static void sleep(int milisec)
		{
			// Join on the engine thread with a timeout waits at most the given milliseconds. When
			// called from the engine thread itself it works as a plain sleep, since the thread
			// never ends while it is waiting on itself. AMSThread is static, so every caller waits
			// on the current engine thread.
			AMSThread.Join(milisec);
		}

		#endregion Public Methods

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="mainForm">The main form.</param>
		public Engine(MainForm mainForm) {
			TheForm = mainForm;

			// Get the configuration
			theCfg = TheForm.getConguration();

			// Check messages every 30 seconds.
			checkMessageInterval = 30;


			// The UI culture comes from the language stored in the registry, so the resource
			// strings the engine thread logs use that language.
			CultureInfo cultureInfo = new CultureInfo(Configuration.getRegistryLanguage());

			// Setup and start thread
			AMSThread = new Thread(TheEngine);

			AMSThread.CurrentUICulture = cultureInfo;

			// Below-normal priority keeps polling from competing with the form's UI thread.
			AMSThread.Priority = ThreadPriority.BelowNormal;
			AMSThread.Name = "AMS Engine";
			AMSThread.SetApartmentState(ApartmentState.MTA);

			// The server statics are set up once here, with the form, before any server is used.
			IGSSServer.InitStatics(mainForm);
		}

		#endregion Constructor

		#region Start / Stop thread.
		private bool init = true;

		/// <summary>
		/// Start/Restart the engine
		/// </summary>
		public bool StartEngine() {
			// IF engine allready started
			if ((AMSThread != null)
			    && (AMSThread.ThreadState != ThreadState.Stopped)) {
				// Read settings from configuration
				theCfg = TheForm.getConguration();

				secInterval = theCfg.CheckAlarmsEvery;

				// Initialize timers
				startTime = DateTime.Now;
				// The first alarm check is pushed past one full interval plus 5 seconds. With
				// CheckAlarmsEvery = 60 and a start at 12:00:00, it becomes due at 12:01:05.
				lastAlarmCheck = DateTime.Now.AddSeconds(secInterval + 5);
				// The current-alarms check is first due 50 seconds after start, whatever the
				// interval is.
				lastCurrentAlarmsCheck = DateTime.Now.AddSeconds(50);

				// Reset uptime counter
				theCfg.ActiveSince = startTime;
				theCfg.ActiveTime = TimeSpan.FromTicks(0);

				useModem = theCfg.SmsSenderActive;
				useEmail = theCfg.EmailSenderActive;

				running = true;
				init = true;

				Version version = Assembly.GetExecutingAssembly().GetName().Version;
				TheForm.addLogEntry(Resources.AlarmMonitorStarted_
				                    + secInterval + Resources._sec + " "
				                    + Resources.Version + ": " + version + ".");
				Program.Log.logEvent(1, "Alarm monitoring started. Check interval: "
				                     + secInterval + " sec. "
				                     + Resources.Version + ": " + version + ".");

				// The thread is started only once. A second StartEngine call on a live thread only
				// rereads the settings, resets the timers and logs, then returns true.
				if (!started) {
					AMSThread.Start();
					started = true;
				}

				return true;
			} else {
				// If engine is stopped, restart engine
				if (AMSThread.ThreadState == ThreadState.Stopped) {
					// Read settings from configuration
					theCfg = TheForm.getConguration();
					secInterval = theCfg.CheckAlarmsEvery;

					startTime = DateTime.Now;

					// Reset uptime counter
					theCfg.ActiveSince = startTime;
					theCfg.ActiveTime = TimeSpan.FromTicks(0);

					useModem = theCfg.SmsSenderActive;
					useEmail = theCfg.EmailSenderActive;

					// Activate
					running = true;
					init = true;

					// Setup and start thread
					AMSThread = new Thread(TheEngine);
					AMSThread.Priority = ThreadPriority.BelowNormal;
					AMSThread.Name = "AMS Engine";

					TheForm.addLogEntry(Resources.AlarmMonitorRestarted_
					                    + secInterval + Resources._sec);
					Program.Log.logEvent(1, "Alarm monitoring restarted. Check interval: "
					                     + secInterval + Resources._sec);

					// The new thread is started only if started is false. Otherwise it stays
					// unstarted and the method still returns false.
					if (!started) {
						AMSThread.Start();
						started = true;
					}
				}
			}

			// False is returned on the restart path as well as when nothing was done. Only the
			// first branch returns true.
			return false;
		}


		/// <summary>
		/// Stop the engine.
		/// This will set running to false and reset the engine uptime.
		/// </summary>
		public bool StopEngine() {
			// If thread is stopped, but has not been aborted.. So abort it.
			if (AMSThread.ThreadState == ThreadState.Stopped) {
				TheForm.addLogEntry(Resources.AlarmMonitorAlreadyStopped);
				Program.Log.logEvent(1, "Alarm monitoring was already stopped, due to an error. Inspect this logfile.");

				// Reset uptime counter
				TheForm.getConguration().ActiveTime = TimeSpan.FromTicks(0);

				// Deactivate
				running = false;
				// Clearing started lets the next StartEngine start the replacement thread.
				started = false;
				AMSThread.Abort();
			}


			// If engine thread is alive and running, Stop it.
			if ((AMSThread != null) && (AMSThread.IsAlive)) {
				// running is cleared before the links and the port are closed, so the loop can see
				// the stop request while the teardown runs.
				running = false;

				TheForm.addLogEntry(Resources.AlarmMonitorStopped);
				Program.Log.logEvent(1, "Alarm monitoring stopped.");

				// Reset uptime counter
				TheForm.getConguration().ActiveTime = TimeSpan.FromTicks(0);

				if (theServers != null) {
					foreach (IGSSServer server in theServers) {
						server.CloseClient();
					}
				}

				// The SMS modem port is closed only when a live thread was stopped. The idle path
				// below closes the server links only.
				SmsSender.CloseSerialPortOnEngineStop();

				return true;
			}

			// The engine wasnt running.
			// Close servers if there are any.
			if (theServers != null) {
				foreach (IGSSServer server in theServers) {
					server.CloseClient();
				}
			}
			// Returns true only when a live engine thread was asked to stop.
			return false;
		}


		/// <summary>
		/// Shoot the engine.
		/// </summary>
		public void AbortEngine() {
			// Both flags are cleared before Abort, so IsEngineActive reports false and StartEngine
			// can start a new thread afterwards.
			running = false;
			started = false;
			AMSThread.Abort();
		}


		/// <summary>
		/// If engine is running
		/// </summary>
		/// <returns>true if running, false if not</returns>
		public bool IsEngineActive() {
			// This reports the requested state, not the thread state. After StopEngine it reads
			// false even while the thread may still be finishing. Use IsThreadActive for the
			// thread itself.
			return running;
		}


		/// <summary>
		/// Is the thread alive
		/// </summary>
		/// <returns>true if the engine thread is alive</returns>
		public bool IsThreadActive() {
			return AMSThread.IsAlive;
		}

		#endregion Start / Stop thread.
	}
}
