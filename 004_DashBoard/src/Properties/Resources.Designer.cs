//------------------------------------------------------------------------------
// Strongly-typed access to Resources.resx: the part's texts and (blank placeholder) images.
//------------------------------------------------------------------------------

namespace DashBoard.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DashBoard.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ATIX_ANA_ACT {
            get {
                return ResourceManager.GetString("ATIX_ANA_ACT", resourceCulture);
            }
        }

        internal static string ATIX_ANA_ALMIN {
            get {
                return ResourceManager.GetString("ATIX_ANA_ALMIN", resourceCulture);
            }
        }

        internal static string ATIX_ANA_ALMOUT {
            get {
                return ResourceManager.GetString("ATIX_ANA_ALMOUT", resourceCulture);
            }
        }

        internal static string ATIX_ANA_HAL {
            get {
                return ResourceManager.GetString("ATIX_ANA_HAL", resourceCulture);
            }
        }

        internal static string ATIX_ANA_HLM {
            get {
                return ResourceManager.GetString("ATIX_ANA_HLM", resourceCulture);
            }
        }

        internal static string ATIX_ANA_HSCAL {
            get {
                return ResourceManager.GetString("ATIX_ANA_HSCAL", resourceCulture);
            }
        }

        internal static string ATIX_ANA_LAL {
            get {
                return ResourceManager.GetString("ATIX_ANA_LAL", resourceCulture);
            }
        }

        internal static string ATIX_ANA_LLM {
            get {
                return ResourceManager.GetString("ATIX_ANA_LLM", resourceCulture);
            }
        }

        internal static string ATIX_ANA_LSCAL {
            get {
                return ResourceManager.GetString("ATIX_ANA_LSCAL", resourceCulture);
            }
        }

        internal static string ATIX_ANA_SETP {
            get {
                return ResourceManager.GetString("ATIX_ANA_SETP", resourceCulture);
            }
        }

        internal static string ATIX_CNT_CNT {
            get {
                return ResourceManager.GetString("ATIX_CNT_CNT", resourceCulture);
            }
        }

        internal static string ATIX_CNT_DIGCMD {
            get {
                return ResourceManager.GetString("ATIX_CNT_DIGCMD", resourceCulture);
            }
        }

        internal static string ATIX_CNT_LIMIT {
            get {
                return ResourceManager.GetString("ATIX_CNT_LIMIT", resourceCulture);
            }
        }

        internal static string ATIX_CNT_PRESET {
            get {
                return ResourceManager.GetString("ATIX_CNT_PRESET", resourceCulture);
            }
        }

        internal static string ATIX_DIG_ALMIN {
            get {
                return ResourceManager.GetString("ATIX_DIG_ALMIN", resourceCulture);
            }
        }

        internal static string ATIX_DIG_ALMOUT {
            get {
                return ResourceManager.GetString("ATIX_DIG_ALMOUT", resourceCulture);
            }
        }

        internal static string ATIX_DIG_ANAVAL {
            get {
                return ResourceManager.GetString("ATIX_DIG_ANAVAL", resourceCulture);
            }
        }

        internal static string ATIX_DIG_CMD {
            get {
                return ResourceManager.GetString("ATIX_DIG_CMD", resourceCulture);
            }
        }

        internal static string ATIX_DIG_ST {
            get {
                return ResourceManager.GetString("ATIX_DIG_ST", resourceCulture);
            }
        }

        internal static string ATIX_STR_STRING {
            get {
                return ResourceManager.GetString("ATIX_STR_STRING", resourceCulture);
            }
        }

        internal static string ATIX_TAB_TABLE {
            get {
                return ResourceManager.GetString("ATIX_TAB_TABLE", resourceCulture);
            }
        }

        internal static string IDS_ALARM {
            get {
                return ResourceManager.GetString("IDS_ALARM", resourceCulture);
            }
        }

        internal static string IDS_ALARMS {
            get {
                return ResourceManager.GetString("IDS_ALARMS", resourceCulture);
            }
        }

        internal static string IDS_ALARM_ACKNOWLEDGED {
            get {
                return ResourceManager.GetString("IDS_ALARM_ACKNOWLEDGED", resourceCulture);
            }
        }

        internal static string IDS_ALARM_AVR_DURATION {
            get {
                return ResourceManager.GetString("IDS_ALARM_AVR_DURATION", resourceCulture);
            }
        }

        internal static string IDS_ALARM_COUNT {
            get {
                return ResourceManager.GetString("IDS_ALARM_COUNT", resourceCulture);
            }
        }

        internal static string IDS_ALARM_DAILY_AVR {
            get {
                return ResourceManager.GetString("IDS_ALARM_DAILY_AVR", resourceCulture);
            }
        }

        internal static string IDS_ALARM_DURATION {
            get {
                return ResourceManager.GetString("IDS_ALARM_DURATION", resourceCulture);
            }
        }

        internal static string IDS_ALARM_ENDED {
            get {
                return ResourceManager.GetString("IDS_ALARM_ENDED", resourceCulture);
            }
        }

        internal static string IDS_ALARM_NO {
            get {
                return ResourceManager.GetString("IDS_ALARM_NO", resourceCulture);
            }
        }

        internal static string IDS_ALARM_STARTED {
            get {
                return ResourceManager.GetString("IDS_ALARM_STARTED", resourceCulture);
            }
        }

        internal static string IDS_ALARM_WORST {
            get {
                return ResourceManager.GetString("IDS_ALARM_WORST", resourceCulture);
            }
        }

        internal static string IDS_AREAS {
            get {
                return ResourceManager.GetString("IDS_AREAS", resourceCulture);
            }
        }

        internal static string IDS_AUDIT_VIEW_NONE {
            get {
                return ResourceManager.GetString("IDS_AUDIT_VIEW_NONE", resourceCulture);
            }
        }

        internal static string IDS_BRFILT_IS {
            get {
                return ResourceManager.GetString("IDS_BRFILT_IS", resourceCulture);
            }
        }

        internal static string IDS_BRFILT_UNLIM {
            get {
                return ResourceManager.GetString("IDS_BRFILT_UNLIM", resourceCulture);
            }
        }

        internal static string IDS_BRHEAD_AREA {
            get {
                return ResourceManager.GetString("IDS_BRHEAD_AREA", resourceCulture);
            }
        }

        internal static string IDS_BRHEAD_ATOM {
            get {
                return ResourceManager.GetString("IDS_BRHEAD_ATOM", resourceCulture);
            }
        }

        internal static string IDS_BRHEAD_DESCR {
            get {
                return ResourceManager.GetString("IDS_BRHEAD_DESCR", resourceCulture);
            }
        }

        internal static string IDS_BRHEAD_OBJECT {
            get {
                return ResourceManager.GetString("IDS_BRHEAD_OBJECT", resourceCulture);
            }
        }

        internal static string IDS_BRHEAD_RED {
            get {
                return ResourceManager.GetString("IDS_BRHEAD_RED", resourceCulture);
            }
        }

        internal static string IDS_BRHEAD_TYPE {
            get {
                return ResourceManager.GetString("IDS_BRHEAD_TYPE", resourceCulture);
            }
        }

        internal static string IDS_CAP_ALARM_TRENDS {
            get {
                return ResourceManager.GetString("IDS_CAP_ALARM_TRENDS", resourceCulture);
            }
        }

        internal static string IDS_CAP_AUDITTRAIL {
            get {
                return ResourceManager.GetString("IDS_CAP_AUDITTRAIL", resourceCulture);
            }
        }

        internal static string IDS_CAP_GRAPH {
            get {
                return ResourceManager.GetString("IDS_CAP_GRAPH", resourceCulture);
            }
        }

        internal static string IDS_CAP_LOGDATA {
            get {
                return ResourceManager.GetString("IDS_CAP_LOGDATA", resourceCulture);
            }
        }

        internal static string IDS_CAP_MEMO {
            get {
                return ResourceManager.GetString("IDS_CAP_MEMO", resourceCulture);
            }
        }

        internal static string IDS_CAP_ONLINE {
            get {
                return ResourceManager.GetString("IDS_CAP_ONLINE", resourceCulture);
            }
        }

        internal static string IDS_CAP_RED_DATA {
            get {
                return ResourceManager.GetString("IDS_CAP_RED_DATA", resourceCulture);
            }
        }

        internal static string IDS_CAP_WEB_BROWSER {
            get {
                return ResourceManager.GetString("IDS_CAP_WEB_BROWSER", resourceCulture);
            }
        }

        internal static string IDS_DATASRC_BCL {
            get {
                return ResourceManager.GetString("IDS_DATASRC_BCL", resourceCulture);
            }
        }

        internal static string IDS_DATASRC_DAY {
            get {
                return ResourceManager.GetString("IDS_DATASRC_DAY", resourceCulture);
            }
        }

        internal static string IDS_DATASRC_HOUR {
            get {
                return ResourceManager.GetString("IDS_DATASRC_HOUR", resourceCulture);
            }
        }

        internal static string IDS_DATASRC_LOG {
            get {
                return ResourceManager.GetString("IDS_DATASRC_LOG", resourceCulture);
            }
        }

        internal static string IDS_DATASRC_MONTH {
            get {
                return ResourceManager.GetString("IDS_DATASRC_MONTH", resourceCulture);
            }
        }

        internal static string IDS_DATASRC_ONLINE {
            get {
                return ResourceManager.GetString("IDS_DATASRC_ONLINE", resourceCulture);
            }
        }

        internal static string IDS_DIAGRAM {
            get {
                return ResourceManager.GetString("IDS_DIAGRAM", resourceCulture);
            }
        }

        internal static string IDS_DIAGRAMS {
            get {
                return ResourceManager.GetString("IDS_DIAGRAMS", resourceCulture);
            }
        }

        internal static string IDS_DR_ACT {
            get {
                return ResourceManager.GetString("IDS_DR_ACT", resourceCulture);
            }
        }

        internal static string IDS_DR_AVG {
            get {
                return ResourceManager.GetString("IDS_DR_AVG", resourceCulture);
            }
        }

        internal static string IDS_DR_CHG {
            get {
                return ResourceManager.GetString("IDS_DR_CHG", resourceCulture);
            }
        }

        internal static string IDS_DR_DIF {
            get {
                return ResourceManager.GetString("IDS_DR_DIF", resourceCulture);
            }
        }

        internal static string IDS_DR_MAX {
            get {
                return ResourceManager.GetString("IDS_DR_MAX", resourceCulture);
            }
        }

        internal static string IDS_DR_MIN {
            get {
                return ResourceManager.GetString("IDS_DR_MIN", resourceCulture);
            }
        }

        internal static string IDS_DR_SUM {
            get {
                return ResourceManager.GetString("IDS_DR_SUM", resourceCulture);
            }
        }

        internal static string IDS_ERR_COPYFAILED {
            get {
                return ResourceManager.GetString("IDS_ERR_COPYFAILED", resourceCulture);
            }
        }

        internal static string IDS_ERR_DELETEFAILED {
            get {
                return ResourceManager.GetString("IDS_ERR_DELETEFAILED", resourceCulture);
            }
        }

        internal static string IDS_ERR_FAILEDCONF1 {
            get {
                return ResourceManager.GetString("IDS_ERR_FAILEDCONF1", resourceCulture);
            }
        }

        internal static string IDS_ERR_FAILEDCONF2 {
            get {
                return ResourceManager.GetString("IDS_ERR_FAILEDCONF2", resourceCulture);
            }
        }

        internal static string IDS_ERR_FAILEDCONF3 {
            get {
                return ResourceManager.GetString("IDS_ERR_FAILEDCONF3", resourceCulture);
            }
        }

        internal static string IDS_ERR_FILEDOESNOTEXIST {
            get {
                return ResourceManager.GetString("IDS_ERR_FILEDOESNOTEXIST", resourceCulture);
            }
        }

        internal static string IDS_ERR_LOADFAILED {
            get {
                return ResourceManager.GetString("IDS_ERR_LOADFAILED", resourceCulture);
            }
        }

        internal static string IDS_ERR_RENAMEFAILED {
            get {
                return ResourceManager.GetString("IDS_ERR_RENAMEFAILED", resourceCulture);
            }
        }

        internal static string IDS_ERR_SAVEFAILED {
            get {
                return ResourceManager.GetString("IDS_ERR_SAVEFAILED", resourceCulture);
            }
        }

        internal static string IDS_ETYPE_ANA {
            get {
                return ResourceManager.GetString("IDS_ETYPE_ANA", resourceCulture);
            }
        }

        internal static string IDS_ETYPE_CNT {
            get {
                return ResourceManager.GetString("IDS_ETYPE_CNT", resourceCulture);
            }
        }

        internal static string IDS_ETYPE_DIG {
            get {
                return ResourceManager.GetString("IDS_ETYPE_DIG", resourceCulture);
            }
        }

        internal static string IDS_ETYPE_STR {
            get {
                return ResourceManager.GetString("IDS_ETYPE_STR", resourceCulture);
            }
        }

        internal static string IDS_ETYPE_TAB {
            get {
                return ResourceManager.GetString("IDS_ETYPE_TAB", resourceCulture);
            }
        }

        internal static string IDS_FOOT_PAGE {
            get {
                return ResourceManager.GetString("IDS_FOOT_PAGE", resourceCulture);
            }
        }

        internal static string IDS_FROZEN_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FROZEN_CAPTION", resourceCulture);
            }
        }

        internal static string IDS_HEAD_AREA {
            get {
                return ResourceManager.GetString("IDS_HEAD_AREA", resourceCulture);
            }
        }

        internal static string IDS_HEAD_ATOM {
            get {
                return ResourceManager.GetString("IDS_HEAD_ATOM", resourceCulture);
            }
        }

        internal static string IDS_HEAD_DATE {
            get {
                return ResourceManager.GetString("IDS_HEAD_DATE", resourceCulture);
            }
        }

        internal static string IDS_HEAD_DELDASH {
            get {
                return ResourceManager.GetString("IDS_HEAD_DELDASH", resourceCulture);
            }
        }

        internal static string IDS_HEAD_DELWIDGET {
            get {
                return ResourceManager.GetString("IDS_HEAD_DELWIDGET", resourceCulture);
            }
        }

        internal static string IDS_HEAD_DESCR {
            get {
                return ResourceManager.GetString("IDS_HEAD_DESCR", resourceCulture);
            }
        }

        internal static string IDS_HEAD_NAME {
            get {
                return ResourceManager.GetString("IDS_HEAD_NAME", resourceCulture);
            }
        }

        internal static string IDS_HEAD_OUT {
            get {
                return ResourceManager.GetString("IDS_HEAD_OUT", resourceCulture);
            }
        }

        internal static string IDS_HEAD_QUAL {
            get {
                return ResourceManager.GetString("IDS_HEAD_QUAL", resourceCulture);
            }
        }

        internal static string IDS_HEAD_RED {
            get {
                return ResourceManager.GetString("IDS_HEAD_RED", resourceCulture);
            }
        }

        internal static string IDS_HEAD_SOURCE {
            get {
                return ResourceManager.GetString("IDS_HEAD_SOURCE", resourceCulture);
            }
        }

        internal static string IDS_HEAD_TIME {
            get {
                return ResourceManager.GetString("IDS_HEAD_TIME", resourceCulture);
            }
        }

        internal static string IDS_HEAD_USER {
            get {
                return ResourceManager.GetString("IDS_HEAD_USER", resourceCulture);
            }
        }

        internal static string IDS_HEAD_VALUE {
            get {
                return ResourceManager.GetString("IDS_HEAD_VALUE", resourceCulture);
            }
        }

        internal static string IDS_MEMO_FILECREATEERROR {
            get {
                return ResourceManager.GetString("IDS_MEMO_FILECREATEERROR", resourceCulture);
            }
        }

        internal static string IDS_MEMO_FILEREADERROR {
            get {
                return ResourceManager.GetString("IDS_MEMO_FILEREADERROR", resourceCulture);
            }
        }

        internal static string IDS_NO_ALARMS {
            get {
                return ResourceManager.GetString("IDS_NO_ALARMS", resourceCulture);
            }
        }

        internal static string IDS_OVERVIEW {
            get {
                return ResourceManager.GetString("IDS_OVERVIEW", resourceCulture);
            }
        }

        internal static string IDS_PERIOD_TODAY {
            get {
                return ResourceManager.GetString("IDS_PERIOD_TODAY", resourceCulture);
            }
        }

        internal static string IDS_PERIOD_TOMORROW {
            get {
                return ResourceManager.GetString("IDS_PERIOD_TOMORROW", resourceCulture);
            }
        }

        internal static string IDS_PERIOD_YESTERDAY {
            get {
                return ResourceManager.GetString("IDS_PERIOD_YESTERDAY", resourceCulture);
            }
        }

        internal static string IDS_PGRS_ATOM_FAILED {
            get {
                return ResourceManager.GetString("IDS_PGRS_ATOM_FAILED", resourceCulture);
            }
        }

        internal static string IDS_PGRS_ATOM_START {
            get {
                return ResourceManager.GetString("IDS_PGRS_ATOM_START", resourceCulture);
            }
        }

        internal static string IDS_PGRS_BCL {
            get {
                return ResourceManager.GetString("IDS_PGRS_BCL", resourceCulture);
            }
        }

        internal static string IDS_PGRS_BCL_FAILED {
            get {
                return ResourceManager.GetString("IDS_PGRS_BCL_FAILED", resourceCulture);
            }
        }

        internal static string IDS_PGRS_CANCELED {
            get {
                return ResourceManager.GetString("IDS_PGRS_CANCELED", resourceCulture);
            }
        }

        internal static string IDS_PGRS_CONFIG_FAILED {
            get {
                return ResourceManager.GetString("IDS_PGRS_CONFIG_FAILED", resourceCulture);
            }
        }

        internal static string IDS_PGRS_CONFIG_START {
            get {
                return ResourceManager.GetString("IDS_PGRS_CONFIG_START", resourceCulture);
            }
        }

        internal static string IDS_PGRS_DONE {
            get {
                return ResourceManager.GetString("IDS_PGRS_DONE", resourceCulture);
            }
        }

        internal static string IDS_PGRS_HDM {
            get {
                return ResourceManager.GetString("IDS_PGRS_HDM", resourceCulture);
            }
        }

        internal static string IDS_PGRS_HDM_FAILED {
            get {
                return ResourceManager.GetString("IDS_PGRS_HDM_FAILED", resourceCulture);
            }
        }

        internal static string IDS_PGRS_LOG {
            get {
                return ResourceManager.GetString("IDS_PGRS_LOG", resourceCulture);
            }
        }

        internal static string IDS_PGRS_LOG_FAILED {
            get {
                return ResourceManager.GetString("IDS_PGRS_LOG_FAILED", resourceCulture);
            }
        }

        internal static string IDS_PGRS_ONLINE {
            get {
                return ResourceManager.GetString("IDS_PGRS_ONLINE", resourceCulture);
            }
        }

        internal static string IDS_PGRS_ONLINE_FAILED {
            get {
                return ResourceManager.GetString("IDS_PGRS_ONLINE_FAILED", resourceCulture);
            }
        }

        internal static string IDS_PGRS_TABLE_FAILED {
            get {
                return ResourceManager.GetString("IDS_PGRS_TABLE_FAILED", resourceCulture);
            }
        }

        internal static string IDS_PGRS_TABLE_START {
            get {
                return ResourceManager.GetString("IDS_PGRS_TABLE_START", resourceCulture);
            }
        }

        internal static string IDS_PGRS_UNIT_FAILED {
            get {
                return ResourceManager.GetString("IDS_PGRS_UNIT_FAILED", resourceCulture);
            }
        }

        internal static string IDS_PGRS_UNIT_START {
            get {
                return ResourceManager.GetString("IDS_PGRS_UNIT_START", resourceCulture);
            }
        }

        internal static string IDS_PGRS_USER_FAILED {
            get {
                return ResourceManager.GetString("IDS_PGRS_USER_FAILED", resourceCulture);
            }
        }

        internal static string IDS_PGRS_USER_START {
            get {
                return ResourceManager.GetString("IDS_PGRS_USER_START", resourceCulture);
            }
        }

        internal static string IDS_PREFIX_BCL {
            get {
                return ResourceManager.GetString("IDS_PREFIX_BCL", resourceCulture);
            }
        }

        internal static string IDS_PREFIX_DAY {
            get {
                return ResourceManager.GetString("IDS_PREFIX_DAY", resourceCulture);
            }
        }

        internal static string IDS_PREFIX_HOUR {
            get {
                return ResourceManager.GetString("IDS_PREFIX_HOUR", resourceCulture);
            }
        }

        internal static string IDS_PREFIX_MONTH {
            get {
                return ResourceManager.GetString("IDS_PREFIX_MONTH", resourceCulture);
            }
        }

        internal static string IDS_SCRDUMP_HEAD {
            get {
                return ResourceManager.GetString("IDS_SCRDUMP_HEAD", resourceCulture);
            }
        }

        internal static string IDS_TIME_DAY {
            get {
                return ResourceManager.GetString("IDS_TIME_DAY", resourceCulture);
            }
        }

        internal static string IDS_TIME_DAYS {
            get {
                return ResourceManager.GetString("IDS_TIME_DAYS", resourceCulture);
            }
        }

        internal static string IDS_TIME_HOUR {
            get {
                return ResourceManager.GetString("IDS_TIME_HOUR", resourceCulture);
            }
        }

        internal static string IDS_TIME_HOURS {
            get {
                return ResourceManager.GetString("IDS_TIME_HOURS", resourceCulture);
            }
        }

        internal static string IDS_TIME_MIN {
            get {
                return ResourceManager.GetString("IDS_TIME_MIN", resourceCulture);
            }
        }

        internal static string IDS_TIME_MINUTE {
            get {
                return ResourceManager.GetString("IDS_TIME_MINUTE", resourceCulture);
            }
        }

        internal static string IDS_TIME_SEC {
            get {
                return ResourceManager.GetString("IDS_TIME_SEC", resourceCulture);
            }
        }

        internal static string IDS_TREND_ALARMS {
            get {
                return ResourceManager.GetString("IDS_TREND_ALARMS", resourceCulture);
            }
        }

        internal static string IDS_TREND_COMPARE_PERIOD {
            get {
                return ResourceManager.GetString("IDS_TREND_COMPARE_PERIOD", resourceCulture);
            }
        }

        internal static string IDS_TREND_CURRENT_PERIOD {
            get {
                return ResourceManager.GetString("IDS_TREND_CURRENT_PERIOD", resourceCulture);
            }
        }

        internal static string IDS_TREND_DURATION {
            get {
                return ResourceManager.GetString("IDS_TREND_DURATION", resourceCulture);
            }
        }

        internal static string IDS_TREND_FALLING {
            get {
                return ResourceManager.GetString("IDS_TREND_FALLING", resourceCulture);
            }
        }

        internal static string IDS_TREND_MINOR_FALL {
            get {
                return ResourceManager.GetString("IDS_TREND_MINOR_FALL", resourceCulture);
            }
        }

        internal static string IDS_TREND_MINOR_RISE {
            get {
                return ResourceManager.GetString("IDS_TREND_MINOR_RISE", resourceCulture);
            }
        }

        internal static string IDS_TREND_MOVING_AVERAGES {
            get {
                return ResourceManager.GetString("IDS_TREND_MOVING_AVERAGES", resourceCulture);
            }
        }

        internal static string IDS_TREND_NO_CHANGE {
            get {
                return ResourceManager.GetString("IDS_TREND_NO_CHANGE", resourceCulture);
            }
        }

        internal static string IDS_TREND_PER_DAY {
            get {
                return ResourceManager.GetString("IDS_TREND_PER_DAY", resourceCulture);
            }
        }

        internal static string IDS_TREND_RISING {
            get {
                return ResourceManager.GetString("IDS_TREND_RISING", resourceCulture);
            }
        }

        internal static string IDS_TREND_RUNNNING_TOTALS {
            get {
                return ResourceManager.GetString("IDS_TREND_RUNNNING_TOTALS", resourceCulture);
            }
        }

        internal static string IDS_TREND_SLOWLY_FALLING {
            get {
                return ResourceManager.GetString("IDS_TREND_SLOWLY_FALLING", resourceCulture);
            }
        }

        internal static string IDS_TREND_SLOWLY_RISING {
            get {
                return ResourceManager.GetString("IDS_TREND_SLOWLY_RISING", resourceCulture);
            }
        }

        internal static string IDS_USER_NOTE {
            get {
                return ResourceManager.GetString("IDS_USER_NOTE", resourceCulture);
            }
        }

        internal static string IDS_WARN_DELDASH {
            get {
                return ResourceManager.GetString("IDS_WARN_DELDASH", resourceCulture);
            }
        }

        internal static string IDS_WARN_DELWIDGET {
            get {
                return ResourceManager.GetString("IDS_WARN_DELWIDGET", resourceCulture);
            }
        }

        internal static string IDS_WARN_SAVECLOSE1 {
            get {
                return ResourceManager.GetString("IDS_WARN_SAVECLOSE1", resourceCulture);
            }
        }

        internal static string IDS_WARN_SAVECLOSE2 {
            get {
                return ResourceManager.GetString("IDS_WARN_SAVECLOSE2", resourceCulture);
            }
        }

        internal static string IDS_WEB_BEGIN_PROGRESS {
            get {
                return ResourceManager.GetString("IDS_WEB_BEGIN_PROGRESS", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap LINE_DASH {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LINE_DASH", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap LINE_DASHDOT {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LINE_DASHDOT", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap LINE_DASHDOTDOT {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LINE_DASHDOTDOT", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap LINE_DOT {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LINE_DOT", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap LINE_SOLID {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LINE_SOLID", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_CLOSE_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_CLOSE_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_CONFIGURATION_MODE_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_CONFIGURATION_MODE_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_DELETE_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_DELETE_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_NEW_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_NEW_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_NEW_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_NEW_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_OPEN_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_OPEN_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_PAGE_SETUP_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_PAGE_SETUP_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_PERIOD_RESET_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_PERIOD_RESET_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_PRINT_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_PRINT_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_PRINT_PREVIEW_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_PRINT_PREVIEW_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_REFRESH_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_REFRESH_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_RENAME_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_RENAME_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_SAVE_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_SAVE_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_SAVE_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_SAVE_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_SAVE_AS_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_SAVE_AS_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_VIEW_MODE_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_VIEW_MODE_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_WIDGET_AUDITTRAIL_24x24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_WIDGET_AUDITTRAIL_24x24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_WIDGET_DELETE_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_WIDGET_DELETE_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_WIDGET_GRAPH_24x24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_WIDGET_GRAPH_24x24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_WIDGET_LOGDATA_24x24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_WIDGET_LOGDATA_24x24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_WIDGET_NOTE_24x24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_WIDGET_NOTE_24x24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_WIDGET_REDUCEDDATA_24x24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_WIDGET_REDUCEDDATA_24x24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_WIDGET_SNAPSHOT_24x24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_WIDGET_SNAPSHOT_24x24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_WIDGET_WEBBROWSER_24x24 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_WIDGET_WEBBROWSER_24x24", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap PNG_MAXIMIZE {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("PNG_MAXIMIZE", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap PNG_MINIMIZE {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("PNG_MINIMIZE", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap PNG_TIMEOFFSET {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("PNG_TIMEOFFSET", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap alarmtrends {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("alarmtrends", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap canvas {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("canvas", resourceCulture)));
            }
        }

    }
}
