namespace DashBoard
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using DevComponents.Editors;
    using DevComponents.DotNetBar;
    using System.Resources;
    using System.ComponentModel;
    using RikWare;
    using DashBoard.Properties;

    public partial class MainForm : Office2007RibbonForm, IMessageFilter
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.barStatus = new DevComponents.DotNetBar.Bar();
            this.buttonDummy = new DevComponents.DotNetBar.ButtonItem();
            this.pgrsStatus = new DevComponents.DotNetBar.ProgressBarItem();
            this.butCancel = new DevComponents.DotNetBar.ButtonItem();
            this.labelStatus = new DevComponents.DotNetBar.LabelItem();
            this.labelPeriod = new DevComponents.DotNetBar.LabelItem();
            this.ribbonControl = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonGraphPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.numericMinY = new System.Windows.Forms.NumericUpDown();
            this.numericMaxY = new System.Windows.Forms.NumericUpDown();
            this.itemContainer41 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer49 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAutoAdjustY = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer51 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem10 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer52 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem12 = new DevComponents.DotNetBar.ControlContainerItem();
            this.ribbonBar13 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
            this.colorPickerGraph = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.itemContainer40 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer85 = new DevComponents.DotNetBar.ItemContainer();
            this.checkViewLegend = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonBarLegend = new DevComponents.DotNetBar.RibbonBar();
            this.numCurveWidth = new System.Windows.Forms.NumericUpDown();
            this.numericValOffset = new System.Windows.Forms.NumericUpDown();
            this.itemContainer32 = new DevComponents.DotNetBar.ItemContainer();
            this.colorGraphLine = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.itemContainer42 = new DevComponents.DotNetBar.ItemContainer();
            this.labelWidth = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem15 = new DevComponents.DotNetBar.ControlContainerItem();
            this.btnCurveStyleSelected = new DevComponents.DotNetBar.ButtonItem();
            this.galleryLineStyles = new DevComponents.DotNetBar.GalleryContainer();
            this.btnCurveSolid = new DevComponents.DotNetBar.ButtonItem();
            this.btnCurveDash = new DevComponents.DotNetBar.ButtonItem();
            this.btnCurveDot = new DevComponents.DotNetBar.ButtonItem();
            this.btnCurveDashDot = new DevComponents.DotNetBar.ButtonItem();
            this.btnCurveDashDotDot = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer50 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer33 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem11 = new DevComponents.DotNetBar.ControlContainerItem();
            this.checkOwnAxis = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer31 = new DevComponents.DotNetBar.ItemContainer();
            this.comboGraphObj = new DevComponents.DotNetBar.ComboBoxItem();
            this.butAddGraphObj = new DevComponents.DotNetBar.ButtonItem();
            this.butDelGraphObj = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.numTrendFilterAbove = new System.Windows.Forms.NumericUpDown();
            this.numTrendFilterBelow = new System.Windows.Forms.NumericUpDown();
            this.timeTrendFilterBefore = new System.Windows.Forms.DateTimePicker();
            this.timeTrendFilterAfter = new System.Windows.Forms.DateTimePicker();
            this.itemContainer78 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem15 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer83 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer87 = new DevComponents.DotNetBar.ItemContainer();
            this.checkTrendFilterAbove = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem19 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer82 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer84 = new DevComponents.DotNetBar.ItemContainer();
            this.checkTrendFilterBelow = new DevComponents.DotNetBar.CheckBoxItem();
            this.controlContainerItem20 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer79 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem14 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer80 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem13 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem17 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer81 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem12 = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem18 = new DevComponents.DotNetBar.ControlContainerItem();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer74 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.radioTrendBeforeTimeStart = new DevComponents.DotNetBar.CheckBoxItem();
            this.radioTrendBeforeEndTime = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer70 = new DevComponents.DotNetBar.ItemContainer();
            this.radioTrendBeforeTimeOffset = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer73 = new DevComponents.DotNetBar.ItemContainer();
            this.labelBlank2 = new DevComponents.DotNetBar.LabelItem();
            this.checkTrendBlinkAlarm = new DevComponents.DotNetBar.CheckBoxItem();
            this.colorPickerTrendPieBack = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.itemContainer76 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.radioTrendPieSizeByCount = new DevComponents.DotNetBar.CheckBoxItem();
            this.radioTrendPieSizeByDuration = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer77 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem11 = new DevComponents.DotNetBar.LabelItem();
            this.radioTrendPieColorByCount = new DevComponents.DotNetBar.CheckBoxItem();
            this.radioTrendPieColorByDuration = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer67 = new DevComponents.DotNetBar.ItemContainer();
            this.checkTrendLockView = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer69 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.labelTrendView = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer68 = new DevComponents.DotNetBar.ItemContainer();
            this.labelBlank = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer71 = new DevComponents.DotNetBar.ItemContainer();
            this.comboTrendInitialView = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbItemTrendViewOver = new DevComponents.Editors.ComboItem();
            this.cbItemTrendViewArea = new DevComponents.Editors.ComboItem();
            this.cbItemTrendViewDiagram = new DevComponents.Editors.ComboItem();
            this.cbItemTrendViewObject = new DevComponents.Editors.ComboItem();
            this.cbItemTrendViewAlarm = new DevComponents.Editors.ComboItem();
            this.itemContainer72 = new DevComponents.DotNetBar.ItemContainer();
            this.textTrendInitialView = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer75 = new DevComponents.DotNetBar.ItemContainer();
            this.checkTrendHideList = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkTrendHideStats = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkTrendExcludeAreas = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonConfigurationPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonConfigDashboard = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.comboDashDesign = new DevComponents.DotNetBar.ComboBoxItem();
            this.butSave = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.checkDefault = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonAddDash = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.butRenameDash = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.butDelDash = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonConfigInsertWidget = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.butOnlineWidget = new DevComponents.DotNetBar.ButtonItem();
            this.butMemoWidget = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this.butGraphWidget = new DevComponents.DotNetBar.ButtonItem();
            this.butWebBrowserWidget = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.butLogWidget = new DevComponents.DotNetBar.ButtonItem();
            this.butRedDataWidget = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer53 = new DevComponents.DotNetBar.ItemContainer();
            this.butAuditTrailWidget = new DevComponents.DotNetBar.ButtonItem();
            this.butAlarmTrendWidget = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonConfigWidget = new DevComponents.DotNetBar.RibbonBar();
            this.butDelete = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonConfigOptions = new DevComponents.DotNetBar.RibbonBar();
            this.checkUTC = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonWidgetPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonWidgetCommonProperties = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.checkCaption = new DevComponents.DotNetBar.CheckBoxItem();
            this.textCaption = new DevComponents.DotNetBar.TextBoxItem();
            this.checkMaximizable = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonAuditTrailPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBarAuditTrailColumnsMaximized = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer62 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditMaximizedDate = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMaximizedType = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMaximizedSubtype = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer63 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditMaximizedStation = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMaximizedUser = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMaximizedArea = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer64 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditMaximizedObject = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMaximizedAtom = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMaximizedValue = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer65 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditMaximizedString = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMaximizedNote = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMaximizedComments = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer66 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditMaximizedApprovedBy = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonBarAuditTrailColumnsMinimized = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer57 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditMinimizedDate = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMinimizedType = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMinimizedSubtype = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer58 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditMinimizedStation = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMinimizedUser = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMinimizedArea = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer59 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditMinimizedObject = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMinimizedAtom = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMinimizedValue = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer60 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditMinimizedString = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMinimizedNote = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditMinimizedComments = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer61 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditMinimizedApprovedBy = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonBarAuditTrailUserOptions = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer56 = new DevComponents.DotNetBar.ItemContainer();
            this.checkAuditUserAddNote = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditUserChangeView = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkAuditUserOnlyMaximized = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonBarAuditTrailView = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer54 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer55 = new DevComponents.DotNetBar.ItemContainer();
            this.labelAuditInitialView = new DevComponents.DotNetBar.LabelItem();
            this.comboAuditInitialView = new DevComponents.DotNetBar.ComboBoxItem();
            this.checkAuditViewAlign = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonViewPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonViewEndTime = new DevComponents.DotNetBar.RibbonBar();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.checkNow = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonViewPeriod = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer43 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer44 = new DevComponents.DotNetBar.ItemContainer();
            this.comboDashPeriod = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribbonViewDashboard = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.comboDashView = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.checkFreeze = new DevComponents.DotNetBar.CheckBoxItem();
            this.butRefresh = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonViewTimeSpan = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.butResetTimeSpan = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonViewStartTime = new DevComponents.DotNetBar.RibbonBar();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.ribbonWebPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBarWebBrowserAlternateSettings = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer45 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer46 = new DevComponents.DotNetBar.ItemContainer();
            this.labelWebBrowserURL2 = new DevComponents.DotNetBar.LabelItem();
            this.textWebBrowserURL2 = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer47 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer48 = new DevComponents.DotNetBar.ItemContainer();
            this.labelWebBrowserRefresh2a = new DevComponents.DotNetBar.LabelItem();
            this.comboWebBrowserRefresh2 = new DevComponents.DotNetBar.ComboBoxItem();
            this.labelWebBrowserRefresh2b = new DevComponents.DotNetBar.LabelItem();
            this.checkWebBrowserNoScroll2 = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonWebBrowserSettings = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer34 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer35 = new DevComponents.DotNetBar.ItemContainer();
            this.labelWebBrowserURL1 = new DevComponents.DotNetBar.LabelItem();
            this.textWebBrowserURL1 = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer36 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer37 = new DevComponents.DotNetBar.ItemContainer();
            this.labelWebBrowserRefresh1a = new DevComponents.DotNetBar.LabelItem();
            this.comboWebBrowserRefresh1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.labelWebBrowserRefresh1b = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer38 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer39 = new DevComponents.DotNetBar.ItemContainer();
            this.checkWebBrowserNoScroll1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkWebBrowserAlternate = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonSnapshotPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonSnapshotValueFonr = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer30 = new DevComponents.DotNetBar.ItemContainer();
            this.colorOnlFontValue = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.butOnlValueFontPlus = new DevComponents.DotNetBar.ButtonItem();
            this.butOnlValueFontMinus = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonSnapshotInformationFont = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer29 = new DevComponents.DotNetBar.ItemContainer();
            this.colorOnlInfo = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.butOnlItemFontPlus = new DevComponents.DotNetBar.ButtonItem();
            this.butOnlItemFontMinus = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonSnapshotObject = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer28 = new DevComponents.DotNetBar.ItemContainer();
            this.textOnlObj = new DevComponents.DotNetBar.TextBoxItem();
            this.comboOnlAtom = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer27 = new DevComponents.DotNetBar.ItemContainer();
            this.butOnlSelObj = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonSnapshotDisplay = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer24 = new DevComponents.DotNetBar.ItemContainer();
            this.checkOnlEname = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkOnlArea = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkOnlDesc = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer25 = new DevComponents.DotNetBar.ItemContainer();
            this.checkOnlAtom = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkOnlUnit = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkOnlQual = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer26 = new DevComponents.DotNetBar.ItemContainer();
            this.checkOnlTime = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonDataListPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonDataListTimeOffset = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.ribbonDataListObjects = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.comboObj = new DevComponents.DotNetBar.ComboBoxItem();
            this.ButAddObj = new DevComponents.DotNetBar.ButtonItem();
            this.butDelObj = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonDataListColumns = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainerCol0 = new DevComponents.DotNetBar.ItemContainer();
            this.checkCol1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkCol2 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkCol3 = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerCol1 = new DevComponents.DotNetBar.ItemContainer();
            this.checkCol4 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkCol5 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkCol6 = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerCol2 = new DevComponents.DotNetBar.ItemContainer();
            this.checkCol7 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkCol8 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkCol9 = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerCol3 = new DevComponents.DotNetBar.ItemContainer();
            this.checkCol10 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkCol11 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkCol12 = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxHeader = new DevComponents.DotNetBar.TextBoxItem();
            this.ribbonMemoPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonMemoMemo = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this.labelMemoFile = new DevComponents.DotNetBar.LabelItem();
            this.textMemoFile = new DevComponents.DotNetBar.TextBoxItem();
            this.checkMemoLock = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkMemoWordWrap = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonTabConfig = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabView = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabWidget = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabMemo = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabDataList = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabSnapShot = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabGraph = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabWebBrowser = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabAuditTrail = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabAlarmTrend = new DevComponents.DotNetBar.RibbonTabItem();
            this.buttonHelp = new DevComponents.DotNetBar.ButtonItem();
            this.buttonFile = new DevComponents.DotNetBar.Office2007StartButton();
            this.menuFileContainer = new DevComponents.DotNetBar.ItemContainer();
            this.menuFileTwoColumnContainer = new DevComponents.DotNetBar.ItemContainer();
            this.menuFileItems = new DevComponents.DotNetBar.ItemContainer();
            this.butMenuNew = new DevComponents.DotNetBar.ButtonItem();
            this.buttonFileOpen = new DevComponents.DotNetBar.ButtonItem();
            this.buttonFileSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonFileSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.butPageSetup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem24 = new DevComponents.DotNetBar.ButtonItem();
            this.butPrintImage = new DevComponents.DotNetBar.ButtonItem();
            this.butPrintSelWidget = new DevComponents.DotNetBar.ButtonItem();
            this.butPrintAllWidgets = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.butPreviewScreen = new DevComponents.DotNetBar.ButtonItem();
            this.butPreviewSelWidget = new DevComponents.DotNetBar.ButtonItem();
            this.butPreviewAllWidgets = new DevComponents.DotNetBar.ButtonItem();
            this.buttonViewMode = new DevComponents.DotNetBar.ButtonItem();
            this.buttonConfigMode = new DevComponents.DotNetBar.ButtonItem();
            this.butClose = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileMRU = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.butMRU1 = new DevComponents.DotNetBar.ButtonItem();
            this.butMRU2 = new DevComponents.DotNetBar.ButtonItem();
            this.butMRU3 = new DevComponents.DotNetBar.ButtonItem();
            this.butMRU4 = new DevComponents.DotNetBar.ButtonItem();
            this.butMRU5 = new DevComponents.DotNetBar.ButtonItem();
            this.butMRU6 = new DevComponents.DotNetBar.ButtonItem();
            this.menuFileBottomContainer = new DevComponents.DotNetBar.ItemContainer();
            this.butOptions = new DevComponents.DotNetBar.ButtonItem();
            this.butExit = new DevComponents.DotNetBar.ButtonItem();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.buttonNew = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem47 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem48 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem49 = new DevComponents.DotNetBar.ButtonItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.labelPosition = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.clientPanel = new System.Windows.Forms.Panel();
            this.themeTimer = new System.Windows.Forms.Timer(this.components);
            this.labelTrendViewName = new DevComponents.DotNetBar.LabelItem();
            this.timeSpanTrend = new RikWare.TimeSpanPicker();
            this.timeSpanTrendOffset = new RikWare.TimeSpanPicker();
            this.controlContainerItem16 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem14 = new DevComponents.DotNetBar.ControlContainerItem();
            this.timeSpanGraph = new RikWare.TimeSpanPicker();
            this.controlContainerItem9 = new DevComponents.DotNetBar.ControlContainerItem();
            this.timeSpanCurve = new RikWare.TimeSpanPicker();
            this.controlContainerItem13 = new DevComponents.DotNetBar.ControlContainerItem();
            this.timeSpanPicker = new RikWare.TimeSpanPicker();
            this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            this.timeSpanOfs = new RikWare.TimeSpanPicker();
            this.controlContainerItem8 = new DevComponents.DotNetBar.ControlContainerItem();
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).BeginInit();
            this.ribbonControl.SuspendLayout();
            this.ribbonGraphPanel.SuspendLayout();
            this.ribbonBar4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericMinY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxY)).BeginInit();
            this.ribbonBar13.SuspendLayout();
            this.ribbonBarLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCurveWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericValOffset)).BeginInit();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonBar6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTrendFilterAbove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrendFilterBelow)).BeginInit();
            this.ribbonBar5.SuspendLayout();
            this.ribbonConfigurationPanel.SuspendLayout();
            this.ribbonWidgetPanel.SuspendLayout();
            this.ribbonAuditTrailPanel.SuspendLayout();
            this.ribbonViewPanel.SuspendLayout();
            this.ribbonViewEndTime.SuspendLayout();
            this.ribbonViewTimeSpan.SuspendLayout();
            this.ribbonViewStartTime.SuspendLayout();
            this.ribbonWebPanel.SuspendLayout();
            this.ribbonSnapshotPanel.SuspendLayout();
            this.ribbonDataListPanel.SuspendLayout();
            this.ribbonDataListTimeOffset.SuspendLayout();
            this.ribbonMemoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // barStatus
            // 
            resources.ApplyResources(this.barStatus, "barStatus");
            this.barStatus.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.barStatus.AntiAlias = true;
            this.barStatus.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.barStatus.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.barStatus.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonDummy,
            this.pgrsStatus,
            this.butCancel,
            this.labelStatus,
            this.labelPeriod});
            this.barStatus.ItemSpacing = 2;
            this.barStatus.Name = "barStatus";
            this.barStatus.Stretch = true;
            this.barStatus.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barStatus.TabStop = false;
            // 
            // buttonDummy
            // 
            this.buttonDummy.ImagePaddingHorizontal = 8;
            this.buttonDummy.Name = "buttonDummy";
            resources.ApplyResources(this.buttonDummy, "buttonDummy");
            // 
            // pgrsStatus
            // 
            this.pgrsStatus.ChunkGradientAngle = 0F;
            this.pgrsStatus.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.pgrsStatus.Name = "pgrsStatus";
            this.pgrsStatus.RecentlyUsed = false;
            this.pgrsStatus.Visible = false;
            // 
            // butCancel
            // 
            this.butCancel.ImagePaddingHorizontal = 8;
            this.butCancel.Name = "butCancel";
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Visible = false;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.PaddingLeft = 2;
            this.labelStatus.PaddingRight = 2;
            this.labelStatus.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.labelStatus.Stretch = true;
            // 
            // labelPeriod
            // 
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Visible = false;
            // 
            // ribbonControl
            // 
            this.ribbonControl.BackColor = System.Drawing.SystemColors.Control;
            this.ribbonControl.CaptionVisible = true;
            this.ribbonControl.Controls.Add(this.ribbonGraphPanel);
            this.ribbonControl.Controls.Add(this.ribbonAuditTrailPanel);
            this.ribbonControl.Controls.Add(this.ribbonPanel1);
            this.ribbonControl.Controls.Add(this.ribbonConfigurationPanel);
            this.ribbonControl.Controls.Add(this.ribbonWidgetPanel);
            this.ribbonControl.Controls.Add(this.ribbonViewPanel);
            this.ribbonControl.Controls.Add(this.ribbonWebPanel);
            this.ribbonControl.Controls.Add(this.ribbonSnapshotPanel);
            this.ribbonControl.Controls.Add(this.ribbonDataListPanel);
            this.ribbonControl.Controls.Add(this.ribbonMemoPanel);
            resources.ApplyResources(this.ribbonControl, "ribbonControl");
            this.ribbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabConfig,
            this.ribbonTabView,
            this.ribbonTabWidget,
            this.ribbonTabMemo,
            this.ribbonTabDataList,
            this.ribbonTabSnapShot,
            this.ribbonTabGraph,
            this.ribbonTabWebBrowser,
            this.ribbonTabAuditTrail,
            this.ribbonTabAlarmTrend,
            this.buttonHelp});
            this.ribbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonControl.MdiSystemItemVisible = false;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Office2007ColorTable = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;
            this.ribbonControl.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonFile,
            this.qatCustomizeItem1});
            this.ribbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonControl.TabGroupHeight = 14;
            this.ribbonControl.TabGroupsVisible = true;
            // 
            // ribbonGraphPanel
            // 
            this.ribbonGraphPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonGraphPanel.Controls.Add(this.ribbonBar4);
            this.ribbonGraphPanel.Controls.Add(this.ribbonBar13);
            this.ribbonGraphPanel.Controls.Add(this.ribbonBarLegend);
            this.ribbonGraphPanel.Controls.Add(this.ribbonBar1);
            resources.ApplyResources(this.ribbonGraphPanel, "ribbonGraphPanel");
            this.ribbonGraphPanel.Name = "ribbonGraphPanel";
            // 
            // ribbonBar4
            // 
            this.ribbonBar4.AutoOverflowEnabled = true;
            this.ribbonBar4.Controls.Add(this.numericMinY);
            this.ribbonBar4.Controls.Add(this.numericMaxY);
            resources.ApplyResources(this.ribbonBar4, "ribbonBar4");
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer41});
            this.ribbonBar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // numericMinY
            // 
            this.numericMinY.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericMinY, "numericMinY");
            this.numericMinY.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.numericMinY.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numericMinY.Name = "numericMinY";
            // 
            // numericMaxY
            // 
            this.numericMaxY.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.numericMaxY, "numericMaxY");
            this.numericMaxY.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericMaxY.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
            this.numericMaxY.Name = "numericMaxY";
            this.numericMaxY.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // itemContainer41
            // 
            this.itemContainer41.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer41.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer41.Name = "itemContainer41";
            this.itemContainer41.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer49,
            this.itemContainer51,
            this.itemContainer52});
            // 
            // itemContainer49
            // 
            this.itemContainer49.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer49.Name = "itemContainer49";
            this.itemContainer49.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAutoAdjustY});
            // 
            // checkAutoAdjustY
            // 
            this.checkAutoAdjustY.Name = "checkAutoAdjustY";
            resources.ApplyResources(this.checkAutoAdjustY, "checkAutoAdjustY");
            // 
            // itemContainer51
            // 
            this.itemContainer51.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer51.Name = "itemContainer51";
            this.itemContainer51.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.controlContainerItem10});
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingRight = 4;
            resources.ApplyResources(this.labelItem1, "labelItem1");
            // 
            // controlContainerItem10
            // 
            this.controlContainerItem10.AllowItemResize = false;
            this.controlContainerItem10.Control = this.numericMinY;
            this.controlContainerItem10.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem10.Name = "controlContainerItem10";
            // 
            // itemContainer52
            // 
            this.itemContainer52.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer52.Name = "itemContainer52";
            this.itemContainer52.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.controlContainerItem12});
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingRight = 1;
            resources.ApplyResources(this.labelItem2, "labelItem2");
            // 
            // controlContainerItem12
            // 
            this.controlContainerItem12.AllowItemResize = false;
            this.controlContainerItem12.Control = this.numericMaxY;
            this.controlContainerItem12.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem12.Name = "controlContainerItem12";
            // 
            // ribbonBar13
            // 
            this.ribbonBar13.AutoOverflowEnabled = true;
            this.ribbonBar13.Controls.Add(this.timeSpanGraph);
            resources.ApplyResources(this.ribbonBar13, "ribbonBar13");
            this.ribbonBar13.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer18});
            this.ribbonBar13.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar13.Name = "ribbonBar13";
            this.ribbonBar13.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer18
            // 
            this.itemContainer18.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer18.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer18.Name = "itemContainer18";
            this.itemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.colorPickerGraph,
            this.itemContainer40,
            this.itemContainer85});
            // 
            // colorPickerGraph
            // 
            this.colorPickerGraph.AutoExpandOnClick = true;
            this.colorPickerGraph.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.colorPickerGraph.Image = global::DashBoard.Properties.Resources.canvas;
            this.colorPickerGraph.ImagePaddingHorizontal = 8;
            this.colorPickerGraph.Name = "colorPickerGraph";
            resources.ApplyResources(this.colorPickerGraph, "colorPickerGraph");
            // 
            // itemContainer40
            // 
            this.itemContainer40.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer40.Name = "itemContainer40";
            this.itemContainer40.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4,
            this.controlContainerItem9});
            // 
            // labelItem4
            // 
            this.labelItem4.Name = "labelItem4";
            resources.ApplyResources(this.labelItem4, "labelItem4");
            // 
            // itemContainer85
            // 
            this.itemContainer85.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer85.Name = "itemContainer85";
            this.itemContainer85.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkViewLegend});
            // 
            // checkViewLegend
            // 
            this.checkViewLegend.Name = "checkViewLegend";
            this.checkViewLegend.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem1});
            resources.ApplyResources(this.checkViewLegend, "checkViewLegend");
            // 
            // checkBoxItem1
            // 
            this.checkBoxItem1.Name = "checkBoxItem1";
            resources.ApplyResources(this.checkBoxItem1, "checkBoxItem1");
            // 
            // ribbonBarLegend
            // 
            this.ribbonBarLegend.AutoOverflowEnabled = true;
            this.ribbonBarLegend.Controls.Add(this.numCurveWidth);
            this.ribbonBarLegend.Controls.Add(this.numericValOffset);
            this.ribbonBarLegend.Controls.Add(this.timeSpanCurve);
            resources.ApplyResources(this.ribbonBarLegend, "ribbonBarLegend");
            this.ribbonBarLegend.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer32,
            this.itemContainer33});
            this.ribbonBarLegend.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBarLegend.Name = "ribbonBarLegend";
            this.ribbonBarLegend.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // numCurveWidth
            // 
            resources.ApplyResources(this.numCurveWidth, "numCurveWidth");
            this.numCurveWidth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numCurveWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCurveWidth.Name = "numCurveWidth";
            this.numCurveWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericValOffset
            // 
            resources.ApplyResources(this.numericValOffset, "numericValOffset");
            this.numericValOffset.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericValOffset.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.numericValOffset.Name = "numericValOffset";
            // 
            // itemContainer32
            // 
            this.itemContainer32.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer32.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer32.Name = "itemContainer32";
            this.itemContainer32.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.colorGraphLine,
            this.itemContainer42,
            this.btnCurveStyleSelected,
            this.itemContainer50});
            // 
            // colorGraphLine
            // 
            this.colorGraphLine.AutoExpandOnClick = true;
            this.colorGraphLine.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.colorGraphLine.Image = global::DashBoard.Properties.Resources.canvas;
            this.colorGraphLine.ImagePaddingHorizontal = 8;
            this.colorGraphLine.Name = "colorGraphLine";
            resources.ApplyResources(this.colorGraphLine, "colorGraphLine");
            // 
            // itemContainer42
            // 
            this.itemContainer42.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer42.Name = "itemContainer42";
            this.itemContainer42.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelWidth,
            this.controlContainerItem15});
            // 
            // labelWidth
            // 
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.PaddingRight = 4;
            resources.ApplyResources(this.labelWidth, "labelWidth");
            // 
            // controlContainerItem15
            // 
            this.controlContainerItem15.AllowItemResize = false;
            this.controlContainerItem15.Control = this.numCurveWidth;
            this.controlContainerItem15.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem15.Name = "controlContainerItem15";
            // 
            // btnCurveStyleSelected
            // 
            this.btnCurveStyleSelected.AutoExpandOnClick = true;
            this.btnCurveStyleSelected.Image = global::DashBoard.Properties.Resources.LINE_SOLID;
            this.btnCurveStyleSelected.ImagePaddingHorizontal = 8;
            this.btnCurveStyleSelected.Name = "btnCurveStyleSelected";
            this.btnCurveStyleSelected.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryLineStyles});
            // 
            // galleryLineStyles
            // 
            this.galleryLineStyles.DefaultSize = new System.Drawing.Size(104, 58);
            this.galleryLineStyles.EnableGalleryPopup = false;
            this.galleryLineStyles.MinimumSize = new System.Drawing.Size(100, 120);
            this.galleryLineStyles.Name = "galleryLineStyles";
            this.galleryLineStyles.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnCurveSolid,
            this.btnCurveDash,
            this.btnCurveDot,
            this.btnCurveDashDot,
            this.btnCurveDashDotDot});
            // 
            // btnCurveSolid
            // 
            this.btnCurveSolid.Image = global::DashBoard.Properties.Resources.LINE_SOLID;
            this.btnCurveSolid.ImagePaddingHorizontal = 8;
            this.btnCurveSolid.Name = "btnCurveSolid";
            // 
            // btnCurveDash
            // 
            this.btnCurveDash.Image = global::DashBoard.Properties.Resources.LINE_DASH;
            this.btnCurveDash.ImagePaddingHorizontal = 8;
            this.btnCurveDash.Name = "btnCurveDash";
            // 
            // btnCurveDot
            // 
            this.btnCurveDot.Image = global::DashBoard.Properties.Resources.LINE_DOT;
            this.btnCurveDot.ImagePaddingHorizontal = 8;
            this.btnCurveDot.Name = "btnCurveDot";
            // 
            // btnCurveDashDot
            // 
            this.btnCurveDashDot.Image = global::DashBoard.Properties.Resources.LINE_DASHDOT;
            this.btnCurveDashDot.ImagePaddingHorizontal = 8;
            this.btnCurveDashDot.Name = "btnCurveDashDot";
            // 
            // btnCurveDashDotDot
            // 
            this.btnCurveDashDotDot.Image = global::DashBoard.Properties.Resources.LINE_DASHDOTDOT;
            this.btnCurveDashDotDot.ImagePaddingHorizontal = 8;
            this.btnCurveDashDotDot.Name = "btnCurveDashDotDot";
            // 
            // itemContainer50
            // 
            this.itemContainer50.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer50.Name = "itemContainer50";
            // 
            // itemContainer33
            // 
            this.itemContainer33.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer33.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer33.Name = "itemContainer33";
            this.itemContainer33.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer21,
            this.itemContainer22,
            this.checkOwnAxis});
            // 
            // itemContainer21
            // 
            this.itemContainer21.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer21.Name = "itemContainer21";
            this.itemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem6,
            this.controlContainerItem13});
            // 
            // labelItem6
            // 
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.PaddingRight = 4;
            resources.ApplyResources(this.labelItem6, "labelItem6");
            // 
            // itemContainer22
            // 
            this.itemContainer22.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer22.Name = "itemContainer22";
            this.itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5,
            this.controlContainerItem11});
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            resources.ApplyResources(this.labelItem5, "labelItem5");
            // 
            // controlContainerItem11
            // 
            this.controlContainerItem11.AllowItemResize = false;
            this.controlContainerItem11.Control = this.numericValOffset;
            this.controlContainerItem11.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem11.Name = "controlContainerItem11";
            // 
            // checkOwnAxis
            // 
            this.checkOwnAxis.Name = "checkOwnAxis";
            resources.ApplyResources(this.checkOwnAxis, "checkOwnAxis");
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            resources.ApplyResources(this.ribbonBar1, "ribbonBar1");
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer31});
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer31
            // 
            this.itemContainer31.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer31.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer31.Name = "itemContainer31";
            this.itemContainer31.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboGraphObj,
            this.butAddGraphObj,
            this.butDelGraphObj});
            // 
            // comboGraphObj
            // 
            this.comboGraphObj.ComboWidth = 200;
            this.comboGraphObj.DropDownHeight = 106;
            this.comboGraphObj.ItemHeight = 14;
            this.comboGraphObj.Name = "comboGraphObj";
            // 
            // butAddGraphObj
            // 
            this.butAddGraphObj.ImagePaddingHorizontal = 8;
            this.butAddGraphObj.Name = "butAddGraphObj";
            resources.ApplyResources(this.butAddGraphObj, "butAddGraphObj");
            // 
            // butDelGraphObj
            // 
            this.butDelGraphObj.ImagePaddingHorizontal = 8;
            this.butDelGraphObj.Name = "butDelGraphObj";
            resources.ApplyResources(this.butDelGraphObj, "butDelGraphObj");
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel1.Controls.Add(this.ribbonBar6);
            this.ribbonPanel1.Controls.Add(this.ribbonBar5);
            this.ribbonPanel1.Controls.Add(this.ribbonBar3);
            this.ribbonPanel1.Controls.Add(this.ribbonBar2);
            resources.ApplyResources(this.ribbonPanel1, "ribbonPanel1");
            this.ribbonPanel1.Name = "ribbonPanel1";
            // 
            // ribbonBar6
            // 
            this.ribbonBar6.AutoOverflowEnabled = true;
            this.ribbonBar6.Controls.Add(this.numTrendFilterAbove);
            this.ribbonBar6.Controls.Add(this.numTrendFilterBelow);
            this.ribbonBar6.Controls.Add(this.timeTrendFilterBefore);
            this.ribbonBar6.Controls.Add(this.timeTrendFilterAfter);
            resources.ApplyResources(this.ribbonBar6, "ribbonBar6");
            this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer78,
            this.itemContainer79});
            this.ribbonBar6.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar6.Name = "ribbonBar6";
            this.ribbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // numTrendFilterAbove
            // 
            resources.ApplyResources(this.numTrendFilterAbove, "numTrendFilterAbove");
            this.numTrendFilterAbove.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numTrendFilterAbove.Name = "numTrendFilterAbove";
            this.numTrendFilterAbove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numTrendFilterBelow
            // 
            resources.ApplyResources(this.numTrendFilterBelow, "numTrendFilterBelow");
            this.numTrendFilterBelow.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numTrendFilterBelow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTrendFilterBelow.Name = "numTrendFilterBelow";
            this.numTrendFilterBelow.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            // 
            // timeTrendFilterBefore
            // 
            this.timeTrendFilterBefore.Checked = false;
            resources.ApplyResources(this.timeTrendFilterBefore, "timeTrendFilterBefore");
            this.timeTrendFilterBefore.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeTrendFilterBefore.Name = "timeTrendFilterBefore";
            this.timeTrendFilterBefore.ShowCheckBox = true;
            this.timeTrendFilterBefore.ShowUpDown = true;
            this.timeTrendFilterBefore.TabStop = false;
            this.timeTrendFilterBefore.Value = new System.DateTime(2009, 11, 6, 7, 0, 0, 0);
            // 
            // timeTrendFilterAfter
            // 
            this.timeTrendFilterAfter.Checked = false;
            resources.ApplyResources(this.timeTrendFilterAfter, "timeTrendFilterAfter");
            this.timeTrendFilterAfter.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeTrendFilterAfter.Name = "timeTrendFilterAfter";
            this.timeTrendFilterAfter.ShowCheckBox = true;
            this.timeTrendFilterAfter.ShowUpDown = true;
            this.timeTrendFilterAfter.TabStop = false;
            this.timeTrendFilterAfter.Value = new System.DateTime(2009, 11, 6, 7, 0, 0, 0);
            // 
            // itemContainer78
            // 
            this.itemContainer78.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer78.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer78.Name = "itemContainer78";
            this.itemContainer78.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem15,
            this.itemContainer83,
            this.itemContainer82});
            this.itemContainer78.Visible = false;
            // 
            // labelItem15
            // 
            this.labelItem15.Name = "labelItem15";
            this.labelItem15.PaddingBottom = 4;
            this.labelItem15.PaddingTop = 5;
            resources.ApplyResources(this.labelItem15, "labelItem15");
            // 
            // itemContainer83
            // 
            this.itemContainer83.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer83.Name = "itemContainer83";
            this.itemContainer83.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer87,
            this.controlContainerItem19});
            // 
            // itemContainer87
            // 
            this.itemContainer87.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer87.ItemSpacing = 0;
            this.itemContainer87.MinimumSize = new System.Drawing.Size(70, 0);
            this.itemContainer87.Name = "itemContainer87";
            this.itemContainer87.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkTrendFilterAbove});
            // 
            // checkTrendFilterAbove
            // 
            this.checkTrendFilterAbove.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkTrendFilterAbove.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.checkTrendFilterAbove.Name = "checkTrendFilterAbove";
            resources.ApplyResources(this.checkTrendFilterAbove, "checkTrendFilterAbove");
            // 
            // controlContainerItem19
            // 
            this.controlContainerItem19.AllowItemResize = false;
            this.controlContainerItem19.Control = this.numTrendFilterAbove;
            this.controlContainerItem19.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem19.Name = "controlContainerItem19";
            // 
            // itemContainer82
            // 
            this.itemContainer82.ItemSpacing = 0;
            this.itemContainer82.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer82.Name = "itemContainer82";
            this.itemContainer82.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer84,
            this.controlContainerItem20});
            // 
            // itemContainer84
            // 
            this.itemContainer84.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer84.MinimumSize = new System.Drawing.Size(70, 0);
            this.itemContainer84.Name = "itemContainer84";
            this.itemContainer84.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkTrendFilterBelow});
            // 
            // checkTrendFilterBelow
            // 
            this.checkTrendFilterBelow.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Right;
            this.checkTrendFilterBelow.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.checkTrendFilterBelow.Name = "checkTrendFilterBelow";
            resources.ApplyResources(this.checkTrendFilterBelow, "checkTrendFilterBelow");
            // 
            // controlContainerItem20
            // 
            this.controlContainerItem20.AllowItemResize = false;
            this.controlContainerItem20.Control = this.numTrendFilterBelow;
            this.controlContainerItem20.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem20.Name = "controlContainerItem20";
            // 
            // itemContainer79
            // 
            this.itemContainer79.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer79.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer79.Name = "itemContainer79";
            this.itemContainer79.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem14,
            this.itemContainer80,
            this.itemContainer81});
            // 
            // labelItem14
            // 
            this.labelItem14.Name = "labelItem14";
            this.labelItem14.PaddingBottom = 4;
            this.labelItem14.PaddingTop = 5;
            resources.ApplyResources(this.labelItem14, "labelItem14");
            // 
            // itemContainer80
            // 
            this.itemContainer80.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer80.Name = "itemContainer80";
            this.itemContainer80.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem13,
            this.controlContainerItem17});
            // 
            // labelItem13
            // 
            this.labelItem13.Name = "labelItem13";
            resources.ApplyResources(this.labelItem13, "labelItem13");
            this.labelItem13.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelItem13.Width = 60;
            // 
            // controlContainerItem17
            // 
            this.controlContainerItem17.AllowItemResize = false;
            this.controlContainerItem17.Control = this.timeTrendFilterBefore;
            this.controlContainerItem17.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem17.Name = "controlContainerItem17";
            // 
            // itemContainer81
            // 
            this.itemContainer81.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer81.Name = "itemContainer81";
            this.itemContainer81.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem12,
            this.controlContainerItem18});
            // 
            // labelItem12
            // 
            this.labelItem12.Name = "labelItem12";
            resources.ApplyResources(this.labelItem12, "labelItem12");
            this.labelItem12.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelItem12.Width = 60;
            // 
            // controlContainerItem18
            // 
            this.controlContainerItem18.AllowItemResize = false;
            this.controlContainerItem18.Control = this.timeTrendFilterAfter;
            this.controlContainerItem18.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem18.Name = "controlContainerItem18";
            // 
            // ribbonBar5
            // 
            this.ribbonBar5.AutoOverflowEnabled = true;
            this.ribbonBar5.Controls.Add(this.timeSpanTrend);
            this.ribbonBar5.Controls.Add(this.timeSpanTrendOffset);
            resources.ApplyResources(this.ribbonBar5, "ribbonBar5");
            this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer74,
            this.itemContainer70});
            this.ribbonBar5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar5.Name = "ribbonBar5";
            this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer74
            // 
            this.itemContainer74.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer74.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer74.Name = "itemContainer74";
            this.itemContainer74.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem9,
            this.radioTrendBeforeTimeStart,
            this.radioTrendBeforeEndTime});
            // 
            // labelItem9
            // 
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.PaddingBottom = 5;
            this.labelItem9.PaddingTop = 4;
            resources.ApplyResources(this.labelItem9, "labelItem9");
            // 
            // radioTrendBeforeTimeStart
            // 
            this.radioTrendBeforeTimeStart.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioTrendBeforeTimeStart.Checked = true;
            this.radioTrendBeforeTimeStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioTrendBeforeTimeStart.Name = "radioTrendBeforeTimeStart";
            resources.ApplyResources(this.radioTrendBeforeTimeStart, "radioTrendBeforeTimeStart");
            // 
            // radioTrendBeforeEndTime
            // 
            this.radioTrendBeforeEndTime.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioTrendBeforeEndTime.Name = "radioTrendBeforeEndTime";
            resources.ApplyResources(this.radioTrendBeforeEndTime, "radioTrendBeforeEndTime");
            // 
            // itemContainer70
            // 
            this.itemContainer70.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer70.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer70.Name = "itemContainer70";
            this.itemContainer70.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem16,
            this.radioTrendBeforeTimeOffset,
            this.controlContainerItem14});
            // 
            // radioTrendBeforeTimeOffset
            // 
            this.radioTrendBeforeTimeOffset.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioTrendBeforeTimeOffset.Name = "radioTrendBeforeTimeOffset";
            resources.ApplyResources(this.radioTrendBeforeTimeOffset, "radioTrendBeforeTimeOffset");
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            resources.ApplyResources(this.ribbonBar3, "ribbonBar3");
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer73,
            this.itemContainer76,
            this.itemContainer77});
            this.ribbonBar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer73
            // 
            this.itemContainer73.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer73.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer73.Name = "itemContainer73";
            this.itemContainer73.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelBlank2,
            this.checkTrendBlinkAlarm,
            this.colorPickerTrendPieBack});
            // 
            // labelBlank2
            // 
            this.labelBlank2.Name = "labelBlank2";
            this.labelBlank2.PaddingBottom = 9;
            // 
            // checkTrendBlinkAlarm
            // 
            this.checkTrendBlinkAlarm.Name = "checkTrendBlinkAlarm";
            resources.ApplyResources(this.checkTrendBlinkAlarm, "checkTrendBlinkAlarm");
            // 
            // colorPickerTrendPieBack
            // 
            this.colorPickerTrendPieBack.AutoExpandOnClick = true;
            this.colorPickerTrendPieBack.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.colorPickerTrendPieBack.Image = global::DashBoard.Properties.Resources.canvas;
            this.colorPickerTrendPieBack.ImagePaddingHorizontal = 8;
            this.colorPickerTrendPieBack.Name = "colorPickerTrendPieBack";
            resources.ApplyResources(this.colorPickerTrendPieBack, "colorPickerTrendPieBack");
            // 
            // itemContainer76
            // 
            this.itemContainer76.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer76.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer76.Name = "itemContainer76";
            this.itemContainer76.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem10,
            this.radioTrendPieSizeByCount,
            this.radioTrendPieSizeByDuration});
            // 
            // labelItem10
            // 
            this.labelItem10.BeginGroup = true;
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.PaddingBottom = 3;
            this.labelItem10.PaddingTop = 5;
            resources.ApplyResources(this.labelItem10, "labelItem10");
            // 
            // radioTrendPieSizeByCount
            // 
            this.radioTrendPieSizeByCount.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioTrendPieSizeByCount.Checked = true;
            this.radioTrendPieSizeByCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioTrendPieSizeByCount.Name = "radioTrendPieSizeByCount";
            resources.ApplyResources(this.radioTrendPieSizeByCount, "radioTrendPieSizeByCount");
            // 
            // radioTrendPieSizeByDuration
            // 
            this.radioTrendPieSizeByDuration.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioTrendPieSizeByDuration.Name = "radioTrendPieSizeByDuration";
            resources.ApplyResources(this.radioTrendPieSizeByDuration, "radioTrendPieSizeByDuration");
            // 
            // itemContainer77
            // 
            this.itemContainer77.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer77.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer77.Name = "itemContainer77";
            this.itemContainer77.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem11,
            this.radioTrendPieColorByCount,
            this.radioTrendPieColorByDuration});
            // 
            // labelItem11
            // 
            this.labelItem11.BeginGroup = true;
            this.labelItem11.Name = "labelItem11";
            this.labelItem11.PaddingBottom = 3;
            this.labelItem11.PaddingTop = 5;
            resources.ApplyResources(this.labelItem11, "labelItem11");
            // 
            // radioTrendPieColorByCount
            // 
            this.radioTrendPieColorByCount.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioTrendPieColorByCount.Checked = true;
            this.radioTrendPieColorByCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.radioTrendPieColorByCount.Name = "radioTrendPieColorByCount";
            resources.ApplyResources(this.radioTrendPieColorByCount, "radioTrendPieColorByCount");
            // 
            // radioTrendPieColorByDuration
            // 
            this.radioTrendPieColorByDuration.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioTrendPieColorByDuration.Name = "radioTrendPieColorByDuration";
            resources.ApplyResources(this.radioTrendPieColorByDuration, "radioTrendPieColorByDuration");
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            resources.ApplyResources(this.ribbonBar2, "ribbonBar2");
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer67,
            this.itemContainer68,
            this.itemContainer75});
            this.ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer67
            // 
            this.itemContainer67.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer67.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer67.Name = "itemContainer67";
            this.itemContainer67.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkTrendLockView,
            this.itemContainer69,
            this.labelTrendView});
            // 
            // checkTrendLockView
            // 
            this.checkTrendLockView.Name = "checkTrendLockView";
            resources.ApplyResources(this.checkTrendLockView, "checkTrendLockView");
            // 
            // itemContainer69
            // 
            this.itemContainer69.MinimumSize = new System.Drawing.Size(0, 21);
            this.itemContainer69.Name = "itemContainer69";
            this.itemContainer69.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7});
            // 
            // labelItem7
            // 
            this.labelItem7.Name = "labelItem7";
            resources.ApplyResources(this.labelItem7, "labelItem7");
            this.labelItem7.Width = 110;
            // 
            // labelTrendView
            // 
            this.labelTrendView.Name = "labelTrendView";
            this.labelTrendView.PaddingTop = 7;
            // 
            // itemContainer68
            // 
            this.itemContainer68.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer68.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer68.Name = "itemContainer68";
            this.itemContainer68.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelBlank,
            this.itemContainer71,
            this.itemContainer72});
            // 
            // labelBlank
            // 
            this.labelBlank.Name = "labelBlank";
            this.labelBlank.PaddingBottom = 8;
            // 
            // itemContainer71
            // 
            this.itemContainer71.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer71.Name = "itemContainer71";
            this.itemContainer71.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboTrendInitialView});
            // 
            // comboTrendInitialView
            // 
            resources.ApplyResources(this.comboTrendInitialView, "comboTrendInitialView");
            this.comboTrendInitialView.ComboWidth = 120;
            this.comboTrendInitialView.DropDownHeight = 106;
            this.comboTrendInitialView.DropDownWidth = 120;
            this.comboTrendInitialView.ItemHeight = 14;
            this.comboTrendInitialView.Items.AddRange(new object[] {
            this.cbItemTrendViewOver,
            this.cbItemTrendViewArea,
            this.cbItemTrendViewDiagram,
            this.cbItemTrendViewObject,
            this.cbItemTrendViewAlarm});
            this.comboTrendInitialView.Name = "comboTrendInitialView";
            // 
            // cbItemTrendViewOver
            // 
            resources.ApplyResources(this.cbItemTrendViewOver, "cbItemTrendViewOver");
            // 
            // cbItemTrendViewArea
            // 
            resources.ApplyResources(this.cbItemTrendViewArea, "cbItemTrendViewArea");
            // 
            // cbItemTrendViewDiagram
            // 
            resources.ApplyResources(this.cbItemTrendViewDiagram, "cbItemTrendViewDiagram");
            // 
            // cbItemTrendViewObject
            // 
            resources.ApplyResources(this.cbItemTrendViewObject, "cbItemTrendViewObject");
            // 
            // cbItemTrendViewAlarm
            // 
            resources.ApplyResources(this.cbItemTrendViewAlarm, "cbItemTrendViewAlarm");
            // 
            // itemContainer72
            // 
            this.itemContainer72.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer72.Name = "itemContainer72";
            this.itemContainer72.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.textTrendInitialView});
            // 
            // textTrendInitialView
            // 
            resources.ApplyResources(this.textTrendInitialView, "textTrendInitialView");
            this.textTrendInitialView.Name = "textTrendInitialView";
            this.textTrendInitialView.TextBoxWidth = 120;
            // 
            // itemContainer75
            // 
            this.itemContainer75.ItemSpacing = 3;
            this.itemContainer75.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer75.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer75.Name = "itemContainer75";
            this.itemContainer75.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkTrendHideList,
            this.checkTrendHideStats,
            this.checkTrendExcludeAreas});
            // 
            // checkTrendHideList
            // 
            this.checkTrendHideList.Name = "checkTrendHideList";
            resources.ApplyResources(this.checkTrendHideList, "checkTrendHideList");
            // 
            // checkTrendHideStats
            // 
            this.checkTrendHideStats.Name = "checkTrendHideStats";
            resources.ApplyResources(this.checkTrendHideStats, "checkTrendHideStats");
            // 
            // checkTrendExcludeAreas
            // 
            this.checkTrendExcludeAreas.Name = "checkTrendExcludeAreas";
            resources.ApplyResources(this.checkTrendExcludeAreas, "checkTrendExcludeAreas");
            // 
            // ribbonConfigurationPanel
            // 
            this.ribbonConfigurationPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonConfigurationPanel.Controls.Add(this.ribbonConfigDashboard);
            this.ribbonConfigurationPanel.Controls.Add(this.ribbonConfigInsertWidget);
            this.ribbonConfigurationPanel.Controls.Add(this.ribbonConfigWidget);
            this.ribbonConfigurationPanel.Controls.Add(this.ribbonConfigOptions);
            resources.ApplyResources(this.ribbonConfigurationPanel, "ribbonConfigurationPanel");
            this.ribbonConfigurationPanel.Name = "ribbonConfigurationPanel";
            // 
            // ribbonConfigDashboard
            // 
            this.ribbonConfigDashboard.AutoOverflowEnabled = true;
            this.ribbonConfigDashboard.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3,
            this.itemContainer8});
            this.ribbonConfigDashboard.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonConfigDashboard, "ribbonConfigDashboard");
            this.ribbonConfigDashboard.Name = "ribbonConfigDashboard";
            this.ribbonConfigDashboard.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer3
            // 
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboDashDesign,
            this.butSave,
            this.itemContainer6});
            // 
            // comboDashDesign
            // 
            this.comboDashDesign.ComboWidth = 200;
            this.comboDashDesign.DropDownHeight = 106;
            this.comboDashDesign.ItemHeight = 14;
            this.comboDashDesign.Name = "comboDashDesign";
            this.comboDashDesign.Click += new System.EventHandler(this.comboDashDesign_Click);
            // 
            // butSave
            // 
            this.butSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butSave.Image = global::DashBoard.Properties.Resources.MENU_SAVE_16x16;
            this.butSave.ImagePaddingHorizontal = 8;
            this.butSave.Name = "butSave";
            resources.ApplyResources(this.butSave, "butSave");
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // itemContainer6
            // 
            this.itemContainer6.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkDefault});
            // 
            // checkDefault
            // 
            this.checkDefault.Name = "checkDefault";
            resources.ApplyResources(this.checkDefault, "checkDefault");
            this.checkDefault.Click += new System.EventHandler(this.checkDefault_Click);
            // 
            // itemContainer8
            // 
            this.itemContainer8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer8.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonAddDash,
            this.itemContainer4,
            this.itemContainer7});
            // 
            // buttonAddDash
            // 
            this.buttonAddDash.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonAddDash.Image = global::DashBoard.Properties.Resources.MENU_NEW_16x16;
            this.buttonAddDash.ImagePaddingHorizontal = 8;
            this.buttonAddDash.Name = "buttonAddDash";
            resources.ApplyResources(this.buttonAddDash, "buttonAddDash");
            this.buttonAddDash.Click += new System.EventHandler(this.buttonAddDash_Click);
            // 
            // itemContainer4
            // 
            this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer4.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butRenameDash});
            // 
            // butRenameDash
            // 
            this.butRenameDash.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butRenameDash.Image = global::DashBoard.Properties.Resources.MENU_RENAME_16x16;
            this.butRenameDash.ImagePaddingHorizontal = 8;
            this.butRenameDash.Name = "butRenameDash";
            resources.ApplyResources(this.butRenameDash, "butRenameDash");
            this.butRenameDash.Click += new System.EventHandler(this.butRenameDash_Click);
            // 
            // itemContainer7
            // 
            this.itemContainer7.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butDelDash});
            // 
            // butDelDash
            // 
            this.butDelDash.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butDelDash.Image = global::DashBoard.Properties.Resources.MENU_DELETE_16x16;
            this.butDelDash.ImagePaddingHorizontal = 8;
            this.butDelDash.Name = "butDelDash";
            resources.ApplyResources(this.butDelDash, "butDelDash");
            this.butDelDash.Click += new System.EventHandler(this.butDelDash_Click);
            // 
            // ribbonConfigInsertWidget
            // 
            this.ribbonConfigInsertWidget.AutoOverflowEnabled = true;
            this.ribbonConfigInsertWidget.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5,
            this.itemContainer12,
            this.itemContainer23,
            this.itemContainer53});
            this.ribbonConfigInsertWidget.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonConfigInsertWidget, "ribbonConfigInsertWidget");
            this.ribbonConfigInsertWidget.Name = "ribbonConfigInsertWidget";
            this.ribbonConfigInsertWidget.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer5
            // 
            this.itemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer5.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butOnlineWidget,
            this.butMemoWidget});
            // 
            // butOnlineWidget
            // 
            this.butOnlineWidget.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butOnlineWidget.Image = global::DashBoard.Properties.Resources.MENU_WIDGET_SNAPSHOT_24x24;
            this.butOnlineWidget.ImagePaddingHorizontal = 8;
            this.butOnlineWidget.Name = "butOnlineWidget";
            resources.ApplyResources(this.butOnlineWidget, "butOnlineWidget");
            // 
            // butMemoWidget
            // 
            this.butMemoWidget.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butMemoWidget.Image = global::DashBoard.Properties.Resources.MENU_WIDGET_NOTE_24x24;
            this.butMemoWidget.ImagePaddingHorizontal = 8;
            this.butMemoWidget.Name = "butMemoWidget";
            resources.ApplyResources(this.butMemoWidget, "butMemoWidget");
            // 
            // itemContainer12
            // 
            this.itemContainer12.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer12.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer12.Name = "itemContainer12";
            this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butGraphWidget,
            this.butWebBrowserWidget});
            // 
            // butGraphWidget
            // 
            this.butGraphWidget.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butGraphWidget.Image = global::DashBoard.Properties.Resources.MENU_WIDGET_GRAPH_24x24;
            this.butGraphWidget.ImagePaddingHorizontal = 8;
            this.butGraphWidget.Name = "butGraphWidget";
            resources.ApplyResources(this.butGraphWidget, "butGraphWidget");
            // 
            // butWebBrowserWidget
            // 
            this.butWebBrowserWidget.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butWebBrowserWidget.Image = global::DashBoard.Properties.Resources.MENU_WIDGET_WEBBROWSER_24x24;
            this.butWebBrowserWidget.ImagePaddingHorizontal = 8;
            this.butWebBrowserWidget.Name = "butWebBrowserWidget";
            resources.ApplyResources(this.butWebBrowserWidget, "butWebBrowserWidget");
            // 
            // itemContainer23
            // 
            this.itemContainer23.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer23.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer23.Name = "itemContainer23";
            this.itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butLogWidget,
            this.butRedDataWidget});
            // 
            // butLogWidget
            // 
            this.butLogWidget.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butLogWidget.Image = global::DashBoard.Properties.Resources.MENU_WIDGET_LOGDATA_24x24;
            this.butLogWidget.ImagePaddingHorizontal = 8;
            this.butLogWidget.Name = "butLogWidget";
            resources.ApplyResources(this.butLogWidget, "butLogWidget");
            // 
            // butRedDataWidget
            // 
            this.butRedDataWidget.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butRedDataWidget.Image = global::DashBoard.Properties.Resources.MENU_WIDGET_REDUCEDDATA_24x24;
            this.butRedDataWidget.ImagePaddingHorizontal = 8;
            this.butRedDataWidget.Name = "butRedDataWidget";
            resources.ApplyResources(this.butRedDataWidget, "butRedDataWidget");
            // 
            // itemContainer53
            // 
            this.itemContainer53.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer53.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer53.Name = "itemContainer53";
            this.itemContainer53.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butAuditTrailWidget,
            this.butAlarmTrendWidget});
            // 
            // butAuditTrailWidget
            // 
            this.butAuditTrailWidget.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butAuditTrailWidget.Image = global::DashBoard.Properties.Resources.MENU_WIDGET_AUDITTRAIL_24x24;
            this.butAuditTrailWidget.ImagePaddingHorizontal = 8;
            this.butAuditTrailWidget.Name = "butAuditTrailWidget";
            resources.ApplyResources(this.butAuditTrailWidget, "butAuditTrailWidget");
            // 
            // butAlarmTrendWidget
            // 
            this.butAlarmTrendWidget.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butAlarmTrendWidget.Image = global::DashBoard.Properties.Resources.alarmtrends;
            this.butAlarmTrendWidget.ImagePaddingHorizontal = 8;
            this.butAlarmTrendWidget.Name = "butAlarmTrendWidget";
            resources.ApplyResources(this.butAlarmTrendWidget, "butAlarmTrendWidget");
            // 
            // ribbonConfigWidget
            // 
            this.ribbonConfigWidget.AutoOverflowEnabled = true;
            this.ribbonConfigWidget.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butDelete});
            this.ribbonConfigWidget.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonConfigWidget, "ribbonConfigWidget");
            this.ribbonConfigWidget.MinimumSize = new System.Drawing.Size(70, 0);
            this.ribbonConfigWidget.Name = "ribbonConfigWidget";
            this.ribbonConfigWidget.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // butDelete
            // 
            this.butDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butDelete.Image = global::DashBoard.Properties.Resources.MENU_WIDGET_DELETE_16x16;
            this.butDelete.ImagePaddingHorizontal = 8;
            this.butDelete.Name = "butDelete";
            this.butDelete.Stretch = true;
            resources.ApplyResources(this.butDelete, "butDelete");
            // 
            // ribbonConfigOptions
            // 
            this.ribbonConfigOptions.AutoOverflowEnabled = true;
            this.ribbonConfigOptions.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkUTC});
            this.ribbonConfigOptions.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonConfigOptions, "ribbonConfigOptions");
            this.ribbonConfigOptions.Name = "ribbonConfigOptions";
            this.ribbonConfigOptions.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // checkUTC
            // 
            this.checkUTC.Name = "checkUTC";
            resources.ApplyResources(this.checkUTC, "checkUTC");
            // 
            // ribbonWidgetPanel
            // 
            this.ribbonWidgetPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonWidgetPanel.Controls.Add(this.ribbonWidgetCommonProperties);
            resources.ApplyResources(this.ribbonWidgetPanel, "ribbonWidgetPanel");
            this.ribbonWidgetPanel.Name = "ribbonWidgetPanel";
            // 
            // ribbonWidgetCommonProperties
            // 
            this.ribbonWidgetCommonProperties.AutoOverflowEnabled = true;
            this.ribbonWidgetCommonProperties.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2});
            this.ribbonWidgetCommonProperties.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonWidgetCommonProperties, "ribbonWidgetCommonProperties");
            this.ribbonWidgetCommonProperties.Name = "ribbonWidgetCommonProperties";
            this.ribbonWidgetCommonProperties.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer2
            // 
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkCaption,
            this.textCaption,
            this.checkMaximizable});
            // 
            // checkCaption
            // 
            this.checkCaption.Name = "checkCaption";
            resources.ApplyResources(this.checkCaption, "checkCaption");
            // 
            // textCaption
            // 
            resources.ApplyResources(this.textCaption, "textCaption");
            this.textCaption.Name = "textCaption";
            this.textCaption.TextBoxWidth = 240;
            // 
            // checkMaximizable
            // 
            this.checkMaximizable.Name = "checkMaximizable";
            resources.ApplyResources(this.checkMaximizable, "checkMaximizable");
            // 
            // ribbonAuditTrailPanel
            // 
            this.ribbonAuditTrailPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonAuditTrailPanel.Controls.Add(this.ribbonBarAuditTrailColumnsMaximized);
            this.ribbonAuditTrailPanel.Controls.Add(this.ribbonBarAuditTrailColumnsMinimized);
            this.ribbonAuditTrailPanel.Controls.Add(this.ribbonBarAuditTrailUserOptions);
            this.ribbonAuditTrailPanel.Controls.Add(this.ribbonBarAuditTrailView);
            resources.ApplyResources(this.ribbonAuditTrailPanel, "ribbonAuditTrailPanel");
            this.ribbonAuditTrailPanel.Name = "ribbonAuditTrailPanel";
            // 
            // ribbonBarAuditTrailColumnsMaximized
            // 
            this.ribbonBarAuditTrailColumnsMaximized.AutoOverflowEnabled = true;
            resources.ApplyResources(this.ribbonBarAuditTrailColumnsMaximized, "ribbonBarAuditTrailColumnsMaximized");
            this.ribbonBarAuditTrailColumnsMaximized.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer62,
            this.itemContainer63,
            this.itemContainer64,
            this.itemContainer65,
            this.itemContainer66});
            this.ribbonBarAuditTrailColumnsMaximized.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBarAuditTrailColumnsMaximized.Name = "ribbonBarAuditTrailColumnsMaximized";
            this.ribbonBarAuditTrailColumnsMaximized.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer62
            // 
            this.itemContainer62.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer62.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer62.Name = "itemContainer62";
            this.itemContainer62.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditMaximizedDate,
            this.checkAuditMaximizedType,
            this.checkAuditMaximizedSubtype});
            // 
            // checkAuditMaximizedDate
            // 
            this.checkAuditMaximizedDate.Name = "checkAuditMaximizedDate";
            resources.ApplyResources(this.checkAuditMaximizedDate, "checkAuditMaximizedDate");
            // 
            // checkAuditMaximizedType
            // 
            this.checkAuditMaximizedType.Name = "checkAuditMaximizedType";
            resources.ApplyResources(this.checkAuditMaximizedType, "checkAuditMaximizedType");
            // 
            // checkAuditMaximizedSubtype
            // 
            this.checkAuditMaximizedSubtype.Name = "checkAuditMaximizedSubtype";
            resources.ApplyResources(this.checkAuditMaximizedSubtype, "checkAuditMaximizedSubtype");
            // 
            // itemContainer63
            // 
            this.itemContainer63.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer63.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer63.Name = "itemContainer63";
            this.itemContainer63.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditMaximizedStation,
            this.checkAuditMaximizedUser,
            this.checkAuditMaximizedArea});
            // 
            // checkAuditMaximizedStation
            // 
            this.checkAuditMaximizedStation.Name = "checkAuditMaximizedStation";
            resources.ApplyResources(this.checkAuditMaximizedStation, "checkAuditMaximizedStation");
            // 
            // checkAuditMaximizedUser
            // 
            this.checkAuditMaximizedUser.Name = "checkAuditMaximizedUser";
            resources.ApplyResources(this.checkAuditMaximizedUser, "checkAuditMaximizedUser");
            // 
            // checkAuditMaximizedArea
            // 
            this.checkAuditMaximizedArea.Name = "checkAuditMaximizedArea";
            resources.ApplyResources(this.checkAuditMaximizedArea, "checkAuditMaximizedArea");
            // 
            // itemContainer64
            // 
            this.itemContainer64.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer64.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer64.Name = "itemContainer64";
            this.itemContainer64.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditMaximizedObject,
            this.checkAuditMaximizedAtom,
            this.checkAuditMaximizedValue});
            // 
            // checkAuditMaximizedObject
            // 
            this.checkAuditMaximizedObject.Name = "checkAuditMaximizedObject";
            resources.ApplyResources(this.checkAuditMaximizedObject, "checkAuditMaximizedObject");
            // 
            // checkAuditMaximizedAtom
            // 
            this.checkAuditMaximizedAtom.Name = "checkAuditMaximizedAtom";
            resources.ApplyResources(this.checkAuditMaximizedAtom, "checkAuditMaximizedAtom");
            // 
            // checkAuditMaximizedValue
            // 
            this.checkAuditMaximizedValue.Name = "checkAuditMaximizedValue";
            resources.ApplyResources(this.checkAuditMaximizedValue, "checkAuditMaximizedValue");
            // 
            // itemContainer65
            // 
            this.itemContainer65.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer65.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer65.Name = "itemContainer65";
            this.itemContainer65.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditMaximizedString,
            this.checkAuditMaximizedNote,
            this.checkAuditMaximizedComments});
            // 
            // checkAuditMaximizedString
            // 
            this.checkAuditMaximizedString.Name = "checkAuditMaximizedString";
            resources.ApplyResources(this.checkAuditMaximizedString, "checkAuditMaximizedString");
            // 
            // checkAuditMaximizedNote
            // 
            this.checkAuditMaximizedNote.Name = "checkAuditMaximizedNote";
            resources.ApplyResources(this.checkAuditMaximizedNote, "checkAuditMaximizedNote");
            // 
            // checkAuditMaximizedComments
            // 
            this.checkAuditMaximizedComments.Name = "checkAuditMaximizedComments";
            resources.ApplyResources(this.checkAuditMaximizedComments, "checkAuditMaximizedComments");
            // 
            // itemContainer66
            // 
            this.itemContainer66.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer66.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer66.Name = "itemContainer66";
            this.itemContainer66.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditMaximizedApprovedBy});
            // 
            // checkAuditMaximizedApprovedBy
            // 
            this.checkAuditMaximizedApprovedBy.Name = "checkAuditMaximizedApprovedBy";
            resources.ApplyResources(this.checkAuditMaximizedApprovedBy, "checkAuditMaximizedApprovedBy");
            // 
            // ribbonBarAuditTrailColumnsMinimized
            // 
            this.ribbonBarAuditTrailColumnsMinimized.AutoOverflowEnabled = true;
            resources.ApplyResources(this.ribbonBarAuditTrailColumnsMinimized, "ribbonBarAuditTrailColumnsMinimized");
            this.ribbonBarAuditTrailColumnsMinimized.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer57,
            this.itemContainer58,
            this.itemContainer59,
            this.itemContainer60,
            this.itemContainer61});
            this.ribbonBarAuditTrailColumnsMinimized.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBarAuditTrailColumnsMinimized.Name = "ribbonBarAuditTrailColumnsMinimized";
            this.ribbonBarAuditTrailColumnsMinimized.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer57
            // 
            this.itemContainer57.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer57.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer57.Name = "itemContainer57";
            this.itemContainer57.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditMinimizedDate,
            this.checkAuditMinimizedType,
            this.checkAuditMinimizedSubtype});
            // 
            // checkAuditMinimizedDate
            // 
            this.checkAuditMinimizedDate.Name = "checkAuditMinimizedDate";
            resources.ApplyResources(this.checkAuditMinimizedDate, "checkAuditMinimizedDate");
            // 
            // checkAuditMinimizedType
            // 
            this.checkAuditMinimizedType.Name = "checkAuditMinimizedType";
            resources.ApplyResources(this.checkAuditMinimizedType, "checkAuditMinimizedType");
            // 
            // checkAuditMinimizedSubtype
            // 
            this.checkAuditMinimizedSubtype.Name = "checkAuditMinimizedSubtype";
            resources.ApplyResources(this.checkAuditMinimizedSubtype, "checkAuditMinimizedSubtype");
            // 
            // itemContainer58
            // 
            this.itemContainer58.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer58.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer58.Name = "itemContainer58";
            this.itemContainer58.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditMinimizedStation,
            this.checkAuditMinimizedUser,
            this.checkAuditMinimizedArea});
            // 
            // checkAuditMinimizedStation
            // 
            this.checkAuditMinimizedStation.Name = "checkAuditMinimizedStation";
            resources.ApplyResources(this.checkAuditMinimizedStation, "checkAuditMinimizedStation");
            // 
            // checkAuditMinimizedUser
            // 
            this.checkAuditMinimizedUser.Name = "checkAuditMinimizedUser";
            resources.ApplyResources(this.checkAuditMinimizedUser, "checkAuditMinimizedUser");
            // 
            // checkAuditMinimizedArea
            // 
            this.checkAuditMinimizedArea.Name = "checkAuditMinimizedArea";
            resources.ApplyResources(this.checkAuditMinimizedArea, "checkAuditMinimizedArea");
            // 
            // itemContainer59
            // 
            this.itemContainer59.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer59.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer59.Name = "itemContainer59";
            this.itemContainer59.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditMinimizedObject,
            this.checkAuditMinimizedAtom,
            this.checkAuditMinimizedValue});
            // 
            // checkAuditMinimizedObject
            // 
            this.checkAuditMinimizedObject.Name = "checkAuditMinimizedObject";
            resources.ApplyResources(this.checkAuditMinimizedObject, "checkAuditMinimizedObject");
            // 
            // checkAuditMinimizedAtom
            // 
            this.checkAuditMinimizedAtom.Name = "checkAuditMinimizedAtom";
            resources.ApplyResources(this.checkAuditMinimizedAtom, "checkAuditMinimizedAtom");
            // 
            // checkAuditMinimizedValue
            // 
            this.checkAuditMinimizedValue.Name = "checkAuditMinimizedValue";
            resources.ApplyResources(this.checkAuditMinimizedValue, "checkAuditMinimizedValue");
            // 
            // itemContainer60
            // 
            this.itemContainer60.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer60.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer60.Name = "itemContainer60";
            this.itemContainer60.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditMinimizedString,
            this.checkAuditMinimizedNote,
            this.checkAuditMinimizedComments});
            // 
            // checkAuditMinimizedString
            // 
            this.checkAuditMinimizedString.Name = "checkAuditMinimizedString";
            resources.ApplyResources(this.checkAuditMinimizedString, "checkAuditMinimizedString");
            // 
            // checkAuditMinimizedNote
            // 
            this.checkAuditMinimizedNote.Name = "checkAuditMinimizedNote";
            resources.ApplyResources(this.checkAuditMinimizedNote, "checkAuditMinimizedNote");
            // 
            // checkAuditMinimizedComments
            // 
            this.checkAuditMinimizedComments.Name = "checkAuditMinimizedComments";
            resources.ApplyResources(this.checkAuditMinimizedComments, "checkAuditMinimizedComments");
            // 
            // itemContainer61
            // 
            this.itemContainer61.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer61.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer61.Name = "itemContainer61";
            this.itemContainer61.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditMinimizedApprovedBy});
            // 
            // checkAuditMinimizedApprovedBy
            // 
            this.checkAuditMinimizedApprovedBy.Name = "checkAuditMinimizedApprovedBy";
            resources.ApplyResources(this.checkAuditMinimizedApprovedBy, "checkAuditMinimizedApprovedBy");
            // 
            // ribbonBarAuditTrailUserOptions
            // 
            this.ribbonBarAuditTrailUserOptions.AutoOverflowEnabled = true;
            resources.ApplyResources(this.ribbonBarAuditTrailUserOptions, "ribbonBarAuditTrailUserOptions");
            this.ribbonBarAuditTrailUserOptions.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer56});
            this.ribbonBarAuditTrailUserOptions.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBarAuditTrailUserOptions.Name = "ribbonBarAuditTrailUserOptions";
            this.ribbonBarAuditTrailUserOptions.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer56
            // 
            this.itemContainer56.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer56.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer56.Name = "itemContainer56";
            this.itemContainer56.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkAuditUserAddNote,
            this.checkAuditUserChangeView,
            this.checkAuditUserOnlyMaximized});
            // 
            // checkAuditUserAddNote
            // 
            this.checkAuditUserAddNote.Name = "checkAuditUserAddNote";
            resources.ApplyResources(this.checkAuditUserAddNote, "checkAuditUserAddNote");
            // 
            // checkAuditUserChangeView
            // 
            this.checkAuditUserChangeView.Name = "checkAuditUserChangeView";
            resources.ApplyResources(this.checkAuditUserChangeView, "checkAuditUserChangeView");
            // 
            // checkAuditUserOnlyMaximized
            // 
            this.checkAuditUserOnlyMaximized.Name = "checkAuditUserOnlyMaximized";
            resources.ApplyResources(this.checkAuditUserOnlyMaximized, "checkAuditUserOnlyMaximized");
            // 
            // ribbonBarAuditTrailView
            // 
            this.ribbonBarAuditTrailView.AutoOverflowEnabled = true;
            resources.ApplyResources(this.ribbonBarAuditTrailView, "ribbonBarAuditTrailView");
            this.ribbonBarAuditTrailView.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer54});
            this.ribbonBarAuditTrailView.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBarAuditTrailView.Name = "ribbonBarAuditTrailView";
            this.ribbonBarAuditTrailView.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer54
            // 
            this.itemContainer54.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer54.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer54.Name = "itemContainer54";
            this.itemContainer54.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer55,
            this.checkAuditViewAlign});
            // 
            // itemContainer55
            // 
            this.itemContainer55.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer55.Name = "itemContainer55";
            this.itemContainer55.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelAuditInitialView,
            this.comboAuditInitialView});
            // 
            // labelAuditInitialView
            // 
            this.labelAuditInitialView.Name = "labelAuditInitialView";
            resources.ApplyResources(this.labelAuditInitialView, "labelAuditInitialView");
            // 
            // comboAuditInitialView
            // 
            this.comboAuditInitialView.ComboWidth = 150;
            this.comboAuditInitialView.DropDownHeight = 106;
            this.comboAuditInitialView.ItemHeight = 14;
            this.comboAuditInitialView.Name = "comboAuditInitialView";
            // 
            // checkAuditViewAlign
            // 
            this.checkAuditViewAlign.Name = "checkAuditViewAlign";
            resources.ApplyResources(this.checkAuditViewAlign, "checkAuditViewAlign");
            // 
            // ribbonViewPanel
            // 
            this.ribbonViewPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonViewPanel.Controls.Add(this.ribbonViewEndTime);
            this.ribbonViewPanel.Controls.Add(this.ribbonViewPeriod);
            this.ribbonViewPanel.Controls.Add(this.ribbonViewDashboard);
            this.ribbonViewPanel.Controls.Add(this.ribbonViewTimeSpan);
            this.ribbonViewPanel.Controls.Add(this.ribbonViewStartTime);
            resources.ApplyResources(this.ribbonViewPanel, "ribbonViewPanel");
            this.ribbonViewPanel.Name = "ribbonViewPanel";
            // 
            // ribbonViewEndTime
            // 
            this.ribbonViewEndTime.AutoOverflowEnabled = true;
            this.ribbonViewEndTime.Controls.Add(this.dtpEndDate);
            this.ribbonViewEndTime.Controls.Add(this.dtpEndTime);
            this.ribbonViewEndTime.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer14});
            this.ribbonViewEndTime.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonViewEndTime, "ribbonViewEndTime");
            this.ribbonViewEndTime.Name = "ribbonViewEndTime";
            this.ribbonViewEndTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpEndDate, "dtpEndDate");
            this.dtpEndDate.Name = "dtpEndDate";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.dtpEndTime, "dtpEndTime");
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowUpDown = true;
            // 
            // itemContainer14
            // 
            this.itemContainer14.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer14.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem4,
            this.controlContainerItem6,
            this.checkNow});
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.Control = this.dtpEndDate;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = false;
            this.controlContainerItem6.Control = this.dtpEndTime;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            // 
            // checkNow
            // 
            this.checkNow.Name = "checkNow";
            resources.ApplyResources(this.checkNow, "checkNow");
            // 
            // ribbonViewPeriod
            // 
            this.ribbonViewPeriod.AutoOverflowEnabled = true;
            this.ribbonViewPeriod.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer43});
            this.ribbonViewPeriod.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonViewPeriod, "ribbonViewPeriod");
            this.ribbonViewPeriod.Name = "ribbonViewPeriod";
            this.ribbonViewPeriod.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer43
            // 
            this.itemContainer43.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer43.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer43.Name = "itemContainer43";
            this.itemContainer43.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer44});
            // 
            // itemContainer44
            // 
            this.itemContainer44.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer44.Name = "itemContainer44";
            this.itemContainer44.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboDashPeriod});
            // 
            // comboDashPeriod
            // 
            resources.ApplyResources(this.comboDashPeriod, "comboDashPeriod");
            this.comboDashPeriod.ComboWidth = 200;
            this.comboDashPeriod.DropDownHeight = 300;
            this.comboDashPeriod.ItemHeight = 14;
            this.comboDashPeriod.Name = "comboDashPeriod";
            // 
            // ribbonViewDashboard
            // 
            this.ribbonViewDashboard.AutoOverflowEnabled = true;
            this.ribbonViewDashboard.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer15,
            this.butRefresh});
            this.ribbonViewDashboard.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonViewDashboard, "ribbonViewDashboard");
            this.ribbonViewDashboard.Name = "ribbonViewDashboard";
            this.ribbonViewDashboard.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer15
            // 
            this.itemContainer15.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer15.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer15.Name = "itemContainer15";
            this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboDashView,
            this.itemContainer1});
            // 
            // comboDashView
            // 
            this.comboDashView.ComboWidth = 200;
            this.comboDashView.DropDownHeight = 106;
            this.comboDashView.ItemHeight = 14;
            this.comboDashView.Name = "comboDashView";
            this.comboDashView.Click += new System.EventHandler(this.comboDashView_Click);
            // 
            // itemContainer1
            // 
            this.itemContainer1.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkFreeze});
            // 
            // checkFreeze
            // 
            this.checkFreeze.Name = "checkFreeze";
            resources.ApplyResources(this.checkFreeze, "checkFreeze");
            // 
            // butRefresh
            // 
            this.butRefresh.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butRefresh.Image = global::DashBoard.Properties.Resources.MENU_REFRESH_32x32;
            this.butRefresh.ImagePaddingHorizontal = 8;
            this.butRefresh.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.butRefresh.Name = "butRefresh";
            this.butRefresh.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F5);
            resources.ApplyResources(this.butRefresh, "butRefresh");
            // 
            // ribbonViewTimeSpan
            // 
            this.ribbonViewTimeSpan.AutoOverflowEnabled = true;
            this.ribbonViewTimeSpan.Controls.Add(this.timeSpanPicker);
            this.ribbonViewTimeSpan.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer16});
            this.ribbonViewTimeSpan.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonViewTimeSpan, "ribbonViewTimeSpan");
            this.ribbonViewTimeSpan.Name = "ribbonViewTimeSpan";
            this.ribbonViewTimeSpan.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer16
            // 
            this.itemContainer16.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer16.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer16.Name = "itemContainer16";
            this.itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem7,
            this.butResetTimeSpan});
            // 
            // butResetTimeSpan
            // 
            this.butResetTimeSpan.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butResetTimeSpan.Image = global::DashBoard.Properties.Resources.MENU_PERIOD_RESET_16x16;
            this.butResetTimeSpan.ImagePaddingHorizontal = 8;
            this.butResetTimeSpan.Name = "butResetTimeSpan";
            resources.ApplyResources(this.butResetTimeSpan, "butResetTimeSpan");
            // 
            // ribbonViewStartTime
            // 
            this.ribbonViewStartTime.AutoOverflowEnabled = true;
            this.ribbonViewStartTime.Controls.Add(this.dtpStartDate);
            this.ribbonViewStartTime.Controls.Add(this.dtpStartTime);
            this.ribbonViewStartTime.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer13});
            this.ribbonViewStartTime.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonViewStartTime, "ribbonViewStartTime");
            this.ribbonViewStartTime.Name = "ribbonViewStartTime";
            this.ribbonViewStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpStartDate, "dtpStartDate");
            this.dtpStartDate.Name = "dtpStartDate";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.dtpStartTime, "dtpStartTime");
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowUpDown = true;
            // 
            // itemContainer13
            // 
            this.itemContainer13.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer13.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer13.Name = "itemContainer13";
            this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem1,
            this.controlContainerItem3});
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.dtpStartDate;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.Control = this.dtpStartTime;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // ribbonWebPanel
            // 
            this.ribbonWebPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonWebPanel.Controls.Add(this.ribbonBarWebBrowserAlternateSettings);
            this.ribbonWebPanel.Controls.Add(this.ribbonWebBrowserSettings);
            resources.ApplyResources(this.ribbonWebPanel, "ribbonWebPanel");
            this.ribbonWebPanel.Name = "ribbonWebPanel";
            // 
            // ribbonBarWebBrowserAlternateSettings
            // 
            this.ribbonBarWebBrowserAlternateSettings.AutoOverflowEnabled = true;
            resources.ApplyResources(this.ribbonBarWebBrowserAlternateSettings, "ribbonBarWebBrowserAlternateSettings");
            this.ribbonBarWebBrowserAlternateSettings.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer45});
            this.ribbonBarWebBrowserAlternateSettings.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBarWebBrowserAlternateSettings.Name = "ribbonBarWebBrowserAlternateSettings";
            this.ribbonBarWebBrowserAlternateSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer45
            // 
            this.itemContainer45.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer45.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer45.Name = "itemContainer45";
            this.itemContainer45.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer46,
            this.itemContainer47});
            // 
            // itemContainer46
            // 
            this.itemContainer46.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer46.Name = "itemContainer46";
            this.itemContainer46.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelWebBrowserURL2,
            this.textWebBrowserURL2});
            // 
            // labelWebBrowserURL2
            // 
            this.labelWebBrowserURL2.Name = "labelWebBrowserURL2";
            resources.ApplyResources(this.labelWebBrowserURL2, "labelWebBrowserURL2");
            // 
            // textWebBrowserURL2
            // 
            this.textWebBrowserURL2.Name = "textWebBrowserURL2";
            this.textWebBrowserURL2.TextBoxWidth = 300;
            // 
            // itemContainer47
            // 
            this.itemContainer47.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer47.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer47.Name = "itemContainer47";
            this.itemContainer47.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer48,
            this.checkWebBrowserNoScroll2});
            // 
            // itemContainer48
            // 
            this.itemContainer48.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer48.Name = "itemContainer48";
            this.itemContainer48.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelWebBrowserRefresh2a,
            this.comboWebBrowserRefresh2,
            this.labelWebBrowserRefresh2b});
            // 
            // labelWebBrowserRefresh2a
            // 
            this.labelWebBrowserRefresh2a.Name = "labelWebBrowserRefresh2a";
            resources.ApplyResources(this.labelWebBrowserRefresh2a, "labelWebBrowserRefresh2a");
            // 
            // comboWebBrowserRefresh2
            // 
            resources.ApplyResources(this.comboWebBrowserRefresh2, "comboWebBrowserRefresh2");
            this.comboWebBrowserRefresh2.DropDownHeight = 106;
            this.comboWebBrowserRefresh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboWebBrowserRefresh2.ItemHeight = 14;
            this.comboWebBrowserRefresh2.Name = "comboWebBrowserRefresh2";
            // 
            // labelWebBrowserRefresh2b
            // 
            this.labelWebBrowserRefresh2b.Name = "labelWebBrowserRefresh2b";
            resources.ApplyResources(this.labelWebBrowserRefresh2b, "labelWebBrowserRefresh2b");
            // 
            // checkWebBrowserNoScroll2
            // 
            this.checkWebBrowserNoScroll2.Name = "checkWebBrowserNoScroll2";
            resources.ApplyResources(this.checkWebBrowserNoScroll2, "checkWebBrowserNoScroll2");
            // 
            // ribbonWebBrowserSettings
            // 
            this.ribbonWebBrowserSettings.AutoOverflowEnabled = true;
            resources.ApplyResources(this.ribbonWebBrowserSettings, "ribbonWebBrowserSettings");
            this.ribbonWebBrowserSettings.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer34});
            this.ribbonWebBrowserSettings.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonWebBrowserSettings.Name = "ribbonWebBrowserSettings";
            this.ribbonWebBrowserSettings.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer34
            // 
            this.itemContainer34.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer34.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer34.Name = "itemContainer34";
            this.itemContainer34.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer35,
            this.itemContainer36});
            // 
            // itemContainer35
            // 
            this.itemContainer35.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer35.Name = "itemContainer35";
            this.itemContainer35.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelWebBrowserURL1,
            this.textWebBrowserURL1});
            // 
            // labelWebBrowserURL1
            // 
            this.labelWebBrowserURL1.Name = "labelWebBrowserURL1";
            resources.ApplyResources(this.labelWebBrowserURL1, "labelWebBrowserURL1");
            // 
            // textWebBrowserURL1
            // 
            this.textWebBrowserURL1.Name = "textWebBrowserURL1";
            this.textWebBrowserURL1.TextBoxWidth = 300;
            // 
            // itemContainer36
            // 
            this.itemContainer36.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer36.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer36.Name = "itemContainer36";
            this.itemContainer36.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer37,
            this.itemContainer38});
            // 
            // itemContainer37
            // 
            this.itemContainer37.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer37.Name = "itemContainer37";
            this.itemContainer37.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelWebBrowserRefresh1a,
            this.comboWebBrowserRefresh1,
            this.labelWebBrowserRefresh1b});
            // 
            // labelWebBrowserRefresh1a
            // 
            this.labelWebBrowserRefresh1a.Name = "labelWebBrowserRefresh1a";
            resources.ApplyResources(this.labelWebBrowserRefresh1a, "labelWebBrowserRefresh1a");
            // 
            // comboWebBrowserRefresh1
            // 
            resources.ApplyResources(this.comboWebBrowserRefresh1, "comboWebBrowserRefresh1");
            this.comboWebBrowserRefresh1.DropDownHeight = 106;
            this.comboWebBrowserRefresh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboWebBrowserRefresh1.ItemHeight = 14;
            this.comboWebBrowserRefresh1.Name = "comboWebBrowserRefresh1";
            // 
            // labelWebBrowserRefresh1b
            // 
            this.labelWebBrowserRefresh1b.Name = "labelWebBrowserRefresh1b";
            resources.ApplyResources(this.labelWebBrowserRefresh1b, "labelWebBrowserRefresh1b");
            // 
            // itemContainer38
            // 
            this.itemContainer38.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer38.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer38.Name = "itemContainer38";
            this.itemContainer38.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer39});
            // 
            // itemContainer39
            // 
            this.itemContainer39.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer39.Name = "itemContainer39";
            this.itemContainer39.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkWebBrowserNoScroll1,
            this.checkWebBrowserAlternate});
            // 
            // checkWebBrowserNoScroll1
            // 
            this.checkWebBrowserNoScroll1.Name = "checkWebBrowserNoScroll1";
            resources.ApplyResources(this.checkWebBrowserNoScroll1, "checkWebBrowserNoScroll1");
            // 
            // checkWebBrowserAlternate
            // 
            this.checkWebBrowserAlternate.Name = "checkWebBrowserAlternate";
            resources.ApplyResources(this.checkWebBrowserAlternate, "checkWebBrowserAlternate");
            // 
            // ribbonSnapshotPanel
            // 
            this.ribbonSnapshotPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonSnapshotPanel.Controls.Add(this.ribbonSnapshotValueFonr);
            this.ribbonSnapshotPanel.Controls.Add(this.ribbonSnapshotInformationFont);
            this.ribbonSnapshotPanel.Controls.Add(this.ribbonSnapshotObject);
            this.ribbonSnapshotPanel.Controls.Add(this.ribbonSnapshotDisplay);
            resources.ApplyResources(this.ribbonSnapshotPanel, "ribbonSnapshotPanel");
            this.ribbonSnapshotPanel.Name = "ribbonSnapshotPanel";
            // 
            // ribbonSnapshotValueFonr
            // 
            this.ribbonSnapshotValueFonr.AutoOverflowEnabled = true;
            this.ribbonSnapshotValueFonr.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer30});
            this.ribbonSnapshotValueFonr.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonSnapshotValueFonr, "ribbonSnapshotValueFonr");
            this.ribbonSnapshotValueFonr.MinimumSize = new System.Drawing.Size(90, 0);
            this.ribbonSnapshotValueFonr.Name = "ribbonSnapshotValueFonr";
            this.ribbonSnapshotValueFonr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer30
            // 
            this.itemContainer30.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer30.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer30.Name = "itemContainer30";
            this.itemContainer30.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.colorOnlFontValue,
            this.butOnlValueFontPlus,
            this.butOnlValueFontMinus});
            // 
            // colorOnlFontValue
            // 
            this.colorOnlFontValue.AutoExpandOnClick = true;
            this.colorOnlFontValue.ImagePaddingHorizontal = 8;
            this.colorOnlFontValue.Name = "colorOnlFontValue";
            resources.ApplyResources(this.colorOnlFontValue, "colorOnlFontValue");
            // 
            // butOnlValueFontPlus
            // 
            this.butOnlValueFontPlus.ImagePaddingHorizontal = 8;
            this.butOnlValueFontPlus.Name = "butOnlValueFontPlus";
            resources.ApplyResources(this.butOnlValueFontPlus, "butOnlValueFontPlus");
            // 
            // butOnlValueFontMinus
            // 
            this.butOnlValueFontMinus.ImagePaddingHorizontal = 8;
            this.butOnlValueFontMinus.Name = "butOnlValueFontMinus";
            resources.ApplyResources(this.butOnlValueFontMinus, "butOnlValueFontMinus");
            // 
            // ribbonSnapshotInformationFont
            // 
            this.ribbonSnapshotInformationFont.AutoOverflowEnabled = true;
            this.ribbonSnapshotInformationFont.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer29});
            this.ribbonSnapshotInformationFont.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonSnapshotInformationFont, "ribbonSnapshotInformationFont");
            this.ribbonSnapshotInformationFont.MinimumSize = new System.Drawing.Size(90, 0);
            this.ribbonSnapshotInformationFont.Name = "ribbonSnapshotInformationFont";
            this.ribbonSnapshotInformationFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer29
            // 
            this.itemContainer29.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer29.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer29.Name = "itemContainer29";
            this.itemContainer29.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.colorOnlInfo,
            this.butOnlItemFontPlus,
            this.butOnlItemFontMinus});
            // 
            // colorOnlInfo
            // 
            this.colorOnlInfo.AutoExpandOnClick = true;
            this.colorOnlInfo.ImagePaddingHorizontal = 8;
            this.colorOnlInfo.Name = "colorOnlInfo";
            resources.ApplyResources(this.colorOnlInfo, "colorOnlInfo");
            // 
            // butOnlItemFontPlus
            // 
            this.butOnlItemFontPlus.ImagePaddingHorizontal = 8;
            this.butOnlItemFontPlus.Name = "butOnlItemFontPlus";
            resources.ApplyResources(this.butOnlItemFontPlus, "butOnlItemFontPlus");
            // 
            // butOnlItemFontMinus
            // 
            this.butOnlItemFontMinus.ImagePaddingHorizontal = 8;
            this.butOnlItemFontMinus.Name = "butOnlItemFontMinus";
            resources.ApplyResources(this.butOnlItemFontMinus, "butOnlItemFontMinus");
            // 
            // ribbonSnapshotObject
            // 
            this.ribbonSnapshotObject.AutoOverflowEnabled = true;
            resources.ApplyResources(this.ribbonSnapshotObject, "ribbonSnapshotObject");
            this.ribbonSnapshotObject.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer28,
            this.itemContainer27});
            this.ribbonSnapshotObject.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonSnapshotObject.Name = "ribbonSnapshotObject";
            this.ribbonSnapshotObject.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer28
            // 
            this.itemContainer28.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer28.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer28.Name = "itemContainer28";
            this.itemContainer28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.textOnlObj,
            this.comboOnlAtom});
            // 
            // textOnlObj
            // 
            resources.ApplyResources(this.textOnlObj, "textOnlObj");
            this.textOnlObj.Name = "textOnlObj";
            this.textOnlObj.TextBoxWidth = 150;
            // 
            // comboOnlAtom
            // 
            resources.ApplyResources(this.comboOnlAtom, "comboOnlAtom");
            this.comboOnlAtom.DropDownHeight = 106;
            this.comboOnlAtom.ItemHeight = 14;
            this.comboOnlAtom.Name = "comboOnlAtom";
            // 
            // itemContainer27
            // 
            this.itemContainer27.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer27.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer27.Name = "itemContainer27";
            this.itemContainer27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butOnlSelObj});
            // 
            // butOnlSelObj
            // 
            this.butOnlSelObj.ImagePaddingHorizontal = 8;
            this.butOnlSelObj.Name = "butOnlSelObj";
            resources.ApplyResources(this.butOnlSelObj, "butOnlSelObj");
            // 
            // ribbonSnapshotDisplay
            // 
            this.ribbonSnapshotDisplay.AutoOverflowEnabled = true;
            this.ribbonSnapshotDisplay.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer24,
            this.itemContainer25,
            this.itemContainer26});
            this.ribbonSnapshotDisplay.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonSnapshotDisplay, "ribbonSnapshotDisplay");
            this.ribbonSnapshotDisplay.Name = "ribbonSnapshotDisplay";
            this.ribbonSnapshotDisplay.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer24
            // 
            this.itemContainer24.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer24.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer24.Name = "itemContainer24";
            this.itemContainer24.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkOnlEname,
            this.checkOnlArea,
            this.checkOnlDesc});
            // 
            // checkOnlEname
            // 
            this.checkOnlEname.Name = "checkOnlEname";
            resources.ApplyResources(this.checkOnlEname, "checkOnlEname");
            // 
            // checkOnlArea
            // 
            this.checkOnlArea.Name = "checkOnlArea";
            resources.ApplyResources(this.checkOnlArea, "checkOnlArea");
            // 
            // checkOnlDesc
            // 
            this.checkOnlDesc.Name = "checkOnlDesc";
            resources.ApplyResources(this.checkOnlDesc, "checkOnlDesc");
            // 
            // itemContainer25
            // 
            this.itemContainer25.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer25.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer25.Name = "itemContainer25";
            this.itemContainer25.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkOnlAtom,
            this.checkOnlUnit,
            this.checkOnlQual});
            // 
            // checkOnlAtom
            // 
            this.checkOnlAtom.Name = "checkOnlAtom";
            resources.ApplyResources(this.checkOnlAtom, "checkOnlAtom");
            // 
            // checkOnlUnit
            // 
            this.checkOnlUnit.Name = "checkOnlUnit";
            resources.ApplyResources(this.checkOnlUnit, "checkOnlUnit");
            // 
            // checkOnlQual
            // 
            this.checkOnlQual.Name = "checkOnlQual";
            resources.ApplyResources(this.checkOnlQual, "checkOnlQual");
            // 
            // itemContainer26
            // 
            this.itemContainer26.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer26.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer26.Name = "itemContainer26";
            this.itemContainer26.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkOnlTime});
            // 
            // checkOnlTime
            // 
            this.checkOnlTime.Name = "checkOnlTime";
            resources.ApplyResources(this.checkOnlTime, "checkOnlTime");
            // 
            // ribbonDataListPanel
            // 
            this.ribbonDataListPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonDataListPanel.Controls.Add(this.ribbonDataListTimeOffset);
            this.ribbonDataListPanel.Controls.Add(this.ribbonDataListObjects);
            this.ribbonDataListPanel.Controls.Add(this.ribbonDataListColumns);
            resources.ApplyResources(this.ribbonDataListPanel, "ribbonDataListPanel");
            this.ribbonDataListPanel.Name = "ribbonDataListPanel";
            // 
            // ribbonDataListTimeOffset
            // 
            this.ribbonDataListTimeOffset.AutoOverflowEnabled = true;
            this.ribbonDataListTimeOffset.Controls.Add(this.timeSpanOfs);
            this.ribbonDataListTimeOffset.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer19});
            this.ribbonDataListTimeOffset.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonDataListTimeOffset, "ribbonDataListTimeOffset");
            this.ribbonDataListTimeOffset.Name = "ribbonDataListTimeOffset";
            this.ribbonDataListTimeOffset.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer19
            // 
            this.itemContainer19.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer19.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer19.Name = "itemContainer19";
            this.itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem8});
            // 
            // ribbonDataListObjects
            // 
            this.ribbonDataListObjects.AutoOverflowEnabled = true;
            this.ribbonDataListObjects.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer17});
            this.ribbonDataListObjects.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonDataListObjects, "ribbonDataListObjects");
            this.ribbonDataListObjects.Name = "ribbonDataListObjects";
            this.ribbonDataListObjects.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer17
            // 
            this.itemContainer17.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer17.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer17.Name = "itemContainer17";
            this.itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboObj,
            this.ButAddObj,
            this.butDelObj});
            // 
            // comboObj
            // 
            resources.ApplyResources(this.comboObj, "comboObj");
            this.comboObj.ComboWidth = 200;
            this.comboObj.DropDownHeight = 106;
            this.comboObj.ItemHeight = 14;
            this.comboObj.Name = "comboObj";
            // 
            // ButAddObj
            // 
            this.ButAddObj.ImagePaddingHorizontal = 8;
            this.ButAddObj.Name = "ButAddObj";
            resources.ApplyResources(this.ButAddObj, "ButAddObj");
            // 
            // butDelObj
            // 
            this.butDelObj.ImagePaddingHorizontal = 8;
            this.butDelObj.Name = "butDelObj";
            resources.ApplyResources(this.butDelObj, "butDelObj");
            // 
            // ribbonDataListColumns
            // 
            this.ribbonDataListColumns.AutoOverflowEnabled = true;
            this.ribbonDataListColumns.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainerCol0,
            this.itemContainerCol1,
            this.itemContainerCol2,
            this.itemContainerCol3,
            this.itemContainer11});
            this.ribbonDataListColumns.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonDataListColumns, "ribbonDataListColumns");
            this.ribbonDataListColumns.Name = "ribbonDataListColumns";
            this.ribbonDataListColumns.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainerCol0
            // 
            this.itemContainerCol0.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerCol0.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainerCol0.Name = "itemContainerCol0";
            this.itemContainerCol0.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkCol1,
            this.checkCol2,
            this.checkCol3});
            // 
            // checkCol1
            // 
            this.checkCol1.Name = "checkCol1";
            resources.ApplyResources(this.checkCol1, "checkCol1");
            // 
            // checkCol2
            // 
            this.checkCol2.Name = "checkCol2";
            resources.ApplyResources(this.checkCol2, "checkCol2");
            // 
            // checkCol3
            // 
            this.checkCol3.Name = "checkCol3";
            resources.ApplyResources(this.checkCol3, "checkCol3");
            // 
            // itemContainerCol1
            // 
            this.itemContainerCol1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerCol1.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainerCol1.Name = "itemContainerCol1";
            this.itemContainerCol1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkCol4,
            this.checkCol5,
            this.checkCol6});
            // 
            // checkCol4
            // 
            this.checkCol4.Name = "checkCol4";
            resources.ApplyResources(this.checkCol4, "checkCol4");
            // 
            // checkCol5
            // 
            this.checkCol5.Name = "checkCol5";
            resources.ApplyResources(this.checkCol5, "checkCol5");
            // 
            // checkCol6
            // 
            this.checkCol6.Name = "checkCol6";
            resources.ApplyResources(this.checkCol6, "checkCol6");
            // 
            // itemContainerCol2
            // 
            this.itemContainerCol2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerCol2.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainerCol2.Name = "itemContainerCol2";
            this.itemContainerCol2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkCol7,
            this.checkCol8,
            this.checkCol9});
            // 
            // checkCol7
            // 
            this.checkCol7.Name = "checkCol7";
            resources.ApplyResources(this.checkCol7, "checkCol7");
            // 
            // checkCol8
            // 
            this.checkCol8.Name = "checkCol8";
            resources.ApplyResources(this.checkCol8, "checkCol8");
            // 
            // checkCol9
            // 
            this.checkCol9.Name = "checkCol9";
            resources.ApplyResources(this.checkCol9, "checkCol9");
            // 
            // itemContainerCol3
            // 
            this.itemContainerCol3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerCol3.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainerCol3.Name = "itemContainerCol3";
            this.itemContainerCol3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkCol10,
            this.checkCol11,
            this.checkCol12});
            // 
            // checkCol10
            // 
            this.checkCol10.Name = "checkCol10";
            resources.ApplyResources(this.checkCol10, "checkCol10");
            // 
            // checkCol11
            // 
            this.checkCol11.Name = "checkCol11";
            resources.ApplyResources(this.checkCol11, "checkCol11");
            // 
            // checkCol12
            // 
            this.checkCol12.Name = "checkCol12";
            resources.ApplyResources(this.checkCol12, "checkCol12");
            // 
            // itemContainer11
            // 
            this.itemContainer11.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer11.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.textBoxHeader});
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            resources.ApplyResources(this.labelItem3, "labelItem3");
            // 
            // textBoxHeader
            // 
            resources.ApplyResources(this.textBoxHeader, "textBoxHeader");
            this.textBoxHeader.Name = "textBoxHeader";
            // 
            // ribbonMemoPanel
            // 
            this.ribbonMemoPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonMemoPanel.Controls.Add(this.ribbonMemoMemo);
            resources.ApplyResources(this.ribbonMemoPanel, "ribbonMemoPanel");
            this.ribbonMemoPanel.Name = "ribbonMemoPanel";
            // 
            // ribbonMemoMemo
            // 
            this.ribbonMemoMemo.AutoOverflowEnabled = true;
            this.ribbonMemoMemo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer10});
            this.ribbonMemoMemo.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            resources.ApplyResources(this.ribbonMemoMemo, "ribbonMemoMemo");
            this.ribbonMemoMemo.Name = "ribbonMemoMemo";
            this.ribbonMemoMemo.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // itemContainer10
            // 
            this.itemContainer10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer10.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer20,
            this.checkMemoLock,
            this.checkMemoWordWrap});
            // 
            // itemContainer20
            // 
            this.itemContainer20.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer20.Name = "itemContainer20";
            this.itemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelMemoFile,
            this.textMemoFile});
            // 
            // labelMemoFile
            // 
            this.labelMemoFile.Name = "labelMemoFile";
            resources.ApplyResources(this.labelMemoFile, "labelMemoFile");
            // 
            // textMemoFile
            // 
            this.textMemoFile.Name = "textMemoFile";
            this.textMemoFile.TextBoxWidth = 300;
            // 
            // checkMemoLock
            // 
            this.checkMemoLock.Name = "checkMemoLock";
            resources.ApplyResources(this.checkMemoLock, "checkMemoLock");
            // 
            // checkMemoWordWrap
            // 
            this.checkMemoWordWrap.Name = "checkMemoWordWrap";
            resources.ApplyResources(this.checkMemoWordWrap, "checkMemoWordWrap");
            // 
            // ribbonTabConfig
            // 
            this.ribbonTabConfig.ImagePaddingHorizontal = 8;
            this.ribbonTabConfig.Name = "ribbonTabConfig";
            this.ribbonTabConfig.Panel = this.ribbonConfigurationPanel;
            resources.ApplyResources(this.ribbonTabConfig, "ribbonTabConfig");
            // 
            // ribbonTabView
            // 
            this.ribbonTabView.ImagePaddingHorizontal = 8;
            this.ribbonTabView.Name = "ribbonTabView";
            this.ribbonTabView.Panel = this.ribbonViewPanel;
            resources.ApplyResources(this.ribbonTabView, "ribbonTabView");
            // 
            // ribbonTabWidget
            // 
            this.ribbonTabWidget.ColorTable = DevComponents.DotNetBar.eRibbonTabColor.Green;
            this.ribbonTabWidget.ImagePaddingHorizontal = 8;
            this.ribbonTabWidget.Name = "ribbonTabWidget";
            this.ribbonTabWidget.Panel = this.ribbonWidgetPanel;
            resources.ApplyResources(this.ribbonTabWidget, "ribbonTabWidget");
            this.ribbonTabWidget.Visible = false;
            // 
            // ribbonTabMemo
            // 
            this.ribbonTabMemo.ImagePaddingHorizontal = 8;
            this.ribbonTabMemo.Name = "ribbonTabMemo";
            this.ribbonTabMemo.Panel = this.ribbonMemoPanel;
            resources.ApplyResources(this.ribbonTabMemo, "ribbonTabMemo");
            this.ribbonTabMemo.Visible = false;
            // 
            // ribbonTabDataList
            // 
            this.ribbonTabDataList.ImagePaddingHorizontal = 8;
            this.ribbonTabDataList.Name = "ribbonTabDataList";
            this.ribbonTabDataList.Panel = this.ribbonDataListPanel;
            resources.ApplyResources(this.ribbonTabDataList, "ribbonTabDataList");
            this.ribbonTabDataList.Visible = false;
            // 
            // ribbonTabSnapShot
            // 
            this.ribbonTabSnapShot.ImagePaddingHorizontal = 8;
            this.ribbonTabSnapShot.Name = "ribbonTabSnapShot";
            this.ribbonTabSnapShot.Panel = this.ribbonSnapshotPanel;
            resources.ApplyResources(this.ribbonTabSnapShot, "ribbonTabSnapShot");
            this.ribbonTabSnapShot.Visible = false;
            // 
            // ribbonTabGraph
            // 
            this.ribbonTabGraph.Checked = true;
            this.ribbonTabGraph.ImagePaddingHorizontal = 8;
            this.ribbonTabGraph.Name = "ribbonTabGraph";
            this.ribbonTabGraph.Panel = this.ribbonGraphPanel;
            resources.ApplyResources(this.ribbonTabGraph, "ribbonTabGraph");
            this.ribbonTabGraph.Visible = false;
            // 
            // ribbonTabWebBrowser
            // 
            this.ribbonTabWebBrowser.ImagePaddingHorizontal = 8;
            this.ribbonTabWebBrowser.Name = "ribbonTabWebBrowser";
            this.ribbonTabWebBrowser.Panel = this.ribbonWebPanel;
            resources.ApplyResources(this.ribbonTabWebBrowser, "ribbonTabWebBrowser");
            this.ribbonTabWebBrowser.Visible = false;
            // 
            // ribbonTabAuditTrail
            // 
            this.ribbonTabAuditTrail.ImagePaddingHorizontal = 8;
            this.ribbonTabAuditTrail.Name = "ribbonTabAuditTrail";
            this.ribbonTabAuditTrail.Panel = this.ribbonAuditTrailPanel;
            resources.ApplyResources(this.ribbonTabAuditTrail, "ribbonTabAuditTrail");
            this.ribbonTabAuditTrail.Visible = false;
            // 
            // ribbonTabAlarmTrend
            // 
            this.ribbonTabAlarmTrend.ImagePaddingHorizontal = 8;
            this.ribbonTabAlarmTrend.Name = "ribbonTabAlarmTrend";
            this.ribbonTabAlarmTrend.Panel = this.ribbonPanel1;
            resources.ApplyResources(this.ribbonTabAlarmTrend, "ribbonTabAlarmTrend");
            this.ribbonTabAlarmTrend.Visible = false;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("buttonHelp.Icon")));
            this.buttonHelp.ImagePaddingHorizontal = 8;
            this.buttonHelp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.buttonHelp.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonHelp.Name = "buttonHelp";
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonFile
            // 
            this.buttonFile.AutoExpandOnClick = true;
            this.buttonFile.CanCustomize = false;
            this.buttonFile.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonFile.Image")));
            this.buttonFile.ImagePaddingHorizontal = 2;
            this.buttonFile.ImagePaddingVertical = 2;
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.ShowSubItems = false;
            this.buttonFile.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuFileContainer});
            resources.ApplyResources(this.buttonFile, "buttonFile");
            // 
            // menuFileContainer
            // 
            this.menuFileContainer.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.menuFileContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.menuFileContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.menuFileContainer.Name = "menuFileContainer";
            this.menuFileContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuFileTwoColumnContainer,
            this.menuFileBottomContainer});
            // 
            // menuFileTwoColumnContainer
            // 
            this.menuFileTwoColumnContainer.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            this.menuFileTwoColumnContainer.BackgroundStyle.PaddingBottom = 2;
            this.menuFileTwoColumnContainer.BackgroundStyle.PaddingLeft = 2;
            this.menuFileTwoColumnContainer.BackgroundStyle.PaddingRight = 2;
            this.menuFileTwoColumnContainer.BackgroundStyle.PaddingTop = 2;
            this.menuFileTwoColumnContainer.ItemSpacing = 0;
            this.menuFileTwoColumnContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.menuFileTwoColumnContainer.Name = "menuFileTwoColumnContainer";
            this.menuFileTwoColumnContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.menuFileItems,
            this.menuFileMRU});
            // 
            // menuFileItems
            // 
            this.menuFileItems.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.menuFileItems.ItemSpacing = 5;
            this.menuFileItems.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.menuFileItems.MinimumSize = new System.Drawing.Size(120, 0);
            this.menuFileItems.Name = "menuFileItems";
            this.menuFileItems.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butMenuNew,
            this.buttonFileOpen,
            this.buttonFileSave,
            this.buttonFileSaveAs,
            this.butPageSetup,
            this.buttonItem24,
            this.buttonItem1,
            this.buttonViewMode,
            this.buttonConfigMode,
            this.butClose});
            // 
            // butMenuNew
            // 
            this.butMenuNew.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butMenuNew.Image = global::DashBoard.Properties.Resources.MENU_NEW_32x32;
            this.butMenuNew.ImagePaddingHorizontal = 8;
            this.butMenuNew.Name = "butMenuNew";
            this.butMenuNew.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            this.butMenuNew.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.butMenuNew, "butMenuNew");
            this.butMenuNew.Click += new System.EventHandler(this.butMenuNew_Click);
            // 
            // buttonFileOpen
            // 
            this.buttonFileOpen.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonFileOpen.Image = global::DashBoard.Properties.Resources.MENU_OPEN_32x32;
            this.buttonFileOpen.ImagePaddingHorizontal = 8;
            this.buttonFileOpen.Name = "buttonFileOpen";
            this.buttonFileOpen.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
            this.buttonFileOpen.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.buttonFileOpen, "buttonFileOpen");
            this.buttonFileOpen.Click += new System.EventHandler(this.buttonFileOpen_Click);
            // 
            // buttonFileSave
            // 
            this.buttonFileSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonFileSave.Image = global::DashBoard.Properties.Resources.MENU_SAVE_32x32;
            this.buttonFileSave.ImagePaddingHorizontal = 8;
            this.buttonFileSave.Name = "buttonFileSave";
            this.buttonFileSave.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlS);
            resources.ApplyResources(this.buttonFileSave, "buttonFileSave");
            this.buttonFileSave.Click += new System.EventHandler(this.buttonFileSave_Click);
            // 
            // buttonFileSaveAs
            // 
            this.buttonFileSaveAs.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonFileSaveAs.Image = global::DashBoard.Properties.Resources.MENU_SAVE_AS_32x32;
            this.buttonFileSaveAs.ImagePaddingHorizontal = 8;
            this.buttonFileSaveAs.Name = "buttonFileSaveAs";
            this.buttonFileSaveAs.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftS);
            this.buttonFileSaveAs.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.buttonFileSaveAs, "buttonFileSaveAs");
            this.buttonFileSaveAs.Click += new System.EventHandler(this.buttonFileSaveAs_Click);
            // 
            // butPageSetup
            // 
            this.butPageSetup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butPageSetup.Image = global::DashBoard.Properties.Resources.MENU_PAGE_SETUP_32x32;
            this.butPageSetup.ImagePaddingHorizontal = 8;
            this.butPageSetup.Name = "butPageSetup";
            resources.ApplyResources(this.butPageSetup, "butPageSetup");
            this.butPageSetup.Click += new System.EventHandler(this.butPageSetup_Click);
            // 
            // buttonItem24
            // 
            this.buttonItem24.AutoExpandOnClick = true;
            this.buttonItem24.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem24.Image = global::DashBoard.Properties.Resources.MENU_PRINT_32x32;
            this.buttonItem24.ImagePaddingHorizontal = 8;
            this.buttonItem24.Name = "buttonItem24";
            this.buttonItem24.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butPrintImage,
            this.butPrintSelWidget,
            this.butPrintAllWidgets});
            this.buttonItem24.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.buttonItem24, "buttonItem24");
            // 
            // butPrintImage
            // 
            this.butPrintImage.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butPrintImage.ImagePaddingHorizontal = 8;
            this.butPrintImage.Name = "butPrintImage";
            resources.ApplyResources(this.butPrintImage, "butPrintImage");
            this.butPrintImage.Click += new System.EventHandler(this.butPrintImage_Click);
            // 
            // butPrintSelWidget
            // 
            this.butPrintSelWidget.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butPrintSelWidget.ImagePaddingHorizontal = 8;
            this.butPrintSelWidget.Name = "butPrintSelWidget";
            resources.ApplyResources(this.butPrintSelWidget, "butPrintSelWidget");
            this.butPrintSelWidget.Click += new System.EventHandler(this.butPrintSelWidget_Click);
            // 
            // butPrintAllWidgets
            // 
            this.butPrintAllWidgets.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butPrintAllWidgets.ImagePaddingHorizontal = 8;
            this.butPrintAllWidgets.Name = "butPrintAllWidgets";
            resources.ApplyResources(this.butPrintAllWidgets, "butPrintAllWidgets");
            this.butPrintAllWidgets.Click += new System.EventHandler(this.butPrintAllWidgets_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.AutoExpandOnClick = true;
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Image = global::DashBoard.Properties.Resources.MENU_PRINT_PREVIEW_32x32;
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butPreviewScreen,
            this.butPreviewSelWidget,
            this.butPreviewAllWidgets});
            this.buttonItem1.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.buttonItem1, "buttonItem1");
            // 
            // butPreviewScreen
            // 
            this.butPreviewScreen.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butPreviewScreen.ImagePaddingHorizontal = 8;
            this.butPreviewScreen.Name = "butPreviewScreen";
            resources.ApplyResources(this.butPreviewScreen, "butPreviewScreen");
            this.butPreviewScreen.Click += new System.EventHandler(this.butPreviewScreen_Click);
            // 
            // butPreviewSelWidget
            // 
            this.butPreviewSelWidget.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butPreviewSelWidget.ImagePaddingHorizontal = 8;
            this.butPreviewSelWidget.Name = "butPreviewSelWidget";
            resources.ApplyResources(this.butPreviewSelWidget, "butPreviewSelWidget");
            this.butPreviewSelWidget.Click += new System.EventHandler(this.butPreviewSelWidget_Click);
            // 
            // butPreviewAllWidgets
            // 
            this.butPreviewAllWidgets.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butPreviewAllWidgets.ImagePaddingHorizontal = 8;
            this.butPreviewAllWidgets.Name = "butPreviewAllWidgets";
            resources.ApplyResources(this.butPreviewAllWidgets, "butPreviewAllWidgets");
            this.butPreviewAllWidgets.Click += new System.EventHandler(this.butPreviewAllWidgets_Click);
            // 
            // buttonViewMode
            // 
            this.buttonViewMode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonViewMode.Image = global::DashBoard.Properties.Resources.MENU_VIEW_MODE_32x32;
            this.buttonViewMode.ImagePaddingHorizontal = 8;
            this.buttonViewMode.Name = "buttonViewMode";
            this.buttonViewMode.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlI);
            resources.ApplyResources(this.buttonViewMode, "buttonViewMode");
            this.buttonViewMode.Click += new System.EventHandler(this.buttonViewMode_Click);
            // 
            // buttonConfigMode
            // 
            this.buttonConfigMode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonConfigMode.Image = global::DashBoard.Properties.Resources.MENU_CONFIGURATION_MODE_32x32;
            this.buttonConfigMode.ImagePaddingHorizontal = 8;
            this.buttonConfigMode.Name = "buttonConfigMode";
            this.buttonConfigMode.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlD);
            resources.ApplyResources(this.buttonConfigMode, "buttonConfigMode");
            this.buttonConfigMode.Click += new System.EventHandler(this.buttonConfigMode_Click);
            // 
            // butClose
            // 
            this.butClose.BeginGroup = true;
            this.butClose.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butClose.Image = global::DashBoard.Properties.Resources.MENU_CLOSE_32x32;
            this.butClose.ImagePaddingHorizontal = 8;
            this.butClose.Name = "butClose";
            this.butClose.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.butClose, "butClose");
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // menuFileMRU
            // 
            this.menuFileMRU.BackgroundStyle.Class = "RibbonFileMenuColumnTwoContainer";
            this.menuFileMRU.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.menuFileMRU.MinimumSize = new System.Drawing.Size(225, 0);
            this.menuFileMRU.Name = "menuFileMRU";
            this.menuFileMRU.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem8,
            this.butMRU1,
            this.butMRU2,
            this.butMRU3,
            this.butMRU4,
            this.butMRU5,
            this.butMRU6});
            // 
            // labelItem8
            // 
            this.labelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingBottom = 2;
            this.labelItem8.PaddingTop = 2;
            this.labelItem8.Stretch = true;
            resources.ApplyResources(this.labelItem8, "labelItem8");
            // 
            // butMRU1
            // 
            this.butMRU1.ImagePaddingHorizontal = 8;
            this.butMRU1.Name = "butMRU1";
            resources.ApplyResources(this.butMRU1, "butMRU1");
            this.butMRU1.Click += new System.EventHandler(this.butMRU1_Click);
            // 
            // butMRU2
            // 
            this.butMRU2.ImagePaddingHorizontal = 8;
            this.butMRU2.Name = "butMRU2";
            resources.ApplyResources(this.butMRU2, "butMRU2");
            this.butMRU2.Click += new System.EventHandler(this.butMRU2_Click);
            // 
            // butMRU3
            // 
            this.butMRU3.ImagePaddingHorizontal = 8;
            this.butMRU3.Name = "butMRU3";
            resources.ApplyResources(this.butMRU3, "butMRU3");
            this.butMRU3.Click += new System.EventHandler(this.butMRU3_Click);
            // 
            // butMRU4
            // 
            this.butMRU4.ImagePaddingHorizontal = 8;
            this.butMRU4.Name = "butMRU4";
            resources.ApplyResources(this.butMRU4, "butMRU4");
            this.butMRU4.Click += new System.EventHandler(this.butMRU4_Click);
            // 
            // butMRU5
            // 
            this.butMRU5.ImagePaddingHorizontal = 8;
            this.butMRU5.Name = "butMRU5";
            resources.ApplyResources(this.butMRU5, "butMRU5");
            this.butMRU5.Click += new System.EventHandler(this.butMRU5_Click);
            // 
            // butMRU6
            // 
            this.butMRU6.ImagePaddingHorizontal = 8;
            this.butMRU6.Name = "butMRU6";
            resources.ApplyResources(this.butMRU6, "butMRU6");
            this.butMRU6.Click += new System.EventHandler(this.butMRU6_Click);
            // 
            // menuFileBottomContainer
            // 
            this.menuFileBottomContainer.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.menuFileBottomContainer.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.menuFileBottomContainer.MinimumSize = new System.Drawing.Size(0, 0);
            this.menuFileBottomContainer.Name = "menuFileBottomContainer";
            this.menuFileBottomContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.butOptions,
            this.butExit});
            // 
            // butOptions
            // 
            this.butOptions.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butOptions.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butOptions.Image = ((System.Drawing.Image)(resources.GetObject("butOptions.Image")));
            this.butOptions.ImagePaddingHorizontal = 8;
            this.butOptions.Name = "butOptions";
            this.butOptions.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.butOptions, "butOptions");
            this.butOptions.Click += new System.EventHandler(this.butOptions_Click);
            // 
            // butExit
            // 
            this.butExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.butExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butExit.Image = ((System.Drawing.Image)(resources.GetObject("butExit.Image")));
            this.butExit.ImagePaddingHorizontal = 8;
            this.butExit.Name = "butExit";
            this.butExit.SubItemsExpandWidth = 24;
            resources.ApplyResources(this.butExit, "butExit");
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            this.qatCustomizeItem1.Visible = false;
            // 
            // buttonNew
            // 
            this.buttonNew.ImagePaddingHorizontal = 8;
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlN);
            resources.ApplyResources(this.buttonNew, "buttonNew");
            // 
            // buttonItem47
            // 
            this.buttonItem47.BeginGroup = true;
            this.buttonItem47.ImagePaddingHorizontal = 8;
            this.buttonItem47.Name = "buttonItem47";
            resources.ApplyResources(this.buttonItem47, "buttonItem47");
            // 
            // buttonItem48
            // 
            this.buttonItem48.ImagePaddingHorizontal = 8;
            this.buttonItem48.Name = "buttonItem48";
            resources.ApplyResources(this.buttonItem48, "buttonItem48");
            // 
            // buttonItem49
            // 
            this.buttonItem49.ImagePaddingHorizontal = 8;
            this.buttonItem49.Name = "buttonItem49";
            resources.ApplyResources(this.buttonItem49, "buttonItem49");
            // 
            // comboItem1
            // 
            resources.ApplyResources(this.comboItem1, "comboItem1");
            // 
            // comboItem2
            // 
            resources.ApplyResources(this.comboItem2, "comboItem2");
            // 
            // comboItem3
            // 
            resources.ApplyResources(this.comboItem3, "comboItem3");
            // 
            // comboItem4
            // 
            resources.ApplyResources(this.comboItem4, "comboItem4");
            // 
            // comboItem5
            // 
            resources.ApplyResources(this.comboItem5, "comboItem5");
            // 
            // comboItem6
            // 
            resources.ApplyResources(this.comboItem6, "comboItem6");
            // 
            // comboItem7
            // 
            resources.ApplyResources(this.comboItem7, "comboItem7");
            // 
            // comboItem8
            // 
            resources.ApplyResources(this.comboItem8, "comboItem8");
            // 
            // comboItem9
            // 
            resources.ApplyResources(this.comboItem9, "comboItem9");
            // 
            // superTooltip1
            // 
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // labelPosition
            // 
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.PaddingLeft = 2;
            this.labelPosition.PaddingRight = 2;
            this.labelPosition.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.labelPosition.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer9});
            this.labelPosition.Width = 100;
            // 
            // itemContainer9
            // 
            this.itemContainer9.BeginGroup = true;
            this.itemContainer9.MinimumSize = new System.Drawing.Size(0, 0);
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem13,
            this.buttonItem14,
            this.buttonItem16,
            this.buttonItem17,
            this.buttonItem15});
            // 
            // buttonItem13
            // 
            this.buttonItem13.ImagePaddingHorizontal = 8;
            this.buttonItem13.Name = "buttonItem13";
            // 
            // buttonItem14
            // 
            this.buttonItem14.ImagePaddingHorizontal = 8;
            this.buttonItem14.Name = "buttonItem14";
            // 
            // buttonItem16
            // 
            this.buttonItem16.ImagePaddingHorizontal = 8;
            this.buttonItem16.Name = "buttonItem16";
            // 
            // buttonItem17
            // 
            this.buttonItem17.ImagePaddingHorizontal = 8;
            this.buttonItem17.Name = "buttonItem17";
            // 
            // buttonItem15
            // 
            this.buttonItem15.ImagePaddingHorizontal = 8;
            this.buttonItem15.Name = "buttonItem15";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = true;
            this.controlContainerItem2.Control = null;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = false;
            this.controlContainerItem5.Control = null;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.EnableMetric = true;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1");
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // clientPanel
            // 
            resources.ApplyResources(this.clientPanel, "clientPanel");
            this.clientPanel.Name = "clientPanel";
            // 
            // themeTimer
            // 
            this.themeTimer.Interval = 2000;
            this.themeTimer.Tick += new System.EventHandler(this.themeTimer_Tick);
            // 
            // labelTrendViewName
            // 
            this.labelTrendViewName.Name = "labelTrendViewName";
            resources.ApplyResources(this.labelTrendViewName, "labelTrendViewName");
            // 
            // timeSpanTrend
            // 
            resources.ApplyResources(this.timeSpanTrend, "timeSpanTrend");
            this.timeSpanTrend.Name = "timeSpanTrend";
            this.timeSpanTrend.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // timeSpanTrendOffset
            // 
            resources.ApplyResources(this.timeSpanTrendOffset, "timeSpanTrendOffset");
            this.timeSpanTrendOffset.Name = "timeSpanTrendOffset";
            this.timeSpanTrendOffset.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // controlContainerItem16
            // 
            this.controlContainerItem16.AllowItemResize = false;
            this.controlContainerItem16.Control = this.timeSpanTrend;
            this.controlContainerItem16.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem16.Name = "controlContainerItem16";
            // 
            // controlContainerItem14
            // 
            this.controlContainerItem14.AllowItemResize = false;
            this.controlContainerItem14.Control = this.timeSpanTrendOffset;
            this.controlContainerItem14.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem14.Name = "controlContainerItem14";
            // 
            // timeSpanGraph
            // 
            resources.ApplyResources(this.timeSpanGraph, "timeSpanGraph");
            this.timeSpanGraph.Name = "timeSpanGraph";
            this.timeSpanGraph.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // controlContainerItem9
            // 
            this.controlContainerItem9.AllowItemResize = false;
            this.controlContainerItem9.Control = this.timeSpanGraph;
            this.controlContainerItem9.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem9.Name = "controlContainerItem9";
            // 
            // timeSpanCurve
            // 
            resources.ApplyResources(this.timeSpanCurve, "timeSpanCurve");
            this.timeSpanCurve.Name = "timeSpanCurve";
            this.timeSpanCurve.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // controlContainerItem13
            // 
            this.controlContainerItem13.AllowItemResize = false;
            this.controlContainerItem13.Control = this.timeSpanCurve;
            this.controlContainerItem13.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem13.Name = "controlContainerItem13";
            // 
            // timeSpanPicker
            // 
            resources.ApplyResources(this.timeSpanPicker, "timeSpanPicker");
            this.timeSpanPicker.Name = "timeSpanPicker";
            this.timeSpanPicker.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // controlContainerItem7
            // 
            this.controlContainerItem7.AllowItemResize = false;
            this.controlContainerItem7.Control = this.timeSpanPicker;
            this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem7.Name = "controlContainerItem7";
            // 
            // timeSpanOfs
            // 
            resources.ApplyResources(this.timeSpanOfs, "timeSpanOfs");
            this.timeSpanOfs.Name = "timeSpanOfs";
            this.timeSpanOfs.Value = System.TimeSpan.Parse("00:00:00");
            // 
            // controlContainerItem8
            // 
            this.controlContainerItem8.AllowItemResize = false;
            this.controlContainerItem8.Control = this.timeSpanOfs;
            this.controlContainerItem8.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem8.Name = "controlContainerItem8";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.CausesValidation = false;
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonControl);
            this.Controls.Add(this.barStatus);
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.barStatus)).EndInit();
            this.ribbonControl.ResumeLayout(false);
            this.ribbonControl.PerformLayout();
            this.ribbonGraphPanel.ResumeLayout(false);
            this.ribbonBar4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericMinY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaxY)).EndInit();
            this.ribbonBar13.ResumeLayout(false);
            this.ribbonBarLegend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCurveWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericValOffset)).EndInit();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonBar6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numTrendFilterAbove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTrendFilterBelow)).EndInit();
            this.ribbonBar5.ResumeLayout(false);
            this.ribbonConfigurationPanel.ResumeLayout(false);
            this.ribbonWidgetPanel.ResumeLayout(false);
            this.ribbonAuditTrailPanel.ResumeLayout(false);
            this.ribbonViewPanel.ResumeLayout(false);
            this.ribbonViewEndTime.ResumeLayout(false);
            this.ribbonViewTimeSpan.ResumeLayout(false);
            this.ribbonViewStartTime.ResumeLayout(false);
            this.ribbonWebPanel.ResumeLayout(false);
            this.ribbonSnapshotPanel.ResumeLayout(false);
            this.ribbonDataListPanel.ResumeLayout(false);
            this.ribbonDataListTimeOffset.ResumeLayout(false);
            this.ribbonMemoPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
