/*
 * Output-style step with two radio buttons, where Tabular is checked on load so a choice is set by
 * default, plus a button opening design-selection help.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using RMS;

namespace RmsMenu
{
    public partial class Standardrpt3 : UserControl
    {
        public Standardrpt3()
        {
            InitializeComponent();
        }

        private void Standardrpt3_Load(object sender, EventArgs e)
        {
            Tabular.Checked = true;
        }

        private void RMSMenuHelp_Click(object sender, EventArgs e)
        {
            DBAccess.ShowFormHelp(ActiveControl, Defines.HELP_SELECT_DESIGN);
        }
    }
}
