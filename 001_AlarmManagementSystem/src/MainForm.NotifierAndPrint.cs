/*
 * Handles the main form's taskbar notifier, network status label, alarm tab counters, tooltips,
 * start-up sizing, calendar day exceptions, operator duty lookups and printing. The handlers that
 * can be called from other threads (UpdateTabAlarmCounters, popNewAlarmsNotifier) post themselves
 * back to the form's thread with BeginInvoke, while the network handler uses a blocking Invoke.
 * buttonPrint_Click and buttonPrintPreview_Click prepare the print settings and start the job, and
 * printDocument1_PrintPage then draws one page per call for whichever outer tab is selected.
 * Multi-page output depends on the fields pageToPrint and pageEventLog, which keep the page
 * position between calls and are reset when the last page is drawn.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using Calendar;  // dayview
using DevComponents.DotNetBar; //controls
using DevComponents.Editors;//controls
using IGSSdefines;//controls
using ComboItem = DevComponents.Editors.ComboItem;

using System.Text.RegularExpressions;

namespace AlarmManagementSystem
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {

        /// <summary>
        /// Picks the SMS alarm list if the newest SMS alarm (the last in SmsAlarms) was sent less
        /// than 30 seconds ago, and otherwise the IGSS list. It then brings the form forward and
        /// restores it if it was minimized.
        /// </summary>
        private void NotifierContentClick(object sender, EventArgs e)
        {
            if (SmsAlarms.Count > 0)
            {
                // Example: Sent at 10:00:00 and now 10:00:20 gives 10:00:30 > 10:00:20, so the SMS
                // tab is chosen; at 10:00:31 the IGSS tab is chosen.
                if (SmsAlarms[SmsAlarms.Count - 1].Sent.AddSeconds(30) > DateTime.Now)
                    tabStrip1.SelectedTab = tabItemSmsAlarms;
                else
                    tabStrip1.SelectedTab = tabItemIGSSAlarms;
            }
            else
            {
                tabStrip1.SelectedTab = tabItemIGSSAlarms;
            }
            // The alarm log page of the outer tab control is selected whichever inner list was
            // chosen above.
            tabControl1.SelectedTab = tabAlarmLog;
            if (!Focused)
                Focus();
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
        }

        private void NotifierCloseClick(object sender, EventArgs e)
        {
            taskbarNotifier.Hide();
        }

        /// <summary>
        /// The availability event may arrive on a thread other than the form's, so the label is
        /// updated through the delegate rather than directly.
        /// </summary>
        void NetworkChange_NetworkAvailabilityChanged(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
        {
            // The flag is stored before the invoke, so IsNetworkUp already gives the new state
            // while the label is still being changed.
            isNetworkUp = e.IsAvailable;

            ShowNetworkStatusDelegate ssDel = new ShowNetworkStatusDelegate(ShowStatus);
            // Invoke the delegate on the form's thread.
            object[] paramArray = new object[] { isNetworkUp };
            // Invoke blocks this thread until ShowStatus has finished on the form's thread.
            Invoke(ssDel, paramArray);
        }

        private void ShowStatus(bool isNetworkUp)
        {
            // The ready text is made by joining two resource strings. The down text is shown in
            // red, and the normal control text colour is restored when the network comes back.
            string txt = isNetworkUp ? Properties.Resources.Status_ + Properties.Resources.ready : Properties.Resources.NetworkDown;
            labelStatusBar.ForeColor = isNetworkUp ? Color.FromKnownColor(KnownColor.ControlText) : Color.Red;
            labelStatusBar.Text = txt;

        }

        /// <summary>
        /// Read-only view of the flag last set by the network availability handler.
        /// </summary>
        public bool IsNetworkUp
        {
            get { return isNetworkUp; }
        }

        /// <summary>
        /// Recounts active alarms and rewrites the "(n)" suffix of the three alarm tab captions.
        /// When it is called off the form's thread, it reposts itself with BeginInvoke and returns
        /// at once, so the caller does not wait for the update.
        /// </summary>
        public void UpdateTabAlarmCounters(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler d = new EventHandler(UpdateTabAlarmCounters);
                this.BeginInvoke(d, new object[] { sender, e });
                return;
            }
            else
            {
                String alarmLog = tabAlarmLog.Text;
                String igssAlarms = tabItemIGSSAlarms.Text;
                String smsAlarms = tabItemSmsAlarms.Text;
                int almCounter = 0;
                int smsAlmCounter = 0;

                // An IGSS row counts as active only when the text of its state cell equals the
                // name of the Alarm mask value.
                string activeIGSS = AlmMask.Alarm.ToString();
                foreach (DataGridViewRow row in dataGridAlarms.Rows)
                {
                    if (row.Cells["ColumnAlarmState"].Value.ToString().Equals(activeIGSS)) almCounter++;
                }
                foreach (SmsAlarm alm in SmsAlarms)
                {
                    // Every SMS alarm in any state other than these three is counted as
                    // outstanding.
                    if (alm.State != SmsAlarmStates.Acknowledged &&
                        alm.State != SmsAlarmStates.SendAcknowledge &&
                        alm.State != SmsAlarmStates.Deleted)
                        smsAlmCounter++;
                }
                // The IGSS and SMS captions must already contain a '('. Everything from it on is
                // replaced, for example "IGSS Alarms (3)" with 5 active alarms becomes "IGSS
                // Alarms (5)".
                igssAlarms = igssAlarms.Substring(0, igssAlarms.IndexOf("("));
                igssAlarms = igssAlarms + "(" + almCounter + ")";
                tabItemIGSSAlarms.Text = igssAlarms;
                smsAlarms = smsAlarms.Substring(0, smsAlarms.IndexOf("("));
                smsAlarms = smsAlarms + "(" + smsAlmCounter + ")";
                tabItemSmsAlarms.Text = smsAlarms;
                // The alarm log caption shows the combined total only while it is above zero. With
                // 2 IGSS and 1 SMS alarms, "Alarm Log" becomes "Alarm Log(3)", and at zero the
                // suffix is cut off again.
                if (almCounter + smsAlmCounter > 0)
                {
                    if (alarmLog.IndexOf("(") == -1)
                        alarmLog = alarmLog + "(" + (almCounter + smsAlmCounter) + ")";
                    else
                        alarmLog = alarmLog.Substring(0, alarmLog.IndexOf("(")) + "(" + (almCounter + smsAlmCounter) + ")";
                }
                else if (alarmLog.IndexOf("(") != -1)
                {
                    alarmLog = alarmLog.Substring(0, alarmLog.IndexOf("("));
                }
                tabAlarmLog.Text = alarmLog;
            }
        }

        /// <summary>
        /// Shows only the grid that belongs to the selected strip tab.
        /// </summary>
        private void tabStrip1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (tabItemIGSSAlarms.IsSelected)
                dataGridAlarms.Visible = true;
            else
                dataGridAlarms.Visible = false;

            if (tabItemSmsAlarms.IsSelected)
                dataGridViewSmsAlarms.Visible = true;
            else
                dataGridViewSmsAlarms.Visible = false;

            if (tabItemOpcAlarms.IsSelected)
                dataGridViewOpcAlarms.Visible = true;
            else
                dataGridViewOpcAlarms.Visible = false;

            // Both buttons start disabled after a tab switch; dataGridAlarms_SelectionChanged
            // below turns them back on.
            buttonItemAcknowledge.Enabled = false;
            buttonItemRemoveAlarm.Enabled = false;
        }

        private void superTooltip1_BeforeTooltipDisplay(object sender, SuperTooltipEventArgs e)
        {
            DevComponents.DotNetBar.SuperTooltip tt = (DevComponents.DotNetBar.SuperTooltip)sender;
            // The tooltip colour follows the colour scheme: blue gives Blue, silver gives Gray,
            // and any other scheme gives Yellow.
            if (AMSConfig.ColScheme == Scheme.Office2007blue)
                e.TooltipInfo.Color = DevComponents.DotNetBar.eTooltipColor.Blue;
            else if (AMSConfig.ColScheme == Scheme.Office2007silver)
                e.TooltipInfo.Color = DevComponents.DotNetBar.eTooltipColor.Gray;
            else
                e.TooltipInfo.Color = DevComponents.DotNetBar.eTooltipColor.Yellow;
            // Only the item whose source text is "&File" gets its body, header and footer replaced
            // from resources; other tooltips keep their own texts.
            if (e.Source.ToString().Equals("&File"))
            {
                e.TooltipInfo.BodyText = Properties.Resources.HelpDonut;
                e.TooltipInfo.HeaderText = Properties.Resources.AMSButton;
                e.TooltipInfo.FooterText = Properties.Resources.PressF1;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            //Force a redraw!
            ribbonCalendar.QatPositionedBelowRibbon =
            !ribbonCalendar.QatPositionedBelowRibbon;
            ribbonCalendar.QatPositionedBelowRibbon =
            !ribbonCalendar.QatPositionedBelowRibbon;

            //Set size of mainform if bigger than 600
            int x = Screen.PrimaryScreen.Bounds.Width;
            // Example: a 1920x1080 screen gives a 1760x960 form at (80,40). Screens of 600 pixels
            // or less in either direction keep the designer size and position.
            int y = Screen.PrimaryScreen.Bounds.Height;
            if (x > 600 && y > 600)
            {
                x -= 160; y -= 120;
                Location = new System.Drawing.Point(80, 40);
                Size = new System.Drawing.Size(x, y);
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            AmsHelp.ShowMainHelp(this);
        }

        /// <summary>
        /// Both branches open the same main help, so the calendar tab gets no separate page.
        /// </summary>
        private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (tabControl1.SelectedTab != tabCalendar)
            {
                AmsHelp.ShowMainHelp(this);
            }
            else
            {
                AmsHelp.ShowMainHelp(this);
            }
        }

        /// <summary>
        /// Records the selected date as an exception day for the selected appointment's calendar.
        /// Then, for every recurring appointment in that calendar that has an occurrence on that
        /// date, it adds a standalone copy fixed to the date.
        /// </summary>
        private void exceptThisDayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                SpecialDay sd = new SpecialDay(dateSelected, dayView1.SelectedAppointment.InCalendar);
                AMSSpecialDates.Add(sd);    // use this special date
                // copy recurring appointment to this day
                List<Appointment> tmp_appointments = new List<Appointment>();
                List<DateTime> datesInInterval = new List<DateTime>();
                foreach (Appointment app in AMSAppointments)
                {
                    if (app.m_Recurrence != null)
                    {
                        // Using the special date as both ends of the interval limits the result to
                        // occurrences on that one day.
                        datesInInterval = RecurrenceCore.CalculateDatesInInterval(app.m_Recurrence, sd.SpecialDate, sd.SpecialDate);
                        foreach (DateTime dateList in datesInInterval)
                        {
                            if (dateList.Date == sd.SpecialDate &&
                                app.InCalendar == dayView1.SelectedAppointment.InCalendar)   //  replace this day
                            {
                                // The copy has its recurrence removed so it stands as a single
                                // appointment, while the original series is left untouched.
                                Appointment ap = new Appointment(app);
                                ap.m_Recurrence = null;
                                // The colour channels are rotated so the copy is drawn with a
                                // different border from the series. Example: red (255,0,0) becomes
                                // FromArgb(0,255,0), which is green.
                                ap.BorderColor = Color.FromArgb(ap.BorderColor.B, ap.BorderColor.R, ap.BorderColor.G);
                                // Only the hour and minute of the original times are kept. An
                                // appointment running past midnight, such as 22:00 to 06:00,
                                // becomes D 22:00 to D+1 06:00 on the special date D.
                                if (ap.EndDate.Date == ap.StartDate.Date)
                                {
                                    ap.StartDate = sd.SpecialDate.AddHours(ap.StartDate.Hour).AddMinutes(ap.StartDate.Minute);
                                    ap.EndDate = sd.SpecialDate.AddHours(ap.EndDate.Hour).AddMinutes(ap.EndDate.Minute);

                                }
                                else
                                {
                                    ap.StartDate = sd.SpecialDate.AddHours(ap.StartDate.Hour).AddMinutes(ap.StartDate.Minute);
                                    ap.EndDate = sd.SpecialDate.AddDays(1).AddHours(ap.EndDate.Hour).AddMinutes(ap.EndDate.Minute);
                                }
                                // For a range that ends by date, an occurrence on the first or
                                // last day of the range takes its start or end time from the
                                // recurrence range instead.
                                if (app.m_Recurrence.RangeType == Recurrence.Range.EndByDate)
                                {
                                    if (app.m_Recurrence.RangeStartDate == dateList.Date)
                                        ap.StartDate = sd.SpecialDate.AddHours(app.m_Recurrence.RangeStartTime.Hours).AddMinutes(app.m_Recurrence.RangeStartTime.Minutes);
                                    if (app.m_Recurrence.RangeEndDate == dateList.Date)
                                        ap.EndDate = sd.SpecialDate.AddHours(app.m_Recurrence.RangeEndTime.Hours).AddMinutes(app.m_Recurrence.RangeEndTime.Minutes);
                                }


                                tmp_appointments.Add(ap);
                            }
                        }
                    }
                }
                // The copies are added after the loop so AMSAppointments is not changed while it
                // is being enumerated.
                foreach (Appointment app in tmp_appointments)
                    AMSAppointments.Add(app);

                dayView1.Invalidate();

                Configuration.isDirty = true;
            }
        }

        /// <summary>
        /// Removes the exception day that matches the selected appointment's date and calendar.
        /// With no appointment selected, it uses the time under the last mouse point and the
        /// calendar chosen in the combo box, which stays null if none is chosen.
        /// </summary>
        private void enableRecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime sdate = DateTime.Now;
            Period calender = null;
            if (dayView1.SelectedAppointment != null)
            {
                sdate = dayView1.SelectedAppointment.StartDate.Date;
                calender = dayView1.SelectedAppointment.InCalendar;
            }
            else
            {
                sdate = dayView1.GetTimeAt(mousePoint.X, mousePoint.Y);
                if (cBCalendars.SelectedItem != null)
                    calender = (Period)((ComboItem)cBCalendars.SelectedItem).Tag;
            }
            SpecialDay spec_day = null;
            foreach (SpecialDay sd in AMSSpecialDates)
            {
                // Only the first matching entry is removed. A null calendar matches only entries
                // whose calendar is also null.
                if (sd.SpecialDate == sdate.Date && sd.InCalendar == calender)
                {
                    spec_day = sd;
                    break;
                }
            }
            if (spec_day != null)
            {
                AMSSpecialDates.Remove(spec_day);
                dayView1.Invalidate();
            }
        }

        /// <summary>
        /// Shows a notifier popup for new alarms, posting itself to the form's thread when needed.
        /// The sender carries the alarm count as a long: 1 shows the single-alarm text, more than 1
        /// shows the count, a negative value shows the SMS alarm text, and 0 shows nothing.
        /// </summary>
        public void popNewAlarmsNotifier(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                EventHandler d = new EventHandler(popNewAlarmsNotifier);
                BeginInvoke(d, new object[] { sender, e });
                return;
            }
            else
            {
               
                // Nothing is shown unless the notifier setting read from the registry is switched
                // on.
                if (Configuration.getRegistryUseNotifier())
                {
                    long al_cnt = (long)sender;
                    if (al_cnt == 1)
                        taskbarNotifier.Show("Alarm Management System", Properties.Resources.ThereIsOneNewAlarm + "\n\n" + Properties.Resources.OpenAlarmView, 250, 8000, 750);
                    else if (al_cnt > 1)
                        taskbarNotifier.Show("Alarm Management System", Properties.Resources.ThereAre_ + al_cnt
                            + Properties.Resources._newAlarms + "\n\n" + Properties.Resources.OpenAlarmView, 250, 8000, 750);
                    else if (al_cnt < 0)
                        taskbarNotifier.Show("Alarm Management System", Properties.Resources.ThereIsSMSAlarm + "\n\n" + Properties.Resources.OpenAlarmView, 250, 8000, 750);
                }
            }
        }

        /// <summary>
        /// Moves the day view to the picked date and refreshes the date range label to match.
        /// </summary>
        private void dateTimePickerCalendarDate_ValueChanged(object sender, EventArgs e)
        {
            dayView1.StartDate = dateTimePickerCalendarDate.Value;
            updateDaterangeLabel();
        }

        /// <summary>
        /// Deactivates and hides the day view tooltip when the mouse leaves, but only if it is
        /// active.
        /// </summary>
        private void dayView1_MouseLeave(object sender, EventArgs e)
        {
            if (toolTip1.Active)
            {
                toolTip1.Active = false;
                toolTip1.Hide(dayView1);
            }
        }

        /// <summary>
        /// Only increments the counter on each mouse move over the form.
        /// </summary>
        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            mouseMoved++;
        }

        /// <summary>
        /// Any change of selection in the IGSS grid enables acknowledge and remove again after a
        /// tab switch has disabled them.
        /// </summary>
        private void dataGridAlarms_SelectionChanged(object sender, EventArgs e)
        {
            buttonItemAcknowledge.Enabled = true;
            buttonItemRemoveAlarm.Enabled = true;
        }

        /// <summary>
        /// Resizes the overview items from index 4 on, based on the slider value. The value is
        /// divided by 1.5 and truncated, so 30 gives 20. Server items copy control 1, Operator
        /// items copy control 2, and Filter and Group items copy control 0.
        /// </summary>
        private void slider1_ValueChanged(object sender, EventArgs e)
        {
            int val = (int)(sliderItem1.Value / 1.50);
            for (int i = 4; i < panelOverview.Controls.Count; i++)
            {
                if (panelOverview.Controls[i].Tag.ToString() == "Server")
                {
                    // Halving then doubling and adding 1 always gives an odd size. Example: a
                    // 100x50 template with val 20 gives width (87/2)*2+1 = 87 and height
                    // (44/2)*2+1 = 45.
                    Size si = new Size(((panelOverview.Controls[1].Size.Width - 33 + val) / 2) * 2 + 1, (panelOverview.Controls[1].Size.Height - 16 + val / 2) / 2 * 2 + 1);
                    panelOverview.Controls[i].Size = si;
                }
                else if (panelOverview.Controls[i].Tag.ToString() == "Operator")
                {
                    Size si = new Size(((panelOverview.Controls[2].Size.Width - 33 + val) / 2) * 2 + 1, (panelOverview.Controls[2].Size.Height - 16 + val / 2) / 2 * 2 + 1);
                    panelOverview.Controls[i].Size = si;
                }
                else if (panelOverview.Controls[i].Tag.ToString() == "Filter")
                {
                    Size si = new Size(((panelOverview.Controls[0].Size.Width - 33 + val) / 2) * 2 + 1, (panelOverview.Controls[0].Size.Height - 16 + val / 2) / 2 * 2 + 1);
                    panelOverview.Controls[i].Size = si;
                }
                else if (panelOverview.Controls[i].Tag.ToString() == "Group")
                {
                    Size si = new Size(((panelOverview.Controls[0].Size.Width - 33 + val) / 2) * 2 + 1, (panelOverview.Controls[0].Size.Height - 16 + val / 2) / 2 * 2 + 1);
                    panelOverview.Controls[i].Size = si;
                }
            }
            // The slider position is saved to the configuration so it can be restored later.
            AMSConfig.SliderPosition = sliderItem1.Value;

            panelOverview.Invalidate();
        }

        /// <summary>
        /// The zoom slider is shown only on the status tab, and the status bar is redrawn on every
        /// tab change.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (tabControl1.SelectedTab.Name == tabStatus.Name)
            {
                sliderItem1.Visible = true;
            }
            else
            {
                sliderItem1.Visible = false;
            }
            statusBar1.Invalidate();
        }

        /// <summary>
        /// Returns false while the engine is inactive. Otherwise it returns true if the name
        /// appears in the operator names of any appointment returned by getAppointmentsNow.
        /// </summary>
        public bool isOperatorOnDuty(string OperatorName)
        {
            if (!AMSEngine.IsEngineActive())
                return false;
            List<Appointment> currentAppointments = getAppointmentsNow();

            int i = 0;
            foreach (Appointment app in currentAppointments)
            {
                i = 0;
                foreach (string operult in app.OperatorNames)
                {
                    if (operult == OperatorName)
                        return true;
                    i++;
                }
            }
            return false;
        }

        /// <summary>
        /// Operator names and operator types are matched by position. The type at the index of the
        /// first matching name is returned, and Info is returned when nothing matches or the engine
        /// is inactive.
        /// </summary>
        public OperatorType theTypeIsOperatorOnDuty(string OperatorName)
        {
            if (!AMSEngine.IsEngineActive())
            return OperatorType.Info;
            List<Appointment> currentAppointments = getAppointmentsNow();

            int i = 0;
            foreach (Appointment app in currentAppointments)
            {
                i = 0;
                foreach (string operult in app.OperatorNames)
                {
                    // When the types list is shorter than the names list, the match is skipped and
                    // the search goes on. For example, with names {"A","B"} and one type, a match
                    // on "B" at index 1 is passed over.
                    if (operult == OperatorName && app.OperatorTypes.Count > i)
                        return app.OperatorTypes[i];
                    i++;
                }
            }
            return OperatorType.Info;
        }

        /// <summary>
        /// Like isOperatorOnDuty, but it checks the appointments active 15 minutes ago and compares
        /// Operator objects with == instead of names.
        /// </summary>
        public bool wasOperatorOnDuty(Operator op)
        {
            if (!AMSEngine.IsEngineActive())
                return false;
            List<Appointment> wasAppointments = getAppointmentsAt(DateTime.Now.AddMinutes(-15));   //  look 15 minutes back

            foreach (Appointment app in wasAppointments)
            {
                foreach (Operator operult in app.Operators)
                {
                    if (operult == op)
                        return true;
                }
            }
            return false;
        }

        public OperatorType theTypeWasOperatorOnDuty(Operator op)
        {
            if (!AMSEngine.IsEngineActive())
                return OperatorType.Info;

            int i = 0;
            List<Appointment> wasAppointments = getAppointmentsAt(DateTime.Now.AddMinutes(-15));   //  look 15 minutes back

            foreach (Appointment app in wasAppointments)
            {
                i = 0;
                foreach (Operator operult in app.Operators)
                {
                    // Operators and OperatorTypes are treated as parallel lists, as in
                    // theTypeIsOperatorOnDuty, and Info is the fallback.
                    if (operult == op && app.OperatorTypes.Count > i)
                        return app.OperatorTypes[i];
                    i++;
                }
            }
            return OperatorType.Info;
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            try
            {
                printDialog1.Document.DocumentName = AMSConfig.CurrentFile;
                // A ToPage of 0 means no range has been set yet, so 1 to 5 is offered as the
                // default.
                if (printDialog1.Document.PrinterSettings.ToPage == 0)
                {
                    printDialog1.Document.PrinterSettings.FromPage = 1;
                    printDialog1.Document.PrinterSettings.ToPage = 5;
                }

                // For the event log, the last page is worked out from 8-point lines with 4 units
                // of spacing, which is 12 units per line over the paper height less the top and
                // bottom margins.
                if (tabControl1.SelectedTab == tabEventLog)
                {
                    printDialog1.Document.PrinterSettings.FromPage = 1;
                    // lines on page
                    int fontsize = 8;
                    int marginlines = 4;
                    int paperheight = printDialog1.Document.PrinterSettings.DefaultPageSettings.PaperSize.Height
                        - (printDialog1.Document.DefaultPageSettings.Margins.Top
                        + printDialog1.Document.DefaultPageSettings.Margins.Bottom);
                    int linesOnPage = paperheight / (fontsize + marginlines);
                    int maxlines = tBEventLog.Lines.GetUpperBound(0);
                    // Adding 0.499999999 before Math.Round rounds any fraction upward. Example:
                    // 900/12 gives 75 lines per page, and 199/75 = 2.65 gives 3 pages, while an
                    // exact 150/75 stays at 2.
                    double maxPages = (float)maxlines / (float)linesOnPage + 0.499999999;
                    int maxpage = (int)Math.Round(maxPages); //round to integer

                    // An empty log gives -1/75 + 0.49 rounded to 0, so ToPage keeps its earlier
                    // value.
                    if (maxpage >= printDialog1.Document.PrinterSettings.FromPage)  // if more than firstpage
                        printDialog1.Document.PrinterSettings.ToPage = maxpage;     // set last page
                }

                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    // A preview leaves its own controller on the document; a print sends the pages to the printer.
                    printDocument1.PrintController = new StandardPrintController();
                    printDocument1.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Printer error: " + ex.Message.ToString());
                AMSLog.logException((int)DebugPrio.Error, ex, "Printer error");
            }
        }

        /// <summary>
        /// Draws one page per call for the selected outer tab and sets HasMorePages to ask for the
        /// next one. Calendar and event log pages keep their position in fields between calls, and
        /// grid pages rely on their DataGridViewPrinter.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                PrintDocument pd = (PrintDocument)sender;
                if (tabControl1.SelectedTab == tabCalendar)
                {
                    // The day view's start hour and date are saved here and restored after
                    // drawing, so printing does not change what is on screen.
                    int tempHour = dayView1.StartHour;
                    DateTime tempDate = dayView1.StartDate;
                    int halfHourHeight = dayView1.HalfHourHeight * 2;
                    int topMargine = 20;
                    // The height covers 24 hours, each two half-hour slots high, plus a 20-unit
                    // top margin.
                    int totalHeight = topMargine + (halfHourHeight * 24);
                    dayView1.StartHour = 0;
                    if (pd.PrinterSettings.PrintRange == PrintRange.SomePages && pageToPrint < pd.PrinterSettings.FromPage)
                        pageToPrint = pd.PrinterSettings.FromPage;
                    // Page n shows the nth block of days. Example: with 7 days shown, page 3
                    // starts 14 days after the current start date.
                    dayView1.StartDate = dayView1.StartDate.AddDays(dayView1.DaysToShow * (pageToPrint - 1));

                    switch (pd.PrinterSettings.PrintRange)
                    {
                        // All pages, current page and selection each print a single page of the
                        // calendar.
                        case PrintRange.AllPages:
                            {
                                e.HasMorePages = false;
                                break;
                            }
                        case PrintRange.CurrentPage:
                        case PrintRange.Selection:
                            {
                                e.HasMorePages = false;
                                break;
                            }
                        case PrintRange.SomePages:
                            {
                                // pageToPrint persists between PrintPage calls and is reset to 1
                                // after the last page, so the next job starts again at its from page.
                                if (pageToPrint < pd.PrinterSettings.ToPage)
                                {
                                    e.HasMorePages = true;
                                    pageToPrint++;
                                }
                                else
                                {
                                    e.HasMorePages = false;
                                    pageToPrint = 1;
                                }

                                break;
                            }
                    }

                    if (pd.DefaultPageSettings.Landscape)
                    {
                        // In landscape, the page scale is set so the 24-hour height fits the
                        // printable width less the top and bottom margins. Example: (1050 - 100 -
                        // 100) / 980 gives about 0.87.
                        e.Graphics.PageScale = (pd.DefaultPageSettings.PrintableArea.Width - pd.DefaultPageSettings.Margins.Top - pd.DefaultPageSettings.Margins.Bottom) / totalHeight;
                    }

                    System.Drawing.Rectangle r = new System.Drawing.Rectangle(e.MarginBounds.Left,
                        e.MarginBounds.Left, e.MarginBounds.Width, totalHeight);

                    PaintEventArgs paintEventArgs = new PaintEventArgs(e.Graphics, r);
                    // The day view draws itself into the print graphics through the paint
                    // arguments built above.
                    dayView1.Print(paintEventArgs);

                    dayView1.StartHour = tempHour;
                    dayView1.StartDate = tempDate;
                }
                else
                    if (tabControl1.SelectedTab == tabStatus)
                    {
                        System.Drawing.Rectangle r = new System.Drawing.Rectangle(e.MarginBounds.X, e.MarginBounds.Y,
                             e.MarginBounds.Width, e.MarginBounds.Height);

                        PaintEventArgs paintEventArgs = new PaintEventArgs(e.Graphics, r);
                        // Draws the overview background first, then paints each child panel from
                        // the fourth on with its own style, and its text shifted 2 units right and
                        // down.
                        panelOverview_Paint(sender, paintEventArgs);
                        int articleCoun = 0;
                        foreach (Control ctrl in panelOverview.Controls)
                        {
                            if (articleCoun++ < 3)
                                continue;
                            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(ctrl.Location.X, ctrl.Location.Y,
                        ctrl.Size.Width, ctrl.Size.Height);
                            PanelEx pl = (PanelEx)ctrl;
                            pl.Style.Paint(e.Graphics, rect);
                            rect.Offset(2, 2);
                            pl.Style.PaintText(e.Graphics, ctrl.Text, rect, pl.Font);
                        }
                    }
                    else
                        if (tabControl1.SelectedTab == tabEventLog)
                        {
                            // lines on page
                            int fontsize = 8;
                            // pageEventLog holds the zero-based page reached so far in this job.
                            int pageCounter = pageEventLog;
                            int marginlines = 4;
                            int paperheight = e.MarginBounds.Height;
                            int linesOnPage = paperheight / (fontsize + marginlines);
                            int maxlines = tBEventLog.Lines.GetUpperBound(0);

                            String teksti = tBEventLog.Text;

                            Font printFont1 = new Font("Arial", fontsize);

                            int x = e.MarginBounds.Left;
                            int y = e.MarginBounds.Top;

                            if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.Selection)
                            {
                                String[] lines = tBEventLog.SelectedText.Split('\n');
                                for (int i = 0; i < linesOnPage; i++)
                                {
                                    if ((i + pageCounter * linesOnPage) < lines.Length)
                                        e.Graphics.DrawString(lines[i + pageCounter
                                            * linesOnPage], printFont1, Brushes.Black, x, y + i * (marginlines + fontsize));
                                }
                                if (((1 + pageCounter) * linesOnPage) < lines.Length)
                                {
                                    e.HasMorePages = true;
                                    pageEventLog++;
                                }
                                else
                                {
                                    e.HasMorePages = false;
                                    pageEventLog = 0;
                                }
                            }
                            else
                                if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages)
                                {
                                    // FromPage and ToPage are turned into zero-based page numbers.
                                    // Example: pages 2 to 3 give a first call at pageCounter 1,
                                    // which continues because 2 > 1, and a second call at
                                    // pageCounter 2, which stops and resets pageEventLog to 0.
                                    int firstPage = e.PageSettings.PrinterSettings.FromPage;
                                    int lastPage = e.PageSettings.PrinterSettings.ToPage - 1;
                                    pageCounter = firstPage - 1 + pageEventLog;
                                    for (int i = 0; i < linesOnPage; i++)
                                    {
                                        // Only line indexes below maxlines, the array's upper
                                        // bound, are drawn.
                                        if ((i + pageCounter * linesOnPage) < maxlines)
                                            e.Graphics.DrawString(tBEventLog.Lines[i + pageCounter
                                                * linesOnPage], printFont1, Brushes.Black, x, y + i * (marginlines + fontsize));
                                    }
                                    if (lastPage > pageCounter && ((1 + pageCounter) * linesOnPage) < maxlines)
                                    {
                                        pageEventLog++;
                                        e.HasMorePages = true;
                                    }
                                    else
                                    {
                                        pageEventLog = 0;
                                        e.HasMorePages = false;
                                    }
                                }
                                else
                                {   // all
                                    // Printing everything starts at page pageEventLog and goes on
                                    // while any line index stays below maxlines.
                                    for (int i = 0; i < linesOnPage; i++)
                                    {
                                        if ((i + pageCounter * linesOnPage) < maxlines)
                                            e.Graphics.DrawString(tBEventLog.Lines[i + pageCounter
                                                * linesOnPage], printFont1, Brushes.Black, x, y + i * (marginlines + fontsize));
                                    }
                                    if (((1 + pageCounter) * linesOnPage) < maxlines)
                                    {
                                        pageEventLog++;
                                        e.HasMorePages = true;
                                    }
                                    else
                                    {
                                        pageEventLog = 0;
                                        e.HasMorePages = false;
                                    }
                                }
                        }
                        else
                            if (tabControl1.SelectedTab == tabAlarmLog)
                            {
                                if (tabStrip1.SelectedTab == tabItemIGSSAlarms)
                                {
                                    // Each grid's printer is created on first use and kept in its
                                    // field across jobs. Only its document reference is renewed on
                                    // each page.
                                    if (gridPrinter == null)
                                        gridPrinter = new DataGridViewPrinter(this.dataGridAlarms, printDocument1,
                                           false, false, "", this.Font, Color.Red, true);
                                    gridPrinter.ThePrintDocument1 = printDocument1;
                                    // The grid printer decides whether another page follows.
                                    e.HasMorePages = gridPrinter.DrawDataGridView(e.Graphics);
                                }
                                else
                                    if (tabStrip1.SelectedTab == tabItemSmsAlarms)
                                    {
                                        if (gridPrinterSms == null)
                                            gridPrinterSms = new DataGridViewPrinter(this.dataGridViewSmsAlarms, printDocument1,
                                               false, false, "", this.Font, Color.Red, true);
                                        gridPrinterSms.ThePrintDocument1 = printDocument1;
                                        e.HasMorePages = gridPrinterSms.DrawDataGridView(e.Graphics);
                                    }
                                    else
                                        if (tabStrip1.SelectedTab == tabItemOpcAlarms)
                                        {
                                            if (gridPrinterOpc == null)
                                                gridPrinterOpc = new DataGridViewPrinter(this.dataGridViewOpcAlarms, printDocument1,
                                                   false, false, "", this.Font, Color.Red, true);
                                            gridPrinterOpc.ThePrintDocument1 = printDocument1;
                                            e.HasMorePages = gridPrinterOpc.DrawDataGridView(e.Graphics);
                                        }

                            }

            }
            catch (Exception ex)
            {
                // On an error, HasMorePages keeps its default of false, so the job ends after the
                // error is shown and logged.
                MessageBox.Show("Printer error: " + ex.Message.ToString());
                AMSLog.logException((int)DebugPrio.Error, ex, "Printer error");
            }
        }

        /// <summary>
        /// Shows the preview of the selected tab. If the dialog returns OK, the document is printed
        /// with a standard controller, and on an error the preview dialog is closed before the
        /// message is shown.
        /// </summary>
        private void buttonPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                printPreviewDialog1.Document.DocumentName = AMSConfig.CurrentFile;
                if (printPreviewDialog1.ShowDialog() == DialogResult.OK)
                {
                    printDocument1.PrintController = new StandardPrintController();
                    printDocument1.Print();
                }
            }
            catch (Exception ex)
            {
                printPreviewDialog1.Close();
                MessageBox.Show("Printer error: " + ex.Message.ToString());
                AMSLog.logException((int)DebugPrio.Error, ex, "Printer error");
            }
        }

        private void buttonPageSetup_Click(object sender, EventArgs e)
        {
            // The page setup dialog names the document after AMSConfig.FileName, while printing
            // and preview use AMSConfig.CurrentFile.
            pageSetupDialog1.Document.DocumentName = AMSConfig.FileName;
            this.pageSetupDialog1.ShowDialog();
        }

        /// <summary>
        /// Opens the filter group editor on the shared filter, group, operator and server
        /// collections, passed by ref. However the dialog closes, the configuration is marked dirty
        /// and every appointment whose filter group name can no longer be found has its group
        /// cleared.
        /// </summary>
        private void buttonFilterGroup_Click(object sender, EventArgs e)
        {
            FiltergroupForm filtergroup = new FiltergroupForm(
                ref AMSFilters, ref AMSFilterGroups, ref AMSOperators, ref IGSS_Servers);

            filtergroup.Cfg = AMSConfig;
            filtergroup.ShowDialog();


            Configuration.isDirty = true;
            //Check for filtergroup deleted!
            foreach (Appointment app in AMSAppointments)
            {
                if (app.FilterGroup != null)
                {
                    if (getGroupByName(app.FilterGroup.Name) == null)
                    {
                        app.FilterGroup = null;
                    }

                }

            }
            // Afterwards the overview items and group drop-downs are rebuilt, and the overview
            // object click handler is run with null arguments.
            updatePanelOverviewItems();
            UpdateGroupDropDowns();
            panelOverview.Invalidate();
            panelObjectAMS_Click(null, null);
        }
    }
}
