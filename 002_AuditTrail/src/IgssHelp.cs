using System;
using System.IO;
using System.Windows.Forms;
using AuditTrailLib;

namespace AuditTrail
{
    /// <summary>
    /// Opens a program's help file &lt;name&gt;.chm from the help folder of the user's language,
    /// else from the English one (Mono opens it with chmsee or the viewer named by MONO_HELP_VIEWER).
    /// </summary>
    public static class IgssHelp
    {
        public static void ShowMainHelp(Control parent, string name)
        {
            string file = Win32.getHelpLangPath() + name + ".chm";
            if (!File.Exists(file.Replace('\\', Path.DirectorySeparatorChar)))
            {
                file = Win32.getHelpENGPath() + name + ".chm";
            }
            file = file.Replace('\\', Path.DirectorySeparatorChar);
            if (File.Exists(file))
            {
                Help.ShowHelp(parent, file);
            }
            else
            {
                MessageBox.Show(parent, "The help file was not found:\n" + file, name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
