/*
 * Feeds the form's alarm grids, element-request lists and overview diagram from events raised on
 * other threads. Every public handler first checks InvokeRequired and, when off the UI thread,
 * re-posts itself with BeginInvoke and returns, so the real work runs later on the UI thread and
 * the caller does not wait for it. SMS alarms are stored in SmsAlarms and shown in
 * dataGridViewSmsAlarms, keyed by the list id kept in column 8. IGSS alarms pass global and
 * station filters, then AMSAlarms.AddAlarm decides whether they update an existing entry or add a
 * grid row keyed by column 21. The paint handler lays out server and operator panels on an ellipse
 * around the central AMS panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using ICSharpCode.SharpZipLib.Zip;	/* Library for compression */

using IGSSdefines;
using Calendar;



namespace AlarmManagementSystem
{
    /// <summary>
    /// The main form for the Alarm Management System
    /// </summary>
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region Public Methods

        /// <summary>
        /// Add an sms alarm entry in the Sms alarm log grid
        /// </summary>
        public void addSmsAlarmEntry(object sender, EventArgs e)
        {
            // Off the UI thread the handler re-posts itself with the same sender and returns at
            // once, because the grid below must only be touched from the thread that owns it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(addSmsAlarmEntry), new object[] { sender, e });
                return;
            }

            // The sender is the SmsAlarm itself; it is stored in SmsAlarms before the row is
            // built, so updateSmsAlarmEntry can later find it by ListId.
            SmsAlarm SmsAlarm = (SmsAlarm)sender;

            SmsAlarms.Add(SmsAlarm);

            int columnCount = dataGridViewSmsAlarms.ColumnCount;
            // One string per grid column; cells left unset, such as column 7, or column 6 when
            // there is no acknowledger, stay null and show empty.
            string[] RowValues = new string[columnCount];
            VerifiedMobile FindVerifiedMobile;

            // A sender registered as a verified mobile is shown as "number - tag name", otherwise
            // the raw sender value is shown.
            FindVerifiedMobile = AMSConfig.FindVerifiedMobile(SmsAlarm.Sender);
            if (FindVerifiedMobile != null)
            {
                RowValues[0] = FindVerifiedMobile.PhoneNumber + " - " + FindVerifiedMobile.TagName;
            }
            else
            {
                RowValues[0] = SmsAlarm.Sender.ToString();
            }
            RowValues[1] = SmsSender.unFormatMessage(SmsAlarm.Message);
            // A Sent year of 1999 or earlier is treated as not set and leaves both the date and
            // time cells blank; DateTime.MinValue, with year 1, gives two empty cells.
            if (SmsAlarm.Sent.Year > 1999)
            {
                RowValues[2] = SmsAlarm.Sent.ToShortDateString();
                RowValues[3] = SmsAlarm.Sent.ToLongTimeString();
            }
            else
            {
                RowValues[2] = "";
                RowValues[3] = "";
            }

            if (SmsAlarm.Acknowledged.Year > 1999)
            {
                RowValues[4] = SmsAlarm.Acknowledged.ToShortDateString();
                RowValues[5] = SmsAlarm.Acknowledged.ToLongTimeString();
            }
            else
            {
                RowValues[4] = "";
                RowValues[5] = "";
            }
            // The acknowledger is shown as "number - operator name" when an operator with that
            // number exists; otherwise the literal "9999" is shown as "AMS" and any other value is
            // shown as it is.
            if (SmsAlarm.Acknowledger.Length > 0)
            {
                Operator op = findOperatorWithNumber(SmsAlarm.Acknowledger);
                if (op != null)
                {
                    RowValues[6] = SmsAlarm.Acknowledger.ToString() + " - " + op.Name;
                }
                else
                {
                    if (SmsAlarm.Acknowledger == "9999")
                        RowValues[6] = "AMS";
                    else
                        RowValues[6] = SmsAlarm.Acknowledger;
                }
            }

            // Column 8 holds the ListId that updateSmsAlarmEntry and removeSmsAlarmEntry compare
            // as text, so it must stay in this column.
            RowValues[8] = SmsAlarm.ListId.ToString();

            dataGridViewSmsAlarms.Rows.Add(RowValues);
            DataGridViewCellCollection collec = dataGridViewSmsAlarms.Rows[dataGridViewSmsAlarms.Rows.Count - 1].Cells;
            // The new row is the last one, so its cells are taken from Rows.Count - 1; an alarm
            // not yet acknowledged is drawn in red.
            if (SmsAlarm.State != SmsAlarmStates.Acknowledged)
            {
                foreach (DataGridViewCell cell in collec)
                {
                    cell.Style.ForeColor = Color.Red;
                }

            }


        }

        /// <summary>
        /// Refreshes the grid row of an SMS alarm already in SmsAlarms, given its ListId as a boxed
        /// long sender; an id missing from SmsAlarms or from the grid changes nothing.
        /// </summary>
        public void updateSmsAlarmEntry(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(updateSmsAlarmEntry), new object[] { sender, e });
                return;
            }

            long ListId = (long)sender;
            SmsAlarm SmsAlarm = SmsAlarms.GetById(ListId);
            if (SmsAlarm != null)
            {
                foreach (DataGridViewRow row in dataGridViewSmsAlarms.Rows)
                {
                    // Rows are matched by comparing the text of column 8 with the id's text, so
                    // "42" matches ListId 42; the first match is rewritten and the loop stops.
                    if (row.Cells[8].Value.ToString() == ListId.ToString())
                    {
                        VerifiedMobile FindVerifiedMobile;

                        FindVerifiedMobile = AMSConfig.FindVerifiedMobile(SmsAlarm.Sender);
                        if (FindVerifiedMobile != null)
                        {
                            row.Cells[0].Value = FindVerifiedMobile.PhoneNumber + " - " + FindVerifiedMobile.TagName;
                        }
                        else
                        {
                            row.Cells[0].Value = SmsAlarm.Sender.ToString();
                        }
                        row.Cells[1].Value = SmsSender.unFormatMessage(SmsAlarm.Message);
                        if (SmsAlarm.Sent.Year > 1999)
                        {
                            row.Cells[2].Value = SmsAlarm.Sent.ToShortDateString();
                            row.Cells[3].Value = SmsAlarm.Sent.ToLongTimeString();
                        }
                        else
                        {
                            row.Cells[2].Value = "";
                            row.Cells[3].Value = "";
                        }

                        if (SmsAlarm.Acknowledged.Year > 1999)
                        {
                            row.Cells[4].Value = SmsAlarm.Acknowledged.ToShortDateString();
                            row.Cells[5].Value = SmsAlarm.Acknowledged.ToLongTimeString();
                        }
                        else
                        {
                            row.Cells[4].Value = "";
                            row.Cells[5].Value = "";
                        }
                        if (SmsAlarm.Acknowledger.Length > 0)
                        {
                            Operator op = findOperatorWithNumber(SmsAlarm.Acknowledger);
                            if (op != null)
                            {
                                row.Cells[6].Value = SmsAlarm.Acknowledger.ToString() + " - " + op.Name;
                            }
                            else
                            {
                                if (SmsAlarm.Acknowledger == "9999")
                                    row.Cells[6].Value = "AMS";
                                else
                                    row.Cells[6].Value = SmsAlarm.Acknowledger.ToString();
                            }
                        }

                        // Every updated row is set back to black whatever the alarm's state, which
                        // clears the red given to an unacknowledged entry when it was added.
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            cell.Style.ForeColor = Color.Black;
                        }

                        break;
                    }
                }
            }


        }

        /// <summary>
        /// Removes the first SMS grid row whose column 8 text equals the given ListId; the
        /// SmsAlarms list itself is not changed here.
        /// </summary>
        public void removeSmsAlarmEntry(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(removeSmsAlarmEntry), new object[] { sender, e });
                return;
            }

            long listid = (long)sender;

            DataGridViewRow GridRow = null;

            // The matching row is found first and removed after the loop, since removing from Rows
            // while enumerating it would break the foreach.
            foreach (DataGridViewRow row in dataGridViewSmsAlarms.Rows)
            {
                // Convert.ToString turns a null cell into an empty string, so a row without an id
                // never matches.
                if (Convert.ToString(row.Cells[8].Value) == listid.ToString())
                {
                    GridRow = row;
                    break;
                }
            }
            if (GridRow != null)
            {
                dataGridViewSmsAlarms.Rows.Remove(GridRow);
            }
        }

        /// <summary>
        /// Removes the alarm grid row whose column 21 text equals the sender's value; addAlarmEntry
        /// fills column 21 with the alarm's ListID.
        /// </summary>
        public void removeAlarmEntry(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // We're not in the UI thread, re-post into the UI thread.
                this.BeginInvoke(new EventHandler(removeAlarmEntry), new object[] { sender, e });
                return;
            }

            long alno = (long)sender;
            DataGridViewRow GridRow = null;

            foreach (DataGridViewRow row in dataGridAlarms.Rows)
            {

                if (row.Cells[21].Value.ToString() == alno.ToString())
                {
                    GridRow = row;
                    break;
                }
            }
            if (GridRow != null)
            {
                dataGridAlarms.Rows.Remove(GridRow);
            }
        }

        public void addElementEntry(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // We're not in the UI thread, re-post into the UI thread.
                this.BeginInvoke(new EventHandler(addElementEntry), new object[] { sender, e });
                return;
            }

            // A reply is kept only while ElementRequests still holds a request with its requestId;
            // that request's requestBy becomes the reply address before the info is queued in
            // ElementInfos, and replies for unknown ids are dropped.
            ElementInfo newInfo = (ElementInfo)sender;

            if (newInfo == null)
                return;

            ElementRequest req = ElementRequests.getRequestById(newInfo.requestId);

            if (req != null)
            {
                newInfo.replyTo = req.requestBy;
                ElementInfos.Add(newInfo);
            }
        }

        public void badElementEntry(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // We're not in the UI thread, re-post into the UI thread.
                this.BeginInvoke(new EventHandler(badElementEntry), new object[] { sender, e });
                return;
            }

            ElementInfo newInfo = (ElementInfo)sender;

            if (newInfo == null)
                return;


            // Bad-name replies carry the negated request id, so it is negated back for the lookup:
            // a requestId of -7 finds request 7. The info then takes the requested name and is
            // flagged badName before it is queued.
            ElementRequest req = ElementRequests.getRequestById(-newInfo.requestId);
            if (req != null)
            {
                newInfo.replyTo = req.requestBy;
                newInfo.elementName = req.requestName;
                newInfo.badName = true;

                ElementInfos.Add(newInfo);
            }
        }

        public void addValueRequest(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // We're not in the UI thread, re-post into the UI thread.
                this.BeginInvoke(new EventHandler(addValueRequest), new object[] { sender, e });
                return;
            }
            // Queued requests are what addElementEntry and badElementEntry look up by id when
            // replies arrive; a null sender is ignored.
            ElementRequest newReq = (ElementRequest)sender;

            if (newReq == null)
            {
                return;
            }
            ElementRequests.Add(newReq);
        }

        /// <summary>
        ///  Add an alarm entry to the datagrid
        /// </summary>
        /// <param name="sender"> The new alarm </param>
        /// <param name="e"> Event arguments are ignored </param>
        public void addAlarmEntry(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // We're not in the UI thread, re-post into the UI thread.
                this.BeginInvoke(new EventHandler(addAlarmEntry), new object[] { sender, e });
                return;
            }

            Calendar.ALREC_AMS newA = (Calendar.ALREC_AMS)sender;
            if (newA == null)
            {
                return;
            }
            // Filter.CurrentAlarms is shared by all filters and is set to the live alarm list
            // before any filter is asked about newA.
            Calendar.Filter.CurrentAlarms = AMSAlarms;

            //Filter newA filtering
            bool filtered = false;
            Filter currentFilter = null;

            if (AMSConfig.LoggingLevel == LoggingLevels.Support)
                addLogEntry(Properties.Resources.AlarmReceived + ": " + Properties.Resources.Number_ + newA.alno.ToString() + " " +
                            Properties.Resources.ObjectName_ + ": " + newA.objectname, null);


            AMSLog.logEvent(3, "Alarm received : alno: " + newA.alno.ToString() + " object name: " + newA.objectname);

            // The global filter and then the global filter group are checked only while
            // SuperFilterActive; the first one that filters the alarm logs it and ends handling,
            // so the station filters never see it.
            if (AMSConfig.SuperFilterActive)
            {
                //apply global filter
                if (AMSConfig.GlobalFilter != null && AMSConfig.GlobalFilter.isAlarmFiltered(newA))
                {
                    addLogEntry(Properties.Resources.GlobalFilter_ + AMSConfig.GlobalFilter.Name + Properties.Resources._filtersAlarm_ + newA.alno + " - " + newA.objectname + Properties.Resources._in_ + newA.areaname, null);
                    AMSLog.logEvent(3, "Global filter: " + AMSConfig.GlobalFilter.Name + " filters alarm: " + newA.alno + " - " + newA.objectname + " in " + newA.areaname);

                    return;
                }
                if (AMSConfig.GlobalFilterGroup != null && AMSConfig.GlobalFilterGroup.isAlarmFiltered(newA))
                {
                    addLogEntry(Properties.Resources.GlobalFilterGroup_ + AMSConfig.GlobalFilterGroup.Name + Properties.Resources._filtersAlarm_ + newA.alno + " - " + newA.objectname + Properties.Resources._in_ + newA.areaname, null);
                    AMSLog.logEvent(3, "Global filter group: " + AMSConfig.GlobalFilterGroup.Name + " filters alarm: " + newA.alno + " - " + newA.objectname + " in " + newA.areaname);
                    return;
                }
            }
            //apply station filter next

            FilterGroup stationFilterGroup = null;

            // The station is looked up by the alarm's stationname; an unknown station leaves both
            // the station filter and the group null, so nothing is filtered at station level.
            if (getServerByName(newA.stationname) != null)
            {
                currentFilter = getServerByName(newA.stationname).Filter;
                stationFilterGroup = getServerByName(newA.stationname).FilterGroup;
            }

            if (currentFilter != null)
            {
                // The server's filter is resolved by its name through getFilterByName; when no
                // filter of that name is found, no station filter is applied.
                currentFilter = getFilterByName(currentFilter.Name);

                if (currentFilter != null)
                {
                    filtered = currentFilter.isAlarmFiltered(newA);
                }
            }
            // When a station filter group exists its answer replaces the station filter's: a
            // filter that filters the alarm followed by a group that does not leaves filtered
            // false.
            if (stationFilterGroup != null)
            {
                filtered = stationFilterGroup.isAlarmFiltered(newA);
            }

            if (filtered)
            {
                addLogEntry(Properties.Resources.Station_ + newA.stationname + Properties.Resources._filtersAlarm_ + newA.alno + " - " + newA.objectname + Properties.Resources._in_ + newA.areaname, null);
                AMSLog.logEvent(3, "Station: " + newA.stationname + " filters alarm: " + newA.alno + " - " + newA.objectname + " in " + newA.areaname);
                return;
            }

            Calendar.Filter.CurrentAlarms = AMSAlarms;
            //Insert this alarm in AlarmRows
            int index = AMSAlarms.AddAlarm(newA, this);

            if (index >= 0)
            {
                updateAlarmInAlarmLog(AMSAlarms[index]);
            }

            if (index == -1)
            {
                addLogEntry(Properties.Resources.Station_ + newA.stationname + Properties.Resources._raisesNewAlarm_ + newA.alno + " - " + newA.objectname + Properties.Resources._in_ + newA.areaname, null);

                AMSLog.logEvent(2, "Station: " + newA.stationname + " raises new alarm: " + newA.alno + " - " + newA.objectname + " in " + newA.areaname);

                // The station's alarm count rises only for new alarms, never for updates of
                // existing ones.
                IGSSServer iServer = getServerByName(newA.stationname);
                if (iServer != null)
                    iServer.countOneAlarm();


                int columnCount = dataGridAlarms.ColumnCount;
                string[] RowValues = new string[columnCount];
                RowValues[0] = newA.stationname;
                RowValues[1] = newA.objectname;
                RowValues[2] = newA.description;
                // Times are shown in local time; a year of 1999 or earlier leaves that date and
                // time pair null, as for beg, ack and end alike.
                if (((DateTime)newA.beg_time).Year > 1999)
                {
                    RowValues[3] = ((DateTime)newA.beg_time).ToLocalTime().ToShortDateString();
                    RowValues[4] = ((DateTime)newA.beg_time).ToLocalTime().ToLongTimeString();
                }
                if (((DateTime)newA.ack_time).Year > 1999)
                {
                    RowValues[5] = ((DateTime)newA.ack_time).ToLocalTime().ToShortDateString();
                    RowValues[6] = ((DateTime)newA.ack_time).ToLocalTime().ToLongTimeString();
                }
                if (((DateTime)newA.end_time).Year > 1999)
                {
                    RowValues[7] = ((DateTime)newA.end_time).ToLocalTime().ToShortDateString();
                    RowValues[8] = ((DateTime)newA.end_time).ToLocalTime().ToLongTimeString();
                }
                RowValues[9] = newA.valuetext;
                RowValues[10] = newA.value.ToString();
                RowValues[11] = newA.worsttext;
                RowValues[12] = newA.worst.Value.ToString();
                RowValues[13] = newA.priority.ToString();
                RowValues[14] = newA.alarmtext;
                RowValues[15] = newA.areaname;
                RowValues[16] = newA.username;
                RowValues[17] = newA.alno.ToString();
                RowValues[18] = newA.state.ToString();
                RowValues[19] = newA.driverID.ToString();
                RowValues[20] = newA.nodeix.ToString();
                // Column 21 holds ListID, the key that removeAlarmEntry searches for.
                RowValues[21] = newA.ListID.ToString();

                dataGridAlarms.Rows.Add(RowValues);


                // Only acknowledged alarms get the alarm's own color; other rows keep the grid's
                // default color.
                if (newA.state == AlmMask.ACKED)
                {
                    DataGridViewCellCollection collec = dataGridAlarms.Rows[dataGridAlarms.Rows.Count - 1].Cells;
                    foreach (DataGridViewCell cell in collec)
                    {
                        cell.Style.ForeColor = newA.color;
                    }

                }
                // The counter and grid-filter handlers are called directly with null arguments so
                // the tab counts and the visible rows take in the new alarm.
                UpdateTabAlarmCounters(null, null);
                cBGridFilter_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Set the calendar key to be used, and update GUI
        /// </summary>
        /// <param name="sender">Key to use</param>
        public void setCalendarKey(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // We're not in the UI thread, re-post into the UI thread.
                this.BeginInvoke(new EventHandler(setCalendarKey), new object[] { sender, e });
                return;
            }

            // Any object serves as key through ToString; an empty key is ignored.
            string key = sender.ToString();

            if (key.Length > 0)
            {
                // The comparison with the current setup is case-sensitive while the search in
                // AMSCalendarSets ignores case, so a key differing only in case is searched again
                // and, when found, stored with its new casing.
                if (key != currentCalendarSetup)
                {
                    bool found = false;

                    foreach (CalendarSetup cs in AMSCalendarSets)
                    {
                        if (cs.key.ToLower() == key.ToLower())
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        currentCalendarSetup = key;
                        // ChangeCalendars is a flag raised for AMSEngine; a key not found in
                        // AMSCalendarSets leaves both the current setup and the flag unchanged.
                        AMSEngine.ChangeCalendars = true;
                        addLogEntry(Properties.Resources.IgssCalendarRequest + ": " + key, null);
                        AMSLog.logEvent(2, "IGSS requested calendars to follow setup: " + key);
                    }
                }
            }
        }

        /// <summary>
        /// Tell the users about missing calendar object. And continue working as before.
        /// </summary>
        public void badCalendarKey(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // We're not in the UI thread, re-post into the UI thread.
                this.BeginInvoke(new EventHandler(badCalendarKey), new object[] { sender, e });
                return;
            }

            // The object name reported comes from AMSConfig, not from the sender, and the warning
            // goes to both the on-screen log and AMSLog.
            addLogEntry(Properties.Resources.WarnIGSSCalObj + ": " + AMSConfig.IgssCalendarObject + " " + Properties.Resources.wasNotFoundInIGSS + " .", null);
            AMSLog.logEvent(2, "Warning: IGSS calendar object: " + AMSConfig.IgssCalendarObject + " was not found in the IGSS Configuration.");
        }


        #endregion Public Methods




        /// <summary>
        /// Positions the overview panels on every paint and draws a line from the centre to each
        /// server or operator panel; the first four controls of panelOverview are never moved by
        /// the ring layout.
        /// </summary>
        private void panelOverview_Paint(object sender, PaintEventArgs e)
        {

            int width = panelOverview.Width;
            int height = panelOverview.Height;
            int startX = 0;
            int startY = 0;

            // Unless the sender's type name has the same length as "DoubleBufferPanel", the clip
            // rectangle is taken as the area to centre on instead of the whole panel.
            if (sender.GetType().Name.Length != "DoubleBufferPanel".Length)
            {
                width = e.ClipRectangle.Width;
                height = e.ClipRectangle.Height;
                startX = e.ClipRectangle.X;
                startY = e.ClipRectangle.Y;
            }
            object temp = sender.GetType();

            Point point = new Point(startX + width / 2, startY + height / 2);

            // point is the top-left corner that puts panelObjectAMS's centre at the area's centre;
            // the ring panels are placed relative to this point.
            point.Offset(-panelObjectAMS.Width / 2, -panelObjectAMS.Height / 2);

            panelObjectAMS.Location = point;





            int logEntryOffset = 0;
            // The ellipse radii leave room for the panels: on an area 500 by 400, originX is 200
            // and originY is 160.
            int originX = (width - 100) / 2;
            int originY = (height - 80) / 2;


            int NumberOfServers = IGSS_Servers.Count + AMSOperators.Count;

            if (NumberOfServers > 0)
            {
                // Controls from index 4 onward are the ring panels, one per server and operator;
                // layout runs only when at least that many exist, so a paint before they are added
                // draws no ring.
                if (panelOverview.Controls.Count - 4 >= NumberOfServers)
                {
                    // Panels are spread evenly in degrees starting at 90, which puts the first at
                    // the top; with 4 panels delta is 90, giving 90, 180, 270 and 360, so top,
                    // left, bottom and right.
                    float delta = 360.0f / NumberOfServers;
                    int startAngle = 90;



                    Point midPoint = new Point(startX + width / 2, startY + height / 2);


                    for (int i = 0; i < NumberOfServers; ++i)
                    {
                        // The factor converts the degree angle to the radians Math.Cos and
                        // Math.Sin expect; the sine term is subtracted because screen y grows
                        // downward.
                        Point offsetPoint = new Point(point.X + (int)(originX * Math.Cos((0.017453292519943295 * (startAngle + delta * i)))),
                                                          point.Y - (int)(originY * Math.Sin((0.017453292519943295 * (startAngle + delta * i)))));

                        // Shifting by half the size difference from panelObjectAMS puts each
                        // panel's centre, not its corner, on the ellipse.
                        offsetPoint.Offset(-((panelOverview.Controls[i + 4].Width - panelObjectAMS.Width) / 2),
                                           -((panelOverview.Controls[i + 4].Height - panelObjectAMS.Height) / 2));
                        panelOverview.Controls[i + 4].Location = offsetPoint;

                        // Controls after the ring panels are paired with a ring panel of the same
                        // Name and placed on its angle at two thirds of the radii, between the
                        // centre and their partner.
                        if (NumberOfServers + 4 + logEntryOffset < panelOverview.Controls.Count)
                        {
                            for (int j = 0; j < panelOverview.Controls.Count - NumberOfServers - 4; ++j)
                            {
                                //if controls match
                                if (panelOverview.Controls[i + 4].Name == panelOverview.Controls[NumberOfServers + 4 + j].Name)
                                {
                                    offsetPoint = new Point(point.X + (int)(2 * originX / 3 * Math.Cos((0.017453292519943295 * (startAngle + delta * i)))),
                                                            point.Y - (int)(2 * originY / 3 * Math.Sin((0.017453292519943295 * (startAngle + delta * i)))));
                                    offsetPoint.Offset(-((panelOverview.Controls[NumberOfServers + 4 + j].Width - panelObjectAMS.Width) / 2),
                                                        -((panelOverview.Controls[NumberOfServers + 4 + j].Height - panelObjectAMS.Height) / 2));
                                    panelOverview.Controls[NumberOfServers + 4 + j].Location = offsetPoint;
                                    break;
                                }
                            }
                        }

                        // The line runs from the area centre to the ring panel's centre, using the
                        // location just set; the using block disposes the black pen, whose alpha
                        // of 120 makes the line partly transparent.
                        Point endPoint = new Point(panelOverview.Controls[i + 4].Left + panelOverview.Controls[i + 4].Width / 2,
                                                   panelOverview.Controls[i + 4].Top + panelOverview.Controls[i + 4].Height / 2);
                        using (Pen p = new System.Drawing.Pen(System.Drawing.Color.FromArgb(120, 0, 0, 0)))
                        {
                            e.Graphics.DrawLine(p, midPoint, endPoint);
                        }
                    }
                }
            }



        }
    }
}
