using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using IGSSdefines;

namespace Calendar {
	/// <summary>
	/// How a duty's operator takes part in it.
	/// </summary>
	public enum OperatorType { PRIMARY, BACKUP, REFERENCE, UNKNOWN,
		// The spellings the other files use; Info ("not on duty") is UNKNOWN.
		[XmlIgnore] OPERATOR = PRIMARY, [XmlIgnore] BACKUPOPERATOR = BACKUP, [XmlIgnore] REFERENCEOPERATOR = REFERENCE,
		[XmlIgnore] One = PRIMARY, [XmlIgnore] BackUp = BACKUP, [XmlIgnore] Reference = REFERENCE,
		[XmlIgnore] primary = PRIMARY, [XmlIgnore] backup = BACKUP, [XmlIgnore] reference = REFERENCE, [XmlIgnore] Info = UNKNOWN }

	/// <summary>
	/// An operator together with how the operator is on duty.
	/// </summary>
	public struct OperatorAndType {
		public Operator op;
		public OperatorType type;
	}

	/// <summary>
	/// Where an alarm is in its sending and acknowledging.
	/// </summary>
	public enum SMSState { Sms_New_Alarm, Sms_Queued, Sms_Unacknowledged, Sms_Acknowledged, Sms_Acknow_Owner, Sms_Handled, Sms_Deleted,
		// The spellings the other files use.
		[XmlIgnore] undefined = Sms_New_Alarm, [XmlIgnore] warning = Sms_New_Alarm, [XmlIgnore] critical = Sms_Unacknowledged, [XmlIgnore] verycritical = Sms_Queued }

	/// <summary>
	/// Which operators an alarm has been sent to so far.
	/// </summary>
	public enum SMSSendLevel { Sent_Never, Sent_Primary, Sent_Backup, Sent_Reference, [XmlIgnore] none = Sent_Never }

	/// <summary>
	/// A duty in the roster: a time span, the operators on it and the filters that pick its alarms.
	/// The file keeps names; the object links are made again after loading.
	/// </summary>
	public class Appointment {
		public string Title = "";
		public DateTime StartDate;
		public DateTime EndDate;
		public bool Locked;
		public bool Paused;
		public bool CycleAlarms;
		public bool MoveAble = true;
		public Recurrence m_Recurrence;
		public List<string> OperatorNames = new List<string>();
		public List<OperatorType> OperatorTypes = new List<OperatorType>();
		public List<string> FilterNames = new List<string>();
		public string FilterGroupName = "";
		public string CalendarName = "";
		[XmlIgnore] public Color BorderColor = Color.Blue;
		[XmlIgnore] public Appointment AppointmentDaddy;
		[XmlIgnore] public List<Operator> Operators = new List<Operator>();
		[XmlIgnore] public List<Filter> Filters = new List<Filter>();
		FilterGroup filterGroup;
		Period inCalendar;

		public Appointment() { }

		/// <summary>
		/// A copy that shares the linked operators, filters, group, calendar and recurrence.
		/// </summary>
		public Appointment(Appointment a) {
			Title = a.Title; StartDate = a.StartDate; EndDate = a.EndDate; Locked = a.Locked; Paused = a.Paused;
			CycleAlarms = a.CycleAlarms; MoveAble = a.MoveAble; BorderColor = a.BorderColor; AppointmentDaddy = a.AppointmentDaddy;
			m_Recurrence = a.m_Recurrence == null ? null : new Recurrence(a.m_Recurrence);
			OperatorNames = new List<string>(a.OperatorNames); OperatorTypes = new List<OperatorType>(a.OperatorTypes);
			Operators = new List<Operator>(a.Operators); FilterNames = new List<string>(a.FilterNames); Filters = new List<Filter>(a.Filters);
			FilterGroup = a.FilterGroup; InCalendar = a.InCalendar;
		}

		public int BorderArgb { get { return BorderColor.ToArgb(); } set { BorderColor = Color.FromArgb(value); } }

		[XmlIgnore]
		public FilterGroup FilterGroup {
			get { return filterGroup; }
			set { filterGroup = value; FilterGroupName = value == null ? "" : value.Name; }
		}

		[XmlIgnore]
		public Period InCalendar {
			get { return inCalendar; }
			set { inCalendar = value; CalendarName = value == null ? "" : value.Name; }
		}

		public void addOperator(Operator op, OperatorType type) {
			Operators.Add(op);
			OperatorNames.Add(op.Name);
			OperatorTypes.Add(type);
		}

		public void removeOperator(int i) {
			if (i < Operators.Count && Operators.Count == OperatorNames.Count) Operators.RemoveAt(i);
			if (i < OperatorNames.Count) OperatorNames.RemoveAt(i);
			if (i < OperatorTypes.Count) OperatorTypes.RemoveAt(i);
		}

		public void setFilterGroup(FilterGroup g) { FilterGroup = g; }

		public void addFilter(Filter f) {
			Filters.Add(f);
			FilterNames.Add(f.Name);
		}

		public void removeFilter(Filter f) {
			Filters.Remove(f);
			FilterNames.Remove(f.Name);
		}
	}

	/// <summary>
	/// A named calendar (period) that duties belong to; only active calendars' duties are on.
	/// </summary>
	public class Period {
		public string Name = "";
		public string SmsName = "";
		public bool Active = true;
		public Period() { }
		public Period(string name) { Name = name; SmsName = name; }
		public override string ToString() { return Name; }
	}

	/// <summary>
	/// A calendar and whether a set-up switches it on or off.
	/// </summary>
	public class CalendarState {
		public string PeriodName = "";
		public bool State;
		Period period;
		[XmlIgnore]
		public Period Period {
			get { return period; }
			set { period = value; PeriodName = value == null ? "" : value.Name; }
		}
	}

	/// <summary>
	/// A named set of calendar states, picked by its key (from an SMS or the SCADA calendar object).
	/// </summary>
	public class CalendarSetup {
		public string key = "";
		public List<CalendarState> Scheme = new List<CalendarState>();
	}

	/// <summary>
	/// A date on which a calendar's recurring duties do not happen.
	/// </summary>
	public class SpecialDay {
		public DateTime SpecialDate;
		public string CalendarName = "";
		public SpecialDay() { }
		public SpecialDay(DateTime date, Period calendar) { SpecialDate = date.Date; InCalendar = calendar; }
		Period inCalendar;
		[XmlIgnore]
		public Period InCalendar {
			get { return inCalendar; }
			set { inCalendar = value; CalendarName = value == null ? "" : value.Name; }
		}
	}

	/// <summary>
	/// A person who gets alarms while on duty.
	/// </summary>
	public class Operator {
		public string Name = "";
		public int IDe;
		public string PhoneNumber = "";
		public string EmailAddress = "";
		public string FilterName = "";
		public string GroupName = "";
		[XmlIgnore] public TimeSpan PauseTime;
		[XmlIgnore] public DateTime StartTimeCurrentWatch;
		public DateTime FirstAlarm;
		public DateTime LastestAlarm;
		[XmlIgnore] public int AlarmsRecievedSession;
		public int AlarmsRecievedTotal;
		[XmlIgnore] public int AcknowledgedSession;
		public int AcknowledgedTotal;
		Filter filter;
		FilterGroup group;

		[XmlIgnore]
		public Filter OperatorFilter {
			get { return filter; }
			set { setFilter(value); }
		}

		[XmlIgnore]
		public FilterGroup FilterGroup {
			get { return group; }
			set { setFilterGroup(value); }
		}

		public void setFilter(Filter f) {
			filter = f;
			FilterName = f == null ? "" : f.Name;
		}

		public void setFilterGroup(FilterGroup g) {
			group = g;
			GroupName = g == null ? "" : g.Name;
		}
	}

	/// <summary>
	/// One test of an alarm field: numeric tokens 0-4, text tokens 5-7.
	/// </summary>
	public class Condition {
		public enum Properties { ALARM_NUMBER, PRIORITY, VALUE, DRIVER_ID, NAME, ITEM_NAME, BATCH_ID, ALARM_GROUP, ZONETEXT, PART, DB_FIELD, SERIAL_NUMBER, COMPANY }
		public enum Tokens { EQUAL, GREATER, LESS, NOT_EQUAL, BETWEEN, STR_CONTAINS, STR_EQUALS, STR_STARTS }

		public bool And = true;
		public Properties Property;
		public Tokens Token;
		public float Value1;
		public float Value2;
		public string ValueText = "";

		/// <summary>
		/// The alarm's field that the property names.
		/// </summary>
		public static object FieldOf(ALREC_AMS a, Properties p) {
			switch (p) {
				case Properties.ALARM_NUMBER: return (double)a.alno;
				case Properties.PRIORITY: return (double)a.priority;
				case Properties.VALUE: return a.value;
				case Properties.DRIVER_ID: return (double)a.driverID;
				case Properties.NAME: return a.objectname;
				case Properties.ITEM_NAME: return a.areaname;
				case Properties.BATCH_ID: return a.valuetext;
				case Properties.ALARM_GROUP: return a.alarmtext;
				case Properties.ZONETEXT: return a.description;
				case Properties.PART: return a.stationname;
				case Properties.DB_FIELD: return a.worsttext;
				case Properties.SERIAL_NUMBER: return a.username;
				default: return a.nodeix.ToString();
			}
		}

		public bool Matches(ALREC_AMS a) {
			object v = FieldOf(a, Property);
			if (Token >= Tokens.STR_CONTAINS) {
				string s = (v ?? "").ToString(), t = ValueText ?? "";
				if (Token == Tokens.STR_CONTAINS) return s.IndexOf(t, StringComparison.OrdinalIgnoreCase) >= 0;
				if (Token == Tokens.STR_EQUALS) return string.Equals(s, t, StringComparison.OrdinalIgnoreCase);
				return s.StartsWith(t, StringComparison.OrdinalIgnoreCase);
			}
			double d;
			if (v is double) d = (double)v;
			else if (!double.TryParse((v ?? "").ToString(), out d)) return false;
			switch (Token) {
				case Tokens.EQUAL: return d == Value1;
				case Tokens.GREATER: return d > Value1;
				case Tokens.LESS: return d < Value1;
				case Tokens.NOT_EQUAL: return d != Value1;
				default: return d >= Math.Min(Value1, Value2) && d <= Math.Max(Value1, Value2);
			}
		}
	}

	/// <summary>
	/// A list of conditions (AND binds before OR). A matching alarm is filtered out, or with
	/// NotFilter it is the only kind that passes.
	/// </summary>
	public class Filter {
		/// <summary>The alarms present, set before filters run.</summary>
		public static List<ALREC_AMS> CurrentAlarms;

		public string Name = "";
		public bool NotFilter;
		public string FilterString = "";
		public List<Condition> conditions = new List<Condition>();
		[XmlIgnore] public int PassedSession;
		public int PassedTotal;
		[XmlIgnore] public int BlockedSession;
		public int BlockedTotal;

		public bool Matches(ALREC_AMS alarm) {
			bool any = false, run = true;
			for (int i = 0; i < conditions.Count; i++) {
				if (i > 0 && !conditions[i].And) { any |= run; run = true; }
				run &= conditions[i].Matches(alarm);
			}
			return conditions.Count > 0 && (any | run);
		}

		public override string ToString() { return Name; }

		public bool isAlarmFiltered(ALREC_AMS alarm) {
			bool filtered = Matches(alarm) != NotFilter;
			if (filtered) { BlockedSession++; BlockedTotal++; } else { PassedSession++; PassedTotal++; }
			return filtered;
		}
	}

	/// <summary>
	/// Filters taken together: with AndCombine an alarm is filtered only when every filter filters
	/// it, else when any does; ActiveFalse turns the result round.
	/// </summary>
	public class FilterGroup {
		public string Name = "";
		public bool AndCombine;
		public bool ActiveFalse;
		public List<string> FilterNames = new List<string>();
		[XmlIgnore] public List<Filter> Filters = new List<Filter>();

		public bool isAlarmFiltered(ALREC_AMS alarm) {
			bool result = AndCombine && Filters.Count > 0;
			foreach (Filter f in Filters) {
				if (AndCombine) result &= f.isAlarmFiltered(alarm);
				else result |= f.isAlarmFiltered(alarm);
			}
			return result != ActiveFalse;
		}

		public override string ToString() { return Name; }
	}

	/// <summary>
	/// An alarm as a SCADA server reports it.
	/// </summary>
	public class ALREC {
		public int alno;
		public AlmMask state;
		public IGSSTIME beg_time;
		public IGSSTIME ack_time;
		public IGSSTIME end_time;
		public double? worst;
	}

	/// <summary>
	/// An alarm as this program keeps it: where it came from, its texts and how far it has been sent.
	/// </summary>
	public class ALREC_AMS : ALREC {
		public string stationname = "";
		public string areaname = "";
		public string objectname = "";
		public string description = "";
		public string alarmtext = "";
		public string username = "";
		public string valuetext = "";
		public string worsttext = "";
		public int priority;
		public double value;
		public int driverID;
		public int nodeix;
		public Color color = Color.Red;
		public long ListID;
		public DateTime FirstSent = DateTime.MaxValue;
		public DateTime LastSeen = DateTime.Now;
		public SMSSendLevel LevelSent;
		public SMSState MessageState;
		public string AckByOperator;
		public string SmsAlarmMessage;
		static long lastListId;

		public ALREC_AMS() { ListID = System.Threading.Interlocked.Increment(ref lastListId); }

		public void SetAcknowledgedBy(string who) { AckByOperator = who; }
	}
}
