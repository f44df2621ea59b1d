using System.IO;
using DashBoard;

/// <summary>The dashboard's part of the host shared by the test projects (tests/IgssHost.cs).</summary>
partial class IgssHost
{
    // The dashboard's file watcher would save its open dashboard again into the folder of the
    // next test, which is the same.
    partial void letGo()
    {
        FileSystemWatcher watcher = MainForm.app == null ? null : Ui.Get<FileSystemWatcher>(Ui.Get<DashFiles>(MainForm.app, "m_dashFiles"), "m_watcher");
        if (watcher != null)
        {
            watcher.EnableRaisingEvents = false;
        }
    }
}
