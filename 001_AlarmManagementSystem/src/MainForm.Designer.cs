using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Calendar;
using DevComponents.DotNetBar;
using AlarmManagementSystem.Properties;

namespace AlarmManagementSystem
{
    /// <summary>
    /// A panel drawn off screen in one go and again whole when resized (the status overview).
    /// </summary>
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }
    }

    public partial class MainForm
    {
        #region Fields
        // The main form as the engine and the other forms reach it.
        public static MainForm AMSMainForm;
        public static dbglog Log { get { return Program.Log; } }

        internal Engine AMSEngine;
        private AlarmList<ALREC_AMS> AMSAlarms = new AlarmList<ALREC_AMS>();
        private SmsAlarmList<SmsAlarm> SmsAlarms = new SmsAlarmList<SmsAlarm>();
        private ElementInfoList ElementInfos = new ElementInfoList();
        private ElementRequestList ElementRequests = new ElementRequestList();
        public List<Appointment> AMSAppointments;
        public List<Operator> AMSOperators;
        public List<Filter> AMSFilters;
        public List<FilterGroup> AMSFilterGroups;
        public List<Period> AMSCalendars;
        private List<CalendarSetup> AMSCalendarSets;
        public List<IGSSServer> IGSS_Servers;
        private List<SpecialDay> AMSSpecialDates;
        private List<Appointment> DayAppointments;
        private Appointment LocalAppointment;
        private Appointment ClipAppointment;
        private TaskbarNotifier taskbarNotifier;
        private DataGridViewPrinter gridPrinter, gridPrinterSms, gridPrinterOpc;

        private bool appointmentBorderColorChanged, backupLoaded, engineOn, flip, initialising, isNetworkUp, loadingUpdate;
        private bool pausedActive, restartOpened, serverStartedTick;
        private bool firstTimerTick = true;
        private int dateMinute, loadingUpdateCount, mouseMoved, pageEventLog;
        private int pageToPrint = 1;
        private DateTime dateSelected, lastActiveServerCheck, lastActiveServerWrite, lastChanged, lastErrMessage;
        private DateTime dateToday = DateTime.Today;
        private string currentCalendarSetup = "", errMessage = "", modeToTitle = "";

        public bool isEngineActive() { return AMSEngine != null && AMSEngine.IsEngineActive(); }

        // Ribbon
        private RibbonControl ribbonCalendar;
        private RibbonPanel ribbonPanel1, ribbonPanel2, ribbonPanel3;
        private RibbonTabItem ribbonTabPlaner;
        private Office2007StartButton office2007StartButton1;
        private ItemContainer itemContainerMenu, menuFileTwoColumnContainer, menuFileItems, menuFileMRU, menuFileBottomContainer;
        private ButtonItem buttonNew, buttonOpen, buttonSave, buttonSaveAs, buttonPrint, buttonPrintPreview, buttonPageSetup, buttonClose, buttonExit, buttonHelp;
        private ButtonItem buttonItemFile1, buttonItemFile2, buttonItemFile3, buttonItemFile4;
        private RibbonBar ribbonPlan, ribbonOperators, ribbonView, ribbonAlarmBar, ribbonStatusBar;
        private ButtonItem buttonItemActivate, buttonItemLogActivate, buttonItemStatusActivate;
        private ButtonItem buttonCopy, buttonCut, buttonPaste;
        private ButtonItem buttonAddOperator, buttonDeleteOperator, buttonAddFilter, buttonDeleteFilter, buttonAddGroup, buttomRemoveGroup, buttonFilterGroup;
        private ButtonItem buttonOpenCalendarForm, buttonViewAllDuties, buttonViewNone, buttonSearchWatch;
        private ComboBoxItem cBCalendars;
        private ButtonItem buttonItemAcknowledge, buttonItemRemoveAlarm, buttonItemAddServer;
        private ButtonItem panelButAMS, panelButOperator, panelButServer, panelButFilter, panelButGroup;
        private SuperTooltip superTooltip1;

        // Status bar
        private Bar statusBar1;
        private LabelItem labelStatusBar;
        private ButtonItem buttonStatus;
        private SliderItem sliderItem1;

        // Tabs
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabControlPanel tabControlPanel1, tabControlPanel2, tabControlPanel3, tabControlPanel4;
        private TabItem tabCalendar, tabStatus;

        // Planner
        private Panel panelCalendarTop;
        private ButtonX buttonBack, buttonForward, buttonHome, buttonDatePicker, button1Day, button3Days, button5Days, button7Days, button14days, buttonMonth;
        private Label labelCalendarDayRange;
        private DateTimePicker dateTimePickerCalendarDate;
        private ListView listViewCalendarFilter;
        private ContextMenuStrip contextMenuCalendar, contextMenuSeleted, contextMenuAlarms;
        private ToolStripMenuItem goTofirstToolStripMenuItem, breakToolStripMenuItem, exceptThisDayToolStripMenuItem, enableRecurrencesThisDayToolStripMenuItem;
        private ToolStripMenuItem addOperatorToolStripMenuItem, operatorToolStripMenuItem, backupToolStripMenuItem, referenceToolStripMenuItem;

        // Alarm log
        private TabStrip tabStrip1;
        private TabItem tabItemIGSSAlarms, tabItemSmsAlarms, tabItemOpcAlarms;
        private DataGridView dataGridAlarms, dataGridViewSmsAlarms, dataGridViewOpcAlarms;
        private DataGridViewTextBoxColumn ColumnAlarmListId;
        private Panel panelGridFilter;
        private ComboBox cBGridFilter;
        private ButtonX buttonClearGridFilter;

        // Event log
        private Panel panelLogFilter;
        private TextBox tBEventLog, tBEventLogFiltered, tBLogFilter;
        private ButtonX buttonClearLogFilter, bClear, bOpenFileLogFolder;

        // Status overview
        private DoubleBufferPanel panelOverview;
        private PanelEx panelDefOperator, panelDefServer, panelDefFilter;
        private NavigationPanePanel navPanelAMS, navPanelOperator, navPanelServer, navPanelFilter, navPanelGroup;
        private Label labelAMSActiveSince, labelAMSActiveTime, labelAMSAlarmsAcknowledged, labelAMSAlarmsRecieved, labelAMSFileName, labelAMSMessagesSent;
        private LinkLabel linkLabelOperators, linkLabelServers, linkLabelFilters, linkLabelGroups, linkLabelWatchPlans;
        private Label labelOperatorName, labelOperatorMobile, labelOperatorEmail, labelOperatorFirst, labelOperatorLatest;
        private Label labelOperatorAlarmsRecieved, labelOperatorAlarmsTotal, labelOperatorAlarmsAcknowledged, labelOperatorAlarmsAckTotal, labelOperatorSmsInfo;
        private Label labelServerName, labelServerUptime, labelServerFirstConnection, labelServerLastConnection, labelServerLatestAlarm, labelServerConnState;
        private Label labelServerAlarmsSession, labelServerAlarmsTotal, labelServerAckSession, labelServerAckTotal;
        private Label labelFilterName, labelFilterstate, labelFilterPassed, labelFilterPassedTotal, labelFilterBlocked, labelFilterBlockedTotal;
        private TextBox tBFilterString;
        private Label labelGroupName, labelGroupInverted, labelFiltersPassed, labelFiltersBlocked, labelSelectedGroupFilter;
        private ListBox lBFilters;
        private TextBox tBSelectedFilter;

        // Components
        private Timer timer1;
        private ImageList imageList1;
        private ToolTip toolTip1;
        private PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private PageSetupDialog pageSetupDialog1;
        private FileSystemWatcher fileConfigWatcher, fileWatcherChecker;
        #endregion

        #region Designer helpers
        private ButtonItem NewButton(string name, string text, EventHandler click)
        {
            ButtonItem b = new ButtonItem(name, text);
            b.ButtonStyle = eButtonStyle.ImageAndText;
            b.AutoExpandOnClick = click == null; // a button without a click of its own opens its sub-items
            if (click != null)
                b.Click += click;
            return b;
        }

        private RibbonBar NewRibbonBar(string name, string text, int width, params BaseItem[] items)
        {
            RibbonBar rb = new RibbonBar();
            rb.Name = name;
            rb.Text = text;
            rb.Width = width;
            rb.Dock = DockStyle.Left;
            rb.AutoOverflowEnabled = true;
            rb.Items.AddRange(items);
            return rb;
        }

        private ControlContainerItem Host(string name, Control c)
        {
            ControlContainerItem item = new ControlContainerItem(name);
            item.Control = c;
            return item;
        }

        private ButtonX NewButtonX(string name, string text, object tag, EventHandler click)
        {
            ButtonX b = new ButtonX();
            b.Name = name;
            b.Text = text;
            b.Tag = tag;
            b.AutoSize = true;
            b.Dock = DockStyle.Left;
            if (click != null)
                b.Click += click;
            return b;
        }

        private ToolStripMenuItem NewMenuItem(string name, string text, EventHandler click)
        {
            ToolStripMenuItem m = new ToolStripMenuItem(text);
            m.Name = name;
            if (click != null)
                m.Click += click;
            return m;
        }

        private DataGridView NewGrid(string name, string[] columns)
        {
            DataGridView g = new DataGridView();
            g.Name = name;
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.ReadOnly = true;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.ContextMenuStrip = contextMenuAlarms;
            foreach (string c in columns)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "Column" + c;
                col.HeaderText = c;
                g.Columns.Add(col);
            }
            return g;
        }

        private Label StatLabel(TableLayoutPanel table, string caption, string name)
        {
            Label l = new Label();
            l.Name = name;
            l.AutoSize = true;
            table.Controls.Add(new Label { Text = caption, AutoSize = true });
            table.Controls.Add(l);
            return l;
        }

        private LinkLabel StatLink(TableLayoutPanel table, string caption, string name, LinkLabelLinkClickedEventHandler click)
        {
            LinkLabel l = new LinkLabel();
            l.Name = name;
            l.AutoSize = true;
            l.LinkClicked += click;
            table.Controls.Add(new Label { Text = caption, AutoSize = true });
            table.Controls.Add(l);
            return l;
        }

        private NavigationPanePanel NewNavPanel(ButtonItem button, out TableLayoutPanel table)
        {
            NavigationPanePanel p = new NavigationPanePanel();
            p.Name = "navPanel" + button.Name;
            p.ParentItem = button;
            p.Dock = DockStyle.Fill;
            table = new TableLayoutPanel();
            table.ColumnCount = 2;
            table.Dock = DockStyle.Fill;
            table.AutoScroll = true;
            p.Controls.Add(table);
            naviPanel.Items.Add(button);
            naviPanel.Controls.Add(p);
            return p;
        }

        private PanelEx NewTile(string name, string text, Size size, string tag)
        {
            PanelEx p = new PanelEx();
            p.Name = name;
            p.Text = text;
            p.Size = size;
            p.Tag = tag;
            p.Visible = false;
            p.Style.BackColor1.Color = Color.White;
            p.Style.BorderColor.Color = Color.SteelBlue;
            p.Style.ForeColor.Color = Color.Black;
            return p;
        }
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();

            #region Components
            this.timer1 = new Timer(this.components);
            this.timer1.Interval = 1000;
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.imageList1 = new ImageList(this.components);
            this.imageList1.ImageSize = new Size(16, 16);
            for (int i = 0; i < 17; i++)
                this.imageList1.Images.Add(Resources.blank16);
            this.toolTip1 = new ToolTip(this.components);
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDialog1 = new PrintDialog();
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.AllowSomePages = true;
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.printPreviewDialog1.Document = this.printDocument1;
            this.pageSetupDialog1 = new PageSetupDialog();
            this.pageSetupDialog1.Document = this.printDocument1;
            this.fileConfigWatcher = new FileSystemWatcher();
            this.fileConfigWatcher.EnableRaisingEvents = false;
            this.fileConfigWatcher.NotifyFilter = NotifyFilters.LastWrite;
            this.fileConfigWatcher.SynchronizingObject = this;
            this.fileConfigWatcher.Changed += new FileSystemEventHandler(this.fileConfigWatcher_Changed);
            this.fileWatcherChecker = new FileSystemWatcher();
            this.fileWatcherChecker.EnableRaisingEvents = false;
            this.fileWatcherChecker.SynchronizingObject = this;
            this.fileWatcherChecker.Changed += new FileSystemEventHandler(this.fileWatcherChecker_Changed);
            this.superTooltip1 = new SuperTooltip(this.components);
            this.superTooltip1.BeforeTooltipDisplay += new SuperTooltipEventHandler(this.superTooltip1_BeforeTooltipDisplay);
            #endregion

            #region Context menus
            this.contextMenuCalendar = new ContextMenuStrip(this.components);
            this.createToolStripMenuItem = NewMenuItem("createToolStripMenuItem", Resources.NewDuty, this.buttonCreatePlan_Click);
            this.toolStripMenuItem2 = NewMenuItem("toolStripMenuItem2", "Paste", this.buttonPaste_Click);
            this.pasteDayToolStripMenuItem = NewMenuItem("pasteDayToolStripMenuItem", "Paste day", this.pasteDayToolStripMenuItem_Click);
            this.recurrenceToolStripMenuItemCalendar = NewMenuItem("recurrenceToolStripMenuItemCalendar", "Recurrence...", this.buttonRecurrence_Click);
            this.enableRecurrencesThisDayToolStripMenuItem = NewMenuItem("enableRecurrencesThisDayToolStripMenuItem", "Enable recurrences this day", this.enableRecToolStripMenuItem_Click);
            this.contextMenuCalendar.Items.AddRange(new ToolStripItem[] { this.createToolStripMenuItem, this.toolStripMenuItem2, this.pasteDayToolStripMenuItem, this.recurrenceToolStripMenuItemCalendar, this.enableRecurrencesThisDayToolStripMenuItem });

            this.contextMenuSeleted = new ContextMenuStrip(this.components);
            this.toolStripMenuItemCopy = NewMenuItem("toolStripMenuItemCopy", "Copy", this.buttonCopy_Click);
            this.CopyDayToolStripMenuItem = NewMenuItem("CopyDayToolStripMenuItem", "Copy day", this.CopyDayToolStripMenuItem_Click);
            this.toolStripMenuItemCut = NewMenuItem("toolStripMenuItemCut", "Cut", this.buttonCut_Click);
            this.toolStripMenuItemDelete = NewMenuItem("toolStripMenuItemDelete", Resources.DeleteDuty, this.deleteToolStripMenuItem_Click);
            this.recurrenceToolStripMenuItem = NewMenuItem("recurrenceToolStripMenuItem", "Recurrence...", this.editToolStripMenuItem_Click);
            this.breakToolStripMenuItem = NewMenuItem("breakToolStripMenuItem", "Break recurrence", this.breakToolStripMenuItem_Click);
            this.exceptThisDayToolStripMenuItem = NewMenuItem("exceptThisDayToolStripMenuItem", "Except this day", this.exceptThisDayToolStripMenuItem_Click);
            this.goTofirstToolStripMenuItem = NewMenuItem("goTofirstToolStripMenuItem", "Go to first", this.goTofirstToolStripMenuItem_Click);
            this.moveToToolStripMenuItem = NewMenuItem("moveToToolStripMenuItem", "Move to calendar", null);
            this.addOperatorToolStripMenuItem = NewMenuItem("addOperatorToolStripMenuItem", Resources.Operators, null);
            this.operatorToolStripMenuItem = NewMenuItem("operatorToolStripMenuItem", Resources.Primary, null);
            this.backupToolStripMenuItem = NewMenuItem("backupToolStripMenuItem", Resources.Backup, null);
            this.referenceToolStripMenuItem = NewMenuItem("referenceToolStripMenuItem", Resources.Reference, null);
            this.addOperatorToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.operatorToolStripMenuItem, this.backupToolStripMenuItem, this.referenceToolStripMenuItem });
            this.contextMenuSeleted.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItemCopy, this.CopyDayToolStripMenuItem, this.toolStripMenuItemCut, this.toolStripMenuItemDelete,
                this.recurrenceToolStripMenuItem, this.breakToolStripMenuItem, this.exceptThisDayToolStripMenuItem, this.goTofirstToolStripMenuItem, this.moveToToolStripMenuItem, this.addOperatorToolStripMenuItem });

            this.contextMenuAlarms = new ContextMenuStrip(this.components);
            this.contextMenuAlarms.Items.Add(NewMenuItem("acknowledgeAlarmToolStripMenuItem", "Acknowledge", this.acknowledgeAlarmToolStripMenuItem_Click));
            this.contextMenuAlarms.Items.Add(NewMenuItem("removeToolStripMenuItem", "Remove", this.removeToolStripMenuItem_Click));
            #endregion

            #region Ribbon
            this.ribbonCalendar = new RibbonControl();
            this.ribbonCalendar.Name = "ribbonCalendar";
            this.ribbonCalendar.Dock = DockStyle.Top;
            this.ribbonCalendar.Height = 130;
            this.ribbonCalendar.Click += new EventHandler(this.ribbonCalendar_Click);

            // File menu
            this.buttonNew = NewButton("buttonNew", "&New", this.buttonNew_Click);
            this.buttonOpen = NewButton("buttonOpen", "&Open...", this.buttonOpen_Click);
            this.buttonSave = NewButton("buttonSave", "&Save", this.buttonSave_Click);
            this.buttonSaveAs = NewButton("buttonSaveAs", "Save &as...", this.buttonSaveAs_Click);
            this.buttonPrint = NewButton("buttonPrint", "&Print...", this.buttonPrint_Click);
            this.buttonPrintPreview = NewButton("buttonPrintPreview", "Print pre&view", this.buttonPrintPreview_Click);
            this.buttonPageSetup = NewButton("buttonPageSetup", "Page set&up...", this.buttonPageSetup_Click);
            this.buttonClose = NewButton("buttonClose", "&Close", this.buttonClose_Click);
            this.menuFileItems = new ItemContainer();
            this.menuFileItems.Name = "menuFileItems";
            this.menuFileItems.LayoutOrientation = eOrientation.Vertical;
            this.menuFileItems.SubItems.AddRange(new BaseItem[] { this.buttonNew, this.buttonOpen, this.buttonSave, this.buttonSaveAs, this.buttonPrint, this.buttonPrintPreview, this.buttonPageSetup, this.buttonClose });
            this.buttonItemFile1 = NewButton("buttonItemFile1", "1", this.buttonItemFile1_Click);
            this.buttonItemFile2 = NewButton("buttonItemFile2", "2", this.buttonItemFile2_Click);
            this.buttonItemFile3 = NewButton("buttonItemFile3", "3", this.buttonItemFile3_Click);
            this.buttonItemFile4 = NewButton("buttonItemFile4", "4", this.buttonItemFile4_Click);
            this.menuFileMRU = new ItemContainer();
            this.menuFileMRU.Name = "menuFileMRU";
            this.menuFileMRU.LayoutOrientation = eOrientation.Vertical;
            this.menuFileMRU.SubItems.AddRange(new BaseItem[] { new LabelItem { Name = "labelItemRecent", Text = Resources.Files }, this.buttonItemFile1, this.buttonItemFile2, this.buttonItemFile3, this.buttonItemFile4 });
            this.menuFileTwoColumnContainer = new ItemContainer();
            this.menuFileTwoColumnContainer.Name = "menuFileTwoColumnContainer";
            this.menuFileTwoColumnContainer.SubItems.AddRange(new BaseItem[] { this.menuFileItems, this.menuFileMRU });
            this.buttonOptions = NewButton("buttonOptions", "Op&tions", this.buttonOptions_Click);
            this.buttonExit = NewButton("buttonExit", "E&xit", this.buttonClose_Click);
            this.menuFileBottomContainer = new ItemContainer();
            this.menuFileBottomContainer.Name = "menuFileBottomContainer";
            this.menuFileBottomContainer.SubItems.AddRange(new BaseItem[] { this.buttonOptions, this.buttonExit });
            this.itemContainerMenu = new ItemContainer();
            this.itemContainerMenu.Name = "itemContainerMenu";
            this.itemContainerMenu.LayoutOrientation = eOrientation.Vertical;
            this.itemContainerMenu.SubItems.AddRange(new BaseItem[] { this.menuFileTwoColumnContainer, this.menuFileBottomContainer });
            this.office2007StartButton1 = new Office2007StartButton();
            this.office2007StartButton1.Name = "office2007StartButton1";
            this.office2007StartButton1.Text = "&File";
            this.office2007StartButton1.AutoExpandOnClick = true;
            this.office2007StartButton1.SubItems.Add(this.itemContainerMenu);

            // Planner tab
            this.buttonItemActivate = NewButton("buttonItemActivate", Resources.MonitorActive, this.buttonItemActivate_Click);
            this.buttonItemActivate.Icon = Resources.activateEngine;
            this.ribbonMonitor = NewRibbonBar("ribbonMonitor", "Monitor", 110, this.buttonItemActivate);

            this.textBoxPlanName = new TextBoxItem("textBoxPlanName", "");
            this.textBoxPlanName.TextBoxWidth = 120;
            this.textBoxPlanName.InputTextChanged += new TextBoxItem.TextChangedEventHandler(this.textBoxPlanName_InputTextChanged);
            this.dateTimePickerStart = new DateTimePicker();
            this.dateTimePickerStart.Format = DateTimePickerFormat.Short;
            this.dateTimePickerStart.Width = 100;
            this.dateTimePickerEnd = new DateTimePicker();
            this.dateTimePickerEnd.Format = DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Width = 100;
            this.comboBoxStartHour = new ComboBox();
            this.comboBoxStartHour.Name = "comboBoxStartHour";
            this.comboBoxStartHour.Width = 60;
            this.comboBoxStartHour.SelectionChangeCommitted += new EventHandler(this.comboBoxStartHour_SelectionChangeCommitted);
            this.comboBoxEndHour = new ComboBox();
            this.comboBoxEndHour.Name = "comboBoxEndHour";
            this.comboBoxEndHour.Width = 60;
            this.comboBoxEndHour.SelectionChangeCommitted += new EventHandler(this.comboBoxEndHour_SelectionChangeCommitted);
            this.buttonCreatePlan = NewButton("buttonCreatePlan", Resources.NewDuty, this.buttonCreatePlan_Click);
            this.buttonRecurrence = NewButton("buttonRecurrence", "Recurrence", this.buttonRecurrence_Click);
            this.colorPickerDropDown1 = new ColorPickerDropDown();
            this.colorPickerDropDown1.Name = "colorPickerDropDown1";
            this.colorPickerDropDown1.Text = "Colour";
            this.colorPickerDropDown1.SelectedColorChanged += new EventHandler(this.colorPickerDropDown1_SelectedColorChanged);
            this.colorPickerDropDown1.ColorPreview += new ColorPreviewEventHandler(this.colorPickerDropDown1_ColorPreview);
            this.colorPickerDropDown1.PopupOpen += new PopupOpenEventHandler(this.colorPickerDropDown1_PopupOpen);
            this.colorPickerDropDown1.PopupFinalized += new EventHandler(this.colorPickerDropDown1_PopupFinalized);
            this.buttonLock = NewButton("buttonLock", "Lock", this.buttonLock_Click);
            this.buttonPause = NewButton("buttonPause", "Pause", this.buttonPause_Click);
            this.buttonCycleAlarms = NewButton("buttonCycleAlarms", "Cycle alarms", this.buttonCycleAlarms_Click);
            this.ribbonPlan = NewRibbonBar("ribbonPlan", "Duty", 420, this.textBoxPlanName, Host("hostStart", this.dateTimePickerStart), Host("hostStartHour", this.comboBoxStartHour),
                Host("hostEnd", this.dateTimePickerEnd), Host("hostEndHour", this.comboBoxEndHour), this.buttonCreatePlan, this.buttonRecurrence, this.colorPickerDropDown1,
                this.buttonLock, this.buttonPause, this.buttonCycleAlarms);
            this.ribbonPlan.DialogLauncherVisible = true;
            this.ribbonPlan.DialogLauncherMouseDown += new MouseEventHandler(this.ribbonPlan_DialogLauncherMouseDown);

            this.buttonCopy = NewButton("buttonCopy", "Copy", this.buttonCopy_Click);
            this.buttonCut = NewButton("buttonCut", "Cut", this.buttonCut_Click);
            this.buttonPaste = NewButton("buttonPaste", "Paste", this.buttonPaste_Click);
            this.ribbonClipboard = NewRibbonBar("ribbonClipboard", "Clipboard", 70, this.buttonCopy, this.buttonCut, this.buttonPaste);

            this.buttonAddOperator = NewButton("buttonAddOperator", "Add", null);
            this.buttonDeleteOperator = NewButton("buttonDeleteOperator", Resources.DeleteWarning, null);
            this.buttonEditOperator = NewButton("buttonEditOperator", "Edit...", this.buttonEditOperator_Click);
            this.ribbonOperators = NewRibbonBar("ribbonOperators", Resources.Operators, 80, this.buttonAddOperator, this.buttonDeleteOperator, this.buttonEditOperator);
            this.buttonAddFilter = NewButton("buttonAddFilter", "Add", null);
            this.buttonDeleteFilter = NewButton("buttonDeleteFilter", Resources.DeleteWarning, null);
            this.buttonEditFilter = NewButton("buttonEditFilter", "Edit...", this.buttonEditFilter_Click);
            this.ribbonFilters = NewRibbonBar("ribbonFilters", Resources.Filters, 80, this.buttonAddFilter, this.buttonDeleteFilter, this.buttonEditFilter);
            this.buttonAddGroup = NewButton("buttonAddGroup", "Add", null);
            this.buttomRemoveGroup = NewButton("buttomRemoveGroup", Resources.DeleteWarning, this.buttomRemoveGroup_Click);
            this.buttonFilterGroup = NewButton("buttonFilterGroup", "Edit...", this.buttonFilterGroup_Click);
            this.ribbonGroup = NewRibbonBar("ribbonGroup", Resources.Groups, 80, this.buttonAddGroup, this.buttomRemoveGroup, this.buttonFilterGroup);

            this.cBCalendars = new ComboBoxItem("cBCalendars", "");
            this.cBCalendars.ComboWidth = 140;
            this.cBCalendars.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBCalendars.SelectedIndexChanged += new EventHandler(this.cBCalendars_SelectedIndexChanged);
            this.buttonOpenCalendarForm = NewButton("buttonOpenCalendarForm", Resources.MainCalendar + "...", this.buttonCalendar_Click);
            this.buttonViewAllDuties = NewButton("buttonViewAllDuties", Resources.All_ + Resources.Operators, this.buttonViewAllDuties_Click);
            this.buttonViewNone = NewButton("buttonViewNone", Resources._none_, this.buttonViewNone_Click);
            this.buttonSearchWatch = NewButton("buttonSearchWatch", "Find...", this.buttonSearchWatch_Click);
            this.buttonHelp = NewButton("buttonHelp", Resources.HelpDonut, this.buttonHelp_Click);
            this.ribbonView = NewRibbonBar("ribbonView", "View", 260, this.cBCalendars, this.buttonOpenCalendarForm, this.buttonViewAllDuties, this.buttonViewNone, this.buttonSearchWatch, this.buttonHelp);

            this.ribbonPanel1 = new RibbonPanel();
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Controls.AddRange(new Control[] { this.ribbonView, this.ribbonGroup, this.ribbonFilters, this.ribbonOperators, this.ribbonClipboard, this.ribbonPlan, this.ribbonMonitor });
            this.ribbonTabPlaner = new RibbonTabItem();
            this.ribbonTabPlaner.Name = "ribbonTabPlaner";
            this.ribbonTabPlaner.Text = "Planner";
            this.ribbonTabPlaner.Panel = this.ribbonPanel1;
            this.ribbonTabPlaner.Checked = true;

            // Alarms tab
            this.buttonItemLogActivate = NewButton("buttonItemLogActivate", Resources.MonitorActive, this.buttonItemActivate_Click);
            this.buttonItemLogActivate.Icon = Resources.activateEngine;
            this.buttonItemAcknowledge = NewButton("buttonItemAcknowledge", "Acknowledge", this.buttonItemAcknowledge_Click);
            this.buttonItemRemoveAlarm = NewButton("buttonItemRemoveAlarm", "Remove", this.buttonItemRemoveAlarm_Click);
            this.ribbonAlarmBar = NewRibbonBar("ribbonAlarmBar", "Alarms", 330, this.buttonItemLogActivate, this.buttonItemAcknowledge, this.buttonItemRemoveAlarm);
            this.ribbonPanel2 = new RibbonPanel();
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Controls.Add(this.ribbonAlarmBar);
            this.ribbonTabAlarms = new RibbonTabItem();
            this.ribbonTabAlarms.Name = "ribbonTabAlarms";
            this.ribbonTabAlarms.Text = "Alarms";
            this.ribbonTabAlarms.Panel = this.ribbonPanel2;

            // Status tab
            this.buttonItemStatusActivate = NewButton("buttonItemStatusActivate", Resources.MonitorActive, this.buttonItemActivate_Click);
            this.buttonItemStatusActivate.Icon = Resources.activateEngine;
            this.buttonItemAddServer = NewButton("buttonItemAddServer", Resources.Server + "...", this.buttonItemAddServer_Click);
            this.ribbonStatusBar = NewRibbonBar("ribbonStatusBar", "Status", 260, this.buttonItemStatusActivate, this.buttonItemAddServer);
            this.ribbonPanel3 = new RibbonPanel();
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel3.Controls.Add(this.ribbonStatusBar);
            this.ribbonTabStatus = new RibbonTabItem();
            this.ribbonTabStatus.Name = "ribbonTabStatus";
            this.ribbonTabStatus.Text = "Status";
            this.ribbonTabStatus.Panel = this.ribbonPanel3;

            this.ribbonCalendar.Controls.AddRange(new Control[] { this.ribbonPanel1, this.ribbonPanel2, this.ribbonPanel3 });
            this.ribbonCalendar.Items.AddRange(new BaseItem[] { this.office2007StartButton1, this.ribbonTabPlaner, this.ribbonTabAlarms, this.ribbonTabStatus });
            this.ribbonCalendar.QuickToolbarItems.AddRange(new BaseItem[] { NewButton("qatSave", "Save", this.buttonSave_Click) });
            #endregion

            #region Status bar
            this.labelStatusBar = new LabelItem();
            this.labelStatusBar.Name = "labelStatusBar";
            this.labelStatusBar.Width = 600;
            this.buttonStatus = NewButton("buttonStatus", "", null);
            this.buttonStatus.Image = Resources.blank16;
            this.sliderItem1 = new SliderItem();
            this.sliderItem1.Name = "sliderItem1";
            this.sliderItem1.Minimum = 0;
            this.sliderItem1.Maximum = 100;
            this.sliderItem1.Value = 50;
            this.sliderItem1.Visible = false;
            this.sliderItem1.ValueChanged += new EventHandler(this.slider1_ValueChanged);
            this.statusBar1 = new Bar();
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Dock = DockStyle.Bottom;
            this.statusBar1.Height = 26;
            this.statusBar1.BarType = eBarType.StatusBar;
            this.statusBar1.Items.AddRange(new BaseItem[] { this.buttonStatus, this.labelStatusBar, this.sliderItem1 });
            #endregion

            #region Planner tab
            this.buttonBack = NewButtonX("buttonBack", "<", null, this.buttonBack_Click);
            this.buttonHome = NewButtonX("buttonHome", Resources.Today_.Trim().TrimEnd(':'), null, this.buttonHome_Click);
            this.buttonForward = NewButtonX("buttonForward", ">", null, this.buttonForward_Click);
            this.dateTimePickerCalendarDate = new DateTimePicker();
            this.dateTimePickerCalendarDate.Name = "dateTimePickerCalendarDate";
            this.dateTimePickerCalendarDate.Format = DateTimePickerFormat.Short;
            this.dateTimePickerCalendarDate.Width = 110;
            this.dateTimePickerCalendarDate.Dock = DockStyle.Left;
            this.dateTimePickerCalendarDate.ValueChanged += new EventHandler(this.dateTimePickerCalendarDate_ValueChanged);
            this.buttonDatePicker = NewButtonX("buttonDatePicker", "...", null, this.buttonDatePicker_Click);
            this.buttonDatePicker.MouseDown += new MouseEventHandler(this.buttonDatePicker_MouseDown);
            this.button1Day = NewButtonX("button1Day", "1", "1", this.buttonDayRange_Click);
            this.button3Days = NewButtonX("button3Days", "3", "3", this.buttonDayRange_Click);
            this.button5Days = NewButtonX("button5Days", "5", "5", this.buttonDayRange_Click);
            this.button7Days = NewButtonX("button7Days", "7", "7", this.buttonDayRange_Click);
            this.button7Days.Checked = true;
            this.button14days = NewButtonX("button14days", "14", "14", this.buttonDayRange_Click);
            this.buttonMonth = NewButtonX("buttonMonth", "31", "30", this.buttonDayRange_Click);
            this.labelCalendarDayRange = new Label();
            this.labelCalendarDayRange.Name = "labelCalendarDayRange";
            this.labelCalendarDayRange.Dock = DockStyle.Fill;
            this.labelCalendarDayRange.TextAlign = ContentAlignment.MiddleCenter;
            this.labelCalendarDayRange.Font = new Font(this.Font.FontFamily, 11f, FontStyle.Bold);
            this.panelCalendarTop = new Panel();
            this.panelCalendarTop.Name = "panelCalendarTop";
            this.panelCalendarTop.Dock = DockStyle.Top;
            this.panelCalendarTop.Height = 28;
            this.panelCalendarTop.Controls.AddRange(new Control[] { this.labelCalendarDayRange, this.buttonMonth, this.button14days, this.button7Days, this.button5Days, this.button3Days,
                this.button1Day, this.buttonDatePicker, this.dateTimePickerCalendarDate, this.buttonForward, this.buttonHome, this.buttonBack });

            this.listViewCalendarFilter = new ListView();
            this.listViewCalendarFilter.Name = "listViewCalendarFilter";
            this.listViewCalendarFilter.CheckBoxes = true;
            this.listViewCalendarFilter.View = View.List;
            this.listViewCalendarFilter.Dock = DockStyle.Left;
            this.listViewCalendarFilter.Width = 150;
            this.listViewCalendarFilter.ItemChecked += new ItemCheckedEventHandler(this.listViewCalendarFilter_ItemChecked);

            this.dayView1 = new DayView();
            this.dayView1.Name = "dayView1";
            this.dayView1.Dock = DockStyle.Fill;
            this.dayView1.ContextMenuStrip = this.contextMenuCalendar;
            this.dayView1.SelectionChanged += new EventHandler(this.dayView1_SelectionChanged);
            this.dayView1.AppoinmentMove += new AppointmentEventHandler(this.dayView1_AppoinmentMove);
            this.dayView1.MouseDown += new MouseEventHandler(this.dayView1_MouseDown);
            this.dayView1.MouseMove += new MouseEventHandler(this.dayView1_MouseMove);
            this.dayView1.MouseLeave += new EventHandler(this.dayView1_MouseLeave);
            this.dayView1.MouseDoubleClick += new MouseEventHandler(this.dayView1_MouseDoubleClick);
            this.dayView1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dayView1_PreviewKeyDown);

            this.tabControlPanel1 = new TabControlPanel();
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Dock = DockStyle.Fill;
            this.tabControlPanel1.Controls.AddRange(new Control[] { this.dayView1, this.listViewCalendarFilter, this.panelCalendarTop });
            this.tabCalendar = new TabItem(this.components);
            this.tabCalendar.Name = "tabCalendar";
            this.tabCalendar.Text = Resources.MainCalendar;
            this.tabCalendar.AttachedControl = this.tabControlPanel1;
            this.tabCalendar.Click += new EventHandler(this.tabCalendar_Click);
            #endregion

            #region Alarm log tab
            this.dataGridAlarms = NewGrid("dataGridAlarms", new string[] { "Station", "ObjectName", "Description", "StartDate", "StartTime", "AcknowledgeDate", "AcknowledgeTime",
                "EndDate", "EndTime", "ValueText", "Value", "WorstText", "Worst", "Priority", "AlarmText", "AreaName", "User", "AlarmNumber", "AlarmState", "DriverID", "NodeID", "AlarmListId" });
            this.ColumnAlarmListId = (DataGridViewTextBoxColumn)this.dataGridAlarms.Columns["ColumnAlarmListId"];
            this.ColumnAlarmListId.Visible = false;
            this.dataGridAlarms.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridAlarms_CellDoubleClick);
            this.dataGridAlarms.SelectionChanged += new EventHandler(this.dataGridAlarms_SelectionChanged);
            this.dataGridAlarms.SortCompare += new DataGridViewSortCompareEventHandler(this.dataGridAlarms_SortCompare);
            this.dataGridViewSmsAlarms = NewGrid("dataGridViewSmsAlarms", new string[] { "Sender", "Message", "ReceivedDate", "ReceivedTime", "AcknowledgeDate", "AcknowledgeTime",
                "AcknowledgedBy", "State", "SmsId" });
            this.dataGridViewSmsAlarms.Columns["ColumnSmsId"].Visible = false;
            this.dataGridViewOpcAlarms = NewGrid("dataGridViewOpcAlarms", new string[] { "OpcServer", "Item", "Description", "StartDate", "StartTime", "Value" });
            this.tabItemIGSSAlarms = new TabItem(this.components);
            this.tabItemIGSSAlarms.Name = "tabItemIGSSAlarms";
            this.tabItemIGSSAlarms.Text = "SCADA alarms (0)";
            this.tabItemSmsAlarms = new TabItem(this.components);
            this.tabItemSmsAlarms.Name = "tabItemSmsAlarms";
            this.tabItemSmsAlarms.Text = "SMS alarms (0)";
            this.tabItemOpcAlarms = new TabItem(this.components);
            this.tabItemOpcAlarms.Name = "tabItemOpcAlarms";
            this.tabItemOpcAlarms.Text = "OPC alarms (0)";
            this.tabStrip1 = new TabStrip();
            this.tabStrip1.Name = "tabStrip1";
            this.tabStrip1.Dock = DockStyle.Top;
            this.tabStrip1.Height = 26;
            this.tabStrip1.Tabs.AddRange(new TabItem[] { this.tabItemIGSSAlarms, this.tabItemSmsAlarms, this.tabItemOpcAlarms });
            this.tabStrip1.SelectedTabChanged += new TabStripTabChangedEventHandler(this.tabStrip1_SelectedTabChanged);
            this.cBGridFilter = new ComboBox();
            this.cBGridFilter.Name = "cBGridFilter";
            this.cBGridFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBGridFilter.Width = 200;
            this.cBGridFilter.Dock = DockStyle.Left;
            this.cBGridFilter.SelectedIndexChanged += new EventHandler(this.cBGridFilter_SelectedIndexChanged);
            this.buttonClearGridFilter = NewButtonX("buttonClearGridFilter", "Clear", null, this.buttonClearGridFilter_Click);
            this.panelGridFilter = new Panel();
            this.panelGridFilter.Name = "panelGridFilter";
            this.panelGridFilter.Dock = DockStyle.Top;
            this.panelGridFilter.Height = 26;
            this.panelGridFilter.Controls.AddRange(new Control[] { this.buttonClearGridFilter, this.cBGridFilter, new Label { Text = Resources.Filter + ":", Dock = DockStyle.Left, AutoSize = true } });
            this.tabControlPanel2 = new TabControlPanel();
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Dock = DockStyle.Fill;
            this.tabControlPanel2.Controls.AddRange(new Control[] { this.dataGridAlarms, this.dataGridViewSmsAlarms, this.dataGridViewOpcAlarms, this.panelGridFilter, this.tabStrip1 });
            this.tabAlarmLog = new TabItem(this.components);
            this.tabAlarmLog.Name = "tabAlarmLog";
            this.tabAlarmLog.Text = "Alarm log";
            this.tabAlarmLog.AttachedControl = this.tabControlPanel2;
            this.tabAlarmLog.Click += new EventHandler(this.tabAlarmLog_Click);
            #endregion

            #region Event log tab
            this.tBEventLog = new TextBox();
            this.tBEventLog.Name = "tBEventLog";
            this.tBEventLog.Multiline = true;
            this.tBEventLog.ReadOnly = true;
            this.tBEventLog.ScrollBars = ScrollBars.Both;
            this.tBEventLog.WordWrap = false;
            this.tBEventLog.Dock = DockStyle.Fill;
            this.tBEventLogFiltered = new TextBox();
            this.tBEventLogFiltered.Name = "tBEventLogFiltered";
            this.tBEventLogFiltered.Multiline = true;
            this.tBEventLogFiltered.ReadOnly = true;
            this.tBEventLogFiltered.ScrollBars = ScrollBars.Both;
            this.tBEventLogFiltered.WordWrap = false;
            this.tBEventLogFiltered.Dock = DockStyle.Fill;
            this.tBEventLogFiltered.Visible = false;
            this.tBLogFilter = new TextBox();
            this.tBLogFilter.Name = "tBLogFilter";
            this.tBLogFilter.Width = 200;
            this.tBLogFilter.Dock = DockStyle.Left;
            this.tBLogFilter.TextChanged += new EventHandler(this.tBLogFilter_TextChanged);
            this.buttonClearLogFilter = NewButtonX("buttonClearLogFilter", "Clear filter", null, this.buttonClearLogFilter_Click);
            this.bClear = NewButtonX("bClear", "Clear log", null, this.bClear_Click);
            this.bOpenFileLogFolder = NewButtonX("bOpenFileLogFolder", "Log folder", null, this.bOpenFileLogFolder_Click);
            this.panelLogFilter = new Panel();
            this.panelLogFilter.Name = "panelLogFilter";
            this.panelLogFilter.Dock = DockStyle.Top;
            this.panelLogFilter.Height = 26;
            this.panelLogFilter.Controls.AddRange(new Control[] { this.bOpenFileLogFolder, this.bClear, this.buttonClearLogFilter, this.tBLogFilter, new Label { Text = Resources.Filter + ":", Dock = DockStyle.Left, AutoSize = true } });
            this.tabControlPanel3 = new TabControlPanel();
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Dock = DockStyle.Fill;
            this.tabControlPanel3.Controls.AddRange(new Control[] { this.tBEventLog, this.tBEventLogFiltered, this.panelLogFilter });
            this.tabEventLog = new TabItem(this.components);
            this.tabEventLog.Name = "tabEventLog";
            this.tabEventLog.Text = "Event log";
            this.tabEventLog.AttachedControl = this.tabControlPanel3;
            #endregion

            #region Status tab
            Size tile = new Size(121, 41);
            this.panelObjectAMS = NewTile("panelObjectAMS", "AMS", new Size(101, 51), "AMS");
            this.panelObjectAMS.Visible = true;
            this.panelObjectAMS.Location = new Point(300, 200);
            this.panelObjectAMS.Click += new EventHandler(this.panelObjectAMS_Click);
            this.panelObjectAMS.DoubleClick += new EventHandler(this.panelObjectAMS_DoubleClick);
            this.panelDefServer = NewTile("panelDefServer", "", tile, "Server");
            this.panelDefOperator = NewTile("panelDefOperator", "", tile, "Operator");
            this.panelDefFilter = NewTile("panelDefFilter", "", tile, "Filter");
            this.panelOverview = new DoubleBufferPanel();
            this.panelOverview.Name = "panelOverview";
            this.panelOverview.Dock = DockStyle.Fill;
            this.panelOverview.BackColor = Color.White;
            this.panelOverview.Controls.AddRange(new Control[] { this.panelObjectAMS, this.panelDefServer, this.panelDefOperator, this.panelDefFilter });
            this.panelOverview.Paint += new PaintEventHandler(this.panelOverview_Paint);
            this.panelOverview.MouseMove += new MouseEventHandler(this.MainForm_MouseMove);

            this.naviPanel = new NavigationPane();
            this.naviPanel.Name = "naviPanel";
            this.naviPanel.Dock = DockStyle.Left;
            this.naviPanel.Width = 260;
            TableLayoutPanel t;
            this.panelButAMS = NewButton("panelButAMS", "AMS", null);
            this.navPanelAMS = NewNavPanel(this.panelButAMS, out t);
            this.labelAMSFileName = StatLabel(t, "File", "labelAMSFileName");
            this.labelAMSActiveSince = StatLabel(t, "Active since", "labelAMSActiveSince");
            this.labelAMSActiveTime = StatLabel(t, "Active time", "labelAMSActiveTime");
            this.labelAMSAlarmsRecieved = StatLabel(t, "Alarms received", "labelAMSAlarmsRecieved");
            this.labelAMSAlarmsAcknowledged = StatLabel(t, "Alarms acknowledged", "labelAMSAlarmsAcknowledged");
            this.labelAMSMessagesSent = StatLabel(t, "Messages sent", "labelAMSMessagesSent");
            this.linkLabelServers = StatLink(t, "Servers", "linkLabelServers", this.linkLabelServers_LinkClicked);
            this.linkLabelOperators = StatLink(t, Resources.Operators, "linkLabelOperators", this.linkLabelOperators_LinkClicked);
            this.linkLabelFilters = StatLink(t, Resources.Filters, "linkLabelFilters", this.linkLabelFilters_LinkClicked);
            this.linkLabelGroups = StatLink(t, Resources.Groups, "linkLabelGroups", this.linkLabelGroups_LinkClicked);
            this.linkLabelWatchPlans = StatLink(t, "Duties", "linkLabelWatchPlans", this.linkLabelWatchPlans_LinkClicked);
            this.panelButOperator = NewButton("panelButOperator", Resources.Operators, null);
            this.navPanelOperator = NewNavPanel(this.panelButOperator, out t);
            this.labelOperatorName = StatLabel(t, "Name", "labelOperatorName");
            this.labelOperatorMobile = StatLabel(t, "Mobile", "labelOperatorMobile");
            this.labelOperatorEmail = StatLabel(t, "E-mail", "labelOperatorEmail");
            this.labelOperatorFirst = StatLabel(t, "First alarm", "labelOperatorFirst");
            this.labelOperatorLatest = StatLabel(t, "Latest alarm", "labelOperatorLatest");
            this.labelOperatorAlarmsRecieved = StatLabel(t, "Alarms received", "labelOperatorAlarmsRecieved");
            this.labelOperatorAlarmsTotal = StatLabel(t, "Alarms in total", "labelOperatorAlarmsTotal");
            this.labelOperatorAlarmsAcknowledged = StatLabel(t, "Acknowledged", "labelOperatorAlarmsAcknowledged");
            this.labelOperatorAlarmsAckTotal = StatLabel(t, "Acknowledged in total", "labelOperatorAlarmsAckTotal");
            this.labelOperatorSmsInfo = StatLabel(t, "", "labelOperatorSmsInfo");
            this.panelButServer = NewButton("panelButServer", Resources.Server, null);
            this.navPanelServer = NewNavPanel(this.panelButServer, out t);
            this.labelServerName = StatLabel(t, "Name", "labelServerName");
            this.labelServerUptime = StatLabel(t, "Up time", "labelServerUptime");
            this.labelServerFirstConnection = StatLabel(t, "First connection", "labelServerFirstConnection");
            this.labelServerLastConnection = StatLabel(t, "Last connection", "labelServerLastConnection");
            this.labelServerLatestAlarm = StatLabel(t, "Latest alarm", "labelServerLatestAlarm");
            this.labelServerConnState = StatLabel(t, "Errors", "labelServerConnState");
            this.labelServerAlarmsSession = StatLabel(t, "Alarms", "labelServerAlarmsSession");
            this.labelServerAlarmsTotal = StatLabel(t, "Alarms in total", "labelServerAlarmsTotal");
            this.labelServerAckSession = StatLabel(t, "Acknowledged", "labelServerAckSession");
            this.labelServerAckTotal = StatLabel(t, "Acknowledged in total", "labelServerAckTotal");
            this.panelButFilter = NewButton("panelButFilter", Resources.Filter, null);
            this.navPanelFilter = NewNavPanel(this.panelButFilter, out t);
            this.labelFilterName = StatLabel(t, "Name", "labelFilterName");
            this.labelFilterstate = StatLabel(t, "", "labelFilterstate");
            this.tBFilterString = new TextBox { Name = "tBFilterString", Multiline = true, ReadOnly = true, Height = 80, Width = 230 };
            t.Controls.Add(this.tBFilterString);
            t.SetColumnSpan(this.tBFilterString, 2);
            this.labelFilterPassed = StatLabel(t, "Passed", "labelFilterPassed");
            this.labelFilterPassedTotal = StatLabel(t, "Passed in total", "labelFilterPassedTotal");
            this.labelFilterBlocked = StatLabel(t, "Blocked", "labelFilterBlocked");
            this.labelFilterBlockedTotal = StatLabel(t, "Blocked in total", "labelFilterBlockedTotal");
            this.panelButGroup = NewButton("panelButGroup", Resources.Groups, null);
            this.navPanelGroup = NewNavPanel(this.panelButGroup, out t);
            this.labelGroupName = StatLabel(t, "Name", "labelGroupName");
            this.labelGroupInverted = StatLabel(t, "", "labelGroupInverted");
            this.labelGroupInverted.Text = Resources.SelectedGroupFilterPass;
            this.labelFiltersPassed = StatLabel(t, "Passed", "labelFiltersPassed");
            this.labelFiltersBlocked = StatLabel(t, "Blocked", "labelFiltersBlocked");
            this.lBFilters = new ListBox { Name = "lBFilters", Height = 80, Width = 230 };
            this.lBFilters.SelectedIndexChanged += new EventHandler(this.lBFilters_SelectedIndexChanged);
            this.lBFilters.MouseDoubleClick += new MouseEventHandler(this.lBFilters_MouseDoubleClick);
            t.Controls.Add(this.lBFilters);
            t.SetColumnSpan(this.lBFilters, 2);
            this.labelSelectedGroupFilter = StatLabel(t, "", "labelSelectedGroupFilter");
            this.tBSelectedFilter = new TextBox { Name = "tBSelectedFilter", Multiline = true, ReadOnly = true, Height = 80, Width = 230 };
            t.Controls.Add(this.tBSelectedFilter);
            t.SetColumnSpan(this.tBSelectedFilter, 2);
            this.panelButAMS.Checked = true;

            this.tabControlPanel4 = new TabControlPanel();
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Dock = DockStyle.Fill;
            this.tabControlPanel4.Controls.AddRange(new Control[] { this.panelOverview, this.naviPanel });
            this.tabStatus = new TabItem(this.components);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Text = "Status";
            this.tabStatus.AttachedControl = this.tabControlPanel4;
            this.tabStatus.Click += new EventHandler(this.tabStatus_Click);
            #endregion

            #region Tab control
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Controls.AddRange(new Control[] { this.tabControlPanel1, this.tabControlPanel2, this.tabControlPanel3, this.tabControlPanel4 });
            this.tabControl1.Tabs.AddRange(new TabItem[] { this.tabCalendar, this.tabAlarmLog, this.tabEventLog, this.tabStatus });
            this.tabControl1.SelectedTabChanged += new TabStripTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            #endregion

            #region Form
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1150, 760);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.ribbonCalendar);
            this.Name = "MainForm";
            this.Text = Resources.AMS_title;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new EventHandler(this.MainForm_Load);
            this.Shown += new EventHandler(this.MainForm_Shown);
            this.HelpRequested += new HelpEventHandler(this.MainForm_HelpRequested);
            this.MouseMove += new MouseEventHandler(this.MainForm_MouseMove);
            this.ribbonCalendar.SelectedRibbonTabChanged += new EventHandler(this.ribbonCalendar_SelectedRibbonTabChanged);
            this.ResumeLayout(false);
            #endregion
        }
    }
}
