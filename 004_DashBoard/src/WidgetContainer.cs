/*
 * Hosts a dashboard of movable widget controls, shares one reporting period between them, and
 * binds the main window's ribbon controls to that period and to widget creation. Ribbon edits flow
 * through handlers that update m_period, mark the layout dirty and, unless frozen, call refresh,
 * which recalculates the period and hands its UTC start and end to every widget's refreshTime.
 * updatePeriodControls writes the period back into the ribbon while m_ignorePeriodEvents is
 * raised, so the value-changed handlers it triggers do nothing. The layout, period and widgets
 * round-trip through ISerializable, and saving clears the dirty flag. After Load, a one-shot timer
 * does the first forced refresh, then a one-second timer keeps refreshing while autoUpdate is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization;

using DevComponents.DotNetBar;

using AuditTrailLib;
using AuditTrail;
using APPTHEME = IGSSdefines.APPTHEME;

namespace DashBoard
{
    /// <summary>
    /// Serialized through ISerializable: GetObjectData writes named values under revision 0 and the
    /// private constructor reads them back, so a key added on one side must be added on the other.
    /// </summary>
    [Serializable()]
    public class WidgetContainer : UserControl ,ISerializable 
    {
        /// <summary>
        /// Snap step in pixels used by alignChildPointToGrid.
        /// </summary>
        private const Int32 GRIDSIZE = 5;
        /// <summary>
        /// Auto-placement cascade steps in pixels, added to m_posNewWidget after each auto-placed
        /// widget.
        /// </summary>
        private const Int32 NEWWIDGETOFFSETX = 10;
        private const Int32 NEWWIDGETOFFSETY = 10;
        /// <summary>
        /// Size given to every auto-placed widget; addWidget also uses it to test whether the next
        /// cascade position still fits.
        /// </summary>
        private const Int32 NEWWIDGETSIZEX = 250;
        private const Int32 NEWWIDGETSIZEY = 200;

        /// <summary>
        /// Mirrored into each widget by the editMode setter and by addWidget.
        /// </summary>
        private bool m_editMode = false;
        /// <summary>
        /// False while the ribbon freeze box is checked; timerRefresh_Tick and the period handlers
        /// refresh only when it is true.
        /// </summary>
        private bool m_autoUpdate = true;
        /// <summary>
        /// Set by layout or period changes and cleared on save or after Load; every change goes
        /// through setDirty so that dirtyChanged fires.
        /// </summary>
        private bool m_dirty = false;
        /// <summary>
        /// Kept so that widgets added later receive the same theme in setup.
        /// </summary>
        private APPTHEME m_theme;

        /// <summary>
        /// Only written and read back by serialization in this class.
        /// </summary>
        private Boolean m_autoStart;

        /// <summary>
        /// Cursor clip area saved by beginClipCursorToClientWithOffset and restored by
        /// endClipCursorToClient.
        /// </summary>
        private Rectangle m_clipRect;

        /// <summary>
        /// Where the next auto-placed widget goes; it is reset to the origin when a widget of the
        /// default size would overflow the container.
        /// </summary>
        private Point m_posNewWidget = new Point(0, 0);
        /// <summary>
        /// Widget that changeSelection last selected. It is used to skip reselecting that widget
        /// and to find which of its ribbon tabs was open.
        /// </summary>
        private WidgetBase m_selectedWidget = null;

        private dbglog m_dbg = MainForm.app.m_dbg;
        private Config m_conf = MainForm.app.m_conf;

        /// <summary>
        /// Shared period for every widget; refresh passes its UTC start and end to refreshTime.
        /// </summary>
        public DashPeriod m_period = new DashPeriod();
        /// <summary>
        /// A counter rather than a flag, so nested updatePeriodControls calls stay guarded until
        /// the outermost one ends; the ribbon value handlers act only at zero.
        /// </summary>
        private Int32 m_ignorePeriodEvents = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Timer timerStart;

        /// <summary>
        /// Raised by changeSelection; the argument tells whether a widget is now selected.
        /// </summary>
        public event EventHandler<selChgEventArg> selectionChanged;
        public event EventHandler<EventArgs> dirtyChanged;

        #region Component and constructor / destructor
        /// <summary>
        /// For a fresh container, the default period is calculated at once and shown in the ribbon.
        /// The deserializing constructor takes the stored period as it is.
        /// </summary>
        public WidgetContainer()
        {
            InitializeComponent();

            setupTheme(MainForm.app.m_theme);

            // The period combo belongs to the main window; it is refilled and set to this
            // container's period type.
            MainForm.app.comboDashPeriod.Enabled = true;
            m_period.fillComboboxWithDisplayItems(MainForm.app.comboDashPeriod);
            m_period.selectDisplayItemInCombobox(MainForm.app.comboDashPeriod ,m_period.periodType);
            m_period.calculatePeriod();
            updatePeriodControls();

        }
        /// <summary>
        /// Called by the formatter. Only revision 0 is understood; any other revision is logged and
        /// leaves an empty container with the default period. An exception is logged rather than
        /// thrown, so whatever was read before it, including widgets already added, remains.
        /// </summary>
        private WidgetContainer(SerializationInfo info ,StreamingContext context)
        {
            InitializeComponent();

            m_conf = MainForm.app.m_conf;
            setupTheme(MainForm.app.m_theme);

            try
            {
                Int32 rev = info.GetInt32("Revision_container");
                if (rev == 0)
                {
                    m_autoStart = info.GetBoolean("AutoStart");

                    // The period fields below are assigned as one batch between beginUpdate and
                    // endUpdate.
                    m_period.beginUpdate();

                    String s_PeriodType = info.GetString("PeriodType");
                    // The type is stored by enum name, so renaming a PERIODTYPE member makes older
                    // layouts fail to parse and land in the catch.
                    m_period.periodType = (DashPeriod.PERIODTYPE)Enum.Parse(m_period.periodType.GetType() ,s_PeriodType);
                    // Dates are stored as six integers, so fractions of a second are lost on a
                    // round trip: 10:15:30.750 comes back as 10:15:30.
                    m_period.periodStartUTC = new DateTime(info.GetInt32("StartDate_Y") ,info.GetInt32("StartDate_M") ,info.GetInt32("StartDate_D") ,info.GetInt32("StartDate_H") ,info.GetInt32("StartDate_N") ,info.GetInt32("StartDate_S"));
                    m_period.periodEndUTC = new DateTime(info.GetInt32("EndDate_Y") ,info.GetInt32("EndDate_M") ,info.GetInt32("EndDate_D") ,info.GetInt32("EndDate_H") ,info.GetInt32("EndDate_N") ,info.GetInt32("EndDate_S"));
                    // The span is stored as raw ticks, so it comes back exactly.
                    m_period.periodTimeSpan = new TimeSpan(info.GetInt64("Periode"));
                    m_period.periodEndNow = info.GetBoolean("EndTimeNow");

                    m_period.showUTC = info.GetBoolean("UTC");

                    m_period.endUpdate();

                    MainForm.app.comboDashPeriod.Enabled = true;
                    m_period.fillComboboxWithDisplayItems(MainForm.app.comboDashPeriod);
                    m_period.selectDisplayItemInCombobox(MainForm.app.comboDashPeriod ,m_period.periodType);

                    updatePeriodControls();


                    // Widget_0 is the back-most widget as saved. addWidget brings each widget to
                    // the front, so the last one read ends on top and the saved stacking order is
                    // rebuilt.
                    Int32 nbrWidgets = info.GetInt32("WidgetCount");
                    for (Int32 idx = 0; idx < nbrWidgets; ++idx)
                    {
                        WidgetBase wb = (WidgetBase)info.GetValue(String.Format("Widget_{0}", idx), typeof(WidgetBase));
                        // There is no forced edit mode, no selection and no auto-placement, so
                        // addWidget leaves the widget's deserialized Location untouched. Each call
                        // marks the container dirty; WidgetContainer_Load clears the flag again.
                        addWidget(wb ,false ,false ,false);
                    }

                    // Read after the widgets so the setter pushes the stored value into every
                    // loaded widget.
                    autoUpdate = info.GetBoolean("AutoUpdate");
                }
                else
                {
                    m_dbg.logEvent(0, "WidgetContainer: Unexpected revision {0}", rev);
                }
            }
            catch (Exception e)
            {
                m_dbg.logException(0, e, "Failed to deserialise WidgetContainer");
            }
        }
        /// <summary>
        /// Stops the periodic refresh so that timerRefresh_Tick no longer runs for this container.
        /// </summary>
        public void terminate()
        {
            timerRefresh.Stop();
        }
        #endregion
        #region Serialization
        /// <summary>
        /// Writes the period, flags and widgets under revision 0 as the counterpart of the private
        /// constructor; saving clears the dirty flag.
        /// </summary>
        public void GetObjectData(SerializationInfo info ,StreamingContext context)
        {
            Int32 nbrWidgets = 0;
            info.AddValue("Revision_container" ,0);
            info.AddValue("AutoStart" ,m_autoStart);
            String s_PeriodType = Enum.GetName(m_period.periodType.GetType(), m_period.periodType);
            info.AddValue("PeriodType" ,s_PeriodType);
            info.AddValue("StartDate_Y", m_period.periodStartUTC.Year);
            info.AddValue("StartDate_M" ,m_period.periodStartUTC.Month);
            info.AddValue("StartDate_D" ,m_period.periodStartUTC.Day);
            info.AddValue("StartDate_H" ,m_period.periodStartUTC.Hour);
            info.AddValue("StartDate_N" ,m_period.periodStartUTC.Minute);
            info.AddValue("StartDate_S" ,m_period.periodStartUTC.Second);

            info.AddValue("EndDate_Y" ,m_period.periodEndUTC.Year);
            info.AddValue("EndDate_M" ,m_period.periodEndUTC.Month);
            info.AddValue("EndDate_D" ,m_period.periodEndUTC.Day);
            info.AddValue("EndDate_H" ,m_period.periodEndUTC.Hour);
            info.AddValue("EndDate_N" ,m_period.periodEndUTC.Minute);
            info.AddValue("EndDate_S" ,m_period.periodEndUTC.Second);

            info.AddValue("Periode" ,m_period.periodTimeSpan.Ticks);

            info.AddValue("EndTimeNow" ,m_period.periodEndNow);
            info.AddValue("AutoUpdate" ,autoUpdate);
            info.AddValue("UTC" ,m_period.showUTC);

            // Walks from the last control to the first, that is from back to front in the z-order,
            // and skips the labels because they are not WidgetBase. Example: Controls A (front),
            // B, label2, label1 gives Widget_0 = B and Widget_1 = A.
            for (Int32 idx = this.Controls.Count - 1; idx >= 0; --idx)
            {
                Control ctrl = this.Controls[idx];
                WidgetBase wb = ctrl as WidgetBase;
                if (wb != null)
                {
                    info.AddValue(String.Format("Widget_{0}", nbrWidgets), wb);
                    ++nbrWidgets;
                }
            }
            // Written after the widgets, but values are read by name, so their order in the stream
            // does not matter.
            info.AddValue("WidgetCount", nbrWidgets);

            setDirty(false);
        }
        #endregion
        #region Control events
        #region Widget container
        /// <summary>
        /// Re-runs setup on every widget, including those added during deserialization. It then
        /// clears the dirty flag raised while they were added and arms the one-shot start timer so
        /// the first refresh comes after 500 ms.
        /// </summary>
        private void WidgetContainer_Load(object sender ,EventArgs e)
        {
            label1.Text = "";
            label2.Text = "";

            foreach (Control ctrl in this.Controls)
            {
                WidgetBase wb = ctrl as WidgetBase;
                if (wb != null)
                {
                    wb.setup(this, m_theme);
                }
            }
            setDirty(false);

            timerStart.Interval = 500;
            timerStart.Start();
        }
        /// <summary>
        /// Hooks the main window's shared ribbon controls to this container when selected is true
        /// and unhooks them otherwise, so only the active container reacts. Calls must alternate,
        /// because two true calls in a row would attach each handler twice. Removal works with new
        /// delegate instances because delegates compare equal by target and method.
        /// </summary>
        public void setupRibbon(Boolean selected)
        {
            if (MainForm.app != null)
            {
                if (selected)
                {
                    MainForm.app.checkFreeze.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkFreeze_CheckedChanged);
                    MainForm.app.butRefresh.Click += new System.EventHandler(butRefresh_Click);
                    MainForm.app.butDelete.Click += new System.EventHandler(butDelete_Click);

                    MainForm.app.comboDashPeriod.SelectedIndexChanged += new System.EventHandler(comboDashPeriod_SelectedIndexChanged);
                    MainForm.app.checkUTC.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkUTC_CheckedChanged);

                    MainForm.app.dtpStartDate.ValueChanged += new System.EventHandler(dtpStartDate_ValueChanged);
                    MainForm.app.dtpStartTime.ValueChanged += new System.EventHandler(dtpStartTime_ValueChanged);

                    MainForm.app.dtpEndDate.ValueChanged += new System.EventHandler(dtpEndDate_ValueChanged);
                    MainForm.app.dtpEndTime.ValueChanged += new System.EventHandler(dtpEndTime_ValueChanged);
                    MainForm.app.checkNow.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkNow_CheckedChanged);

                    MainForm.app.timeSpanPicker.ValueChanged += new System.EventHandler(timeSpanPicker_ValueChanged);
                    MainForm.app.butResetTimeSpan.Click += new System.EventHandler(butResetTimeSpan_Click);

                    MainForm.app.butMemoWidget.Click += new System.EventHandler(butMemoWidget_Click);
                    MainForm.app.butLogWidget.Click += new System.EventHandler(butLogWidget_Click);
                    MainForm.app.butRedDataWidget.Click += new System.EventHandler(butRedDataWidget_Click);
                    MainForm.app.butOnlineWidget.Click += new System.EventHandler(butOnlineWidget_Click);
                    MainForm.app.butGraphWidget.Click += new System.EventHandler(butGraphWidget_Click);
                    MainForm.app.butWebBrowserWidget.Click += new System.EventHandler(butWebBrowserWidget_Click);
                    MainForm.app.butAuditTrailWidget.Click += new EventHandler(butAuditTrailWidget_Click);
                    MainForm.app.butAlarmTrendWidget.Click += new System.EventHandler(butAlarmTrendWidget_Click);
                }
                else
                {
                    MainForm.app.checkFreeze.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkFreeze_CheckedChanged);
                    MainForm.app.butRefresh.Click -= new System.EventHandler(butRefresh_Click);
                    MainForm.app.butDelete.Click -= new System.EventHandler(butDelete_Click);

                    MainForm.app.comboDashPeriod.SelectedIndexChanged -= new System.EventHandler(comboDashPeriod_SelectedIndexChanged);
                    MainForm.app.checkUTC.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkUTC_CheckedChanged);

                    MainForm.app.dtpStartDate.ValueChanged -= new System.EventHandler(dtpStartDate_ValueChanged);
                    MainForm.app.dtpStartTime.ValueChanged -= new System.EventHandler(dtpStartTime_ValueChanged);

                    MainForm.app.dtpEndDate.ValueChanged -= new System.EventHandler(dtpEndDate_ValueChanged);
                    MainForm.app.dtpEndTime.ValueChanged -= new System.EventHandler(dtpEndTime_ValueChanged);
                    MainForm.app.checkNow.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(checkNow_CheckedChanged);

                    MainForm.app.timeSpanPicker.ValueChanged -= new System.EventHandler(timeSpanPicker_ValueChanged);
                    MainForm.app.butResetTimeSpan.Click -= new System.EventHandler(butResetTimeSpan_Click);

                    MainForm.app.butMemoWidget.Click -= new System.EventHandler(butMemoWidget_Click);
                    MainForm.app.butLogWidget.Click -= new System.EventHandler(butLogWidget_Click);
                    MainForm.app.butGraphWidget.Click -= new System.EventHandler(butGraphWidget_Click);
                    MainForm.app.butWebBrowserWidget.Click -= new System.EventHandler(butWebBrowserWidget_Click);
                    MainForm.app.butRedDataWidget.Click -= new System.EventHandler(butRedDataWidget_Click);
                    MainForm.app.butOnlineWidget.Click -= new System.EventHandler(butOnlineWidget_Click);
                    MainForm.app.butAuditTrailWidget.Click -= new EventHandler(butAuditTrailWidget_Click);
                    MainForm.app.butAlarmTrendWidget.Click -= new System.EventHandler(butAlarmTrendWidget_Click);
                }
            }
        }
        /// <summary>
        /// A click on the bare container background clears the selection without forcing a ribbon
        /// tab change.
        /// </summary>
        private void WidgetContainer_MouseDown(object sender ,MouseEventArgs e)
        {
            changeSelection(null ,false);
        }
        #endregion
        #region Ribbon
        /// <summary>
        /// Asks for confirmation, then removes every selected widget. Selected widgets are
        /// collected first because removing from Controls while enumerating it would change the
        /// collection mid-loop. The selection is cleared before removal so the ribbon no longer
        /// refers to them.
        /// </summary>
        private void butDelete_Click(Object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(Properties.Resources.IDS_WARN_DELWIDGET, Properties.Resources.IDS_HEAD_DELWIDGET, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.Yes == res)
            {
                List<WidgetBase> wbs = new List<WidgetBase>();
                foreach (Control ctrl in this.Controls)
                {
                    WidgetBase wb = ctrl as WidgetBase;
                    if (wb != null)
                    {
                        if (wb.isSelected) wbs.Add(wb);
                    }
                }
                changeSelection(null ,true);
                foreach (WidgetBase wb in wbs)
                {
                    wb.select(false);
                    wb.terminate();
                    this.Controls.Remove(wb);
                }
                setDirty(true);
            }
        }
        /// <summary>
        /// Each widget button below creates a widget of its kind, names it, and adds it
        /// auto-placed, selected and with edit mode switched on.
        /// </summary>
        private void butLogWidget_Click(object sender ,EventArgs e)
        {
            WidgetLog wb = new WidgetLog();
            wb.Name = "Log widget";
            addWidget(wb, true, true, true);
        }
        private void butRedDataWidget_Click(object sender, EventArgs e)
        {
            WidgetRedData wb = new WidgetRedData();
            wb.Name = "Reduced Data widget";
            addWidget(wb, true, true, true);
        }
        private void butMemoWidget_Click(object sender ,EventArgs e)
        {
            WidgetNote wb = new WidgetNote();
            wb.Name = "Note widget";
            addWidget(wb ,true ,true ,true);
        }
        private void butOnlineWidget_Click(object sender, EventArgs e)
        {
            WidgetOnline wb = new WidgetOnline();
            wb.Name = "Online widget";
            addWidget(wb, true, true, true);
        }
        private void butGraphWidget_Click(object sender ,EventArgs e)
        {
            WidgetGraph wb = new WidgetGraph();
            wb.Name = "Graph widget";
            addWidget(wb ,true ,true ,true);
        }
        private void butWebBrowserWidget_Click(object sender ,EventArgs e)
        {
            WidgetWebBrowser wb = new WidgetWebBrowser();
            wb.Name = "Web browser widget";
            addWidget(wb ,true ,true ,true);
        }
        private void butAuditTrailWidget_Click(object sender ,EventArgs e)
        {
            WidgetAuditTrail wb = new WidgetAuditTrail();
            wb.Name = "Audit Trail widget";
            addWidget(wb, true, true, true);
        }
        private void butAlarmTrendWidget_Click(object sender, EventArgs e)
        {
            WidgetAlarmTrends wb = new WidgetAlarmTrends();
            wb.Name = "Alarm Trends widget";
            addWidget(wb, true, true, true);
        }
        /// <summary>
        /// Copies the period into the ribbon pickers and enables the ones that apply to the current
        /// period type. Writing picker values raises their ValueChanged events; the raised counter
        /// makes those handlers return at once. The finally block lowers the counter even if a
        /// setter throws.
        /// </summary>
        private void updatePeriodControls()
        {
            try
            {
                ++m_ignorePeriodEvents;

                MainForm.app.ribbonViewPeriod.Enabled = true;

                // The pickers are filled from the adjusted getters, and the start and end handlers
                // write back through the matching adjusted setters.
                DateTime start = m_period.getPeriodStartWithUTCAdjust();
                DateTime end = m_period.getPeriodEndWithUTCAdjust();

                MainForm.app.ribbonViewStartTime.Enabled = m_period.shouldPeriodStartBeEnabled();
                MainForm.app.dtpStartDate.Value = start;
                MainForm.app.dtpStartDate.Enabled = m_period.shouldPeriodStartBeEnabled();

                MainForm.app.dtpStartTime.Value = start;
                MainForm.app.dtpStartTime.Enabled = m_period.shouldPeriodStartBeEnabled();

                MainForm.app.ribbonViewTimeSpan.Enabled = m_period.shouldPeriodTimeSpanBeEnabled();
                MainForm.app.timeSpanPicker.Value = m_period.periodTimeSpan;
                MainForm.app.timeSpanPicker.Enabled = m_period.shouldPeriodTimeSpanBeEnabled();
                MainForm.app.butResetTimeSpan.Enabled = m_period.shouldPeriodTimeSpanBeEnabled();

                // The end group stays enabled if either the explicit end or the end-now box is
                // usable.
                MainForm.app.ribbonViewEndTime.Enabled = m_period.shouldPeriodEndBeEnabled() || m_period.shouldPeriodEndNowBeEnabled();
                MainForm.app.dtpEndDate.Value = end;
                MainForm.app.dtpEndDate.Enabled = m_period.shouldPeriodEndBeEnabled();

                MainForm.app.dtpEndTime.Value = end;
                MainForm.app.dtpEndTime.Enabled = m_period.shouldPeriodEndBeEnabled();

                MainForm.app.checkNow.Checked = m_period.doesPeriodEndNow();
                MainForm.app.checkNow.Enabled = m_period.shouldPeriodEndNowBeEnabled();

                MainForm.app.checkUTC.Checked = m_period.showUTC;
            }
            finally
            {
                --m_ignorePeriodEvents;
            }
        }
        /// <summary>
        /// Applies a new period type picked in the combo. A DELIMITER entry cannot be chosen: the
        /// previous type is reselected, and the resulting second change event finds the type
        /// unchanged and does nothing.
        /// </summary>
        private void comboDashPeriod_SelectedIndexChanged(object sender ,EventArgs e)
        {
            DashPeriod.TypeDisplayItem tdi = MainForm.app.comboDashPeriod.SelectedItem as DashPeriod.TypeDisplayItem;
            if (tdi != null)
            {
                if (m_period.periodType != tdi.periodType)
                {
                    if (tdi.periodType == DashPeriod.PERIODTYPE.DELIMITER)
                    {
                        m_period.selectDisplayItemInCombobox(MainForm.app.comboDashPeriod, m_period.periodType);
                    }
                    else
                    {
                        m_period.periodType = tdi.periodType;
                        setDirty(true);
                        updatePeriodControls();
                        if (autoUpdate) refresh(true);
                    }
                }
            }
        }
        /// <summary>
        /// Builds the start from the date part of the date picker plus the time of day from the
        /// time picker; for example, day D from one and 14:30:00 from the other give D 14:30:00.
        /// Only when the setter returns true does it mark the container dirty, redraw the ribbon
        /// and refresh.
        /// </summary>
        private void getStartDateAndTime()
        {
            if (m_period.shouldPeriodStartBeEnabled())
            {
                //combine date & time
                DateTime dt = MainForm.app.dtpStartDate.Value.Date + (MainForm.app.dtpStartTime.Value - MainForm.app.dtpStartTime.Value.Date);
                //update start
                if (m_period.setPeriodStartWithUTCAdjust(dt))
                {
                    setDirty(true);
                    updatePeriodControls();
                    if (autoUpdate) refresh(true);
                }
            }
        }
        /// <summary>
        /// Both start pickers feed the same combine step, so a change in either one re-reads the
        /// other.
        /// </summary>
        private void dtpStartDate_ValueChanged(object sender ,EventArgs e)
        {
            if (m_ignorePeriodEvents == 0) getStartDateAndTime();
        }
        private void dtpStartTime_ValueChanged(object sender ,EventArgs e)
        {
            if (m_ignorePeriodEvents == 0) getStartDateAndTime();
        }
        /// <summary>
        /// Same combine step as getStartDateAndTime, applied to the end of the period.
        /// </summary>
        private void getEndDateAndTime()
        {
            if (m_period.shouldPeriodEndBeEnabled())
            {
                //combine date & time
                DateTime dt = MainForm.app.dtpEndDate.Value.Date + (MainForm.app.dtpEndTime.Value - MainForm.app.dtpEndTime.Value.Date);
                if (m_period.setPeriodEndWithUTCAdjust(dt))
                {
                    setDirty(true);
                    updatePeriodControls();

                    if (autoUpdate) refresh(true);
                }
            }
        }
        private void dtpEndDate_ValueChanged(object sender ,EventArgs e)
        {
            if (m_ignorePeriodEvents == 0) getEndDateAndTime();
        }
        private void dtpEndTime_ValueChanged(object sender ,EventArgs e)
        {
            if (m_ignorePeriodEvents == 0) getEndDateAndTime();
        }
        /// <summary>
        /// Ignored while the ribbon is being filled or when end-now does not apply to the period
        /// type. Otherwise it copies the box into periodEndNow, but only if the two differ.
        /// </summary>
        private void checkNow_CheckedChanged(object sender ,DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if ((0 == m_ignorePeriodEvents) && m_period.shouldPeriodEndNowBeEnabled())
            {
                //sync data with the checkbox
                if (MainForm.app.checkNow.Checked != m_period.doesPeriodEndNow())
                {
                    m_period.periodEndNow = MainForm.app.checkNow.Checked;
                    setDirty(true);
                    updatePeriodControls();

                    if (autoUpdate) refresh(true);
                }
            }
        }
        /// <summary>
        /// Stores a changed span from the picker and refreshes. It is skipped while
        /// updatePeriodControls runs, when the period type has no span, or when the value already
        /// matches.
        /// </summary>
        private void timeSpanPicker_ValueChanged(object sender ,EventArgs e)
        {
            if ((0 == m_ignorePeriodEvents) && m_period.shouldPeriodTimeSpanBeEnabled())
            {
                if (MainForm.app.timeSpanPicker.Value != m_period.periodTimeSpan)
                {
                    m_period.periodTimeSpan = MainForm.app.timeSpanPicker.Value;
                    setDirty(true);
                    updatePeriodControls();

                    if (autoUpdate) refresh(true);
                }
            }
        }
        /// <summary>
        /// Resets the span by writing zero into the picker; timeSpanPicker_ValueChanged then stores
        /// it, so the period changes only if the picker value actually moves.
        /// </summary>
        private void butResetTimeSpan_Click(Object sender ,EventArgs e)
        {
            if (m_period.shouldPeriodTimeSpanBeEnabled())
            {
                MainForm.app.timeSpanPicker.Value = new TimeSpan(0);
            }
        }
        /// <summary>
        /// Not guarded by the counter: updatePeriodControls writes showUTC into a box that already
        /// matches, so the comparison stops any re-entry. Switches the global time display and each
        /// widget's time zone but does not refresh data.
        /// </summary>
        private void checkUTC_CheckedChanged(object sender ,DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (m_period.showUTC != MainForm.app.checkUTC.Checked)
            {
                setDirty(true);
                //update display
                m_period.showUTC = MainForm.app.checkUTC.Checked;
                IGSSTIME.bSetShowUTCTime(m_period.showUTC);
                updatePeriodControls();

                foreach (Control ctrl in this.Controls)
                {
                    WidgetBase wb = ctrl as WidgetBase;
                    if (wb != null)
                    {
                        wb.setupTimeZone(m_period.showUTC);
                    }
                }
            }
        }
        #endregion
        #region Ribbon
        /// <summary>
        /// Freezing only turns auto-update off. Unfreezing forces one refresh first, while
        /// autoUpdate is still false, and then turns auto-update back on for the widgets and the
        /// timer.
        /// </summary>
        private void checkFreeze_CheckedChanged(object sender ,DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (MainForm.app.checkFreeze.Checked)
            {
                autoUpdate = false;
            }
            else
            {
                if (!autoUpdate) refresh(true);
                autoUpdate = true;
            }
            MainForm.app.updateCaption();
            setDirty(true);
        }
        /// <summary>
        /// Forces a refresh whatever the freeze state.
        /// </summary>
        private void butRefresh_Click(object sender ,EventArgs e)
        {
            refresh(true);
        }
        #endregion

        #endregion
        #region Base widget callbacks
        public Boolean dirty
        {
            get { return m_dirty; }
        }
        /// <summary>
        /// Every call raises dirtyChanged, including clearing the flag and calls that leave the
        /// value unchanged.
        /// </summary>
        public void setDirty(bool dirty)
        {
            m_dirty = dirty;
            if (dirtyChanged != null)
            {
                dirtyChanged(this, new EventArgs());
            }
        }
        #region Public methods
        #region Retrieve widgets
        /// <summary>
        /// Both filters are optional. selected=false returns widgets whatever their selection,
        /// while true returns only selected ones; printable works the same way with supportsPrint.
        /// Both true gives only selected widgets that support printing.
        /// </summary>
        public List<WidgetBase> listWidgets(bool selected ,bool printable)
        {
            List<WidgetBase> wbs = new List<WidgetBase>();
            foreach (Control ctrl in this.Controls)
            {
                WidgetBase wb = ctrl as WidgetBase;
                if (wb != null)
                {
                    if ((wb.isSelected && (selected != false)) || (selected == false))
                    {
                        if ((wb.supportsPrint && (printable != false)) || (printable == false)) wbs.Add(wb);
                    }
                }
            }
            return wbs;
        }
        #endregion
        #region Widget updating
        /// <summary>
        /// Passes the period to every widget in Controls order. A cancelExeption from any widget
        /// stops the loop, so later widgets are not refreshed this round, and the cancellation is
        /// shown in the progress display.
        /// </summary>
        public void refreshTime(IGSSTIME itStart ,IGSSTIME itEnd ,bool forceUpdate)
        {
            WidgetBase wb = null;
            try
            {
                foreach (Control ctrl in this.Controls)
                {
                    wb = ctrl as WidgetBase;
                    if (wb != null)
                    {
                        wb.refreshTime(itStart, itEnd ,forceUpdate);
                    }
                }
            }
            catch (cancelExeption)
            {
                MainForm.app.showProgress(0, 0, Properties.Resources.IDS_PGRS_CANCELED, true, false);
            }
        }
        /// <summary>
        /// Adds a widget and pushes the container's theme setup, edit mode and auto-update state
        /// into it before it becomes a child.
        /// </summary>
        public void addWidget(WidgetBase wb ,Boolean forceEdit ,Boolean makeSelected ,Boolean autoPlace)
        {
            // Count includes the two labels, so the first widget gets TabIndex 2.
            wb.TabIndex = this.Controls.Count;  // tab in order of widget creation
            if (autoPlace)
            {
                //Is there room for new widget?
                if (((m_posNewWidget.X + NEWWIDGETSIZEX) > this.Width) || ((m_posNewWidget.Y + NEWWIDGETSIZEY) > this.Height))
                {
                    //no , reset the pos to 0,0
                    m_posNewWidget = new Point(0, 0);
                }
                // Cascade example in a 600x400 container: positions run 0,0, then 10,10, up to
                // 200,200, since 200+200 still fits the height. The next position, 210,210, would
                // overflow (410 > 400), so placement restarts at 0,0.
                wb.Location = m_posNewWidget;
                wb.Size = new Size(NEWWIDGETSIZEX, NEWWIDGETSIZEY);
                //inc next by 10,10
                m_posNewWidget = new Point(m_posNewWidget.X + NEWWIDGETOFFSETX, m_posNewWidget.Y + NEWWIDGETOFFSETY);
            }
            wb.setup(this ,m_theme);
            wb.editMode = this.editMode;
            wb.autoUpdate = this.autoUpdate;
            this.Controls.Add(wb);
            // Puts the widget on top of the z-order, which also moves it to index 0 of Controls.
            wb.BringToFront();
            setDirty(true);
            if (forceEdit)
            {
                // Adding a widget with forceEdit switches the whole container into edit mode and
                // lets the main window update its controls.
                editMode = true;
                MainForm.app.enableControls();
            }
            if (makeSelected)
            {
                Boolean unselectOthers = (0 == (ModifierKeys & Keys.Shift));
                changeSelection(wb ,unselectOthers);
            }
        }
        /// <summary>
        /// When a widget maximizes, every other widget is hidden. When it restores, every other
        /// widget is made visible again, whatever its visibility was before.
        /// </summary>
        public void widget_maximizeChanged(WidgetBase sender ,Boolean maximized)
        {
            foreach (Control ctrl in this.Controls)
            {
                WidgetBase wb = ctrl as WidgetBase;
                if (wb != null)
                {
                    if (wb != sender) wb.Visible = !maximized;
                }
            }
        }
        /// <summary>
        /// Widgets call this when their own content changes, so the container's dirty flag covers
        /// widget edits.
        /// </summary>
        public void widget_dirtyChanged()
        {
            setDirty(true);
        }
        #endregion
        #region Property accessor
        /// <summary>
        /// Setting it propagates to the widgets present now; addWidget copies it into later ones.
        /// </summary>
        public Boolean editMode
        {
            get { return m_editMode; }
            set
            {
                m_editMode = value;
                foreach (Control ctrl in this.Controls)
                {
                    WidgetBase wb = ctrl as WidgetBase;
                    if (wb != null)
                    {
                        wb.editMode = value;
                    }
                }
            }
        }
        /// <summary>
        /// Propagates like editMode; timerRefresh_Tick reads it before each periodic refresh.
        /// </summary>
        public Boolean autoUpdate
        {
            get { return m_autoUpdate; }
            set
            {
                m_autoUpdate = value;
                foreach (Control ctrl in this.Controls)
                {
                    WidgetBase wb = ctrl as WidgetBase;
                    if (wb != null)
                    {
                        wb.autoUpdate = value;
                    }
                }
            }
        }
        #endregion
        #region Theme setup
        /// <summary>
        /// Stores the theme for widgets added later and re-themes the existing ones. The background
        /// follows the main window's color rather than the theme value.
        /// </summary>
        public void setupTheme(APPTHEME theme)
        {
            m_theme = theme;
            this.BackColor = MainForm.app.BackColor;
            foreach (Control ctrl in this.Controls)
            {
                WidgetBase wb = ctrl as WidgetBase;
                if (wb != null)
                {
                    wb.setupTheme(theme);
                }
            }
        }
        #endregion
        #region Hit test
        /// <summary>
        /// Returns the first widget whose bounds contain pt, searching in Controls order, which
        /// starts at the front of the z-order. pt is in container client coordinates, and null
        /// means no widget is at that point.
        /// </summary>
        WidgetBase hitTest(Point pt)
        {
            foreach (Control ctrl in this.Controls)
            {
                WidgetBase wb = ctrl as WidgetBase;
                if (wb != null)
                {
                    Rectangle rc = new Rectangle(wb.Location, wb.Size);
                    if (rc.Contains(pt))
                    {
                        return wb;
                    }
                }
            }
            return null;
        }
        #endregion
        #region Selection of widgets
        /// <summary>
        /// Selects newSelection, or nothing for null, and keeps the ribbon tabs in step.
        /// Reselecting the current widget only brings it to the front and returns false. Otherwise
        /// every widget is deselected and the new one selected; the result is false only when the
        /// container holds no widgets and null was passed.
        /// </summary>
        public Boolean changeSelection(WidgetBase newSelection, bool forceRibbon)
        {
            Boolean needUpdate = false;

            if ((newSelection != null) && (newSelection == m_selectedWidget))
            {
                //direct update
                newSelection.BringToFront();
            }
            else
            {
                //clean old selection
                RibbonTabItem checkedRti = null;
                List<RibbonTabItem> rtiNew = new List<RibbonTabItem>();
                List<RibbonTabItem> rtiOld = new List<RibbonTabItem>();
                //Get ribbon that was selected 
                if (m_selectedWidget != null)
                {
                    // Remembers which of the old widget's ribbon tabs was open, so it can stay
                    // open if the new widget shares it.
                    m_selectedWidget.getWidgetRibbons(rtiOld);
                    foreach (RibbonTabItem ti in rtiOld)
                    {
                        if (ti.Checked)
                        {
                            checkedRti = ti;
                            break;
                        }
                    }
                }
                foreach (Control ctrl in this.Controls)
                {
                    WidgetBase wb = ctrl as WidgetBase;
                    if (wb != null)
                    {
                        wb.select(false);
                        needUpdate = true;
                    }
                }
                //select the new
                if (newSelection != null)
                {
                    newSelection.getWidgetRibbons(rtiNew);
                    newSelection.select(true);
                    newSelection.BringToFront();
                    needUpdate = true;
                }
                m_selectedWidget = newSelection;
                if (needUpdate && (selectionChanged != null))
                {
                    //fire changed event
                    selectionChanged(this, new selChgEventArg(null != newSelection));
                }
                //If the previously selected ribbon is not among the new ribbons then select the first visible one
                if (checkedRti != null)
                {
                    // An open old tab overrides the caller's forceRibbon: the tab stays if the new
                    // widget offers it visibly, otherwise the ribbon switches. Example: with tab T
                    // open and new tabs U and T both visible, nothing is switched.
                    forceRibbon = true;
                    foreach (RibbonTabItem ti in rtiNew)
                    {
                        if (ti.Visible && ti == checkedRti)
                        {
                            forceRibbon = false;
                            break;
                        }
                    }
                }
                // Switches to the first visible tab of the new widget; with no new widget the list
                // is empty and nothing is selected.
                if (forceRibbon && (rtiNew != null))
                {
                    foreach (RibbonTabItem ti in rtiNew)
                    {
                        if (ti.Visible)
                        {
                            ti.Select();
                            break;
                        }
                    }
                }
            }
            return needUpdate;
        }
        #endregion
        #region Point to snap grid
        /// <summary>
        /// Tests a point in client coordinates against the container area. The origin is inside,
        /// while the right and bottom edges are outside because Rectangle.Contains excludes them.
        /// </summary>
        private Boolean isPointInMe(Point pt)
        {
            Rectangle rc = new Rectangle(new Point(0, 0), this.Size);
            return rc.Contains(pt);
        }
        #endregion
        #endregion
        #region Timers
        /// <summary>
        /// Recalculates the period, updating the ribbon only if calculatePeriod reports a change,
        /// and sends its UTC bounds, converted to IGSSTIME, to every widget. forceUpdate is passed
        /// through to each widget's refreshTime.
        /// </summary>
        private void refresh(Boolean forceUpdate)
        {
            if (m_period.calculatePeriod()) updatePeriodControls();

            IGSSTIME itStart = (IGSSTIME)m_period.periodStartUTC;
            IGSSTIME itEnd = (IGSSTIME)m_period.periodEndUTC;
            refreshTime(itStart, itEnd, forceUpdate);
        }
        /// <summary>
        /// One-shot timer: stopped first so it fires once, then it starts the one-second refresh
        /// timer. Exceptions from the first refresh are swallowed so the periodic timer still
        /// starts.
        /// </summary>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            timerStart.Stop();
            try
            {
                refresh(true);
            }
            catch
            {
            }
            timerRefresh.Interval = 1000;
            timerRefresh.Start();
        }
        /// <summary>
        /// Stopped while refreshing so the next one-second interval counts from the end of this
        /// refresh, and errors are swallowed so the timer always restarts. Periodic refreshes are
        /// not forced and are skipped while frozen.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            timerRefresh.Stop();

            try
            {
                if (autoUpdate) refresh(false);
            }
            catch
            {
            }
            timerRefresh.Start();
        }
        #endregion
        #endregion
        #region local operations
        #region Misc
        /// <summary>
        /// Snaps a point given in theChild's coordinates to the 5-pixel grid and returns it in
        /// container client coordinates. Integer division truncates toward zero, so 23 becomes 20
        /// but -7 becomes -5. With limitToClient, negatives are raised to 0 and values beyond the
        /// width or height are stepped back one grid step at a time until they fit.
        /// </summary>
        public Point alignChildPointToGrid(Control theChild ,Point thePoint ,Boolean limitToClient)
        {
            Point pt = new Point(thePoint.X ,thePoint.Y);
            if (theChild != this)
            {
                // Child coordinates pass through screen coordinates into the container's.
                pt = theChild.PointToScreen(thePoint);
                pt = PointToClient(pt);
            }
            Int32 x = pt.X / GRIDSIZE * GRIDSIZE;
            Int32 y = pt.Y / GRIDSIZE * GRIDSIZE;
            if (limitToClient)
            {
                if (x < 0) x = 0;
                if (y < 0) y = 0;
                while (x > this.Width) x -= GRIDSIZE;
                while (y > this.Height) y -= GRIDSIZE;
            }
            pt = new Point(x, y);
            if (theChild != this)
            {
                pt = PointToScreen(pt);
                pt = PointToClient(pt);
            }
            return pt;
        }
        /// <summary>
        /// Confines the mouse to the whole container area; endClipCursorToClient must follow to
        /// restore the previous clip.
        /// </summary>
        public void beginClipCursorToClient()
        {
            beginClipCursorToClientWithOffset(0, 0, 0, 0);
        }
        /// <summary>
        /// Saves the current clip and confines the cursor to the container shrunk by the offsets.
        /// Example: an 800x600 container with offsets 10, 20, 30, 40 gives a 760x540 area starting
        /// at 10,20, converted to screen coordinates. A second begin before end would overwrite the
        /// saved clip.
        /// </summary>
        public void beginClipCursorToClientWithOffset(Int32 leftOffset, Int32 topOffset, Int32 rightOffset, Int32 bottomOffset)
        {
            m_clipRect = Cursor.Clip;
            Rectangle rcClip = new Rectangle(leftOffset, topOffset, Width - leftOffset - rightOffset, Height - topOffset - bottomOffset);
            Cursor.Clip = RectangleToScreen(rcClip);
        }
        public void endClipCursorToClient()
        {
            Cursor.Clip = m_clipRect;
        }
        /// <summary>
        /// Forwards cancelMode to every widget.
        /// </summary>
        public void cancelMode()
        {
            foreach (Control ctrl in this.Controls)
            {
                WidgetBase wb = ctrl as WidgetBase;
                if (wb != null)
                {
                    wb.cancelMode();
                }
            }
        }
        #endregion

        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Disposing components also disposes both timers, which were created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the timers with no interval set and leaves them stopped; WidgetContainer_Load
        /// and timerStart_Tick set their intervals and start them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetContainer));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.timerStart = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // timerRefresh
            // 
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // timerStart
            // 
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // WidgetContainer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "WidgetContainer";
            this.Load += new System.EventHandler(this.WidgetContainer_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WidgetContainer_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
