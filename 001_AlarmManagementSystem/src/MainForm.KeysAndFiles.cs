/*
 * Keeps the ribbon, the day view and the configuration file in step with the user's actions on the
 * main form. updateButtonItems reads dayView1.SelectedAppointment and sets the enabled state and
 * drop-down sub-items of the filter, group, clipboard and operator buttons.
 * dayView1_PreviewKeyDown moves or resizes the selected appointment, or the empty time selection,
 * in 30-minute or one-day steps, then calls dayView1_AppoinmentMove or dayView1_SelectionChanged
 * and updateDaterangeLabel. saveFile, buttonOpen_Click and buttonNew_Click write, load or replace
 * AMSConfig, and share the static Configuration.isDirty flag, the window title and
 * fileConfigWatcher.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calendar;
using DevComponents.DotNetBar;
using AlarmManagementSystem.Properties;

namespace AlarmManagementSystem
{
    public partial class MainForm : Office2007RibbonForm
    {
        /// <summary>
        /// Does nothing when no appointment is selected, so the buttons keep their previous state.
        /// An appointment with a non-null AppointmentDaddy is treated as derived: deleting or
        /// adding filters, cutting and deleting operators are all disabled for it.
        /// </summary>
        private void updateButtonItems()
        {
            if (dayView1.SelectedAppointment != null)
            {
                //Filter handling
                if (dayView1.SelectedAppointment.Filters.Count > 0 && (null == dayView1.SelectedAppointment.AppointmentDaddy))
                {
                    // Deleting a filter needs at least one filter on the appointment, and the
                    // appointment must not be derived.
                    buttonDeleteFilter.Enabled = true;
                }
                else
                {
                    buttonDeleteFilter.Enabled = false;
                }

                // Adding a filter depends on the global AMSFilters pool, not on the appointment's
                // own list, so it is possible as soon as any filter exists in the configuration.
                if ((AMSFilters.Count > 0) && (null == dayView1.SelectedAppointment.AppointmentDaddy))
                {
                    buttonAddFilter.Enabled = true;
                }
                else
                {
                    buttonAddFilter.Enabled = false;
                }

                // The toggle mirrors the appointment's CycleAlarms flag and is refreshed on every
                // call.
                buttonCycleAlarms.Checked = dayView1.SelectedAppointment.CycleAlarms;

                ///Buttons to add and remove filter groups

                if (null == dayView1.SelectedAppointment.FilterGroup)
                {
                    // An appointment holds at most one filter group here, so removal is possible
                    // only when one is set.
                    buttomRemoveGroup.Enabled = false;
                    if (AMSFilterGroups.Count > 0)
                    {
                        // Adding a group is enabled only when the configuration defines at least
                        // one group.
                        buttonAddGroup.Enabled = true;
                    }
                }
                else
                {
                    buttomRemoveGroup.Enabled = true;
                    // Adding is disabled while a group is already assigned, so a second one cannot
                    // be added over it.
                    buttonAddGroup.Enabled = false;
                }

                ///Buttons to copy and paste calendar items

                buttonCopy.Enabled = true;
                // Paste stays disabled whenever an appointment is selected; only copying is
                // offered.
                buttonPaste.Enabled = false;

                ///Buttons to cut calendar items

                if (dayView1.SelectedAppointment.AppointmentDaddy == null)
                {
                    // Only appointments without an AppointmentDaddy can be cut.
                    buttonCut.Enabled = true;
                }
                else
                {
                    buttonCut.Enabled = false;
                }

                ///Dropdownbuttonitem to delete filters

                buttonDeleteFilter.SubItems.Clear();
                // The sub-item list is rebuilt from scratch on each call, so stale entries from a
                // previously selected appointment disappear; i tracks the array slot in step with
                // the foreach.
                int i = 0;
                // The array is sized to the filter count. An appointment with no filters yields an
                // empty drop-down.
                ButtonItem[] buttonItemFilter = new ButtonItem[dayView1.SelectedAppointment.Filters.Count];
                foreach (Filter filter in dayView1.SelectedAppointment.Filters)
                {
                    // Each sub-item is built from the filter's ToString() and its Name; every
                    // entry gets the same image and the same delete handler.
                    buttonItemFilter[i] = new ButtonItem(filter.ToString(), filter.Name);
                    buttonItemFilter[i].Image = imageList1.Images[2];
                    buttonItemFilter[i].Click += buttonItemDeleteFilter_Click;
                    buttonDeleteFilter.SubItems.Add(buttonItemFilter[i]);
                    i++;
                }
                // After the sub-items change, the button and its ribbon bar are resized so the
                // drop-down and layout match the new entries.
                buttonDeleteFilter.RecalcSize();
                ribbonFilters.RecalcLayout();
                // Setup Image for Operators of AMS Appointment
                if (dayView1.SelectedAppointment.Operators.Count > 0 && (null == dayView1.SelectedAppointment.AppointmentDaddy))
                {
                    buttonDeleteOperator.Enabled = true;
                }
                else
                {
                    buttonDeleteOperator.Enabled = false;
                }

                // The operator drop-down is rebuilt the same way; i is reset because it was left
                // at the filter count.
                buttonDeleteOperator.SubItems.Clear();
                i = 0;
                // The operator array is sized to Operators.Count, while the loop below also
                // indexes OperatorTypes with i. Both lists must therefore have matching order and
                // at least as many types as operators.
                ButtonItem[] buttonItemOperators = new ButtonItem[dayView1.SelectedAppointment.Operators.Count];
                foreach (Operator op in dayView1.SelectedAppointment.Operators)
                {
                    buttonItemOperators[i] = new ButtonItem(op.ToString(), op.Name);

                    // The operator's type picks the image and the click handler: One uses image 7
                    // and the operator delete, BackUp uses image 8 and the backup delete,
                    // Reference uses image 9 and the reference delete.
                    if (dayView1.SelectedAppointment.OperatorTypes[i] == OperatorType.One)
                    {
                        buttonItemOperators[i].Image = imageList1.Images[7];
                        buttonItemOperators[i].Click += buttonItemDeleteOperator_Click;
                    }
                    else if (dayView1.SelectedAppointment.OperatorTypes[i] == OperatorType.BackUp)
                    {
                        buttonItemOperators[i].Image = imageList1.Images[8];
                        buttonItemOperators[i].Click += buttonItemDeleteBackup_Click;
                    }
                    else if (dayView1.SelectedAppointment.OperatorTypes[i] == OperatorType.Reference)
                    {
                        buttonItemOperators[i].Image = imageList1.Images[9];
                        buttonItemOperators[i].Click += buttonItemDeleteReference_Click;
                    }
                    // An operator whose type matches none of the three branches is still added,
                    // but without an image or click handler.
                    buttonDeleteOperator.SubItems.Add(buttonItemOperators[i]);
                    i++;
                }
                buttonDeleteOperator.RecalcSize();
                ribbonOperators.RecalcLayout();
                // Laying out the panel again lets the resized groups take effect in the visible
                // ribbon.
                this.ribbonPanel1.PerformLayout();
            }
        }
        
        #region keyevents
        /// <summary>
        /// Runs in three stages. It edits the selected appointment when one is selected, is not
        /// derived and is not Locked; it moves the empty time selection when nothing is selected;
        /// and it handles PageUp/PageDown in every case. Time moves use 30-minute steps, with 23:59
        /// treated as the end of the day.
        /// </summary>
        private void dayView1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //Time changes
            if (dayView1.SelectedAppointment != null && dayView1.SelectedAppointment.AppointmentDaddy == null && !dayView1.SelectedAppointment.Locked)
            {
                // Up moves earlier and Down moves later. With Shift only the end moves, which
                // resizes the item. Left and Right move by one day.
                switch (e.KeyCode)
                {
                    //Jump
                    case Keys.Up:
                        if (e.Shift)
                        {
                            // For duties that span days, the daily time window in m_Recurrence
                            // (RangeStartTime/RangeEndTime, as times of day) is edited instead of
                            // StartDate/EndDate.
                            if (isSelectedDutyOverDays())
                            {
                                // Shrinks the window end only while it is later than 00:30, so the
                                // end never goes below 00:30.
                                if (dayView1.SelectedAppointment.m_Recurrence.RangeEndTime > TimeSpan.FromMinutes(30))
                                {
                                    // 23:59 stands for end of day, so it steps back 29 minutes to
                                    // land on the 30-minute grid: 23:59 becomes 23:30, and 23:30
                                    // then becomes 23:00.
                                    if (dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Hours == 23 && dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Minutes == 59)
                                    {
                                        dayView1.SelectedAppointment.m_Recurrence.RangeEndTime = dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Add(TimeSpan.FromMinutes(-29));
                                    }
                                    else
                                    {
                                        dayView1.SelectedAppointment.m_Recurrence.RangeEndTime = dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Add(TimeSpan.FromMinutes(-30));
                                    }
                                    dayView1.Invalidate();
                                }
                            }
                            else
                            {
                                // Keeps at least 30 minutes of length. For example, 10:00–11:00
                                // becomes 10:00–10:30, and a further Shift+Up fails because 10:30
                                // < 10:30 is false.
                                if (dayView1.SelectedAppointment.StartDate.AddMinutes(30) < dayView1.SelectedAppointment.EndDate)
                                {
                                    if (dayView1.SelectedAppointment.EndDate.Hour == 23 && dayView1.SelectedAppointment.EndDate.Minute == 59)
                                    {
                                        dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddMinutes(-29);
                                    }
                                    else
                                    {
                                        dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddMinutes(-30);
                                    }
                                    dayView1.Invalidate();
                                }
                            }
                        }
                        else
                        {
                            // Plain Up shifts the whole daily window 30 minutes earlier. Start and
                            // end are each guarded on their own, so a window starting at 00:30
                            // keeps its start while its end still moves.
                            if (isSelectedDutyOverDays())
                            {
                                if (dayView1.SelectedAppointment.m_Recurrence.RangeEndTime > TimeSpan.FromMinutes(30))
                                {
                                    if (dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Hours == 23 && dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Minutes == 59)
                                    {
                                        dayView1.SelectedAppointment.m_Recurrence.RangeEndTime = dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Add(TimeSpan.FromMinutes(-29));
                                    }
                                    else
                                    {
                                        dayView1.SelectedAppointment.m_Recurrence.RangeEndTime = dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Add(TimeSpan.FromMinutes(-30));
                                    }
                                }
                                // The start moves only while it is later than 00:30, so it stays
                                // at or above 00:30 after the move.
                                if (dayView1.SelectedAppointment.m_Recurrence.RangeStartTime > TimeSpan.FromMinutes(30))
                                {

                                    dayView1.SelectedAppointment.m_Recurrence.RangeStartTime = dayView1.SelectedAppointment.m_Recurrence.RangeStartTime.Add(TimeSpan.FromMinutes(-30));
                                }
                                dayView1.Invalidate();
                            }
                            else
                            {
                                // Without a recurrence window, the whole appointment shifts 30
                                // minutes earlier: the start always moves, and the end follows the
                                // same 23:59 rule as above.
                                dayView1.SelectedAppointment.StartDate = dayView1.SelectedAppointment.StartDate.AddMinutes(-30);

                                if (dayView1.SelectedAppointment.EndDate.Hour == 23 && dayView1.SelectedAppointment.EndDate.Minute == 59)
                                {
                                    dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddMinutes(-29);
                                }
                                else
                                {
                                    dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddMinutes(-30);
                                }

                                // GetTimeAt(0, 0) is the time shown at the top edge of the view.
                                // If the new start is at or above that hour, the view scrolls so
                                // the appointment stays visible.
                                if (dayView1.SelectedAppointment.StartDate.Hour <= dayView1.GetTimeAt(0, 0).Hour)
                                {
                                    dayView1.SetScrollBarAtHour(dayView1.GetTimeAt(0, 0).Hour, false);
                                }
                                dayView1.Invalidate();
                            }
                        }
                        break;
                    // Down mirrors Up with the bounds reversed. 1410 minutes is 23:30, the last
                    // grid point from which the end may still grow.
                    case Keys.Down:
                        if (e.Shift)
                        {
                            if (isSelectedDutyOverDays())
                            {
                                if (dayView1.SelectedAppointment.m_Recurrence.RangeEndTime <= TimeSpan.FromMinutes(1410))
                                {
                                    // From 23:30 the end grows by 29 minutes to 23:59 rather than
                                    // 00:00, so the window stays inside the day. For example,
                                    // 23:00 becomes 23:30, which then becomes 23:59.
                                    if (dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Hours == 23 && dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Minutes == 30)
                                    {
                                        dayView1.SelectedAppointment.m_Recurrence.RangeEndTime = dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Add(TimeSpan.FromMinutes(29));
                                    }
                                    else
                                    {
                                        dayView1.SelectedAppointment.m_Recurrence.RangeEndTime = dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Add(TimeSpan.FromMinutes(30));
                                    }
                                }
                                dayView1.Invalidate();
                            }
                            else
                            {
                                // The end may grow only while the length is under 1439 minutes (23
                                // h 59 min), which caps a single appointment at just under one
                                // day.
                                if (dayView1.SelectedAppointment.EndDate - dayView1.SelectedAppointment.StartDate < TimeSpan.FromMinutes(1439))
                                {
                                    if (dayView1.SelectedAppointment.EndDate.Hour == 23 && dayView1.SelectedAppointment.EndDate.Minute == 30)
                                    {
                                        dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddMinutes(29);
                                    }
                                    else
                                    {
                                        dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddMinutes(30);
                                    }
                                    dayView1.Invalidate();
                                }
                            }
                        }
                        else
                        {
                            if (isSelectedDutyOverDays())
                            {
                                if (dayView1.SelectedAppointment.m_Recurrence.RangeEndTime <= TimeSpan.FromMinutes(1410))
                                {
                                    if (dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Hours == 23 && dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Minutes == 30)
                                    {
                                        dayView1.SelectedAppointment.m_Recurrence.RangeEndTime = dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Add(TimeSpan.FromMinutes(29));
                                    }
                                    else
                                    {
                                        dayView1.SelectedAppointment.m_Recurrence.RangeEndTime = dayView1.SelectedAppointment.m_Recurrence.RangeEndTime.Add(TimeSpan.FromMinutes(30));
                                    }
                                }
                                // The window start moves later only while it is before 23:30, so
                                // it never passes 23:30.
                                if (dayView1.SelectedAppointment.m_Recurrence.RangeStartTime < TimeSpan.FromMinutes(1410))
                                {

                                    dayView1.SelectedAppointment.m_Recurrence.RangeStartTime = dayView1.SelectedAppointment.m_Recurrence.RangeStartTime.Add(TimeSpan.FromMinutes(30));
                                }
                                dayView1.Invalidate();
                            }
                            else
                            {
                                // The appointment moves 30 minutes later. If its end is at 23:30,
                                // it moves to 23:59 instead of past midnight.
                                dayView1.SelectedAppointment.StartDate = dayView1.SelectedAppointment.StartDate.AddMinutes(30);

                                if (dayView1.SelectedAppointment.EndDate.Hour == 23 && dayView1.SelectedAppointment.EndDate.Minute == 30)
                                {
                                    dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddMinutes(29);
                                }
                                else
                                {
                                    dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddMinutes(30);
                                }


                                // GetTimeAt(0, Height) is the time at the bottom edge. Reaching it
                                // scrolls the view down so the moved end stays visible.
                                if (dayView1.SelectedAppointment.EndDate.Hour >= dayView1.GetTimeAt(0, dayView1.Height).Hour)
                                {
                                    dayView1.SetScrollBarAtHour(dayView1.GetTimeAt(0, dayView1.Height).Hour, true);
                                }
                                dayView1.Invalidate();
                            }
                        }
                        break;
                    //Dag
                    case Keys.Left:
                        // The reference is saved before the dates change and assigned back
                        // afterwards. The selection therefore points at the same appointment again
                        // after the view's StartDate may have moved.
                        Appointment tempSelectedAppointment = dayView1.SelectedAppointment;
                        dayView1.SelectedAppointment.StartDate = dayView1.SelectedAppointment.StartDate.AddDays(-1);
                        dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddDays(-1);
                        // If the appointment now starts before the first shown day, the whole view
                        // steps back one day. Otherwise a repaint is enough.
                        if (dayView1.StartDate > dayView1.SelectedAppointment.StartDate)
                        {
                            dayView1.StartDate = dayView1.StartDate.AddDays(-1);
                        }
                        else
                        {
                            dayView1.Invalidate();
                        }
                        dayView1.SelectedAppointment = tempSelectedAppointment;
                        break;
                    case Keys.Right:
                        tempSelectedAppointment = dayView1.SelectedAppointment;
                        dayView1.SelectedAppointment.StartDate = dayView1.SelectedAppointment.StartDate.AddDays(1);
                        dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddDays(1);
                        // The last shown day ends at StartDate plus DaysToShow. If the moved
                        // appointment ends after that, the view advances one day.
                        if (dayView1.StartDate.AddDays(dayView1.DaysToShow) < dayView1.SelectedAppointment.EndDate)
                        {
                            dayView1.StartDate = dayView1.StartDate.AddDays(1);
                        }
                        else
                        {
                            dayView1.Invalidate();
                        }
                        dayView1.SelectedAppointment = tempSelectedAppointment;
                        break;
                }
                // Runs after any key press on an editable appointment, including keys that changed
                // nothing, so the move handler always sees the current dates.
                dayView1_AppoinmentMove(null, null);
            }

            //Nothing ia selected
            if (null == dayView1.SelectedAppointment)
            {
                // With no appointment selected, the keys act on the time selection
                // (SelectionStart/SelectionEnd) instead.
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        if (e.Shift)
                        {
                            // Shift+Up shrinks the selection end but keeps at least 30 minutes,
                            // with the same 23:59-to-23:30 step as for appointments.
                            if (dayView1.SelectionStart.AddMinutes(30) < dayView1.SelectionEnd)
                            {
                                if (dayView1.SelectionEnd.Hour == 23 && dayView1.SelectionEnd.Minute == 59)
                                {
                                    dayView1.SelectionEnd = dayView1.SelectionEnd.AddMinutes(-29);
                                }
                                else
                                {
                                    dayView1.SelectionEnd = dayView1.SelectionEnd.AddMinutes(-30);
                                }
                            }
                        }
                        else
                        {
                            // Moves only when the start is after 00:00 (any hour above 0, or
                            // 00:30). The selection then collapses to one half-hour slot:
                            // 09:00–11:00 becomes 08:30–09:00.
                            if ((dayView1.SelectionStart.Hour > 0 || dayView1.SelectionStart.Minute == 30))
                            {
                                dayView1.SelectionStart = dayView1.SelectionStart.AddMinutes(-30);
                                dayView1.SelectionEnd = dayView1.SelectionStart.AddMinutes(30);
                                if (dayView1.SelectionStart.Hour <= dayView1.GetTimeAt(0, 0).Hour)
                                {
                                    dayView1.SetScrollBarAtHour(dayView1.GetTimeAt(0, 0).Hour, false);
                                }
                            }
                        }
                        dayView1.Invalidate();
                        break;
                    case Keys.Down:
                        if (e.Shift)
                        {
                            // Shift+Down extends the end unless it is already 23:59; from 23:30 it
                            // goes to 23:59.
                            if (dayView1.SelectionEnd.Hour < 23 || dayView1.SelectionEnd.Hour == 23 && dayView1.SelectionEnd.Minute != 59)
                            {
                                if (dayView1.SelectionEnd.Hour == 23 && dayView1.SelectionEnd.Minute == 30)
                                {
                                    dayView1.SelectionEnd = dayView1.SelectionEnd.AddMinutes(29);
                                }
                                else
                                {
                                    dayView1.SelectionEnd = dayView1.SelectionEnd.AddMinutes(30);
                                }
                            }
                        }
                        else
                        {
                            if (dayView1.SelectionStart.Hour < 23 || dayView1.SelectionStart.Hour == 23 && dayView1.SelectionEnd.Minute != 59)
                            {
                                // Plain Down moves the start 30 minutes later and collapses the
                                // selection to one slot. A slot starting at 23:30 ends at 23:59,
                                // so it stays within the same day.
                                dayView1.SelectionStart = dayView1.SelectionStart.AddMinutes(30);
                                if (dayView1.SelectionStart.Hour == 23 && dayView1.SelectionStart.Minute == 30)
                                {
                                    dayView1.SelectionEnd = dayView1.SelectionStart.AddMinutes(29);
                                }
                                else
                                {
                                    dayView1.SelectionEnd = dayView1.SelectionStart.AddMinutes(30);
                                }
                                if (dayView1.SelectionEnd.Hour >= dayView1.GetTimeAt(0, dayView1.Height).Hour)
                                {
                                    dayView1.SetScrollBarAtHour(dayView1.GetTimeAt(0, dayView1.Height).Hour, true);
                                }
                            }
                        }
                        dayView1.Invalidate();
                        break;

                    case Keys.Left:
                        // Left and Right move the start by one day and collapse the selection to a
                        // 30-minute slot, scrolling the view by a day when the new start leaves
                        // the shown range.
                        dayView1.SelectionStart = dayView1.SelectionStart.AddDays(-1);
                        dayView1.SelectionEnd = dayView1.SelectionStart.AddMinutes(30);
                        if (dayView1.StartDate > dayView1.SelectionStart)
                        {
                            dayView1.StartDate = dayView1.StartDate.AddDays(-1);
                        }
                        dayView1.Invalidate();
                        break;

                    case Keys.Right:
                        dayView1.SelectionStart = dayView1.SelectionStart.AddDays(1);
                        dayView1.SelectionEnd = dayView1.SelectionStart.AddMinutes(30);
                        if (dayView1.StartDate.AddDays(dayView1.DaysToShow) < dayView1.SelectionStart)
                        {
                            dayView1.StartDate = dayView1.StartDate.AddDays(1);
                        }
                        dayView1.Invalidate();
                        break;
                    case Keys.Return:
                        {
                            // Enter with nothing selected runs buttonCreatePlan_Click with null
                            // arguments when the selection start is not before the view's first
                            // day.
                            if (dayView1.SelectionStart >= dayView1.StartDate && dayView1.SelectionStart <= dayView1.SelectionStart.AddDays(dayView1.DaysToShow))
                            {
                                buttonCreatePlan_Click(null, null);
                            }
                        }
                        break;
                }
                // Runs after any key press while nothing is selected, so dependent UI sees the new
                // selection.
                dayView1_SelectionChanged(null, null);
            }
            // PageUp and PageDown work whether or not anything is selected. They jump the scroll
            // position to hour 0 or hour 23.
            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    dayView1.SetScrollBarAtHour(0, false);
                    dayView1.Invalidate();
                    break;
                case Keys.PageDown:
                    dayView1.SetScrollBarAtHour(23, true);
                    dayView1.Invalidate();
                    break;
            }
            // The date-range label is refreshed after every key, since Left/Right may have moved
            // the view's StartDate.
            updateDaterangeLabel();
        }

        private void dayView1_MouseMove(object sender, MouseEventArgs e)
        {
            // Stores the latest pointer position and counts move events; both are form fields that
            // other handlers can read.
            mousePoint = e.Location;
            mouseMoved++;
        }
        #endregion
        #region FileHandling

        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            // Save As always shows the dialog and lets the user pick a new path.
            saveFile(true);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Plain Save writes straight to the current folder and file name without showing a
            // dialog.
            saveFile(false);
        }

        /// <summary>
        /// Serializes AMSConfig as XML. When SaveAs is false, the dialog is only used as a holder
        /// for its settings and is never shown.
        /// </summary>
        private void saveFile(bool SaveAs)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title =  AlarmManagementSystem.Properties.Resources.SaveAMSConfiguration;
            saveFileDialog1.ValidateNames = true;
            // Falls back to the user's Personal (documents) folder when no current folder is
            // stored.
            string dir = AMSConfig.getCurrentFolder();
            if (dir == null)
            {
                dir = (Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString());
            }
            saveFileDialog1.InitialDirectory = dir;
            saveFileDialog1.FileName = AMSConfig.CurrentFile;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = "ams";
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.DereferenceLinks = true;
            saveFileDialog1.Filter = AlarmManagementSystem.Properties.Resources.AMSFiles + " (*.ams)|*.ams";
            // The result starts as OK so that a plain save takes the write branch without a
            // dialog.
            DialogResult drSaveAs = DialogResult.OK;
            if (SaveAs)
            {
                drSaveAs = saveFileDialog1.ShowDialog();
            }
            if (drSaveAs == DialogResult.OK)
            {
                // The watcher on the configuration file is switched off before writing, so the
                // form's own write does not raise change events. It is switched back on after the
                // save, according to FileMonitorHelper.Active.
                fileConfigWatcher.EnableRaisingEvents = false;
                // The serializer is built for the runtime type of AMSConfig.
                XmlSerializer s = new XmlSerializer(AMSConfig.GetType());
                String sFile = saveFileDialog1.FileName;
                if (!SaveAs)
                {
                    // A plain save builds the path from the stored folder and CurrentFile,
                    // ignoring the dialog's FileName.
                    sFile = Path.Combine(dir, AMSConfig.CurrentFile);
                }
                // FileMode.Create replaces any existing file, and FileShare.None blocks other
                // access during the write.
                Stream cfgStream = new FileStream(sFile, FileMode.Create, FileAccess.Write, FileShare.None);
                s.Serialize(cfgStream, AMSConfig);
                cfgStream.Close();
                if (SaveAs)
                {
                    // The file name and the folder are split at the last separator. The full path
                    // is also stored through setRegistryFilePath, which feeds the recent-file list
                    // below.
                    AMSConfig.CurrentFile = saveFileDialog1.FileName.Substring(saveFileDialog1.FileName.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    // The folder is everything before the last separator. For C:\Plans\site.ams,
                    // CurrentFile becomes site.ams and the folder becomes C:\Plans.
                    AMSConfig.setCurrentFolder(saveFileDialog1.FileName.Substring(0, saveFileDialog1.FileName.LastIndexOf(Path.DirectorySeparatorChar)));
                    AMSConfig.setRegistryFilePath(saveFileDialog1.FileName);
                }
                // The static dirty flag is cleared only after the stream has been written and
                // closed.
                Configuration.isDirty = false;
                updateRecentFileList();
                // The title drops the first ".ams" and what follows it: site.ams shows as "site -
                // Alarm Management System" plus the mode suffix.
                string temp = AMSConfig.CurrentFile;
                if (temp.IndexOf(".ams") > -1)
                {
                    temp = temp.Substring(0, temp.IndexOf(".ams"));
                }
                this.Text = temp + " - " + "Alarm Management System" + modeToTitle;
                // store data about the saved file
                if (File.Exists(sFile))
                {
                    FileInfo fiConf = new FileInfo(sFile);
                    Configuration.lastSaved = fiConf.LastWriteTime;
                }
                else
                {
                    Configuration.lastSaved = DateTime.Now;
                }
                // Watchers are set up again before events are re-enabled, so they track the file
                // just written, which may be a new path after Save As.
                initFileWatchers();
                fileConfigWatcher.EnableRaisingEvents = FileMonitorHelper.Active;
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // Opening is refused while the engine is active, so the loaded configuration cannot
            // change under a running monitor.
            if (AMSEngine.IsEngineActive())
            {
                MessageBoxEx.Show(AlarmManagementSystem.Properties.Resources.ConfNotWhileActive,
                    AlarmManagementSystem.Properties.Resources.MonitorActive, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (Configuration.isDirty == true)
                {
                    DialogResult dr = MessageBoxEx.Show(AlarmManagementSystem.Properties.Resources.TheChangesInConf + "\n" + AMSConfig.getCurrentFolder() + "\\" + AMSConfig.CurrentFile +
                            "\n" + AlarmManagementSystem.Properties.Resources.HasNotSaved + "\n\n" + AlarmManagementSystem.Properties.Resources.ContinueOpenConfig + "?", "AMS - " + AlarmManagementSystem.Properties.Resources.ContinueOpenConfig,
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    // With unsaved changes, only Yes continues. No and Cancel both abort the open.
                    if (dr == DialogResult.Cancel || dr == DialogResult.No)
                    {
                        return;
                    }
                }
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                // The filter offers .ams files first and all files second.
                openFileDialog1.Filter = "AMS " + AlarmManagementSystem.Properties.Resources.Files + " (*.ams)|*.ams|" + AlarmManagementSystem.Properties.Resources.All_ + AlarmManagementSystem.Properties.Resources.Files + " (*.*)|*.*";
                openFileDialog1.DefaultExt = "ams";
                openFileDialog1.InitialDirectory = AMSConfig.getCurrentFolder();
                openFileDialog1.Multiselect = false;
                openFileDialog1.Title = AlarmManagementSystem.Properties.Resources.OpenAMSConf;
                openFileDialog1.ValidateNames = true;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Loading is delegated to OpenFile with the chosen full path.
                    OpenFile(openFileDialog1.FileName);
                }
            }
        }
        #endregion
        #region new
        private void buttonNew_Click(object sender, EventArgs e)
        {
            // A new configuration is refused while the engine is active, as with opening.
            if (AMSEngine.IsEngineActive())
            {
                MessageBoxEx.Show(AlarmManagementSystem.Properties.Resources.NewConfNotWhileActive,
                    AlarmManagementSystem.Properties.Resources.MonitorActive, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (Configuration.isDirty == true)
                {
                    // With unsaved changes, Cancel aborts and OK discards them.
                    if (MessageBoxEx.Show(AlarmManagementSystem.Properties.Resources.ChangesToConfig + "\n" + AMSConfig.getCurrentFolder() + "\\" + AMSConfig.CurrentFile +
                            "\n" + AlarmManagementSystem.Properties.Resources.HasNotSaved + "\n\n" + AlarmManagementSystem.Properties.Resources.ContinueNewConfig, "AMS - " + AlarmManagementSystem.Properties.Resources.ChangesNotSaved,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // After the new Configuration is created, each form-level collection field is
                // pointed at the new object's collection. Without this, the form would keep
                // editing the old configuration's lists.
                AMSConfig = new Configuration();
                // to update important configmanager object
                AMSAppointments = AMSConfig.AMSAppointments;
                AMSOperators = AMSConfig.AMSOperators;
                AMSFilters = AMSConfig.AMSFilters;
                IGSS_Servers = AMSConfig.IgssServers;
                AMSFilterGroups = AMSConfig.AMSFilterGroups;
                AMSCalendars = AMSConfig.AmsCalendars;
                AMSSpecialDates = AMSConfig.SpecialDates;
                // Runtime alarm lists and all three alarm grids are cleared, since they belong to
                // the discarded configuration.
                DayAppointments.Clear();
                AMSAlarms.Clear();
                SmsAlarms.Clear();
                dataGridAlarms.Rows.Clear();
                dataGridViewSmsAlarms.Rows.Clear();
                dataGridViewOpcAlarms.Rows.Clear();
                UpdateGridFilterDropDowns();
                tBEventLog.Text = "";
                dayView1.Invalidate();
                // The ribbon buttons, calendar objects and overview panel are refreshed against
                // the new, empty collections.
                updateButtonItems();
                updateCalendarObjects();
                updatePanelOverviewItems();
                // The slider returns to its middle value of 50.
                sliderItem1.Value = 50;
                panelOverview.Invalidate();
                // The title is built from the new CurrentFile with the ".ams" part removed, as in
                // saveFile.
                string temp = AMSConfig.CurrentFile;
                if (temp.IndexOf(".ams") > -1)
                {
                    temp = temp.Substring(0, temp.IndexOf(".ams"));
                }
                this.Text = temp + " - " + "Alarm Management System" + modeToTitle;
                UpdateTabAlarmCounters(null, null);
                // Calls the overview's AMS object click handler directly with null arguments, so
                // the panel shows the top-level object.
                panelObjectAMS_Click(null, null);
                // The dirty flag is cleared last, after all the refresh calls above.
                Configuration.isDirty = false;
            }
        }
        #endregion
        #region file
        /// <summary>
        /// Fills the four recent-file entries from stored paths 1 to 4. The tooltip gets the full
        /// path, and the text gets the name after the last separator.
        /// </summary>
        private void updateRecentFileList()
        {
            // Each slot always gets the stored path as its tooltip.
            string tempFile = "";
            tempFile = AMSConfig.getRegistryFilePath(1);
            buttonItemFile1.Tooltip = tempFile;
            // Text is set only for paths longer than 6 characters, so a short or empty entry keeps
            // the button's previous text. C:\Plans\site.ams shows as site.ams; a path with no
            // separator shows whole, because LastIndexOf returns -1.
            if (tempFile.Length > 6)
            {
                buttonItemFile1.Text = tempFile.Substring(tempFile.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            }

            tempFile = AMSConfig.getRegistryFilePath(2);
            buttonItemFile2.Tooltip = tempFile;
            if (tempFile.Length > 6)
            {
                buttonItemFile2.Text = tempFile.Substring(tempFile.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            }

            tempFile = AMSConfig.getRegistryFilePath(3);
            buttonItemFile3.Tooltip = tempFile;
            if (tempFile.Length > 6)
            {
                buttonItemFile3.Text = tempFile.Substring(tempFile.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            }

            tempFile = AMSConfig.getRegistryFilePath(4);
            buttonItemFile4.Tooltip = tempFile;
            if (tempFile.Length > 6)
            {
                buttonItemFile4.Text = tempFile.Substring(tempFile.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            }
        }

        #endregion
    }
}
