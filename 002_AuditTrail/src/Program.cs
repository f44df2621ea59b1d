using System;
using System.Windows.Forms;

namespace AuditTrail
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The arguments go to MainForm.Args, which
        /// MainForm_Load hands to ProcessParameters.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm mainForm = new MainForm();
            mainForm.Args = args;
            Application.Run(mainForm);
        }
    }
}
