/*
 * Runs the main dashboard window's ribbon commands: startup checks, opening, creating, saving,
 * renaming and deleting dashboards, switching between view and configuration mode, progress
 * reporting, and starting print or preview. The currently displayed dashboard is held in
 * m_widgetContainer, which is null when none is open, and m_editMode decides which commands are
 * shown. Commands that replace the dashboard first call checkDirtyAndQuerySave, then
 * changeWidgetContainer detaches the old dashboard and attaches the new one, and enableControls
 * then recomputes every ribbon control from that state. The print buttons set m_printMode and
 * m_screenDump before calling print or PrintPreview, which both run printDocument1.
 */
namespace DashBoard
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using System.IO;
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using AuditTrailLib;
	using AuditTrail;
	using APPTHEME = IGSSdefines.APPTHEME;

	public partial class MainForm : Office2007RibbonForm, IMessageFilter
	{
		/// <summary>
		/// Matches the signature of showProgress, so a call made off the UI thread can be forwarded
		/// through Invoke to doShowProgress.
		/// </summary>
		public delegate void invokeShowProgress(int maxValue, int thisValue, string toShow, bool inError, bool allowCancel);
		/// <summary>
		/// Parameterless delegate used to move the dashFilesChanged notification onto the form's
		/// thread.
		/// </summary>
		public delegate void dashFileChanged();

		// Printing variables
		PageSettings m_pageSettings = new PageSettings();
		/// <summary>
		/// Both settings objects are assigned to printDocument1 before every print and preview, so
		/// choices made in the print dialog carry over to later jobs in the session.
		/// </summary>
		PrinterSettings m_printSettings = new PrinterSettings();

		/// <summary>
		/// Stores the instance in app before anything else runs, then widens the offset and graph
		/// time-span pickers to the full TimeSpan range so negative spans are accepted.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
			app = this;

			timeSpanOfs.MinValue = TimeSpan.MinValue;
			timeSpanOfs.MaxValue = TimeSpan.MaxValue;
			timeSpanGraph.MinValue = TimeSpan.MinValue;
			timeSpanGraph.MaxValue = TimeSpan.MaxValue;

			// Cleared here, set by butCancel_Click, and consumed and reset by showProgress.
			m_cancel = false;
			m_dbg = new dbglog(FACILITY.DASHBOARD);
			m_widgetContainer = null;
			m_dashFiles = new DashFiles();
			m_conf = new Config();
			// Keeps the designer caption so updateCaption can put the dashboard name in front of
			// it without building on a caption that already has one.
			m_caption = Text;
			m_dbg.logEvent(0, "Dashboard started");
		}

		/// <summary>
		/// Startup runs in a fixed order: report folder check, theme, ribbon setup, file lists,
		/// printer and window position, the message filter, the configuration load, and finally the
		/// choice of the first dashboard. Either failure check closes the form and returns early.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			string reportPath = Win32.getReportPath();

			// Without the report folder the form closes before the theme, the file lists or the
			// message filter are set up.
			if (!Directory.Exists(reportPath))
			{
				Win32.ensureMainFormVisible();
				MessageBox.Show(string.Format(Properties.Resources.IDS_ERR_FAILEDCONF3, reportPath),
												Text,
												MessageBoxButtons.OK,
												MessageBoxIcon.Error
				);

				Close();
				return;
			}

			setupTheme();

			// Load the default layout for the QuickAccessToolbar 
			ribbonControl.QatLayout = Win32.myGetPrivateProfileString("DashBoard", "QATSETUP", "0", Win32.REGISTRY_DESTINATION.INI_USER);

			// Setup timePicker range.
			timeSpanPicker.MinValue = new TimeSpan(0, 0, 0, 0);
			// Unlike the offset and graph pickers set in the constructor, this picker starts at
			// zero, so negative spans are not allowed here.
			timeSpanPicker.MaxValue = TimeSpan.MaxValue;

			ribbonTabView.Select();
			ribbonControl.RecalcLayout();

			// List File names on Combobox. 
			m_dashFiles.populateFileCombo(comboDashDesign);
			m_dashFiles.populateFileCombo(comboDashView);
			// Subscribed only after the first fill of both combos, so that fill raises no refresh.
			m_dashFiles.dashFilesChanged += new EventHandler<EventArgs>(dashFiles_dashFilesChanged);

			// Initialise the Print settings and Page Setup
			InitPrinter();
			loadPosition();

			// The form implements IMessageFilter, so this registers it to see application messages
			// before they are dispatched.
			Application.AddMessageFilter(this);

			enableControls();
			// Lets the window paint before the configuration load, which may show a message box.
			Application.DoEvents();

			if (m_conf.load() == false)
			{
				Win32.ensureMainFormVisible();
				MessageBox.Show(string.Format("{0}\n{1}", Properties.Resources.IDS_ERR_FAILEDCONF1, Properties.Resources.IDS_ERR_FAILEDCONF2),
												Text,
												MessageBoxButtons.OK,
												MessageBoxIcon.Error
				);

				Close();
				return;
			}

			// Chooses the first dashboard. With no dashboard files, edit mode is switched on so
			// the user can create one. A default file that appears in the view combo is selected.
			// Otherwise the open dialog is shown.
			if (m_dashFiles.m_files.Count == 0)
			{
				m_editMode = true;
			}
			else if (m_dashFiles.defaultFile != null && -1 != comboDashView.Items.IndexOf(m_dashFiles.defaultFile))
			{
				comboDashView.SelectedItem = m_dashFiles.defaultFile;
			}
			else
			{
				buttonFileOpen_Click(this, new EventArgs());
			}
			
			// Called a second time so the ribbon reflects the edit mode or dashboard chosen just
			// above.
			enableControls();

			themeTimer.Interval = 2000; // 2 seconds
			themeTimer.Start();

			// Set only after a successful load, because both early returns leave it unset.
			m_initialised = true;
		}

		public void hidePeriod()
		{
			labelPeriod.Visible = false;
		}

		/// <summary>
		/// "G" prints each time as the current culture's short date with long time.
		/// </summary>
		public void showPeriod(DateTime dtStart, DateTime dtEnd)
		{
			labelPeriod.Text = string.Format("{0:G} -> {1:G}", dtStart, dtEnd);
			labelPeriod.Visible = true;
		}

		/// <summary>
		/// May be called from any thread. The cancel check runs first and on the calling thread, so
		/// a cancellable worker is stopped by cancelExeption at its next progress report. The flag
		/// is cleared before the throw so the next operation does not abort at once. Invoke is
		/// synchronous, so the caller waits until the UI has been updated.
		/// </summary>
		public void showProgress(int maxValue, int thisValue, string toShow, bool inError, bool allowCancel)
		{
			if (allowCancel && m_cancel)
			{
				m_cancel = false;
				throw new cancelExeption();
			}
			if (InvokeRequired)
			{
				Invoke(new invokeShowProgress(doShowProgress), new object[] { maxValue, thisValue, toShow, inError, allowCancel });
			}
			else
			{
				doShowProgress(maxValue, thisValue, toShow, inError, allowCancel);
			}
		}

		void doShowProgress(int maxValue, int thisValue, string toShow, bool inError, bool allowCancel)
		{
			// A maximum of zero or less hides the bar but still updates the status text.
			if (maxValue <= 0)
			{
				pgrsStatus.Visible = false;
			}
			else
			{
				// Grows the maximum when the value overshoots. For example, maximum 30 and value
				// 45 give 30 + 45 + 10 = 85, so the bar shows about half full instead of receiving
				// a value above its maximum.
				if (thisValue > maxValue) maxValue += thisValue + (maxValue / 3);

				if (pgrsStatus.Maximum != maxValue)
				{
					pgrsStatus.Maximum = maxValue;
				}
				pgrsStatus.Value = thisValue;
				pgrsStatus.Visible = true;
			}
			// The cancel button is shown only while the current operation allows cancelling.
			butCancel.Visible = allowCancel;

			labelStatus.Text = toShow;
			labelStatus.ForeColor = inError ? Color.Red : SystemColors.ControlText;

			// Pumps messages so the label repaints and a click on butCancel can be handled; that
			// click sets m_cancel, which is checked on the next showProgress call.
			Application.DoEvents();

			// Reaching the maximum exactly hides the bar (value 10 of 10). After the overshoot
			// adjustment above, maxValue is larger than thisValue, so the bar stays visible.
			if (maxValue > 0 && maxValue == thisValue)
			{
				pgrsStatus.Visible = false;
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Reads the theme from the user INI file. Values other than the three handled cases leave
		/// the ribbon's colour scheme unchanged but are still passed to an open dashboard.
		/// </summary>
		private void setupTheme()
		{
			m_theme = (APPTHEME)Win32.myGetPrivateProfileInt("IGSS", "Theme", 1, Win32.REGISTRY_DESTINATION.INI_USER);
			switch (m_theme)
			{
			case APPTHEME.Blue:
				RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue);
				break;
			case APPTHEME.Black:
				RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
				break;
			case APPTHEME.Silver:
				RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Silver);
				break;
			}
			if (m_widgetContainer != null)
			{
				m_widgetContainer.setupTheme(m_theme);
			}
		}

		/// <summary>
		/// Invoke runs the refresh on the form's thread and waits for it, so the combo boxes are
		/// only changed from that thread.
		/// </summary>
		void dashFiles_dashFilesChanged(object sender, EventArgs e)
		{
			Invoke(new dashFileChanged(mydashFiles_dashFilesChanged));
		}

		/// <summary>
		/// Refills both combos and keeps the open dashboard selected. If its name is no longer in
		/// the list, the name is added back to both combos and the dashboard is saved under that
		/// name.
		/// </summary>
		void mydashFiles_dashFilesChanged()
		{
			string name = (m_widgetContainer != null) ? m_widgetContainer.Name : null;

			m_dashFiles.populateFileCombo(comboDashDesign);
			m_dashFiles.populateFileCombo(comboDashView);

			if (name != null)
			{
				if (-1 == comboDashView.Items.IndexOf(name))
				{
					comboDashDesign.Items.Add(name);
					comboDashView.Items.Add(name);
					comboDashView.SelectedItem = name;
					comboDashDesign.SelectedItem = name;

					m_dashFiles.save(m_widgetContainer, name, true);
				}
				else
				{
					comboDashView.SelectedItem = name;
					comboDashDesign.SelectedItem = name;
				}
			}
		}

		/// <summary>
		/// When nothing is selected, the configuration tab opens in edit mode unless the view tab
		/// is already checked; otherwise the view tab opens.
		/// </summary>
		void widgetContainer_selectionChanged(object sender, selChgEventArg e)
		{
			if (e.anySelected == false)
			{
				// Convenient point to open the appropriate ribbon tab.
				if (m_editMode && ribbonTabView.Checked == false)
				{
					ribbonTabConfig.Select();
				}
				else
				{
					ribbonTabView.Select();
				}
			}
			enableControls();
			ribbonDataListColumns.RecalcLayout();
			ribbonControl.RecalcLayout();
		}

		void widgetContainer_dirtyChanged(object sender, EventArgs e)
		{
			enableControls();
		}

		/// <summary>
		/// Returns No without asking when no dashboard is open, it has no changes, or the form is
		/// in view mode. Otherwise the user chooses Yes, No or Cancel. Callers save on Yes and
		/// abort on Cancel. Because of the first case, a Yes answer implies that m_widgetContainer
		/// is not null.
		/// </summary>
		private DialogResult checkDirtyAndQuerySave()
		{
			DialogResult answer;
			if (m_widgetContainer == null || !m_widgetContainer.dirty || !m_editMode)
			{
				answer = DialogResult.No;
			}
			else
			{
				Win32.ensureMainFormVisible();

				string qs = string.Format("{0}\n{1}", Properties.Resources.IDS_WARN_SAVECLOSE1, Properties.Resources.IDS_WARN_SAVECLOSE2);
				answer = MessageBox.Show(qs, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
			}
			return answer;
		}

		/// <summary>
		/// Accepts null to leave the form empty. The old dashboard's widgets are deselected and its
		/// ribbon items removed before it leaves the panel and is terminated. The new one gets its
		/// ribbon items, the current edit mode and the two event handlers before it is docked to
		/// fill the client panel.
		/// </summary>
		private void changeWidgetContainer(WidgetContainer newContainer)
		{
			if (m_widgetContainer != null)
			{
				foreach (Control control in m_widgetContainer.Controls)
				{
					WidgetBase w = control as WidgetBase;
					if (w != null)
					{
						w.select(false);
					}
				}
				m_widgetContainer.setupRibbon(false);
				clientPanel.Controls.Remove(m_widgetContainer);
				m_widgetContainer.terminate();

			}
			m_widgetContainer = newContainer;
			


			if (m_widgetContainer != null)
			{
				m_widgetContainer.setupRibbon(true);
				m_widgetContainer.editMode = m_editMode;
				m_widgetContainer.selectionChanged += widgetContainer_selectionChanged;
				m_widgetContainer.dirtyChanged += widgetContainer_dirtyChanged;
				clientPanel.Controls.Add(m_widgetContainer);
				m_widgetContainer.Dock = DockStyle.Fill;
			}
			updateCaption();
			enableControls();
		}

		/// <summary>
		/// Builds "name - caption", for example "Plant - " followed by the base caption, and adds
		/// the frozen suffix when automatic updates are off.
		/// </summary>
		internal void updateCaption()
		{
			if (m_widgetContainer == null)
			{
				Text = m_caption;
			}
			else
			{
				string captionText = m_widgetContainer.Name + " - " + m_caption;
				if (m_widgetContainer.autoUpdate == false)
				{
					captionText = captionText + " " + Properties.Resources.IDS_FROZEN_CAPTION;
				}
				Text = captionText;
			}
		}

		/// <summary>
		/// Recomputes the visibility and enabled state of every ribbon command from
		/// m_widgetContainer and m_editMode, so every path that changes either one calls it
		/// afterwards. The configuration tab is toggled, and the layout recalculated, only when its
		/// visibility actually changes.
		/// </summary>
		internal void enableControls()
		{
			if (m_widgetContainer == null)
			{
				butMenuNew.Visible = m_editMode;
				butMenuNew.Enabled = m_editMode;
				buttonFileOpen.Enabled = true;
				buttonFileSave.Visible = false;
				buttonFileSave.Enabled = false;
				buttonFileSaveAs.Visible = false;
				buttonFileSaveAs.Enabled = false;
				butPageSetup.Enabled = true;
				butPrintImage.Enabled = true;
				butPrintSelWidget.Enabled = false;
				butPrintAllWidgets.Enabled = false;
				butPreviewScreen.Enabled = true;
				butPreviewSelWidget.Enabled = false;
				butPreviewAllWidgets.Enabled = false;
				buttonViewMode.Visible = m_editMode;
				buttonViewMode.Enabled = true;
				buttonConfigMode.Visible = !m_editMode;
				buttonConfigMode.Enabled = true;
				butClose.Enabled = true;
				comboDashDesign.Enabled = true;
				butSave.Enabled = false;
				checkDefault.Enabled = false;
				buttonAddDash.Enabled = true;
				butRenameDash.Enabled = false;
				butDelDash.Enabled = false;
				ribbonConfigInsertWidget.Enabled = false;
				ribbonConfigWidget.Enabled = false;
				ribbonConfigOptions.Enabled = false;
				checkFreeze.Enabled = false;
				butRefresh.Enabled = false;
				ribbonViewPeriod.Enabled = false;
				// With no dashboard open, the period list is emptied.
				comboDashPeriod.Items.Clear();
				ribbonViewStartTime.Enabled = false;
				ribbonViewTimeSpan.Enabled = false;
				ribbonViewEndTime.Enabled = false;

				if (ribbonTabConfig.Visible != m_editMode)
				{
					ribbonTabConfig.Visible = m_editMode;
					ribbonControl.RecalcLayout();
				}
			}
			else
			{
				butMenuNew.Visible = m_editMode;
				butMenuNew.Enabled = m_editMode;
				buttonFileOpen.Enabled = true;
				buttonFileSave.Visible = m_editMode;
				buttonFileSave.Enabled = m_editMode && m_widgetContainer.dirty;
				buttonFileSaveAs.Enabled = true;
				buttonFileSaveAs.Visible = m_editMode;
				butPageSetup.Enabled = true;
				butPrintImage.Enabled = true;
				// The print and preview buttons for selected and for all widgets are enabled only
				// when the matching listWidgets call returns at least one entry; the preview
				// buttons copy the print buttons' state.
				butPrintSelWidget.Enabled = m_widgetContainer.listWidgets(true, true).Count > 0;
				butPrintAllWidgets.Enabled = m_widgetContainer.listWidgets(false, true).Count > 0;
				butPreviewScreen.Enabled = true;
				butPreviewSelWidget.Enabled = butPrintSelWidget.Enabled;
				butPreviewAllWidgets.Enabled = butPrintAllWidgets.Enabled;
				buttonViewMode.Visible = m_editMode;
				buttonViewMode.Enabled = true;
				buttonConfigMode.Visible = !m_editMode;
				buttonConfigMode.Enabled = true;
				butClose.Enabled = true;
				comboDashDesign.Enabled = true;
				butSave.Enabled = m_editMode && m_widgetContainer.dirty;
				checkDefault.Enabled = true;
				// The default check mirrors whether this dashboard is the stored default file.
				checkDefault.Checked = m_widgetContainer.Name == m_dashFiles.defaultFile;
				buttonAddDash.Enabled = true;
				butRenameDash.Enabled = true;
				butDelDash.Enabled = true;
				ribbonConfigInsertWidget.Enabled = true;
				ribbonConfigWidget.Enabled = true;
				ribbonConfigOptions.Enabled = true;
				butDelete.Enabled = m_widgetContainer.listWidgets(true, false).Count > 0;
				checkFreeze.Enabled = true;
				checkFreeze.Checked = m_widgetContainer.autoUpdate == false;
				butRefresh.Enabled = true;
				ribbonViewPeriod.Enabled = true;
				
				if (ribbonTabConfig.Visible != m_editMode)
				{
					ribbonTabConfig.Visible = m_editMode;
					ribbonControl.RecalcLayout();
				}
			}

		}

		/// <summary>
		/// Yes saves first and keeps the dashboard open if the save fails. goto case passes on to
		/// the No branch, which closes the dashboard through changeWidgetContainer(null).
		/// </summary>
		private void butClose_Click(object sender, EventArgs e)
		{
			if (m_widgetContainer != null)
			{
				switch (checkDirtyAndQuerySave())
				{
				case DialogResult.Cancel:
					return;
				case DialogResult.Yes: // Save and close
					if (!m_dashFiles.save(m_widgetContainer, m_widgetContainer.Name, false)) return;
					goto case DialogResult.No;
				case DialogResult.No: // Close
				default:
					changeWidgetContainer(null);
					break;
				}
			}
		}

		private void butExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void butMenuNew_Click(object sender, EventArgs e)
		{
			buttonAddDash_Click(sender, e);
		}

		/// <summary>
		/// After the save query, the FileName dialog supplies the name. A result from either
		/// creation path replaces the current dashboard, is marked dirty so it has to be saved, and
		/// its name is added to both combos by hand because no file exists yet.
		/// </summary>
		private void buttonAddDash_Click(object sender, EventArgs e)
		{
			switch (checkDirtyAndQuerySave())
			{
			case DialogResult.Cancel:
				return;
			case DialogResult.Yes: // Save and close
				if (!m_dashFiles.save(m_widgetContainer, m_widgetContainer.Name, false)) return;
				goto case DialogResult.No;
			case DialogResult.No: // Proceed
			default:
				break;
			}

			FileName fn = new FileName(false, m_dashFiles, true);
			if (DialogResult.OK == fn.ShowDialog())
			{
				WidgetContainer newContainer;
				if (fn.copyFrom == null)
				{
					// New dashboard
					newContainer = m_dashFiles.addNew(fn.fileName, m_conf, false);
				}
				else
				{
					// Copy existing dashboard
					newContainer = m_dashFiles.load(fn.fileName, false);
				}

				if (newContainer != null)
				{
					newContainer.Name = fn.fileName;
					newContainer.editMode = m_editMode;
					changeWidgetContainer(newContainer);
					newContainer.setDirty(true);
					comboDashDesign.Items.Add(fn.fileName);
					comboDashView.Items.Add(fn.fileName);
					comboDashDesign.SelectedItem = fn.fileName;
					comboDashView.SelectedItem = fn.fileName;
					enableControls();
					ribbonTabConfig.Select();
				}
			}
		}

		/// <summary>
		/// Opens the selected name only if it differs from the open dashboard. dashFileOpen returns
		/// false only after a cancelled prompt or a failed save, and both require an open
		/// dashboard, so reverting to m_widgetContainer.Name has a container to read.
		/// </summary>
		private void comboDashDesign_Click(object sender, EventArgs e)
		{
			String fileName = (string)comboDashDesign.SelectedItem;
			if (m_widgetContainer == null || fileName != m_widgetContainer.Name)
			{
				if (!dashFileOpen(fileName, true))
				{
					comboDashDesign.SelectedItem = m_widgetContainer.Name;
				}
			}
		}

		private void comboDashView_Click(object sender, EventArgs e)
		{
			String fileName = (string)comboDashView.SelectedItem;
			if (m_widgetContainer == null || fileName != m_widgetContainer.Name)
			{
				if (!dashFileOpen(fileName, true))
				{
					comboDashView.SelectedItem = m_widgetContainer.Name;
				}
			}
		}

		private void buttonFileSave_Click(object sender, EventArgs e)
		{
			butSave_Click(sender, e);
		}

		/// <summary>
		/// Saves under the dashboard's current name. The button is enabled only in edit mode with
		/// unsaved changes.
		/// </summary>
		private void butSave_Click(object sender, EventArgs e)
		{
			m_dashFiles.save(m_widgetContainer, m_widgetContainer.Name, false);
		}

		/// <summary>
		/// Unchecking stores an empty name as the default file.
		/// </summary>
		private void checkDefault_Click(object sender, EventArgs e)
		{
			if (checkDefault.Checked)
			{
				m_dashFiles.defaultFile = m_widgetContainer.Name;
			}
			else
			{
				m_dashFiles.defaultFile = "";
			}
		}

		/// <summary>
		/// An existing dashboard that has the new name is deleted first, and the rename stops if
		/// that delete fails. If the rename itself fails, the old name is restored. In both cases
		/// the caption is rewritten and the dashboard marked dirty.
		/// </summary>
		private void butRenameDash_Click(object sender, EventArgs e)
		{
			FileName fn = new FileName(true, m_dashFiles, false);
			fn.fileName = m_widgetContainer.Name;
			if (DialogResult.OK == fn.ShowDialog())
			{
				if (m_dashFiles.nameExist(fn.fileName))
				{
					if (!m_dashFiles.delete(fn.fileName, false))
					{
						return;
					}
				}

				string oldName = m_widgetContainer.Name;
				m_widgetContainer.Name = fn.fileName;

				if (!m_dashFiles.rename(oldName, fn.fileName, false))
				{
					m_widgetContainer.Name = oldName;
				}
				Text = m_widgetContainer.Name + " - " + m_caption;
				m_widgetContainer.setDirty(true);
			}
		}

		/// <summary>
		/// The dashboard is detached from the form before its file is deleted.
		/// </summary>
		private void butDelDash_Click(object sender, EventArgs e)
		{
			if (m_widgetContainer != null && DialogResult.Yes == MessageBox.Show(string.Format(Properties.Resources.IDS_WARN_DELDASH, m_widgetContainer.Name),
				Properties.Resources.IDS_HEAD_DELDASH,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question))
			{
				string fileName = m_widgetContainer.Name;
				changeWidgetContainer(null);
				m_dashFiles.delete(fileName, false);
				enableControls();
			}
		}

		/// <summary>
		/// The theme is reapplied only when the settings dialog closes with OK.
		/// </summary>
		private void butOptions_Click(object sender, EventArgs e)
		{
			SettingsForm s = new SettingsForm();
			if (DialogResult.OK == s.ShowDialog())
			{
				setupTheme();
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			IgssHelp.ShowMainHelp(this, helpfile);
		}

		/// <summary>
		/// Only sets the flag; the running operation stops at its next cancellable showProgress
		/// call.
		/// </summary>
		private void butCancel_Click(object sender, EventArgs e)
		{
			m_cancel = true;
		}

		/// <summary>
		/// After a successful save under the new name, both combos are refilled and the copy is
		/// reopened without a save prompt.
		/// </summary>
		private void buttonFileSaveAs_Click(object sender, EventArgs e)
		{
			FileSaveAs saveAs;
			saveAs = new FileSaveAs(m_dashFiles);
			if (DialogResult.OK == saveAs.ShowDialog())
			{
				if (m_dashFiles.save(m_widgetContainer, saveAs.fileName, false))
				{
					m_dashFiles.populateFileCombo(comboDashDesign);
					m_dashFiles.populateFileCombo(comboDashView);
					dashFileOpen(saveAs.fileName, false);
				}
			}
		}

		/// <summary>
		/// A null or empty name, such as an empty MRU slot, does nothing and returns true. A failed
		/// load still passes null to changeWidgetContainer, so the current dashboard closes and the
		/// combos keep their old selection. The method returns false only when the save prompt
		/// stops it.
		/// </summary>
		bool dashFileOpen(String name, bool querySave)
		{
			if (name != null && name.Length > 0)
			{
				if (querySave)
				{
					switch (checkDirtyAndQuerySave())
					{
					case DialogResult.Cancel:
						return false;
					case DialogResult.Yes: // Save and close
						if (!m_dashFiles.save(m_widgetContainer, m_widgetContainer.Name, false)) return false;
						break;
					case DialogResult.No: // Close
						break;
					}
				}

				WidgetContainer tempContainer = m_dashFiles.load(name, false);
				if (tempContainer != null)
				{
					tempContainer.Name = name;
				}
				changeWidgetContainer(tempContainer);

				if (tempContainer != null)
				{
					comboDashDesign.SelectedItem = name;
				}
				if (tempContainer != null)
				{
					comboDashView.SelectedItem = name;
				}
				enableControls();
				if (m_editMode)
				{
					ribbonTabConfig.Select();
				}
				else
				{
					ribbonTabView.Select();
				}
			}
			return true;
		}

		/// <summary>
		/// After the dialog, the mode chosen in it is applied by calling the matching mode button's
		/// handler.
		/// </summary>
		private void buttonFileOpen_Click(object sender, EventArgs e)
		{
			switch (checkDirtyAndQuerySave())
			{
			case DialogResult.Cancel:
				return;
			case DialogResult.Yes: // Save and close
				if (!m_dashFiles.save(m_widgetContainer, m_widgetContainer.Name, false)) return;
				goto case DialogResult.No;
			case DialogResult.No: // Proceed
			default:
				break;
			}
			FileOpen fileOpen = new FileOpen(m_dashFiles);
			fileOpen.editMode = m_editMode;
			if (DialogResult.OK == fileOpen.ShowDialog())
			{
				dashFileOpen(fileOpen.fileName, false);
				if (fileOpen.editMode)
				{
					buttonConfigMode_Click(this, new EventArgs());
				}
				else
				{
					buttonViewMode_Click(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Each MRU button opens its slot (1 to 6), asking first to save unsaved changes.
		/// </summary>
		private void butMRU1_Click(object sender, EventArgs e)
		{
			dashFileOpen(m_dashFiles.nameFromMRU(1), true);
		}

		private void butMRU2_Click(object sender, EventArgs e)
		{
			dashFileOpen(m_dashFiles.nameFromMRU(2), true);
		}

		private void butMRU3_Click(object sender, EventArgs e)
		{
			dashFileOpen(m_dashFiles.nameFromMRU(3), true);
		}

		private void butMRU4_Click(object sender, EventArgs e)
		{
			dashFileOpen(m_dashFiles.nameFromMRU(4), true);
		}

		private void butMRU5_Click(object sender, EventArgs e)
		{
			dashFileOpen(m_dashFiles.nameFromMRU(5), true);
		}

		private void butMRU6_Click(object sender, EventArgs e)
		{
			dashFileOpen(m_dashFiles.nameFromMRU(6), true);
		}

		/// <summary>
		/// Leaving edit mode may need a save prompt because the dashboard can have unsaved changes.
		/// The selection is cleared before editing is switched off.
		/// </summary>
		private void buttonViewMode_Click(object sender, EventArgs e)
		{
			if (m_widgetContainer != null)
			{
				switch (checkDirtyAndQuerySave())
				{
				case DialogResult.Cancel:
					return;
				case DialogResult.Yes: // Save and close
					if (!m_dashFiles.save(m_widgetContainer, m_widgetContainer.Name, false)) return;
					goto case DialogResult.No;
				case DialogResult.No: // Close
					break;
				}
				m_widgetContainer.changeSelection(null, false);
				m_widgetContainer.editMode = false;
			}
			m_editMode = false;
			if (m_widgetContainer != null)
			{
				m_widgetContainer.editMode = m_editMode;
			}
			enableControls();
			ribbonTabView.Select();
		}

		/// <summary>
		/// No save prompt is needed when entering edit mode; the selection is only cleared.
		/// </summary>
		private void buttonConfigMode_Click(object sender, EventArgs e)
		{
			m_editMode = true;
			if (m_widgetContainer != null)
			{
				m_widgetContainer.changeSelection(null, false);
				m_widgetContainer.editMode = m_editMode;
			}
			enableControls();
			ribbonTabConfig.Select();
		}

		/// <summary>
		/// Switches to the view tab and pumps messages so the captured screen image shows that tab
		/// fully painted.
		/// </summary>
		private void butPrintImage_Click(object sender, EventArgs e)
		{
			ribbonTabView.Select();
			Application.DoEvents();
			m_screenDump = getFormImage();
			m_printMode = PRINTMODE.SCREENDUMP;
			print();
		}

		private void butPreviewScreen_Click(object sender, EventArgs e)
		{
			ribbonTabView.Select();
			Application.DoEvents();
			m_screenDump = getFormImage();
			m_printMode = PRINTMODE.SCREENDUMP;
			PrintPreview();
		}

		/// <summary>
		/// The widget modes clear any previous screen image.
		/// </summary>
		private void butPrintSelWidget_Click(object sender, EventArgs e)
		{
			m_screenDump = null;
			m_printMode = PRINTMODE.CURWIDGET;
			print();
		}

		private void butPreviewSelWidget_Click(object sender, EventArgs e)
		{
			m_screenDump = null;
			m_printMode = PRINTMODE.CURWIDGET;
			PrintPreview();
		}

		private void butPrintAllWidgets_Click(object sender, EventArgs e)
		{
			m_screenDump = null;
			m_printMode = PRINTMODE.ALLWIDGETS;
			print();
		}

		private void butPreviewAllWidgets_Click(object sender, EventArgs e)
		{
			m_screenDump = null;
			m_printMode = PRINTMODE.ALLWIDGETS;
			PrintPreview();
		}

		/// <summary>
		/// Nothing is printed unless the print dialog returns OK.
		/// </summary>
		private void print()
		{
			printDocument1.PrinterSettings = m_printSettings;
			printDocument1.DefaultPageSettings = m_pageSettings;
			printDialog1.Document = printDocument1;
			if (printDialog1.ShowDialog() == DialogResult.OK)
			{
				// A preview leaves its own controller on the document; a print sends the pages to the printer.
				printDocument1.PrintController = new StandardPrintController();
				printDocument1.Print();
			}
		}

		/// <summary>
		/// Opens the preview maximized at 100% zoom with anti-aliased rendering.
		/// </summary>
		private void PrintPreview()
		{
			printDocument1.PrinterSettings = m_printSettings;
			printDocument1.DefaultPageSettings = m_pageSettings;
			printPreviewDialog1.Document = printDocument1;
			printPreviewDialog1.PrintPreviewControl.Zoom = 1;
			printPreviewDialog1.UseAntiAlias = true;
			printPreviewDialog1.WindowState = FormWindowState.Maximized;

			printPreviewDialog1.ShowDialog();

		}
		/// <summary>
		/// Runs at the start of every print and every preview, so a print made after a preview also
		/// starts at page one.
		/// </summary>
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Set the printing page number to 1 for the beginning of the print job.
			m_curPage = 1;
		}
	}
}
