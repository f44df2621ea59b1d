/*
 * The options dialog for the alarm system, with handlers that move values between its controls, a
 * working configuration object (tempConfig) and the Windows registry via the static Configuration
 * helpers. Most edits reach tempConfig only when buttonOK_Click copies every tab's controls into
 * it. Some settings are written to the registry there, and the local-service-settings checkbox
 * writes its registry value as soon as it changes. The sidebar buttons and tabControlOptions stay
 * in step through the tab's SelectedIndexChanged handler. The operator and filter dialogs receive
 * the shared Operators, Filters, Servers and Groups lists by reference, and the combo boxes are
 * rebuilt from those lists after each dialog closes. The remaining handlers enable or disable
 * dependent controls, check that the restart delay exceeds the backup delay, and run SMS and mail
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;

using Calendar;
using DevComponents.DotNetBar;
using AlarmManagementSystem.Properties;

namespace AlarmManagementSystem
{
    public partial class OptionsForm : Office2007Form
    {
        /// <summary>
        /// Applies the changes made in the settings tabs to the configuration and the registry.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Personalize
            tempConfig.ColScheme = (Scheme)cbColorScheme.SelectedIndex;

            #region LanguageSelection
            // The enum member name at the selected index is lowercased and written to the
            // registry, so the order of cBLanguage's items must match the order of
            // OptionsForm.Languages.
            Configuration.setRegistryLanguage(((OptionsForm.Languages)cBLanguage.SelectedIndex).ToString().ToLower());
            #endregion

            #region WorkStart/End
            // The text must read as a two-digit hour at positions 0–1 and two-digit minutes at
            // positions 3–4. For example, "07:45" gives 7 h 45 min. Shorter or non-numeric text
            // throws before anything below is applied.
            TimeSpan ts = new TimeSpan(Int32.Parse(cBWorkingHourStart.Text.Substring(0, 2)), Int32.Parse(cBWorkingHourStart.Text.Substring(3, 2)), 0);
            TimeSpan ts2 = new TimeSpan(Int32.Parse(cBWorkingHourEnd.Text.Substring(0, 2)), Int32.Parse(cBWorkingHourEnd.Text.Substring(3, 2)), 0);
            // Only the time of day matters. It is anchored to today's date so that the stored
            // value is a DateTime.
            tempConfig.WorkingHourStart = DateTime.Today.Add(ts);
            tempConfig.WorkingHourEnd = DateTime.Today.Add(ts2);
            #endregion

            // No empty check here, so the combo text must be an integer or Parse throws.
            tempConfig.HalfHourHeight = Int32.Parse(cBHalfHourHeight.Text);

            tempConfig.RemoveOldAlarms = cBAutoRemoveAlarms.Checked;

            #region Registry
            Configuration.setRegistryActiveSub(cbSendAlarmBackup.Checked);
            Configuration.setRegistryUseNotifier(cBShowAlarmNotifier.Checked);
            Configuration.setRegistryAutoLoad(cBAutoLoad.Checked);
            // The auto-start flag can only be stored as true while auto-load is also on. Otherwise
            // false is written whatever cBAutoStart shows.
            if (cBAutoLoad.Checked)
                Configuration.setRegistryAutoStart(cBAutoStart.Checked);
            else
                Configuration.setRegistryAutoStart(false);

            Configuration.setRegistrySubscribe(cBSubscribeConfigChanges.Checked); 
            Configuration.setRegistryDutyTooltip(checkDutyToolTip.Checked);
            // Besides the registry value, the in-memory Configuration.dutyToolTip is updated right
            // away.
            Configuration.dutyToolTip = checkDutyToolTip.Checked;
            Configuration.setRegistryUseLocalServiceSettings(checkUseLocalServiceSettings.Checked);
            #endregion

            #region Alarm
            // Blank text keeps the earlier tempConfig value. Non-blank text that is not an integer
            // throws a FormatException, which ends the method and leaves the remaining settings
            // unapplied.
            if (tBNewAlarmsEvery.Text.Trim().Length > 0)
                tempConfig.CheckAlarmsEvery = Int32.Parse(tBNewAlarmsEvery.Text);
            if (tBIgnoreHandledAfter.Text.Trim().Length > 0)
                tempConfig.IgnoreHandledWithin = Int32.Parse(tBIgnoreHandledAfter.Text);
            if (tBAlarmDelay.Text.Trim().Length > 0)
                tempConfig.DelayAlarm = Int32.Parse(tBAlarmDelay.Text);
            // If none of the three radio buttons is checked, AcknowledgeType keeps its earlier
            // value.
            if (rBAlarmNumber.Checked)
                tempConfig.AcknowledgeType = Acknowledgetypes.AlarmNumber;
            else if (rBObjectNumber.Checked)
                tempConfig.AcknowledgeType = Acknowledgetypes.ObjectNumber;
            else if (rBBoth.Checked)
                tempConfig.AcknowledgeType = Acknowledgetypes.Both;
            int minutes;
            // TryParse is used here, so invalid or blank text leaves the earlier value in place
            // without an error. The one `minutes` variable is reused for both fields.
            if (Int32.TryParse(tBMessageToBackupAfter.Text.Trim(), out minutes))
                tempConfig.MessageToBackupAfter = minutes;
            if (Int32.TryParse(tBRestartAlarmAfter.Text.Trim(), out minutes))
                tempConfig.RestartAlarmAfter = minutes;
            // When cycling is switched off, checkBoxCycleAlarms_CheckedChanged puts "0" in this
            // box, so CycleAlarms becomes 0.
            if (tBCycleAlarms.Text.Trim().Length > 0)
                tempConfig.CycleAlarms = Int32.Parse(tBCycleAlarms.Text.Trim());
            tempConfig.RestartAlarmActive = checkRestartAlarmProcess.Checked;
            tempConfig.SendOnAcknowledge = checkSendOnAcknowledge.Checked;
            tempConfig.IgssAlarmObjectName = tbIgssAlarmObject.Text.Trim();
            tempConfig.SetIgssObjectAlarm = checkAlarmOnIgssObject.Checked;
            tempConfig.SendOnAlarmEnded = checkSendOnAlarmEnded.Checked;
            tempConfig.OnlySendReplyOnError = checkOnlySendReplyOnErrors.Checked;
            #endregion

            #region Service
            tempConfig.NoAlarmsOnStart = checkDontSendOnStartUp.Checked;
            // These service fields have no blank check, so the error limit and dualized port boxes
            // must hold integers or Parse throws.
            tempConfig.ServerAlarmErrorCountLimit = Int32.Parse(tbServerErrorLimit.Text.Trim());
            tempConfig.SendOnServerErrors = checkUseSendAlarmOnServerError.Checked;
            Configuration.setRegistryUseDualized(checkDualizedServer.Checked);
            tempConfig.DualServerPort = Int32.Parse(tbDualizedPort.Text.Trim());
            tempConfig.DualServerIP = tbDualizedIP.Text.Trim();

            #endregion

            #region Log File
            if (tBFileName.Text.Trim().Length > 0)
                tempConfig.FileName = tBFileName.Text.Trim();
            
            if (tBFileSize.Text.Trim().Length > 0)
                tempConfig.MaxFileSize = Int32.Parse(tBFileSize.Text);
            // The logging level is cast from the combo index, so the combo's items must follow the
            // LoggingLevels enum order.
            tempConfig.LoggingLevel = (LoggingLevels)cBLoggingLevel.SelectedIndex;
            #endregion

            #region SmsFormat
            tempConfig.IncludeTitle = checkSMSTitle.Checked;
            // Blank title text keeps the earlier SmsTitle. IncludeTitle is still set from the
            // checkbox above.
            if (tBSMSTitle.Text.Length > 0)
                tempConfig.SmsTitle = tBSMSTitle.Text;
            // Each flag reads a fixed position in the checked list box, 0 through 11. Reordering
            // or inserting items in LBSMSOptions changes which field each flag controls.
            tempConfig.IncludeConfigurationName = LBSMSOptions.GetItemChecked(0);
            tempConfig.IncludeAlarmNumber = LBSMSOptions.GetItemChecked(1);
            tempConfig.IncludeAlarmState = LBSMSOptions.GetItemChecked(2);
            tempConfig.IncludeAlarmPriority = LBSMSOptions.GetItemChecked(3);
            tempConfig.IncludeUTCStartTime = LBSMSOptions.GetItemChecked(4);
            tempConfig.IncludeLocalStartTime = LBSMSOptions.GetItemChecked(5);
            tempConfig.IncludeObjectName = LBSMSOptions.GetItemChecked(6);
            tempConfig.IncludeAreaName = LBSMSOptions.GetItemChecked(7);
            tempConfig.IncludeWorstvalue = LBSMSOptions.GetItemChecked(8);
            tempConfig.IncludeDriverInfo = LBSMSOptions.GetItemChecked(9);
            tempConfig.IncludeObjectDescription = LBSMSOptions.GetItemChecked(10);
            tempConfig.IncludeAlarmText = LBSMSOptions.GetItemChecked(11);
            #endregion

            #region MessageSenderGroup
            tempConfig.SmsSenderActive = cBSmsSenderActive.Checked;
            tempConfig.CentralPhoneNumber = tBMessageCentralNumber.Text;
            tempConfig.ComPort = cBComPort.Text;
            tempConfig.SimPassword = tBSimPass.Text;
            tempConfig.ModemInitString = tBModemInitString.Text;
            tempConfig.SendSmsAlarmAcknowledge = cBDeliverSmsAlarmAcknowledge.Checked;
            tempConfig.SmsAlarmActive = cBSmsAlarmsActive.Checked;
            tempConfig.UseVerifiedSenderList = cBVerifiedPhoneNumbersActive.Checked;
            #endregion

            #region MailSenderGroup
            tempConfig.EmailSenderActive = cBEmailSenderActive.Checked;
            tempConfig.SmtpServer = tBSMTPServer.Text;
            tempConfig.SenderEmail = tBSenderEmail.Text;
            #endregion

            #region SuperVisor
            tempConfig.SuperVisorActive = checkUseGlobalOperator.Checked;
            tempConfig.SuperFilterActive = checkUseGlobalFilter.Checked;
            tempConfig.SendMessageOnDutyStart = checkSendOnDutySms.Checked;
            tempConfig.SendOnEachDutyChange = checkSendForDutyChange.Checked;
            tempConfig.SendOnOperatorTypeChange = checkSendOperatorTypeChange.Checked;
            tempConfig.SendDailyMessage = checkDailyMessage.Checked;
            tempConfig.DailyMessageTime = dateTimeDailyMessage.Value;

            tempConfig.SendDailyMessageOp = checkDailyMessageOp.Checked;
            tempConfig.DailyMessageTimeOp = dateTimeDailyMessageOp.Value;

            // The operator is matched by name, and the first match wins. If no operator has that
            // name, GlobalOperator keeps its earlier value.
            if (cBOperators.SelectedIndex != -1 && cBOperators.Text.Length > 0)
            {
                foreach (Operator op in Operators)
                {
                    if (op.Name.Equals(cBOperators.Text))
                    {
                        tempConfig.GlobalOperator = op;
                        break;
                    }
                }
            }

            // Choosing the "none" entry clears both the global filter and the global filter group,
            // even when the global filter checkbox is off.
            if(cBFilters.Text == Resources._none_)
            {
                tempConfig.GlobalFilter = null;
                tempConfig.GlobalFilterGroup = null;
            }
            else if (checkUseGlobalFilter.Checked && cBFilters.SelectedIndex != -1 && cBFilters.Text.Length > 0)
            {
                // Group entries are listed as the group name followed by the _group_ resource
                // text. The text before the first occurrence of that suffix, trimmed, is compared
                // with each group's name.
                if (cBFilters.Text.EndsWith(Resources._group_))
                {
                    string s = cBFilters.Text.Substring(0, cBFilters.Text.IndexOf(Resources._group_));
                    foreach (FilterGroup fg in Groups)
                    {
                        if (fg.Name == s.Trim())
                        {
                            // A filter group and a single filter are mutually exclusive, so
                            // setting one nulls the other. If nothing matches, both keep their
                            // earlier values.
                            tempConfig.GlobalFilterGroup = fg;
                            tempConfig.GlobalFilter = null;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (Filter f in Filters)
                    {
                        if (f.Name.Equals(cBFilters.Text))
                        {
                            tempConfig.GlobalFilter = f;
                            tempConfig.GlobalFilterGroup = null;
                            break;
                        }
                    }
                }
            }
            #endregion

            #region SupervisorAvailabilityGroup
            tempConfig.SupervisorWeekendsActive = cBWeekends.Checked;
            tempConfig.SupervisorWeekdaysActive = cBWeekdays.Checked;

            // TimeSpan.Parse accepts text such as "08:30", which gives 8 h 30 min added to today's
            // date. Text it cannot parse throws here.
            tempConfig.SupervisorWeekdayStartTime = DateTime.Today.Add(TimeSpan.Parse(cBSupervisorWeekdaysStartTime.Text));
            tempConfig.SupervisorWeekdayEndTime = DateTime.Today.Add(TimeSpan.Parse(cBSupervisorWeekdaysEndTime.Text));

            tempConfig.SupervisorWeekendStartTime = DateTime.Today.Add(TimeSpan.Parse(cBSupervisorWeekendStartTime.Text));
            tempConfig.SupervisorWeekendEndTime = DateTime.Today.Add(TimeSpan.Parse(cBSupervisorWeekendEndTime.Text));
            #endregion

            #region Remote
            tempConfig.UseRemote = checkEnableRemoteControl.Checked;
            // The command list is rebuilt from the grid on every OK, so rows removed from the grid
            // disappear from the configuration.
            tempConfig.AmsSmsCommands = new List<SmsCommand>();
            if (gridSmsCommands.RowCount > 0)
            {
                for (int i = 0; i < gridSmsCommands.Rows.Count; i++)
                {
                    DataGridViewRow r = gridSmsCommands.Rows[i];
                    SmsCommand c = new SmsCommand();

                    // Fixed column order: 0 is the message, 1 is the object, 2 holds the Atom in
                    // its Tag, 3 is the server, 4 is the use-set-value flag and 5 is the set
                    // value. A cell whose Value is null throws on ToString or on the bool cast.
                    c.SmsMessage = r.Cells[0].Value.ToString();
                    c.ObjectInArea = r.Cells[1].Value.ToString();
                    c.AtomType = (Atom)r.Cells[2].Tag;
                    c.Server = (IGSSServer)r.Cells[3].Value;

                    // An empty set-value cell leaves SetValue at whatever a new SmsCommand holds.
                    // Otherwise the cell must convert to a double.
                    if (r.Cells[5].Value.ToString() != string.Empty)
                        c.SetValue = Convert.ToDouble(r.Cells[5].Value);
                    c.UseSetValue = (bool)r.Cells[4].Value;

                    tempConfig.AmsSmsCommands.Add(c);
                }
            }
            #endregion

            #region Get Value
            tempConfig.UseGetValues = checkEnableGettingValues.Checked;
            // With nothing selected, the default server is cleared rather than left as it was.
            if (cbServerSource.SelectedItem != null)
                tempConfig.DefaultGetServer = (IGSSServer)cbServerSource.SelectedItem;
            else
                tempConfig.DefaultGetServer = null;
            #endregion
        }
        #region Tab Control Buttons
        /// <summary>
        /// Each sidebar button selects a fixed tab index from 0 to 7. The tab's
        /// SelectedIndexChanged handler then highlights the matching button.
        /// </summary>
        private void buttonPersonalize_Click(object sender, EventArgs e)
        {
            tabControlOptions.SelectedIndex = 0;
        }
        private void buttonAlarm_Click(object sender, EventArgs e)
        {
            tabControlOptions.SelectedIndex = 1;
        }
        private void buttonSMSAlarms_Click(object sender, EventArgs e)
        {
            tabControlOptions.SelectedIndex = 2;
        }
        private void buttonRemoteControl_Click(object sender, EventArgs e)
        {
            tabControlOptions.SelectedIndex = 3;
        }
        private void buttonEventLog_Click(object sender, EventArgs e)
        {
            tabControlOptions.SelectedIndex = 4;
        }
        private void buttonSMSFormat_Click(object sender, EventArgs e)
        {
            tabControlOptions.SelectedIndex = 5;
        }
        private void buttonServiceProviders_Click(object sender, EventArgs e)
        {
            tabControlOptions.SelectedIndex = 6;
        }
        private void buttonExtendedOptions_Click(object sender, EventArgs e)
        {
            tabControlOptions.SelectedIndex = 7;
        }
        /// <summary>
        /// Clears every sidebar highlight, so that the handler below leaves exactly one button
        /// checked.
        /// </summary>
        private void UncheckSelectButtons()
        {
            buttonPersonalize.Checked = false;
            buttonAlarm.Checked = false;
            buttonSMSAlarms.Checked = false;
            buttonRemoteControl.Checked = false;
            buttonEventLog.Checked = false;
            buttonSMSFormat.Checked = false;
            buttonServiceProviders.Checked = false;
            buttonExtendedOptions.Checked = false;
        }
        private void tabControlOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            UncheckSelectButtons();
            // Index-to-button mapping must match the click handlers above. An index outside 0–7
            // leaves all buttons unchecked.
            switch (tabControlOptions.SelectedIndex)
            {
                case 0:
                    buttonPersonalize.Checked = true;
                    break;
                case 1:
                    buttonAlarm.Checked = true;
                    break;
                case 2:
                    buttonSMSAlarms.Checked = true;
                    break;
                case 3:
                    buttonRemoteControl.Checked = true;
                    break;
                case 4:
                    buttonEventLog.Checked = true;
                    break;
                case 5:
                    buttonSMSFormat.Checked = true;
                    break;
                case 6:
                    buttonServiceProviders.Checked = true;
                    break;
                case 7:
                    buttonExtendedOptions.Checked = true;
                    break;
            }
        }
        #endregion
        #region Operator & Filters
        private void buttonOpenOperatorDialog_Click(object sender, EventArgs e)
        {
            OperatorForm frm;
            // The current operator name is passed so the dialog opens on that operator. The lists
            // are passed by reference, so edits made in the dialog change this form's lists.
            if (cBOperators.Text.Length > 0)
            {
                frm = new OperatorForm(ref Operators, ref Filters, ref Servers, ref Groups, cBOperators.Text);
                frm.SelectedOperatorName = cBOperators.Text;
            }
            else
            {
                frm = new OperatorForm(ref Operators, ref Filters, ref Servers, ref Groups, null);
            }

            // The dialog works on the same tempConfig instance, not on a copy.
            frm.Cfg = tempConfig;

            frm.ShowDialog();

            // The operator combo is rebuilt from the possibly edited list. The dialog's
            // SelectedOperatorName becomes the shown text.
            cBOperators.Items.Clear();
            if (Operators.Count > 0)
            {
                foreach (Operator op in Operators)
                {
                    cBOperators.Items.Add(op.Name);
                }
                cBOperators.Text = frm.SelectedOperatorName;
            }

            // The filter selection is restored by position. For example, index 2 with three
            // filters is reselected, and an index past the end falls back to the last item.
            // Afterwards the combo holds only filter names, without the "none" entry or the group
            // entries that the filter dialog adds.
            int i = cBFilters.SelectedIndex;
            cBFilters.Items.Clear();
            if (Filters.Count > 0)
            {
                foreach (Filter f in Filters)
                {
                    cBFilters.Items.Add(f.Name);
                }
                if (i < Filters.Count)
                    cBFilters.SelectedIndex = i;
                else
                    cBFilters.Text = cBFilters.Items[cBFilters.Items.Count - 1].ToString();
            }
            else
            {
                tBFilterString.Text = "";
            }
        }

        private void buttonOpenFilterDialog_Click(object sender, EventArgs e)
        {
            FilterForm frm;
            Filter selectedFilter = null;

            // The filter currently named in the combo, if any, is handed to the dialog as its
            // starting filter.
            if (cBFilters.Text.Length > 0)
            {
                foreach (Filter f in Filters)
                {
                    if (f.Name == cBFilters.Text)
                    {
                        selectedFilter = f;
                        break;
                    }
                }
            }

            frm = new FilterForm(ref Filters, ref Operators, ref Servers);
            frm.TheFilter = selectedFilter; 
            frm.TheGroups = Groups;
            frm.Cfg = tempConfig;

            frm.ShowDialog();

            // Rebuilt in a fixed order: "none" first, then each group with the _group_ suffix,
            // then each filter name. The selection resets to "none" unless the dialog ends with a
            // filter chosen.
            cBFilters.Items.Clear();
            cBFilters.Items.Add(Resources._none_);

            foreach (FilterGroup fg in Groups)
            {
                cBFilters.Items.Add(fg.Name + Resources._group_);
            }
                
            cBFilters.Text = Resources._none_;

            if (Filters.Count > 0)
            {
                foreach (Filter f in Filters)
                {
                    cBFilters.Items.Add(f.Name);
                }
                if(frm.TheFilter != null)
                    cBFilters.Text = frm.TheFilter.Name;
            }
            
        }

        private void cBFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A single filter's string is shown with "\n" replaced by "\r\n" so that a multi-line
            // TextBox breaks lines correctly.
            tBFilterString.Text = "";
            foreach (Filter f in Filters)
            {
                if (f.Name.Equals(cBFilters.Text))
                {
                    tBFilterString.Text = f.FilterString.Replace("\n", "\r\n");
                }
            }

            // For a group, the box lists the member filter names joined by the AND or OR resource
            // text. For example, filters A, B and C with AndCombine give "A AND", "B AND", "C" on
            // three lines. Because of the count check, no joiner follows the last name.
            if (cBFilters.Text.EndsWith(Resources._group_))
            {
                string fName = cBFilters.Text.Substring(0,cBFilters.Text.IndexOf(Resources._group_));
                foreach (FilterGroup fg in Groups)
                {
                    if (fg.Name == fName.Trim())
                    {
                        int i = 0;
                        foreach (Filter fi in fg.Filters)
                        {
                            i++;
                            tBFilterString.Text += fi.Name;
                            if (fg.Filters.Count > i)
                            {
                                if (fg.AndCombine)
                                    tBFilterString.Text += " " + Resources.AND_ + "\r\n";
                                else
                                    tBFilterString.Text += " " + Resources.OR_ + "\r\n";
                            }
                        }
                        break;
                    }
                }
            }
        }
        #endregion
        #region OtherActions
        /// <summary>
        /// The two working-hour handlers keep the start index no later than the end index. Moving
        /// one past the other drags the other along, and the resulting index change fires the other
        /// handler without further change.
        /// </summary>
        private void cBWorkingHourStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cBWorkingHourStart.SelectedIndex > cBWorkingHourEnd.SelectedIndex)
            {
                cBWorkingHourEnd.SelectedIndex = cBWorkingHourStart.SelectedIndex;
            }
        }

        private void cBWorkingHourEnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cBWorkingHourEnd.SelectedIndex < cBWorkingHourStart.SelectedIndex)
            {
                cBWorkingHourStart.SelectedIndex = cBWorkingHourEnd.SelectedIndex;
            }
        }
        /// <summary>
        /// The supervisor weekday and weekend time and day controls are usable only while the
        /// global operator option is on.
        /// </summary>
        private void checkUseGlobalOperator_CheckedChanged(object sender, EventArgs e)
        {
            if (checkUseGlobalOperator.Checked)
            {
                cBSupervisorWeekdaysEndTime.Enabled = true;
                cBSupervisorWeekdaysStartTime.Enabled = true;
                cBSupervisorWeekendEndTime.Enabled = true;
                cBSupervisorWeekendStartTime.Enabled = true;
                cBWeekdays.Enabled = true;
                cBWeekends.Enabled = true;
            }
            else
            {
                cBSupervisorWeekdaysEndTime.Enabled = false;
                cBSupervisorWeekdaysStartTime.Enabled = false;
                cBSupervisorWeekendEndTime.Enabled = false;
                cBSupervisorWeekendStartTime.Enabled = false;
                cBWeekdays.Enabled = false;
                cBWeekends.Enabled = false;
            }
        }
        private void checkUseGlobalFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (checkUseGlobalFilter.Checked)
            {
                cBFilters.Enabled = true;
                buttonOpenFilterDialog.Enabled = true;
                tBFilterString.Enabled = true;
            }
            else
            {
                cBFilters.Enabled = false;
                buttonOpenFilterDialog.Enabled = false;
                tBFilterString.Enabled = false;
            }
        }
        /// <summary>
        /// The context menu's select and clear items set every SMS option in the checked list box
        /// at once.
        /// </summary>
        private void toolStripMenuSelect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < LBSMSOptions.Items.Count; i++)
            {
                LBSMSOptions.SetItemChecked(i, true);
            }
        }
        private void toolStripMenuClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < LBSMSOptions.Items.Count; i++)
            {
                LBSMSOptions.SetItemChecked(i, false);
            }
        }
        /// <summary>
        /// Unchecking disables the inputs and the test button. The call below then re-evaluates the
        /// test button from the current address and server text.
        /// </summary>
        private void cBEmailSenderActive_CheckedChanged(object sender, EventArgs e)
        {
            if (cBEmailSenderActive.Checked)
            {
                tBSMTPServer.Enabled = true;
                tBSenderEmail.Enabled = true;
            }
            else
            {
                tBSMTPServer.Enabled = false;
                tBSenderEmail.Enabled = false;
                bSendTestMail.Enabled = false;
            }
            tBSenderEmail_TextChanged(null, null);
        }

        private void tBSenderEmail_TextChanged(object sender, EventArgs e)
        {
            // The test mail button needs a non-empty sender address and SMTP server, and
            // MailSender.ValidateEmail must accept the address.
            if (tBSenderEmail.Text.Length > 0 && tBSMTPServer.Text.Length > 0 && MailSender.ValidateEmail(tBSenderEmail.Text))
            {
                bSendTestMail.Enabled = true;
            }
            else
            {
                bSendTestMail.Enabled = false;
            }
        }
        /// <summary>
        /// All modem fields and the SMS test button follow the SMS sender checkbox.
        /// </summary>
        private void cBSmsSenderActive_CheckedChanged(object sender, EventArgs e)
        {
            if (cBSmsSenderActive.Checked)
            {
                cBComPort.Enabled = true;
                tBSimPass.Enabled = true;
                tBMessageCentralNumber.Enabled = true;
                tBModemInitString.Enabled = true;
                bSendTestSMS.Enabled = true;
            }
            else
            {
                cBComPort.Enabled = false;
                tBSimPass.Enabled = false;
                tBMessageCentralNumber.Enabled = false;
                tBModemInitString.Enabled = false;
                bSendTestSMS.Enabled = false;
            }
        }

        private void bSendTestMail_Click(object sender, EventArgs e)
        {
            // Uses the box values directly, not tempConfig, so unsaved edits are what gets tested.
            // The main form is passed to MailSender.
            MailSender ms = new MailSender(tBSMTPServer.Text, tBSenderEmail.Text, theForm);
        }

        /// <summary>
        /// After the dependent checkboxes are enabled or disabled, the verified-number handler runs
        /// so that the group box reflects the current checkbox state.
        /// </summary>
        private void cBSmsAlarmsActive_CheckedChanged(object sender, EventArgs e)
        {
            if (cBSmsAlarmsActive.Checked)
            {
                cBVerifiedPhoneNumbersActive.Enabled = true;
                cBDeliverSmsAlarmAcknowledge.Enabled = true;
            }
            else
            {
                cBVerifiedPhoneNumbersActive.Enabled = false;
                cBDeliverSmsAlarmAcknowledge.Enabled = false;
            }
            cBVerifiedPhoneNumbersActive_CheckedChanged(null, null);
        }

        private void cBVerifiedPhoneNumbersActive_CheckedChanged(object sender, EventArgs e)
        {
            if (cBVerifiedPhoneNumbersActive.Checked)
            {
                gBVerifiedPhoneNumbers.Enabled = true;
            }
            else
            {
                gBVerifiedPhoneNumbers.Enabled = false;
            }
        }

        private void tBVerifiedStation_TextChanged(object sender, EventArgs e)
        {
            // Adding a verified number needs both a number and a station name, ignoring
            // surrounding spaces.
            if (tBVerifiedNumber.Text.Trim().Length > 0 && tBVerifiedStation.Text.Trim().Length > 0)
            {
                buttonAddVerified.Enabled = true;
            }
            else
            {
                buttonAddVerified.Enabled = false;
            }
        }

        private void lBVerifiedPhoneNumbers_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lBVerifiedPhoneNumbers.SelectedIndex != -1)
            {
                buttonRemoveVerified.Enabled = true;
            }
            else
            {
                buttonRemoveVerified.Enabled = false;
            }
        }

        private void buttonRemoveVerified_Click(object sender, EventArgs e)
        {
            // The list box and tempConfig.VerifiedSenders share indexes, because
            // refreshVerifiedList fills the box in list order.
            int i = lBVerifiedPhoneNumbers.SelectedIndex;
            if (i != -1 && i < tempConfig.VerifiedSenders.Count)
            {
                tempConfig.VerifiedSenders.RemoveAt(lBVerifiedPhoneNumbers.SelectedIndex);
            }
            refreshVerifiedList();
            // The selection is kept near the removed row. Removing index 2 of 3 leaves 2 items, so
            // index 1 is selected. Removing index 0 of 3 reselects index 0. Removing the only item
            // leaves nothing selected.
            if (i == tempConfig.VerifiedSenders.Count && i > 0)
            {
                lBVerifiedPhoneNumbers.SelectedIndex = i - 1;
            }
            else if (i >= 0 && i < tempConfig.VerifiedSenders.Count)
            {
                lBVerifiedPhoneNumbers.SelectedIndex = i;
            }

            // Called directly so the remove button's enabled state matches the new selection.
            lBVerifiedPhoneNumbers_SelectedIndexChanged(null, null);
        }
        private void buttonAddVerified_Click(object sender, EventArgs e)
        {
            // No duplicate check is made, so the same number can be added more than once.
            VerifiedMobile m = new VerifiedMobile();
            m.PhoneNumber = tBVerifiedNumber.Text.Trim();
            m.TagName = tBVerifiedStation.Text.Trim();
            tempConfig.VerifiedSenders.Add(m);
            refreshVerifiedList();
        }
        private void refreshVerifiedList()
        {
            // The box is cleared and refilled as "number - tag" lines, one per entry in
            // tempConfig.VerifiedSenders, in list order.
            lBVerifiedPhoneNumbers.Items.Clear();
            foreach (VerifiedMobile m in tempConfig.VerifiedSenders)
            {
                lBVerifiedPhoneNumbers.Items.Add(m.PhoneNumber + " - " + m.TagName);
            }
        }
        #endregion

        private void cBAutoLoad_CheckedChanged(object sender, EventArgs e)
        {
            // Auto-start depends on auto-load. Turning auto-load off also unchecks auto-start,
            // matching what buttonOK_Click stores.
            cBAutoStart.Enabled = cBAutoLoad.Checked;
            if (!cBAutoLoad.Checked)
                cBAutoStart.Checked = false; 
        }

        private void cBLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The new language is only written on OK, so this label just tells the user a restart
            // is needed.
            this.labelRestartRequired.Visible = true;
        }

        /// <summary>
        /// When alarm restart is on, restart must be strictly greater than backup. Example: backup
        /// 10 with restart 10 is an error, restart 11 is not. Both handlers clear errorProvider1
        /// first, so only one error shows at a time. Non-numeric text also shows the error.
        /// </summary>
        private void tBMessageToBackupAfter_TextChanged(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            if (checkRestartAlarmProcess.Checked)
            {
                if (tBRestartAlarmAfter.Text.Trim().Length == 0 || tBMessageToBackupAfter.Text.Trim().Length == 0)
                {

                    errorProvider1.SetError(tBMessageToBackupAfter, Resources.ErrorBackupSmaller);
                    return;
                }
                int restartAfter, backupAfter;
                if (!Int32.TryParse(tBRestartAlarmAfter.Text, out restartAfter) ||
                    !Int32.TryParse(tBMessageToBackupAfter.Text, out backupAfter) ||
                    restartAfter <= backupAfter)
                {

                    errorProvider1.SetError(tBMessageToBackupAfter, Resources.ErrorBackupSmaller);
                    return;
                }

            }
        }

        /// <summary>
        /// Mirrors the backup handler, but marks the restart box with ErrorRestartLarger. For
        /// example, restart 5 with backup 10 shows the error, while 15 with 10 clears it.
        /// </summary>
        private void tBRestartAlarmAfter_TextChanged(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            if (checkRestartAlarmProcess.Checked)
            {
                if (tBRestartAlarmAfter.Text.Trim().Length == 0 || tBMessageToBackupAfter.Text.Trim().Length == 0)
                {

                    errorProvider1.SetError(tBRestartAlarmAfter, Resources.ErrorRestartLarger);
                    return;
                }
                int restartAfter, backupAfter;
                if (!Int32.TryParse(tBRestartAlarmAfter.Text, out restartAfter) ||
                    !Int32.TryParse(tBMessageToBackupAfter.Text, out backupAfter) ||
                    restartAfter <= backupAfter)
                {

                    errorProvider1.SetError(tBRestartAlarmAfter, Resources.ErrorRestartLarger);
                    return;
                }

            }
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {

        }

        private void OptionsForm_Enter(object sender, EventArgs e)
        {

        }

        private void checkRestartAlarmProcess_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the restart option re-runs the check, so the error appears or clears at
            // once. Only the restart box receives the error here.
            tBRestartAlarmAfter_TextChanged(sender, e);    
        }

        private void OptionsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The help topic key is the form's name, an underscore and the selected tab's name, so
            // each tab gets its own topic.
            AmsHelp.ShowFormHelp(this, this.Name + "_" + tabControlOptions.SelectedTab.Name, "AMS");
        }

        private void OptionsForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            AmsHelp.ShowFormHelp(this, this.Name + "_" + tabControlOptions.SelectedTab.Name, "AMS");
        }

        private void tabPageAlarm_Scroll(object sender, ScrollEventArgs e)
        {
            // Forces the alarm tab to repaint while it scrolls.
            this.tabPageAlarm.Invalidate();
        }

        private void checkBoxCycleAlarms_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCycleAlarms.Checked)
            {
                tBCycleAlarms.Enabled = true;
            }
            else
            {
                // Disabling cycling resets the box to "0", which buttonOK_Click then stores as
                // CycleAlarms.
                tBCycleAlarms.Enabled = false;
                tBCycleAlarms.Text = "0";
            }
        }

        private void bSendTestSMS_Click(object sender, EventArgs e)
        {
            // The SMS test is refused while the alarm engine is active.
            if (theForm.isEngineActive())
            {
                MessageBoxEx.Show(Resources.TestNotPossible, Resources.SMSTest, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                SmsTestForm frm = new SmsTestForm(this.Operators);
                if (DialogResult.OK == frm.ShowDialog())
                {
                    #region apply settings
                    // The modem settings from the boxes are copied into tempConfig before the
                    // modem is initialised. These writes stay in tempConfig even if the test fails
                    // or OK is never pressed.
                    tempConfig.SmsSenderActive = cBSmsSenderActive.Checked;
                    tempConfig.CentralPhoneNumber = tBMessageCentralNumber.Text;
                    tempConfig.ComPort = cBComPort.Text;
                    tempConfig.SimPassword = tBSimPass.Text;
                    tempConfig.ModemInitString = tBModemInitString.Text;
                    #endregion

                    #region get sms data
                    string msg = frm.Message;
                    string phone = frm.Phone;
                    #endregion

                    theForm.addLogEntry(Resources.InitModemTest, null);
                    Program.Log.logEvent((int)LoggingLevels.Low, "Initialising modem for test.");

                    // Three outcomes are reported: modem initialisation failed, initialisation
                    // succeeded but sending failed, or both succeeded.
                    if (SmsSender.InitializeModem(theForm))
                    {
                        if (SmsSender.SendTestSms(msg, phone))
                        {
                            MessageBoxEx.Show(Resources.SMSSuccess, Resources.SMSTestHeader, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBoxEx.Show(Resources.SMSFailure, Resources.SMSTestHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show(Resources.SMSInitalizeFailure, Resources.SMSTestHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void checkSendOperatorTypeChange_CheckedChanged(object sender, EventArgs e)
        {
            // The two duty-message options exclude each other, so checking one unchecks the other.
            // The resulting CheckedChanged finds only one box checked and stops there.
            if (checkSendOperatorTypeChange.Checked && checkSendForDutyChange.Checked)
            {
                checkSendForDutyChange.Checked = false; 
            }
        }

        private void checkSendForDutyChange_CheckedChanged(object sender, EventArgs e)
        {
            
            if (checkSendOperatorTypeChange.Checked && checkSendForDutyChange.Checked)
            {
                checkSendOperatorTypeChange.Checked = false;
            }
        }

        private void checkSendOnDutySms_CheckedChanged(object sender, EventArgs e)
        {
            // Both duty-change options are usable only while sending on duty start is on.
            if (checkSendOnDutySms.Checked)
            {
                checkSendForDutyChange.Enabled = true;
                checkSendOperatorTypeChange.Enabled = true;
            }
            else
            {
                checkSendForDutyChange.Enabled = false;
                checkSendOperatorTypeChange.Enabled = false;
            }
        }

        private void checkUseLocalServiceSettings_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike most settings, this registry value is written immediately rather than on OK.
            Configuration.setRegistryUseLocalServiceSettings(checkUseLocalServiceSettings.Checked);
            // The modem and SMTP boxes are reloaded from tempConfig, which discards unsaved edits
            // in them. The handlers are then called directly because assigning an unchanged
            // Checked value does not raise CheckedChanged.
            cBComPort.Text = tempConfig.ComPort;
            tBSimPass.Text = tempConfig.SimPassword;
            tBMessageCentralNumber.Text = tempConfig.CentralPhoneNumber;
            tBModemInitString.Text = tempConfig.ModemInitString;
            cBSmsSenderActive.Checked = tempConfig.SmsSenderActive;
            cBSmsSenderActive_CheckedChanged(null, null);
            tBSMTPServer.Text = tempConfig.SmtpServer;
            cBEmailSenderActive.Checked = tempConfig.EmailSenderActive;
            cBEmailSenderActive_CheckedChanged(null, null);
        }

        private void checkEnableRemoteControl_CheckedChanged(object sender, EventArgs e)
        {
            // The command entry and command list group boxes are usable only while remote control
            // is on.
            if (checkEnableRemoteControl.Checked)
            {
                groupBoxCommand.Enabled = true;
                groupBoxCommandList.Enabled = true;
            }
            else
            {
                groupBoxCommand.Enabled = false;
                groupBoxCommandList.Enabled = false;
            }
        }

        private void checkEnableGettingValues_CheckedChanged(object sender, EventArgs e)
        {
            // The get-values group box follows this checkbox.
            if (checkEnableGettingValues.Checked)
            {
                groupBoxGetValues.Enabled = true;
            }
            else
            {
                groupBoxGetValues.Enabled = false;
            }
        }
    }
}
