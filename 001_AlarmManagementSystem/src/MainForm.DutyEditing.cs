/*
 * Keeps the duty editors (name box, date pickers, hour combos, lock/pause/cycle buttons, context
 * menus and ribbon drop-downs) in step with the duty selected in dayView1, and writes edits made
 * in those editors back to that duty or, with no selection, to LocalAppointment. Mouse-down fills
 * the editors, moves the selection up to the top-level duty and rebuilds the menus. The move
 * handler snaps dragged times to whole or half hours. The operator, filter and group drop-downs
 * are rebuilt from the shared AMSOperators, AMSFilters and AMSFilterGroups lists, and their clicks
 * all lead to addOperator by operator name. Edits set the static Configuration.isDirty flag, and
 * the options dialog works on a copy of AMSConfig that replaces it only on OK.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Calendar;
using DevComponents.DotNetBar;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using DevComponents.DotNetBar.Controls;
using System.Media;

namespace AlarmManagementSystem
{
    public partial class MainForm : Office2007RibbonForm
    {
        /// <summary>
        /// Runs after a duty is dragged. Any recurrence range is moved to the new start, minutes
        /// ending in 29 or 59 are snapped forward, and the editors are refilled. For example, a
        /// duty dropped at 08:29–10:59 becomes 08:30–11:00.
        /// </summary>
        private void dayView1_AppoinmentMove(object sender, AppointmentEventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                if (dayView1.SelectedAppointment.m_Recurrence != null)
                {
                    // The recurrence range start follows the moved start date, so the series
                    // begins on the day the duty was dropped.
                    dayView1.SelectedAppointment.m_Recurrence.RangeStartDate = dayView1.SelectedAppointment.StartDate;
                }
                // A start of 09:59 becomes 10:00, and 13:29 becomes 13:30.
                if (dayView1.SelectedAppointment.StartDate.Minute == 59 || dayView1.SelectedAppointment.StartDate.Minute == 29)
                { //create 00 minutes 
                    dayView1.SelectedAppointment.StartDate = dayView1.SelectedAppointment.StartDate.AddMinutes(1);
                }
                // An end of 23:59 is left as it is, because adding a minute would push the end to
                // 00:00 of the next day. Other ends snap forward, for example 17:29 to 17:30.
                if (!(dayView1.SelectedAppointment.EndDate.Hour == 23 && dayView1.SelectedAppointment.EndDate.Minute == 59) &&
                    (dayView1.SelectedAppointment.EndDate.Minute == 59 || dayView1.SelectedAppointment.EndDate.Minute == 29))
                { //create 00 minutes 
                    dayView1.SelectedAppointment.EndDate = dayView1.SelectedAppointment.EndDate.AddMinutes(1);
                }

                textBoxPlanName.ControlText = dayView1.SelectedAppointment.Title;
                // For duties the helper reports as spanning days, the editors show the recurrence
                // range (its dates plus its times of day) rather than this occurrence's own start
                // and end.
                if (isSelectedDutyOverDays())
                {
                    dateTimePickerStart.Value = dayView1.SelectedAppointment.m_Recurrence.RangeStartDate;
                    dateTimePickerEnd.Value = dayView1.SelectedAppointment.m_Recurrence.RangeEndDate;
                    // Adding the range TimeSpan to today's date and taking TimeOfDay turns it into
                    // a time of day. Substring(0, 5) keeps the "HH:mm" part of the "HH:mm:ss"
                    // text, so 07:30:00 shows as "07:30".
                    comboBoxStartHour.Text = DateTime.Today.Add(dayView1.SelectedAppointment.m_Recurrence.RangeStartTime).TimeOfDay.ToString().Substring(0, 5);
                    comboBoxEndHour.Text = DateTime.Today.Add(dayView1.SelectedAppointment.m_Recurrence.RangeEndTime).TimeOfDay.ToString().Substring(0, 5);
                }
                else
                {
                    dateTimePickerStart.Value = dayView1.SelectedAppointment.StartDate;
                    dateTimePickerEnd.Value = dayView1.SelectedAppointment.EndDate;
                    comboBoxStartHour.Text = dayView1.SelectedAppointment.StartDate.TimeOfDay.ToString().Substring(0, 5);
                    comboBoxEndHour.Text = dayView1.SelectedAppointment.EndDate.TimeOfDay.ToString().Substring(0, 5);
                }
            }
            // The flag is set even when nothing is selected.
            Configuration.isDirty = true;
        }

        /// <summary>
        /// Mouse-down in the calendar. With a selection, it fills the editors, redirects the
        /// selection to the top-level duty, rebuilds the selection context menu and returns.
        /// Without one, it disables the editing buttons and prepares the calendar context menu,
        /// including an Insert submenu of stored duties.
        /// </summary>
        private void dayView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                textBoxPlanName.ControlText = dayView1.SelectedAppointment.Title;
                if (isSelectedDutyOverDays())
                {
                    dateTimePickerStart.Value = dayView1.SelectedAppointment.m_Recurrence.RangeStartDate;
                    dateTimePickerEnd.Value = dayView1.SelectedAppointment.m_Recurrence.RangeEndDate;
                    comboBoxStartHour.Text = DateTime.Today.Add(dayView1.SelectedAppointment.m_Recurrence.RangeStartTime).TimeOfDay.ToString().Substring(0, 5);
                    comboBoxEndHour.Text = DateTime.Today.Add(dayView1.SelectedAppointment.m_Recurrence.RangeEndTime).TimeOfDay.ToString().Substring(0, 5);
                }
                else
                {
                    // Handles the pieces of a duty that crosses midnight. This covers a child
                    // whose parent ends the day after it starts, and a grandchild (a piece whose
                    // parent also has a parent).
                    if (dayView1.SelectedAppointment.AppointmentDaddy != null && dayView1.SelectedAppointment.AppointmentDaddy.StartDate.Date == dayView1.SelectedAppointment.AppointmentDaddy.EndDate.Date.AddDays(-1)
                        || (dayView1.SelectedAppointment.AppointmentDaddy != null && dayView1.SelectedAppointment.AppointmentDaddy.AppointmentDaddy != null))
                    {
                        if (dayView1.SelectedAppointment.AppointmentDaddy != null && dayView1.SelectedAppointment.AppointmentDaddy.AppointmentDaddy != null)
                        {
                            // For a grandchild, the dates shown run from the day before its end to
                            // its end, and the start hour is taken from its parent.
                            dateTimePickerStart.Value = dayView1.SelectedAppointment.EndDate.AddDays(-1);
                            dateTimePickerEnd.Value = dayView1.SelectedAppointment.EndDate;
                            comboBoxStartHour.Text = dayView1.SelectedAppointment.AppointmentDaddy.StartDate.TimeOfDay.ToString().Substring(0, 5);
                            comboBoxEndHour.Text = dayView1.SelectedAppointment.EndDate.TimeOfDay.ToString().Substring(0, 5);
                        }
                        else
                        {
                            // For a child of a duty that crosses one midnight, the dates shown are
                            // its start and the following day, and both hours come from the
                            // parent.
                            dateTimePickerStart.Value = dayView1.SelectedAppointment.StartDate;
                            dateTimePickerEnd.Value = dayView1.SelectedAppointment.StartDate.AddDays(1);
                            comboBoxStartHour.Text = dayView1.SelectedAppointment.AppointmentDaddy.StartDate.TimeOfDay.ToString().Substring(0, 5);
                            comboBoxEndHour.Text = dayView1.SelectedAppointment.AppointmentDaddy.EndDate.TimeOfDay.ToString().Substring(0, 5);
                        }
                    }
                    else
                    {
                        dateTimePickerStart.Value = dayView1.SelectedAppointment.StartDate;
                        dateTimePickerEnd.Value = dayView1.SelectedAppointment.EndDate;
                        comboBoxStartHour.Text = dayView1.SelectedAppointment.StartDate.TimeOfDay.ToString().Substring(0, 5);
                        comboBoxEndHour.Text = dayView1.SelectedAppointment.EndDate.TimeOfDay.ToString().Substring(0, 5);
                    }
                }

                buttonLock.Checked = dayView1.SelectedAppointment.Locked;
                buttonPause.Checked = dayView1.SelectedAppointment.Paused;
                buttonCycleAlarms.Checked = dayView1.SelectedAppointment.CycleAlarms;
                // dateSelected holds the clicked piece's day and is taken before the selection is
                // redirected to the parent. It is compared with the parent's start later and
                // passed to IsDateSpecialInCalendar.
                dateSelected = dayView1.SelectedAppointment.StartDate.Date;
                // The selection is replaced by its topmost ancestor, at most two levels up, so
                // later edits act on the whole duty. That ancestor is made non-movable. A duty
                // without a parent stays movable unless the calendar is in Playback.
                if (dayView1.SelectedAppointment.AppointmentDaddy != null)
                {
                    if (dayView1.SelectedAppointment.AppointmentDaddy.AppointmentDaddy != null)
                    {
                        dayView1.SelectedAppointment = dayView1.SelectedAppointment.AppointmentDaddy.AppointmentDaddy;
                    }
                    else
                    {
                        dayView1.SelectedAppointment = dayView1.SelectedAppointment.AppointmentDaddy;
                    }
                    dayView1.SelectedAppointment.MoveAble = false;
                }
                else if (CalendarMode != (int)ActiveMode.Playback)
                {
                    dayView1.SelectedAppointment.MoveAble = true;
                }
                updateButtonItems();
                // True when the end falls on the calendar day after the start, meaning the duty
                // crosses exactly one midnight.
                if (dayView1.SelectedAppointment.StartDate.Date.AddDays(1) == dayView1.SelectedAppointment.EndDate.Date || isSelectedDutyOver2Days())
                { // if something like from the evening to 02:00 tomorrow, users can move it
                    labelStatusBar.Text = Properties.Resources.UseArrowKeys;
                }

                if ((dayView1.SelectedAppointment.AppointmentDaddy != null || dayView1.SelectedAppointment.m_Recurrence != null) && CalendarMode != (int)ActiveMode.Playback)
                { //È' in recurrence. rispetto all appuntamento visualizzato.. ma potrebbe anche essere che l appuntamento visualizzato è un occurrence
                    recurrenceToolStripMenuItem.Visible = true;
                    // If the top-level duty starts on the clicked day, Cut and Delete are offered.
                    // If a later occurrence was clicked, Break, Go to first and Except this day
                    // are offered instead.
                    if (dayView1.SelectedAppointment.StartDate.Date == dateSelected.Date)
                    {
                        breakToolStripMenuItem.Visible = false;
                        goTofirstToolStripMenuItem.Visible = false;
                        toolStripMenuItemCut.Visible = true;
                        toolStripMenuItemDelete.Visible = true;
                        exceptThisDayToolStripMenuItem.Visible = false;
                    }
                    else
                    {
                        breakToolStripMenuItem.Visible = true;
                        goTofirstToolStripMenuItem.Visible = true;
                        toolStripMenuItemCut.Visible = false;
                        toolStripMenuItemDelete.Visible = false;
                        exceptThisDayToolStripMenuItem.Visible = true;
                    }
                }
                else
                {
                    recurrenceToolStripMenuItem.Visible = false;
                }

                // On a special date these settings override the recurrence menu choices above.
                // Break, Go to first, Cut, Delete and Except are all hidden, and Enable
                // recurrences this day is shown outside Playback.
                if (IsDateSpecialInCalendar(dateSelected, dayView1.SelectedAppointment.InCalendar))
                { //È SELEZIONATA UNA RICORRENZA IN UNA DATA SPECIALE
                    if (CalendarMode != (int)ActiveMode.Playback)
                    {
                        recurrenceToolStripMenuItem.Visible = true;
                    }
                    breakToolStripMenuItem.Visible = false;
                    goTofirstToolStripMenuItem.Visible = false;
                    toolStripMenuItemCut.Visible = false;
                    toolStripMenuItemDelete.Visible = false;
                    exceptThisDayToolStripMenuItem.Visible = false;
                    if (CalendarMode != (int)ActiveMode.Playback)
                    {
                        enableRecurrencesThisDayToolStripMenuItem.Visible = true;
                    }
                }
                else
                {
                    enableRecurrencesThisDayToolStripMenuItem.Visible = false;
                }

                // Operators can be added only when operators exist and the current selection has
                // no parent.
                if (AMSOperators.Count > 0 && dayView1.SelectedAppointment.AppointmentDaddy == null)
                {
                    buttonAddOperator.Enabled = true;
                    addOperatorToolStripMenuItem.Visible = true;
                }
                else
                {
                    buttonAddOperator.Enabled = false;
                    addOperatorToolStripMenuItem.Visible = false;
                }

                // The three operator submenus are cleared and rebuilt on every click so they
                // mirror AMSOperators. Each operator gets one item per submenu, and the item's Tag
                // tells toolStripOperator_Click which role to assign. With no operators, empty
                // arrays are added.
                operatorToolStripMenuItem.DropDownItems.Clear();
                backupToolStripMenuItem.DropDownItems.Clear();
                referenceToolStripMenuItem.DropDownItems.Clear();
                ToolStripMenuItem[] aMSitemOperator = new ToolStripMenuItem[AMSOperators.Count];
                ToolStripMenuItem[] aMSitemBkup = new ToolStripMenuItem[AMSOperators.Count];
                ToolStripMenuItem[] aMSitemRef = new ToolStripMenuItem[AMSOperators.Count];
                int i = 0;
                foreach (Operator op in AMSOperators)
                {
                    aMSitemOperator[i] = new ToolStripMenuItem(op.Name);
                    aMSitemOperator[i].Click += new System.EventHandler(toolStripOperator_Click);
                    aMSitemOperator[i].Tag = "operator";

                    aMSitemBkup[i] = new ToolStripMenuItem(op.Name);
                    aMSitemBkup[i].Click += new System.EventHandler(toolStripOperator_Click);
                    aMSitemBkup[i].Tag = "backup";

                    aMSitemRef[i] = new ToolStripMenuItem(op.Name);
                    aMSitemRef[i].Click += new System.EventHandler(toolStripOperator_Click);
                    aMSitemRef[i].Tag = "reference";
                    i++;
                }
                operatorToolStripMenuItem.DropDownItems.AddRange(aMSitemOperator);
                backupToolStripMenuItem.DropDownItems.AddRange(aMSitemBkup);
                referenceToolStripMenuItem.DropDownItems.AddRange(aMSitemRef);
                dayView1.ContextMenuStrip = contextMenuSeleted;
                buttonRecurrence.Enabled = true;
                // Returning here skips the calendar menu setup below, so contextMenuSeleted stays
                // attached while a duty is selected.
                return;
            }
            else
            {
                // No duty is under the mouse, so every button that needs a selection is disabled.
                buttonRecurrence.Enabled = false;
                buttonAddOperator.Enabled = false;
                buttonAddFilter.Enabled = false;
                buttonDeleteFilter.Enabled = false;
                buttonDeleteOperator.Enabled = false;
                buttonCut.Enabled = false;
                buttonCopy.Enabled = false;
                buttonAddGroup.Enabled = false;
                buttomRemoveGroup.Enabled = false;
            }

            // Paste is enabled when a duty was cut or copied and the calendar is not in Playback.
            // It is not disabled here otherwise.
            if (ClipAppointment != null && CalendarMode != (int)ActiveMode.Playback)
            {
                buttonPaste.Enabled = true;
            }

            //menu item to insert a stored appointments in the calendar
            List<string> appointmentCheckList = new List<string>();
            // The Insert submenu lists each distinct duty title once, using appointmentCheckList
            // to skip duplicates. itemCnt is the index of the item just added, so its Click
            // handler is attached to the right entry.
            ToolStripMenuItem menuInsert = new ToolStripMenuItem(Properties.Resources.Insert);
            int itemCnt = 0;
            if (AMSAppointments.Count > 0 && CalendarMode != (int)ActiveMode.Playback)
            {
                foreach (Appointment ap in AMSAppointments)
                {
                    if (!appointmentCheckList.Contains(ap.Title)) 
                    {
                        appointmentCheckList.Add(ap.Title);
                        menuInsert.DropDown.Items.Add(ap.Title);
                        menuInsert.DropDown.Items[itemCnt].Click += new System.EventHandler(MenuInsertAppontment_Click);
                        itemCnt++;
                    }
                }
                // Index 3 of the calendar menu holds the Insert submenu. Any item already at that
                // index is removed before the new one is inserted, so repeated clicks do not pile
                // up copies.
                if (contextMenuCalendar.Items.Count>3)
                {
                    contextMenuCalendar.Items.RemoveAt(3);
                }
                contextMenuCalendar.Items.Insert(3, menuInsert);
            }
            else
            {
                // With no stored duties, or in Playback, the Insert submenu at index 3 is removed.
                if (contextMenuCalendar.Items.Count > 3)
                {
                    contextMenuCalendar.Items.RemoveAt(3);
                }
            }

            //RECURRENCE ON CALENDAR
            DateTime dC = dayView1.GetTimeAt(e.X, e.Y);
            // dC is the calendar time under the mouse. The calendar's recurrence item is shown
            // only for special dates and only outside Playback.
            if (IsDateSpecial(dC) && CalendarMode != (int)ActiveMode.Playback)
            {
                recurrenceToolStripMenuItemCalendar.Visible = true;
            }
            else
            {
                recurrenceToolStripMenuItemCalendar.Visible = false;
            }
            dayView1.ContextMenuStrip = contextMenuCalendar;
        }

        /// <summary>
        /// The Tag was set when the menus were built in dayView1_MouseDown, and the item text is
        /// the operator name that addOperator looks up. An unknown tag does nothing.
        /// </summary>
        private void toolStripOperator_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem elem = (ToolStripMenuItem)sender;
            switch (elem.Tag.ToString())
            {
                case "operator":
                    addOperator( elem.Text, OperatorType.OPERATOR);
                    break;
                case "backup":
                    addOperator( elem.Text, OperatorType.BACKUPOPERATOR);
                    break;
                case "reference":
                    addOperator( elem.Text, OperatorType.REFERENCEOPERATOR);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// In the 1-, 3- and 5-day views this steps back one day; in any other view it steps back a
        /// week. The date range label is refreshed afterwards.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (button1Day.Checked || button3Days.Checked || button5Days.Checked)
            {
                dayView1.StartDate = dayView1.StartDate.AddDays(-1);
            }
            else
            {
                dayView1.StartDate = dayView1.StartDate.AddDays(-7);
            }
            updateDaterangeLabel();
        }

        /// <summary>
        /// Mirrors buttonBack_Click, stepping one day or seven days forward.
        /// </summary>
        private void buttonForward_Click(object sender, EventArgs e)
        {
            if (button1Day.Checked || button3Days.Checked || button5Days.Checked)
            {
                dayView1.StartDate = dayView1.StartDate.AddDays(1);
            }
            else
            {
                dayView1.StartDate = dayView1.StartDate.AddDays(7);
            }
            updateDaterangeLabel();
        }
        
        /// <summary>
        /// A recurring duty first asks whether to delete all of its occurrences, and a locked duty
        /// asks once more. Answering No to either keeps the duty. Otherwise it is removed from
        /// AMSAppointments, the selection is cleared and the view is repainted.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                if (dayView1.SelectedAppointment.m_Recurrence != null)
                {
                    if(DevComponents.DotNetBar.MessageBoxEx.Show(Properties.Resources.Warning_ + Properties.Resources.AboutToDeleteRecurrence + "\n\n" + Properties.Resources.DeleteAllReccuringDuties, "Alarm Management System", MessageBoxButtons.YesNo, MessageBoxIcon.Warning).Equals(DialogResult.No))
                    {
                        return;
                    }
                }
                if (dayView1.SelectedAppointment.Locked)
                {
                    if (DevComponents.DotNetBar.MessageBoxEx.Show(Properties.Resources.AboutToDelete + "\n\n" + Properties.Resources.DeleteDuty, "Alarm Management System", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
                    {
                        return;
                    }
                }
                AMSAppointments.Remove(dayView1.SelectedAppointment);
                Configuration.isDirty = true;
                dayView1.SelectedAppointment = null;
                dayView1.Invalidate();
            }
        }

        /// <summary>
        /// Setting appointmentBorderColorChanged stops PopupFinalized from overwriting a committed
        /// color. FromArgb(ToArgb()) rebuilds the color from its ARGB value. With no selection, the
        /// color goes to the LocalAppointment template instead.
        /// </summary>
        private void colorPickerDropDown1_SelectedColorChanged(object sender, EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                appointmentBorderColorChanged = true;
                dayView1.SelectedAppointment.BorderColor = System.Drawing.Color.FromArgb(colorPickerDropDown1.SelectedColor.ToArgb());
                dayView1.Invalidate();
            }
            else
            {
                LocalAppointment.BorderColor = System.Drawing.Color.FromArgb(colorPickerDropDown1.SelectedColor.ToArgb());
            }
        }

        /// <summary>
        /// If no color was committed during this popup, the border is reset to the picker's
        /// SelectedColor. PopupOpen loaded that value from the duty, so this undoes any live
        /// previews.
        /// </summary>
        private void colorPickerDropDown1_PopupFinalized(object sender, EventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                if (!appointmentBorderColorChanged)
                {
                    dayView1.SelectedAppointment.BorderColor = colorPickerDropDown1.SelectedColor;
                    dayView1.Invalidate();
                }
            }
        }

        /// <summary>
        /// Hovered colors are applied at once so the user sees a live preview on the calendar.
        /// </summary>
        private void colorPickerDropDown1_ColorPreview(object sender, ColorPreviewEventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                dayView1.SelectedAppointment.BorderColor = e.Color;
                dayView1.Invalidate();
            }
        }

        /// <summary>
        /// Clears the commit flag and loads the duty's current border color into the picker, so
        /// that closing the popup without choosing restores it.
        /// </summary>
        private void colorPickerDropDown1_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            if (dayView1.SelectedAppointment != null)
            {
                appointmentBorderColorChanged = false;
                colorPickerDropDown1.SelectedColor = dayView1.SelectedAppointment.BorderColor;
            }
            
        }

        /// <summary>
        /// The button state flips even with no selection, while the duty's Locked flag is toggled
        /// only when a duty is selected.
        /// </summary>
        private void buttonLock_Click(object sender, EventArgs e)
        {
            buttonLock.Checked = !buttonLock.Checked;
            if (dayView1.SelectedAppointment != null)
            {
                dayView1.SelectedAppointment.Locked = !dayView1.SelectedAppointment.Locked;
                dayView1.Invalidate();
            }
        }

        /// <summary>
        /// Each change to the name box becomes the selected duty's title, or the LocalAppointment
        /// template's title when nothing is selected.
        /// </summary>
        private void textBoxPlanName_InputTextChanged(object sender)
        {
            if (dayView1.SelectedAppointment != null)
            {
                dayView1.SelectedAppointment.Title = textBoxPlanName.ControlText;
                dayView1.Invalidate();
            }
            else 
            {
                LocalAppointment.Title = textBoxPlanName.ControlText;
            }
        }

        /// <summary>
        /// The shared lists are passed by ref to OperatorForm. Whatever the dialog result, every
        /// dependent drop-down, the filter, the overview panel and the dirty flag are refreshed
        /// afterwards.
        /// </summary>
        private void buttonEditOperator_Click(object sender, EventArgs e)
        {
            OperatorForm f = new OperatorForm(ref AMSOperators, ref AMSFilters, ref IGSS_Servers, ref AMSFilterGroups, null);
            f.Cfg = AMSConfig;
            f.ShowDialog();
            UpdateOperatorDropDowns();
            updateCalendarFilter();
            UpdateFilterDropDowns();
            Configuration.isDirty = true;
            dayView1.Invalidate();
            updatePanelOverviewItems();
            panelOverview.Invalidate();
            panelObjectAMS_Click(null,null);
        }

        /// <summary>
        /// Builds three role headers (primary, backup, reference) and lists every operator under
        /// each one. Each item is named by the operator's IDe and shows the operator's Name. Its
        /// click handler passes sender.ToString() to addOperator.
        /// </summary>
        private void UpdateOperatorDropDowns()
        {
            buttonAddOperator.SubItems.Clear();
            int i = 0;
            ButtonItem[] aMSitemType = new ButtonItem[3];
            ButtonItem[] aMSitemOperator = new ButtonItem[AMSOperators.Count];
            ButtonItem[] aMSitemBkup = new ButtonItem[AMSOperators.Count];
            ButtonItem[] aMSitemRef = new ButtonItem[AMSOperators.Count];

            if (AMSOperators.Count > 0)
            {
                aMSitemType[0] = new ButtonItem(Properties.Resources.Primary, Properties.Resources.Primary);
                aMSitemType[1] = new ButtonItem(Properties.Resources.Backup, Properties.Resources.Backup);
                aMSitemType[2] = new ButtonItem(Properties.Resources.Reference, Properties.Resources.Reference);

                // Images 4, 5 and 6 mark the primary, backup and reference roles, and the same
                // images are reused on the operator items below.
                aMSitemType[0].Image = imageList1.Images[4];
                aMSitemType[1].Image = imageList1.Images[5];
                aMSitemType[2].Image = imageList1.Images[6];

                buttonAddOperator.SubItems.Add(aMSitemType[0]);
                buttonAddOperator.SubItems.Add(aMSitemType[1]);
                buttonAddOperator.SubItems.Add(aMSitemType[2]);
                if (dayView1.SelectedAppointment != null)
                {
                    buttonAddOperator.Enabled = true;
                }
            }
            else
            {
                buttonAddOperator.Enabled = false;
            }
            foreach (Operator op in AMSOperators)
            {
                aMSitemOperator[i] = new ButtonItem(op.IDe.ToString(), op.Name);
                aMSitemOperator[i].Image = imageList1.Images[4];
                aMSitemOperator[i].Click += new System.EventHandler(buttonItemOperator_Click);
                // SubItems[0] to SubItems[2] are the role headers added above. They exist only
                // when there are operators, which is also the only case in which this loop runs.
                buttonAddOperator.SubItems[0].SubItems.Add(aMSitemOperator[i]);

                aMSitemBkup[i] = new ButtonItem(op.IDe.ToString(), op.Name);
                aMSitemBkup[i].Image = imageList1.Images[5];
                aMSitemBkup[i].Click += new System.EventHandler(buttonItemBackup_Click);
                buttonAddOperator.SubItems[1].SubItems.Add(aMSitemBkup[i]);

                aMSitemRef[i] = new ButtonItem(op.IDe.ToString(), op.Name);
                aMSitemRef[i].Image = imageList1.Images[6];
                aMSitemRef[i].Click += new System.EventHandler(buttonItemReference_Click);
                buttonAddOperator.SubItems[2].SubItems.Add(aMSitemRef[i]);
                i++;
            }
            buttonAddOperator.Refresh();
        }

        /// <summary>
        /// Filter names are sorted alphabetically before the buttons are built. The button is
        /// enabled only when filters exist and a duty is selected.
        /// </summary>
        private void UpdateFilterDropDowns()
        {
            buttonAddFilter.SubItems.Clear();
            if (AMSFilters.Count > 0)
            {
                int i = 0;
                ButtonItem[] aMSitem = new ButtonItem[AMSFilters.Count];
                List<string> tempList = new List<string>();
                foreach (Filter ff in AMSFilters)
                {
                    tempList.Add(ff.Name);
                }
                tempList.Sort();
                foreach (string ff in tempList)
                {
                    aMSitem[i] = new ButtonItem(ff, ff);
                    aMSitem[i].ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
                    aMSitem[i].Image = imageList1.Images[0];
                    aMSitem[i].Click += new System.EventHandler(buttonItemFilter_Click);
                    buttonAddFilter.SubItems.Add(aMSitem[i]);
                    i++;
                }
                if (dayView1.SelectedAppointment != null)
                {
                    buttonAddFilter.Enabled = true;
                }
            }
            else
            {
                buttonAddFilter.Enabled = false;
            }
            buttonAddFilter.Refresh();
        }

        /// <summary>
        /// Group items are named by the group's ToString() and show its Name. The grid filter combo
        /// is refreshed afterwards because it also lists the groups.
        /// </summary>
        private void UpdateGroupDropDowns()
        {
            buttonAddGroup.SubItems.Clear();
            if (AMSFilterGroups.Count > 0)
            {
                int i = 0;
                ButtonItem[] aMSitem = new ButtonItem[AMSFilterGroups.Count];
                foreach (FilterGroup ff in AMSFilterGroups)
                {
                    aMSitem[i] = new ButtonItem(ff.ToString(), ff.Name);
                    aMSitem[i].Image = imageList1.Images[13];
                    aMSitem[i].Click += new System.EventHandler(buttonAddGroup_Click);
                    buttonAddGroup.SubItems.Add(aMSitem[i]);
                    i++;
                }
                if (dayView1.SelectedAppointment != null)
                {
                    buttonAddGroup.Enabled = true;
                }
            }
            else
            {
                buttonAddGroup.Enabled = false;
            }
            buttonAddGroup.Refresh();
            UpdateGridFilterDropDowns();
        }

        /// <summary>
        /// The current choice is saved before the list is rebuilt as: none, a groups separator with
        /// the groups, and a filters separator with the filters. If the old item is no longer in
        /// the list, the selection falls back to index 0, the none entry.
        /// </summary>
        private void UpdateGridFilterDropDowns()
        {
            Object selectedItem = cBGridFilter.SelectedItem;
            cBGridFilter.Items.Clear();
            cBGridFilter.Items.Add(Properties.Resources._none_);
            if (AMSFilterGroups.Count > 0)
            {
                cBGridFilter.Items.Add(" ------ " + Properties.Resources.Groups + " ------ ");
                foreach (FilterGroup ff in AMSFilterGroups)
                {
                    cBGridFilter.Items.Add(ff);
                }
            }
            if (AMSFilters.Count > 0)
            {
                cBGridFilter.Items.Add(" ------ " + Properties.Resources.Filters + " ------ ");
                foreach (Filter ff in AMSFilters)
                {
                    cBGridFilter.Items.Add(ff);
                }
            }
            cBGridFilter.SelectedItem = selectedItem;
            if (cBGridFilter.SelectedItem == null)
            {
                cBGridFilter.SelectedIndex = 0;
            }
        }

        private void buttonItemOperator_Click(object sender, EventArgs e)
        {
            addOperator(sender.ToString(), OperatorType.OPERATOR);
        }

        private void buttonItemBackup_Click(object sender, EventArgs e)
        {
            addOperator(sender.ToString(), OperatorType.BACKUPOPERATOR);
        }

        private void buttonItemReference_Click(object sender, EventArgs e)
        {
            addOperator(sender.ToString(), OperatorType.REFERENCEOPERATOR);
        }

        /// <summary>
        /// Finds the first operator whose Name matches exactly. If no operator matches, nothing is
        /// added, but the buttons are still refreshed and the configuration is still marked dirty.
        /// </summary>
        private void addOperator(string operatorName,OperatorType operatorType) 
        {
            if (dayView1.SelectedAppointment != null)
            {
                Operator foundOp=null;
                foreach (Operator op in AMSOperators)
                {
                    if (op.Name.Equals(operatorName))
                    {
                        foundOp = op;
                        break;
                    }
                }
                if(foundOp != null)
                {
                    dayView1.SelectedAppointment.addOperator(foundOp, operatorType);
                }
                updateButtonItems();
                dayView1.Invalidate();
                Configuration.isDirty = true;
            }
        }

        /// <summary>
        /// Returns the first operator with the given IDe, or null when there is none.
        /// </summary>
        public string getOperatorName(long OperatorID)
        {
            foreach (Operator op in AMSOperators)
            {
                if (op.IDe.Equals(OperatorID))
                {
                    return op.Name;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds each operator whose on-duty type, looked up by name, is not UNKNOWN, together with
        /// that type.
        /// </summary>
        public List<OperatorAndType> getActiveOperators()
        {
            List<OperatorAndType> tempList = new List<OperatorAndType>();
            OperatorAndType tempOperator = new OperatorAndType();
            OperatorType opt;
            foreach (Operator op in AMSOperators)
            {
                opt = theTypeIsOperatorOnDuty(op.Name);
                if (opt != OperatorType.UNKNOWN)
                {
                    tempOperator.op = op;
                    tempOperator.type = opt;
                    tempList.Add(tempOperator);
                }
            }

            return tempList;
        }

        /// <summary>
        /// Same as getActiveOperators, but uses theTypeWasOperatorOnDuty, which is given the
        /// Operator itself.
        /// </summary>
        public List<OperatorAndType> getPreviousActiveOperators()
        {
            List<OperatorAndType> tempList = new List<OperatorAndType>();
            OperatorAndType tempOperator = new OperatorAndType();
            OperatorType opt;
            foreach (Operator op in AMSOperators)
            {
                opt = theTypeWasOperatorOnDuty(op);
                if (opt != OperatorType.UNKNOWN)
                {
                    tempOperator.op = op;
                    tempOperator.type = opt;
                    tempList.Add(tempOperator);
                }
            }

            return tempList;
        }

        /// <summary>
        /// The dialog edits a copy of AMSConfig. Only on OK does the copy replace the live
        /// configuration and get applied. The form is disposed in either case.
        /// </summary>
        private void buttonOptions_Click(object sender, EventArgs e)
        {
            toolTip1.Active = false;
            Configuration tmpConfig = new Configuration(AMSConfig);
            OptionsForm f = new OptionsForm(ref tmpConfig, AMSFilters, AMSOperators, IGSS_Servers, AMSFilterGroups, this );
            if (f.ShowDialog() == DialogResult.OK)
            {
                AMSConfig = tmpConfig;
                updateOptionsFromConfig();
                Configuration.isDirty = true;
                updatePanelOverviewItems();
                panelOverview.Invalidate();
                DualizedSetUp();
            }
            f.Dispose();
        }
        /// <summary>
        /// Pushes the configuration into the theme, the calendar's half-hour height and working
        /// hours, and the logger. The log file name is today's date in yyyy-MM-dd form, an
        /// underscore, and the configured name.
        /// </summary>
        private void updateOptionsFromConfig() 
        {
            SetThemeColor(AMSConfig.ColScheme);
            dayView1.HalfHourHeight = AMSConfig.HalfHourHeight;
            dayView1.WorkingHourStart = AMSConfig.WorkingHourStart.Hour;
            dayView1.WorkingMinuteStart = AMSConfig.WorkingHourStart.Minute;
            dayView1.WorkingHourEnd = AMSConfig.WorkingHourEnd.Hour;
            dayView1.WorkingMinuteEnd = AMSConfig.WorkingHourEnd.Minute;
            AMSLog.LogLevel = (int)AMSConfig.LoggingLevel;
            AMSLog.LogSizeKb = AMSConfig.MaxFileSize;
            AMSLog.FileName = DateTime.Now.ToString("yyyy-MM-dd") + "_" + AMSConfig.FileName;

            // The two file watchers are set up only when no backup is loaded. Both watch the
            // current configuration folder, and both raise events only if the subscription value
            // read from the registry is set.
            if (!backupLoaded)
            {

                //watcher for the configuration
                FileMonitorHelper.Active = Configuration.getRegistrySubscribe();
                fileConfigWatcher.Path = AMSConfig.getCurrentFolder();
                fileConfigWatcher.EnableRaisingEvents = FileMonitorHelper.Active;

                //watcher for checker      
                fileWatcherChecker.Path = AMSConfig.getCurrentFolder();
                fileWatcherChecker.EnableRaisingEvents = FileMonitorHelper.Active;
            }
        }
    }
}
