namespace AlarmManagementSystem.Properties {

    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("AlarmManagementSystem.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string AMSActiveOn {
            get { return ResourceManager.GetString("AMSActiveOn", resourceCulture); }
        }

        internal static string AMSButton {
            get { return ResourceManager.GetString("AMSButton", resourceCulture); }
        }

        internal static string AMSFiles {
            get { return ResourceManager.GetString("AMSFiles", resourceCulture); }
        }

        internal static string AMSInactive {
            get { return ResourceManager.GetString("AMSInactive", resourceCulture); }
        }

        internal static string AMS_title {
            get { return ResourceManager.GetString("AMS_title", resourceCulture); }
        }

        internal static string AND_ {
            get { return ResourceManager.GetString("AND_", resourceCulture); }
        }

        internal static string AboutToDelete {
            get { return ResourceManager.GetString("AboutToDelete", resourceCulture); }
        }

        internal static string AboutToDeleteRecurrence {
            get { return ResourceManager.GetString("AboutToDeleteRecurrence", resourceCulture); }
        }

        internal static string AccessAutoSave {
            get { return ResourceManager.GetString("AccessAutoSave", resourceCulture); }
        }

        internal static string AccessBack {
            get { return ResourceManager.GetString("AccessBack", resourceCulture); }
        }

        internal static string AccessLost {
            get { return ResourceManager.GetString("AccessLost", resourceCulture); }
        }

        internal static string Add {
            get { return ResourceManager.GetString("Add", resourceCulture); }
        }

        internal static string AdministrativeExit {
            get { return ResourceManager.GetString("AdministrativeExit", resourceCulture); }
        }

        internal static string AdministrativeStop {
            get { return ResourceManager.GetString("AdministrativeStop", resourceCulture); }
        }

        internal static string AlarmIsBlockedWhen {
            get { return ResourceManager.GetString("AlarmIsBlockedWhen", resourceCulture); }
        }

        internal static string AlarmMonitorActive {
            get { return ResourceManager.GetString("AlarmMonitorActive", resourceCulture); }
        }

        internal static string AlarmMonitorAlreadyStopped {
            get { return ResourceManager.GetString("AlarmMonitorAlreadyStopped", resourceCulture); }
        }

        internal static string AlarmMonitorRestarted_ {
            get { return ResourceManager.GetString("AlarmMonitorRestarted_", resourceCulture); }
        }

        internal static string AlarmMonitorStarted_ {
            get { return ResourceManager.GetString("AlarmMonitorStarted_", resourceCulture); }
        }

        internal static string AlarmMonitorStopped {
            get { return ResourceManager.GetString("AlarmMonitorStopped", resourceCulture); }
        }

        internal static string AlarmMonitoringRunning {
            get { return ResourceManager.GetString("AlarmMonitoringRunning", resourceCulture); }
        }

        internal static string AlarmNumber_ {
            get { return ResourceManager.GetString("AlarmNumber_", resourceCulture); }
        }

        internal static string AlarmPassesWhen {
            get { return ResourceManager.GetString("AlarmPassesWhen", resourceCulture); }
        }

        internal static string AlarmReceived {
            get { return ResourceManager.GetString("AlarmReceived", resourceCulture); }
        }

        internal static string AlarmText_ {
            get { return ResourceManager.GetString("AlarmText_", resourceCulture); }
        }

        internal static string All_ {
            get { return ResourceManager.GetString("All_", resourceCulture); }
        }

        internal static string AreaSmsText {
            get { return ResourceManager.GetString("AreaSmsText", resourceCulture); }
        }

        internal static string Area_ {
            get { return ResourceManager.GetString("Area_", resourceCulture); }
        }

        internal static string AutoRestartCancelled {
            get { return ResourceManager.GetString("AutoRestartCancelled", resourceCulture); }
        }

        internal static string Autosaved {
            get { return ResourceManager.GetString("Autosaved", resourceCulture); }
        }

        internal static string Backup {
            get { return ResourceManager.GetString("Backup", resourceCulture); }
        }

        internal static string BackupFileNotFound {
            get { return ResourceManager.GetString("BackupFileNotFound", resourceCulture); }
        }

        internal static string BackupMode {
            get { return ResourceManager.GetString("BackupMode", resourceCulture); }
        }

        internal static string BackupModeActive {
            get { return ResourceManager.GetString("BackupModeActive", resourceCulture); }
        }

        internal static string BackupModeInactive {
            get { return ResourceManager.GetString("BackupModeInactive", resourceCulture); }
        }

        internal static string BackupModeNowActive {
            get { return ResourceManager.GetString("BackupModeNowActive", resourceCulture); }
        }

        internal static string CannotSubscribe {
            get { return ResourceManager.GetString("CannotSubscribe", resourceCulture); }
        }

        internal static string CantDeleteFilter_ {
            get { return ResourceManager.GetString("CantDeleteFilter_", resourceCulture); }
        }

        internal static string ChangesNotSaved {
            get { return ResourceManager.GetString("ChangesNotSaved", resourceCulture); }
        }

        internal static string ChangesToConfig {
            get { return ResourceManager.GetString("ChangesToConfig", resourceCulture); }
        }

        internal static string CheckSpellingLocation {
            get { return ResourceManager.GetString("CheckSpellingLocation", resourceCulture); }
        }

        internal static string Commands {
            get { return ResourceManager.GetString("Commands", resourceCulture); }
        }

        internal static string Conf {
            get { return ResourceManager.GetString("Conf", resourceCulture); }
        }

        internal static string ConfNoAccess {
            get { return ResourceManager.GetString("ConfNoAccess", resourceCulture); }
        }

        internal static string ConfNotWhileActive {
            get { return ResourceManager.GetString("ConfNotWhileActive", resourceCulture); }
        }

        internal static string ConnectionToServer_ {
            get { return ResourceManager.GetString("ConnectionToServer_", resourceCulture); }
        }

        internal static string ContinueNewConfig {
            get { return ResourceManager.GetString("ContinueNewConfig", resourceCulture); }
        }

        internal static string ContinueOpenConfig {
            get { return ResourceManager.GetString("ContinueOpenConfig", resourceCulture); }
        }

        internal static string ContinueShutdown {
            get { return ResourceManager.GetString("ContinueShutdown", resourceCulture); }
        }

        internal static string CutPlan {
            get { return ResourceManager.GetString("CutPlan", resourceCulture); }
        }

        internal static string CutPlanWarning {
            get { return ResourceManager.GetString("CutPlanWarning", resourceCulture); }
        }

        internal static string CutRecurPlanWarning {
            get { return ResourceManager.GetString("CutRecurPlanWarning", resourceCulture); }
        }

        internal static string DailyStatus {
            get { return ResourceManager.GetString("DailyStatus", resourceCulture); }
        }

        internal static string DeleteAllReccuringDuties {
            get { return ResourceManager.GetString("DeleteAllReccuringDuties", resourceCulture); }
        }

        internal static string DeleteDuty {
            get { return ResourceManager.GetString("DeleteDuty", resourceCulture); }
        }

        internal static string DeleteFilter {
            get { return ResourceManager.GetString("DeleteFilter", resourceCulture); }
        }

        internal static string DeleteServer {
            get { return ResourceManager.GetString("DeleteServer", resourceCulture); }
        }

        internal static string DeleteWarning {
            get { return ResourceManager.GetString("DeleteWarning", resourceCulture); }
        }

        internal static string DescriptionSmsText {
            get { return ResourceManager.GetString("DescriptionSmsText", resourceCulture); }
        }

        internal static string Description_ {
            get { return ResourceManager.GetString("Description_", resourceCulture); }
        }

        internal static string DriverIDSmsText {
            get { return ResourceManager.GetString("DriverIDSmsText", resourceCulture); }
        }

        internal static string DriverID_ {
            get { return ResourceManager.GetString("DriverID_", resourceCulture); }
        }

        internal static string DualServerDown {
            get { return ResourceManager.GetString("DualServerDown", resourceCulture); }
        }

        internal static string DualServerUp {
            get { return ResourceManager.GetString("DualServerUp", resourceCulture); }
        }

        internal static string Editing {
            get { return ResourceManager.GetString("Editing", resourceCulture); }
        }

        internal static string EnterNewFilter {
            get { return ResourceManager.GetString("EnterNewFilter", resourceCulture); }
        }

        internal static string EnterNewServer {
            get { return ResourceManager.GetString("EnterNewServer", resourceCulture); }
        }

        internal static string ErrorBackupSmaller {
            get { return ResourceManager.GetString("ErrorBackupSmaller", resourceCulture); }
        }

        internal static string ErrorRestartLarger {
            get { return ResourceManager.GetString("ErrorRestartLarger", resourceCulture); }
        }

        internal static string FileLocationDenied {
            get { return ResourceManager.GetString("FileLocationDenied", resourceCulture); }
        }

        internal static string FileOpenError {
            get { return ResourceManager.GetString("FileOpenError", resourceCulture); }
        }

        internal static string Files {
            get { return ResourceManager.GetString("Files", resourceCulture); }
        }

        internal static string Filter {
            get { return ResourceManager.GetString("Filter", resourceCulture); }
        }

        internal static string FilterConfiguration {
            get { return ResourceManager.GetString("FilterConfiguration", resourceCulture); }
        }

        internal static string FilterWithName {
            get { return ResourceManager.GetString("FilterWithName", resourceCulture); }
        }

        internal static string Filters {
            get { return ResourceManager.GetString("Filters", resourceCulture); }
        }

        internal static string From {
            get { return ResourceManager.GetString("From", resourceCulture); }
        }

        internal static string FutureDuties {
            get { return ResourceManager.GetString("FutureDuties", resourceCulture); }
        }

        internal static string GlobalFilterGroup_ {
            get { return ResourceManager.GetString("GlobalFilterGroup_", resourceCulture); }
        }

        internal static string GlobalFilter_ {
            get { return ResourceManager.GetString("GlobalFilter_", resourceCulture); }
        }

        internal static string Group_ {
            get { return ResourceManager.GetString("Group_", resourceCulture); }
        }

        internal static string Groups {
            get { return ResourceManager.GetString("Groups", resourceCulture); }
        }

        internal static string HasNotSaved {
            get { return ResourceManager.GetString("HasNotSaved", resourceCulture); }
        }

        internal static string HelpDonut {
            get { return ResourceManager.GetString("HelpDonut", resourceCulture); }
        }

        internal static string IfTryOpenList {
            get { return ResourceManager.GetString("IfTryOpenList", resourceCulture); }
        }

        internal static string IgssCalendarRequest {
            get { return ResourceManager.GetString("IgssCalendarRequest", resourceCulture); }
        }

        internal static string InitModemTest {
            get { return ResourceManager.GetString("InitModemTest", resourceCulture); }
        }

        internal static string Insert {
            get { return ResourceManager.GetString("Insert", resourceCulture); }
        }

        internal static string LicenseMonitorOneHourStart {
            get { return ResourceManager.GetString("LicenseMonitorOneHourStart", resourceCulture); }
        }

        internal static string LicenseMonitorOneHourStop {
            get { return ResourceManager.GetString("LicenseMonitorOneHourStop", resourceCulture); }
        }

        internal static string LicenseNotFound {
            get { return ResourceManager.GetString("LicenseNotFound", resourceCulture); }
        }

        internal static string LoadingBackup {
            get { return ResourceManager.GetString("LoadingBackup", resourceCulture); }
        }

        internal static string LoadingUpdatedConf {
            get { return ResourceManager.GetString("LoadingUpdatedConf", resourceCulture); }
        }

        internal static string LocalTime_ {
            get { return ResourceManager.GetString("LocalTime_", resourceCulture); }
        }

        internal static string MainCalendar {
            get { return ResourceManager.GetString("MainCalendar", resourceCulture); }
        }

        internal static string MaximizeRibbonText {
            get { return ResourceManager.GetString("MaximizeRibbonText", resourceCulture); }
        }

        internal static string MinimizeRibbonText {
            get { return ResourceManager.GetString("MinimizeRibbonText", resourceCulture); }
        }

        internal static string MonitorActive {
            get { return ResourceManager.GetString("MonitorActive", resourceCulture); }
        }

        internal static string MonitorAutoRestarted {
            get { return ResourceManager.GetString("MonitorAutoRestarted", resourceCulture); }
        }

        internal static string MonitorWillNotSend {
            get { return ResourceManager.GetString("MonitorWillNotSend", resourceCulture); }
        }

        internal static string MonitorWillStop {
            get { return ResourceManager.GetString("MonitorWillStop", resourceCulture); }
        }

        internal static string MovedToCalendar {
            get { return ResourceManager.GetString("MovedToCalendar", resourceCulture); }
        }

        internal static string NetworkDown {
            get { return ResourceManager.GetString("NetworkDown", resourceCulture); }
        }

        internal static string Never {
            get { return ResourceManager.GetString("Never", resourceCulture); }
        }

        internal static string NewConfNotWhileActive {
            get { return ResourceManager.GetString("NewConfNotWhileActive", resourceCulture); }
        }

        internal static string NewDuty {
            get { return ResourceManager.GetString("NewDuty", resourceCulture); }
        }

        internal static string No {
            get { return ResourceManager.GetString("No", resourceCulture); }
        }

        internal static string NoSharedAccess {
            get { return ResourceManager.GetString("NoSharedAccess", resourceCulture); }
        }

        internal static string NotActive {
            get { return ResourceManager.GetString("NotActive", resourceCulture); }
        }

        internal static string NoteBackup {
            get { return ResourceManager.GetString("NoteBackup", resourceCulture); }
        }

        internal static string NotifierActiveIn {
            get { return ResourceManager.GetString("NotifierActiveIn", resourceCulture); }
        }

        internal static string NumberSmsText {
            get { return ResourceManager.GetString("NumberSmsText", resourceCulture); }
        }

        internal static string Number_ {
            get { return ResourceManager.GetString("Number_", resourceCulture); }
        }

        internal static string OR_ {
            get { return ResourceManager.GetString("OR_", resourceCulture); }
        }

        internal static string ObjectName_ {
            get { return ResourceManager.GetString("ObjectName_", resourceCulture); }
        }

        internal static string ObjectSmsText {
            get { return ResourceManager.GetString("ObjectSmsText", resourceCulture); }
        }

        internal static string Object_ {
            get { return ResourceManager.GetString("Object_", resourceCulture); }
        }

        internal static string OpenAMSConf {
            get { return ResourceManager.GetString("OpenAMSConf", resourceCulture); }
        }

        internal static string OpenAlarmView {
            get { return ResourceManager.GetString("OpenAlarmView", resourceCulture); }
        }

        internal static string Operators {
            get { return ResourceManager.GetString("Operators", resourceCulture); }
        }

        internal static string PlanChangeLockedMessage {
            get { return ResourceManager.GetString("PlanChangeLockedMessage", resourceCulture); }
        }

        internal static string PlanChangeRecurMessage {
            get { return ResourceManager.GetString("PlanChangeRecurMessage", resourceCulture); }
        }

        internal static string PleaseAddFilter {
            get { return ResourceManager.GetString("PleaseAddFilter", resourceCulture); }
        }

        internal static string PleaseContact7T {
            get { return ResourceManager.GetString("PleaseContact7T", resourceCulture); }
        }

        internal static string PleaseRestartWhenShared {
            get { return ResourceManager.GetString("PleaseRestartWhenShared", resourceCulture); }
        }

        internal static string PleaseSetFilterName {
            get { return ResourceManager.GetString("PleaseSetFilterName", resourceCulture); }
        }

        internal static string PortMustBeSet {
            get { return ResourceManager.GetString("PortMustBeSet", resourceCulture); }
        }

        internal static string PressF1 {
            get { return ResourceManager.GetString("PressF1", resourceCulture); }
        }

        internal static string Primary {
            get { return ResourceManager.GetString("Primary", resourceCulture); }
        }

        internal static string PrioritySmsText {
            get { return ResourceManager.GetString("PrioritySmsText", resourceCulture); }
        }

        internal static string Priority_ {
            get { return ResourceManager.GetString("Priority_", resourceCulture); }
        }

        internal static string QatAddItemText {
            get { return ResourceManager.GetString("QatAddItemText", resourceCulture); }
        }

        internal static string QatCustomizeText {
            get { return ResourceManager.GetString("QatCustomizeText", resourceCulture); }
        }

        internal static string QatDialogAddButton {
            get { return ResourceManager.GetString("QatDialogAddButton", resourceCulture); }
        }

        internal static string QatDialogCancelButton {
            get { return ResourceManager.GetString("QatDialogCancelButton", resourceCulture); }
        }

        internal static string QatDialogCaption {
            get { return ResourceManager.GetString("QatDialogCaption", resourceCulture); }
        }

        internal static string QatDialogCategoriesLabel {
            get { return ResourceManager.GetString("QatDialogCategoriesLabel", resourceCulture); }
        }

        internal static string QatDialogOkButton {
            get { return ResourceManager.GetString("QatDialogOkButton", resourceCulture); }
        }

        internal static string QatDialogPlacementCheckbox {
            get { return ResourceManager.GetString("QatDialogPlacementCheckbox", resourceCulture); }
        }

        internal static string QatDialogRemoveButton {
            get { return ResourceManager.GetString("QatDialogRemoveButton", resourceCulture); }
        }

        internal static string QatPlaceAboveRibbonText {
            get { return ResourceManager.GetString("QatPlaceAboveRibbonText", resourceCulture); }
        }

        internal static string QatPlaceBelowRibbonText {
            get { return ResourceManager.GetString("QatPlaceBelowRibbonText", resourceCulture); }
        }

        internal static string QatRemoveItemText {
            get { return ResourceManager.GetString("QatRemoveItemText", resourceCulture); }
        }

        internal static string Reference {
            get { return ResourceManager.GetString("Reference", resourceCulture); }
        }

        internal static string SMSCalendarEnd {
            get { return ResourceManager.GetString("SMSCalendarEnd", resourceCulture); }
        }

        internal static string SMSCalendarHead {
            get { return ResourceManager.GetString("SMSCalendarHead", resourceCulture); }
        }

        internal static string SMSFailure {
            get { return ResourceManager.GetString("SMSFailure", resourceCulture); }
        }

        internal static string SMSInitalizeFailure {
            get { return ResourceManager.GetString("SMSInitalizeFailure", resourceCulture); }
        }

        internal static string SMSNoCalendars {
            get { return ResourceManager.GetString("SMSNoCalendars", resourceCulture); }
        }

        internal static string SMSSuccess {
            get { return ResourceManager.GetString("SMSSuccess", resourceCulture); }
        }

        internal static string SMSTest {
            get { return ResourceManager.GetString("SMSTest", resourceCulture); }
        }

        internal static string SMSTestHeader {
            get { return ResourceManager.GetString("SMSTestHeader", resourceCulture); }
        }

        internal static string Save {
            get { return ResourceManager.GetString("Save", resourceCulture); }
        }

        internal static string SaveAMSConfiguration {
            get { return ResourceManager.GetString("SaveAMSConfiguration", resourceCulture); }
        }

        internal static string SaveBeforeExit {
            get { return ResourceManager.GetString("SaveBeforeExit", resourceCulture); }
        }

        internal static string SaveChanges {
            get { return ResourceManager.GetString("SaveChanges", resourceCulture); }
        }

        internal static string SaveThisFilter {
            get { return ResourceManager.GetString("SaveThisFilter", resourceCulture); }
        }

        internal static string SaveThisServer {
            get { return ResourceManager.GetString("SaveThisServer", resourceCulture); }
        }

        internal static string SelectedGroupFilterBlock {
            get { return ResourceManager.GetString("SelectedGroupFilterBlock", resourceCulture); }
        }

        internal static string SelectedGroupFilterPass {
            get { return ResourceManager.GetString("SelectedGroupFilterPass", resourceCulture); }
        }

        internal static string Server {
            get { return ResourceManager.GetString("Server", resourceCulture); }
        }

        internal static string ServerConfiguration {
            get { return ResourceManager.GetString("ServerConfiguration", resourceCulture); }
        }

        internal static string ServerWithName {
            get { return ResourceManager.GetString("ServerWithName", resourceCulture); }
        }

        internal static string SmsNoCommands {
            get { return ResourceManager.GetString("SmsNoCommands", resourceCulture); }
        }

        internal static string SmsYourDuties {
            get { return ResourceManager.GetString("SmsYourDuties", resourceCulture); }
        }

        internal static string SmsYourDutyOn {
            get { return ResourceManager.GetString("SmsYourDutyOn", resourceCulture); }
        }

        internal static string SpecificationsAlarmFilterOut {
            get { return ResourceManager.GetString("SpecificationsAlarmFilterOut", resourceCulture); }
        }

        internal static string SpecificationsAlarmFilterPass {
            get { return ResourceManager.GetString("SpecificationsAlarmFilterPass", resourceCulture); }
        }

        internal static string StateSmsText {
            get { return ResourceManager.GetString("StateSmsText", resourceCulture); }
        }

        internal static string State_ {
            get { return ResourceManager.GetString("State_", resourceCulture); }
        }

        internal static string StationSmsText {
            get { return ResourceManager.GetString("StationSmsText", resourceCulture); }
        }

        internal static string Station_ {
            get { return ResourceManager.GetString("Station_", resourceCulture); }
        }

        internal static string Status_ {
            get { return ResourceManager.GetString("Status_", resourceCulture); }
        }

        internal static string StopMonitor {
            get { return ResourceManager.GetString("StopMonitor", resourceCulture); }
        }

        internal static string TestNotPossible {
            get { return ResourceManager.GetString("TestNotPossible", resourceCulture); }
        }

        internal static string TextSmsText {
            get { return ResourceManager.GetString("TextSmsText", resourceCulture); }
        }

        internal static string TheChangesInConf {
            get { return ResourceManager.GetString("TheChangesInConf", resourceCulture); }
        }

        internal static string ThereAre_ {
            get { return ResourceManager.GetString("ThereAre_", resourceCulture); }
        }

        internal static string ThereIsOneNewAlarm {
            get { return ResourceManager.GetString("ThereIsOneNewAlarm", resourceCulture); }
        }

        internal static string ThereIsSMSAlarm {
            get { return ResourceManager.GetString("ThereIsSMSAlarm", resourceCulture); }
        }

        internal static string ThisEmailAMSGenerated_ {
            get { return ResourceManager.GetString("ThisEmailAMSGenerated_", resourceCulture); }
        }

        internal static string TimeSmsText {
            get { return ResourceManager.GetString("TimeSmsText", resourceCulture); }
        }

        internal static string Today_ {
            get { return ResourceManager.GetString("Today_", resourceCulture); }
        }

        internal static string UTCTime_ {
            get { return ResourceManager.GetString("UTCTime_", resourceCulture); }
        }

        internal static string UnableToFindLicense {
            get { return ResourceManager.GetString("UnableToFindLicense", resourceCulture); }
        }

        internal static string Undefined {
            get { return ResourceManager.GetString("Undefined", resourceCulture); }
        }

        internal static string UseArrowKeys {
            get { return ResourceManager.GetString("UseArrowKeys", resourceCulture); }
        }

        internal static string Value {
            get { return ResourceManager.GetString("Value", resourceCulture); }
        }

        internal static string Version {
            get { return ResourceManager.GetString("Version", resourceCulture); }
        }

        internal static string WarnIGSSCalObj {
            get { return ResourceManager.GetString("WarnIGSSCalObj", resourceCulture); }
        }

        internal static string Warning {
            get { return ResourceManager.GetString("Warning", resourceCulture); }
        }

        internal static string Warning_ {
            get { return ResourceManager.GetString("Warning_", resourceCulture); }
        }

        internal static string WorstSmsText {
            get { return ResourceManager.GetString("WorstSmsText", resourceCulture); }
        }

        internal static string WorstValue_ {
            get { return ResourceManager.GetString("WorstValue_", resourceCulture); }
        }

        internal static string _ReRaisesAlarm_ {
            get { return ResourceManager.GetString("_ReRaisesAlarm_", resourceCulture); }
        }

        internal static string _couldNotBeFound_ {
            get { return ResourceManager.GetString("_couldNotBeFound_", resourceCulture); }
        }

        internal static string _failed {
            get { return ResourceManager.GetString("_failed", resourceCulture); }
        }

        internal static string _filtersAlarm_ {
            get { return ResourceManager.GetString("_filtersAlarm_", resourceCulture); }
        }

        internal static string _group_ {
            get { return ResourceManager.GetString("_group_", resourceCulture); }
        }

        internal static string _hours {
            get { return ResourceManager.GetString("_hours", resourceCulture); }
        }

        internal static string _in_ {
            get { return ResourceManager.GetString("_in_", resourceCulture); }
        }

        internal static string _newAlarms {
            get { return ResourceManager.GetString("_newAlarms", resourceCulture); }
        }

        internal static string _none_ {
            get { return ResourceManager.GetString("_none_", resourceCulture); }
        }

        internal static string _notSaved {
            get { return ResourceManager.GetString("_notSaved", resourceCulture); }
        }

        internal static string _of_ {
            get { return ResourceManager.GetString("_of_", resourceCulture); }
        }

        internal static string _raisesNewAlarm_ {
            get { return ResourceManager.GetString("_raisesNewAlarm_", resourceCulture); }
        }

        internal static string _sec {
            get { return ResourceManager.GetString("_sec", resourceCulture); }
        }

        internal static System.Drawing.Icon activateEngine {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("activateEngine", resourceCulture))); }
        }

        internal static System.Drawing.Icon activateEngineSmall {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("activateEngineSmall", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap activeserver16 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("activeserver16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap alarmviasta32 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("alarmviasta32", resourceCulture))); }
        }

        internal static string alreadyExists {
            get { return ResourceManager.GetString("alreadyExists", resourceCulture); }
        }

        internal static System.Drawing.Bitmap blank16 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("blank16", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap cellphone32 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cellphone32", resourceCulture))); }
        }

        internal static string daySms {
            get { return ResourceManager.GetString("daySms", resourceCulture); }
        }

        internal static string daysSms {
            get { return ResourceManager.GetString("daysSms", resourceCulture); }
        }

        internal static string eitherHostOrIP {
            get { return ResourceManager.GetString("eitherHostOrIP", resourceCulture); }
        }

        internal static string empty {
            get { return ResourceManager.GetString("empty", resourceCulture); }
        }

        internal static System.Drawing.Bitmap eventlog32 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("eventlog32", resourceCulture))); }
        }

        internal static string fromConf {
            get { return ResourceManager.GetString("fromConf", resourceCulture); }
        }

        internal static string hourSms {
            get { return ResourceManager.GetString("hourSms", resourceCulture); }
        }

        internal static string hoursSms {
            get { return ResourceManager.GetString("hoursSms", resourceCulture); }
        }

        internal static System.Drawing.Bitmap inactiveserver16 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("inactiveserver16", resourceCulture))); }
        }

        internal static string loaded {
            get { return ResourceManager.GetString("loaded", resourceCulture); }
        }

        internal static string minuteSms {
            get { return ResourceManager.GetString("minuteSms", resourceCulture); }
        }

        internal static string minutesSms {
            get { return ResourceManager.GetString("minutesSms", resourceCulture); }
        }

        internal static string notAdded {
            get { return ResourceManager.GetString("notAdded", resourceCulture); }
        }

        internal static System.Drawing.Bitmap notifierClose {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("notifierClose", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap notifierSkin {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("notifierSkin", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap optionsOfficeBack {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("optionsOfficeBack", resourceCulture))); }
        }

        internal static string ready {
            get { return ResourceManager.GetString("ready", resourceCulture); }
        }

        internal static System.Drawing.Bitmap remotemobile {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("remotemobile", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap service32 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("service32", resourceCulture))); }
        }

        internal static string shortBackup {
            get { return ResourceManager.GetString("shortBackup", resourceCulture); }
        }

        internal static string shortPrimary {
            get { return ResourceManager.GetString("shortPrimary", resourceCulture); }
        }

        internal static string shortReference {
            get { return ResourceManager.GetString("shortReference", resourceCulture); }
        }

        internal static System.Drawing.Bitmap supervisor32 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("supervisor32", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap vistaUser32 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("vistaUser32", resourceCulture))); }
        }

        internal static string wasNotFoundInIGSS {
            get { return ResourceManager.GetString("wasNotFoundInIGSS", resourceCulture); }
        }
    }
}
