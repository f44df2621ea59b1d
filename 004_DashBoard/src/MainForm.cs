/*
 * Declares the state and control fields of a ribbon-style main window that derives from
 * DotNetBar's Office2007RibbonForm and also serves as a WinForms message filter. The first region
 * holds working state: a widget container, page and print counters, a screenshot bitmap, edit and
 * initialisation flags, configuration, logging and theme objects, and a static slot for a form
 * instance. The remaining fields are DotNetBar tabs, panels, bars and items together with plain
 * WinForms controls, many of them public so that code outside the form can read and set them
 * directly. Nothing here runs logic, and every instance field starts at its default (null, zero or
 * false) until assigned.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using AuditTrailLib;
using AuditTrail;
using APPTHEME = IGSSdefines.APPTHEME;

namespace DashBoard
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, System.Windows.Forms.IMessageFilter
    {
        #region variables
        /// <summary>
        /// As a const, this string is copied into every assembly that references it when that
        /// assembly compiles, so changing it requires rebuilding those assemblies, and it cannot be
        /// changed at run time.
        /// </summary>
        public const string helpfile = "Dashboard";

        /// <summary>
        /// Public, so any code holding the form, including code that goes through the static app
        /// field, can use or replace the container; it is null until assigned.
        /// </summary>
        public WidgetContainer m_widgetContainer;
        /// <summary>
        /// Private, unlike the widget container above, so only members of this partial class can
        /// reach it; it is null until assigned.
        /// </summary>
        DashFiles m_dashFiles;

        /// <summary>
        /// Bitmap wraps a GDI+ image and implements IDisposable, so code that replaces or clears
        /// this field is responsible for disposing the previous image; otherwise its memory is
        /// released only when the finalizer runs.
        /// </summary>
        Bitmap m_screenDump;
 
        /// <summary>
        /// The three page counters are plain ints that start at 0; nothing in the declarations
        /// bounds them, so any relation between them, such as the current page staying at or below
        /// m_maxPage, is kept only by the code that assigns them.
        /// </summary>
        int m_curPage;
        int m_curWidgetPage;
        int m_maxPage;

        /// <summary>
        /// Declared without an initializer, so it holds default(PRINTMODE) until set.
        /// </summary>
        PRINTMODE m_printMode;
        /// <summary>
        /// Null until a list is created. If m_curPrintIdx is used to index it, the index must stay
        /// between 0 and Count - 1; with three widgets, only 0, 1 and 2 are valid, and 3 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        List<WidgetBase> m_curPrintWidgets;
        int m_curPrintIdx;

        /// <summary>
        /// Starts false and stays false until some code sets it.
        /// </summary>
        bool m_initialised;
        /// <summary>
        /// The only member in this region with an explicit private modifier, although the fields
        /// around it without a modifier are private as well; it starts as null.
        /// </summary>
        private string m_caption;
        bool m_editMode;
        /// <summary>
        /// Config and dbglog are public fields, so once app is assigned they can be reached as
        /// MainForm.app.m_conf and MainForm.app.m_dbg; both are null before assignment.
        /// </summary>
        public Config m_conf;
        public dbglog m_dbg;

        /// <summary>
        /// A public bool with no accessor logic around it: any code can set or clear it, and a read
        /// returns whatever was last written.
        /// </summary>
        public bool m_cancel;

        /// <summary>
        /// APPTHEME is an alias for IGSSdefines.APPTHEME created by the using directive in this
        /// file. A using alias applies only to the file that declares it, so other files of this
        /// partial class must name the type themselves.
        /// </summary>
        public APPTHEME m_theme;
        /// <summary>
        /// Static, so one slot is shared by the whole process however many MainForm objects exist.
        /// It is null until code assigns it, and accessing a member through it before then throws
        /// NullReferenceException.
        /// </summary>
        public static MainForm app;


        #endregion variables
        /// <summary>
        /// This is the usual WinForms container for non-visual components; components added to it
        /// are disposed together with it. Because the class implements IMessageFilter, it must
        /// provide PreFilterMessage. That method sees messages only after the instance is
        /// registered with Application.AddMessageFilter, and when it returns true the message does
        /// not reach its target control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Bar barStatus;
        private LabelItem labelStatus;
        /// <summary>
        /// In DotNetBar a RibbonTabItem is paired with a RibbonPanel, and selecting the tab shows
        /// that panel; the RibbonBars inside a panel group its items.
        /// </summary>
        private RibbonTabItem ribbonTabView;
        private RibbonPanel ribbonViewPanel;
        private RibbonBar ribbonViewDashboard;
        private ButtonItem buttonNew;
        /// <summary>
        /// These nine ComboItem entries are plain list entries for DotNetBar combo boxes. Their
        /// numbered names do not show which combo box holds each one, so find where an entry is
        /// added before removing it.
        /// </summary>
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private RibbonPanel ribbonWidgetPanel;
        private RibbonBar ribbonWidgetCommonProperties;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private ButtonItem butMenuNew;
        private ButtonItem buttonFileOpen;
        private ButtonItem buttonItem24;
        private ButtonItem butClose;
        private LabelItem labelItem8;
        private ButtonItem buttonFileSaveAs;
        private ItemContainer menuFileTwoColumnContainer;
        private ItemContainer menuFileItems;
        private ItemContainer menuFileBottomContainer;
        private ButtonItem butOptions;
        private ButtonItem butExit;
        private QatCustomizeItem qatCustomizeItem1;
        private ButtonItem buttonItem47;
        private ButtonItem buttonItem48;
        private ButtonItem buttonItem49;
        private Office2007StartButton buttonFile;
        /// <summary>
        /// Declared internal rather than private or public, so any code in the same assembly can
        /// reach this label, but code in other assemblies cannot.
        /// </summary>
        internal LabelItem labelPosition;
        private ItemContainer itemContainer9;
        private ButtonItem buttonItem13;
        private ButtonItem buttonItem14;
        private ButtonItem buttonItem16;
        private ButtonItem buttonItem17;
        private ButtonItem buttonItem15;
        private RibbonPanel ribbonConfigurationPanel;
        private RibbonTabItem ribbonTabConfig;
        private RibbonBar ribbonConfigDashboard;
        private ItemContainer itemContainer3;
        private ComboBoxItem comboDashDesign;
        private ItemContainer itemContainer4;
        private ButtonItem butRenameDash;
        private ButtonItem butDelDash;
        private ButtonItem buttonAddDash;
        private RibbonBar ribbonConfigInsertWidget;
        private ItemContainer itemContainer5;
        private ComboBoxItem comboDashView;
        private ItemContainer itemContainer7;
        private ItemContainer itemContainer6;
        private ItemContainer itemContainer8;
        private ButtonItem butSave;
        private ButtonItem buttonHelp;
        private ItemContainer itemContainer2;
        public RibbonTabItem ribbonTabWidget;
        /// <summary>
        /// The caption text box and the caption and maximizable check items are public, so code
        /// outside the form can read their state directly, for example through MainForm.app.
        /// </summary>
        public TextBoxItem textCaption;
        public CheckBoxItem checkCaption;
        private ControlContainerItem controlContainerItem2;
        public CheckBoxItem checkMaximizable;
        /// <summary>
        /// ProgressBarItem expects its Value to lie between Minimum and Maximum; code that updates
        /// it must keep to that range.
        /// </summary>
        private ProgressBarItem pgrsStatus;
        private ItemContainer itemContainer13;
        private ControlContainerItem controlContainerItem3;
        private ItemContainer itemContainer14;
        private ControlContainerItem controlContainerItem4;
        private ControlContainerItem controlContainerItem6;
        /// <summary>
        /// ControlContainerItem places an ordinary WinForms Control inside a DotNetBar bar or
        /// ribbon. The plain controls declared further down, such as the DateTimePicker,
        /// NumericUpDown and TimeSpanPicker fields, need an item of this kind to appear in the
        /// ribbon.
        /// </summary>
        private ControlContainerItem controlContainerItem1;
        private ControlContainerItem controlContainerItem5;
        private ItemContainer itemContainer15;
        private ItemContainer itemContainer1;
        private ItemContainer itemContainer16;
        private ControlContainerItem controlContainerItem7;
        private RibbonPanel ribbonMemoPanel;
        public RibbonTabItem ribbonTabMemo;
        private RibbonBar ribbonMemoMemo;
        private ItemContainer itemContainer10;
        public CheckBoxItem checkMemoLock;
        private RibbonPanel ribbonDataListPanel;
        public RibbonTabItem ribbonTabDataList;
        public RibbonBar ribbonDataListObjects;
        private ItemContainer itemContainer17;
        public ComboBoxItem comboObj;
        public ButtonItem butDelObj;
        public RibbonBar ribbonDataListColumns;
        private ItemContainer itemContainerCol0;
        /// <summary>
        /// Twelve column check items exist in all, checkCol1 to checkCol9 here and checkCol10 to
        /// checkCol12 declared further down, all public and of the same type.
        /// </summary>
        public CheckBoxItem checkCol1;
        public CheckBoxItem checkCol2;
        public CheckBoxItem checkCol3;
        private ItemContainer itemContainerCol1;
        public CheckBoxItem checkCol4;
        public CheckBoxItem checkCol5;
        public CheckBoxItem checkCol6;
        private ItemContainer itemContainerCol2;
        public CheckBoxItem checkCol7;
        public CheckBoxItem checkCol8;
        public CheckBoxItem checkCol9;
        private ButtonItem butCancel;
        private RibbonBar ribbonDataListTimeOffset;
        /// <summary>
        /// Public, so code outside the form can read or set the picker directly; its behaviour
        /// comes from the RikWare library, not from this class.
        /// </summary>
        public RikWare.TimeSpanPicker timeSpanOfs;
        private ItemContainer itemContainer19;
        private ControlContainerItem controlContainerItem8;
        private ItemContainer itemContainerCol3;
        private RibbonBar ribbonConfigOptions;
        public CheckBoxItem checkUTC;
        public RibbonBar ribbonViewStartTime;
        /// <summary>
        /// DateTimePicker.Value is a DateTime, and assigning a value outside MinDate to MaxDate
        /// throws ArgumentOutOfRangeException. Start date and start time are separate pickers, each
        /// holding its own Value.
        /// </summary>
        public System.Windows.Forms.DateTimePicker dtpStartTime;
        public System.Windows.Forms.DateTimePicker dtpStartDate;
        public RibbonBar ribbonViewEndTime;
        public CheckBoxItem checkNow;
        public System.Windows.Forms.DateTimePicker dtpEndTime;
        public System.Windows.Forms.DateTimePicker dtpEndDate;
        public RibbonBar ribbonViewTimeSpan;
        public RikWare.TimeSpanPicker timeSpanPicker;
        public ButtonItem butRefresh;
        public ButtonItem butMemoWidget;
        public ButtonItem butLogWidget;

        public ButtonItem ButAddObj;
        private CheckBoxItem checkDefault;
        private ButtonItem buttonFileSave;
        private ButtonItem butPrintImage;
        /// <summary>
        /// Exactly six MRU button fields exist, each public along with their container, so the
        /// number of entries the menu can show through these fields is fixed by these declarations.
        /// </summary>
        public ButtonItem butMRU1;
        public ButtonItem butMRU2;
        public ButtonItem butMRU3;
        public ButtonItem butMRU4;
        public ButtonItem butMRU5;
        public ButtonItem butMRU6;
        public ItemContainer menuFileMRU;
        public ItemContainer menuFileContainer;
        private ButtonItem butPrintSelWidget;
        private ButtonItem butPrintAllWidgets;
        /// <summary>
        /// PrintDocument.Print raises PrintPage once for each page and continues only while the
        /// handler sets e.HasMorePages to true, so the handler must keep any position counters
        /// between calls. Print preview runs the same PrintPage sequence.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDocument1;
        private ButtonItem buttonItem1;
        private ButtonItem butPreviewScreen;
        private ButtonItem butPreviewSelWidget;
        private ButtonItem butPreviewAllWidgets;
        private ButtonItem butPageSetup;
        /// <summary>
        /// PageSetupDialog requires its Document, PageSettings or PrinterSettings property to be
        /// set before ShowDialog is called, otherwise it throws ArgumentException.
        /// </summary>
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private RibbonPanel ribbonSnapshotPanel;
        private ItemContainer itemContainer12;
        public ButtonItem butOnlineWidget;
        public RibbonTabItem ribbonTabSnapShot;
        private RibbonBar ribbonSnapshotDisplay;
        private ItemContainer itemContainer24;
        private ItemContainer itemContainer25;
        private ItemContainer itemContainer26;
        /// <summary>
        /// Seven public check items (Ename, Area, Desc, Atom, Unit, Qual, Time) sit in the snapshot
        /// display bar declared above.
        /// </summary>
        public CheckBoxItem checkOnlEname;
        public CheckBoxItem checkOnlArea;
        public CheckBoxItem checkOnlDesc;
        public CheckBoxItem checkOnlAtom;
        public CheckBoxItem checkOnlUnit;
        public CheckBoxItem checkOnlQual;
        public CheckBoxItem checkOnlTime;
        private RibbonBar ribbonSnapshotObject;
        private ItemContainer itemContainer28;
        private ItemContainer itemContainer27;
        public ButtonItem butOnlSelObj;
        public TextBoxItem textOnlObj;
        public ComboBoxItem comboOnlAtom;
        private RibbonBar ribbonSnapshotInformationFont;
        private ItemContainer itemContainer29;
        /// <summary>
        /// ColorPickerDropDown holds the chosen colour in its SelectedColor property; the paired
        /// plus and minus buttons beside it have no built-in link to the colour, so any effect
        /// comes from their handlers.
        /// </summary>
        public ColorPickerDropDown colorOnlInfo;
        public ButtonItem butOnlItemFontPlus;
        public ButtonItem butOnlItemFontMinus;
        private RibbonBar ribbonSnapshotValueFonr;
        private ItemContainer itemContainer30;
        public ColorPickerDropDown colorOnlFontValue;
        public ButtonItem butOnlValueFontPlus;
        public ButtonItem butOnlValueFontMinus;
        private RibbonBar ribbonConfigWidget;
        public ButtonItem butDelete;
        public ButtonItem butRedDataWidget;
        /// <summary>
        /// Public, so the whole ribbon, including tabs that are private here, can be reached
        /// through this one reference by code outside the form.
        /// </summary>
        public RibbonControl ribbonControl;
        private ItemContainer itemContainer11;
        private LabelItem labelItem3;
        public TextBoxItem textBoxHeader;
        public CheckBoxItem checkCol10;
        public CheckBoxItem checkCol11;
        public CheckBoxItem checkCol12;
        public ButtonItem butGraphWidget;
        private RibbonPanel ribbonGraphPanel;
        public RibbonBar ribbonBar1;
        private ItemContainer itemContainer31;
        public ComboBoxItem comboGraphObj;
        public ButtonItem butAddGraphObj;
        public ButtonItem butDelGraphObj;
        private RibbonBar ribbonBarLegend;
        private ItemContainer itemContainer33;
        public RibbonTabItem ribbonTabGraph;
        private RibbonBar ribbonBar13;
        private ItemContainer itemContainer18;
        private RibbonPanel ribbonWebPanel;
        private RibbonBar ribbonWebBrowserSettings;
        private ItemContainer itemContainer34;
        private ItemContainer itemContainer35;
        private LabelItem labelWebBrowserURL1;
        private ItemContainer itemContainer36;
        private ItemContainer itemContainer37;
        private ItemContainer itemContainer38;
        private ItemContainer itemContainer39;
        public ButtonItem butWebBrowserWidget;
        public TextBoxItem textWebBrowserURL1;
        public ComboBoxItem comboWebBrowserRefresh1;
        public CheckBoxItem checkWebBrowserNoScroll1;
        public RibbonTabItem ribbonTabWebBrowser;
        /// <summary>
        /// Like the other public colour pickers, these two expose the chosen colour through
        /// SelectedColor; they are separate controls, so a change in one is not reflected in the
        /// other.
        /// </summary>
        public DevComponents.DotNetBar.ColorPickerDropDown colorGraphLine;
        public DevComponents.DotNetBar.ColorPickerDropDown colorPickerGraph;
        private ItemContainer itemContainer40;
        private LabelItem labelItem4;
        public RikWare.TimeSpanPicker timeSpanGraph;
        private ControlContainerItem controlContainerItem9;
        private RibbonBar ribbonBar4;
        private ItemContainer itemContainer41;
        public RikWare.TimeSpanPicker timeSpanCurve;
        public CheckBoxItem checkViewLegend;
        public CheckBoxItem checkMemoWordWrap;
        private ItemContainer itemContainer43;
        private ItemContainer itemContainer44;
        public ComboBoxItem comboDashPeriod;
        public RibbonBar ribbonViewPeriod;
        /// <summary>
        /// Public button with no state of its own; what it does depends entirely on the Click
        /// handler attached to it.
        /// </summary>
        public ButtonItem butResetTimeSpan;
        private ItemContainer itemContainer45;
        private ItemContainer itemContainer46;
        public TextBoxItem textWebBrowserURL2;
        private ItemContainer itemContainer47;
        private ItemContainer itemContainer48;
        public ComboBoxItem comboWebBrowserRefresh2;
        public CheckBoxItem checkWebBrowserNoScroll2;
        public RibbonBar ribbonBarWebBrowserAlternateSettings;
        /// <summary>
        /// Public check item; the alternate URL, refresh and scroll items declared just above are
        /// ordinary public fields and are not enabled or disabled by this declaration.
        /// </summary>
        public CheckBoxItem checkWebBrowserAlternate;
        public LabelItem labelWebBrowserRefresh1a;
        public LabelItem labelWebBrowserRefresh1b;
        public LabelItem labelWebBrowserURL2;
        public LabelItem labelWebBrowserRefresh2a;
        public LabelItem labelWebBrowserRefresh2b;
        public LabelItem labelPeriod;
        public ButtonItem buttonDummy;

        public CheckBoxItem checkFreeze;
        public ButtonItem buttonViewMode;
        public ButtonItem buttonConfigMode;

        /// <summary>
        /// A plain WinForms Panel, not a DotNetBar item, so it can host child controls directly.
        /// </summary>
        private System.Windows.Forms.Panel clientPanel;
        private ItemContainer itemContainer20;
        public LabelItem labelMemoFile;
        public TextBoxItem textMemoFile;
        private ItemContainer itemContainer23;
        private ItemContainer itemContainer21;
        private ControlContainerItem controlContainerItem13;
        private ItemContainer itemContainer22;
        private ItemContainer itemContainer32;
        private ItemContainer itemContainer42;
        private GalleryContainer galleryLineStyles;
        private ControlContainerItem controlContainerItem15;
        private LabelItem labelWidth;
        /// <summary>
        /// Five public line-style buttons plus btnCurveStyleSelected; they are independent
        /// ButtonItems, so nothing in their declarations keeps just one of them selected.
        /// </summary>
        public ButtonItem btnCurveDash;
        public ButtonItem btnCurveSolid;
        public ButtonItem btnCurveDot;
        public ButtonItem btnCurveDashDot;
        public ButtonItem btnCurveDashDotDot;
        private ItemContainer itemContainer50;
        /// <summary>
        /// NumericUpDown.Value is a decimal limited to Minimum through Maximum; assigning a value
        /// outside that range throws ArgumentOutOfRangeException, and code that needs an int or
        /// float must convert it.
        /// </summary>
        public NumericUpDown numCurveWidth;
        public ButtonItem btnCurveStyleSelected;
        private ItemContainer itemContainer51;
        private LabelItem labelItem1;
        private ItemContainer itemContainer52;
        private LabelItem labelItem2;
        /// <summary>
        /// The maximum and minimum are separate NumericUpDown controls, so nothing here prevents
        /// the maximum from being set below the minimum.
        /// </summary>
        public NumericUpDown numericMaxY;
        public NumericUpDown numericMinY;
        private ControlContainerItem controlContainerItem10;
        private LabelItem labelItem5;
        public NumericUpDown numericValOffset;
        private LabelItem labelItem6;
        private ControlContainerItem controlContainerItem11;
        public ItemContainer itemContainer49;
        public CheckBoxItem checkAutoAdjustY;
        private ControlContainerItem controlContainerItem12;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch
        /// controls directly; it raises nothing until Enabled is set to true or Start is called.
        /// </summary>
        private System.Windows.Forms.Timer themeTimer;
        private ItemContainer itemContainer53;

        public ButtonItem butAuditTrailWidget;
        private RibbonPanel ribbonAuditTrailPanel;
        public RibbonTabItem ribbonTabAuditTrail;
        private ItemContainer itemContainer54;
        private ItemContainer itemContainer55;
        private ItemContainer itemContainer57;
        private ItemContainer itemContainer58;
        private ItemContainer itemContainer59;
        private ItemContainer itemContainer60;
        private ItemContainer itemContainer61;
        private ItemContainer itemContainer62;
        private ItemContainer itemContainer63;
        private ItemContainer itemContainer64;
        private ItemContainer itemContainer65;
        private ItemContainer itemContainer66;
        public RibbonBar ribbonBarAuditTrailUserOptions;
        public LabelItem labelAuditInitialView;
        public ComboBoxItem comboAuditInitialView;
        public CheckBoxItem checkAuditViewAlign;
        public ItemContainer itemContainer56;

        /// <summary>
        /// Thirteen minimized and thirteen maximized column check items follow, with matching
        /// suffixes from Date to ApprovedBy, so every minimized item has a maximized counterpart.
        /// </summary>
        public CheckBoxItem checkAuditUserChangeView;
        public CheckBoxItem checkAuditMinimizedDate;
        public CheckBoxItem checkAuditMinimizedType;
        public CheckBoxItem checkAuditMinimizedSubtype;
        public CheckBoxItem checkAuditMinimizedStation;
        public CheckBoxItem checkAuditMinimizedUser;
        public CheckBoxItem checkAuditMinimizedArea;
        public CheckBoxItem checkAuditMinimizedObject;
        public CheckBoxItem checkAuditMinimizedAtom;
        public CheckBoxItem checkAuditMinimizedValue;
        public CheckBoxItem checkAuditMinimizedString;
        public CheckBoxItem checkAuditMinimizedNote;
        public CheckBoxItem checkAuditMinimizedComments;
        public CheckBoxItem checkAuditMinimizedApprovedBy;
        public CheckBoxItem checkAuditMaximizedDate;
        public CheckBoxItem checkAuditMaximizedType;
        public CheckBoxItem checkAuditMaximizedSubtype;
        public CheckBoxItem checkAuditMaximizedStation;
        public CheckBoxItem checkAuditMaximizedUser;
        public CheckBoxItem checkAuditMaximizedArea;
        public CheckBoxItem checkAuditMaximizedObject;
        public CheckBoxItem checkAuditMaximizedAtom;
        public CheckBoxItem checkAuditMaximizedValue;
        public CheckBoxItem checkAuditMaximizedString;
        public CheckBoxItem checkAuditMaximizedNote;
        public CheckBoxItem checkAuditMaximizedComments;
        public CheckBoxItem checkAuditMaximizedApprovedBy;
        public RibbonBar ribbonBarAuditTrailView;
        public RibbonBar ribbonBarAuditTrailColumnsMinimized;
        public RibbonBar ribbonBarAuditTrailColumnsMaximized;
        public CheckBoxItem checkAuditUserAddNote;
        public CheckBoxItem checkAuditUserOnlyMaximized;
        public ButtonItem butAlarmTrendWidget;
        private RibbonPanel ribbonPanel1;
        public RibbonTabItem ribbonTabAlarmTrend;
        private RibbonBar ribbonBar2;
        private RibbonBar ribbonBar5;
        private RibbonBar ribbonBar3;
        private ItemContainer itemContainer67;
        private ItemContainer itemContainer69;
        private ItemContainer itemContainer68;
        private LabelItem labelItem7;
        private ItemContainer itemContainer71;
        private ItemContainer itemContainer72;
        private ItemContainer itemContainer73;
        public DevComponents.DotNetBar.ColorPickerDropDown colorPickerTrendPieBack;
        public RikWare.TimeSpanPicker timeSpanTrend;
        private ItemContainer itemContainer74;
        private ItemContainer itemContainer75;
        /// <summary>
        /// The combo box and the text box for the initial trend view are separate public items;
        /// nothing in their declarations keeps them in step.
        /// </summary>
        public ComboBoxItem comboTrendInitialView;
        public TextBoxItem textTrendInitialView;
        public CheckBoxItem checkTrendExcludeAreas;

        public CheckBoxItem checkTrendBlinkAlarm;
        public CheckBoxItem checkTrendHideList;
        public CheckBoxItem checkTrendHideStats;
        private ItemContainer itemContainer76;
        private LabelItem labelItem10;
        private ItemContainer itemContainer77;
        private LabelItem labelItem11;
        private LabelItem labelBlank;
        private LabelItem labelBlank2;
        /// <summary>
        /// Five ComboItem entries with a shared prefix and the suffixes Over, Area, Diagram, Object
        /// and Alarm; they are private, so only this class can reach them.
        /// </summary>
        private DevComponents.Editors.ComboItem cbItemTrendViewOver;
        private DevComponents.Editors.ComboItem cbItemTrendViewArea;
        private DevComponents.Editors.ComboItem cbItemTrendViewDiagram;
        private DevComponents.Editors.ComboItem cbItemTrendViewObject;
        private DevComponents.Editors.ComboItem cbItemTrendViewAlarm;
        public CheckBoxItem checkTrendLockView;
        /// <summary>
        /// Declared as CheckBoxItem despite the radio prefix; whether any of them act as a group
        /// depends on each item's own settings and handlers, not on these declarations.
        /// </summary>
        public CheckBoxItem radioTrendPieColorByCount;
        public CheckBoxItem radioTrendPieSizeByCount;
        public CheckBoxItem radioTrendPieSizeByDuration;
        public CheckBoxItem radioTrendPieColorByDuration;
        public CheckBoxItem radioTrendBeforeTimeStart;
        public CheckBoxItem radioTrendBeforeEndTime;
        public LabelItem labelTrendViewName;
        private ControlContainerItem controlContainerItem16;
        public LabelItem labelTrendView;
        public RikWare.TimeSpanPicker timeSpanTrendOffset;
        private ItemContainer itemContainer70;
        public CheckBoxItem radioTrendBeforeTimeOffset;
        private ControlContainerItem controlContainerItem14;
        private LabelItem labelItem9;
        private RibbonBar ribbonBar6;
        private ItemContainer itemContainer78;
        private ItemContainer itemContainer79;
        private LabelItem labelItem12;
        private ItemContainer itemContainer80;
        private LabelItem labelItem13;
        private ItemContainer itemContainer81;
        private LabelItem labelItem14;
        private ControlContainerItem controlContainerItem17;
        private ControlContainerItem controlContainerItem18;
        private LabelItem labelItem15;
        private ItemContainer itemContainer82;
        /// <summary>
        /// The above and below filter thresholds are decimal NumericUpDown values, each bounded by
        /// its own Minimum and Maximum, and each has its own public check item.
        /// </summary>
        public NumericUpDown numTrendFilterAbove;
        private ItemContainer itemContainer84;
        private ItemContainer itemContainer83;
        public NumericUpDown numTrendFilterBelow;
        private ItemContainer itemContainer87;
        private ControlContainerItem controlContainerItem19;
        private ControlContainerItem controlContainerItem20;
        public CheckBoxItem checkTrendFilterBelow;
        public CheckBoxItem checkTrendFilterAbove;
        /// <summary>
        /// The before and after filter times are separate DateTimePickers; nothing in their
        /// declarations keeps the after time earlier than the before time.
        /// </summary>
        public System.Windows.Forms.DateTimePicker timeTrendFilterBefore;
        public System.Windows.Forms.DateTimePicker timeTrendFilterAfter;
        private ItemContainer itemContainer85;
        public CheckBoxItem checkBoxItem1;
        /// <summary>
        /// Public check item, the last of the ribbon fields; like the others, it starts as null
        /// until the form creates and assigns it.
        /// </summary>
        public CheckBoxItem checkOwnAxis;
    }
}
