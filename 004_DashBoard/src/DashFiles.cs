/*
 * Keeps the dashboard layouts stored as .DASH files in the report folder. It loads and saves
 * WidgetContainer objects with SOAP serialization and mirrors the folder's file list into m_files
 * through a FileSystemWatcher. Callers pass bare names, which fileFromName and nameFromFile
 * convert to and from full paths. A six-entry most-recently-used list is persisted as MRU_1 to
 * MRU_6 in the user INI and shown on the File menu's MRU buttons. Loading moves a name to the
 * front; rename, delete and watcher events reread the list so names whose files are gone drop out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using AuditTrailLib;
using AuditTrail;


namespace DashBoard
{
  public class DashFiles
  {
    /// <summary>
    /// Number of MRU slots; fillMRUbuttons looks up menu items butMRU1 through butMRU6 to match.
    /// </summary>
    private const int MRUCOUNT = 6;
    private const string EXT = ".DASH";

    /// <summary>
    /// Bare names with no folder or extension, in enumeration order followed by whatever the
    /// watcher handlers append.
    /// </summary>
    public List<string> m_files;

    private FileSystemWatcher m_watcher;
    private string m_defaultFile;
    private string[] m_mru = new string[MRUCOUNT];
    dbglog m_dbg;

    public event EventHandler<EventArgs> dashFilesChanged;



    /// <summary>
    /// If the folder cannot be read, the error is only logged, no watcher is created and
    /// m_defaultFile stays null; readMRU still runs, so the main form's MRU menu must already
    /// exist.
    /// </summary>
    public DashFiles()
    {
      string folder = Win32.getReportPath();
      m_dbg = MainForm.app.m_dbg;
      m_files = new List<string>();
      try
      {
        foreach (string f in Directory.GetFiles(folder))
        {
          // Upper-casing makes the extension test case-insensitive, so "a.dash" is listed too.
          if (f.ToUpper().EndsWith(EXT))
            m_files.Add(nameFromFile(f));
        }
        m_watcher = new FileSystemWatcher(folder, "*" + EXT);
        // The events change m_files, so they run on the UI thread that reads it.
        m_watcher.SynchronizingObject = MainForm.app;
        m_watcher.Deleted += new FileSystemEventHandler(m_watcher_Deleted);
        m_watcher.Created += new FileSystemEventHandler(m_watcher_Created);
        m_watcher.Renamed += new RenamedEventHandler(m_watcher_Renamed);
        m_watcher.EnableRaisingEvents = true;

        m_defaultFile = Win32.myGetPrivateProfileString("DashBoard", "DefaultFile", "", Win32.REGISTRY_DESTINATION.INI_USER);
      }
      catch
      {
        MainForm.app.m_dbg.logEvent(0, "Could not enumerate DASH files. Report folder may be bad >{0}<", folder);
      }

      readMRU();

    }

    /// <summary>
    /// Setting the value writes it straight to the user INI, so it persists without any separate
    /// save call.
    /// </summary>
    public string defaultFile
    {
      get { return m_defaultFile; }
      set
      {
        m_defaultFile = value;
        Win32.myWritePrivateProfileString("DashBoard", "DefaultFile", value, Win32.REGISTRY_DESTINATION.INI_USER);
      }
    }

    public void populateFileCombo(DevComponents.DotNetBar.ComboBoxItem cb)
    {
      cb.Items.Clear();
      foreach (string f in m_files)
      {
        cb.Items.Add(f);
      }
    }

    public void populateFileCombo(ComboBox cb)
    {
      cb.Items.Clear();
      foreach (string f in m_files)
      {
        cb.Items.Add(f);
      }
    }

    public void populateFileListbox(ListBox lb)
    {
      lb.Items.Clear();
      foreach (string f in m_files)
      {
        lb.Items.Add(f);
      }
    }



    /// <summary>
    /// File.Create overwrites any existing file of the same name with the empty container; null
    /// signals that the save failed.
    /// </summary>
    public WidgetContainer addNew(string name, Config conf, bool silent)
    {
      WidgetContainer wc = new WidgetContainer();
      if (save(wc, name, silent))
        return wc;
      else
        return null;
    }

    /// <summary>
    /// Failures are not logged here, unlike rename, copy and delete; a new file reaches m_files
    /// later through the watcher's Created event.
    /// </summary>
    public bool save(WidgetContainer wc, string name, bool silent)
    {
      try
      {

        using (Stream fs = File.Create(fileFromName(name)))
        {
          SoapFormatter sf = new SoapFormatter();

          sf.Serialize(fs, wc);

          fs.Close();
        }
      }
      catch (Exception ex)
      {
        if (!silent)
        {
          Win32.ensureMainFormVisible();
          MessageBox.Show(String.Format("{0}\n{1}", Properties.Resources.IDS_ERR_SAVEFAILED, ex.Message), MainForm.app.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return false;
      }

      return true;
    }

    /// <summary>
    /// Returns null when the file is missing or cannot be deserialized; only a successful load
    /// promotes the name in the MRU list.
    /// </summary>
    public WidgetContainer load(string name, bool silent)
    {
      WidgetContainer wc = null;
      string f = fileFromName(name);

      if (File.Exists(f))
      {
        try
        {
          using (Stream fs = File.OpenRead(f))
          {
            SoapFormatter sf = new SoapFormatter();

            wc = (WidgetContainer)sf.Deserialize(fs);
          }
          updateMRU(name);
        }
        catch (Exception ex)
        {
          if (!silent)
          {
            Win32.ensureMainFormVisible();
            MessageBox.Show(String.Format("{0}\n{1}", Properties.Resources.IDS_ERR_LOADFAILED, ex.Message), MainForm.app.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
      else if (!silent)
      {
        Win32.ensureMainFormVisible();
        MessageBox.Show(Properties.Resources.IDS_ERR_FILEDOESNOTEXIST,  MainForm.app.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      return wc;
    }

    /// <summary>
    /// readMRU after the move drops the old name because its file no longer exists; the new name is
    /// not added to the MRU list.
    /// </summary>
    public bool rename(string from, string to, bool silent)
    {
      try
      {
        File.Move(fileFromName(from), fileFromName(to));
        readMRU();
        return true;
      }
      catch (Exception ex)
      {
        m_dbg.logException(0, ex, "Failed to rename '{0}' to '{1}'", from, to);
        if (!silent)
        {
          Win32.ensureMainFormVisible();
          MessageBox.Show(String.Format("{0}\n{1}", Properties.Resources.IDS_ERR_RENAMEFAILED, ex.Message), MainForm.app.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        
        }
      }
      return false;
    }


    public bool copy(string from, string to, bool silent)
    {
      try
      {
        // File.Copy is called without overwrite, so copying onto an existing name fails and
        // returns false.
        File.Copy(fileFromName(from), fileFromName(to));
        return true;
      }
      catch (Exception ex)
      {
        m_dbg.logException(0, ex, "Failed to copy '{0}' to '{1}'", from, to);
        if (!silent)
        {
          Win32.ensureMainFormVisible();
          MessageBox.Show(String.Format("{0}\n{1}", Properties.Resources.IDS_ERR_COPYFAILED, ex.Message), MainForm.app.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
      }
      return false;
    }

    public bool delete(string file, bool silent)
    {
      try
      {
        File.Delete(fileFromName(file));
        readMRU();
        return true;
      }
      catch (Exception ex)
      {
        m_dbg.logException(0, ex, "Failed to delete '{0}'", file);
        if (!silent)
        {
          Win32.ensureMainFormVisible();
          MessageBox.Show(String.Format("{0}\n{1}", Properties.Resources.IDS_ERR_DELETEFAILED, ex.Message), MainForm.app.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
      }
      return false;
    }

    public bool nameExist(string name)
    {
      string f = fileFromName(name);
      return File.Exists(f);

    }

    /// <summary>
    /// mruIdx is 1-based (1 to 6); an unused slot yields an empty string.
    /// </summary>
    public string nameFromMRU(int mruIdx)
    {
      return m_mru[mruIdx - 1];
    }

    /// <summary>
    /// Compacts valid entries to the front without writing back, e.g. MRU_1=A, MRU_2=B (file
    /// deleted), MRU_3=C gives {A, C, "", "", "", ""}.
    /// </summary>
    private void readMRU()
    {
      int j = 0;
      for (int i = 0; i < MRUCOUNT; i++)
      {
        m_mru[i] = "";
      }

      for (int i = 1; i <= MRUCOUNT; i++)
      {
        string name = Win32.myGetPrivateProfileString("DashBoard", String.Format("MRU_{0}", i), "", Win32.REGISTRY_DESTINATION.INI_USER);
        if (name != "" && nameExist(name))
          m_mru[j++] = name;
      }

      fillMRUbuttons();
    }

    private void fillMRUbuttons()
    {
      for (int i = 1; i <= MRUCOUNT; i++)
      {
        string s = String.Format("butMRU{0}", i);
        // Button i shows slot i-1 with its number as the keyboard accelerator; empty slots are
        // hidden and disabled.
        DevComponents.DotNetBar.ButtonItem but = (DevComponents.DotNetBar.ButtonItem)(MainForm.app.menuFileMRU.SubItems[s]);
        if (m_mru[i - 1] != "")
        {
          but.Text = String.Format("&{0}. {1}", i, m_mru[i - 1]);
          but.Enabled = but.Visible = true;
        }
        else
        {
          but.Enabled = but.Visible = false;
        }
      }
    }

    /// <summary>
    /// Moves the name to slot 0 by shifting the entries above its old position down one, e.g.
    /// {A,B,C,D,E,F} loading D gives {D,A,B,C,E,F}. An unknown name uses the last slot as its old
    /// position, so loading G gives {G,A,B,C,D,E} and F drops off. All six slots are then rewritten
    /// to the INI.
    /// </summary>
    private void updateMRU(string name)
    {
      int old = MRUCOUNT - 1;
      for(int i = 0; i < MRUCOUNT; i++)
      {
        if(m_mru[i] == name)
        {
          old = i;
          break;
        }
      }

      for (int i = old; i > 0; i--)
        m_mru[i] = m_mru[i - 1];

      m_mru[0] = name;

      for (int i = 1; i <= MRUCOUNT; i++)
      {
        Win32.myWritePrivateProfileString("DashBoard", String.Format("MRU_{0}", i), m_mru[i - 1], Win32.REGISTRY_DESTINATION.INI_USER);
      }
      fillMRUbuttons();
    }


    /// <summary>
    /// For example, "Sales" becomes the report path combined with "Sales.DASH".
    /// </summary>
    private string fileFromName(string name)
    {
      string folder = Win32.getReportPath();
      folder = System.IO.Path.Combine(folder, name + EXT);
      return folder;

    }

    /// <summary>
    /// Strips a leading report-folder prefix and a trailing extension, both case-insensitively;
    /// watcher names are relative, so for them usually only the extension goes, e.g. "Sales.dash"
    /// gives "Sales".
    /// </summary>
    private string nameFromFile(string file)
    {
      string folder = Win32.getReportPath().ToUpper();
      if (file.ToUpper().StartsWith(folder))
        file = file.Remove(0, folder.Length);

      if (file.ToUpper().EndsWith(EXT))
        file = file.Remove(file.Length - EXT.Length);

      return file;
    }

    /// <summary>
    /// Remove then Add moves the renamed entry to the end of m_files; the MRU list is reread
    /// because the old name may have been in it.
    /// </summary>
    void m_watcher_Renamed(object sender, RenamedEventArgs e)
    {
      m_files.Remove(nameFromFile(e.OldName));
      m_files.Add(nameFromFile(e.Name));
      if (dashFilesChanged != null)
        dashFilesChanged(this, new EventArgs());

      readMRU();
    }

    /// <summary>
    /// Appends without a duplicate check and does not reread the MRU list.
    /// </summary>
    void m_watcher_Created(object sender, FileSystemEventArgs e)
    {
      m_files.Add(nameFromFile(e.Name));
      if (dashFilesChanged != null)
        dashFilesChanged(this, new EventArgs());
    }

    /// <summary>
    /// Rereading the MRU list removes the deleted name from the menu on the next fill.
    /// </summary>
    void m_watcher_Deleted(object sender, FileSystemEventArgs e)
    {
      m_files.Remove(nameFromFile(e.Name));
      if (dashFilesChanged != null)
        dashFilesChanged(this, new EventArgs());

      readMRU();
    }
  }
}
