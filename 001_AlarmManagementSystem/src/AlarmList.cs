/*
 * Keeps a list of alarm records in which each alarm is identified by its alarm number, area,
 * object and station names, and lets callers find, mark, acknowledge and merge alarms by that
 * identity or by ListID. AddAlarm is the main entry: it either updates the matching record in
 * place, treating a late repeat as a re-raise, or appends a new record with an initial message
 * state that depends on its alarm state and the configured send delay. Lookups are linear scans,
 * and RemoveThis only flags a record and leaves it in the list.
 */
namespace AlarmManagementSystem
{
    using AlarmManagementSystem.Properties;
    using Calendar;
    using IGSSdefines;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class AlarmList<T> : List<ALREC_AMS>
    {
        /// <summary>
        /// Finds the first record matching all four keys, comparing the alarm number in its string
        /// form, sets it to Sms_Deleted and returns its index, or -1 if none matches.
        /// </summary>
        public int RemoveThis(string stationName, string alarmNo, string objectName, string areaName)
        {
            int num = 0;
            foreach (ALREC_AMS record in this)
            {
                if ((((alarmNo == record.alno.ToString()) && (areaName == record.areaname)) && (objectName == record.objectname)) && (stationName == record.stationname))
                {
                    record.MessageState = SMSState.Sms_Deleted;
                    return num;
                }
                num++;
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of the first record matching all four keys, or -1, without changing
        /// anything.
        /// </summary>
        public int FindThis(string stationName, string alarmNo, string objectName, string areaName)
        {
            int num = 0;
            foreach (ALREC_AMS record in this)
            {
                if ((((alarmNo == record.alno.ToString()) && (areaName == record.areaname)) && (objectName == record.objectname)) && (stationName == record.stationname))
                {
                    return num;
                }
                num++;
            }
            return -1;
        }

        public bool MarkOldAlarms()
        {
            return false;
        }

        public ALREC_AMS GetAlarm(long listId)
        {
            foreach (ALREC_AMS record in this)
            {
                if (listId == record.ListID)
                {
                    return record;
                }
            }
            return null;
        }

        /// <summary>
        /// Acknowledges the first record with this ListID whose state is still
        /// ALMMASK_UNACK_SUPPRESS and returns it. A record with that ListID in any other state is
        /// skipped, and null comes back if no record qualifies.
        /// </summary>
        public ALREC_AMS SetAcknowlegdeThis(long listId)
        {
            foreach (ALREC_AMS record in this)
            {
                if (listId == record.ListID)
                {
                    if (record.state == AlmMask.ALMMASK_UNACK_SUPPRESS)
                    {
                        record.SetAcknowledgedBy("AMS");
                        record.state = AlmMask.ALMMASK_ACK_SUPPRESS;
                        record.MessageState = SMSState.Sms_Handled;
                        record.ack_time = (IGSSTIME) DateTime.Now.ToUniversalTime();
                        record.FirstSent = DateTime.MaxValue;
                        return record;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns -2 for an exact repeat, -1 when the alarm was appended or re-raised a record
        /// that had been Sms_Acknowledged, and otherwise the index of the updated record.
        /// </summary>
        public int AddAlarm(ALREC_AMS alarm, MainForm theForm)
        {
            int num = -1;
            foreach (ALREC_AMS record in this)
            {
                // Incremented before the comparison, so num equals the index of the record that
                // matches.
                num++;
                if ((((alarm.alno == record.alno) && (alarm.areaname == record.areaname)) && (alarm.objectname == record.objectname)) && (alarm.stationname == record.stationname))
                {
                    bool wasAcknowledged = false;
                    if (record.MessageState == SMSState.Sms_Acknowledged)
                    {
                        wasAcknowledged = true;
                    }
                    // Set before the duplicate check, so even an ignored repeat refreshes
                    // LastSeen.
                    record.LastSeen = DateTime.Now;
                    if ((alarm.beg_time == record.beg_time) && (alarm.state == record.state))
                    {
                        return -2;
                    }
                    // Re-raise only if the new begin time is more than IgnoreHandledWithin minutes
                    // after both the stored ack time and the stored begin time. With 10 minutes, a
                    // record begun at 09:00 and acked at 09:05: a new begin at 09:20 gives 15 and
                    // 20 minutes and re-raises, while 09:12 gives only 7 minutes after the ack and
                    // just updates.
                    if ((TimeSpan.FromMinutes(theForm.getConguration().IgnoreHandledWithin) < ((DateTime) alarm.beg_time - (DateTime) record.ack_time)) && (TimeSpan.FromMinutes(theForm.getConguration().IgnoreHandledWithin) < ((DateTime) alarm.beg_time - (DateTime) record.beg_time)))
                    {
                        if (alarm.state != AlmMask.ALMMASK_UNACK_SUPPRESS)
                        {
                            record.MessageState = SMSState.Sms_Unacknowledged;
                        }
                        else if ((Configuration.delayAlarmSecs <= 0) || (record.MessageState != SMSState.Sms_Queued))
                        {
                            record.MessageState = SMSState.Sms_New_Alarm;
                            record.FirstSent = DateTime.MaxValue;
                            record.LevelSent = SMSSendLevel.Sent_Never;
                        }
                        record.ack_time = alarm.ack_time;
                        record.beg_time = alarm.beg_time;
                        record.end_time = alarm.end_time;
                        record.driverID = alarm.driverID;
                        record.color = alarm.color;
                        record.priority = alarm.priority;
                        record.username = alarm.username;
                        record.state = alarm.state;
                        record.value = alarm.value;
                        record.valuetext = alarm.valuetext;
                        record.worst = alarm.worst;
                        record.worsttext = alarm.worsttext;
                        theForm.addLogEntry(Resources.Station_ + alarm.stationname + Resources._ReRaisesAlarm_ + alarm.alno + " - " + alarm.objectname + Resources._in_ + alarm.areaname, null);
                        MainForm.Log.logEvent(2, "Station: " + alarm.stationname + " re-raises alarm: " + alarm.alno + " - " + alarm.objectname + Resources._in_ + alarm.areaname, new object[0]);
                        // wasAcknowledged was captured before the state changes above, so it
                        // reflects the record as it was.
                        if (wasAcknowledged)
                        {
                            return -1;
                        }
                        return num;
                    }
                    // Not a re-raise: for a state other than unacknowledged, the record takes the
                    // new state and is shown in dark grey.
                    if (alarm.state != AlmMask.ALMMASK_UNACK_SUPPRESS)
                    {
                        if ((alarm.state == AlmMask.ALMMASK_ACK) && ((record.AckByOperator == null) && theForm.getConguration().SendOnAcknowledge))
                        {
                            record.MessageState = SMSState.Sms_Acknow_Owner;
                            record.AckByOperator = "IGSS";
                        }
                        record.state = alarm.state;
                        record.color = Color.FromArgb(20, 20, 20);
                        // The ack time is copied only when its year is later than 0x7cf (1999),
                        // and the username only when it is non-empty, so blank fields do not
                        // overwrite stored ones.
                        if (((DateTime) alarm.ack_time).Year > 0x7cf)
                        {
                            record.ack_time = alarm.ack_time;
                        }
                        if (alarm.username.Length > 0)
                        {
                            record.username = alarm.username;
                        }
                    }
                    record.value = alarm.value;
                    record.valuetext = alarm.valuetext;
                    record.worst = alarm.worst;
                    record.worsttext = alarm.worsttext;
                    return num;
                }
            }
            // A new alarm starts Unacknowledged unless its state is ALMMASK_UNACK_SUPPRESS. In
            // that case it starts Queued when a send delay is configured and New_Alarm otherwise.
            if (alarm.state != AlmMask.ALMMASK_UNACK_SUPPRESS)
            {
                alarm.MessageState = SMSState.Sms_Unacknowledged;
            }
            else if (Configuration.delayAlarmSecs > 0)
            {
                alarm.MessageState = SMSState.Sms_Queued;
            }
            else
            {
                alarm.MessageState = SMSState.Sms_New_Alarm;
            }
            base.Add(alarm);
            theForm.getConguration().AlarmsRecievedSession++;
            return -1;
        }
    }
}
