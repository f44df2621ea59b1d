using System;
using System.Windows.Forms;

namespace RmsMenu
{
    /// <summary>
    /// Report-format page: the standard report format (ReportNames, filled by Designer from the
    /// configuration database) and the period of the report, Daily to Yearly.
    /// </summary>
    public partial class Standardrpt1 : UserControl
    {
        public Standardrpt1()
        {
            InitializeComponent();
        }

        private void RMSMenuHelp_Click(object sender, EventArgs e)
        {
            DBAccess.ShowFormHelp(ActiveControl, Defines.HELP_REPORT_FORMAT);
        }
    }
}
