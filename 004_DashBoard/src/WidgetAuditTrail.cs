/*
 * Shows audit-trail records in a grid inside a dashboard widget, with the records picked by a
 * named view from a shared filter file and the visible columns picked by separate flag sets for
 * the minimized and maximized states. Load opens the filter file, watches it for changes, connects
 * the grid to the database and applies the default view. refreshTime refills the grid through
 * refreshNow on the first call, on a forced update or when the grid reports a database change. In
 * edit mode setupRibbon(true) copies the fields into shared ribbon controls and subscribes
 * handlers that write changes back and call setDirty; setupRibbon(false) unsubscribes them.
 */
using AuditTrailLib;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using AuditTrail;
using IGSSUSER = IGSSdefines.IGSSUSER;

namespace DashBoard
{
    /// <summary>
    /// Persisted through the GetObjectData override and the protected deserialisation constructor,
    /// so any new setting field has to be written in one and read in the other under the same key
    /// name, or it silently keeps its CLR default after a reload.
    /// </summary>
    [Serializable]
    public class WidgetAuditTrail : WidgetBase
    {
        /// <summary>
        /// Grid that connects to the audit database and is filled from m_activeFilter;
        /// updateAllColumnsVisible addresses its dataGridView columns by fixed position, so the
        /// column order inside the grid is part of this class's contract.
        /// </summary>
        private AuditDataGrid       auditDataGrid;
        /// <summary>
        /// Bordered container holding topPanel and bottomPanel, added as the widget's own child in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel clientPanel;
        /// <summary>
        /// Holds the audit grid below the user controls.
        /// </summary>
        private System.Windows.Forms.Panel bottomPanel;
        /// <summary>
        /// Row of user controls; updateUserControls hides the whole row when neither control is
        /// allowed or when controls are limited to the maximized state and the widget is not
        /// maximized.
        /// </summary>
        private System.Windows.Forms.Panel topPanel;
        /// <summary>
        /// Opens the user-note entry; enabled only outside edit mode with a logged-on user.
        /// </summary>
        private System.Windows.Forms.Button addButton;
        /// <summary>
        /// Run-time view selector; filled with the same names as the ribbon's initial-view combo by
        /// populateFilterControls.
        /// </summary>
        private System.Windows.Forms.ComboBox viewCombo;
        private System.Windows.Forms.Label viewLabel;
        /// <summary>
        /// Holds viewLabel and viewCombo; its visibility follows m_canChangeView.
        /// </summary>
        private System.Windows.Forms.Panel topRightPanel;
        /// <summary>
        /// Holds addButton; its visibility follows m_canAddNote.
        /// </summary>
        private System.Windows.Forms.Panel topLeftPanel;

		/// <summary>
		/// Forces the first refreshTime call to fill the grid even when forceUpdate is false and
		/// the database is unchanged; it is not serialized, so a deserialized widget also starts
		/// with true.
		/// </summary>
		private bool m_initialUpdate = true;

		/// <summary>
		/// Name of the view applied on Load and whenever edit mode is entered; set from the ribbon
		/// combo and persisted.
		/// </summary>
		private string m_defaultFilter;
		/// <summary>
		/// When true, updateFilterWithPeriod overwrites the view's period with the dashboard
		/// period; updateFilterControls forces it back to true whenever no named view is chosen.
		/// </summary>
		private bool m_alignWithPeriod;
		/// <summary>
		/// Allows the add-note button; read by updateUserControls.
		/// </summary>
		private bool m_canAddNote;
		/// <summary>
		/// Allows the run-time view combo; read by updateUserControls.
		/// </summary>
		private bool m_canChangeView;
		/// <summary>
		/// When true, the user controls row is shown only while the widget is maximized.
		/// </summary>
		private bool m_canMaximizedOnly;

		/// <summary>
		/// Column flags used while minimized; each maps to one fixed grid column index in
		/// updateAllColumnsVisible, date to 1, type to 2, then subtype to 4 through approved-by to
		/// 14.
		/// </summary>
		private bool m_minimizedShowDate;
		private bool m_minimizedShowType;
		private bool m_minimizedShowSubtype;
		private bool m_minimizedShowStation;
		private bool m_minimizedShowUser;
		private bool m_minimizedShowArea;
		private bool m_minimizedShowObject;
		private bool m_minimizedShowAtom;
		private bool m_minimizedShowValue;
		private bool m_minimizedShowString;
		private bool m_minimizedShowNote;
		private bool m_minimizedShowComments;
		private bool m_minimizedShowApprovedBy;

		/// <summary>
		/// Column flags used while not minimized, mapped to the same column indices as the
		/// minimized set.
		/// </summary>
		private bool m_maximizedShowDate;
		private bool m_maximizedShowType;
		private bool m_maximizedShowSubtype;
		private bool m_maximizedShowStation;
		private bool m_maximizedShowUser;
		private bool m_maximizedShowArea;
		private bool m_maximizedShowObject;
		private bool m_maximizedShowAtom;
		private bool m_maximizedShowValue;
		private bool m_maximizedShowString;
		private bool m_maximizedShowNote;
		private bool m_maximizedShowComments;
		private bool m_maximizedShowApprovedBy;

		/// <summary>
		/// Full path of the filter file, used for the first load and again by fileWatcher_Changed
		/// to reload a fresh copy.
		/// </summary>
		private string                  m_fileName;
		/// <summary>
		/// Filter currently applied to the grid; after Load it is only changed through copyFrom, so
		/// the instance itself is never replaced, and its m_filterName is compared with combo
		/// selections to skip refreshes that would change nothing.
		/// </summary>
		private AuditTrailFilter        m_activeFilter;
		/// <summary>
		/// Loaded copy of the filter file; handleFilterFileChanged replaces it wholesale with a
		/// newly loaded instance.
		/// </summary>
		private AuditTrailFilterFile    m_filterFile;

		/// <summary>
		/// Watches the single filter file; created in Load, and terminate detaches its handler.
		/// </summary>
		private System.IO.FileSystemWatcher m_fileWatcher;

		/////////////////////////////////////////////////////////////////////
		// Constructor
		/////////////////////////////////////////////////////////////////////
		public WidgetAuditTrail()
		{
			// Builds the child controls and hooks the designer events, including Load, before the
			// settings defaults below are assigned.
			InitializeComponent();

			// With no default view named, Load keeps the "none" filter unless the filter file has
			// a filter under this name.
			m_defaultFilter = "";
			m_alignWithPeriod = true;
			m_canAddNote = true;
			m_canChangeView = true;
			m_canMaximizedOnly = false;

			// Minimized defaults show only date, user and note, which are grid columns 1, 6 and
			// 12.
			m_minimizedShowDate = true;
			m_minimizedShowType = false;
			m_minimizedShowSubtype = false;
			m_minimizedShowStation = false;
			m_minimizedShowUser = true;
			m_minimizedShowArea = false;
			m_minimizedShowObject = false;
			m_minimizedShowAtom = false;
			m_minimizedShowValue = false;
			m_minimizedShowString = false;
			m_minimizedShowNote = true;
			m_minimizedShowComments = false;
			m_minimizedShowApprovedBy = false;

			// Every column flag defaults to true for the maximized state.
			m_maximizedShowDate = true;
			m_maximizedShowType = true;
			m_maximizedShowSubtype = true;
			m_maximizedShowStation = true;
			m_maximizedShowUser = true;
			m_maximizedShowArea = true;
			m_maximizedShowObject = true;
			m_maximizedShowAtom = true;
			m_maximizedShowValue = true;
			m_maximizedShowString = true;
			m_maximizedShowNote = true;
			m_maximizedShowComments = true;
			m_maximizedShowApprovedBy = true;

			// Caption comes from resources and is shown by default.
			m_caption = Properties.Resources.IDS_CAP_AUDITTRAIL;
			m_showCaption = true;
		}

		/////////////////////////////////////////////////////////////////////
		// Deserialisation constructor
		/////////////////////////////////////////////////////////////////////
		protected WidgetAuditTrail(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// This constructor does not chain to the public one, so controls are built here and
			// the fields below receive no default values besides the ones they read.
			InitializeComponent();

			// A missing key or type mismatch throws out of this block; the exception is logged and
			// fields not yet read keep their CLR defaults (false and null), not the values the
			// public constructor sets.
			try
			{
				// Uses its own revision key, separate from whatever the base class writes, and
				// only revision 0 is understood; any other value is logged and every setting field
				// is left at its CLR default.
				int rev = info.GetInt32("Revision_audit");
				if (rev == 0)
				{
					// Key names and read order here mirror the AddValue calls in GetObjectData.
					m_defaultFilter = info.GetString("defaultFilter");
					m_alignWithPeriod = info.GetBoolean("alignWithPeriod");
					m_canAddNote = info.GetBoolean("canAddNote");
					m_canChangeView = info.GetBoolean("canChangeView");
					m_canMaximizedOnly = info.GetBoolean("canMaximizedOnly");

					// Minimized column flags, read in the same order as they are written.
					m_minimizedShowDate = info.GetBoolean("minimizedShowDate");
					m_minimizedShowType = info.GetBoolean("minimizedShowType");
					m_minimizedShowSubtype = info.GetBoolean("minimizedShowSubtype");
					m_minimizedShowStation = info.GetBoolean("minimizedShowStation");
					m_minimizedShowUser = info.GetBoolean("minimizedShowUser");
					m_minimizedShowArea = info.GetBoolean("minimizedShowArea");
					m_minimizedShowObject = info.GetBoolean("minimizedShowObject");
					m_minimizedShowAtom = info.GetBoolean("minimizedShowAtom");
					m_minimizedShowValue = info.GetBoolean("minimizedShowValue");
					m_minimizedShowString = info.GetBoolean("minimizedShowString");
					m_minimizedShowNote = info.GetBoolean("minimizedShowNote");
					m_minimizedShowComments = info.GetBoolean("minimizedShowComments");
					m_minimizedShowApprovedBy = info.GetBoolean("minimizedShowApprovedBy");

					// Maximized column flags, read in the same order as they are written.
					m_maximizedShowDate = info.GetBoolean("maximizedShowDate");
					m_maximizedShowType = info.GetBoolean("maximizedShowType");
					m_maximizedShowSubtype = info.GetBoolean("maximizedShowSubtype");
					m_maximizedShowStation = info.GetBoolean("maximizedShowStation");
					m_maximizedShowUser = info.GetBoolean("maximizedShowUser");
					m_maximizedShowArea = info.GetBoolean("maximizedShowArea");
					m_maximizedShowObject = info.GetBoolean("maximizedShowObject");
					m_maximizedShowAtom = info.GetBoolean("maximizedShowAtom");
					m_maximizedShowValue = info.GetBoolean("maximizedShowValue");
					m_maximizedShowString = info.GetBoolean("maximizedShowString");
					m_maximizedShowNote = info.GetBoolean("maximizedShowNote");
					m_maximizedShowComments = info.GetBoolean("maximizedShowComments");
					m_maximizedShowApprovedBy = info.GetBoolean("maximizedShowApprovedBy");
				}
				else
					m_dbg.logEvent(0, "WidgetAuditTrail: Unexpected revision {0}", rev);
			}
			catch (System.Exception ex)
			{
				// Catching here lets the base part of the widget finish loading even when the
				// audit-specific settings cannot be read.
				m_dbg.logException(0, ex, "Failed to deserialise WidgetAuditTrail");
			}
		}

		/////////////////////////////////////////////////////////////////////
		// Serialisation method
		/////////////////////////////////////////////////////////////////////
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Base data is written first, so the keys below sit alongside the base keys in the
			// same SerializationInfo.
			base.GetObjectData(info, context);

			// The deserialisation constructor reads the fields below only when this value is 0, so
			// changing the key set needs a new value here and a matching branch there.
			info.AddValue("Revision_audit", 0);		// REVISION!  Updated each time.
			// May be null when the ribbon combo had no selection, since that value comes from an
			// "as string" cast.
			info.AddValue("defaultFilter", m_defaultFilter);
			info.AddValue("alignWithPeriod", m_alignWithPeriod);
			info.AddValue("canAddNote", m_canAddNote);
			info.AddValue("canChangeView", m_canChangeView);
			info.AddValue("canMaximizedOnly", m_canMaximizedOnly);

			// Minimized column flags, paired with the reads in the deserialisation constructor.
			info.AddValue("minimizedShowDate", m_minimizedShowDate);
			info.AddValue("minimizedShowType", m_minimizedShowType);
			info.AddValue("minimizedShowSubtype", m_minimizedShowSubtype);
			info.AddValue("minimizedShowStation", m_minimizedShowStation);
			info.AddValue("minimizedShowUser", m_minimizedShowUser);
			info.AddValue("minimizedShowArea", m_minimizedShowArea);
			info.AddValue("minimizedShowObject", m_minimizedShowObject);
			info.AddValue("minimizedShowAtom", m_minimizedShowAtom);
			info.AddValue("minimizedShowValue", m_minimizedShowValue);
			info.AddValue("minimizedShowString", m_minimizedShowString);
			info.AddValue("minimizedShowNote", m_minimizedShowNote);
			info.AddValue("minimizedShowComments", m_minimizedShowComments);
			info.AddValue("minimizedShowApprovedBy", m_minimizedShowApprovedBy);

			// Maximized column flags, paired with the reads in the deserialisation constructor.
			info.AddValue("maximizedShowDate", m_maximizedShowDate);
			info.AddValue("maximizedShowType", m_maximizedShowType);
			info.AddValue("maximizedShowSubtype", m_maximizedShowSubtype);
			info.AddValue("maximizedShowStation", m_maximizedShowStation);
			info.AddValue("maximizedShowUser", m_maximizedShowUser);
			info.AddValue("maximizedShowArea", m_maximizedShowArea);
			info.AddValue("maximizedShowObject", m_maximizedShowObject);
			info.AddValue("maximizedShowAtom", m_maximizedShowAtom);
			info.AddValue("maximizedShowValue", m_maximizedShowValue);
			info.AddValue("maximizedShowString", m_maximizedShowString);
			info.AddValue("maximizedShowNote", m_maximizedShowNote);
			info.AddValue("maximizedShowComments", m_maximizedShowComments);
			info.AddValue("maximizedShowApprovedBy", m_maximizedShowApprovedBy);
		}

		#region Widget events

		/////////////////////////////////////////////////////////////////////
		// Called after the container is loaded
		/////////////////////////////////////////////////////////////////////
		private void WidgetAuditTrail_Load(object sender, EventArgs e)
		{
			// Load the default filter file
			string reportPath = Win32.getReportPath();
			// The file name is appended with no separator added, so the report path returned must
			// already end in one for the file to sit inside that folder.
			m_fileName = reportPath + "AuditTrail.FILTERS";
			// The return value of loadFromFile is not checked here, so a missing or unreadable
			// file still leaves an AuditTrailFilterFile in place for the lookups below.
			m_filterFile = new AuditTrailFilterFile(m_fileName);
			m_filterFile.loadFromFile();

			// We need a default filter, which is a clone of the 'NONE'
			m_activeFilter = new AuditTrailFilter();
			// The active filter starts as a fresh filter named with the "none" label; the grid is
			// not filled here, since the first fill happens in refreshTime through
			// m_initialUpdate.
			m_activeFilter.m_filterName = Properties.Resources.IDS_AUDIT_VIEW_NONE;

			// Watch the live file for changes
			m_fileWatcher = new System.IO.FileSystemWatcher(System.IO.Path.GetDirectoryName(m_fileName),
				System.IO.Path.GetFileName(m_fileName));
			// Watcher events arrive on a worker thread, which is why fileWatcher_Changed marshals
			// to the UI thread through Invoke before touching any control.
			m_fileWatcher.Changed += new System.IO.FileSystemEventHandler(fileWatcher_Changed);
			// No Changed events are raised until this is set, so the watcher is fully configured
			// before it starts.
			m_fileWatcher.EnableRaisingEvents = true;
			
			// Configure the grids
			updateAllColumnsVisible();

			// Connect to SQL
			string connectString = Win32.myGetPrivateProfileString("Environment", "SqlServerAuditConnectString", "", Win32.REGISTRY_DESTINATION.INI_SYSTEM);
			// The connection string is read from the Environment section of the system INI file;
			// if the entry is missing, an empty string is passed to the grid.
			auditDataGrid.connectToDB( connectString );

			// If we have a valid default, select it, otherwise stick with none
			AuditTrailFilter defaultFilter = m_filterFile.getFilterByName(m_defaultFilter);
			// copyFrom keeps the same m_activeFilter instance; when no filter carries the default
			// name, the active filter stays the "none" filter created above.
			if (defaultFilter != null)
				m_activeFilter.copyFrom(defaultFilter);

			// Setup the controls for user view
			populateFilterControls();
			// updateFilterControls reads the ribbon combo's selection, so it must run after
			// populateFilterControls has refilled that combo.
			updateFilterControls();
		}

		/////////////////////////////////////////////////////////////////////
		// Close down
		/////////////////////////////////////////////////////////////////////
		public override void terminate()
		{
			// Base shutdown runs first, and then this widget stops reacting to filter file
			// changes.
			base.terminate();
			if ( m_fileWatcher != null ) {
				// A new delegate for the same instance method compares equal, so this removes the
				// subscription added in Load.
				m_fileWatcher.Changed -= new System.IO.FileSystemEventHandler(fileWatcher_Changed);
			}
		}

		#endregion

		#region Ribbon control

		/////////////////////////////////////////////////////////////////////
		// We own some ribbons so connect them to their delegates
		/////////////////////////////////////////////////////////////////////
		internal override void setupRibbon(bool selected)
		{
			// The base ribbon setup runs first in both directions.
			base.setupRibbon(selected);
			// The ribbon controls live on the shared MainForm.app, so while selected they show and
			// edit this widget's settings, and each true call adds one set of subscriptions that
			// the matching false call has to remove.
			if ( selected ) {

				// Setup the ribbon strip controls
				populateFilterControls();
				updateFilterControls();
				// Panels are refreshed here so the edit view matches the current flag values.
				updateUserControls();

				// Update the ribbon strip
				MainForm.app.comboAuditInitialView.SelectedItem = m_activeFilter.m_filterName;
				// These assignments happen before the handlers are attached further down, so
				// loading the ribbon does not call this widget's handlers, mark it dirty or
				// trigger a refresh.
				MainForm.app.checkAuditViewAlign.Checked = m_alignWithPeriod;
				MainForm.app.checkAuditUserAddNote.Checked = m_canAddNote;
				MainForm.app.checkAuditUserChangeView.Checked = m_canChangeView;
				MainForm.app.checkAuditUserOnlyMaximized.Checked = m_canMaximizedOnly;

				// Minimized column checkboxes mirror the m_minimizedShow flags one for one.
				MainForm.app.checkAuditMinimizedDate.Checked = m_minimizedShowDate;
				MainForm.app.checkAuditMinimizedType.Checked = m_minimizedShowType;
				MainForm.app.checkAuditMinimizedSubtype.Checked = m_minimizedShowSubtype;
				MainForm.app.checkAuditMinimizedStation.Checked = m_minimizedShowStation;
				MainForm.app.checkAuditMinimizedUser.Checked = m_minimizedShowUser;
				MainForm.app.checkAuditMinimizedArea.Checked = m_minimizedShowArea;
				MainForm.app.checkAuditMinimizedObject.Checked = m_minimizedShowObject;
				MainForm.app.checkAuditMinimizedAtom.Checked = m_minimizedShowAtom;
				MainForm.app.checkAuditMinimizedValue.Checked = m_minimizedShowValue;
				MainForm.app.checkAuditMinimizedString.Checked = m_minimizedShowString;
				MainForm.app.checkAuditMinimizedNote.Checked = m_minimizedShowNote;
				MainForm.app.checkAuditMinimizedComments.Checked = m_minimizedShowComments;
				MainForm.app.checkAuditMinimizedApprovedBy.Checked = m_minimizedShowApprovedBy;

				// Maximized column checkboxes mirror the m_maximizedShow flags one for one.
				MainForm.app.checkAuditMaximizedDate.Checked = m_maximizedShowDate;
				MainForm.app.checkAuditMaximizedType.Checked = m_maximizedShowType;
				MainForm.app.checkAuditMaximizedSubtype.Checked = m_maximizedShowSubtype;
				MainForm.app.checkAuditMaximizedStation.Checked = m_maximizedShowStation;
				MainForm.app.checkAuditMaximizedUser.Checked = m_maximizedShowUser;
				MainForm.app.checkAuditMaximizedArea.Checked = m_maximizedShowArea;
				MainForm.app.checkAuditMaximizedObject.Checked = m_maximizedShowObject;
				MainForm.app.checkAuditMaximizedAtom.Checked = m_maximizedShowAtom;
				MainForm.app.checkAuditMaximizedValue.Checked = m_maximizedShowValue;
				MainForm.app.checkAuditMaximizedString.Checked = m_maximizedShowString;
				MainForm.app.checkAuditMaximizedNote.Checked = m_maximizedShowNote;
				MainForm.app.checkAuditMaximizedComments.Checked = m_maximizedShowComments;
				MainForm.app.checkAuditMaximizedApprovedBy.Checked = m_maximizedShowApprovedBy;

				// Connect the controls to their handlers
				MainForm.app.comboAuditInitialView.SelectedIndexChanged += new EventHandler(comboAuditInitialView_SelectedIndexChanged);
				// Each checkbox handler writes its value back into the matching field, calls
				// setDirty, and then refreshes either the panels or the grid columns.
				MainForm.app.checkAuditViewAlign.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditViewAlign_CheckedChanged);
				MainForm.app.checkAuditUserAddNote.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditUserAddNote_CheckedChanged);
				MainForm.app.checkAuditUserChangeView.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditUserChangeView_CheckedChanged);
				MainForm.app.checkAuditUserOnlyMaximized.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditUserOnlyMaximized_CheckedChanged);

				// Minimized column handlers, each tied to one m_minimizedShow flag.
				MainForm.app.checkAuditMinimizedDate.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedDate_CheckedChanged);
				MainForm.app.checkAuditMinimizedType.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedType_CheckedChanged);
				MainForm.app.checkAuditMinimizedSubtype.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedSubtype_CheckedChanged);
				MainForm.app.checkAuditMinimizedStation.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedStation_CheckedChanged);
				MainForm.app.checkAuditMinimizedUser.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedUser_CheckedChanged);
				MainForm.app.checkAuditMinimizedArea.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedArea_CheckedChanged);
				MainForm.app.checkAuditMinimizedObject.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedObject_CheckedChanged);
				MainForm.app.checkAuditMinimizedAtom.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedAtom_CheckedChanged);
				MainForm.app.checkAuditMinimizedValue.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedValue_CheckedChanged);
				MainForm.app.checkAuditMinimizedString.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedString_CheckedChanged);
				MainForm.app.checkAuditMinimizedNote.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedNote_CheckedChanged);
				MainForm.app.checkAuditMinimizedComments.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedComments_CheckedChanged);
				MainForm.app.checkAuditMinimizedApprovedBy.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedApprovedBy_CheckedChanged);

				// Maximized column handlers, each tied to one m_maximizedShow flag.
				MainForm.app.checkAuditMaximizedDate.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedDate_CheckedChanged);
				MainForm.app.checkAuditMaximizedType.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedType_CheckedChanged);
				MainForm.app.checkAuditMaximizedSubtype.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedSubtype_CheckedChanged);
				MainForm.app.checkAuditMaximizedStation.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedStation_CheckedChanged);
				MainForm.app.checkAuditMaximizedUser.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedUser_CheckedChanged);
				MainForm.app.checkAuditMaximizedArea.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedArea_CheckedChanged);
				MainForm.app.checkAuditMaximizedObject.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedObject_CheckedChanged);
				MainForm.app.checkAuditMaximizedAtom.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedAtom_CheckedChanged);
				MainForm.app.checkAuditMaximizedValue.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedValue_CheckedChanged);
				MainForm.app.checkAuditMaximizedString.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedString_CheckedChanged);
				MainForm.app.checkAuditMaximizedNote.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedNote_CheckedChanged);
				MainForm.app.checkAuditMaximizedComments.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedComments_CheckedChanged);
				MainForm.app.checkAuditMaximizedApprovedBy.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedApprovedBy_CheckedChanged);
			}
			else {

				// Disconnect from the ribbon strip
				MainForm.app.comboAuditInitialView.SelectedIndexChanged -= new EventHandler(comboAuditInitialView_SelectedIndexChanged);
				// Removing every handler stops another widget's later use of the shared ribbon
				// controls from writing into this widget's fields.
				MainForm.app.checkAuditViewAlign.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditViewAlign_CheckedChanged);
				MainForm.app.checkAuditUserAddNote.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditUserAddNote_CheckedChanged);
				MainForm.app.checkAuditUserChangeView.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditUserChangeView_CheckedChanged);
				MainForm.app.checkAuditUserOnlyMaximized.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditUserOnlyMaximized_CheckedChanged);

				// Minimized column handlers removed, matching the subscriptions added above.
				MainForm.app.checkAuditMinimizedDate.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedDate_CheckedChanged);
				MainForm.app.checkAuditMinimizedType.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedType_CheckedChanged);
				MainForm.app.checkAuditMinimizedSubtype.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedSubtype_CheckedChanged);
				MainForm.app.checkAuditMinimizedStation.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedStation_CheckedChanged);
				MainForm.app.checkAuditMinimizedUser.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedUser_CheckedChanged);
				MainForm.app.checkAuditMinimizedArea.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedArea_CheckedChanged);
				MainForm.app.checkAuditMinimizedObject.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedObject_CheckedChanged);
				MainForm.app.checkAuditMinimizedAtom.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedAtom_CheckedChanged);
				MainForm.app.checkAuditMinimizedValue.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedValue_CheckedChanged);
				MainForm.app.checkAuditMinimizedString.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedString_CheckedChanged);
				MainForm.app.checkAuditMinimizedNote.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedNote_CheckedChanged);
				MainForm.app.checkAuditMinimizedComments.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedComments_CheckedChanged);
				MainForm.app.checkAuditMinimizedApprovedBy.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMinimizedApprovedBy_CheckedChanged);

				// Maximized column handlers removed, matching the subscriptions added above.
				MainForm.app.checkAuditMaximizedDate.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedDate_CheckedChanged);
				MainForm.app.checkAuditMaximizedType.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedType_CheckedChanged);
				MainForm.app.checkAuditMaximizedSubtype.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedSubtype_CheckedChanged);
				MainForm.app.checkAuditMaximizedStation.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedStation_CheckedChanged);
				MainForm.app.checkAuditMaximizedUser.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedUser_CheckedChanged);
				MainForm.app.checkAuditMaximizedArea.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedArea_CheckedChanged);
				MainForm.app.checkAuditMaximizedObject.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedObject_CheckedChanged);
				MainForm.app.checkAuditMaximizedAtom.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedAtom_CheckedChanged);
				MainForm.app.checkAuditMaximizedValue.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedValue_CheckedChanged);
				MainForm.app.checkAuditMaximizedString.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedString_CheckedChanged);
				MainForm.app.checkAuditMaximizedNote.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedNote_CheckedChanged);
				MainForm.app.checkAuditMaximizedComments.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedComments_CheckedChanged);
				MainForm.app.checkAuditMaximizedApprovedBy.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkAuditMaximizedApprovedBy_CheckedChanged);
			}
		}

		/////////////////////////////////////////////////////////////////////
		// Need to include ribbons in our list
		/////////////////////////////////////////////////////////////////////
		internal override void getWidgetRibbons(List<RibbonTabItem> ribbonList)
		{
			// If in edit mode, add Audit tab
			if ( m_editMode )
				ribbonList.Add(MainForm.app.ribbonTabAuditTrail);

			// The Audit tab is added only in edit mode, and it is placed ahead of whatever tabs
			// the base adds to the list.
			base.getWidgetRibbons(ribbonList);
		}

		/////////////////////////////////////////////////////////////////////
		// Select/deselect
		/////////////////////////////////////////////////////////////////////
		public override void select(bool sel)
		{
			// The base selection runs first; the Audit tab's visibility then follows selection
			// only in edit mode, and the null check covers a main form without that tab.
			base.select(sel);
			// Outside edit mode the tab's visibility is left unchanged.
			if ( m_editMode && MainForm.app.ribbonTabAuditTrail != null)
				MainForm.app.ribbonTabAuditTrail.Visible = sel;
		}

		/////////////////////////////////////////////////////////////////////
		// Minimize/Maximize
		/////////////////////////////////////////////////////////////////////
		protected override void minimize()
		{
			// Base minimize runs first; updateUserControls and updateAllColumnsVisible then read
			// isMaximized and isMinimized to decide which panels and which column flag set to use.
			base.minimize();
			// The panel row may hide here when controls are limited to the maximized state.
			updateUserControls();
			// Switches the grid to the minimized column flags.
			updateAllColumnsVisible();
		}

		/// <summary>
		/// Mirrors minimize, with the base step first, then the panel row and the maximized column
		/// flag set.
		/// </summary>
		protected override void maximize()
		{
			// Base maximize runs before the state-dependent updates below.
			base.maximize();
			// The panel row may reappear here when controls are limited to the maximized state.
			updateUserControls();
			// Switches the grid to the maximized column flags.
			updateAllColumnsVisible();
		}

		#endregion

		#region Filter and popup view handling

		/////////////////////////////////////////////////////////////////////
		// Changes the selected view.
		/////////////////////////////////////////////////////////////////////
		private void setFilterByName(string theName, bool doRefresh)
		{
			// A fresh filter is built each time, so m_activeFilter only changes at the final
			// copyFrom or inside refreshNow.
			AuditTrailFilter theFilter = new AuditTrailFilter();

			// The filter file is searched for a filter carrying the requested name.
			AuditTrailFilter foundFilter = m_filterFile.getFilterByName(theName);
			// A name the file does not know, including a null selection, yields a filter named
			// "none" that covers TODAY; with alignment on, refreshNow then replaces that period
			// with the dashboard's.
			if (foundFilter == null) {
				theFilter.m_filterName = Properties.Resources.IDS_AUDIT_VIEW_NONE;
				// TODAY is the fallback period when no named view matches.
				theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.TODAY;
			}
			else
				theFilter.copyFrom(foundFilter);

			// With doRefresh false, which only the editMode setter uses, the filter is stored
			// without period alignment and the grid is not refilled.
			if (doRefresh)
				refreshNow(theFilter);
			else
				m_activeFilter.copyFrom(theFilter);
		}

		/////////////////////////////////////////////////////////////////////
		// Resets the filter period in line with the DashBoard period
		/////////////////////////////////////////////////////////////////////
		private void updateFilterWithPeriod(AuditTrailFilter theFilter)
		{
			// With alignment off, the filter keeps its own period type and calculatePeriod
			// recomputes its times; with alignment on, the dashboard period replaces it.
			if (m_alignWithPeriod)
			{
				// Set period type
				theFilter.m_auditPeriod.beginUpdate();

				// Each dashboard period type maps to the AuditPeriod type of the same name, and
				// only the three explicit types copy times across; the relative types such as
				// THIS_HOUR copy just the type.
				switch (m_container.m_period.periodType)
				{
					// Copies the dashboard's start and end unchanged.
					case DashPeriod.PERIODTYPE.FIRST_PERIOD:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.FIRST_PERIOD;
						theFilter.m_auditPeriod.periodStartUTC = m_container.m_period.periodStartUTC;
						theFilter.m_auditPeriod.periodEndUTC = m_container.m_period.periodEndUTC;
						break;
					// With the dashboard set to start 08:00 UTC and a 2 h span, the filter gets
					// the same type, start 08:00 and span 2 h; its end is not copied.
					case DashPeriod.PERIODTYPE.START_TIME_AND_TIME_SPAN:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.START_TIME_AND_TIME_SPAN;
						theFilter.m_auditPeriod.periodStartUTC = m_container.m_period.periodStartUTC;
						theFilter.m_auditPeriod.periodTimeSpan = m_container.m_period.periodTimeSpan;
						break;
					// Copies end and span; the start is not copied.
					case DashPeriod.PERIODTYPE.END_TIME_AND_TIME_SPAN:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.END_TIME_AND_TIME_SPAN;
						theFilter.m_auditPeriod.periodEndUTC = m_container.m_period.periodEndUTC;
						theFilter.m_auditPeriod.periodTimeSpan = m_container.m_period.periodTimeSpan;
						break;
					// Relative types from here down copy only the type and set no explicit times.
					case DashPeriod.PERIODTYPE.THIS_HOUR:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.THIS_HOUR;
						break;
					case DashPeriod.PERIODTYPE.LAST_HOUR:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.LAST_HOUR;
						break;
					case DashPeriod.PERIODTYPE.ONE_HOUR_BACK:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.ONE_HOUR_BACK;
						break;
					case DashPeriod.PERIODTYPE.TWO_HOURS_BACK:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.TWO_HOURS_BACK;
						break;
					case DashPeriod.PERIODTYPE.TODAY:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.TODAY;
						break;
					case DashPeriod.PERIODTYPE.YESTERDAY:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.YESTERDAY;
						break;
					case DashPeriod.PERIODTYPE.TWENTYFOUR_HOURS_BACK:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.TWENTYFOUR_HOURS_BACK;
						break;
					case DashPeriod.PERIODTYPE.THIS_WEEK:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.THIS_WEEK;
						break;
					case DashPeriod.PERIODTYPE.LAST_WEEK:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.LAST_WEEK;
						break;
					case DashPeriod.PERIODTYPE.THIS_MONTH:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.THIS_MONTH;
						break;
					case DashPeriod.PERIODTYPE.LAST_MONTH:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.LAST_MONTH;
						break;
					case DashPeriod.PERIODTYPE.THIS_YEAR:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.THIS_YEAR;
						break;
					case DashPeriod.PERIODTYPE.LAST_YEAR:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.LAST_YEAR;
						break;
					// Any dashboard type not listed above becomes a FIRST_PERIOD window built from
					// m_dtStart and m_dtEnd.
					default:
						theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.FIRST_PERIOD;
						theFilter.m_auditPeriod.periodStartUTC = m_dtStart;
						theFilter.m_auditPeriod.periodEndUTC = m_dtEnd;
						break;
				}
				// Closes the beginUpdate opened above; every branch of the switch falls through to
				// this call.
				theFilter.m_auditPeriod.endUpdate();
			}
			else
			{
				// Calculate from the existing period
				theFilter.m_auditPeriod.calculatePeriod();
			}
		}

		/////////////////////////////////////////////////////////////////////
		// Refreshes the grid right now
		/////////////////////////////////////////////////////////////////////
		private void refreshNow(AuditTrailFilter theFilter)
		{
			// Alignment runs on the incoming filter before it is copied, so the active filter ends
			// up with the aligned period.
			updateFilterWithPeriod(theFilter);
			// When refreshTime passes m_activeFilter itself, this copies the filter onto itself.
			m_activeFilter.copyFrom(theFilter);

			// The grid is always filled from m_activeFilter, never from the argument.
			auditDataGrid.fillUsingFilter(m_activeFilter, true, "", true);
		}

		#endregion

		#region Updating

		/////////////////////////////////////////////////////////////////////
		// Updates the time
		/////////////////////////////////////////////////////////////////////
		public override void refreshTime(IGSSTIME itStart, IGSSTIME itEnd, bool forceUpdate)
		{
            // The base call runs first; the default branch of updateFilterWithPeriod reads
            // m_dtStart and m_dtEnd.
            base.refreshTime(itStart, itEnd, forceUpdate);			
			
			// Update the data
			if ( m_initialUpdate || forceUpdate || auditDataGrid.hasDatabaseChanged() )
			{
				// Cleared before the fill, so later calls without forceUpdate or a database change
				// leave the grid as it is.
				m_initialUpdate = false;
				// Refreshing re-aligns the active filter from the dashboard's current period each
				// time it runs.
				refreshNow(m_activeFilter);
			}

			// Runs on every call, even without a refill, so the add button follows the current
			// logon reported by getCurrentUserIDEx.
			updateUserControls();
		}

		/////////////////////////////////////////////////////////////////////
		// Edit mode changed
		/////////////////////////////////////////////////////////////////////
		public override bool editMode
		{
			// Sets the base flag first, so m_editMode below already holds the new value.
			set
			{
				// All logic that follows depends on the base having already stored the new mode.
				base.editMode = value;

				// Reset to default
				if (m_editMode && m_defaultFilter != null && m_filterFile != null) {
					// Entering edit mode resets the active view to the default without refilling
					// the grid; the null checks cover an edit-mode change before Load has created
					// the filter file.
					setFilterByName(m_defaultFilter, false);
					// Changing this selection raises viewCombo_SelectedIndexChanged, which does
					// nothing while m_editMode is set, so no refresh happens here.
					viewCombo.SelectedItem = m_defaultFilter;
				}
				// Runs on every mode change, so the add button and view combo are disabled in edit
				// mode and re-enabled on leaving it.
				updateUserControls();
			}
		}

		/////////////////////////////////////////////////////////////////////
		// Called to update the columns visible on screen
		/////////////////////////////////////////////////////////////////////
		private void updateAllColumnsVisible()
		{
			// Column indices 0 and 3 are never changed here, so their visibility stays whatever
			// the grid set for them.
			if (isMinimized()) {
				// With the minimized defaults only columns 1, 6 and 12 stay visible.
				auditDataGrid.dataGridView.Columns[1].Visible = m_minimizedShowDate;
				auditDataGrid.dataGridView.Columns[2].Visible = m_minimizedShowType;
				auditDataGrid.dataGridView.Columns[4].Visible = m_minimizedShowSubtype;
				auditDataGrid.dataGridView.Columns[5].Visible = m_minimizedShowStation;
				auditDataGrid.dataGridView.Columns[6].Visible = m_minimizedShowUser;
				auditDataGrid.dataGridView.Columns[7].Visible = m_minimizedShowArea;
				auditDataGrid.dataGridView.Columns[8].Visible = m_minimizedShowObject;
				auditDataGrid.dataGridView.Columns[9].Visible = m_minimizedShowAtom;
				auditDataGrid.dataGridView.Columns[10].Visible = m_minimizedShowValue;
				auditDataGrid.dataGridView.Columns[11].Visible = m_minimizedShowString;
				auditDataGrid.dataGridView.Columns[12].Visible = m_minimizedShowNote;
				auditDataGrid.dataGridView.Columns[13].Visible = m_minimizedShowComments;
				auditDataGrid.dataGridView.Columns[14].Visible = m_minimizedShowApprovedBy;
			}
			else
			{
				// Same index map as the minimized branch, driven by the maximized flags.
				auditDataGrid.dataGridView.Columns[1].Visible = m_maximizedShowDate;
				auditDataGrid.dataGridView.Columns[2].Visible = m_maximizedShowType;
				auditDataGrid.dataGridView.Columns[4].Visible = m_maximizedShowSubtype;
				auditDataGrid.dataGridView.Columns[5].Visible = m_maximizedShowStation;
				auditDataGrid.dataGridView.Columns[6].Visible = m_maximizedShowUser;
				auditDataGrid.dataGridView.Columns[7].Visible = m_maximizedShowArea;
				auditDataGrid.dataGridView.Columns[8].Visible = m_maximizedShowObject;
				auditDataGrid.dataGridView.Columns[9].Visible = m_maximizedShowAtom;
				auditDataGrid.dataGridView.Columns[10].Visible = m_maximizedShowValue;
				auditDataGrid.dataGridView.Columns[11].Visible = m_maximizedShowString;
				auditDataGrid.dataGridView.Columns[12].Visible = m_maximizedShowNote;
				auditDataGrid.dataGridView.Columns[13].Visible = m_maximizedShowComments;
				auditDataGrid.dataGridView.Columns[14].Visible = m_maximizedShowApprovedBy;
			}

			// Sorting is redone after every visibility change, so the descending sort follows the
			// grid's first visible column as it stands now.
			auditDataGrid.sortByFirstVisibleColumn(SortOrder.Descending);
		}

		/////////////////////////////////////////////////////////////////////
		// Populate the user combo from the center filter file
		/////////////////////////////////////////////////////////////////////
		private void populateFilterControls()
		{
			// Load up the ribbon strip combo
			MainForm.app.comboAuditInitialView.Items.Clear();
			// The "none" label is always the first entry in both combos, ahead of the file's
			// filters.
			MainForm.app.comboAuditInitialView.Items.Add(Properties.Resources.IDS_AUDIT_VIEW_NONE);
		    // The same filter file fills both combos, so a name chosen in one is present in the
		    // other.
		    m_filterFile.populateToCombobox(MainForm.app.comboAuditInitialView, m_activeFilter, false);

			// Load up the short combo
			viewCombo.Items.Clear();
			// Same order as the ribbon combo: the "none" label first, then the file's filters.
			viewCombo.Items.Add(Properties.Resources.IDS_AUDIT_VIEW_NONE);
			// The short combo is filled from the same file, keeping its names in step with the
			// ribbon combo.
			m_filterFile.populateToCombobox(viewCombo, m_activeFilter, false);
		}

		/////////////////////////////////////////////////////////////////////
		// Handles the form when the align combo is set to NONE
		/////////////////////////////////////////////////////////////////////
		private void updateFilterControls()
		{
			// The cast gives null when the ribbon combo has no selection.
			string theName = MainForm.app.comboAuditInitialView.SelectedItem as string;
			// A null selection passes both checks, so hasName is true and the align checkbox stays
			// enabled; only an empty string or the "none" label counts as no name.
			bool hasName = (theName != "") && (theName != Properties.Resources.IDS_AUDIT_VIEW_NONE);
			if (!hasName)
			{
				// If the align handler is attached at this point, setting Checked from false to
				// true raises it, which marks the widget dirty and refreshes the grid.
				m_alignWithPeriod = true;
				MainForm.app.checkAuditViewAlign.Checked = true;
			}
			// With no named view, the user cannot turn alignment off, since the none filter has no
			// period of its own besides TODAY.
			MainForm.app.checkAuditViewAlign.Enabled = hasName;
		}

		/////////////////////////////////////////////////////////////////////
		// Updates the user controls according to the user flags
		/////////////////////////////////////////////////////////////////////
		private void updateUserControls()
		{
			// A current user ID of 0 disables the add button, and addButton_Click itself acts only
			// on IDs above 0.
			addButton.Enabled = (m_editMode == false) && (Win32.getCurrentUserIDEx() != 0);
			// The view label and combo are usable only outside edit mode.
			viewLabel.Enabled = (m_editMode == false);
			viewCombo.Enabled = (m_editMode == false);
			// Decides whether the whole top row is shown, apart from the inner panels below.
			bool anyControlsVisible;
			// With controls limited to the maximized state and the widget not maximized, the row
			// is hidden even when both controls are allowed.
			if ( m_canMaximizedOnly && !isMaximized() ) {
				anyControlsVisible = false;
			}
			else {
				// Otherwise the row is shown when at least one control is allowed; with both flags
				// false it is hidden.
				anyControlsVisible = m_canAddNote || m_canChangeView;
			}

			// Each inner panel follows its own flag, but nothing in it shows unless topPanel is
			// also visible.
			topLeftPanel.Visible = m_canAddNote;
			topRightPanel.Visible = m_canChangeView;
			// The whole row's visibility governs both inner panels.
			topPanel.Visible = anyControlsVisible;
		}

		#endregion

		#region control events

		/////////////////////////////////////////////////////////////////////
		// The initial view has been changed - save this in the widget
		/////////////////////////////////////////////////////////////////////
		private void comboAuditInitialView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selection can be null, which then becomes the stored default name.
			string theName = MainForm.app.comboAuditInitialView.SelectedItem as string;
			// Only a real change marks the widget dirty, so reselecting the same entry leaves the
			// saved state untouched.
			if (theName != m_defaultFilter)
			{
				// The new name is kept as the view that Load and edit mode will apply.
				m_defaultFilter = theName;
				setDirty();
			}

			// Update the user controls now
			if (theName != m_activeFilter.m_filterName)
			{
				// Keeps the run-time combo in step; its own handler returns early while m_editMode
				// is set, so it triggers no second refresh.
				viewCombo.SelectedItem = theName;
				// Runs before the refresh so the forced alignment for "none" is in place when
				// setFilterByName aligns the period.
				updateFilterControls();
				// The chosen view is looked up and applied to the grid straight away.
				setFilterByName(theName, true);
			}
		}

		////////////////////////////////////////////////////////////////////
		// Changed the 'align viiew with audit' control
		////////////////////////////////////////////////////////////////////
		private void checkAuditViewAlign_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// The new alignment value is stored before the refresh so updateFilterWithPeriod sees
			// it.
			m_alignWithPeriod = MainForm.app.checkAuditViewAlign.Checked;
			// Marks the widget dirty so the alignment setting is saved.
			setDirty();
			// The view is re-resolved from the filter file, so turning alignment off restores that
			// filter's own period instead of the one last aligned onto it.
			string theName = MainForm.app.comboAuditInitialView.SelectedItem as string;
			// Refreshes the grid with the re-resolved view.
			setFilterByName(theName, true);
		}

		////////////////////////////////////////////////////////////////////
		// ALLOW: Add user note
		////////////////////////////////////////////////////////////////////
		private void checkAuditUserAddNote_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Each of the three permission handlers copies its checkbox into one flag, marks the
			// widget dirty and recalculates the panels, without refilling the grid.
			m_canAddNote = MainForm.app.checkAuditUserAddNote.Checked;
			setDirty();
			// Shows or hides the add-note panel right away.
			updateUserControls();
		}

		////////////////////////////////////////////////////////////////////
		// ALLOW: Change view
		////////////////////////////////////////////////////////////////////
		private void checkAuditUserChangeView_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// The view combo's panel follows this flag.
			m_canChangeView = MainForm.app.checkAuditUserChangeView.Checked;
			setDirty();
			// Shows or hides the view panel right away.
			updateUserControls();
		}

		////////////////////////////////////////////////////////////////////
		// ALLOW: User controls only on Maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditUserOnlyMaximized_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Takes effect through updateUserControls, which checks isMaximized.
			m_canMaximizedOnly = MainForm.app.checkAuditUserOnlyMaximized.Checked;
			setDirty();
			// The row is recalculated immediately for the current state.
			updateUserControls();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show DATE when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedDate_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Each column handler stores one flag, marks the widget dirty and reapplies every
			// column's visibility for the current state; a change to a minimized flag shows on
			// screen only while the widget is minimized.
			m_minimizedShowDate = MainForm.app.checkAuditMinimizedDate.Checked;
			setDirty();
			// Reapplies all columns, not just the changed one.
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show TYPE when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedType_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Type maps to grid column 2.
			m_minimizedShowType = MainForm.app.checkAuditMinimizedType.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show SUBTYPE when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedSubtype_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Subtype maps to grid column 4; column 3 is not controlled by any flag.
			m_minimizedShowSubtype = MainForm.app.checkAuditMinimizedSubtype.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show STATION when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedStation_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Station maps to grid column 5.
			m_minimizedShowStation = MainForm.app.checkAuditMinimizedStation.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show USER when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedUser_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// User maps to grid column 6.
			m_minimizedShowUser = MainForm.app.checkAuditMinimizedUser.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show AREA when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedArea_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Area maps to grid column 7.
			m_minimizedShowArea = MainForm.app.checkAuditMinimizedArea.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show OBJECT when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedObject_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Object maps to grid column 8.
			m_minimizedShowObject = MainForm.app.checkAuditMinimizedObject.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show ATOM when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedAtom_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Atom maps to grid column 9.
			m_minimizedShowAtom = MainForm.app.checkAuditMinimizedAtom.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show VALUE when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedValue_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Value maps to grid column 10.
			m_minimizedShowValue = MainForm.app.checkAuditMinimizedValue.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show STRING when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedString_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// String maps to grid column 11.
			m_minimizedShowString = MainForm.app.checkAuditMinimizedString.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show NOTE when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedNote_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Note maps to grid column 12.
			m_minimizedShowNote = MainForm.app.checkAuditMinimizedNote.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show COMMENTS when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedComments_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Comments map to grid column 13.
			m_minimizedShowComments = MainForm.app.checkAuditMinimizedComments.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show APPROVED BY when minimised
		////////////////////////////////////////////////////////////////////
		private void checkAuditMinimizedApprovedBy_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Approved-by maps to grid column 14, the last one controlled.
			m_minimizedShowApprovedBy = MainForm.app.checkAuditMinimizedApprovedBy.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show DATE when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedDate_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Maximized flags use the same index map; these changes show only while the widget is
			// not minimized.
			m_maximizedShowDate = MainForm.app.checkAuditMaximizedDate.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show TYPE when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedType_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Type, column 2, in the maximized state.
			m_maximizedShowType = MainForm.app.checkAuditMaximizedType.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show SUBTYPE when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedSubtype_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Subtype, column 4, in the maximized state.
			m_maximizedShowSubtype = MainForm.app.checkAuditMaximizedSubtype.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show STATION when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedStation_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Station, column 5, in the maximized state.
			m_maximizedShowStation = MainForm.app.checkAuditMaximizedStation.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show USER when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedUser_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// User, column 6, in the maximized state.
			m_maximizedShowUser = MainForm.app.checkAuditMaximizedUser.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show AREA when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedArea_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Area, column 7, in the maximized state.
			m_maximizedShowArea = MainForm.app.checkAuditMaximizedArea.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show OBJECT when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedObject_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Object, column 8, in the maximized state.
			m_maximizedShowObject = MainForm.app.checkAuditMaximizedObject.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show ATOM when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedAtom_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Atom, column 9, in the maximized state.
			m_maximizedShowAtom = MainForm.app.checkAuditMaximizedAtom.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show VALUE when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedValue_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Value, column 10, in the maximized state.
			m_maximizedShowValue = MainForm.app.checkAuditMaximizedValue.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show STRING when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedString_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// String, column 11, in the maximized state.
			m_maximizedShowString = MainForm.app.checkAuditMaximizedString.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show NOTE when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedNote_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Note, column 12, in the maximized state.
			m_maximizedShowNote = MainForm.app.checkAuditMaximizedNote.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show COMMENTS when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedComments_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Comments, column 13, in the maximized state.
			m_maximizedShowComments = MainForm.app.checkAuditMaximizedComments.Checked;
			setDirty();
			updateAllColumnsVisible();
		}

		////////////////////////////////////////////////////////////////////
		// OPTIONS: Show APPROVED BY when maximized
		////////////////////////////////////////////////////////////////////
		private void checkAuditMaximizedApprovedBy_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
		{
			// Approved-by, column 14, in the maximized state.
			m_maximizedShowApprovedBy = MainForm.app.checkAuditMaximizedApprovedBy.Checked;
			setDirty();
			// The sort is reapplied along with the visibility.
			updateAllColumnsVisible();
		}

		/////////////////////////////////////////////////////////////////////
		// open for user note
		/////////////////////////////////////////////////////////////////////
		private void addButton_Click(object sender, EventArgs e)
		{
			// Station and user are read at click time, not cached, so they reflect the current
			// logon.
			string stName = Win32.getCurrentStationName();
			int user = Win32.getCurrentUserIDEx();
			// IDs of 0 or below add nothing, matching the add button being disabled when no user
			// is logged on.
			if (user > 0)
			{
				// The numeric ID is cast to IGSSUSER and turned into a display name through
				// m_conf.
				string userName = m_conf.user((IGSSUSER)user);
				// Passes a fixed "Dashboard" label, the station and user names, and a resource
				// string to the grid, which handles the query and the insert.
				auditDataGrid.queryAndAddUserNote(@"Dashboard", stName, userName, Properties.Resources.IDS_USER_NOTE);
			}
		}

		/////////////////////////////////////////////////////////////////////
		// View changed
		/////////////////////////////////////////////////////////////////////
		private void viewCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored in edit mode, both to keep edit-time view resets from refreshing the grid
			// and because the ribbon combo drives the view there.
			if ( !m_editMode ) {
				string theName = viewCombo.SelectedItem as string;
				// Skipping an unchanged name avoids a second fill when another handler has already
				// set this selection; a run-time choice is not stored as the default and does not
				// call setDirty.
				if (theName != m_activeFilter.m_filterName)
					setFilterByName(theName, true);
			}
		}

		/////////////////////////////////////////////////////////////////////
		// Replaces the filter file
		/////////////////////////////////////////////////////////////////////
		public delegate void invokeFilterFileChanged( AuditTrailFilterFile newFile );
		/// <summary>
		/// Touches combo controls, so it must run on the UI thread; fileWatcher_Changed ensures
		/// that through Invoke.
		/// </summary>
		public void handleFilterFileChanged(AuditTrailFilterFile newFile)
		{
			// Only the file is replaced; m_activeFilter keeps its copied settings, so the grid
			// shows the old view's contents until a view is chosen again.
			m_filterFile = newFile;
			// Both combos are rebuilt from the new file.
			populateFilterControls();
			// The align checkbox is rechecked against the rebuilt ribbon combo's selection.
			updateFilterControls();
		}

		/////////////////////////////////////////////////////////////////////
		// Called when the filter file changes
		/////////////////////////////////////////////////////////////////////
		private void fileWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
		{
			// A separate instance is loaded, so a failed or partial read leaves m_filterFile
			// untouched.
			AuditTrailFilterFile newFile = new AuditTrailFilterFile(m_fileName);
			// Changed can fire several times for a single save; the isEqual check stops identical
			// reloads from rebuilding the combos again.
			if (newFile.loadFromFile() && !newFile.isEqual(m_filterFile))
			{
				// Invoke blocks the watcher thread until the UI thread has run
				// handleFilterFileChanged.
				if (this.InvokeRequired)
					this.Invoke(new invokeFilterFileChanged(handleFilterFileChanged), newFile);
				else
					handleFilterFileChanged(newFile);
			}
		}
		#endregion

		#region Designer generated

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Designer-created components are released only on an explicit dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base disposes the controls and itself after the components container.
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetAuditTrail));
            this.auditDataGrid = new AuditTrailLib.AuditDataGrid();
            this.clientPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.topRightPanel = new System.Windows.Forms.Panel();
            this.viewLabel = new System.Windows.Forms.Label();
            this.viewCombo = new System.Windows.Forms.ComboBox();
            this.topLeftPanel = new System.Windows.Forms.Panel();
            this.addButton = new System.Windows.Forms.Button();
            this.clientPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.topRightPanel.SuspendLayout();
            this.topLeftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // auditDataGrid
            // 
            resources.ApplyResources(this.auditDataGrid, "auditDataGrid");
            this.auditDataGrid.Name = "auditDataGrid";
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clientPanel.Controls.Add(this.bottomPanel);
            this.clientPanel.Controls.Add(this.topPanel);
            resources.ApplyResources(this.clientPanel, "clientPanel");
            this.clientPanel.Name = "clientPanel";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.auditDataGrid);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topRightPanel);
            this.topPanel.Controls.Add(this.topLeftPanel);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            // 
            // topRightPanel
            // 
            this.topRightPanel.Controls.Add(this.viewLabel);
            this.topRightPanel.Controls.Add(this.viewCombo);
            resources.ApplyResources(this.topRightPanel, "topRightPanel");
            this.topRightPanel.Name = "topRightPanel";
            // 
            // viewLabel
            // 
            resources.ApplyResources(this.viewLabel, "viewLabel");
            this.viewLabel.Name = "viewLabel";
            // 
            // viewCombo
            // 
            resources.ApplyResources(this.viewCombo, "viewCombo");
            this.viewCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewCombo.FormattingEnabled = true;
            this.viewCombo.Name = "viewCombo";
            this.viewCombo.SelectedIndexChanged += new System.EventHandler(this.viewCombo_SelectedIndexChanged);
            // 
            // topLeftPanel
            // 
            this.topLeftPanel.Controls.Add(this.addButton);
            resources.ApplyResources(this.topLeftPanel, "topLeftPanel");
            this.topLeftPanel.Name = "topLeftPanel";
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clientPanel);
            this.Name = "WidgetAuditTrail";
            this.Load += new System.EventHandler(this.WidgetAuditTrail_Load);
            this.Controls.SetChildIndex(this.clientPanel, 0);
            this.clientPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topRightPanel.ResumeLayout(false);
            this.topRightPanel.PerformLayout();
            this.topLeftPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
	}
}
