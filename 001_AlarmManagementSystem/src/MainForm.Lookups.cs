/*
 * Fills the detail labels for a server, filter group or filter when its overview panel is clicked,
 * looking the item up by the panel's text in the in-memory lists. Double-clicks open the matching
 * edit dialog modally, then refresh the overview and mark the configuration dirty. A custom
 * comparer sorts the alarm grid by date, station or number. The rest matches incoming SMS text to
 * SMS alarms or alarm records, by exact message, by a simplified letters-and-digits form, by alarm
 * number or by description text.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Calendar;

namespace AlarmManagementSystem
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region Event Handling

        /// <summary>
        /// The sender must be a PanelEx whose Text is the server name. If no server has that exact
        /// name, only the name label changes and the other labels keep the values of the server
        /// shown before.
        /// </summary>
        private void panelAServer_Click(object sender, EventArgs e)
        {
            panelButServer.RaiseClick();
            String serverName = (sender as PanelEx).Text;
            labelServerName.Text = serverName;
            IGSSServer theServer = getServerByName(serverName);

            if (theServer != null)
            {
                labelServerAckSession.Text = theServer.AcknowledCount.ToString();
                labelServerAckTotal.Text = theServer.AcknowledCountTotal.ToString();
                labelServerAlarmsSession.Text = theServer.AlarmCount.ToString();
                labelServerAlarmsTotal.Text = theServer.AlarmCountTotal.ToString();
                labelServerConnState.Text = theServer.ErrorCount.ToString();
                
                // UpTime.Minutes is already 0-59, so the modulo changes nothing. TotalHours includes
                // whole days, so an uptime of 1 day 3 h 20 min shows "27h 20m".
                labelServerUptime.Text  =     ((long)theServer.UpTime.TotalHours).ToString() + "h " +
                                              (theServer.UpTime.Minutes % 60).ToString() + "m";

                // DateTime.MinValue means the event never happened and shows the Never text. A
                // time on today's local date shows only the time after the Today_ prefix. Any
                // other date shows the short date and time in the current culture. The same
                // three-way rule repeats for first connection and latest alarm.
                if (theServer.LastConnected != DateTime.MinValue)
                {
                    if (theServer.LastConnected.Date == DateTime.Now.Date)
                    {
                        labelServerLastConnection.Text = Properties.Resources.Today_ + theServer.LastConnected.ToShortTimeString();
                    }
                    else
                    {
                        labelServerLastConnection.Text = theServer.LastConnected.ToShortDateString() + " " + theServer.LastConnected.ToShortTimeString();
                    }
                }
                else
                {
                    labelServerLastConnection.Text = Properties.Resources.Never;
                }

                if (theServer.FirstConnected != DateTime.MinValue)
                {
                    if (theServer.FirstConnected.Date == DateTime.Now.Date)
                    {
                        labelServerFirstConnection.Text = Properties.Resources.Today_ + theServer.FirstConnected.ToShortTimeString();
                    }
                    else
                    {
                        labelServerFirstConnection.Text = theServer.FirstConnected.ToShortDateString() + " " + theServer.FirstConnected.ToShortTimeString();
                    }
                }
                else
                {
                    labelServerFirstConnection.Text = Properties.Resources.Never;
                }

                if (theServer.LastAlarm != DateTime.MinValue)
                {
                    if (theServer.LastAlarm.Date == DateTime.Now.Date)
                    {
                        labelServerLatestAlarm.Text = Properties.Resources.Today_ + theServer.LastAlarm.ToShortTimeString();
                    }
                    else
                    {
                        labelServerLatestAlarm.Text = theServer.LastAlarm.ToShortDateString() + " " + theServer.LastAlarm.ToShortTimeString();
                    }
                }
                else
                {
                    labelServerLatestAlarm.Text = Properties.Resources.Never;
                }
            }
        }

        private void panelAGroup_Click(object sender, EventArgs e)
        {
            panelButGroup.RaiseClick();
            string groupName = (sender as PanelEx).Text;
            labelGroupName.Text = groupName;
            FilterGroup theGroup = getGroupByName(groupName);
            // The filter list and the selected-filter box are cleared before the lookup, so an
            // unknown group name leaves them empty rather than showing the previous group's
            // filters.
            lBFilters.Items.Clear();
            tBSelectedFilter.Text = "";

            if (theGroup != null)
            {
                int blocked = 0, passed = 0;

                // ActiveFalse only toggles the visibility of the inverted marker; the counters
                // below are filled the same way in both cases.
                if (theGroup.ActiveFalse)
                {
                    labelGroupInverted.Visible = true;
                }
                else
                {
                    labelGroupInverted.Visible = false;
                }

                // Both counters add up the all-time totals of the group's filters, not the session
                // counts. For example, filters passing 4 and 6 alarms show 10 passed.
                foreach (Filter tFil in theGroup.Filters)
                {
                    lBFilters.Items.Add(tFil.Name);
                    passed += tFil.PassedTotal;
                    blocked += tFil.BlockedTotal;
                }

                labelFiltersBlocked.Text = blocked.ToString();
                labelFiltersPassed.Text = passed.ToString();

                // Preselects the first filter by setting the list's text. An empty group leaves
                // nothing selected.
                if (theGroup.Filters.Count > 0)
                {
                    lBFilters.Text = theGroup.Filters[0].Name;
                }
            }
        }

        private void panelAFilter_Click(object sender, EventArgs e)
        {
            panelButFilter.RaiseClick();
            String filterName = (sender as PanelEx).Text;
            labelFilterName.Text = filterName;

            Filter theFilter = getFilterByName(filterName);

            if (theFilter != null)
            {
                // Stored filter strings use bare "\n" breaks; the multiline text box needs "\r\n"
                // to show them as separate lines.
                tBFilterString.Text = theFilter.FilterString.Replace("\n","\r\n");
                labelFilterBlocked.Text = theFilter.BlockedSession.ToString();
                labelFilterBlockedTotal.Text = theFilter.BlockedTotal.ToString();
                labelFilterPassed.Text = theFilter.PassedSession.ToString();
                labelFilterPassedTotal.Text = theFilter.PassedTotal.ToString();

                // NotFilter inverts the meaning of the filter, so the label describes whether a
                // match lets the alarm through or blocks it.
                if (theFilter.NotFilter)
                {
                    labelFilterstate.Text = Properties.Resources.AlarmPassesWhen;
                }
                else
                {
                    labelFilterstate.Text = Properties.Resources.AlarmIsBlockedWhen;
                }
            }
        }

        private void panelObjectAMS_DoubleClick(object sender, EventArgs e)
        {
            // Opens the options through its own button handler, then refreshes the AMS panel,
            // passing null sender and args to that handler.
            buttonOptions_Click(sender, e);
            panelObjectAMS_Click(null, null);
        }

        private void panelAnOperator_DoubleClick(object sender, EventArgs e)
        {
            // The lists are passed by ref, so the dialog can replace the lists held by this form.
            // The dialog result is not checked, so every refresh below and the dirty flag run on
            // every close, even when nothing was edited.
            OperatorForm opForm = new OperatorForm(ref AMSOperators, ref AMSFilters, ref IGSS_Servers, ref AMSFilterGroups, (sender as PanelEx).Text);
            opForm.Cfg = AMSConfig;
            opForm.ShowDialog();
            panelAOperator_Click(sender, e);
            updatePanelOverviewItems();
            panelOverview.Invalidate();
            UpdateOperatorDropDowns();
            updateCalendarFilter();
            UpdateFilterDropDowns();
            Configuration.isDirty = true;
            dayView1.Invalidate();
        }

        private void panelAServer_DoubleClick(object sender, EventArgs e)
        {
            // Unlike the other edit dialogs, this one gets the lists by value, so it can change
            // their contents but cannot replace the list objects.
            ServerForm svrForm = new ServerForm(IGSS_Servers, AMSFilters, AMSOperators, AMSFilterGroups, (sender as PanelEx).Text);
            svrForm.ShowDialog();
            panelAServer_Click(sender, e);
            updatePanelOverviewItems();
            panelOverview.Invalidate();
            Configuration.isDirty = true;
        }

        private void panelAGroup_DoubleClick(object sender, EventArgs e)
        {
            string groupName = (sender as PanelEx).Text;
            // If no group has this name, theGroup is null and is handed to the dialog as it is.
            FilterGroup theGroup = getGroupByName(groupName);
            FiltergroupForm filGroupForm = null;

            filGroupForm = new FiltergroupForm(ref AMSFilters, ref AMSFilterGroups, ref AMSOperators, ref IGSS_Servers);
            filGroupForm.TheGroup = theGroup;
            filGroupForm.Cfg = AMSConfig;
            filGroupForm.ShowDialog();
            // The overview is rebuilt first, then the click handler refills the group details from
            // the edited group, and last the group drop-downs are updated.
            updatePanelOverviewItems();
            panelOverview.Invalidate();
            panelAGroup_Click(sender, e);
            UpdateGroupDropDowns();
            Configuration.isDirty = true;
        }

        private void panelAFilter_DoubleClick(object sender, EventArgs e)
        {
            String filterName = (sender as PanelEx).Text;
            Filter theFilter = getFilterByName(filterName);
            FilterForm filForm = null;

            filForm = new FilterForm(ref AMSFilters, ref AMSOperators, ref IGSS_Servers);
            // The filter found by name, or null if there is none, is given to the dialog together
            // with the config and the group list before it opens modally.
            filForm.TheFilter = theFilter;
            filForm.Cfg = AMSConfig;
            filForm.TheGroups = AMSFilterGroups;
            filForm.ShowDialog();
            // Re-runs the click handler after the dialog closes, so the detail labels show the
            // filter's edited counters and text.
            panelAFilter_Click(sender, e);
            updatePanelOverviewItems();
            panelOverview.Invalidate();
            Configuration.isDirty = true;
            UpdateFilterDropDowns();
            updateButtonItems();
        }

        private void tabStatus_Click(object sender, EventArgs e)
        {
            panelObjectAMS_Click(sender, e);
        }

        private void linkLabelServers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each link label only raises the click of the matching ribbon button, so both
            // controls share a single handler.
            buttonItemAddServer.RaiseClick(); 
        }

        private void linkLabelOperators_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            buttonEditOperator.RaiseClick();
        }

        private void linkLabelFilters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            buttonEditFilter.RaiseClick();
        }

        private void linkLabelGroups_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            buttonFilterGroup.RaiseClick();
        }

        private void linkLabelWatchPlans_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shown modeless with a reference to this form, so the main window stays usable while
            // the search window is open.
            WatchFindForm watchForm = new WatchFindForm(AMSAppointments, this);
            watchForm.Show();
        }

        /// <summary>
        /// Switches to the calendar tab before moving the view. StartDate receives the full time
        /// value, and StartHour scrolls the view to the hour of startTime. The range label is
        /// updated last so it reads the new start date.
        /// </summary>
        public void SetCalendarTime(DateTime startTime)
        {
            tabControl1.SelectedTab = tabCalendar;
            dayView1.StartDate = startTime;
            dayView1.StartHour = startTime.Hour;
            updateDaterangeLabel();
        }

        public void SetCalendarDuty(Appointment duty)
        {
            if (tabControl1.SelectedTab != tabCalendar)
            {
                tabControl1.SelectedTab = tabCalendar;
            }
            // Only the date part is used as the start of the view, and the appointment's hour sets
            // the scroll position.
            dayView1.StartDate = duty.StartDate.Date;
            dayView1.StartHour = duty.StartDate.Hour;
            updateDaterangeLabel();
            dayView1.SelectedAppointment = duty;

            // Every combo item's Tag is expected to be a Period, since the cast runs on each item
            // until a match. If no calendar matches duty.InCalendar, the selection stays
            // unchanged.
            foreach(DevComponents.Editors.ComboItem combct in cBCalendars.Items)
            {
                if((Period)combct.Tag == duty.InCalendar)
                { 
                    cBCalendars.SelectedItem = combct;
                    break; 
                }
            }

            updateCalendarObjects();
        }
	
        #endregion

        #region Small Support Functions

        /// <summary>
        /// For the listed columns this handler sets SortResult and Handled itself. For any other
        /// column Handled stays false, so the grid uses its own comparison. BeginCriticalRegion is
        /// paired with EndCriticalRegion at the end of the method.
        /// </summary>
        private void dataGridAlarms_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            Thread.BeginCriticalRegion();
            if (e.Column.Name == "ColumnStartDate")
            {
                // An empty cell sorts before a filled one. When both cells are null, or either
                // holds an empty string, SortResult is left as the grid set it.
                if(e.CellValue1 == null && e.CellValue2 != null)
                {
                    e.SortResult = -1;
                }

                if(e.CellValue1 != null && e.CellValue2 == null)
                {
                    e.SortResult = 1;
                }

                if (e.CellValue1 != null && e.CellValue2 != null && e.CellValue1.ToString() != "" && e.CellValue2.ToString() != "")
                {
                    // Both dates are parsed with the current culture. Equal dates fall back to the
                    // start-time column, compared as strings. That matches time order only for
                    // zero-padded times, so "09:15" sorts before "10:02".
                    e.SortResult = DateTime.Compare(DateTime.Parse(e.CellValue1.ToString()), DateTime.Parse(e.CellValue2.ToString()));
                    if (e.SortResult == 0)
                    {
                        e.SortResult = String.Compare(dataGridAlarms.Rows[e.RowIndex1].Cells["ColumnStartTime"].Value.ToString(),
                                                      dataGridAlarms.Rows[e.RowIndex2].Cells["ColumnStartTime"].Value.ToString());
                    }
                }

                e.Handled = true;
            }
            else if (e.Column.Name == "ColumnAcknowledgeDate")
            {
                if (e.CellValue1 == null && e.CellValue2 != null)
                {
                    e.SortResult = -1;
                }

                if (e.CellValue1 != null && e.CellValue2 == null)
                {
                    e.SortResult = 1;
                }

                if (e.CellValue1 != null && e.CellValue2 != null && e.CellValue1.ToString() != "" && e.CellValue2.ToString() != "")
                {
                    e.SortResult = DateTime.Compare(DateTime.Parse(e.CellValue1.ToString()), DateTime.Parse(e.CellValue2.ToString()));
                    if (e.SortResult == 0)
                    {
                        e.SortResult = String.Compare(dataGridAlarms.Rows[e.RowIndex1].Cells["ColumnAcknowledgeTime"].Value.ToString(),
                                                      dataGridAlarms.Rows[e.RowIndex2].Cells["ColumnAcknowledgeTime"].Value.ToString());
                    }
                }

                e.Handled = true;

            }
            else if (e.Column.Name == "ColumnEndDate")
            {
                if (e.CellValue1 == null && e.CellValue2 != null)
                {
                    e.SortResult = -1;
                }

                if (e.CellValue1 != null && e.CellValue2 == null)
                {
                    e.SortResult = 1;
                }

                if (e.CellValue1 != null && e.CellValue2 != null && e.CellValue1.ToString() != "" && e.CellValue2.ToString() != "")
                {
                    e.SortResult = DateTime.Compare(DateTime.Parse(e.CellValue1.ToString()), DateTime.Parse(e.CellValue2.ToString()));
                    if (e.SortResult == 0)
                    {
                        e.SortResult = String.Compare(dataGridAlarms.Rows[e.RowIndex1].Cells["ColumnEndTime"].Value.ToString(),
                                                      dataGridAlarms.Rows[e.RowIndex2].Cells["ColumnEndTime"].Value.ToString());
                    }
                }

                e.Handled = true;
            }
            else if (e.Column.Name == "ColumnStation")
            {
                // Both station cells must be non-null, because ToString is called on them
                // directly. Equal stations are ordered by object name.
                e.SortResult = String.Compare(e.CellValue1.ToString(), e.CellValue2.ToString());
                if (e.SortResult == 0)
                {
                    e.SortResult = String.Compare(dataGridAlarms.Rows[e.RowIndex1].Cells["ColumnObjectName"].Value.ToString(),
                                                  dataGridAlarms.Rows[e.RowIndex2].Cells["ColumnObjectName"].Value.ToString());
                }

                e.Handled = true;
            }
            else if (e.Column.Name == "ColumnValue" || e.Column.Name == "ColumnWorst" || e.Column.Name == "ColumnPriority" ||
                     e.Column.Name == "ColumnAlarmNumber" || e.Column.Name == "ColumnDriverID" || e.Column.Name == "ColumnNodeID")
            {
                // Values that are null or do not parse as numbers become double.MinValue, so they
                // sort after every real number.
                double fValue1 = 0, fValue2 = 0;

                if (e.CellValue1 == null || !double.TryParse(e.CellValue1.ToString(),out fValue1))
                {
                    fValue1 = double.MinValue;
                }

                if (e.CellValue2 == null || !double.TryParse(e.CellValue2.ToString(),out fValue2))
                {
                    fValue2 = double.MinValue;
                }

                // The result is inverted: a larger value returns -1. In the grid's ascending
                // order, 5 comes before 3, and unparsable values end up last. Equal values leave
                // SortResult unchanged.
                if (fValue1 > fValue2)
                {
                    e.SortResult = -1;
                }
                else if (fValue1 < fValue2)
                {
                    e.SortResult = 1;
                }

                e.Handled = true;
            }
            Thread.EndCriticalRegion();
        }

        #endregion

        #region Getters
        /// <summary>
        /// Each lookup scans its list in order and returns the first item whose name equals the
        /// argument exactly, case included. With duplicate names, later items are never found; with
        /// no match it returns null.
        /// </summary>
        public IGSSServer getServerByName(string name)
        {
            foreach (IGSSServer theServ in IGSS_Servers)
            {
                if (theServ.ServerName == name) return theServ;
            }
            return null;
        }

        public Filter getFilterByName(string name)
        {
            foreach (Filter tFil in AMSFilters)
            {
                if (tFil.Name == name) return tFil;
            }
            return null;
        }

        public FilterGroup getGroupByName(string name)
        {
            foreach (FilterGroup filGro in AMSFilterGroups)
            {
                if (filGro.Name == name) return filGro;
            }
            return null;
        }

        public Operator getOperatorByName(string name)
        {
            foreach (Operator opOp in AMSOperators)
            {
                if (opOp.Name == name) return opOp;
            }
            return null;
        }

        public Period getCalendarByName(string name)
        {
            foreach (Period calped in AMSCalendars)
            {
                if (calped.Name == name) return calped;
            }
            return null;
        }

        public Configuration getConguration()
        {
            // Returns the form's own configuration object, so callers change the same instance.
            return AMSConfig;
        }
        #endregion

        #region Eventhandling for Acknowledge
        private void buttonItemAcknowledge_Click(object sender, EventArgs e)
        {
            // Acknowledging and removing both disable the two buttons afterwards, and they stay
            // disabled until the selection enables them again.
            acknowledgeAlarmToolStripMenuItem_Click(null, null);
            buttonItemAcknowledge.Enabled = false;
            buttonItemRemoveAlarm.Enabled = false;
        }

        private void buttonItemRemoveAlarm_Click(object sender, EventArgs e)
        {
            removeToolStripMenuItem_Click(null, null);
            buttonItemAcknowledge.Enabled = false;
            buttonItemRemoveAlarm.Enabled = false;
        }

        #endregion

        #region tooltip
        private void buttonSearchWatch_Click(object sender, EventArgs e)
        {
            // The tooltip is switched off before the search window opens. The null event args are
            // fine, because the link handler does not use them.
            toolTip1.Active = false;
            linkLabelWatchPlans_LinkClicked(sender, null);
        }

        #endregion

        public List<ALREC_AMS> getAlarmList()
        {
            // Returns the live list, not a copy, so callers see and change the same alarms this
            // form holds.
            List<ALREC_AMS> reList = AMSAlarms;

            return reList;
        }

        public SmsAlarmList<SmsAlarm> getSmsAlarmList()
        {
            SmsAlarmList<SmsAlarm> reList = SmsAlarms;

            return reList;
        }

        public Calendar.Operator findOperatorWithNumber(String phone)
        {
            foreach (Calendar.Operator op in AMSOperators)
            {
                // Matching is by substring in list order, so "1234" finds an operator numbered
                // "+4512345678". An empty string matches the first operator.
                if (op.PhoneNumber.Contains(phone)) return op;
            }
            return null;
        }

        public long findSmsAlarmIdFromSMS(String text)
        {
            // Returns -1 for empty text or when no message matches. Matching is exact on the
            // trimmed text, ignores the alarm's state, and returns the ListId of the first match.
            text = text.Trim();

            if (text.Length == 0) return -1;

            foreach (SmsAlarm smsAl in SmsAlarms)
            {
                if (smsAl.Message == text)
                {
                    return smsAl.ListId;
                }
            }

            return -1;
        }

        public SmsAlarm findSmsAlarmFromSMS(String text)
        {
            text = text.Trim();

            if (text.Length == 0) return null;

            // The exact first pass skips acknowledged and deleted alarms.
            foreach (SmsAlarm smsAl in SmsAlarms)
            {
                if (smsAl.Message == text && smsAl.State != SmsAlarmStates.Acknowledged && smsAl.State != SmsAlarmStates.Deleted)
                {
                    return smsAl;
                }
            }

            // The fallback compares simplified forms and checks no state, so an acknowledged or
            // deleted alarm can still be returned when only case, spacing or punctuation differ.
            string simple = stripToSimple(text);

            foreach (SmsAlarm smsAl in SmsAlarms)
            {
                string smsStripped = stripToSimple(smsAl.Message);
                if (smsStripped.Equals(simple))
                {
                    return smsAl;
                }
            }

            return null;
        }

        /// <summary>
        /// Lowercases the text and keeps only the ASCII digits and letters a-z. For example, "Pump
        /// 3 HIGH-level!" becomes "pump3highlevel". Letters outside a-z are dropped.
        /// </summary>
        private String stripToSimple(String input)
        {
            string output = "";

            input = input.Trim();
            input = input.ToLower();
            input = input.Replace(" ", "");
            input = input.Replace("\n", "");
            input = input.Replace("\t", "");

            char[] chars = input.ToCharArray();
            foreach (char cha in chars)
            {
                if ((cha >= '0' && cha <= '9') || (cha >= 'a' && cha <= 'z'))
                {
                    output += cha;
                } 
            }

            // Only the first 150 kept characters count, so two messages that agree that far
            // compare as equal.
            if (output.Length > 150)
            {
                return output.Substring(0, 150);
            }

            return output;
        }

        public ALREC_AMS findAckAlarmFromSMS(String text)
        {
            text = text.Trim();

            if (text.Length == 0) return null;

            string smsStripped = stripToSimple(text);

            foreach (Calendar.ALREC_AMS alRec in AMSAlarms)
            {
                // Only alarms in the TLARM or STARM states are candidates. Each alarm is tried
                // against every enabled test before the next alarm, so the first alarm in list
                // order that passes any test wins.
                if ((alRec.state == IGSSdefines.AlmMask.ALMMASK_TLARM ||
                     alRec.state == IGSSdefines.AlmMask.ALMMASK_STARM))
                {
                    // The full-message test runs only when the trimmed reply is longer than 20
                    // characters. The stored SMS text is used unless it is null or at most one
                    // character long; then the message is rebuilt from the alarm.
                    if (text.Length > 20)
                    {
                        String compareAS;
                        if (alRec.SmsAlarmMessage != null && alRec.SmsAlarmMessage.Length > 1)
                        {
                            compareAS = stripToSimple(alRec.SmsAlarmMessage);
                        }
                        else 
                        {
                            compareAS = stripToSimple(AMSConfig.BuildAlarmSMS(alRec));
                        }

                        if (compareAS.Equals(smsStripped))
                        {
                            return alRec;
                        }

                    }
                    // Number matching needs the whole reply to equal the alarm number as text, so
                    // "1234" matches alarm 1234 but "1234 ok" does not.
                    if (AMSConfig.AcknowledgeType == Acknowledgetypes.AlarmType || AMSConfig.AcknowledgeType == Acknowledgetypes.Both)
                    {
                        if (alRec.alno.ToString().Equals(text))
                        {
                            return alRec;
                        }
                    }
                    if (AMSConfig.AcknowledgeType == Acknowledgetypes.ObjectNumber || AMSConfig.AcknowledgeType == Acknowledgetypes.Both)
                    {
                        // Description matching is a case-sensitive substring test, so a short
                        // reply can match many alarms, and the first one wins.
                        if (alRec.description.Contains(text))
                        {
                            return alRec;
                        }
                    }
                }
            }

            return null;
        }

        public ALREC_AMS findAlarmFromSMS(String text)
        {
            ALREC_AMS found = null;

            text = text.Trim();

            if (text.Length == 0) return null;

            // Replies longer than 20 characters are first compared as whole messages against
            // alarms in the REA state. A hit returns at once, before any number or description
            // matching.
            if (text.Length > 20)
            {
                string simple = stripToSimple(text);

                foreach (Calendar.ALREC_AMS alRec in AMSAlarms)
                {
                    if (alRec.state == IGSSdefines.AlmMask.ALMMASK_REA)
                    {
                        String compareAS;
                        if (alRec.SmsAlarmMessage != null && alRec.SmsAlarmMessage.Length > 1)
                        {
                            compareAS = stripToSimple(alRec.SmsAlarmMessage);
                        }
                        else 
                        {
                            compareAS = stripToSimple(AMSConfig.BuildAlarmSMS(alRec));
                        }

                        if (compareAS.Equals(simple))
                        {
                            return alRec;
                        }
                    }
                }
            }

            // In each mode, a matching alarm whose MessageState is warning, critical or
            // verycritical is returned at once. Other matches are only remembered, so the last
            // such match in list order is returned when no severe one exists.
            if (AMSConfig.AcknowledgeType == Acknowledgetypes.AlarmType)
            {
                foreach (Calendar.ALREC_AMS alRec in AMSAlarms)
                {
                    if (alRec.state == IGSSdefines.AlmMask.ALMMASK_REA)
                    {
                        string tS = alRec.alno.ToString();
                        if (tS.Equals(text))
                        {
                            if (alRec.MessageState == SMSState.warning || alRec.MessageState == SMSState.critical
                                || alRec.MessageState == SMSState.verycritical)
                            {
                                return alRec;
                            }
                            else
                            {
                                found = alRec;
                            }
                        }
                    }
                }

                return found;
            }
            else if (AMSConfig.AcknowledgeType == Acknowledgetypes.ObjectNumber)
            {
                foreach (ALREC_AMS alRec in AMSAlarms)
                {
                    if (alRec.state == IGSSdefines.AlmMask.ALMMASK_REA && alRec.description.Contains(text))
                    {
                        if (alRec.MessageState == SMSState.warning || alRec.MessageState == SMSState.critical
                            || alRec.MessageState == SMSState.verycritical)
                        {
                            return alRec;
                        }
                        else
                        {
                            found = alRec;
                        }
                    }
                }

                return found;
            }
            else if (AMSConfig.AcknowledgeType == Acknowledgetypes.Both)
            {
                // The text is split on single spaces, and an upper bound of 1 means exactly two
                // tokens. Two spaces in a row add an empty token, so "17  P3" gives three tokens
                // and skips this branch.
                string[] list = text.Split(' ');
                int len = list.GetUpperBound(0);

                if (len == 1)
                {
                    // Both orders are tried, so "17 PUMP3" and "PUMP3 17" each match alarm 17 when
                    // its description contains "PUMP3".
                    foreach (ALREC_AMS alRec in AMSAlarms)
                    {
                        if (alRec.state == IGSSdefines.AlmMask.ALMMASK_REA)
                        {
                            string tS = alRec.alno.ToString();
                            if (tS.Equals(list[0]) && alRec.description.Contains(list[1]))
                            {
                                if (alRec.MessageState == SMSState.warning || alRec.MessageState == SMSState.critical
                                    || alRec.MessageState == SMSState.verycritical)
                                {
                                    return alRec;
                                }
                                else
                                {
                                    found = alRec;
                                }
                            }
                        }

                        if (alRec.state == IGSSdefines.AlmMask.ALMMASK_REA)
                        {
                            string tS = alRec.alno.ToString();
                            if (tS.Equals(list[1]) && alRec.description.Contains(list[0]))
                            {
                                if (alRec.MessageState == SMSState.warning || alRec.MessageState == SMSState.critical
                                    || alRec.MessageState == SMSState.verycritical)
                                {
                                    return alRec;
                                }
                                else
                                {
                                    found = alRec;
                                }
                            }
                        }
                    }

                    // A two-token reply never reaches the description-only or number-only passes
                    // below, even when it found nothing here.
                    return found;
                }

                // Other replies try the description first and then the number. found carries over
                // between the two loops, so a later non-severe number match replaces an earlier
                // description match.
                foreach (ALREC_AMS alRec in AMSAlarms)
                {
                    if (alRec.state == IGSSdefines.AlmMask.ALMMASK_REA && alRec.description.Contains(text))
                    {
                        if (alRec.MessageState == SMSState.warning || alRec.MessageState == SMSState.critical
                            || alRec.MessageState == SMSState.verycritical)
                        {
                            return alRec;
                        }
                        else
                        {
                            found = alRec;
                        }
                    }
                }

                foreach (ALREC_AMS alRec in AMSAlarms)
                {
                    if (alRec.state == IGSSdefines.AlmMask.ALMMASK_REA)
                    {
                        string tS = alRec.alno.ToString();
                        if (tS.Equals(text))
                        {
                            if (alRec.MessageState == SMSState.warning || alRec.MessageState == SMSState.critical
                                || alRec.MessageState == SMSState.verycritical)
                            {
                                return alRec;
                            }
                            else
                            {
                                found = alRec;
                            }
                        }
                    }
                }

                return found;
            }

            // Reached only when AcknowledgeType is none of the three values checked above.
            return null;
        }
    }

}
