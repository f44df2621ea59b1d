/*
 * Restricts the ribbon form to a calendar-only view and tracks whether a paired ("dualized")
 * server is reachable. setCalendarOnly hides monitoring and alarm parts of the UI according to
 * CalendarMode, and mode 3 also locks calendar editing. DualizedSetUp builds one TCPServer from
 * AMSConfig and subscribes to its up and down events. DualServerIsUp and DualServerIsDown share
 * the DualServerDown flag, so each change of state is logged once and not on every event.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Security.Principal;
using DevComponents.DotNetBar;
using Calendar;

namespace AlarmManagementSystem
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// Null until the first DualizedSetUp call that finds a usable IP and port. After that, the
        /// same instance is reused and only reconfigured.
        /// </summary>
        private TCPServer DualServer;
        /// <summary>
        /// Starts false, so an up event before any down event logs nothing. Only a real down-to-up
        /// or up-to-down change produces log entries.
        /// </summary>
        private bool DualServerDown;
        /// <summary>
        /// Supplies DualServerIP and DualServerPort to DualizedSetUp.
        /// </summary>
        private Configuration AMSConfig = new Configuration();
        /// <summary>
        /// Read by setCalendarOnly. Any value other than 2 hides the operator and filter buttons,
        /// and 3 additionally makes the calendar read-only.
        /// </summary>
        private int CalendarMode;

        /// <summary>
        /// Static, so every MainForm instance writes through the same logger.
        /// </summary>
        private static dbglog AMSLog;

        /// <summary>
        /// Hides the monitor ribbon, the alarm and status tabs, the log tabs, options and the
        /// navigation pane, and detaches the panelObjectAMS click handlers. Removing a delegate
        /// that is not attached does nothing, so calling this more than once raises no error.
        /// </summary>
        private void setCalendarOnly()
        {
            //Menus
            ribbonMonitor.Visible = false;
            ribbonTabAlarms.Visible = false;
            ribbonTabStatus.Visible = false;
            tabAlarmLog.Visible = false;
            tabEventLog.Visible = false;
            this.buttonOptions.Visible = false;
            naviPanel.Visible = false;
            panelObjectAMS.Click -= new EventHandler(panelObjectAMS_Click);
            panelObjectAMS.DoubleClick -= new EventHandler(panelObjectAMS_DoubleClick);

            // For example, mode 2 keeps both edit buttons visible, while mode 3 falls through here
            // and hides them.
            if(CalendarMode != 2)
            {
                this.buttonEditOperator.Visible = false;
                this.buttonEditFilter.Visible = false;
            }

            // Mode 3 detaches the calendar's key, mouse-move and new-appointment handlers and sets
            // AllowNew false, so appointments cannot be created from the view.
            if (CalendarMode == 3)
            {
                //Calendar
                dayView1.PreviewKeyDown -= new PreviewKeyDownEventHandler(dayView1_PreviewKeyDown);
                dayView1.MouseMove -= new MouseEventHandler(dayView1_MouseMove);
                dayView1.NewAppointment -= new NewAppointmentEventHandler(dayView1_NewAppointment);
                dayView1.AllowNew = false;

                // The chained assignment sets Visible to false and then assigns that same false to
                // Enabled.
                ribbonClipboard.Enabled = ribbonClipboard.Visible = false;
                ribbonGroup.Enabled = ribbonGroup.Visible = false;
                ribbonFilters.Enabled = ribbonFilters.Visible = false;
                
                textBoxPlanName.Enabled = false;
                dateTimePickerStart.Enabled = false;
                dateTimePickerEnd.Enabled = false;
                comboBoxStartHour.Enabled = false;
                comboBoxEndHour.Enabled = false;
                colorPickerDropDown1.Enabled = colorPickerDropDown1.Visible = false;
                buttonRecurrence.Enabled = buttonRecurrence.Visible = false;
                buttonCreatePlan.Enabled = buttonCreatePlan.Visible = false;
                buttonLock.Enabled = buttonLock.Visible = false;
                buttonCycleAlarms.Enabled = buttonCycleAlarms.Visible = false;
                buttonPause.Enabled = buttonPause.Visible = false;

                // Also hides the editing entries of the context menus, so mode 3 leaves no menu
                // path to create, copy, cut, paste, delete, move or change recurrence.
                createToolStripMenuItem.Enabled = createToolStripMenuItem.Visible = false;
                toolStripMenuItem2.Enabled = toolStripMenuItem2.Visible = false;
                pasteDayToolStripMenuItem.Enabled = pasteDayToolStripMenuItem.Visible = false;
                recurrenceToolStripMenuItemCalendar.Enabled = recurrenceToolStripMenuItemCalendar.Visible = false;
                toolStripMenuItemCopy.Enabled = toolStripMenuItemCopy.Visible = false;
                CopyDayToolStripMenuItem.Enabled = CopyDayToolStripMenuItem.Visible = false;
                toolStripMenuItemCut.Enabled = toolStripMenuItemCut.Visible = false;
                toolStripMenuItemDelete.Enabled = toolStripMenuItemDelete.Visible = false;
                recurrenceToolStripMenuItem.Enabled = recurrenceToolStripMenuItem.Visible = false;
                moveToToolStripMenuItem.Enabled = moveToToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Runs on ServerUpEvent. It acts only when the peer was previously marked down: it writes
        /// a UI log entry and a logged event, then clears the flag.
        /// </summary>
        private void DualServerIsUp()
        {
            if(DualServerDown == true)
            {
                this.addLogEntry(AlarmManagementSystem.Properties.Resources.DualServerUp, null);
                AMSLog.logEvent(2, "Dualized Main Server is back up. Alarm notification will not be send from here.");
                DualServerDown = false;
            }
        }

        /// <summary>
        /// Runs on ServerDownEvent. It acts only on the first down event after an up state, so
        /// repeated down events produce a single entry.
        /// </summary>
        private void DualServerIsDown()
        {
            if (DualServerDown == false)
            {
                this.addLogEntry(AlarmManagementSystem.Properties.Resources.DualServerDown, null);
                AMSLog.logEvent(2, "Dualized Main Server is down! This server will take over alarming.");
                DualServerDown = true;
            }
        }

        /// <summary>
        /// Does nothing unless the IP is non-empty and the port is positive. For example, an IP
        /// with port 0 leaves any existing DualServer on its old settings.
        /// </summary>
        private void DualizedSetUp()
        {
            if(AMSConfig.DualServerIP.Length > 0 && AMSConfig.DualServerPort > 0)
            {
                //First Time around
                if(DualServer == null)
                {
                    // Handlers are subscribed only on this creation path, so rerunning setup never
                    // attaches them twice.
                    DualServer = new TCPServer(this);
                    DualServer.ServerUpEvent += new ServerIsUpHandler(DualServerIsUp);
                    DualServer.ServerDownEvent += new ServerIsDownHandler(DualServerIsDown);
                }
                else
                {
                    // On later calls, the new IP is pushed to the existing server before
                    // UpdatePort is called.
                    DualServer.UpdateIPAddress(AMSConfig.DualServerIP);
                    DualServer.UpdatePort();
                }
            }
        }

        private void ribbonCalendar_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container when it exists and disposing is true, then
        /// always calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            } base.Dispose(disposing);
        }

        /// <summary>
        /// Holds designer-created components and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The controls below are the ones setCalendarOnly hides or disables, depending on
        /// CalendarMode.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonOptions;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabStatus;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabAlarms;
        private DevComponents.DotNetBar.ButtonItem buttonEditOperator;
        private DevComponents.DotNetBar.TextBoxItem textBoxPlanName;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private DevComponents.DotNetBar.ButtonItem buttonRecurrence;
        private DevComponents.DotNetBar.ColorPickerDropDown colorPickerDropDown1;
        private DevComponents.DotNetBar.TabItem tabAlarmLog;
        private DevComponents.DotNetBar.ButtonItem buttonCreatePlan;
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem;
        private DevComponents.DotNetBar.RibbonBar ribbonFilters;
        private DevComponents.DotNetBar.ButtonItem buttonLock;
        private DevComponents.DotNetBar.RibbonBar ribbonClipboard;
        private DevComponents.DotNetBar.ButtonItem buttonEditFilter;
        private System.Windows.Forms.ComboBox comboBoxEndHour;
        private System.Windows.Forms.ComboBox comboBoxStartHour;
        /// <summary>
        /// In mode 3, this view loses its editing event handlers and AllowNew is set to false.
        /// </summary>
        private DayView dayView1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private RibbonBar ribbonMonitor;
        private DevComponents.DotNetBar.TabItem tabEventLog;
        private NavigationPane naviPanel;
        private PanelEx panelObjectAMS;
        private DevComponents.DotNetBar.ButtonItem buttonCycleAlarms;
        private System.Windows.Forms.ToolStripMenuItem recurrenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recurrenceToolStripMenuItemCalendar;
        private DevComponents.DotNetBar.RibbonBar ribbonGroup;
        private DevComponents.DotNetBar.ButtonItem buttonPause;
        private System.Windows.Forms.ToolStripMenuItem moveToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteDayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyDayToolStripMenuItem;
    }
}
