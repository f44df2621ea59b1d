/*
 * A resizable error dialog that shows a caption, a short message, an icon and a read-only details
 * text box, which the Details button shows or hides. Callers use the static Show, which builds the
 * box through the private constructor and runs it modally. The parameterless constructor leaves
 * the icon unset, so nothing is drawn in the picture box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IgssUpdateStarter
{
    public partial class ErrorMessageBox : Form
    {
        private Icon acticon;

        public ErrorMessageBox()
        {
            InitializeComponent();
        }

        private ErrorMessageBox(string caption, string message, string details, System.Windows.Forms.MessageBoxIcon icon)
        {
            InitializeComponent();
            this.Text = caption;
            msgLabel.Text = message;
            detailsTextBox.Text = details;

            // Convert the MessageBoxIcon into an Icon
            Type t = typeof(SystemIcons);
            // The enum value's name is matched against the public property names of SystemIcons,
            // and the static property of that name is read by reflection. A name with no match,
            // such as None, keeps the Information default.
            string iconName = icon.ToString();
            System.Reflection.PropertyInfo[] pis = t.GetProperties();
            acticon = SystemIcons.Information;
            if (pis != null)
            {
                object propertyObj = null;

                foreach (System.Reflection.PropertyInfo pi in pis)
                {
                    if (iconName == pi.Name)
                    {
                        propertyObj = pi.ReflectedType.InvokeMember(
                            pi.Name,
                            System.Reflection.BindingFlags.GetProperty,
                            null,
                            null,
                            null
                               );

                        break;
                    }
                }
                if (propertyObj != null && propertyObj is Icon)
                {
                    acticon = (Icon)propertyObj;
                }
            }
        }

        private void ErrorMessageBox_Load(object sender, EventArgs e)
        {
            detailsTextBox.SelectionStart = 0;
            // Runs the Details toggle once while the form loads, so the panel's visibility and the
            // window height start from that toggle rather than from the designer layout.
            detailsBut_Click(null, null);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            if (acticon != null)
            {
                e.Graphics.DrawIcon(acticon, 0, 0);
            }
        }

        public static DialogResult Show(string caption, string message, string details, System.Windows.Forms.MessageBoxIcon icon)
        {
            ErrorMessageBox box = new ErrorMessageBox(caption, message, details, icon);
            box.StartPosition = FormStartPosition.CenterParent;
            return box.ShowDialog();
        }

        /// <summary>
        /// Each click flips the panel and changes the window height by the panel's height. Hiding
        /// the 114-pixel panel shrinks the form by 114, and showing it grows the form by 114 again.
        /// </summary>
        private void detailsBut_Click(object sender, EventArgs e)
        {
            if (panel1.Visible)
            {
                panel1.Hide();
                this.Height -= panel1.Height;
            }
            else
            {
                panel1.Show();
                this.Height += panel1.Height;
            }
        }
    }
}
