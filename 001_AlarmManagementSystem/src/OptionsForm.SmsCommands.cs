/*
 * Keeps a grid of SMS commands on the options form, one row per message text. Each row holds an
 * object area, an atom choice, a server, a set-value flag and an optional number. isCommandValid
 * sets the add button's caption to Save when the trimmed message already matches a row, and to Add
 * otherwise. buttonAddCommand_Click reads that caption to decide whether to append a row or
 * overwrite the match found by findCommandRow. Clicking a grid cell loads the selected row back
 * into the editors, and each editing handler ends by calling isCommandValid so the button follows
 * the inputs.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace AlarmManagementSystem
{
    public partial class OptionsForm : Office2007Form
    {
        private void buttonAddCommand_Click(object sender, EventArgs e)
        {
            var newSmsCommand = new DataGridViewRow();
            var cellMessage = new DataGridViewTextBoxCell();
            var cellObjectArea = new DataGridViewTextBoxCell();
            var cellValue = new DataGridViewTextBoxCell();
            var cellAtom = new DataGridViewTextBoxCell();
            var cellServer = new DataGridViewTextBoxCell();
            var cellType = new DataGridViewCheckBoxCell();

            cellMessage.Value = tbSmsMessage.Text;
            cellObjectArea.Value = tbObjectArea.Text;
            cellAtom.Value = cbAtom.Text;
            // The combo index is stored as an Atom in the cell's Tag so that clicking the row can
            // later restore the selection by index, while Value keeps only the display text.
            cellAtom.Tag = (Atom)(cbAtom.SelectedIndex);
            cellServer.Value = cbServers.SelectedItem;
            if (radioSetValue.Checked)
            {
                // Commas and periods both become the current culture's decimal separator, so "3,5"
                // and "3.5" each parse as 3.5 whichever separator the culture uses. The normalized
                // text is also written back to the textbox.
                var numberSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                tbSetValue.Text = tbSetValue.Text.Replace(",", numberSeparator);
                tbSetValue.Text = tbSetValue.Text.Replace(".", numberSeparator);
                double setValue;
                if (!double.TryParse(tbSetValue.Text, out setValue))
                {
                    // Text that does not parse leaves the grid untouched and shows no message.
                    return;
                }
                cellValue.Value = setValue.ToString();
            }
            else
            {
                cellValue.Value = "";
            }
            cellType.Value = radioSetValue.Checked;

            // The caption set by isCommandValid is the mode switch: Add appends a new row, and
            // anything else overwrites an existing one.
            if (buttonAddCommand.Text == Properties.Resources.Add)
            {
                // The cell order must match the indexes used everywhere else: 0 message, 1 object
                // area, 2 atom, 3 server, 4 set-value flag, 5 value.
                newSmsCommand.Cells.Add(cellMessage);
                newSmsCommand.Cells.Add(cellObjectArea);
                newSmsCommand.Cells.Add(cellAtom);
                newSmsCommand.Cells.Add(cellServer);
                newSmsCommand.Cells.Add(cellType);
                newSmsCommand.Cells.Add(cellValue);
                gridSmsCommands.Rows.Add(newSmsCommand);
                gridSmsCommands.Rows[gridSmsCommands.Rows.Count - 1].Selected = true;
            }
            else
            {
                // Only the first row whose message equals the trimmed text is updated, and nothing
                // changes if none matches.
                var commandRow = findCommandRow(tbSmsMessage.Text.Trim());
                if (commandRow != null)
                {
                    commandRow.Cells[0].Value = cellMessage.Value;
                    commandRow.Cells[1].Value = cellObjectArea.Value;
                    commandRow.Cells[2].Value = cellAtom.Value;
                    commandRow.Cells[2].Tag = cellAtom.Tag;
                    commandRow.Cells[3].Value = cellServer.Value;
                    commandRow.Cells[4].Value = cellType.Value;
                    commandRow.Cells[5].Value = cellValue.Value;
                }
            }

            // After an add the message now exists in the grid, so this call switches the caption
            // to Save.
            isCommandValid();
        }

        private void buttonRemoveCommand_Click(object sender, EventArgs e)
        {
            if (gridSmsCommands.SelectedRows.Count > 0)
            {
                // Only the first selected row is removed.
                gridSmsCommands.Rows.Remove(gridSmsCommands.SelectedRows[0]);
            }

            // Another row may still be selected after the removal, and in that case the remove
            // button stays enabled.
            if (gridSmsCommands.SelectedRows.Count == 0)
            {
                buttonRemoveCommand.Enabled = false;
            }
            isCommandValid();
        }

        private void gridSmsCommands_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridSmsCommands.SelectedRows.Count > 0)
            {
                buttonRemoveCommand.Enabled = true;
                tbSmsMessage.Text = gridSmsCommands.SelectedRows[0].Cells[0].Value.ToString();
                tbObjectArea.Text = gridSmsCommands.SelectedRows[0].Cells[1].Value.ToString();
                // The Tag written in buttonAddCommand_Click holds an Atom, which is cast back to
                // its int index here.
                cbAtom.SelectedIndex = (int)gridSmsCommands.SelectedRows[0].Cells[2].Tag;
                cbServers.SelectedItem = gridSmsCommands.SelectedRows[0].Cells[3].Value;
                radioSetValue.Checked = ((bool)gridSmsCommands.SelectedRows[0].Cells[4].Value);
                radioSmsValue.Checked = !radioSetValue.Checked;
                // In SMS-value mode the stored value is empty, so the previous text in tbSetValue
                // is left as it is.
                if (gridSmsCommands.SelectedRows[0].Cells[5].Value.ToString() != string.Empty)
                {
                    tbSetValue.Text = gridSmsCommands.SelectedRows[0].Cells[5].Value.ToString();
                }
            }
            else
            {
                buttonRemoveCommand.Enabled = false;
            }
            isCommandValid();
        }

        private void tbSmsMessage_TextChanged(object sender, EventArgs e)
        {
            isCommandValid();
        }

        private void tbObjectArea_TextChanged(object sender, EventArgs e)
        {
            isCommandValid();
        }

        private void isCommandValid()
        {
            // The add button is enabled only when the trimmed object area and message are both
            // non-empty, the object area contains '@', and a server is selected.
            if (tbObjectArea.Text.Trim().Length > 0 &&
                tbSmsMessage.Text.Trim().Length > 0 &&
                tbObjectArea.Text.Contains("@") &&
                cbServers.SelectedItem != null)
            {
                if (gridSmsCommands.Rows.Count > 0)
                {
                    foreach (DataGridViewRow gridRow in gridSmsCommands.Rows)
                    {
                        // The trimmed textbox text is compared exactly and case-sensitively with
                        // the stored message, so "Alarm" and "alarm" count as different commands.
                        if (tbSmsMessage.Text.Trim() == gridRow.Cells[0].Value.ToString())
                        {
                            buttonAddCommand.Enabled = true;
                            buttonAddCommand.Text = Properties.Resources.Save;
                            return;
                        }
                    }
                }
                buttonAddCommand.Enabled = true;
                buttonAddCommand.Text = Properties.Resources.Add;
            }
            else
            {
                buttonAddCommand.Enabled = false;
            }
        }

        private DataGridViewRow findCommandRow(string message)
        {
            foreach (DataGridViewRow gridRow in gridSmsCommands.Rows)
            {
                // The match is exact string equality, and the first matching row wins.
                if (message == gridRow.Cells[0].Value.ToString())
                {
                    return gridRow;
                }
            }
            return null;
        }

        private void radioSmsValue_CheckedChanged(object sender, EventArgs e)
        {
            // tbSetValue can be edited only in set-value mode.
            if (radioSmsValue.Checked)
            {
                tbSetValue.Enabled = false;
            }
            else
            {
                tbSetValue.Enabled = true;
            }
        }

        private static string getLanguagebyCode(string lang)
        {
            // The code is lower-cased before the lookup, so "DE" becomes "de" and returns
            // "Deutsch". An unknown code throws CultureNotFoundException.
            var ci = new CultureInfo(lang.ToLower());
            return ci.NativeName;
        }

        private void checkDailyMessage_CheckedChanged(object sender, EventArgs e)
        {
            // The time picker can be used only while its checkbox is ticked.
            dateTimeDailyMessage.Enabled = checkDailyMessage.Checked;
        }

        private void checkDailyMessageOp_CheckedChanged(object sender, EventArgs e)
        {
            dateTimeDailyMessageOp.Enabled = checkDailyMessageOp.Checked;
        }


        /// <summary>
        /// When disposing, the designer's component container is released before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
