/*
 * Options dialog that edits only the colour theme. The combo box lists the APPTHEME member names
 * and preselects the theme stored under [IGSS] Theme in the user INI, with Blue as the default. OK
 * parses the chosen name back to the enum and writes its integer value to the same key. Cancel
 * writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AuditTrailLib;
using APPTHEME = IGSSdefines.APPTHEME;

namespace AuditTrail
{
    /// <summary>
    /// Options: the colour theme, kept in the user settings ([IGSS] Theme) shared by the suite.
    /// </summary>
    public class SettingsForm : Form
    {
        private ComboBox m_theme;

        public SettingsForm()
        {
            Text = "Options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 90);

            Label label = new Label();
            label.Text = "Theme:";
            label.SetBounds(10, 14, 60, 18);

            m_theme = new ComboBox();
            m_theme.DropDownStyle = ComboBoxStyle.DropDownList;
            m_theme.Items.AddRange(Enum.GetNames(typeof(APPTHEME)));
            m_theme.SetBounds(80, 10, 190, 21);
            // If the stored integer is not a defined APPTHEME member, ToString yields digits that
            // match no item, so nothing is selected.
            APPTHEME theme = (APPTHEME) Win32.myGetPrivateProfileInt("IGSS", "Theme", (int) APPTHEME.Blue, Win32.REGISTRY_DESTINATION.INI_USER);
            m_theme.SelectedItem = theme.ToString();

            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(114, 56, 75, 24);
            ok.Click += ok_Click;

            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(195, 56, 75, 24);

            Controls.AddRange(new Control[] { label, m_theme, ok, cancel });
            // Enter runs ok_Click, so it saves the theme just like clicking OK.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // With no item selected, the stored value is left unchanged but the dialog still
            // returns OK.
            if (m_theme.SelectedItem != null)
            {
                // Parsing cannot fail on a name here, because the items are exactly the names from
                // Enum.GetNames.
                APPTHEME theme = (APPTHEME) Enum.Parse(typeof(APPTHEME), (string) m_theme.SelectedItem);
                Win32.myWritePrivateProfileInt("IGSS", "Theme", (int) theme, Win32.REGISTRY_DESTINATION.INI_USER);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
