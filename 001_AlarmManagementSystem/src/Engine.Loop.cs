using Calendar;
using System;
using System.Collections.Generic;
using System.Threading;
using IGSSdefines;
using AlarmManagementSystem.Properties;

namespace AlarmManagementSystem {
	/// <summary>
	/// The monitoring loop: reads the servers' alarms, hands them to the form, routes new ones to the
	/// operators on duty, escalates, passes acknowledgements on and sends the duty and daily messages.
	/// </summary>
	internal partial class Engine {
		/// <summary>
		/// The engine thread.
		/// </summary>
		private void TheEngine() {
			// The thread idles while monitoring is stopped and ends with the program.
			Thread.CurrentThread.IsBackground = true;
			while (true) {
				try {
					if (remove) {
						// Alarms removed from the grids while monitoring runs are taken out of the lists here.
						remove = false;
						TheForm.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate {
							TheForm.getAlarmList().RemoveAll(a => a.MessageState == SMSState.Sms_Deleted);
							TheForm.getSmsAlarmList().RemoveAll(a => a.State == SmsAlarmStates.Deleted);
						});
					}
					if (running) {
						if (init) {
							init = false;
							if (theServers == null) theServers = theCfg.IgssServers;
							if (useModem && Configuration.licenseSMSs) SmsSender.InitializeModem(TheForm);
						}
						// A reloaded file brings a new configuration; the form reloads it on its own thread.
						theCfg = TheForm.getConguration();
						if (reloadConfProcess) {
							reloadConfProcess = false;
							TheForm.openFileFromThread(null, EventArgs.Empty);
						}
						DateTime now = DateTime.Now;
						theCfg.ActiveTime = now - startTime;
						if (now >= lastAlarmCheck) {
							lastAlarmCheck = now.AddSeconds(Math.Max(1, secInterval));
							ReadServers();
							ReadCalendarObject();
						}
						if (pleaseHandleServerAcknowledge) {
							pleaseHandleServerAcknowledge = false;
							AcknowledgeAtServers();
						}
						if (TheForm.shouldAlarmsBeSent()) {
							RouteAlarms(now);
							if (sendOperatorMessages) { sendOperatorMessages = false; SendDutyMessages(); }
						}
						if (sendDailyMessage) {
							sendDailyMessage = false;
							if (theCfg.GlobalOperator != null) Deliver(theCfg.GlobalOperator, TheForm.generateDailyStatusSMS(), Resources.DailyStatus);
						}
						if (sendDailyMessageOp) {
							sendDailyMessageOp = false;
							foreach (OperatorAndType ot in TheForm.getActiveOperators())
								Deliver(ot.op, TheForm.generateOperatorDutySms(ot.op, false), Resources.DailyStatus);
						}
						if (changeCalendars) {
							changeCalendars = false;
							TheForm.changeCalendarsFromThread(null, null);
						}
					}
				} catch (ThreadAbortException) {
					throw;
				} catch (Exception ex) {
					Program.Log.logException((int)LoggingLevels.Low, ex, "Engine round failed");
				}
				Thread.Sleep(500);
			}
		}

		private static string Key(ALREC_AMS alarm) {
			return alarm.alno + "/" + alarm.areaname + "/" + alarm.objectname;
		}

		/// <summary>
		/// Takes the alarm out of the grid and, before any alarm read after it, out of the list.
		/// </summary>
		private void Drop(ALREC_AMS alarm) {
			TheForm.removeAlarmEntry(alarm.ListID, EventArgs.Empty);
			TheForm.BeginInvoke((System.Windows.Forms.MethodInvoker)delegate { TheForm.getAlarmList().Remove(alarm); });
		}

		/// <summary>
		/// Reads each enabled server's alarms into the form. A server that cannot be read raises (or
		/// updates) its server alarm once it has failed ServerAlarmErrorCountLimit times; the alarm
		/// ends when the server can be read again.
		/// </summary>
		private readonly Dictionary<string, Dictionary<string, string>> lastRead = new Dictionary<string, Dictionary<string, string>>();

		private void ReadServers() {
			long newAlarms = 0;
			// Alarms sent while a duty that cycles alarms is on are dropped after CycleAlarms minutes,
			// though they have not ended; one still at its server comes again as new.
			bool cycle = theCfg.CycleAlarms > 0 && TheForm.getAppointmentsNow().Exists(a => a.CycleAlarms || (a.AppointmentDaddy != null && a.AppointmentDaddy.CycleAlarms));
			foreach (IGSSServer server in theServers.ToArray()) {
				if (server.Disable) continue;
				try {
					// Only alarms that are new or changed since the server's last read go to the
					// form, so an alarm removed from the list stays away until it changes.
					Dictionary<string, string> seen;
					if (!lastRead.TryGetValue(server.ServerName, out seen)) lastRead[server.ServerName] = seen = new Dictionary<string, string>();
					foreach (ALREC_AMS alarm in TheForm.getAlarmList().ToArray()) {
						if (cycle && alarm.stationname == server.ServerName && alarm.FirstSent != DateTime.MaxValue && alarm.FirstSent.AddMinutes(theCfg.CycleAlarms) <= DateTime.Now) {
							Drop(alarm);
							seen.Remove(Key(alarm));
						}
					}
					Dictionary<string, string> now = new Dictionary<string, string>();
					foreach (ALREC_AMS alarm in server.ReadAlarms()) {
						string key = Key(alarm);
						string change = alarm.state + "/" + ((DateTime)alarm.beg_time).Ticks + "/" + ((DateTime)alarm.ack_time).Ticks;
						now[key] = change;
						string before;
						if (!seen.TryGetValue(key, out before) || before != change) {
							TheForm.addAlarmEntry(alarm, EventArgs.Empty);
							if (before == null && alarm.state == AlmMask.ALMMASK_UNACK_SUPPRESS) newAlarms++;
						}
					}
					lastRead[server.ServerName] = now;
					// Old alarms, those the server no longer holds, are removed when so set.
					if (theCfg.RemoveOldAlarms)
						foreach (ALREC_AMS alarm in TheForm.getAlarmList().ToArray())
							if (alarm.stationname == server.ServerName && seen.ContainsKey(Key(alarm)) && !now.ContainsKey(Key(alarm))) Drop(alarm);
					if (TheForm.isAlarmOnServer(server.ServerName)) {
						foreach (ALREC_AMS alarm in TheForm.getAlarmList().ToArray()) {
							if (alarm.alno != 0 || alarm.objectname != server.ServerName || alarm.state != AlmMask.ALMMASK_ACTIVE) continue;
							alarm.state = AlmMask.ALMMASK_NORMAL;
							alarm.end_time = DateTime.UtcNow;
							TheForm.updateAlarmInAlarmLogFromThread(alarm, EventArgs.Empty);
						}
					}
				} catch (Exception ex) {
					Program.Log.logException((int)LoggingLevels.Medium, ex, "Server " + server.ServerName + " not read");
					if (theCfg.SendOnServerErrors && server.ErrorCount >= theCfg.ServerAlarmErrorCountLimit)
						TheForm.updateServerAlarm(server, EventArgs.Empty);
				}
			}
			// The pop-up tells of the alarms that came in this round.
			if (newAlarms > 0)
				TheForm.popNewAlarmsNotifier(newAlarms, EventArgs.Empty);
		}

		private bool calendarObjectMissing;

		/// <summary>
		/// When so set, the calendars follow the set-up whose key is the value of the SCADA calendar
		/// object; an object the server does not know is told once.
		/// </summary>
		private void ReadCalendarObject() {
			if (!theCfg.UseIgssCalendarObject || theCfg.CalendarServer == null) return;
			string key = theCfg.CalendarServer.ReadObjectText(theCfg.IgssCalendarObject);
			if (key != null) TheForm.setCalendarKey(key, EventArgs.Empty);
			else if (!calendarObjectMissing) TheForm.badCalendarKey(null, EventArgs.Empty);
			calendarObjectMissing = key == null;
		}

		private void AcknowledgeAtServers() {
			foreach (ALREC_AMS alarm in TheForm.getAlarmList().ToArray()) {
				if (alarm.state != AlmMask.ALMMASK_ACK_SUPPRESS) continue;
				IGSSServer server = theServers.Find(s => s.ServerName == alarm.stationname);
				if (server != null && server.Acknowledge(alarm)) theCfg.AlarmsAcknowledgedSession++;
			}
		}

		/// <summary>
		/// True when the duty's filters and group let the alarm through.
		/// </summary>
		private static bool Passes(ALREC_AMS alarm, List<Filter> filters, FilterGroup group) {
			foreach (Filter f in filters)
				if (f != null && f.isAlarmFiltered(alarm)) return false;
			return group == null || !group.isAlarmFiltered(alarm);
		}

		/// <summary>
		/// The operators of the given kind on duty now whose duty and own filters pass the alarm.
		/// </summary>
		internal List<Operator> Recipients(ALREC_AMS alarm, OperatorType type) {
			List<Operator> ops = new List<Operator>();
			foreach (Appointment app in TheForm.getAppointmentsNow()) {
				if (!Passes(alarm, app.Filters, app.FilterGroup)) continue;
				for (int i = 0; i < app.Operators.Count && i < app.OperatorTypes.Count; i++) {
					Operator op = app.Operators[i];
					if (app.OperatorTypes[i] == type && !ops.Contains(op)
					    && Passes(alarm, new List<Filter> { op.OperatorFilter }, op.FilterGroup))
						ops.Add(op);
				}
			}
			if (type == OperatorType.PRIMARY && theCfg.SuperVisorActive && theCfg.GlobalOperator != null
			    && theCfg.IsSuperVisorActiveNow() && !ops.Contains(theCfg.GlobalOperator))
				ops.Add(theCfg.GlobalOperator);
			return ops;
		}

		/// <summary>
		/// Moves each alarm on: delayed ones become new, new ones go to the primary and reference
		/// operators, unacknowledged ones go to the backups after MessageToBackupAfter minutes and
		/// start again after RestartAlarmAfter minutes; acknowledgements are told when set.
		/// </summary>
		private void RouteAlarms(DateTime now) {
			foreach (ALREC_AMS alarm in TheForm.getAlarmList().ToArray()) {
				switch (alarm.MessageState) {
					case SMSState.Sms_Queued:
						if (((DateTime)alarm.beg_time).ToLocalTime().AddSeconds(Configuration.delayAlarmSecs) <= now)
							alarm.MessageState = SMSState.Sms_New_Alarm;
						break;
					case SMSState.Sms_New_Alarm:
						if (alarm.state != AlmMask.ALMMASK_UNACK_SUPPRESS && alarm.state != AlmMask.ALMMASK_ACTIVE) break;
						// Alarms already there when monitoring started are not sent when so set.
						if (theCfg.NoAlarmsOnStart && ((DateTime)alarm.beg_time).ToLocalTime() < startTime) {
							alarm.MessageState = SMSState.Sms_Handled;
							break;
						}
						SendAlarm(alarm, OperatorType.PRIMARY);
						SendAlarm(alarm, OperatorType.REFERENCE);
						alarm.LevelSent = SMSSendLevel.Sent_Primary;
						alarm.FirstSent = now;
						alarm.MessageState = SMSState.Sms_Unacknowledged;
						TheForm.updateAlarmInAlarmLogFromThread(alarm, EventArgs.Empty);
						break;
					case SMSState.Sms_Unacknowledged:
						if (alarm.LevelSent == SMSSendLevel.Sent_Never) break;
						if (alarm.state == AlmMask.ALMMASK_NORMAL) {
							// A sent alarm has ended: the operators it went to are told when so set.
							if (theCfg.SendOnAlarmEnded)
								foreach (Operator op in Recipients(alarm, OperatorType.PRIMARY))
									Deliver(op, theCfg.BuildAlarmSMS(alarm), theCfg.SmsTitle, theCfg.BuildAlarmEmail(alarm));
							alarm.MessageState = SMSState.Sms_Handled;
							break;
						}
						if (alarm.state != AlmMask.ALMMASK_UNACK_SUPPRESS && alarm.state != AlmMask.ALMMASK_ACTIVE) break;
						if (alarm.LevelSent == SMSSendLevel.Sent_Primary && alarm.FirstSent.AddMinutes(theCfg.MessageToBackupAfter) <= now) {
							SendAlarm(alarm, OperatorType.BACKUP);
							alarm.LevelSent = SMSSendLevel.Sent_Backup;
						} else if (theCfg.RestartAlarmActive && alarm.FirstSent.AddMinutes(theCfg.RestartAlarmAfter) <= now) {
							alarm.MessageState = SMSState.Sms_New_Alarm;
							alarm.LevelSent = SMSSendLevel.Sent_Never;
						}
						break;
					case SMSState.Sms_Acknow_Owner:
						foreach (Operator op in Recipients(alarm, OperatorType.PRIMARY))
							Deliver(op, Resources.Number_ + alarm.alno + " " + alarm.objectname + " - " + alarm.AckByOperator, theCfg.SmsTitle);
						alarm.MessageState = SMSState.Sms_Handled;
						break;
				}
			}
		}

		private void SendAlarm(ALREC_AMS alarm, OperatorType type) {
			string sms = theCfg.BuildAlarmSMS(alarm);
			alarm.SmsAlarmMessage = sms;
			foreach (Operator op in Recipients(alarm, type)) {
				Deliver(op, sms, theCfg.SmsTitle, theCfg.BuildAlarmEmail(alarm));
				op.AlarmsRecievedSession++;
				op.AlarmsRecievedTotal++;
				if (op.FirstAlarm == DateTime.MinValue) op.FirstAlarm = DateTime.Now;
				op.LastestAlarm = DateTime.Now;
			}
		}

		private readonly List<string> dutyNotified = new List<string>();

		/// <summary>
		/// Tells each operator who has come on duty (or changed kind of duty) about the duties.
		/// </summary>
		private void SendDutyMessages() {
			List<string> now = new List<string>();
			foreach (OperatorAndType ot in TheForm.getActiveOperators()) {
				string key = ot.op.Name + (theCfg.SendOnOperatorTypeChange ? "/" + ot.type : "");
				now.Add(key);
				if (!dutyNotified.Contains(key) || theCfg.SendOnEachDutyChange)
					Deliver(ot.op, TheForm.generateOperatorDutySms(ot.op, true), Resources.SmsYourDuties);
			}
			dutyNotified.Clear();
			dutyNotified.AddRange(now);
		}

		private void Deliver(Operator op, string text, string subject) {
			Deliver(op, text, subject, text);
		}

		/// <summary>
		/// Sends to the operator by e-mail and, with the SMS licence, by SMS.
		/// </summary>
		private void Deliver(Operator op, string sms, string subject, string mail) {
			if (useEmail && MailSender.ValidateEmail(op.EmailAddress)) {
				if (MailSender.Send(theCfg.SmtpServer, theCfg.SenderEmail, op.EmailAddress, subject ?? "", mail) == null)
					theCfg.SmsMessagesSentSession++;
			}
			if (useModem && Configuration.licenseSMSs && op.PhoneNumber.Length > 0) {
				if (SmsSender.SendSms(op.PhoneNumber, sms))
					theCfg.SmsMessagesSentSession++;
			}
		}
	}
}
