/*
 * Reads one SCADA server's current alarms from ALM_ONLINE over ODBC into ALREC_AMS records, reads
 * one object's text from ATOM_ONLINE, and marks unacknowledged alarms as operator-acknowledged.
 * All three share one connection that Open() creates on demand. A failed ReadAlarms or Acknowledge
 * closes that connection, so the next call reconnects. ErrorCount goes up on each such failure and
 * is cleared only by a successful ReadAlarms. XmlSerializer writes the public fields without
 * XmlIgnore, while the XmlIgnore counters and times last only for the session.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Odbc;
using System.Xml.Serialization;
using Calendar;
using IGSSdefines;

namespace AlarmManagementSystem {
	/// <summary>
	/// A SCADA server whose alarms are followed. Its current alarms are read, and acknowledged,
	/// through ODBC in the server's online alarm table ALM_ONLINE; the connection string is the
	/// program's setting "AlarmDatabase" (App.config), "DSN=IGSS" when not set.
	/// </summary>
	public class IGSSServer {
		static MainForm theForm;

		public string ServerName = "";
		public string Description = "";
		public ServerTypes ServerType = ServerTypes.SCADA;
		public string HostName = "";
		public string IpAddress = "";
		public int Port = 0;
		public string Username = "";
		public string Password = "";
		public bool Disable;
		public string FilterName = "";
		public string FilterGroupName = "";
		public int AlarmCountTotal;
		public int AcknowledCountTotal;
		[XmlIgnore] public int AlarmCount;
		[XmlIgnore] public int AcknowledCount;
		[XmlIgnore] public int ErrorCount;
		[XmlIgnore] public DateTime FirstConnected;
		[XmlIgnore] public DateTime LastConnected;
		[XmlIgnore] public DateTime LastAlarm;
		[XmlIgnore] public Filter Filter;
		[XmlIgnore] public FilterGroup FilterGroup;
		OdbcConnection connection;

		public static void InitStatics(MainForm form) { theForm = form; }

		[XmlIgnore]
		public TimeSpan UpTime {
			// Zero until the first connection; after that it spans from the first connect to the
			// last successful read, so a first connect at 08:00 and a last read at 08:30 give 30
			// minutes.
			get { return FirstConnected == DateTime.MinValue ? TimeSpan.Zero : LastConnected - FirstConnected; }
		}

		public void setFilter(Filter f) { Filter = f; FilterName = f == null ? "" : f.Name; }
		public void setFilterGroup(FilterGroup g) { FilterGroup = g; FilterGroupName = g == null ? "" : g.Name; }

		public void countOneAlarm() {
			AlarmCount++;
			AlarmCountTotal++;
			LastAlarm = DateTime.Now;
		}

		public static string ConnectionString {
			get {
				string s = ConfigurationManager.AppSettings["AlarmDatabase"];
				return string.IsNullOrEmpty(s) ? "DSN=IGSS" : s;
			}
		}

		OdbcConnection Open() {
			// A connection that exists but is not Open is dropped and replaced, while
			// FirstConnected keeps its first value.
			if (connection == null || connection.State != System.Data.ConnectionState.Open) {
				CloseClient();
				string cs = ConnectionString;
				// Credentials are added only when a user name is set, after whatever the
				// configured string already holds.
				if (Username.Length > 0) cs += ";UID=" + Username + ";PWD=" + Password;
				connection = new OdbcConnection(cs);
				connection.Open();
				if (FirstConnected == DateTime.MinValue) FirstConnected = DateTime.Now;
			}
			return connection;
		}

		public void CloseClient() {
			if (connection != null) {
				try { connection.Close(); } catch (Exception) { }
				connection = null;
			}
		}

		static DateTime Time(object v) {
			// Null, DBNull and text that cannot be parsed all become DateTime.MinValue.
			if (v == null || v is DBNull) return DateTime.MinValue;
			DateTime d;
			if (v is DateTime) d = (DateTime)v;
			else if (!DateTime.TryParse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d)) return DateTime.MinValue;
			// SpecifyKind only labels the value as UTC and does not shift the clock time.
			return DateTime.SpecifyKind(d, DateTimeKind.Utc);
		}

		/// <summary>
		/// The server's current alarms. A failed read counts an error and throws.
		/// </summary>
		public List<ALREC_AMS> ReadAlarms() {
			List<ALREC_AMS> list = new List<ALREC_AMS>();
			try {
				using (OdbcCommand cmd = new OdbcCommand("SELECT OAN, ALMNO, AREA, ENAME, BEG_TIME, ACK_TIME, END_TIME, WORSTVAL, DRIVERID, NODE_NUMBER, ALMSTATE FROM ALM_ONLINE", Open()))
				using (OdbcDataReader r = cmd.ExecuteReader()) {
					while (r.Read()) {
						ALREC_AMS a = new ALREC_AMS();
						a.stationname = ServerName;
						a.alno = Convert.ToInt32(r["ALMNO"]);
						a.areaname = r["AREA"].ToString();
						a.objectname = r["ENAME"].ToString();
						a.beg_time = Time(r["BEG_TIME"]);
						a.ack_time = Time(r["ACK_TIME"]);
						a.end_time = Time(r["END_TIME"]);
						// A null WORSTVAL reads as 0, and value and both texts copy worst.
						a.worst = r["WORSTVAL"] is DBNull ? 0 : Convert.ToDouble(r["WORSTVAL"]);
						a.value = a.worst.Value;
						a.valuetext = a.worsttext = a.value.ToString();
						a.driverID = r["DRIVERID"] is DBNull ? 0 : Convert.ToInt32(r["DRIVERID"]);
						a.nodeix = r["NODE_NUMBER"] is DBNull ? 0 : Convert.ToInt32(r["NODE_NUMBER"]);
						int state = Convert.ToInt32(r["ALMSTATE"]);
						// A row with END_TIME is ended whatever ALMSTATE says; otherwise ALUNACK
						// means unacknowledged and any other state means acknowledged.
						if (!(r["END_TIME"] is DBNull)) a.state = AlmMask.ALMMASK_NORMAL;
						else if (state == (int)AlmMask.ALUNACK) a.state = AlmMask.ALMMASK_UNACK_SUPPRESS;
						else a.state = AlmMask.ALMMASK_ACK;
						a.description = a.objectname + " (" + a.areaname + ")";
						a.alarmtext = "Alarm " + a.alno + " " + a.objectname;
						a.priority = a.alno;
						list.Add(a);
					}
				}
				// Only a read that finishes clears ErrorCount.
				LastConnected = DateTime.Now;
				ErrorCount = 0;
			} catch (Exception) {
				// The failure is counted and the connection closed before the exception goes back
				// to the caller.
				ErrorCount++;
				CloseClient();
				throw;
			}
			return list;
		}

		/// <summary>
		/// The text (else the value) of the object "name" or "name@area" in the server's online
		/// values ATOM_ONLINE; null when the server has no such object.
		/// </summary>
		public string ReadObjectText(string name) {
			// "pump@north" looks for ENAME pump in area north; "pump" leaves the area empty, so "?
			// = ''" matches any area and the first row read is used.
			string[] part = name.Split('@');
			string area = part.Length > 1 ? part[1] : "";
			using (OdbcCommand cmd = new OdbcCommand("SELECT STRING, VALUE FROM ATOM_ONLINE WHERE ENAME = ? AND (AREA = ? OR ? = '')", Open())) {
				// ODBC binds ? placeholders by position, so the order of the adds matters and the
				// area is added twice for its two placeholders.
				cmd.Parameters.AddWithValue("e", part[0]);
				cmd.Parameters.AddWithValue("a", area);
				cmd.Parameters.AddWithValue("b", area);
				using (OdbcDataReader r = cmd.ExecuteReader())
					return !r.Read() ? null : r["STRING"] is DBNull ? Convert.ToString(r["VALUE"]) : r["STRING"].ToString();
			}
		}

		/// <summary>
		/// Acknowledges the alarm at the server, as acknowledged by an operator.
		/// </summary>
		public bool Acknowledge(ALREC_AMS alarm) {
			try {
				// Only a row still in state ALUNACK is changed, and true means the command ran
				// without error, even if no row matched.
				using (OdbcCommand cmd = new OdbcCommand("UPDATE ALM_ONLINE SET ALMSTATE = ?, ACK_TIME = ? WHERE ALMNO = ? AND AREA = ? AND ENAME = ? AND ALMSTATE = ?", Open())) {
					cmd.Parameters.AddWithValue("s", (int)AlmMask.ALOPACK);
					// ACK_TIME is written as UTC text in the form yyyy-MM-dd HH:mm:ss.
					cmd.Parameters.AddWithValue("t", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
					cmd.Parameters.AddWithValue("n", alarm.alno);
					cmd.Parameters.AddWithValue("a", alarm.areaname);
					cmd.Parameters.AddWithValue("e", alarm.objectname);
					cmd.Parameters.AddWithValue("u", (int)AlmMask.ALUNACK);
					cmd.ExecuteNonQuery();
				}
				AcknowledCount++;
				AcknowledCountTotal++;
				return true;
			} catch (Exception ex) {
				ErrorCount++;
				CloseClient();
				Program.Log.logException((int)LoggingLevels.Low, ex, "Acknowledge failed on " + ServerName);
				return false;
			}
		}
	}
}
