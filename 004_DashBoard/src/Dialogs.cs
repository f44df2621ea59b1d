/*
 * Four modal dialogs, each built in code: three handle dashboard names through a shared DashFiles
 * instance, which fills their lists and answers name and copy requests, and one picks an object
 * from the object browser. Callers show a dialog and, when it returns OK, read its public results
 * (fileName, copyFrom, editMode, selection, dataSource). FileName and FileSaveAs check the name in
 * their OK click handler and set DialogResult only when it passes, so a bad name keeps the dialog
 * open. FileOpen's OK closes at once but is enabled only while a list item is selected.
 * ObjBrowseDlg sends both its OK button and the browser's pick callback through pick, which closes
 * only on a non-null item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AuditTrailLib;
using AuditTrail;

namespace DashBoard
{
	/// <summary>
	/// Asks for a dashboard name: for a new dashboard (optionally a copy of an existing one,
	/// which is copied on OK) or for renaming the open one. A new name must not exist yet.
	/// </summary>
	public class FileName : Form
	{
		private TextBox m_name;
		private CheckBox m_copy;
		private ComboBox m_copyFrom;
		private DashFiles m_files;
		private bool m_rename;

		/// <summary>
		/// The dashboard to copy from; null for a new, empty dashboard.
		/// </summary>
		public string copyFrom;

		/// <summary>
		/// allowCopy adds the copy row, and the client height grows from 74 to 124 to fit it; both
		/// buttons are placed at ClientSize.Height - 34, so they sit at 40 or 90.
		/// </summary>
		public FileName(bool rename, DashFiles files, bool allowCopy)
		{
			m_rename = rename;
			m_files = files;
			Text = rename ? "Rename dashboard" : "New dashboard";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, allowCopy ? 124 : 74);

			Label label = new Label();
			label.Text = "Name:";
			label.SetBounds(10, 14, 60, 18);
			m_name = new TextBox();
			m_name.SetBounds(80, 10, 230, 21);
			Controls.Add(label);
			Controls.Add(m_name);

			if (allowCopy)
			{
				m_copy = new CheckBox();
				m_copy.Text = "Copy of:";
				m_copy.SetBounds(10, 44, 70, 20);
				m_copyFrom = new ComboBox();
				m_copyFrom.DropDownStyle = ComboBoxStyle.DropDownList;
				m_copyFrom.SetBounds(80, 43, 230, 21);
				m_copyFrom.Enabled = false;
				files.populateFileCombo(m_copyFrom);
				// The source combo is usable only while the box is checked, and ok_Click reads it
				// only in that case.
				m_copy.CheckedChanged += delegate { m_copyFrom.Enabled = m_copy.Checked; };
				Controls.Add(m_copy);
				Controls.Add(m_copyFrom);
			}

			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds(154, ClientSize.Height - 34, 75, 24);
			// OK gets no DialogResult of its own; ok_Click sets it after validation.
			ok.Click += ok_Click;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(235, ClientSize.Height - 34, 75, 24);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string fileName
		{
			// The name is trimmed, so "  a " becomes "a", and all checks in ok_Click run on the
			// trimmed text.
			get { return m_name.Text.Trim(); }
			set { m_name.Text = value; }
		}

		private void ok_Click(object sender, EventArgs e)
		{
			string name = fileName;
			// An empty name, or one with a character not allowed in file names, only returns focus
			// to the box, with no message.
			if (name.Length == 0 || name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
			{
				m_name.Focus();
				return;
			}
			// Only a new name must be unused; a rename skips this check. The warning shows the
			// name itself.
			if (!m_rename && m_files.nameExist(name))
			{
				MessageBox.Show(this, name, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// m_copy is null when the dialog was built without allowCopy. With the box checked but
			// nothing selected, SelectedItem is null, so no copy is made.
			copyFrom = (m_copy != null && m_copy.Checked) ? m_copyFrom.SelectedItem as string : null;
			// The copy runs before the dialog closes; if it fails the dialog stays open, and the
			// caller never sees OK.
			if (copyFrom != null && !m_files.copy(copyFrom, name, false))
			{
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// Picks a dashboard to open, and whether it opens in view or configuration mode.
	/// </summary>
	public class FileOpen : Form
	{
		private ListBox m_list;
		private RadioButton m_view;
		private RadioButton m_config;
		private Button m_ok;

		public FileOpen(DashFiles files)
		{
			Text = "Open dashboard";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 300);

			m_list = new ListBox();
			m_list.SetBounds(10, 10, 300, 200);
			files.populateFileListbox(m_list);
			// The handler is attached after the list is filled, so filling it does not fire while
			// m_ok is still unassigned.
			m_list.SelectedIndexChanged += delegate { m_ok.Enabled = m_list.SelectedItem != null; };
			m_list.DoubleClick += delegate { if (m_list.SelectedItem != null) DialogResult = DialogResult.OK; };

			m_view = new RadioButton();
			m_view.Text = "View mode";
			m_view.SetBounds(10, 218, 140, 20);
			m_view.Checked = true;
			m_config = new RadioButton();
			m_config.Text = "Configuration mode";
			m_config.SetBounds(10, 240, 160, 20);

			m_ok = new Button();
			m_ok.Text = "OK";
			m_ok.Enabled = false;
			// This button closes with OK directly; because it starts disabled and only a selection
			// enables it, fileName is non-null after OK, as it is after a double-click.
			m_ok.DialogResult = DialogResult.OK;
			m_ok.SetBounds(154, 266, 75, 24);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(235, 266, 75, 24);

			Controls.AddRange(new Control[] { m_list, m_view, m_config, m_ok, cancel });
			AcceptButton = m_ok;
			CancelButton = cancel;
		}

		public string fileName
		{
			get { return m_list.SelectedItem as string; }
		}

		public bool editMode
		{
			get { return m_config.Checked; }
			// Both radio buttons are set, so view and configuration mode always stay opposite.
			set { m_config.Checked = value; m_view.Checked = !value; }
		}
	}

	/// <summary>
	/// Asks for the name to save the dashboard under; an existing name is overwritten after a
	/// question.
	/// </summary>
	public class FileSaveAs : Form
	{
		private TextBox m_name;
		private ListBox m_list;
		private DashFiles m_files;

		public FileSaveAs(DashFiles files)
		{
			m_files = files;
			Text = "Save dashboard as";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 280);

			m_list = new ListBox();
			m_list.SetBounds(10, 10, 300, 190);
			files.populateFileListbox(m_list);
			// Clicking an existing name copies it into the box, so saving over it goes through the
			// Yes/No question in ok_Click.
			m_list.SelectedIndexChanged += delegate { if (m_list.SelectedItem != null) m_name.Text = (string)m_list.SelectedItem; };

			Label label = new Label();
			label.Text = "Name:";
			label.SetBounds(10, 212, 60, 18);
			m_name = new TextBox();
			m_name.SetBounds(80, 208, 230, 21);

			Button ok = new Button();
			ok.Text = "OK";
			ok.SetBounds(154, 246, 75, 24);
			ok.Click += ok_Click;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(235, 246, 75, 24);

			Controls.AddRange(new Control[] { m_list, label, m_name, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}

		public string fileName
		{
			get { return m_name.Text.Trim(); }
			set { m_name.Text = value; }
		}

		private void ok_Click(object sender, EventArgs e)
		{
			string name = fileName;
			if (name.Length == 0 || name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
			{
				m_name.Focus();
				return;
			}
			// An existing name closes with OK only on Yes; No leaves the dialog open for another
			// name.
			if (m_files.nameExist(name)
				&& DialogResult.Yes != MessageBox.Show(this, name, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
			{
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}

	public delegate void ITEMSELECTED(BrowseItem item);

	/// <summary>
	/// Dialog hosting the object browser; OK or a double-click picks the selected object.
	/// </summary>
	public class ObjBrowseDlg : Form
	{
		private CtrlObjectBrowser m_browser;
		private Button m_ok;

		/// <summary>
		/// The object picked, set when the dialog closes with OK.
		/// </summary>
		public BrowseItem selection;

		public ObjBrowseDlg(Config conf, dbglog dbg, BROWSEPANE panes)
		{
			Text = Properties.Resources.IDS_BRHEAD_OBJECT;
			ClientSize = new Size(520, 440);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowInTaskbar = false;

			m_browser = new CtrlObjectBrowser();
			m_browser.SetBounds(0, 0, 520, 400);
			m_browser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			m_ok = new Button();
			m_ok.Text = "OK";
			m_ok.Enabled = false;
			m_ok.SetBounds(354, 408, 75, 24);
			m_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			// OK hands the browser's current selection to pick, the same path the browser's own
			// pick callback takes.
			m_ok.Click += delegate { pick(m_browser.selectedItem()); };

			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(436, 408, 75, 24);
			cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			Controls.AddRange(new Control[] { m_browser, m_ok, cancel });
			CancelButton = cancel;

			m_browser.initialize(conf, dbg, panes);
			m_browser.onItemSelected = pick;
			// The browser reports the selected index; -1 (no selection) disables OK, and 0 or more
			// enables it.
			m_browser.onSelectionChanged = delegate(int index) { m_ok.Enabled = index >= 0; };
		}

		public DATASOURCE dataSource
		{
			// This passes the browser's data source through, so the caller can read it together
			// with selection after OK.
			get { return m_browser.dataSource; }
		}

		private void pick(BrowseItem item)
		{
			// A null item leaves the dialog open and keeps any earlier selection.
			if (item != null)
			{
				selection = item;
				DialogResult = DialogResult.OK;
			}
		}
	}
}
