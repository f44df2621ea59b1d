/*
 * Main ribbon window of the audit trail viewer: it reads saved settings, connects the grid to the
 * audit database, and keeps the active AuditTrailFilter, the filter and period controls and the
 * grid rows in step. Control events read the controls into m_activeFilter and re-query the grid
 * through applyFilter. setControlsFromFilter writes the filter back into the controls with
 * m_ignoreFilterEvents raised, so those writes do not start further queries. A refresh timer
 * re-queries when the database changes unless the view is frozen, and a theme timer follows the
 * theme setting. A file watcher reloads the saved views file when it changes on disk, and window,
 * printer and margin settings are stored in the user configuration under the helpfile section.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using AuditTrail.Properties;
using AuditTrailLib;
using APPTHEME = IGSSdefines.APPTHEME;
using IGSSUSER = IGSSdefines.IGSSUSER;

namespace AuditTrail
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// Serves as the help topic and also as the section name for window, printer and margin
        /// settings in the user configuration; it is passed to the note query and the save-as query
        /// as well.
        /// </summary>
        public const string helpfile = "AuditTrail";

        // Theme

        private APPTHEME m_theme;

        // Grid frozen

        private bool m_cancel;

        /// <summary>
        /// Set only as the last step of MainForm_Load. Any earlier failure closes the form while
        /// this is still false, so MainForm_FormClosing neither saves the window position nor
        /// touches the watcher.
        /// </summary>
        private bool m_initialised;
        /// <summary>
        /// While true, filter edits still update m_activeFilter but do not re-query the grid, and
        /// the refresh timer stays stopped.
        /// </summary>
        private bool m_frozen;

        // Filter

        private AuditTrailFilter m_activeFilter;
        /// <summary>
        /// Holds the saved views read from m_fileName; fileWatcher_Changed replaces the whole
        /// object when the file on disk changes.
        /// </summary>
        private AuditTrailFilterFile m_filterFile;
        private String m_fileName;
        private FileSystemWatcher m_fileWatcher;
        /// <summary>
        /// A counter rather than a flag, so nested sections end back at zero, as when
        /// setControlsFromFilter runs inside updateGUIFromFilterTimer_Tick. Control handlers act
        /// only while it is zero, which stops programmatic control updates from triggering queries
        /// or applying views.
        /// </summary>
        private int m_ignoreFilterEvents;

        // Caption

        private string m_caption;

        // Printer

        private DataGridViewPrinter m_gridPrinter;
        /// <summary>
        /// Page setup, print and preview share these two objects, so settings chosen in one dialog
        /// carry over to the others; initPrinter fills both from the user configuration.
        /// </summary>
        private PageSettings m_pageSettings = new PageSettings();
        private PrinterSettings m_printSettings = new PrinterSettings();

        // Started by application due to something?

        public string[] Args;

        // Helpers

        public Config m_conf;
        public dbglog m_dbg;

        /// <summary>
        /// Static reference to the form, set in the constructor; constructing another MainForm
        /// replaces it.
        /// </summary>
        public static MainForm app;

        public MainForm()
        {
            InitializeComponent();

            app = this;

            // The designer caption is captured before anything changes Text, so updateCaption can
            // add and remove the frozen suffix from this base.
            m_caption = this.Text;
            m_dbg = new dbglog(FACILITY.AUDITTRAIL);
            m_conf = new Config();
            m_dbg.logEvent(0, "AuditTrail started");
        }

        /// <summary>
        /// Steps run in a fixed order: theme, window position and printer first, then the views
        /// file, the database connection and the configuration. A missing connect string, a failed
        /// config load or a watcher that cannot be created shows an error and closes the form.
        /// Controls are filled from the configuration before the active filter is chosen and
        /// written into them, and the timers and the watcher start last.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Setup theme from INI setting.

            setupTheme();

            // Window position last closed

            loadPosition();

            // Printer prinit
            initPrinter();

            // Make sure layout is ok

            ribbonControl.RecalcLayout();

            // Setup filter

            String localdir = Win32.getReportPath();
            // The views file sits in the report path, and the watcher created below watches this
            // same path.
            m_fileName = localdir + "AuditTrail.FILTERS";

            m_filterFile = new AuditTrailFilterFile(m_fileName);

            // Load filters from file on disk

            m_filterFile.loadFromFile();

            // What if not enough filters on file?

            m_activeFilter = new AuditTrailFilter();

            // Connect to database

            String connectString = Win32.myGetPrivateProfileString("Environment", "SqlServerAuditConnectString", "", Win32.REGISTRY_DESTINATION.CONFIG);
            // An empty connect string counts as unset; the form closes before any query runs.
            if (connectString == "")
            {
                MessageBox.Show(Resources.IDS_ERR_SQL_NOT_SET, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // The grid gets its connection here, before the config load; rows are queried later,
            // from the first refresh tick.
            auditDataGrid.connectToDB(connectString);

            // Config

            if (!m_conf.load())
            {
                MessageBox.Show(String.Format("{0}\n{1}", Resources.IDS_ERR_FAILEDCONF1, Resources.IDS_ERR_FAILEDCONF2), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // Initialise combo boxes

            initializeControls();

            // Enable rest of app

            noteRibbonBar.Enabled = true;
            contentsRibbonBar.Enabled = true;
            periodRibbonBar.Enabled = true;
            filterRibbonBar.Enabled = true;
            viewsRibbonBar.Enabled = true;

            // Setup combo to filters/views.

            if (Args != null)
            {
                // Default filter ?

                AuditTrailFilter theFilter = m_filterFile.getDefaultFilter();
                if (theFilter != null)
                {
                    m_activeFilter.copyFrom(theFilter);
                }

                // Runs after the default view is copied in, so any filter that the parameters
                // apply replaces the default view.
                ProcessParameters(null, Args);

                // Cleared so the startup arguments are processed only once.
                Args = null;
            }
            else
            {
                AuditTrailFilter theFilter = m_filterFile.getDefaultFilter();
                if (theFilter != null)
                {
                    m_activeFilter.copyFrom(theFilter);
                }
            }

            // The views combo is filled with the counter raised, so its SelectedIndexChanged
            // handler does not apply a view while the form is still loading.
            m_ignoreFilterEvents++;
            m_filterFile.populateToCombobox(viewsSavedCombo, m_activeFilter, true);
            updateControls();
            m_ignoreFilterEvents--;

            // Update filter from view

            setControlsFromFilter(m_activeFilter);

            // Themes from timer

            themeTimer.Interval = 2000;
            // The theme setting is polled every 2000 ms.
            themeTimer.Start();

            // Refreh timer

            refreshTimer.Interval = 200;
            // The first refresh fires after 200 ms so the form is shown before the first query;
            // refreshTimer_Tick then switches the interval to 10000 ms.
            refreshTimer.Start();

            // Subscribe to changes

            try
            {
                // Only the views file name inside its directory is watched. With
                // SynchronizingObject set to the form, Changed runs on the UI thread, so the
                // handler can touch controls directly.
                m_fileWatcher = new FileSystemWatcher(Path.GetDirectoryName(m_fileName), Path.GetFileName(m_fileName));
                m_fileWatcher.Changed += fileWatcher_Changed;
                m_fileWatcher.SynchronizingObject = this;
                m_fileWatcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("{0}\n{1}", Resources.IDS_ERR_FAILEDCONF1, ex.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }


            m_initialised = true;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a fully loaded form saves its position, so a failed start does not overwrite
            // the stored bounds.
            if (m_initialised)
            {
                // Save window position

                savePosition();

                // Release file watcher

                if (m_fileWatcher != null)
                {
                    // Unhooked so no views reload is attempted while the form is closing.
                    m_fileWatcher.Changed -= fileWatcher_Changed;
                }
            }
        }

        /// <summary>
        /// Has the same signature as ProcessParameters, so it can be passed to Invoke.
        /// </summary>
        public delegate void ProcessParametersDelegate(Object sender, string[] args);

        /// <summary>
        /// Accepts either the word SHOW, which only brings the window forward, or a decimal number
        /// that is looked up in m_conf.Felms. When an element is found, a temporary filter for the
        /// whole period on that element's name is queried at once and becomes the active filter.
        /// Only args[0] is read, and any exception is swallowed, leaving the current view
        /// unchanged.
        /// </summary>
        public void ProcessParameters(Object sender, string[] args)
        {
            if (args != null)
            {
                if (args.Length > 0)
                {
                    try
                    {
                        // The comparison is exact and case-sensitive.
                        if (args[0] == "SHOW")
                        {
                            Show();
                            BringToFront();
                        }
                        else
                        {
                            // Convert.ToInt32 with base 10 throws on text such as "abc", and the
                            // empty catch below absorbs it.
                            int theOAN = Convert.ToInt32(args[0], 10);

                            Element theObj = m_conf.Felms[(IGSSOBJOAN) theOAN];
                            if (theObj != null)
                            {
                                // Create temp filter

                                AuditTrailFilter theFilter = new AuditTrailFilter();

                                // Period
                                theFilter.m_auditPeriod.periodType = AuditPeriod.PERIODTYPE.ALL;

                                // Object
                                theFilter.m_objectID = theObj.name;

                                // Setup filter

                                applyFilter(theFilter);

                                // Show

                                Show();
                                BringToFront();
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void updateCaption()
        {
            if (m_frozen)
            {
                Text = m_caption + " - " + Resources.IDS_FROZEN_CAPTION;
            }
            else
            {
                Text = m_caption;
            }
        }

        private void setupTheme()
        {
            // Blue is used when the setting is absent; a value other than the three handled cases
            // leaves the current color table as it is.
            m_theme = (APPTHEME) Win32.myGetPrivateProfileInt("IGSS", "Theme", (int) APPTHEME.Blue, Win32.REGISTRY_DESTINATION.USERCONFIG);

            switch (m_theme)
            {
                case APPTHEME.Blue:
                    DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue);
                    break;
                case APPTHEME.Black:
                    DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black);
                    break;
                case APPTHEME.Silver:
                    DevComponents.DotNetBar.RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Silver);
                    break;
            }
        }

        #region Window Position

        /// <summary>
        /// The window state is always stored, but the bounds are stored only in Normal state, so a
        /// maximized or minimized window keeps the last normal bounds for the next start. The key
        /// names must match those read in loadPosition, WinHeigt included.
        /// </summary>
        private void savePosition()
        {
            Win32.myWritePrivateProfileInt(helpfile, "WinState", (int) WindowState, Win32.REGISTRY_DESTINATION.USERCONFIG);
            if (WindowState == FormWindowState.Normal)
            {
                Win32.myWritePrivateProfileInt(helpfile, "WinLeft", Left, Win32.REGISTRY_DESTINATION.USERCONFIG);
                Win32.myWritePrivateProfileInt(helpfile, "WinTop", Top, Win32.REGISTRY_DESTINATION.USERCONFIG);
                Win32.myWritePrivateProfileInt(helpfile, "WinWidth", Width, Win32.REGISTRY_DESTINATION.USERCONFIG);
                Win32.myWritePrivateProfileInt(helpfile, "WinHeigt", Height, Win32.REGISTRY_DESTINATION.USERCONFIG);
            }
        }

        private void loadPosition()
        {
            // The extreme start values are replaced by the first screen's working area; after the
            // loop the two points span the smallest rectangle that encloses every screen's working
            // area.
            Point topLeft = new Point(99999, 99999);
            Point bottomRight = new Point(-99999, -99999);
            for (int i = 0; i <= Screen.AllScreens.GetUpperBound(0); i++)
            {
                Rectangle workingArea = Screen.AllScreens[i].WorkingArea;
                topLeft.X = Math.Min(topLeft.X, workingArea.Left);
                topLeft.Y = Math.Min(topLeft.Y, workingArea.Top);
                bottomRight.X = Math.Max(bottomRight.X, workingArea.Right);
                bottomRight.Y = Math.Max(bottomRight.Y, workingArea.Bottom);
            }
            // Example: two 1920 by 1040 working areas side by side give corners 0,0 and 3840,1040,
            // a 3840 by 1040 rectangle.
            Rectangle combinedBounds = new Rectangle(topLeft.X, topLeft.Y, (bottomRight.X - topLeft.X), (bottomRight.Y - topLeft.Y));

            FormWindowState windowState = (FormWindowState) Win32.myGetPrivateProfileInt(helpfile, "WinState", (int) FormWindowState.Normal, Win32.REGISTRY_DESTINATION.USERCONFIG);
            int left = Win32.myGetPrivateProfileInt(helpfile, "WinLeft", -1, Win32.REGISTRY_DESTINATION.USERCONFIG);
            int top = Win32.myGetPrivateProfileInt(helpfile, "WinTop", -1, Win32.REGISTRY_DESTINATION.USERCONFIG);
            int width = Win32.myGetPrivateProfileInt(helpfile, "WinWidth", -1, Win32.REGISTRY_DESTINATION.USERCONFIG);
            int height = Win32.myGetPrivateProfileInt(helpfile, "WinHeigt", -1, Win32.REGISTRY_DESTINATION.USERCONFIG);

            // -1 is the default for an unset key, so a single missing value skips the restore and
            // the designer bounds stay.
            if (left != -1 && top != -1 && width != -1 && height != -1)
            {
                // Size

                if (width > combinedBounds.Width)
                {
                    width = combinedBounds.Width;
                }

                if (height > combinedBounds.Height)
                {
                    height = combinedBounds.Height;
                }

                // Position

                if (left + width > combinedBounds.Right)
                {
                    // Size is clamped before position so that the shift can fit the whole window.
                    // With bounds 0,0,3840,1040, a stored width of 4000 becomes 3840; then left
                    // 100 plus 3840 exceeds 3840, so left becomes 0.
                    left = combinedBounds.Right - width;
                }

                if (top + height > combinedBounds.Bottom)
                {
                    top = combinedBounds.Bottom - height;
                }

                // Right and bottom are pulled in first and left and top pushed back afterwards, so
                // if the window still overlaps an edge, its top-left corner stays inside.
                if (left < combinedBounds.Left)
                {
                    left = combinedBounds.Left;
                }

                if (top < combinedBounds.Top)
                {
                    top = combinedBounds.Top;
                }

                // Set

                SetBounds(left, top, width, height);
                // Bounds are set before the state so that leaving maximized returns to these
                // bounds; DoEvents lets the form process the change before loading continues.
                WindowState = windowState;
                Application.DoEvents();
            }
        }

        #endregion

        /// <summary>
        /// Timer checking for theme changes
        /// </summary>

        private void themeTimer_Tick(object sender, EventArgs e)
        {
            // Stopped while checking so ticks cannot stack up. The finally block restarts it even
            // when reading the setting throws, and the empty catch ignores that failure.
            themeTimer.Stop();
            try
            {
                // Any difference from the value setupTheme last stored in m_theme calls
                // setupTheme, which reads the setting again itself.
                APPTHEME currentTheme = (APPTHEME) Win32.myGetPrivateProfileInt("IGSS", "Theme", (int) APPTHEME.Black, Win32.REGISTRY_DESTINATION.USERCONFIG);
                if (currentTheme != m_theme)
                {
                    setupTheme();
                }
            }
            catch
            {
            }
            finally
            {
                themeTimer.Start();
            }
        }

        #region Status bar progress

        private delegate void invokeShowProgress(int maxValue, int thisValue, string toShow, bool inError, bool allowCancel);

        /// <summary>
        /// Can be called from any thread. The cancel check runs on the calling thread before
        /// marshalling, so cancelExeption is thrown in the code that reported progress, and
        /// m_cancel is reset so the next operation starts uncancelled. Calls with allowCancel false
        /// leave a pending cancel request in place.
        /// </summary>
        public void showProgress(int maxValue, int thisValue, string toShow, bool inError, bool allowCancel)
        {
            // Allowcancel set ?

            if (allowCancel && m_cancel)
            {
                m_cancel = false;

                throw new cancelExeption();
            }

            // Handle the cross-threads stuff

            if (InvokeRequired)
            {
                invokeShowProgress d = doShowProgress;
                // Invoke blocks until doShowProgress has run on the UI thread, then the call
                // returns without running it a second time.
                Invoke(d, maxValue, thisValue, toShow, inError, allowCancel);
                return;
            }

            doShowProgress(maxValue, thisValue, toShow, inError, allowCancel);
        }

        /// <summary>
        /// Asks the running operation to stop: its next showProgress with allowCancel throws
        /// cancelExeption.
        /// </summary>
        private void statusCancelButton_Click(object sender, EventArgs e)
        {
            m_cancel = true;
        }

        /// <summary>
        /// A maxValue of zero or less hides the bar and only updates the text. When thisValue
        /// overshoots maxValue, the maximum is enlarged rather than clamped: maxValue 100 and
        /// thisValue 150 give 100 + 150 + 33 = 283, so the bar shows 150 of 283.
        /// </summary>
        private void doShowProgress(int maxValue, int thisValue, string toShow, bool inError, bool allowCancel)
        {
            // Update progress bar

            if (maxValue <= 0)
            {
                statusProgressBar.Visible = false;
            }
            else
            {
                if (thisValue > maxValue)
                {
                    maxValue += thisValue + (maxValue / 3);
                }

                // Maximum is written before Value and only when it differs; after the enlargement
                // above, thisValue never exceeds it.
                if (statusProgressBar.Maximum != maxValue)
                {
                    statusProgressBar.Maximum = maxValue;
                }

                statusProgressBar.Value = thisValue;
                statusProgressBar.Visible = true;
            }

            // Cancel if going on for a while

            statusCancelButton.Visible = allowCancel;

            // Update text

            statusTextLabel.Text = toShow;
            // Error messages are drawn in red; otherwise the system text color is used.
            statusTextLabel.ForeColor = inError ? Color.Red : SystemColors.ControlText;

            // Update

            Application.DoEvents();

            // Hide progress bar when complete

            if (maxValue > 0 && maxValue == thisValue)
            {
                // Reached only when thisValue equals the maxValue passed in, because an enlarged
                // maximum is always larger than thisValue; the bar is then hidden and repainted.
                statusProgressBar.Visible = false;
                Application.DoEvents();
            }
        }

        #endregion

        #region Printer

        /// <summary>
        /// Restores the saved DEVMODE blob into both the printer and the page settings, and the
        /// DEVNAMES blob into the printer settings. Each blob becomes a global memory handle that
        /// is unlocked and freed right after use. Missing or empty keys are skipped, and the
        /// default settings stay.
        /// </summary>
        private void initPrinter()
        {
            // Setup from ini

            int size = Win32.myGetPrivateProfileBinarySize(helpfile, "PRINTDEVMODE", Win32.REGISTRY_DESTINATION.USERCONFIG);
            if (size > 0)
            {
                byte[] settings = Win32.myGetPrivateProfileBinary(helpfile, "PRINTDEVMODE", Win32.REGISTRY_DESTINATION.USERCONFIG);
                if (settings != null)
                {
                    IntPtr devMode = Printer.GetHdevIntPtr(settings);
                    m_printSettings.SetHdevmode(devMode);
                    m_pageSettings.SetHdevmode(devMode);
                    // The handle is released as soon as both settings objects have been set from
                    // it.
                    Printer.GlobalUnlock(devMode);
                    Printer.GlobalFree(devMode);
                }
            }

            int namesize = Win32.myGetPrivateProfileBinarySize(helpfile, "PRINTDEVNAMES", Win32.REGISTRY_DESTINATION.USERCONFIG);
            if (namesize > 0)
            {
                byte[] settings = Win32.myGetPrivateProfileBinary(helpfile, "PRINTDEVNAMES", Win32.REGISTRY_DESTINATION.USERCONFIG);
                if (settings != null)
                {
                    IntPtr devNames = Printer.GetHdevIntPtr(settings);
                    m_printSettings.SetHdevnames(devNames);
                    Printer.GlobalUnlock(devNames);
                    Printer.GlobalFree(devNames);
                }
            }

            // Each margin default computes to (int)(25.4f*1.5) = 38, in the hundredths of an inch
            // that Margins uses; any stored value is the one doPageSetup wrote.
            m_pageSettings.Margins.Top = Win32.myGetPrivateProfileInt(helpfile, "PRMARGTOP", (int) (25.4f*1.5), Win32.REGISTRY_DESTINATION.USERCONFIG);
            m_pageSettings.Margins.Bottom = Win32.myGetPrivateProfileInt(helpfile, "PRMARGBOT", (int) (25.4f*1.5), Win32.REGISTRY_DESTINATION.USERCONFIG);
            m_pageSettings.Margins.Left = Win32.myGetPrivateProfileInt(helpfile, "PRMARGLEFT", (int) (25.4f*1.5), Win32.REGISTRY_DESTINATION.USERCONFIG);
            m_pageSettings.Margins.Right = Win32.myGetPrivateProfileInt(helpfile, "PRMARGRIGHT", (int) (25.4f*1.5), Win32.REGISTRY_DESTINATION.USERCONFIG);
        }

        /// <summary>
        /// The dialog edits m_printSettings and m_pageSettings directly, so changes take effect for
        /// this session even before they are stored; on OK the margins, the DEVMODE and the printer
        /// name are written to the user configuration.
        /// </summary>
        private void doPageSetup()
        {
            pageSetupDialog.PrinterSettings = m_printSettings;
            pageSetupDialog.PageSettings = m_pageSettings;

            if (DialogResult.OK == pageSetupDialog.ShowDialog())
            {
                Margins m = pageSetupDialog.PageSettings.Margins;

                // Written under the same keys that initPrinter reads.
                Win32.myWritePrivateProfileInt(helpfile, "PRMARGLEFT", m.Left, Win32.REGISTRY_DESTINATION.USERCONFIG);
                Win32.myWritePrivateProfileInt(helpfile, "PRMARGTOP", m.Top, Win32.REGISTRY_DESTINATION.USERCONFIG);
                Win32.myWritePrivateProfileInt(helpfile, "PRMARGRIGHT", m.Right, Win32.REGISTRY_DESTINATION.USERCONFIG);
                Win32.myWritePrivateProfileInt(helpfile, "PRMARGBOT", m.Bottom, Win32.REGISTRY_DESTINATION.USERCONFIG);

                // The printer DEVMODE handle is filled with the page settings before being stored.
                // initPrinter can then restore both from this one blob.
                // Mono has no DEVMODE (GetHdevmode throws NotImplementedException); the margins and
                // the printer name are kept without it.
                try
                {
                    IntPtr devMode = m_printSettings.GetHdevmode();
                    pageSetupDialog.PageSettings.CopyToHdevmode(devMode);
                    Win32.myWritePrivateProfileBinary(helpfile, "PRINTDEVMODE", Printer.GetHdevByteArray(devMode), Win32.REGISTRY_DESTINATION.USERCONFIG);
                }
                catch (NotImplementedException)
                {
                }
                Win32.myWritePrivateProfileString(helpfile, "PRINTERNAME", m_printSettings.PrinterName, Win32.REGISTRY_DESTINATION.USERCONFIG);
            }
        }

        /// <summary>
        /// The shared settings become the document defaults, and the print dialog can still change
        /// the printer before Print starts.
        /// </summary>
        private void doPrint()
        {
            printDocument.PrinterSettings = m_printSettings;
            printDocument.DefaultPageSettings = m_pageSettings;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // Start print. Mono's print preview leaves its preview controller on the document,
                // so the standard controller is set again.
                printDocument.PrintController = new StandardPrintController();
                printDocument.Print();
            }
        }

        private void doPrintPreview()
        {
            printDocument.PrinterSettings = m_printSettings;
            printDocument.DefaultPageSettings = m_pageSettings;

            printPreviewDialog.Document = printDocument;
            // Zoom 1 shows the pages at full size.
            printPreviewDialog.PrintPreviewControl.Zoom = 1;
            printPreviewDialog.UseAntiAlias = true;
            printPreviewDialog.WindowState = FormWindowState.Maximized;
            printPreviewDialog.ShowDialog();
        }


        /// <summary>
        /// Runs once per page. The DataGridViewPrinter is created on the first call and then kept,
        /// so its position in the grid carries from page to page, and its return value tells the
        /// print system whether another page follows. An exception is shown in a message box, and
        /// because HasMorePages is then left false, printing ends.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                PrintDocument pdoc = (PrintDocument) sender;
                if (m_gridPrinter == null)
                {
                    m_gridPrinter = new DataGridViewPrinter(auditDataGrid.dataGridView, pdoc, false, false, "", Font, Color.Red, true);
                }

                m_gridPrinter.ThePrintDocument1 = pdoc;

                e.HasMorePages = m_gridPrinter.DrawDataGridView(e.Graphics);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Filter stuff

        /// <summary>
        /// True until the first refresh tick, which forces a query and sorts the rows by date.
        /// </summary>
        private bool m_firstUpdate = true;

        /// <summary>
        /// Fills the choice lists once, after the configuration has loaded; every combo starts with
        /// the All entry at index 0.
        /// </summary>
        private void initializeControls()
        {
            AuditPeriod.fillComboboxWithDisplayItems(periodPredefinedCombo);

            // Initialize timespan picker

            periodSpan.MaxValue = new TimeSpan(876000, 0, 0);
            // 876000 hours is 36500 days, the largest span the picker accepts.
            periodSpan.MinValue = new TimeSpan(0, 0, 0);

            // Type

            filterTypeCombo.Items.Clear();
            filterTypeCombo.Items.Add(Resources.IDS_FILTER_ALL);
            // The type texts follow All in enum order. getFilterFromControls and
            // setControlsFromFilter cast directly between combo index and enum value, so this
            // order has to stay aligned with the enum.
            for (AuditTrailDefns.AUDITTRAILTYPE t = AuditTrailDefns.AUDITTRAILTYPE.START; t <= AuditTrailDefns.AUDITTRAILTYPE.ANSWERWITH; t++)
            {
                filterTypeCombo.Items.Add(AuditTrailDefns.GetTypeText(t));
            }


            // Area, object filled on demand

            List<string> areas = new List<string>();
            // Collects the distinct area names of all configured elements; they are sorted before
            // being added.
            foreach (Element obj in m_conf.Felms)
            {
                if (!areas.Contains(obj.area))
                {
                    areas.Add(obj.area);
                }
            }

            areas.Sort();
            filterAreaCombo.Items.Clear();
            filterAreaCombo.Items.Add(Resources.IDS_FILTER_ALL);
            foreach (string a in areas)
            {
                filterAreaCombo.Items.Add(a);
            }


            // Objects one by one
            // and also make sure loca stations are in filter station combo

            filterObjectCombo.Items.Clear();
            filterObjectCombo.Items.Add(Resources.IDS_FILTER_ALL);


            filterStationCombo.Items.Clear();
            filterStationCombo.Items.Add(Resources.IDS_FILTER_ALL);

            // Stations one by one

            int n = Win32.myGetPrivateProfileInt("CommDrv\\StationDataBase", "NumberOfStations", 0, Win32.REGISTRY_DESTINATION.CONFIG);
            for (int i = 0; i < n; i++)
            {
                // 65 is the character code of A, so i = 0 reads StationA and i = 1 reads StationB;
                // stations with an empty name are left out.
                string letter = Convert.ToString((char) (65 + i));
                string s = String.Format("CommDrv\\StationDataBase\\Station{0}", letter);
                string name = Win32.myGetPrivateProfileString(s, "stationname", "", Win32.REGISTRY_DESTINATION.CONFIG);
                if (name != "")
                {
                    filterStationCombo.Items.Add(name);
                }
            }

            // Users one by one

            filterUserCombo.Items.Clear();
            filterUserCombo.Items.Add(Resources.IDS_FILTER_ALL);


            // Users one by one

            filterApprovedCombo.Items.Clear();
            filterApprovedCombo.Items.Add(Resources.IDS_FILTER_ALL);

            // Each configured user name goes into both the user list and the approver list.
            foreach (string username in m_conf.m_users.Values)
            {
                filterUserCombo.Items.Add(username);
                filterApprovedCombo.Items.Add(username);
            }
        }

        /// <summary>
        /// Timer syncinc controls when filter changed
        /// </summary>

        private System.Windows.Forms.Timer updateGUIFromFilterTimer;
        private PageSetupDialog pageSetupDialog;
        private PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private PrintPreviewDialog printPreviewDialog;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;

        /// <summary>
        /// Adding a note needs a current user ID other than 0. The view buttons are enabled only
        /// while the combo selection has the same name as the active filter, the same test their
        /// click handlers repeat.
        /// </summary>
        private void updateControls()
        {
            noteAddButton.Enabled = (Win32.getCurrentUserIDEx() != 0);

            bool isActiveView = (string) viewsSavedCombo.SelectedItem == m_activeFilter.m_filterName;

            viewsUpdateButton.Enabled = isActiveView;
            viewsDeleteButton.Enabled = isActiveView;
            viewsMakeDefaultButton.Enabled = isActiveView;
        }

        /// <summary>
        /// Each picker's enabled state comes from the period's own checks, so only the fields that
        /// apply to the selected type are editable. Values are shown in UTC or local time,
        /// depending on the period's showUTC.
        /// </summary>
        private void setPeriodControls(AuditPeriod thePeriod)
        {
            AuditPeriod.selectDisplayItemInCombobox(periodPredefinedCombo, thePeriod.periodType);

            // In UTC or LocalTime for display

            DateTime start = thePeriod.getPeriodStartWithUTCAdjust();
            DateTime end = thePeriod.getPeriodEndWithUTCAdjust();

            // Start

            periodStartLabel.Enabled = thePeriod.shouldPeriodStartBeEnabled();
            periodStartDate.Value = start;
            periodStartDate.Enabled = thePeriod.shouldPeriodStartBeEnabled();
            periodStartTime.Value = start;
            periodStartTime.Enabled = thePeriod.shouldPeriodStartBeEnabled();

            // Time span

            periodSpanLabel.Enabled = thePeriod.shouldPeriodTimeSpanBeEnabled();
            periodSpan.Value = thePeriod.periodTimeSpan;
            periodSpan.Enabled = thePeriod.shouldPeriodTimeSpanBeEnabled();
            periodSpanResetButton.Enabled = thePeriod.shouldPeriodTimeSpanBeEnabled();

            // Enmd

            periodEndLabel.Enabled = thePeriod.shouldPeriodEndBeEnabled() || thePeriod.shouldPeriodEndNowBeEnabled();
            periodEndDate.Value = end;
            periodEndDate.Enabled = thePeriod.shouldPeriodEndBeEnabled();
            periodEndTime.Value = end;
            periodEndTime.Enabled = thePeriod.shouldPeriodEndBeEnabled();
            periodEndNowCheck.Checked = thePeriod.doesPeriodEndNow();
            periodEndNowCheck.Enabled = thePeriod.shouldPeriodEndNowBeEnabled();

            // Rest

            periodUTCCheck.Checked = thePeriod.showUTC;
        }

        /// <summary>
        /// Reads the period back from the controls between beginUpdate and endUpdate, so the period
        /// is recalculated once. The type is set first because the enabled checks depend on it; the
        /// UTC flag last, so the pickers are read in the mode they were drawn in.
        /// </summary>
        private void getPeriodFromControls(AuditPeriod thePeriod)
        {
            thePeriod.beginUpdate();

            // Type

            if (periodPredefinedCombo.SelectedItem is AuditPeriod.TypeDisplayItem iT)
            {
                thePeriod.periodType = iT.periodType;
            }

            // Start

            if (thePeriod.shouldPeriodStartBeEnabled())
            {
                DateTime datePart = periodStartDate.Value;
                DateTime timePart = periodStartTime.Value;
                // The date comes from the date picker and the time of day from the time picker:
                // day D at any hour, with 14:30 in the time picker, gives D at 14:30.
                DateTime dtt = datePart.Date + (timePart - timePart.Date);

                // dtt is in UTC or in local depending on showUTC, so set it using background knowledge about this!

                thePeriod.setPeriodStartWithUTCAdjust(dtt);
            }

            // Time span

            if (thePeriod.shouldPeriodTimeSpanBeEnabled())
            {
                thePeriod.periodTimeSpan = periodSpan.Value;
            }

            // End

            if (thePeriod.shouldPeriodEndNowBeEnabled())
            {
                thePeriod.periodEndNow = periodEndNowCheck.Checked;
            }

            if (thePeriod.shouldPeriodEndBeEnabled())
            {
                DateTime datePart = periodEndDate.Value;
                DateTime timePart = periodEndTime.Value;
                DateTime dtt = datePart.Date + (timePart - timePart.Date);

                // dtt is in UTC or in local depending on showUTC, so set it using background knowledge about this!

                thePeriod.setPeriodEndWithUTCAdjust(dtt);
            }

            // UTC showing, last: the pickers were drawn in the mode the period had

            thePeriod.showUTC = periodUTCCheck.Checked;

            thePeriod.endUpdate();
        }

        /// <summary>
        /// The counter is raised while every filter field is written into the controls, so the
        /// change events those writes fire are ignored.
        /// </summary>
        private void setControlsFromFilter(AuditTrailFilter theFilter)
        {
            m_ignoreFilterEvents++;

            // Period

            setPeriodControls(theFilter.m_auditPeriod);

            // Type

            if (theFilter.m_auditType == AuditTrailDefns.AUDITTRAILTYPE.NONE)
            {
                // NONE shows no selection rather than the All entry; any other type uses its enum
                // value as the combo index.
                filterTypeCombo.SelectedIndex = -1;
            }
            else
            {
                filterTypeCombo.SelectedIndex = (int) theFilter.m_auditType;
            }

            // Other filter items

            filterAreaCombo.ControlText = theFilter.m_areaName;
            filterObjectCombo.ControlText = theFilter.m_objectID;
            filterStationCombo.ControlText = theFilter.m_stationName;
            filterUserCombo.ControlText = theFilter.m_userName;
            filterApprovedCombo.ControlText = theFilter.m_approvedBy;

            // Done

            m_ignoreFilterEvents--;
        }

        /// <summary>
        /// Reads every control into theFilter in place and returns true only when the result
        /// differs from theFilter's state on entry, which decides whether callers re-query. For the
        /// text fields, empty text, "*" and the All text are all stored as an empty string; for the
        /// type, empty or All becomes NONE.
        /// </summary>
        private bool getFilterFromControls(AuditTrailFilter theFilter)
        {
            // Built from theFilter before any field is overwritten, to compare against at the end.
            AuditTrailFilter checkFilter = new AuditTrailFilter(theFilter);

            // Period

            getPeriodFromControls(theFilter.m_auditPeriod);

            // Type

            if (filterTypeCombo.ControlText == "" || filterTypeCombo.ControlText == Resources.IDS_FILTER_ALL)
            {
                theFilter.m_auditType = AuditTrailDefns.AUDITTRAILTYPE.NONE;
            }
            else
            {
                // Any other type text uses the selected position as the enum value.
                theFilter.m_auditType = (AuditTrailDefns.AUDITTRAILTYPE) filterTypeCombo.SelectedIndex;
            }

            // Area

            theFilter.m_areaName = filterAreaCombo.ControlText.Trim();
            // Example: " * " trims to "*" and is stored as an empty area name.
            if (theFilter.m_areaName == "*" || theFilter.m_areaName == Resources.IDS_FILTER_ALL)
            {
                theFilter.m_areaName = "";
            }

            // Object iD

            theFilter.m_objectID = filterObjectCombo.ControlText.Trim();
            if (theFilter.m_objectID == "*" || theFilter.m_objectID == Resources.IDS_FILTER_ALL)
            {
                theFilter.m_objectID = "";
            }

            // Station

            theFilter.m_stationName = filterStationCombo.ControlText.Trim();
            if (theFilter.m_stationName == "*" || theFilter.m_stationName == Resources.IDS_FILTER_ALL)
            {
                theFilter.m_stationName = "";
            }

            // User

            theFilter.m_userName = filterUserCombo.ControlText.Trim();
            if (theFilter.m_userName == "*" || theFilter.m_userName == Resources.IDS_FILTER_ALL)
            {
                theFilter.m_userName = "";
            }

            // Approver

            theFilter.m_approvedBy = filterApprovedCombo.ControlText.Trim();
            if (theFilter.m_approvedBy == "*" || theFilter.m_approvedBy == Resources.IDS_FILTER_ALL)
            {
                theFilter.m_approvedBy = "";
            }

            // Done

            return !theFilter.isEqual(checkFilter);
        }

        /// <summary>
        /// The grid is queried first, and only then does theFilter become the active filter, so a
        /// view or a startup filter passed in here is what later refreshes and edits start from.
        /// </summary>
        private void applyFilter(AuditTrailFilter theFilter)
        {
            auditDataGrid.fillUsingFilter(theFilter, true, "", true);

            // Set default

            m_activeFilter.copyFrom(theFilter);
        }

        /// <summary>
        /// Update from GUI
        /// </summary>

        private bool getFilterFromControlsAndApply(AuditTrailFilter theFilter, bool forceUpdate)
        {
            // forceUpdate re-queries even when nothing changed. When frozen, the active filter is
            // still read from the controls, but the grid keeps its rows, and true is still
            // returned.
            bool hasChanged = false;
            if (getFilterFromControls(theFilter) || forceUpdate)
            {
                if (!m_frozen)
                {
                    applyFilter(theFilter);
                }

                hasChanged = true;
            }

            // Update controls

            setControlsFromFilter(theFilter);

            return hasChanged;
        }

        private bool getActiveFilterFromControlsAndApply(bool forceUpdate)
        {
            return getFilterFromControlsAndApply(m_activeFilter, forceUpdate);
        }

        /// <summary>
        /// Stopped during the work so a slow query cannot overlap the next tick. The first run
        /// forces a query and sorts newest first; every later run comes 10000 ms after the previous
        /// one ends and re-queries only when the database has changed. Exceptions are ignored so
        /// the timer keeps running.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            refreshTimer.Stop();
            try
            {
                refreshList(m_firstUpdate);

                if (m_firstUpdate)
                {
                    auditDataGrid.sortByDate(SortOrder.Descending);
                }

                m_firstUpdate = false;

                // Sync controls

                updateControls();
            }
            catch
            {
            }
            finally
            {
                refreshTimer.Interval = 10000;
                refreshTimer.Start();
            }
        }

        /// <summary>
        /// updateFilter runs on every call, before the change check, and the controls are resynced
        /// whether or not the grid was queried.
        /// </summary>
        private void refreshList(bool forceUpdate)
        {
            m_activeFilter.updateFilter();

            if (forceUpdate || auditDataGrid.hasDatabaseChanged())
            {
                applyFilter(m_activeFilter);
            }

            // Update controls

            setControlsFromFilter(m_activeFilter);
        }

        /// <summary>
        /// Always queries, frozen or not; the countdown restarts only when not frozen, so a frozen
        /// view stays frozen after a manual refresh.
        /// </summary>
        private void contentsRefreshButton_Click(object sender, EventArgs e)
        {
            refreshList(true);

            // If not frozen, reset countdown

            refreshTimer.Stop();
            if (!m_frozen)
            {
                refreshTimer.Start();
            }
        }

        /// <summary>
        /// Unfreezing queries at once, so the grid catches up with filter edits made while frozen,
        /// and then resumes the timer.
        /// </summary>
        private void contentsFreezeCheck_Click(object sender, EventArgs e)
        {
            m_frozen = contentsFreezeCheck.Checked;

            // Update caption

            updateCaption();

            // If not frozen, reset countdown

            if (m_frozen)
            {
                refreshTimer.Stop();
            }
            else
            {
                refreshList(true);
                refreshTimer.Start();
            }
        }

        #endregion

        #region File menu

        private void filePageSetupButton_Click(object sender, EventArgs e)
        {
            doPageSetup();
        }

        private void filePrintButton_Click(object sender, EventArgs e)
        {
            doPrint();
        }

        private void filePrintPreviewButton_Click(object sender, EventArgs e)
        {
            doPrintPreview();
        }

        /// <summary>
        /// The theme is reapplied only when the settings dialog closes with OK.
        /// </summary>
        private void fileOptionsButton_Click(object sender, EventArgs e)
        {
            SettingsForm settingsForm = new SettingsForm();
            if (DialogResult.OK == settingsForm.ShowDialog())
            {
                setupTheme();
            }
        }

        private void fileExitButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Add note

        /// <summary>
        /// The note is tied to the current station and to the name configured for the current user
        /// ID; the grid handles the prompt and the insert.
        /// </summary>
        private void noteAddButton_Click(object sender, EventArgs e)
        {
            String localstation = Win32.getCurrentStationName();
            int usernr = Win32.getCurrentUserIDEx();
            String localuser = m_conf.user((IGSSUSER) usernr);

            auditDataGrid.queryAndAddUserNote(helpfile, localstation, localuser, Resources.IDS_USER_NOTE);
        }

        #endregion

        #region Periods

        /// <summary>
        /// CUSTOM cannot be chosen from the combo: the previous type is reselected and nothing is
        /// queried. That reselection fires this handler again with the active type, which matches
        /// and so does nothing. Any other new type forces a query, and the timer later resyncs the
        /// pickers, whose enabled state depends on the type.
        /// </summary>
        private void periodPredefinedCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                if (periodPredefinedCombo.SelectedItem is AuditPeriod.TypeDisplayItem iT)
                {
                    if (m_activeFilter.m_auditPeriod.periodType != iT.periodType)
                    {
                        if (iT.periodType == AuditPeriod.PERIODTYPE.CUSTOM)
                        {
                            AuditPeriod.selectDisplayItemInCombobox(periodPredefinedCombo, m_activeFilter.m_auditPeriod.periodType);

                            return;
                        }

                        getActiveFilterFromControlsAndApply(true);

                        // Start timer to synch controls
                        updateGUIFromFilterTimer.Start();
                    }
                }
            }
        }

        private void periodUTCCheck_Click(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                // Forced, so the grid is queried even when getFilterFromControls finds no change;
                // the timer then redraws the pickers in the new mode.
                getActiveFilterFromControlsAndApply(true);

                // Start timer to synch controls
                updateGUIFromFilterTimer.Start();
            }
        }

        private void periodStartDate_ValueChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                getActiveFilterFromControlsAndApply(false);
            }
        }

        private void periodStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                getActiveFilterFromControlsAndApply(false);
            }
        }

        private void periodSpan_ValueChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                getActiveFilterFromControlsAndApply(false);
            }
        }

        /// <summary>
        /// Acts only when the span applies to the current period type; the zero span is written to
        /// the picker and then read back through the normal path.
        /// </summary>
        private void periodSpanResetButton_Click(object sender, EventArgs e)
        {
            if (m_activeFilter.m_auditPeriod.shouldPeriodTimeSpanBeEnabled())
            {
                periodSpan.Value = new TimeSpan(0);
                getActiveFilterFromControlsAndApply(false);
            }
        }


        private void periodEndDate_ValueChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                getActiveFilterFromControlsAndApply(false);
            }
        }

        private void periodEndTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                getActiveFilterFromControlsAndApply(false);
            }
        }

        private void periodEndNowCheck_Click(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                getActiveFilterFromControlsAndApply(false);

                // Start timer to synch controls
                updateGUIFromFilterTimer.Start();
            }
        }

        #endregion

        #region Filters

        /// <summary>
        /// Index 0 (All) and -1 both mean no type. The selection is cleared to -1 with the counter
        /// raised, so the nested SelectedIndexChanged from that write is ignored. The query runs
        /// only when the type differs from the active filter.
        /// </summary>
        private void filterTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                m_ignoreFilterEvents++;

                AuditTrailDefns.AUDITTRAILTYPE t = AuditTrailDefns.AUDITTRAILTYPE.NONE;
                if (filterTypeCombo.SelectedIndex <= 0)
                {
                    filterTypeCombo.SelectedIndex = -1;
                }
                else
                {
                    t = (AuditTrailDefns.AUDITTRAILTYPE) filterTypeCombo.SelectedIndex;
                }

                m_ignoreFilterEvents--;

                if (t != m_activeFilter.m_auditType)
                {
                    getActiveFilterFromControlsAndApply(false);
                }

                // Start timer to synch controls
                updateGUIFromFilterTimer.Start();
            }
        }

        /// <summary>
        /// The trimmed text, with the All entry mapped to empty, is compared with the active
        /// filter. "*" is not mapped here, so it reaches getFilterFromControls, which maps it to
        /// empty and re-queries only if the filter changed. The timer runs in every case, so All or
        /// "*" is redrawn as the stored value.
        /// </summary>
        private void filterAreaCombo_ComboBoxTextChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                String t = filterAreaCombo.ControlText.Trim();
                if (t == Resources.IDS_FILTER_ALL)
                {
                    t = "";
                }

                if (t != m_activeFilter.m_areaName)
                {
                    getActiveFilterFromControlsAndApply(false);
                }

                // Start timer to synch controls
                updateGUIFromFilterTimer.Start();
            }
        }

        /// <summary>
        /// Same pattern as the area handler, applied to the object name.
        /// </summary>
        private void filterObjectCombo_ComboBoxTextChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                String t = filterObjectCombo.ControlText.Trim();
                if (t == Resources.IDS_FILTER_ALL)
                {
                    t = "";
                }

                if (t != m_activeFilter.m_objectID)
                {
                    getActiveFilterFromControlsAndApply(false);
                }

                // Start timer to synch controls
                updateGUIFromFilterTimer.Start();
            }
        }

        /// <summary>
        /// The refresh timer is paused while the modal browser is open and restarted only if not
        /// frozen. The chosen element's name is added to the list if missing; only the combo text
        /// is set here, and filterObjectCombo_ComboBoxTextChanged reads it into the active filter.
        /// </summary>
        private void filterObjectBrowse_Click(object sender, EventArgs e)
        {
            refreshTimer.Stop();

            // Browse for object

            ObjBrowseDlg browseDlg = new ObjBrowseDlg(m_conf, m_dbg, BROWSEPANE.ONLINE);
            if (DialogResult.OK == browseDlg.ShowDialog())
            {
                Element theObj = m_conf.Felms[browseDlg.selection.oan];
                if (theObj.name != m_activeFilter.m_objectID)
                {
                    if (filterObjectCombo.Items.IndexOf(theObj.name) < 0)
                    {
                        filterObjectCombo.Items.Add(theObj.name);
                    }

                    filterObjectCombo.ControlText = theObj.name;
                }
            }

            if (!m_frozen)
            {
                refreshTimer.Start();
            }
        }

        /// <summary>
        /// Same pattern as the area handler, applied to the station name.
        /// </summary>
        private void filterStationCombo_ComboBoxTextChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                String t = filterStationCombo.ControlText.Trim();
                if (t == Resources.IDS_FILTER_ALL)
                {
                    t = "";
                }

                if (t != m_activeFilter.m_stationName)
                {
                    getActiveFilterFromControlsAndApply(false);
                }

                // Start timer to synch controls
                updateGUIFromFilterTimer.Start();
            }
        }

        /// <summary>
        /// Same pattern as the area handler, applied to the user name.
        /// </summary>
        private void filterUserCombo_ComboBoxTextChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                String t = filterUserCombo.ControlText.Trim();
                if (t == Resources.IDS_FILTER_ALL)
                {
                    t = "";
                }

                if (t != m_activeFilter.m_userName)
                {
                    getActiveFilterFromControlsAndApply(false);
                }

                // Start timer to synch controls
                updateGUIFromFilterTimer.Start();
            }
        }

        /// <summary>
        /// Same pattern as the area handler, applied to the approver name.
        /// </summary>
        private void filterApprovedCombo_ComboBoxTextChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                String t = filterApprovedCombo.ControlText.Trim();
                if (t == Resources.IDS_FILTER_ALL)
                {
                    t = "";
                }

                if (t != m_activeFilter.m_approvedBy)
                {
                    getActiveFilterFromControlsAndApply(false);
                }

                // Start timer to synch controls
                updateGUIFromFilterTimer.Start();
            }
        }

        /// <summary>
        /// Timer syncinc controls when filter changed
        /// </summary>

        private void updateGUIFromFilterTimer_Tick(object sender, EventArgs e)
        {
            // Runs once per start, since it stops on its first tick. The counter is raised around
            // setControlsFromFilter, which raises it again, so the nesting ends back at its
            // previous value.
            updateGUIFromFilterTimer.Stop();

            m_ignoreFilterEvents++;
            setControlsFromFilter(m_activeFilter);
            m_ignoreFilterEvents--;
        }

        #endregion

        #region Views

        /// <summary>
        /// After a name is given, the file is saved and the combo refilled with the counter raised,
        /// so refilling does not reapply a view. The save also raises watcher events, which go
        /// through the comparison in fileWatcher_Changed.
        /// </summary>
        private void viewsSaveAsButton_Click(object sender, EventArgs e)
        {
            if (m_filterFile.queryNameAndSaveAsNewFilter(this, helpfile, m_activeFilter))
            {
                m_ignoreFilterEvents++;
                m_filterFile.saveToFile();
                m_filterFile.populateToCombobox(viewsSavedCombo, m_activeFilter, true);
                m_ignoreFilterEvents--;
            }
        }

        /// <summary>
        /// Acts only when the selected view is the active one, and the file is written only when
        /// updateFilter returns true.
        /// </summary>
        private void viewsUpdateButton_Click(object sender, EventArgs e)
        {
            if ((string) viewsSavedCombo.SelectedItem == m_activeFilter.m_filterName)
            {
                if (m_filterFile.updateFilter(m_activeFilter))
                {
                    m_filterFile.saveToFile();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation using the view name; after a successful delete, the file is saved
        /// and the combo refilled under the counter.
        /// </summary>
        private void viewsDeleteButton_Click(object sender, EventArgs e)
        {
            if ((string) viewsSavedCombo.SelectedItem == m_activeFilter.m_filterName)
            {
                if (MessageBox.Show(String.Format(Resources.IDS_FILTER_DELETE_QUERY, m_activeFilter.m_filterName), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (m_filterFile.deleteFilter(m_activeFilter))
                    {
                        m_ignoreFilterEvents++;
                        m_filterFile.saveToFile();
                        m_filterFile.populateToCombobox(viewsSavedCombo, m_activeFilter, true);
                        m_ignoreFilterEvents--;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same name check, and the result of setDefaultFilter decides whether the file is
        /// written.
        /// </summary>
        private void viewsMakeDefaultButton_Click(object sender, EventArgs e)
        {
            if ((string) viewsSavedCombo.SelectedItem == m_activeFilter.m_filterName)
            {
                if (m_filterFile.setDefaultFilter(m_activeFilter))
                {
                    m_filterFile.saveToFile();
                }
            }
        }

        /// <summary>
        /// Ignored while the combo is being filled by code. A name that is not found leaves the
        /// active filter unchanged; otherwise the view is queried and becomes the active filter,
        /// and the controls are redrawn from it.
        /// </summary>
        private void viewsSavedCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ignoreFilterEvents == 0)
            {
                String activeViewName = viewsSavedCombo.SelectedItem as String;
                AuditTrailFilter theView = m_filterFile.getFilterByName(activeViewName);
                if (theView != null)
                {
                    applyFilter(theView);

                    // Update controls

                    setControlsFromFilter(m_activeFilter);
                }

                updateControls();
            }
        }


        /// <summary>
        /// Reload if event
        /// </summary>

        private void fileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // Raised on the UI thread, often several times for one save. The file is loaded
            // into a fresh object and only swapped in when its content differs, so duplicate
            // events do nothing. A file that fails to load is ignored.
            AuditTrailFilterFile checkFile = new AuditTrailFilterFile(m_fileName);
            if (checkFile.loadFromFile())
            {
                if (!checkFile.isEqual(m_filterFile))
                {
                    // Raised so that repopulating the combo does not apply a view.
                    m_ignoreFilterEvents++;

                    // Swap file
                    m_filterFile = checkFile;

                    // Update combo
                    m_filterFile.populateToCombobox(viewsSavedCombo, m_activeFilter, true);

                    m_ignoreFilterEvents--;
                }
            }
        }

        #endregion

        #region Help and about

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            IgssHelp.ShowMainHelp(this, helpfile);
        }
        #endregion
    }
}
