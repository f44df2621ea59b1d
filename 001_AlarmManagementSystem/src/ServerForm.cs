/*
 * A Windows Forms dialog for viewing, adding, editing and deleting entries in a list of IGSSServer
 * objects that the caller passes in, together with the filter, operator and filter-group lists.
 * Because the lists are reference types, every Add or Remove here changes the caller's own lists.
 * Choosing a name in the server combo runs fillSelected, which makes that list entry the current
 * AMSServer and copies its values into the fields. Key-up and selection events then write the
 * field values straight back into the entry whose name matches both the name box and the combo.
 * Add builds a fresh server from the fields, and Close checks the fields before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Calendar;
using DevComponents.DotNetBar;

namespace AlarmManagementSystem
{
  public class ServerForm : Office2007Form
  {
    /// <summary>
    /// Shared with the caller and with FilterForm, so changes made in either dialog are visible to
    /// the other and to the caller.
    /// </summary>
    public System.Collections.Generic.List<IGSSServer> AMSServers;
    public List<Filter> AMSFilters;
    public List<Operator> AMSOperators;
    public List<FilterGroup> AMSGroups;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button bClose;
    private System.Windows.Forms.CheckBox checkDisable;
    private System.Windows.Forms.Button bTestServer;
    private System.Windows.Forms.TextBox tBUsername;
    private System.Windows.Forms.MaskedTextBox tBPassword;
    private System.Windows.Forms.ComboBox cBSystem;
    private _7TTextBox tBPort;
    private System.Windows.Forms.TextBox tBIPAddress;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox tBHostname;
    private System.Windows.Forms.TextBox tBDescription;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.ComboBox cBServername;
    private System.Windows.Forms.Button buttonDelete;
    private System.Windows.Forms.Button buttonAdd;
    private System.Windows.Forms.TextBox tBName;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Button buttonOpenFilters;
    private System.Windows.Forms.ComboBox cBFilters;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.CheckBox checkEnableBackup;
    /// <summary>
    /// The server shown in the fields. It is either an entry of AMSServers or a new object that has
    /// not been added to the list yet.
    /// </summary>
    public IGSSServer AMSServer;
    private Configuration cfg;
    public Configuration Cfg
    {
      get { return cfg; }
      set { cfg = value; }
    }

    private System.ComponentModel.IContainer components;

    public ServerForm(System.Collections.Generic.List<IGSSServer> AmsServers, List<Filter> AmsFilters, List<Operator> AmsOperators, List<FilterGroup> AmsGroups, string ServerName)
    {
      InitializeComponent();

      AMSServers = AmsServers;

      AMSFilters = AmsFilters;
      AMSOperators = AmsOperators;
      AMSGroups = AmsGroups;

      // The filter combo is ordered as the none entry, then groups with the group suffix, then
      // plain filter names. Add and the live-edit handler parse the choice by that suffix, so the
      // text format must match theirs.
      cBFilters.Items.Add(Properties.Resources._none_);
      foreach (FilterGroup group in AMSGroups)
        cBFilters.Items.Add(group.Name + " " + Properties.Resources._group_);
      foreach (Filter filter in AMSFilters)
        cBFilters.Items.Add(filter.Name);

      if (AMSServers.Count > 0)
      {
        foreach (IGSSServer server in AMSServers)
          cBServername.Items.Add(server.ServerName);

        if (ServerName != null)
        {
          // fillFields below reads AMSServer, which this path does not assign directly. It relies
          // on the Text assignment selecting the listed name, whose SelectedIndexChanged handler
          // runs fillSelected.
          cBServername.Text = ServerName;
        }
        else
        {
          AMSServer = new IGSSServer();
          cBServername.Text = Properties.Resources.EnterNewServer;
          cBFilters.Text = Properties.Resources._none_;
        }
      }
      else
      {
        AMSServer = new IGSSServer();

        cBServername.Text = Properties.Resources.EnterNewServer;
        cBFilters.Text = Properties.Resources._none_;
      }

      fillFields();
    }

    /// <summary>
    /// Does nothing when the combo text names no listed server, so the current AMSServer and fields
    /// stay as they are.
    /// </summary>
    public void fillSelected()
    {
      IGSSServer server = getServerByName(cBServername.Text);

      if (server != null)
      {
        AMSServer = server;
        fillFields();
      }
    }

    /// <summary>
    /// Copies every property of AMSServer into its control. A filter takes precedence over a filter
    /// group, and the none entry is shown when neither is set.
    /// </summary>
    public void fillFields()
    {
      tBName.Text = AMSServer.ServerName;
      cBSystem.Text = AMSServer.ServerType.ToString();
      tBHostname.Text = AMSServer.HostName;
      tBIPAddress.Text = AMSServer.IpAddress;
      tBPort.Text = AMSServer.Port.ToString();
      tBUsername.Text = AMSServer.Username;
      tBPassword.Text = AMSServer.Password;
      tBDescription.Text = AMSServer.Description;
      checkDisable.Checked = AMSServer.Disable;
      if (AMSServer.Filter != null)
        cBFilters.Text = AMSServer.Filter.Name;
      else if (AMSServer.FilterGroup != null)
        cBFilters.Text = AMSServer.FilterGroup.Name + " " + Properties.Resources._group_;
      else cBFilters.Text = Properties.Resources._none_;
    }

    /// <summary>
    /// Removes only the first server whose name equals the combo text, and only after the user
    /// answers Yes. Answering No returns without touching the list or the fields.
    /// </summary>
    private void buttonDelete_Click(object sender, System.EventArgs e)
    {
      if (cBServername.Text.Length > 0)
        foreach (IGSSServer server in AMSServers)
          if (cBServername.Text == server.ServerName)
          {
            if (MessageBoxEx.Show(Properties.Resources.DeleteServer + " \"" + cBServername.Text + "\" " + Properties.Resources.fromConf,
              "AMS: " + Properties.Resources.DeleteWarning, MessageBoxButtons.YesNo,
              MessageBoxIcon.Question) == DialogResult.No)
              return;
            AMSServers.Remove(server);
            cBServername.Items.Remove(server.ServerName);
            // Leaving the loop right after Remove is required, because continuing a foreach over a
            // List that has just been modified throws InvalidOperationException.
            break;
          }

      if (cBServername.Items.Count > 0)
      {
        // The combo is sorted, so this shows the alphabetically first remaining server. Because
        // the text is a listed item, it is selected and its fields are reloaded.
        cBServername.Text = cBServername.Items[0].ToString();
      }
      else
      {
        // New Server form
        cBServername.Text = Properties.Resources.EnterNewServer;

        tBDescription.Text = "";
        tBHostname.Text = "";
        tBIPAddress.Text = "";
        tBName.Text = "";
        tBPassword.Text = "";
        tBUsername.Text = "";
        cBFilters.Text = Properties.Resources._none_;
        checkDisable.Checked = false;

        tBName.Focus();
      }
    }
    
    private void buttonAdd_Click(object sender, System.EventArgs e)
    {
      // Clearing AcceptButton stops Enter from triggering Add again until tBName_KeyUp sets it
      // back.
      AcceptButton = null;
      AMSServer = new IGSSServer();

      AMSServer.ServerName = tBName.Text;

      // Casts the combo index directly to the enum, so the item order in cBSystem must follow the
      // numeric values of ServerTypes.
      AMSServer.ServerType = (ServerTypes)cBSystem.SelectedIndex;

      AMSServer.HostName = tBHostname.Text;

      AMSServer.IpAddress = tBIPAddress.Text;

      // An empty or non-numeric port leaves the new server's default port in place.
      int port;
      if (int.TryParse(tBPort.Text, out port))
        AMSServer.Port = port;

      AMSServer.Username = tBUsername.Text;

      AMSServer.Password = tBPassword.Text;

      AMSServer.Filter = null;
      // Example of parsing a group entry: the text "Plant A " followed by the suffix is cut before
      // the suffix to give "Plant A ", and Trim turns that into "Plant A" before it is compared
      // with group names.
      if (cBFilters.Text.EndsWith(Properties.Resources._group_))
      {
        string filterGroupName = cBFilters.Text.Substring(0, cBFilters.Text.IndexOf(Properties.Resources._group_));

        foreach (FilterGroup filterGroup in AMSGroups)
        {
          if (filterGroup.Name == filterGroupName.Trim())
          {
            AMSServer.setFilterGroup(filterGroup);
            break;
          }
        }
      }
      else
      {
        // The none entry, or any text that matches no filter name, leaves the new server without a
        // filter.
        foreach (Filter filter in AMSFilters)
        {
          if (filter.Name == cBFilters.Text)
          {
            AMSServer.setFilter(filter);
            break;
          }
        }
      }

      AMSServer.Description = tBDescription.Text;

      AMSServer.Disable = checkDisable.Checked;
      
      // Duplicate names are found with ordinal, case-sensitive equality, so "Srv" and "srv" count
      // as two separate servers.
      if (tBName.Text.Trim().Length > 0)
      {
        IGSSServer server = getServerByName(tBName.Text);
        if (server != null)
        {
          DevComponents.DotNetBar.MessageBoxEx.Show(Properties.Resources.ServerWithName + " \"" + server.ServerName + "\" " + Properties.Resources.alreadyExists);
        }
        else
        {
          AMSServer.ServerName = tBName.Text;
          AMSServers.Add(AMSServer);
          cBServername.Items.Add(AMSServer.ServerName);
          cBServername.Text = tBName.Text;
          // Reloads the fields from the object that was just added, which also makes it the
          // current AMSServer.
          fillSelected();
        }
      }
      else
      {
        if (tBHostname.Text.Trim().Length > 0)
        {
          AMSServer.ServerName = tBHostname.Text + " (" + cBSystem.Text + ")";
        }
        else if (tBIPAddress.Text.Trim().Length > 7) // not 0.0.0.0
        {
          AMSServer.ServerName = tBIPAddress.Text + " (" + cBSystem.Text + ")";
        }
        else return;

        if (getServerByName(AMSServer.ServerName) == null)
        {
          AMSServers.Add(AMSServer);
          cBServername.Items.Add(AMSServer.ServerName);
          cBServername.Text = AMSServer.ServerName;
          fillSelected();
        }
        else
          MessageBoxEx.Show(Properties.Resources.ServerWithName + " \"" + AMSServer.ServerName + "\" " + Properties.Resources.alreadyExists,
            "AMS: " + Properties.Resources.ServerConfiguration, MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
      }
    }

    /// <summary>
    /// Blocks closing when a name is set but there is neither a host nor an IP address of at least
    /// 7 characters, or when the port is empty.
    /// </summary>
    private void bClose_Click(object sender, System.EventArgs e)
    {
      if (tBIPAddress.Text.Trim().Length < 7 && tBHostname.Text.Trim().Length < 1 &&
        tBName.Text.Trim().Length > 0)
      {
        MessageBoxEx.Show(Properties.Resources.eitherHostOrIP, "AMS: " + Properties.Resources.ServerConfiguration, MessageBoxButtons.OK,
          MessageBoxIcon.Warning);
        tBHostname.Focus();
        return;
      }

      if (tBPort.Text.Trim().Length < 1)
      {
        MessageBoxEx.Show(Properties.Resources.PortMustBeSet, "AMS: " + Properties.Resources.ServerConfiguration, MessageBoxButtons.OK,
          MessageBoxIcon.Warning);
        tBPort.Focus();
        return;
      }

      // A typed name that is not in the list means the fields hold an unsaved server. Yes adds it,
      // No closes and discards it, and Cancel keeps the dialog open.
      if (tBName.Text.Trim().Length > 0 && getServerByName(tBName.Text) == null)
      {
        DialogResult result = MessageBoxEx.Show(
          Properties.Resources.Server + " \"" + tBName.Text + "\" " + Properties.Resources.notAdded +
          "\n\n" + Properties.Resources.SaveThisServer + "?", "AMS: " + Properties.Resources.Server.ToString() +
          Properties.Resources._notSaved, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        
        if (result.Equals(DialogResult.Cancel))
          return;
        
        if (result.Equals(DialogResult.Yes))
          buttonAdd_Click(null, null);
      }

      Close();
    }

    /// <summary>
    /// Live edit: runs only when the name box and the combo show the same name and a listed server
    /// has that name. It then overwrites that entry in place, so there is no separate save step.
    /// Several handlers call it with null arguments, which it never reads.
    /// </summary>
    private void tBTextField_KeyUp(object sender, KeyEventArgs e)
    {
      IGSSServer server = getServerByName(tBName.Text);
      if (cBServername.Text == tBName.Text && server != null)
      {
        server.ServerName = cBServername.Text;
        server.ServerType = (ServerTypes)cBSystem.SelectedIndex;
        server.HostName = tBHostname.Text;
        server.IpAddress = tBIPAddress.Text;
        int port;
        if (int.TryParse(tBPort.Text, out port))
          server.Port = port;
        server.Username = tBUsername.Text;
        server.Password = tBPassword.Text;
        // Both filter links are cleared first, so an empty combo text, or one that matches no
        // filter or group, leaves the server with neither.
        server.Filter = null;
        server.FilterName = "";
        server.FilterGroup = null;
        server.FilterGroupName = "";
        if (cBFilters.Text.Length > 0)
        {
          if (cBFilters.Text.EndsWith(Properties.Resources._group_))
          {
            string filterGroupName = cBFilters.Text.Substring(0, cBFilters.Text.IndexOf(Properties.Resources._group_));

            foreach (FilterGroup filterGroup in AMSGroups)
            {
              if (filterGroup.Name == filterGroupName.Trim())
              {
                server.setFilterGroup(filterGroup);
                break;
              }
            }
          }
          else
          {
            foreach (Filter filter in AMSFilters)
            {
              if (filter.Name == cBFilters.Text)
              {
                server.setFilter(filter);
                break;
              }
            }
          }
        }

        server.Description = tBDescription.Text;
        server.Disable = checkDisable.Checked;
      }
    }

    /// <summary>
    /// Writes the flag to the server named in tBName at once. Disabling a server also unchecks the
    /// backup option and locks it.
    /// </summary>
    private void checkDisable_CheckedChanged(object sender, System.EventArgs e)
    {

      IGSSServer server = getServerByName(tBName.Text);
      if (server != null)
      {
        server.Disable = checkDisable.Checked;
      }

      if (checkDisable.Checked)
      {
        checkEnableBackup.Enabled = false;
        checkEnableBackup.Checked = false;
      }
      else
      {
        checkEnableBackup.Enabled = true;
      }
    }

    private void checkEnableBackup_CheckedChanged(object sender, EventArgs e)
    {
      IGSSServer server = getServerByName(tBName.Text);
    }

    /// <summary>
    /// A committed system choice goes through the same live-edit path as a key-up in the text
    /// fields.
    /// </summary>
    private void cBSystem_SelectionChangeCommitted(object sender, EventArgs e)
    {
      tBTextField_KeyUp(sender, null);
    }

    /// <summary>
    /// Does a linear search that returns the first server whose name matches exactly, or null when
    /// no server matches.
    /// </summary>
    private IGSSServer getServerByName(string serverName)
    {
      foreach (IGSSServer srv in AMSServers)
        if (srv.ServerName == serverName)
          return srv;
      return null;
    }

    private void cBServername_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      fillSelected();
    }

    private void tBName_KeyUp(object sender, KeyEventArgs e)
    {
      // Add is only if not already exists
      if (tBName.Text.Trim().Length > 0 && tBName.Text != cBServername.Text)
        AcceptButton = buttonAdd;
      else
        AcceptButton = null;

      // After the AcceptButton decision, the typed name also goes through the live-edit path.
      tBTextField_KeyUp(sender, null);
    }

    private void cBServername_KeyUp(object sender, KeyEventArgs e)
    {
      // Navigation keys (Next and Prior are Page Down and Page Up) only move through the list, so
      // they must not rename the current server.
      if (e.KeyCode.Equals(Keys.Down) || e.KeyCode.Equals(Keys.Tab) || e.KeyCode.Equals(Keys.Up) || e.KeyCode.Equals(Keys.Next) ||
        e.KeyCode.Equals(Keys.Prior) || e.KeyCode.Equals(Keys.End) || e.KeyCode.Equals(Keys.Home) || e.KeyCode.Equals(Keys.Left) ||
        e.KeyCode.Equals(Keys.Right)) return;

      // Text that matches no listed server renames the current AMSServer and mirrors the new name
      // into tBName. Text that matches an existing server is reverted, so two entries cannot share
      // a name.
      if (getServerByName(cBServername.Text) == null)
      {
        // The index is -1 when AMSServer has not been added to the list, and then only the name
        // fields change.
        int index = cBServername.Items.IndexOf(AMSServer.ServerName);
        if (index >= 0)
        {
          cBServername.Items.RemoveAt(index);
          cBServername.Items.Add(cBServername.Text);
        }

        AMSServer.ServerName = cBServername.Text;
        tBName.Text = cBServername.Text;
      }
      else
        cBServername.Text = AMSServer.ServerName;
    }

    private void ServerForm_Shown(object sender, EventArgs e)
    {
      tBName.Focus();
    }

    /// <summary>
    /// A filter change applies to the current server through live edit; both filter handlers pass
    /// null arguments.
    /// </summary>
    private void cBFilters_SelectedIndexChanged(object sender, EventArgs e)
    {
      tBTextField_KeyUp(null, null);
    }

    private void cBFilters_TextUpdate(object sender, EventArgs e)
    {
      tBTextField_KeyUp(null, null);
    }

    /// <summary>
    /// Opens the filter editor modally on the same lists, passed by ref. Afterwards the combo is
    /// rebuilt in the constructor's none/groups/filters order, because filters or groups may have
    /// been added, renamed or removed in the editor.
    /// </summary>
    private void buttonOpenFilters_Click(object sender, EventArgs e)
    {
      FilterForm filterForm = null;
      filterForm = new FilterForm(ref AMSFilters, ref AMSOperators, ref AMSServers);
      filterForm.TheFilter = AMSServer.Filter;
      filterForm.TheGroups = AMSGroups;
      filterForm.Cfg = Cfg;
      filterForm.ShowDialog();

      cBFilters.Items.Clear();
      cBFilters.Items.Add(Properties.Resources._none_);
      foreach (FilterGroup group in AMSGroups)
        cBFilters.Items.Add(group.Name + " " + Properties.Resources._group_);
      foreach (Filter filter in AMSFilters)
        cBFilters.Items.Add(filter.Name);

      // The filter last chosen in the editor wins. If there is none, the selection falls back to
      // the server's group and then to the none entry.
      if (filterForm.TheFilter != null)
        cBFilters.Text = filterForm.TheFilter.Name;
      else if (AMSServer.FilterGroup != null)
        cBFilters.Text = AMSServer.FilterGroup.Name + " " + Properties.Resources._group_;
      else
        cBFilters.Text = Properties.Resources._none_;
    }

    private void cBServername_KeyDown(object sender, KeyEventArgs e)
    {
      // Do not allow to remove this name
      if (cBServername.Text == Properties.Resources.EnterNewServer) e.SuppressKeyPress = true;
    }

    /// <summary>
    /// The help button, the F1 request and the title-bar help button all open the same help, keyed
    /// by the form name.
    /// </summary>
    private void buttonHelp_Click(object sender, EventArgs e)
    {
      AmsHelp.ShowFormHelp(this, 
        this.Name, "AMS");
    }

    private void ServerForm_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      AmsHelp.ShowFormHelp(this, this.Name, "AMS");
    }

    private void ServerForm_HelpButtonClicked(object sender, CancelEventArgs e)
    {
      AmsHelp.ShowFormHelp(this, this.Name, "AMS");
    }

    /// <summary>
    /// Disposes the designer's component container together with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Designer stuff
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerForm));
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.tBUsername = new System.Windows.Forms.TextBox();
      this.tBPassword = new System.Windows.Forms.MaskedTextBox();
      this.bClose = new System.Windows.Forms.Button();
      this.checkDisable = new System.Windows.Forms.CheckBox();
      this.bTestServer = new System.Windows.Forms.Button();
      this.cBSystem = new System.Windows.Forms.ComboBox();
      this.tBIPAddress = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.tBHostname = new System.Windows.Forms.TextBox();
      this.tBDescription = new System.Windows.Forms.TextBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.tBPort = new _7TTextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.cBServername = new System.Windows.Forms.ComboBox();
      this.buttonDelete = new System.Windows.Forms.Button();
      this.buttonAdd = new System.Windows.Forms.Button();
      this.tBName = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.buttonOpenFilters = new System.Windows.Forms.Button();
      this.cBFilters = new System.Windows.Forms.ComboBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label11 = new System.Windows.Forms.Label();
      this.checkEnableBackup = new System.Windows.Forms.CheckBox();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.SuspendLayout();
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      this.groupBox1.Controls.Add(this.tBUsername);
      this.groupBox1.Controls.Add(this.tBPassword);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label6);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      resources.ApplyResources(this.tBUsername, "tBUsername");
      this.tBUsername.Name = "tBUsername";
      this.tBUsername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBTextField_KeyUp);
      this.tBPassword.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
      resources.ApplyResources(this.tBPassword, "tBPassword");
      this.tBPassword.Name = "tBPassword";
      this.tBPassword.UseSystemPasswordChar = true;
      this.tBPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBTextField_KeyUp);
      resources.ApplyResources(this.bClose, "bClose");
      this.bClose.Name = "bClose";
      this.bClose.UseVisualStyleBackColor = true;
      this.bClose.Click += new System.EventHandler(this.bClose_Click);
      resources.ApplyResources(this.checkDisable, "checkDisable");
      this.checkDisable.Name = "checkDisable";
      this.checkDisable.UseVisualStyleBackColor = true;
      this.checkDisable.CheckedChanged += new System.EventHandler(this.checkDisable_CheckedChanged);
      resources.ApplyResources(this.bTestServer, "bTestServer");
      this.bTestServer.Name = "bTestServer";
      this.bTestServer.TabStop = false;
      this.bTestServer.UseVisualStyleBackColor = true;
      this.cBSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cBSystem, "cBSystem");
      this.cBSystem.FormattingEnabled = true;
      this.cBSystem.Items.AddRange(new object[] {
            resources.GetString("cBSystem.Items")});
      this.cBSystem.Name = "cBSystem";
      this.cBSystem.SelectionChangeCommitted += new System.EventHandler(this.cBSystem_SelectionChangeCommitted);
      resources.ApplyResources(this.tBIPAddress, "tBIPAddress");
      this.tBIPAddress.Name = "tBIPAddress";
      this.tBIPAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBTextField_KeyUp);
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      resources.ApplyResources(this.tBHostname, "tBHostname");
      this.tBHostname.Name = "tBHostname";
      this.tBHostname.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBTextField_KeyUp);
      resources.ApplyResources(this.tBDescription, "tBDescription");
      this.tBDescription.Name = "tBDescription";
      this.tBDescription.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBTextField_KeyUp);
      this.groupBox2.Controls.Add(this.tBHostname);
      this.groupBox2.Controls.Add(this.label8);
      this.groupBox2.Controls.Add(this.tBIPAddress);
      this.groupBox2.Controls.Add(this.tBPort);
      this.groupBox2.Controls.Add(this.groupBox1);
      this.groupBox2.Controls.Add(this.label5);
      this.groupBox2.Controls.Add(this.label3);
      this.groupBox2.Controls.Add(this.label2);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      this.tBPort.InputType = _7TTextBox.NumEditType.Integer;
      resources.ApplyResources(this.tBPort, "tBPort");
      this.tBPort.Name = "tBPort";
      this.tBPort.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBTextField_KeyUp);
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      this.cBServername.FormattingEnabled = true;
      resources.ApplyResources(this.cBServername, "cBServername");
      this.cBServername.Name = "cBServername";
      this.cBServername.Sorted = true;
      this.cBServername.SelectedIndexChanged += new System.EventHandler(this.cBServername_SelectedIndexChanged);
      this.cBServername.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cBServername_KeyUp);
      this.cBServername.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cBServername_KeyDown);
      resources.ApplyResources(this.buttonDelete, "buttonDelete");
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.UseVisualStyleBackColor = true;
      this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
      resources.ApplyResources(this.buttonAdd, "buttonAdd");
      this.buttonAdd.Name = "buttonAdd";
      this.buttonAdd.UseVisualStyleBackColor = true;
      this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
      resources.ApplyResources(this.tBName, "tBName");
      this.tBName.Name = "tBName";
      this.tBName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBName_KeyUp);
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      resources.ApplyResources(this.buttonOpenFilters, "buttonOpenFilters");
      this.buttonOpenFilters.Name = "buttonOpenFilters";
      this.buttonOpenFilters.UseVisualStyleBackColor = true;
      this.buttonOpenFilters.Click += new System.EventHandler(this.buttonOpenFilters_Click);
      this.cBFilters.FormattingEnabled = true;
      resources.ApplyResources(this.cBFilters, "cBFilters");
      this.cBFilters.Name = "cBFilters";
      this.cBFilters.SelectedIndexChanged += new System.EventHandler(this.cBFilters_SelectedIndexChanged);
      this.cBFilters.TextUpdate += new System.EventHandler(this.cBFilters_TextUpdate);
      this.groupBox3.Controls.Add(this.buttonOpenFilters);
      this.groupBox3.Controls.Add(this.cBFilters);
      this.groupBox3.Controls.Add(this.label11);
      resources.ApplyResources(this.groupBox3, "groupBox3");
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      resources.ApplyResources(this.checkEnableBackup, "checkEnableBackup");
      this.checkEnableBackup.Name = "checkEnableBackup";
      this.checkEnableBackup.UseVisualStyleBackColor = true;
      this.checkEnableBackup.CheckedChanged += new System.EventHandler(this.checkEnableBackup_CheckedChanged);
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.Controls.Add(this.checkEnableBackup);
      this.Controls.Add(this.groupBox3);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.tBName);
      this.Controls.Add(this.buttonDelete);
      this.Controls.Add(this.buttonAdd);
      this.Controls.Add(this.cBServername);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.tBDescription);
      this.Controls.Add(this.cBSystem);
      this.Controls.Add(this.bTestServer);
      this.Controls.Add(this.checkDisable);
      this.Controls.Add(this.bClose);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ServerForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ServerForm_HelpButtonClicked);
      this.Shown += new System.EventHandler(this.ServerForm_Shown);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ServerForm_HelpRequested);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
