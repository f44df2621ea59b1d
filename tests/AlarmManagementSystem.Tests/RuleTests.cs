/*
 * Checks the rules behind the alarm jobs: RecurrenceCore turning a Recurrence into dates, Filter
 * and FilterGroup deciding on an ALREC_AMS record, MainForm choosing the appointments on at an
 * instant, a Configuration surviving an XmlSerializer round trip, and the SMS and e-mail texts
 * built from an alarm. Most facts build their objects directly and assert on returned values. The
 * monitoring and autosave facts instead start a MainForm, reach its private handlers and fields by
 * reflection through TestEnv's Call and Get, and wait with PumpUntil while the message loop runs.
 * Those facts share process-wide state: registry settings, the static Configuration.isDirty and
 * the IGSS ODBC source. Membership of the MainForm collection keeps them from running in parallel
 * with the other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using Calendar;
using DevComponents.DotNetBar;
using IGSSdefines;
using Xunit;
using static AlarmManagementSystem.Tests.TestEnv;

namespace AlarmManagementSystem.Tests
{
    /// <summary>
    /// The rules the jobs rest on: recurrences, filters, the duties on at a time, the .ams file and
    /// the messages.
    /// </summary>
    [Collection("MainForm")]
    public class RuleTests
    {
        /// <summary>
        /// A Monday, the start of most recurrences below; the weekday reasoning in the first fact
        /// (weekend skipped, fortnightly weeks) counts from it.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2026, 1, 5);

        /// <summary>
        /// A thin wrapper, so each assertion reads as pattern, interval start, interval end; the
        /// result is compared as an ordered sequence, so the order RecurrenceCore returns matters.
        /// </summary>
        private static List<DateTime> Dates(Recurrence r, DateTime from, DateTime to)
        {
            return RecurrenceCore.CalculateDatesInInterval(r, from, to);
        }

        /// <summary>
        /// Builds the expected dates at midnight, matching the midnight starts used below; Days(5,
        /// 7) gives the 5th and the 7th.
        /// </summary>
        private static DateTime[] Days(params int[] januaryDays)
        {
            return januaryDays.Select(d => new DateTime(2026, 1, d)).ToArray();
        }

        [Fact]
        public void RecurrencesRepeatByPatternAndStopAtTheirRange()
        {
            // DayEvery = 2 from Monday the 5th, over the 5th to the 12th, gives 5, 7, 9 and 11;
            // the 13th would be past the interval's end.
            Recurrence everyOther = new Recurrence(Monday) { DayEvery = 2 };
            Assert.Equal(Days(5, 7, 9, 11), Dates(everyOther, Monday, Monday.AddDays(7)));

            // DayOption keeps weekdays only: the 9th is a Friday and the 10th and 11th a weekend,
            // so only the 9th and Monday the 12th come back, with both interval ends included.
            Recurrence weekdays = new Recurrence(Monday) { DayOption = true };
            Assert.Equal(Days(9, 12), Dates(weekdays, new DateTime(2026, 1, 9), new DateTime(2026, 1, 12)));

            // Every second week from the 5th. The start's own weekday counts as well as the
            // Wednesday set next, giving 5 and 7, nothing in the week of the 12th, then 19 and 21.
            Recurrence fortnight = new Recurrence(Monday) { HowOften = Recurrence.TimeLy.Weekly, WeekEvery = 2 };
            // WeekDays is indexed by DayOfWeek, where Sunday is 0.
            fortnight.WeekDays[(int)DayOfWeek.Wednesday] = true;
            Assert.Equal(Days(5, 7, 19, 21), Dates(fortnight, Monday, new DateTime(2026, 1, 25)));

            // Monthly from the 31st. In a month without a 31st the date falls back to that month's
            // last day (February's 28th), and in March it returns to the 31st rather than staying
            // on the 28th.
            Recurrence monthEnd = new Recurrence(new DateTime(2026, 1, 31)) { HowOften = Recurrence.TimeLy.Monthly };
            Assert.Equal(new[] { new DateTime(2026, 1, 31), new DateTime(2026, 2, 28), new DateTime(2026, 3, 31) },
                Dates(monthEnd, new DateTime(2026, 1, 1), new DateTime(2026, 3, 31)));

            // Three times from the start: the start itself counts, though it is before the interval.
            Recurrence threeTimes = new Recurrence(Monday) { RangeType = Recurrence.Range.EndAfter, Occurrences = 3 };
            // With Occurrences = 3 the dates are the 5th, 6th and 7th; only the two inside the
            // interval come back, not three dates counted from the interval's start.
            Assert.Equal(Days(6, 7), Dates(threeTimes, Monday.AddDays(1), Monday.AddDays(15)));

            // EndByDate includes its end day: the 8th is the last date returned, although the
            // interval runs on to the 31st.
            Recurrence untilThursday = new Recurrence(Monday) { RangeType = Recurrence.Range.EndByDate, RangeEndDate = new DateTime(2026, 1, 8) };
            Assert.Equal(Days(5, 6, 7, 8), Dates(untilThursday, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)));
            // An interval ending on the 4th, the day before the start, gives an empty list rather
            // than an error.
            Assert.Empty(Dates(untilThursday, new DateTime(2025, 12, 1), new DateTime(2026, 1, 4)));
        }

        /// <summary>
        /// A minimal alarm record; the conditions below test only name, area, priority and value,
        /// so the state is fixed.
        /// </summary>
        private static ALREC_AMS Alarm(string name, string area, int priority, double value)
        {
            return new ALREC_AMS { objectname = name, areaname = area, priority = priority, value = value, state = AlmMask.ALMMASK_UNACK_SUPPRESS };
        }

        /// <summary>
        /// And joins a condition to the one before it; the first fact's second condition, with And
        /// = false, is what opens its OR.
        /// </summary>
        private static Condition Text(Condition.Properties p, Condition.Tokens t, string text, bool and = true)
        {
            return new Condition { Property = p, Token = t, ValueText = text, And = and };
        }

        [Fact]
        public void FiltersBindAndBeforeOrAndGroupsCombineTheirFilters()
        {
            // P* OR (priority > 5 AND area = boiler)
            Filter f = new Filter { Name = "f" };
            // The conditions read P* OR (priority > 5 AND area = boiler). The second is OR'ed in
            // and the third AND'ed to the second, and the results show AND binding before OR.
            f.conditions.Add(Text(Condition.Properties.NAME, Condition.Tokens.STR_STARTS, "P"));
            f.conditions.Add(new Condition { Property = Condition.Properties.PRIORITY, Token = Condition.Tokens.GREATER, Value1 = 5, And = false });
            f.conditions.Add(Text(Condition.Properties.ITEM_NAME, Condition.Tokens.STR_EQUALS, "boiler"));
            Assert.True(f.isAlarmFiltered(Alarm("PT102", "Tank", 1, 0)));
            // Boiler matches the condition's lower-case boiler, so STR_EQUALS ignores case here;
            // priority 9 is above 5.
            Assert.True(f.isAlarmFiltered(Alarm("FT103", "Boiler", 9, 0)));
            // Priority 5 is not greater than 5 and the name does not start with P, so nothing
            // holds.
            Assert.False(f.isAlarmFiltered(Alarm("FT103", "Boiler", 5, 0)));
            Assert.False(f.isAlarmFiltered(Alarm("FT103", "Tank", 9, 0)));
            // The four calls split into two passes and two failures, so both session counters,
            // which the filter keeps across calls, stand at 2.
            Assert.Equal(2, f.BlockedSession);
            Assert.Equal(2, f.PassedSession);

            // NotFilter inverts the outcome of the whole expression: the same two alarms now get
            // the opposite answers.
            f.NotFilter = true;
            Assert.False(f.isAlarmFiltered(Alarm("PT102", "Tank", 1, 0)));
            Assert.True(f.isAlarmFiltered(Alarm("FT103", "Tank", 9, 0)));

            Filter between = new Filter { Name = "between" };
            // Value1 is 10 and Value2 is 2. The value 10 passes and 10.5 fails, so the range taken
            // is 2 to 10 with both ends included, although Value1 is the larger bound.
            between.conditions.Add(new Condition { Property = Condition.Properties.VALUE, Token = Condition.Tokens.BETWEEN, Value1 = 10, Value2 = 2 });
            Assert.True(between.isAlarmFiltered(Alarm("x", "y", 0, 10)));
            Assert.False(between.isAlarmFiltered(Alarm("x", "y", 0, 10.5)));
            // A filter with no conditions passes nothing.
            Assert.False(new Filter().isAlarmFiltered(Alarm("x", "y", 0, 0)));

            Filter pumps = new Filter { Name = "pumps" };
            pumps.conditions.Add(Text(Condition.Properties.NAME, Condition.Tokens.STR_CONTAINS, "p"));
            Filter boiler = new Filter { Name = "boiler" };
            boiler.conditions.Add(Text(Condition.Properties.ITEM_NAME, Condition.Tokens.STR_EQUALS, "Boiler"));
            // Without AndCombine a group passes an alarm that any one of its filters passes; with
            // it, every filter must pass.
            FilterGroup any = new FilterGroup { Filters = { pumps, boiler } };
            FilterGroup all = new FilterGroup { Filters = { pumps, boiler }, AndCombine = true };
            ALREC_AMS pumpInTank = Alarm("Pump1", "Tank", 0, 0);
            Assert.True(any.isAlarmFiltered(pumpInTank));
            // Pump1 contains p, but Tank is not Boiler, so only one of the two filters passes.
            Assert.False(all.isAlarmFiltered(pumpInTank));
            Assert.True(all.isAlarmFiltered(Alarm("Pump1", "Boiler", 0, 0)));
            // With ActiveFalse set, the AND group passes the alarm it failed just above.
            all.ActiveFalse = true;
            Assert.True(all.isAlarmFiltered(pumpInTank));
            // An empty AND group passes nothing, rather than passing vacuously.
            Assert.False(new FilterGroup { AndCombine = true }.isAlarmFiltered(pumpInTank));
        }

        [Fact]
        public void DutiesOnAtATimeFollowPausesCalendarsRecurrencesAndSpecialDays()
        {
            MainForm f = NewMainForm();
            // A Monday; every instant below is an offset from its midnight, so the weekly duty
            // falls again on day + 7 and day + 14.
            DateTime day = new DateTime(2026, 3, 2);
            // Night is inactive, so the off duty in it is never on; Main stays active.
            Period night = new Period("Night") { Active = false };
            Period main = new Period("Main");
            f.AMSCalendars.Add(night);
            f.AMSCalendars.Add(main);
            // This duty ends at 15:59 but is still on at 15:59:30, so its end minute counts in
            // full; at 16:01 nothing is on.
            Appointment plain = new Appointment { Title = "plain", StartDate = day.AddHours(8), EndDate = day.AddHours(15).AddMinutes(59) };
            // Same hours as plain but Paused, so it is never among the answers.
            Appointment paused = new Appointment { Title = "paused", StartDate = day.AddHours(8), EndDate = day.AddHours(16), Paused = true };
            Appointment off = new Appointment { Title = "off", StartDate = day.AddHours(8), EndDate = day.AddHours(16), InCalendar = night };
            // Weekly from the start day, so 20:00–22:00 on day + 7 and day + 14 are occurrences
            // too.
            Appointment weekly = new Appointment { Title = "weekly", StartDate = day.AddHours(20), EndDate = day.AddHours(22), InCalendar = main };
            weekly.m_Recurrence = new Recurrence(day) { HowOften = Recurrence.TimeLy.Weekly };
            // A plan over three days from 08:00 on the first to 16:00 on the last, as the planner makes it.
            Appointment span = new Appointment { Title = "span", StartDate = day.AddDays(14), EndDate = day.AddDays(14).AddHours(23).AddMinutes(59) };
            // With RangeStartTime 08:00 and RangeEndTime 16:00, the plan runs without a break from
            // 08:00 on day + 14 through the nights to 16:00 on day + 16. The 03:00 check on day +
            // 15 shows it is not 08:00–16:00 on each day.
            span.m_Recurrence = new Recurrence(span.StartDate) { RangeType = Recurrence.Range.EndByDate, RangeEndDate = day.AddDays(16),
                RangeStartTime = TimeSpan.FromHours(8), RangeEndTime = TimeSpan.FromHours(16) };
            // And one from 00:00 on the first to 06:00 on the last.
            Appointment dawn = new Appointment { Title = "dawn", StartDate = day.AddDays(21), EndDate = day.AddDays(21).AddHours(23).AddMinutes(59) };
            // Here the first day starts at 00:00, so on day + 23 the duty is on at 05:00 and off
            // at 07:00.
            dawn.m_Recurrence = new Recurrence(dawn.StartDate) { RangeType = Recurrence.Range.EndByDate, RangeEndDate = day.AddDays(23),
                RangeStartTime = TimeSpan.Zero, RangeEndTime = TimeSpan.FromHours(6) };
            f.AMSAppointments.AddRange(new[] { plain, paused, off, weekly, span, dawn });
            // Day + 14 becomes a special day for Main. The weekly duty in Main would be on at
            // 21:00 that day, yet only span is, so the special day keeps Main's duty off.
            f.getConguration().SpecialDates.Add(new SpecialDay(day.AddDays(14), main));

            // Names of the duties on at t, sorted and comma-joined, so order does not matter and
            // an empty string means none.
            Func<DateTime, string> on = t => string.Join(",", f.getAppointmentsAt(t).Select(a => a.Title).OrderBy(x => x).ToArray());
            Assert.Equal("plain", on(day.AddHours(12)));
            Assert.Equal("plain", on(day.AddHours(15).AddMinutes(59).AddSeconds(30)));
            Assert.Equal("", on(day.AddHours(16).AddMinutes(1)));
            Assert.Equal("weekly", on(day.AddDays(7).AddHours(21)));
            // A recurring duty is answered with an occurrence object, not weekly itself; its
            // AppointmentDaddy points back to the appointment that owns the recurrence.
            Assert.Same(weekly, f.getAppointmentsAt(day.AddDays(7).AddHours(21)).Single().AppointmentDaddy);
            Assert.Equal("span", on(day.AddDays(14).AddHours(21)));
            // 07:00 on span's first day is before its RangeStartTime.
            Assert.Equal("", on(day.AddDays(14).AddHours(7)));
            Assert.Equal("span", on(day.AddDays(14).AddHours(9)));
            Assert.Equal("span", on(day.AddDays(15).AddHours(3)));
            Assert.Equal("span", on(day.AddDays(16).AddHours(15)));
            // 17:00 on span's last day is after its RangeEndTime.
            Assert.Equal("", on(day.AddDays(16).AddHours(17)));
            Assert.Equal("dawn", on(day.AddDays(23).AddHours(5)));
            Assert.Equal("", on(day.AddDays(23).AddHours(7)));
        }

        [Fact]
        public void AmsFileKeepsTheRosterAndItsLinksByName()
        {
            // One item of each kind, linked to each other, so the round trip can show how each
            // link is kept.
            Configuration cfg = new Configuration();
            Operator ann = new Operator { Name = "Ann", PhoneNumber = "+4512345678", EmailAddress = "ann@example.com", IDe = 1 };
            Filter f = new Filter { Name = "Pumps", NotFilter = true };
            f.conditions.Add(new Condition { Property = Condition.Properties.VALUE, Token = Condition.Tokens.BETWEEN, Value1 = 1.5f, Value2 = 3, And = false });
            ann.setFilter(f);
            // FilterNames is filled directly here, not from a Filter object, and comes back
            // unchanged.
            FilterGroup g = new FilterGroup { Name = "Plant", AndCombine = true, FilterNames = { "Pumps" } };
            Period main = new Period("Main") { SmsName = "M", Active = false };
            // BorderColor is compared by ToArgb below, because Color equality also compares how a
            // colour was made, not only its components.
            Appointment a = new Appointment { Title = "Early", StartDate = new DateTime(2026, 1, 5, 6, 0, 0), EndDate = new DateTime(2026, 1, 5, 14, 0, 0),
                BorderColor = System.Drawing.Color.FromArgb(255, 10, 20, 30), InCalendar = main, FilterGroup = g, CycleAlarms = true };
            // The appointment holds the operator as an object; after reading back, only the name
            // and type remain, and Operators is empty.
            a.addOperator(ann, OperatorType.REFERENCE);
            a.m_Recurrence = new Recurrence(a.StartDate) { HowOften = Recurrence.TimeLy.Weekly, RangeType = Recurrence.Range.EndAfter, Occurrences = 4 };
            // Friday is added to the weekly days; Monday, the start's weekday, also comes back
            // set.
            a.m_Recurrence.WeekDays[(int)DayOfWeek.Friday] = true;
            CalendarSetup setup = new CalendarSetup { key = "winter" };
            setup.Scheme.Add(new CalendarState { Period = main, State = true });
            cfg.AMSOperators.Add(ann);
            cfg.AMSFilters.Add(f);
            cfg.AMSFilterGroups.Add(g);
            cfg.AmsCalendars.Add(main);
            cfg.AmsCalendarSetups.Add(setup);
            cfg.AMSAppointments.Add(a);
            cfg.SpecialDates.Add(new SpecialDay(new DateTime(2026, 12, 24), main));
            // A server that refers to its group by name, with a port to check.
            cfg.IgssServers.Add(new IGSSServer { ServerName = "Station A", Port = 1234, FilterGroupName = "Plant" });

            XmlSerializer xs = new XmlSerializer(typeof(Configuration));
            StringWriter w = new StringWriter();
            xs.Serialize(w, cfg);
            // XmlSerializer writes an XML declaration first.
            Assert.StartsWith("<?xml", w.ToString());
            Configuration back = (Configuration)xs.Deserialize(new StringReader(w.ToString()));

            Appointment b = back.AMSAppointments.Single();
            Assert.Equal(new[] { "Ann" }, b.OperatorNames);
            Assert.Equal(OperatorType.REFERENCE, b.OperatorTypes.Single());
            Assert.Empty(b.Operators);
            Assert.Equal("Plant", b.FilterGroupName);
            // InCalendar comes back as CalendarName, and FilterGroup as FilterGroupName.
            Assert.Equal("Main", b.CalendarName);
            Assert.Equal(a.BorderColor.ToArgb(), b.BorderColor.ToArgb());
            Assert.True(b.CycleAlarms);
            Assert.Equal(Recurrence.Range.EndAfter, b.m_Recurrence.RangeType);
            Assert.Equal(4, b.m_Recurrence.Occurrences);
            Assert.True(b.m_Recurrence.WeekDays[(int)DayOfWeek.Friday] && b.m_Recurrence.WeekDays[(int)DayOfWeek.Monday]);
            Operator op = back.AMSOperators.Single();
            Assert.Equal("Pumps", op.FilterName);
            Assert.Equal("+4512345678", op.PhoneNumber);
            Condition c = back.AMSFilters.Single().conditions.Single();
            Assert.Equal(Condition.Tokens.BETWEEN, c.Token);
            // Value1 was given as the float 1.5; 1.5 has an exact binary form, so an exact
            // comparison is sound.
            Assert.Equal(1.5f, c.Value1);
            Assert.False(c.And);
            Assert.True(back.AMSFilters.Single().NotFilter);
            Assert.Equal(new[] { "Pumps" }, back.AMSFilterGroups.Single().FilterNames);
            Assert.False(back.AmsCalendars.Single().Active);
            // The scheme's Period object is stored as the period's name.
            Assert.Equal("Main", back.AmsCalendarSetups.Single().Scheme.Single().PeriodName);
            Assert.Equal("Main", back.SpecialDates.Single().CalendarName);
            Assert.Equal(1234, back.IgssServers.Single().Port);
        }

        [Fact]
        public void MonitoringCyclesAlarmsDropsOldOnesAndFollowsTheCalendarObject()
        {
            // One alarm begun two minutes ago (UTC), and an ATOM_ONLINE row whose string for Shift
            // in area Plant is winter, for the calendar object setting below to read.
            NewAlarmDatabase(DateTime.UtcNow.AddMinutes(-2),
                "CREATE TABLE ATOM_ONLINE (OAN INTEGER, ATOM INTEGER, AREA VARCHAR(32), ENAME VARCHAR(32), VALUE DOUBLE, STRING VARCHAR(255))",
                "INSERT INTO ATOM_ONLINE VALUES (20, 1, 'Plant', 'Shift', 0, 'winter')");
            // Port 0 lets the sink take a free port, read back through sink.Port; Mails counts
            // what it receives.
            SmtpSink.SmtpSink sink = new SmtpSink.SmtpSink(0, Path.Combine(Temp, "mails3"));
            sink.Start();
            MainForm f = NewMainForm();
            Configuration cfg = f.getConguration();
            // A short check interval, so the 20-second waits below see several rounds.
            cfg.CheckAlarmsEvery = 1;
            cfg.EmailSenderActive = true;
            cfg.SmtpServer = "127.0.0.1:" + sink.Port;
            cfg.SenderEmail = "ams@example.com";
            IGSSServer station = new IGSSServer { ServerName = "Station A" };
            f.IGSS_Servers.Add(station);
            // On from an hour ago to an hour ahead, so the duty is on throughout; CycleAlarms lets
            // its alarms be sent again.
            Appointment duty = new Appointment { Title = "Now", StartDate = DateTime.Now.AddHours(-1), EndDate = DateTime.Now.AddHours(1), CycleAlarms = true };
            duty.addOperator(new Operator { Name = "Ann", EmailAddress = "ann@example.com" }, OperatorType.PRIMARY);
            f.AMSAppointments.Add(duty);
            // Compared below with a FirstSent six minutes back, which is past these five.
            cfg.CycleAlarms = 5;
            // Winter starts inactive; only the calendar object's value, through the set-up keyed
            // winter, can turn it on.
            Period winter = new Period("Winter") { Active = false };
            f.AMSCalendars.Add(winter);
            CalendarSetup setup = new CalendarSetup { key = "winter" };
            setup.Scheme.Add(new CalendarState { Period = winter, State = true });
            // The form's list of set-ups is a private field, reached by reflection.
            Get<List<CalendarSetup>>(f, "AMSCalendarSets").Add(setup);
            cfg.UseIgssCalendarObject = true;
            // Object Shift in area Plant on the calendar server; its string winter matches the
            // set-up's key.
            cfg.IgssCalendarObject = "Shift@Plant";
            cfg.CalendarServer = station;

            // Monitoring starts through the Activate button's handler with a null sender; the
            // finally block stops it with the forceStop sender, so later tests meet a stopped
            // form.
            Call(f, "buttonItemActivate_Click", null, EventArgs.Empty);
            try
            {
                // Each wait runs the message loop for up to 20 seconds, so the form's queued work
                // gets its turns.
                Assert.True(PumpUntil(() => winter.Active, 20), "the calendar object's set-up is not followed");
                Assert.True(PumpUntil(() => sink.Mails.Count == 1, 20), "the alarm is not sent");
                // Single: the one alarm row has been read into the form's list.
                ALREC_AMS first = f.getAlarmList().Single();

                // Sent CycleAlarms minutes ago under a cycling duty: dropped, read again as new and sent again.
                first.FirstSent = DateTime.Now.AddMinutes(-6);
                // A second mail for the same row, and a new record object, show that the alarm was
                // dropped and read again.
                Assert.True(PumpUntil(() => sink.Mails.Count == 2, 20), "the alarm is not cycled");
                Assert.NotSame(first, f.getAlarmList().Single());

                // Gone from the server: kept, unless old alarms are removed.
                cfg.RemoveOldAlarms = true;
                Sql("DELETE FROM ALM_ONLINE");
                // Both the form's list and its grid must empty, not only the list.
                Assert.True(PumpUntil(() => f.getAlarmList().Count == 0 && Get<DataGridView>(f, "dataGridAlarms").Rows.Count == 0, 20), "the old alarm stays");
            }
            finally
            {
                Call(f, "buttonItemActivate_Click", "forceStop", EventArgs.Empty);
                sink.Stop();
            }
        }

        [Fact]
        public void AutosaveKeepsTheChangesAndActiveStatusTellsWhichMachineMonitors()
        {
            MainForm f = NewMainForm();
            string folder = Path.Combine(Temp, "cfg2");
            Directory.CreateDirectory(folder);
            // Folder and file name tell the autosave where to write auto.ams.
            f.getConguration().setCurrentFolder(folder);
            f.getConguration().CurrentFile = "auto.ams";
            // Autosave is a registry setting seen by every form, so it is switched off again in
            // finally.
            Configuration.setRegistryAutoSave(true);
            try
            {
                Configuration.isDirty = true;
                // A save both writes the file and clears isDirty; up to 35 seconds are allowed.
                Assert.True(PumpUntil(() => File.Exists(Path.Combine(folder, "auto.ams")) && !Configuration.isDirty, 35), "not autosaved");
            }
            finally
            {
                Configuration.setRegistryAutoSave(false);
            }

            // Monitoring writes ActiveStatus into the configuration folder set above.
            Call(f, "buttonItemActivate_Click", null, EventArgs.Empty);
            try
            {
                string status = Path.Combine(folder, "ActiveStatus");
                Assert.True(PumpUntil(() => File.Exists(status), 10), "no ActiveStatus");
                // Another instance on the same configuration folder (a registry setting) sees it.
                MainForm other = NewMainForm();
                ButtonItem button = Get<ButtonItem>(other, "buttonStatus");
                Assert.True(PumpUntil(() => button.Checked, 10), "the other instance does not see the monitoring one");
                // The tooltip names the monitoring machine, which here is this one.
                Assert.Contains(Environment.MachineName, button.Tooltip);
            }
            finally
            {
                Call(f, "buttonItemActivate_Click", "forceStop", EventArgs.Empty);
            }
        }

        [Fact]
        public void SmsTakesTheChosenPartsAndTheMailAllOfThem()
        {
            // Every SMS part is switched off by reflection over the named boolean properties, so
            // the parts enabled later are the only ones chosen.
            Configuration cfg = new Configuration();
            foreach (string p in new[] { "IncludeTitle", "IncludeAcknowledgeSequence", "IncludeConfigurationName", "IncludeAlarmNumber", "IncludeAlarmState",
                "IncludeAlarmPriority", "IncludeUTCStartTime", "IncludeLocalStartTime", "IncludeObjectName", "IncludeAreaName", "IncludeWorstvalue",
                "IncludeDriverInfo", "IncludeObjectDescription", "IncludeAlarmText" })
                typeof(Configuration).GetProperty(p).SetValue(cfg, false, null);
            ALREC_AMS a = new ALREC_AMS { stationname = "Station A", alno = 7, objectname = "PT102", areaname = "Boiler", worsttext = "9.5",
                description = "Pressure", alarmtext = "High", priority = 3, beg_time = new DateTime(2026, 1, 5, 10, 0, 0, DateTimeKind.Utc) };
            // With no part chosen, the SMS is empty: no title and no blank lines.
            Assert.Equal("", cfg.BuildAlarmSMS(a));
            cfg.IncludeTitle = true;
            cfg.SmsTitle = "AMS";
            cfg.IncludeAlarmNumber = true;
            cfg.IncludeObjectName = true;
            cfg.IncludeAlarmText = true;
            // Each chosen part is one labelled line ending in \n, in a fixed order: title, number,
            // object, text.
            Assert.Equal("AMS\nNo.: 7\nObject: PT102\nText: High\n", cfg.BuildAlarmSMS(a));
            cfg.SmsTitle = "";
            // An empty title drops its line entirely rather than leaving an empty one.
            Assert.Equal("No.: 7\nObject: PT102\nText: High\n", cfg.BuildAlarmSMS(a));

            // The e-mail ignores the Include switches: with most of them off, it still holds
            // station, area, worst value, description and text.
            string mail = cfg.BuildAlarmEmail(a);
            foreach (string part in new[] { "Station A", "PT102", "Boiler", "9.5", "Pressure", "High", "Alarm number: 7" })
                Assert.Contains(part, mail);
            // Somewhere the body has at least two empty lines in a row.
            Assert.Contains("\n\n\n", mail);

            ElementInfo e = new ElementInfo { elementName = "FT103", elementArea = "Boiler", elementStringValue = "12.5" };
            // The element SMS starts with object, area and value lines, even with most switches
            // off.
            Assert.StartsWith("Object: FT103\nArea: Boiler\nValue: 12.5\n", cfg.BuildElementSMS(e));
        }
    }
}
