using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>The audit trail's part of the host shared by the test projects (tests/IgssHost.cs).</summary>
partial class IgssHost
{
    // The windows are closed first, so a main window lets go of its filter file watcher.
    partial void letGo()
    {
        foreach (Form f in new List<Form>(AsList(Application.OpenForms)))
        {
            f.Close();
        }
    }
}
