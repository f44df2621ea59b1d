/*
 * Hosts an embedded WebBrowser control that shows a configured page and reloads it on a timer. It
 * has a second set of URL, refresh interval and scrollbar settings that applies while the widget
 * is maximized, if alternate settings are switched on. The settings are edited through ribbon
 * controls, which are wired to this instance in setupRibbon while it is selected and unwired when
 * it is deselected. They are saved under revision 0 keys by GetObjectData and read back in the
 * serialization constructor. Each refreshTime call goes through refreshNowIfNeeded, which reloads
 * the page once its interval has passed. Navigation and refresh both go through m_InRequest and
 * m_Lock.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Serialization;
using DevComponents.DotNetBar;
using System.Diagnostics.CodeAnalysis;
using AuditTrailLib;
using AuditTrail;

namespace DashBoard
{
    /// <summary>
    /// Widget that embeds a web page with primary and alternate display settings.
    /// </summary>
    [Serializable()]
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public class WidgetWebBrowser : WidgetBase
    {
        #region Privates

        /// <summary>
        /// Primary URL, used while not maximized or when alternate settings are off.
        /// </summary>
        private string m_URL1;
        /// <summary>
        /// Alternate URL, used only while maximized with m_AlternateSettings set.
        /// </summary>
        private string m_URL2;
        /// <summary>
        /// URL last passed to Navigate. SetURL compares against it so an unchanged URL is not
        /// reloaded unless forced.
        /// </summary>
        private string m_CurrentURL;
        /// <summary>
        /// Stored in seconds, but the ribbon shows and accepts whole minutes. Zero or a negative
        /// value turns periodic refresh off.
        /// </summary>
        private int m_RefreshInterval1;              // seconds
        private int m_RefreshInterval2;              // seconds
        private bool m_NoScrollBars1;				 // true if ScrollBars are disabled. Saved with configuration.
        private bool m_NoScrollBars2;				 // true if ScrollBars are disabled. Saved with configuration.
        private bool m_CurrentNoScrollBars;			 // true if ScrollBars are disabled. Used at run time.
        private bool m_AlternateSettings;			 // true if redirect to URL2 when maximising - saves with configuration.
        private bool m_InRequest;					 // true if there is an outstanding webbrowser request.
        /// <summary>
        /// A zero tick count means no navigation has happened yet. refreshNowIfNeeded treats that
        /// as a forced load.
        /// </summary>
        private DateTime m_LastRequest = new DateTime(0); // when the last request started.
        /// <summary>
        /// Serializes Navigate and Refresh calls on the browser control.
        /// </summary>
        private object m_Lock = new object();        // lock for access to the WebBrowser method.
        #endregion

        #region Constructors and Serialization

        public WidgetWebBrowser()
        {
            // Unlike the serialization constructor, this one gives every setting a default.
            InitializeComponent();
            m_caption = Properties.Resources.IDS_CAP_WEB_BROWSER;
            m_showCaption = true;
            m_URL1 = "http://www.homepage.example"; 	        // Initial URL shown in web browser
            m_URL2 = "http://www.homepage.example"; 	        // Initial alternate URL
            // 1800 seconds shows as "30" in the ribbon minute combo, since 1800 / 60 = 30.
            m_RefreshInterval1 = 1800;			    // Initial URL refreshed every 1800 seconds
            m_RefreshInterval2 = 1800;
            m_NoScrollBars1 = false;			    // Disable showing Scroll Bars.
            m_NoScrollBars2 = false;
            m_AlternateSettings = false;            // No Alternate settings by default.
        }
        
        /// <summary>
        /// Constructor for serialization, used when loading
        /// </summary>
        /// <param name="info">Serialisation info</param>
        /// <param name="context">Serialisation context</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private WidgetWebBrowser(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            // Fields not read below stay at the language defaults: null URLs, zero intervals
            // (refresh off) and false flags.
            InitializeComponent();

            try
            {
                // The key names and revision number must match those written by GetObjectData.
                int revision = info.GetInt32("Revision_webbrowser");

                // Only revision 0 is understood. Any other revision is logged and all settings
                // stay at their defaults.
                if (revision == 0)
                {
                    m_URL1 = info.GetString("URL");
                    m_URL2 = info.GetString("AlternateURL");
                    m_RefreshInterval1 = info.GetInt32("RefreshInterval");
                    m_RefreshInterval2 = info.GetInt32("AlternateRefreshInterval");
                    m_NoScrollBars1 = info.GetBoolean("NoScrollBars");
                    m_NoScrollBars2 = info.GetBoolean("AlternateNoScrollBars");
                    m_AlternateSettings = info.GetBoolean("AlternateSettings");
                }
                else
                    m_dbg.logEvent(0, "WidgetWebBrowser: Unexpected revision {0}", revision);
            }
            catch (Exception e)
            {
                // A missing key or wrong type is logged rather than thrown. Fields read before the
                // failure keep their values and the rest stay at their defaults.
                m_dbg.logException(0, e, "Failed to deserialise WidgetWebBrowser");
            }
        }

        /// <summary>
        /// Writes the settings under the same keys the serialization constructor reads. Changing
        /// the layout needs a new revision number and a matching branch there.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first, so this widget's keys sit alongside the base widget's
            // keys.
            base.GetObjectData(info, context);

            info.AddValue("Revision_webbrowser", 0);
            info.AddValue("URL", m_URL1);
            info.AddValue("AlternateURL", m_URL2);
            info.AddValue("RefreshInterval", m_RefreshInterval1);
            info.AddValue("AlternateRefreshInterval", m_RefreshInterval2);
            info.AddValue("NoScrollBars", m_NoScrollBars1);
            info.AddValue("AlternateNoScrollBars", m_NoScrollBars2);
            info.AddValue("AlternateSettings", m_AlternateSettings);
        }
        #endregion

        #region Common Widget functions
        internal override void setupRibbon(bool selected)
        {
            base.setupRibbon(selected);

            // When selected, the ribbon controls are filled from this widget and its handlers are
            // attached. When deselected, the handlers are detached so another widget's ribbon
            // session does not write into this one.
            if (selected)
            {
                // Minute choices for the primary refresh interval; "0" turns refresh off.
                MainForm.app.comboWebBrowserRefresh1.Items.Clear();
                MainForm.app.comboWebBrowserRefresh1.Items.Add("0");
                MainForm.app.comboWebBrowserRefresh1.Items.Add("1");
                MainForm.app.comboWebBrowserRefresh1.Items.Add("2");
                MainForm.app.comboWebBrowserRefresh1.Items.Add("5");
                MainForm.app.comboWebBrowserRefresh1.Items.Add("10");
                MainForm.app.comboWebBrowserRefresh1.Items.Add("15");
                MainForm.app.comboWebBrowserRefresh1.Items.Add("30");
                MainForm.app.comboWebBrowserRefresh1.Items.Add("60");

                MainForm.app.comboWebBrowserRefresh2.Items.Clear();
                MainForm.app.comboWebBrowserRefresh2.Items.Add("0");
                MainForm.app.comboWebBrowserRefresh2.Items.Add("1");
                MainForm.app.comboWebBrowserRefresh2.Items.Add("2");
                MainForm.app.comboWebBrowserRefresh2.Items.Add("5");
                MainForm.app.comboWebBrowserRefresh2.Items.Add("10");
                MainForm.app.comboWebBrowserRefresh2.Items.Add("15");
                MainForm.app.comboWebBrowserRefresh2.Items.Add("30");
                MainForm.app.comboWebBrowserRefresh2.Items.Add("60");

                MainForm.app.textWebBrowserURL1.ControlText = m_URL1;
                MainForm.app.textWebBrowserURL2.ControlText = m_URL2;
                // Integer division shows whole minutes, so an interval of 90 seconds displays as
                // "1".
                MainForm.app.comboWebBrowserRefresh1.ControlText = Convert.ToString((m_RefreshInterval1 / 60));
                MainForm.app.comboWebBrowserRefresh2.ControlText = Convert.ToString((m_RefreshInterval2 / 60));
                MainForm.app.checkWebBrowserNoScroll2.Checked = m_NoScrollBars2;
                MainForm.app.checkWebBrowserNoScroll1.Checked = m_NoScrollBars1;
                MainForm.app.checkWebBrowserAlternate.Checked = m_AlternateSettings;

                // Handlers are attached only after the controls have been filled. Setting the
                // values above therefore does not call back into this widget.
                MainForm.app.textWebBrowserURL1.LostFocus += new EventHandler(textWebBrowserURL1_LostFocus);
                MainForm.app.textWebBrowserURL2.LostFocus += new EventHandler(textWebBrowserURL2_LostFocus);

                MainForm.app.textWebBrowserURL1.KeyPress += new KeyPressEventHandler(textWebBrowserURL1_KeyPress);
                MainForm.app.textWebBrowserURL2.KeyPress += new KeyPressEventHandler(textWebBrowserURL2_KeyPress);

                MainForm.app.comboWebBrowserRefresh1.ComboBoxTextChanged += new EventHandler(comboWebBrowserRefresh1_ComboBoxTextChanged);
                MainForm.app.comboWebBrowserRefresh2.ComboBoxTextChanged += new EventHandler(comboWebBrowserRefresh2_ComboBoxTextChanged);

                MainForm.app.checkWebBrowserNoScroll1.CheckedChanged += new CheckBoxChangeEventHandler(checkWebBrowserNoScroll1_CheckedChanged);
                MainForm.app.checkWebBrowserNoScroll2.CheckedChanged += new CheckBoxChangeEventHandler(checkWebBrowserNoScroll2_CheckedChanged);

                MainForm.app.checkWebBrowserAlternate.CheckedChanged += new CheckBoxChangeEventHandler(checkWebBrowserAlternate_CheckedChanged);

                // Enables or disables the alternate controls to match the saved flag before the
                // user edits anything.
                UpdateAlternateControls();
            }
            else
            {
                // A new delegate for the same method and target equals the one added earlier, so
                // -= removes the earlier subscription.
                MainForm.app.textWebBrowserURL1.LostFocus -= new EventHandler(textWebBrowserURL1_LostFocus);
                MainForm.app.textWebBrowserURL2.LostFocus -= new EventHandler(textWebBrowserURL2_LostFocus);

                MainForm.app.textWebBrowserURL1.KeyPress -= new KeyPressEventHandler(textWebBrowserURL1_KeyPress);
                MainForm.app.textWebBrowserURL2.KeyPress -= new KeyPressEventHandler(textWebBrowserURL2_KeyPress);

                MainForm.app.comboWebBrowserRefresh1.ComboBoxTextChanged -= new EventHandler(comboWebBrowserRefresh1_ComboBoxTextChanged);
                MainForm.app.comboWebBrowserRefresh2.ComboBoxTextChanged -= new EventHandler(comboWebBrowserRefresh2_ComboBoxTextChanged);

                MainForm.app.checkWebBrowserNoScroll1.CheckedChanged -= new CheckBoxChangeEventHandler(checkWebBrowserNoScroll1_CheckedChanged);
                MainForm.app.checkWebBrowserNoScroll2.CheckedChanged -= new CheckBoxChangeEventHandler(checkWebBrowserNoScroll2_CheckedChanged);

                MainForm.app.checkWebBrowserAlternate.CheckedChanged -= new CheckBoxChangeEventHandler(checkWebBrowserAlternate_CheckedChanged);
            }
        }
        internal override void getWidgetRibbons(List<RibbonTabItem> ribbonList)
        {
            // The web browser ribbon tab is offered only in edit mode.
            if (m_editMode)
            {
                ribbonList.Add(MainForm.app.ribbonTabWebBrowser);
            }
            base.getWidgetRibbons(ribbonList);
        }
        public override void select(bool sel)
        {
            base.select(sel);
            // Shows the tab while this widget is selected in edit mode and hides it when
            // deselected.
            if (m_editMode && MainForm.app.ribbonTabWebBrowser != null)
            {
                MainForm.app.ribbonTabWebBrowser.Visible = sel;
            }
        }
        
        protected override void minimize()
        {
            base.minimize();

            // Minimizing changes which settings set applies, so the page is reloaded with the
            // matching scrollbar and URL settings.
            if (m_AlternateSettings)
                SetAll();
        }

        protected override void maximize()
        {
            base.maximize();

            // Maximizing switches to the alternate set, so the page is reloaded even if both URLs
            // are the same.
            if (m_AlternateSettings)
                SetAll();
        }

        #endregion

        #region Web browser properties
        /// <summary>
        /// Forced update in both calls, so the page is always re-navigated. Scrollbars are set
        /// before navigating.
        /// </summary>
        private void SetAll()
        {
            SetNoScrollBars(true);
            SetURL(true);
        }

        /// <summary>
        /// The alternate controls are usable only while alternate settings are switched on.
        /// </summary>
        private void UpdateAlternateControls()
        {
            MainForm.app.ribbonBarWebBrowserAlternateSettings.Enabled = m_AlternateSettings; ;
            MainForm.app.labelWebBrowserURL2.Enabled = m_AlternateSettings;
            MainForm.app.textWebBrowserURL2.Enabled = m_AlternateSettings;
            MainForm.app.labelWebBrowserRefresh2a.Enabled = m_AlternateSettings;
            MainForm.app.comboWebBrowserRefresh2.Enabled = m_AlternateSettings;
            MainForm.app.labelWebBrowserRefresh2b.Enabled = m_AlternateSettings;
            MainForm.app.checkWebBrowserNoScroll2.Enabled = m_AlternateSettings;
        }

        /// <summary>
        /// Chooses the URL for the current state. With forceIt false, it navigates only if the URL
        /// differs from the one last navigated.
        /// </summary>
        private void SetURL(bool forceIt)
        {
            string newURL;
            if (isMaximized() && m_AlternateSettings)
                newURL = m_URL2;
            else
                newURL = m_URL1;
            if (forceIt || (newURL != m_CurrentURL))
            {
                // The current URL and request time are updated even when the guard below skips the
                // navigation, so a skipped call is not retried by a later unforced SetURL.
                m_CurrentURL = newURL;
                m_LastRequest = DateTime.Now;

                // If a request is already in progress, this navigation is skipped rather than
                // queued.
                if (!m_InRequest)
                {
                    m_InRequest = true;
                    try
                    {
                        lock (m_Lock)
                        {
                            // Delay to let the screen redraw
                            webBrowser.Navigate("about:blank");
                            // Navigate starts loading and returns; completion is reported later
                            // through the control's events.
                            webBrowser.Navigate(newURL);
                        }
                    }
                    finally { m_InRequest = false; }
                }
            }
        }

        /// <summary>
        /// Picks the scrollbar flag for the current state. The stored flags mean "no scrollbars",
        /// so the value is inverted for ScrollBarsEnabled.
        /// </summary>
        private void SetNoScrollBars(bool forceIt)
        { 
            bool newNoScrollBars;
            if (isMaximized() && m_AlternateSettings)
                newNoScrollBars = m_NoScrollBars2;
            else
                newNoScrollBars = m_NoScrollBars1;
            if (forceIt || (newNoScrollBars != m_CurrentNoScrollBars))
            {
                m_CurrentNoScrollBars = newNoScrollBars;
                webBrowser.ScrollBarsEnabled = !newNoScrollBars;
            }
        }

        /// <summary>
        /// Reloads the page when its interval has passed. The interval comes from the alternate set
        /// while maximized with alternate settings on. A forced update or first call re-navigates
        /// instead of refreshing.
        /// </summary>
        public void refreshNowIfNeeded(bool forceUpdate)
        {
            if (forceUpdate || (m_LastRequest.Ticks == 0))
            {
                SetAll();
                return;
            }

            int RefreshInterval;
            if (isMaximized() && m_AlternateSettings)
                RefreshInterval = m_RefreshInterval2;
            else
                RefreshInterval = m_RefreshInterval1;

            TimeSpan elapsed = DateTime.Now - m_LastRequest;

            // Example: interval 300 seconds and last request 300 seconds ago, so elapsed is 300 >=
            // 300 and the page refreshes. An interval of 0 never refreshes.
            if ((RefreshInterval > 0) && (elapsed.TotalSeconds >= RefreshInterval))
            {
                // The timer restarts here even if the guard below skips the refresh.
                m_LastRequest = DateTime.Now;
                if (!m_InRequest)
                {
                    m_InRequest = true;
                    try
                    {
                        lock (m_Lock)
                        {
                            webBrowser.Refresh();
                        }
                    }
                    finally { m_InRequest = false; }
                }
            }
        }

        /// <summary>
        /// Uses the widget's time refresh to drive the page reload; forceUpdate is passed straight
        /// through.
        /// </summary>
        public override void refreshTime(IGSSTIME itStart, IGSSTIME itEnd, bool forceUpdate)
        {
            base.refreshTime(itStart, itEnd, forceUpdate);
            refreshNowIfNeeded(forceUpdate);
        }
        #endregion

        #region Event Handlers

        #region URL1 Handlers
        /// <summary>
        /// Stores a changed URL, marks the configuration for saving and navigates only if the URL
        /// now in effect differs. A primary URL changed while the alternate one is showing is saved
        /// but not loaded.
        /// </summary>
        private void SetURL1(string newURL)
        {
            if (newURL != m_URL1)
            {
                m_URL1 = newURL;
                setDirty();
                SetURL(false);
            }
        }

        private void textWebBrowserURL1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the text. Marking the key handled stops any further handling of it.
            if (e.KeyChar == '\r')
            {
                SetURL1(MainForm.app.textWebBrowserURL1.ControlText);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the field also commits, so edits take effect without pressing Enter.
        /// </summary>
        private void textWebBrowserURL1_LostFocus(object sender, EventArgs e)
        {
            SetURL1(MainForm.app.textWebBrowserURL1.ControlText);
        }

       
        private void comboWebBrowserRefresh1_ComboBoxTextChanged(object sender, EventArgs e)
        {
            int minutes = 0;
            // An empty text counts as zero minutes; text that is not a whole number is
            // ignored.
            if (MainForm.app.comboWebBrowserRefresh1.ControlText != "")
            {
                if (!int.TryParse(MainForm.app.comboWebBrowserRefresh1.ControlText, out minutes))
                    return;
            }
            // Example: text "5" gives 300 seconds; "-1" gives -60, which turns refresh off.
            int newInterval = minutes * 60;
            if (newInterval != m_RefreshInterval1)
            {
                m_RefreshInterval1 = newInterval;
                setDirty();
                // Writes the whole-minute value back, so "05" shows as "5". If that raises this
                // handler again, the interval is then equal and nothing repeats.
                MainForm.app.comboWebBrowserRefresh1.ControlText = Convert.ToString((m_RefreshInterval1 / 60));
            }
        }

        /// <summary>
        /// Only a real change marks the configuration for saving and applies the scrollbar setting
        /// if it is the one in effect.
        /// </summary>
        private void checkWebBrowserNoScroll1_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (m_NoScrollBars1 != MainForm.app.checkWebBrowserNoScroll1.Checked)
            {
                m_NoScrollBars1 = MainForm.app.checkWebBrowserNoScroll1.Checked;
                setDirty();
                SetNoScrollBars(false);
            }
        }
        #endregion

        #region URL2 Handlers
        /// <summary>
        /// Same as SetURL1 for the alternate URL. It is loaded only while the alternate set is in
        /// effect.
        /// </summary>
        private void SetURL2(string newURL)
        {
            if (newURL != m_URL2)
            {
                m_URL2 = newURL;
                setDirty();
                SetURL(false);
            }
        }

        /// <summary>
        /// Enter commits the alternate URL and the key is marked handled.
        /// </summary>
        private void textWebBrowserURL2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SetURL2(MainForm.app.textWebBrowserURL2.ControlText);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the field commits the alternate URL.
        /// </summary>
        private void textWebBrowserURL2_LostFocus(object sender, EventArgs e)
        {
            SetURL2(MainForm.app.textWebBrowserURL2.ControlText);
        }

        private void comboWebBrowserRefresh2_ComboBoxTextChanged(object sender, EventArgs e)
        {
            // Empty text means zero minutes (refresh off). Text that is not a whole number leaves
            // the interval unchanged.
            int minutes = 0;
            if (MainForm.app.comboWebBrowserRefresh2.ControlText != "")
            {
                if (!int.TryParse(MainForm.app.comboWebBrowserRefresh2.ControlText, out minutes))
                    return;
            }
            int newInterval = minutes * 60;
            if (newInterval != m_RefreshInterval2)
            {
                m_RefreshInterval2 = newInterval;
                setDirty();
                // Writes back whole minutes. A second call from this write sees an equal interval
                // and stops.
                MainForm.app.comboWebBrowserRefresh2.ControlText = Convert.ToString((m_RefreshInterval2 / 60));
            }
        }

        /// <summary>
        /// Applies a changed alternate scrollbar flag and marks the configuration for saving.
        /// </summary>
        private void checkWebBrowserNoScroll2_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (m_NoScrollBars2 != MainForm.app.checkWebBrowserNoScroll2.Checked)
            {
                m_NoScrollBars2 = MainForm.app.checkWebBrowserNoScroll2.Checked;
                setDirty();
                SetNoScrollBars(false);
            }
        }
        #endregion

        /// <summary>
        /// There is no change check here: each call marks the configuration for saving and forces a
        /// reload with whichever set now applies.
        /// </summary>
        private void checkWebBrowserAlternate_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            m_AlternateSettings = MainForm.app.checkWebBrowserAlternate.Checked;
            UpdateAlternateControls();
            setDirty();
            SetAll();
        }

        private void webBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            string title;

            // Shows the loading caption until current progress reaches the maximum, then the done
            // caption.
            if (e.CurrentProgress < e.MaximumProgress)
                title = Properties.Resources.IDS_WEB_BEGIN_PROGRESS;
            else
                title = Properties.Resources.IDS_PGRS_DONE;

            // The browser reports progress as long values, which are converted to int for the main
            // form's progress display.
            MainForm.app.showProgress(Convert.ToInt32(e.MaximumProgress),
                  Convert.ToInt32(e.CurrentProgress), title, false, false);
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Each newly loaded document gets a click handler, so clicks inside the page select
            // this widget.
            webBrowser.Document.Click += new HtmlElementEventHandler(webBrowser_DocumentClick);
        }

        private void webBrowser_DocumentClick(object sender, HtmlElementEventArgs e)
        {
            // Selects this widget, which also brings up its ribbon through select.
            makeWidgetSelected();
        }
        #endregion

        // Next procedure "Dispose" overrides the base class method and adds
        //      the final statement.  Be sure to edit this routine when you add
        //      variables.  To add variables, use the procedure wizard      
        //      (Code,  Component Designer), or enter your code manually.
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit Dispose, then runs the base
            // cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Holds designer-created components that Dispose must release.
        /// </summary>
        private IContainer components;    //required by Windows Form Designer
        /// <summary>
        /// The embedded browser. It is created, and its progress and document events are wired, in
        /// InitializeComponent.
        /// </summary>
        private WebBrowser webBrowser;
        /// <summary>
        /// Draws a single-line border around the browser and is its parent control.
        /// </summary>
        private Panel panelBorder;

        // Required by the Windows Form Designer
        // NOTE: The following procedure is required by the
        // Windows Form Designer
        // It can be modified using the Windows Form Designer  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(WidgetWebBrowser));
            webBrowser = new WebBrowser();
            panelBorder = new Panel();
            panelBorder.SuspendLayout();
            SuspendLayout();
            // 
            // webBrowser
            // 
            webBrowser.AllowWebBrowserDrop = false;
            resources.ApplyResources(webBrowser, "webBrowser");
            webBrowser.IsWebBrowserContextMenuEnabled = false;
            webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser.Name = "webBrowser";
            webBrowser.ScriptErrorsSuppressed = true;
            webBrowser.WebBrowserShortcutsEnabled = false;
            webBrowser.ProgressChanged += new WebBrowserProgressChangedEventHandler(webBrowser_ProgressChanged);
            webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
            // 
            // panelBorder
            // 
            panelBorder.BorderStyle = BorderStyle.FixedSingle;
            panelBorder.Controls.Add(webBrowser);
            resources.ApplyResources(panelBorder, "panelBorder");
            panelBorder.Name = "panelBorder";
            // 
            // WidgetWebBrowser
            // 
            resources.ApplyResources(this, "$this");
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(panelBorder);
            Name = "WidgetWebBrowser";
            Controls.SetChildIndex(panelBorder, 0);
            panelBorder.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
