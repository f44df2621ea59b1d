namespace RmsMenu {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RMSMenuDefines {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RMSMenuDefines() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RmsMenu.RMSMenuDefines", typeof(RMSMenuDefines).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string IDS_ARG_MISSING {
            get {
                return ResourceManager.GetString("IDS_ARG_MISSING", resourceCulture);
            }
        }

        internal static string IDS_CHOOSE_CORRECTDATE {
            get {
                return ResourceManager.GetString("IDS_CHOOSE_CORRECTDATE", resourceCulture);
            }
        }

        internal static string IDS_CHOSEN_STARTDATE {
            get {
                return ResourceManager.GetString("IDS_CHOSEN_STARTDATE", resourceCulture);
            }
        }

        internal static string IDS_CONNECTION_ERROR {
            get {
                return ResourceManager.GetString("IDS_CONNECTION_ERROR", resourceCulture);
            }
        }

        internal static string IDS_DIFFER_EXPECTED {
            get {
                return ResourceManager.GetString("IDS_DIFFER_EXPECTED", resourceCulture);
            }
        }

        internal static string IDS_DOYOU_WISH_CHOSENDATE {
            get {
                return ResourceManager.GetString("IDS_DOYOU_WISH_CHOSENDATE", resourceCulture);
            }
        }

        internal static string IDS_ED_ARG_MISSING {
            get {
                return ResourceManager.GetString("IDS_ED_ARG_MISSING", resourceCulture);
            }
        }

        internal static string IDS_ERROR {
            get {
                return ResourceManager.GetString("IDS_ERROR", resourceCulture);
            }
        }

        internal static string IDS_EX_ARG_MISSING {
            get {
                return ResourceManager.GetString("IDS_EX_ARG_MISSING", resourceCulture);
            }
        }

        internal static string IDS_FILE_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("IDS_FILE_ALREADY_EXISTS", resourceCulture);
            }
        }

        internal static string IDS_FILE_DOESNOT_EXIST {
            get {
                return ResourceManager.GetString("IDS_FILE_DOESNOT_EXIST", resourceCulture);
            }
        }

        internal static string IDS_FILE_PATH_NOTBLANK {
            get {
                return ResourceManager.GetString("IDS_FILE_PATH_NOTBLANK", resourceCulture);
            }
        }

        internal static string IDS_GEN_REPORT_HTML {
            get {
                return ResourceManager.GetString("IDS_GEN_REPORT_HTML", resourceCulture);
            }
        }

        internal static string IDS_GEN_REPORT_PREVIEW {
            get {
                return ResourceManager.GetString("IDS_GEN_REPORT_PREVIEW", resourceCulture);
            }
        }

        internal static string IDS_GEN_REPORT_PRINT {
            get {
                return ResourceManager.GetString("IDS_GEN_REPORT_PRINT", resourceCulture);
            }
        }

        internal static string IDS_GEN_SUCCESS {
            get {
                return ResourceManager.GetString("IDS_GEN_SUCCESS", resourceCulture);
            }
        }

        internal static string IDS_INVALID_ADDSUB_VAL {
            get {
                return ResourceManager.GetString("IDS_INVALID_ADDSUB_VAL", resourceCulture);
            }
        }

        internal static string IDS_INVALID_ARG {
            get {
                return ResourceManager.GetString("IDS_INVALID_ARG", resourceCulture);
            }
        }

        internal static string IDS_INVALID_DATE {
            get {
                return ResourceManager.GetString("IDS_INVALID_DATE", resourceCulture);
            }
        }

        internal static string IDS_INVALID_HH_MM_SS_FORMAT {
            get {
                return ResourceManager.GetString("IDS_INVALID_HH_MM_SS_FORMAT", resourceCulture);
            }
        }

        internal static string IDS_MSG_FILENAMENOT_BLANK {
            get {
                return ResourceManager.GetString("IDS_MSG_FILENAMENOT_BLANK", resourceCulture);
            }
        }

        internal static string IDS_MSG_FILENOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_MSG_FILENOT_FOUND", resourceCulture);
            }
        }

        internal static string IDS_MSG_FOLDER_EXISTS {
            get {
                return ResourceManager.GetString("IDS_MSG_FOLDER_EXISTS", resourceCulture);
            }
        }

        internal static string IDS_MSG_FOLDERPATHNOT_BLANK {
            get {
                return ResourceManager.GetString("IDS_MSG_FOLDERPATHNOT_BLANK", resourceCulture);
            }
        }

        internal static string IDS_MSG_FORMATNOT_NULL {
            get {
                return ResourceManager.GetString("IDS_MSG_FORMATNOT_NULL", resourceCulture);
            }
        }

        internal static string IDS_MSG_INPUTFILE_NEED {
            get {
                return ResourceManager.GetString("IDS_MSG_INPUTFILE_NEED", resourceCulture);
            }
        }

        internal static string IDS_MSG_INVALID_NAME {
            get {
                return ResourceManager.GetString("IDS_MSG_INVALID_NAME", resourceCulture);
            }
        }

        internal static string IDS_MSG_INVALID_PATH {
            get {
                return ResourceManager.GetString("IDS_MSG_INVALID_PATH", resourceCulture);
            }
        }

        internal static string IDS_MSG_REPORTNAMENOT_BLANK {
            get {
                return ResourceManager.GetString("IDS_MSG_REPORTNAMENOT_BLANK", resourceCulture);
            }
        }

        internal static string IDS_MSG_RMSMENU {
            get {
                return ResourceManager.GetString("IDS_MSG_RMSMENU", resourceCulture);
            }
        }

        internal static string IDS_MULTI_LINGUAL_PACK_ERROR {
            get {
                return ResourceManager.GetString("IDS_MULTI_LINGUAL_PACK_ERROR", resourceCulture);
            }
        }

        internal static string IDS_NODATA_MESSAGE {
            get {
                return ResourceManager.GetString("IDS_NODATA_MESSAGE", resourceCulture);
            }
        }

        internal static string IDS_OBJ_NAME {
            get {
                return ResourceManager.GetString("IDS_OBJ_NAME", resourceCulture);
            }
        }

        internal static string IDS_ODBC_CONNECTION_ERROR {
            get {
                return ResourceManager.GetString("IDS_ODBC_CONNECTION_ERROR", resourceCulture);
            }
        }

        internal static string IDS_OPERATOR_ERROR {
            get {
                return ResourceManager.GetString("IDS_OPERATOR_ERROR", resourceCulture);
            }
        }

        internal static string IDS_PLEASE_CHANGE_FILENAME {
            get {
                return ResourceManager.GetString("IDS_PLEASE_CHANGE_FILENAME", resourceCulture);
            }
        }

        internal static string IDS_PLEASE_WAIT_FEWMIN {
            get {
                return ResourceManager.GetString("IDS_PLEASE_WAIT_FEWMIN", resourceCulture);
            }
        }

        internal static string IDS_RECENT_ACCESS {
            get {
                return ResourceManager.GetString("IDS_RECENT_ACCESS", resourceCulture);
            }
        }

        internal static string IDS_REDC {
            get {
                return ResourceManager.GetString("IDS_REDC", resourceCulture);
            }
        }

        internal static string IDS_REPORT_CONFIG_FILE_ERROR {
            get {
                return ResourceManager.GetString("IDS_REPORT_CONFIG_FILE_ERROR", resourceCulture);
            }
        }

        internal static string IDS_RMS_ERROR {
            get {
                return ResourceManager.GetString("IDS_RMS_ERROR", resourceCulture);
            }
        }

        internal static string IDS_RMS_PATH_MISSING {
            get {
                return ResourceManager.GetString("IDS_RMS_PATH_MISSING", resourceCulture);
            }
        }

        internal static string IDS_RMSMENU_ABORT {
            get {
                return ResourceManager.GetString("IDS_RMSMENU_ABORT", resourceCulture);
            }
        }

        internal static string IDS_RMSMENU_CLOSE {
            get {
                return ResourceManager.GetString("IDS_RMSMENU_CLOSE", resourceCulture);
            }
        }

        internal static string IDS_RMSMENU_START {
            get {
                return ResourceManager.GetString("IDS_RMSMENU_START", resourceCulture);
            }
        }

        internal static string IDS_SD_ARG_MISSSING {
            get {
                return ResourceManager.GetString("IDS_SD_ARG_MISSSING", resourceCulture);
            }
        }

        internal static string IDS_SD_GREATEREQUAL_ED {
            get {
                return ResourceManager.GetString("IDS_SD_GREATEREQUAL_ED", resourceCulture);
            }
        }

        internal static string IDS_SELECTEDFILE_NOT_RMS {
            get {
                return ResourceManager.GetString("IDS_SELECTEDFILE_NOT_RMS", resourceCulture);
            }
        }

        internal static string IDS_TXT_ACTUAL_VALUE {
            get {
                return ResourceManager.GetString("IDS_TXT_ACTUAL_VALUE", resourceCulture);
            }
        }

        internal static string IDS_TXT_ALL {
            get {
                return ResourceManager.GetString("IDS_TXT_ALL", resourceCulture);
            }
        }

        internal static string IDS_TXT_AVG {
            get {
                return ResourceManager.GetString("IDS_TXT_AVG", resourceCulture);
            }
        }

        internal static string IDS_TXT_CHANGE {
            get {
                return ResourceManager.GetString("IDS_TXT_CHANGE", resourceCulture);
            }
        }

        internal static string IDS_TXT_CONFIG {
            get {
                return ResourceManager.GetString("IDS_TXT_CONFIG", resourceCulture);
            }
        }

        internal static string IDS_TXT_COUNT {
            get {
                return ResourceManager.GetString("IDS_TXT_COUNT", resourceCulture);
            }
        }

        internal static string IDS_TXT_DAILY {
            get {
                return ResourceManager.GetString("IDS_TXT_DAILY", resourceCulture);
            }
        }

        internal static string IDS_TXT_DATEFILE {
            get {
                return ResourceManager.GetString("IDS_TXT_DATEFILE", resourceCulture);
            }
        }

        internal static string IDS_TXT_DATETIME {
            get {
                return ResourceManager.GetString("IDS_TXT_DATETIME", resourceCulture);
            }
        }

        internal static string IDS_TXT_DAY {
            get {
                return ResourceManager.GetString("IDS_TXT_DAY", resourceCulture);
            }
        }

        internal static string IDS_TXT_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_TXT_DESCRIPTION", resourceCulture);
            }
        }

        internal static string IDS_TXT_DESIGNER {
            get {
                return ResourceManager.GetString("IDS_TXT_DESIGNER", resourceCulture);
            }
        }

        internal static string IDS_TXT_DIFF {
            get {
                return ResourceManager.GetString("IDS_TXT_DIFF", resourceCulture);
            }
        }

        internal static string IDS_TXT_DIGITAL {
            get {
                return ResourceManager.GetString("IDS_TXT_DIGITAL", resourceCulture);
            }
        }

        internal static string IDS_TXT_DIRECTORY {
            get {
                return ResourceManager.GetString("IDS_TXT_DIRECTORY", resourceCulture);
            }
        }

        internal static string IDS_TXT_ERRORDETAILS {
            get {
                return ResourceManager.GetString("IDS_TXT_ERRORDETAILS", resourceCulture);
            }
        }

        internal static string IDS_TXT_ERRORDETAILS_EXT {
            get {
                return ResourceManager.GetString("IDS_TXT_ERRORDETAILS_EXT", resourceCulture);
            }
        }

        internal static string IDS_TXT_FALSE {
            get {
                return ResourceManager.GetString("IDS_TXT_FALSE", resourceCulture);
            }
        }

        internal static string IDS_TXT_FILENAME {
            get {
                return ResourceManager.GetString("IDS_TXT_FILENAME", resourceCulture);
            }
        }

        internal static string IDS_TXT_FIRSTVALUE {
            get {
                return ResourceManager.GetString("IDS_TXT_FIRSTVALUE", resourceCulture);
            }
        }

        internal static string IDS_TXT_FLOATING_AVG {
            get {
                return ResourceManager.GetString("IDS_TXT_FLOATING_AVG", resourceCulture);
            }
        }

        internal static string IDS_TXT_FRI {
            get {
                return ResourceManager.GetString("IDS_TXT_FRI", resourceCulture);
            }
        }

        internal static string IDS_TXT_HISTORY1 {
            get {
                return ResourceManager.GetString("IDS_TXT_HISTORY1", resourceCulture);
            }
        }

        internal static string IDS_TXT_HISTORY2 {
            get {
                return ResourceManager.GetString("IDS_TXT_HISTORY2", resourceCulture);
            }
        }

        internal static string IDS_TXT_HISTORY3 {
            get {
                return ResourceManager.GetString("IDS_TXT_HISTORY3", resourceCulture);
            }
        }

        internal static string IDS_TXT_HOUR {
            get {
                return ResourceManager.GetString("IDS_TXT_HOUR", resourceCulture);
            }
        }

        internal static string IDS_TXT_INPUTPAGE {
            get {
                return ResourceManager.GetString("IDS_TXT_INPUTPAGE", resourceCulture);
            }
        }

        internal static string IDS_TXT_LASTVALUE {
            get {
                return ResourceManager.GetString("IDS_TXT_LASTVALUE", resourceCulture);
            }
        }

        internal static string IDS_TXT_LOGDATA {
            get {
                return ResourceManager.GetString("IDS_TXT_LOGDATA", resourceCulture);
            }
        }

        internal static string IDS_TXT_MAX {
            get {
                return ResourceManager.GetString("IDS_TXT_MAX", resourceCulture);
            }
        }

        internal static string IDS_TXT_MIN {
            get {
                return ResourceManager.GetString("IDS_TXT_MIN", resourceCulture);
            }
        }

        internal static string IDS_TXT_MON {
            get {
                return ResourceManager.GetString("IDS_TXT_MON", resourceCulture);
            }
        }

        internal static string IDS_TXT_MONTH {
            get {
                return ResourceManager.GetString("IDS_TXT_MONTH", resourceCulture);
            }
        }

        internal static string IDS_TXT_MONTHLY {
            get {
                return ResourceManager.GetString("IDS_TXT_MONTHLY", resourceCulture);
            }
        }

        internal static string IDS_TXT_NEW_DESIGN {
            get {
                return ResourceManager.GetString("IDS_TXT_NEW_DESIGN", resourceCulture);
            }
        }

        internal static string IDS_TXT_OBJNAME {
            get {
                return ResourceManager.GetString("IDS_TXT_OBJNAME", resourceCulture);
            }
        }

        internal static string IDS_TXT_OUTPUTPAGE {
            get {
                return ResourceManager.GetString("IDS_TXT_OUTPUTPAGE", resourceCulture);
            }
        }

        internal static string IDS_TXT_PERIOD {
            get {
                return ResourceManager.GetString("IDS_TXT_PERIOD", resourceCulture);
            }
        }

        internal static string IDS_TXT_PERIODS {
            get {
                return ResourceManager.GetString("IDS_TXT_PERIODS", resourceCulture);
            }
        }

        internal static string IDS_TXT_PLANTS {
            get {
                return ResourceManager.GetString("IDS_TXT_PLANTS", resourceCulture);
            }
        }

        internal static string IDS_TXT_PREVIEW {
            get {
                return ResourceManager.GetString("IDS_TXT_PREVIEW", resourceCulture);
            }
        }

        internal static string IDS_TXT_PRINT {
            get {
                return ResourceManager.GetString("IDS_TXT_PRINT", resourceCulture);
            }
        }

        internal static string IDS_TXT_QUATERLY {
            get {
                return ResourceManager.GetString("IDS_TXT_QUATERLY", resourceCulture);
            }
        }

        internal static string IDS_TXT_RED {
            get {
                return ResourceManager.GetString("IDS_TXT_RED", resourceCulture);
            }
        }

        internal static string IDS_TXT_REDUCED {
            get {
                return ResourceManager.GetString("IDS_TXT_REDUCED", resourceCulture);
            }
        }

        internal static string IDS_TXT_REDUCTION {
            get {
                return ResourceManager.GetString("IDS_TXT_REDUCTION", resourceCulture);
            }
        }

        internal static string IDS_TXT_REPORT {
            get {
                return ResourceManager.GetString("IDS_TXT_REPORT", resourceCulture);
            }
        }

        internal static string IDS_TXT_REPORT_FORMAT {
            get {
                return ResourceManager.GetString("IDS_TXT_REPORT_FORMAT", resourceCulture);
            }
        }

        internal static string IDS_TXT_RUN {
            get {
                return ResourceManager.GetString("IDS_TXT_RUN", resourceCulture);
            }
        }

        internal static string IDS_TXT_SAT {
            get {
                return ResourceManager.GetString("IDS_TXT_SAT", resourceCulture);
            }
        }

        internal static string IDS_TXT_SELECT_DESIGN {
            get {
                return ResourceManager.GetString("IDS_TXT_SELECT_DESIGN", resourceCulture);
            }
        }

        internal static string IDS_TXT_SELECT_SEC {
            get {
                return ResourceManager.GetString("IDS_TXT_SELECT_SEC", resourceCulture);
            }
        }

        internal static string IDS_TXT_SHOW {
            get {
                return ResourceManager.GetString("IDS_TXT_SHOW", resourceCulture);
            }
        }

        internal static string IDS_TXT_STANDARD {
            get {
                return ResourceManager.GetString("IDS_TXT_STANDARD", resourceCulture);
            }
        }

        internal static string IDS_TXT_STANDARD1 {
            get {
                return ResourceManager.GetString("IDS_TXT_STANDARD1", resourceCulture);
            }
        }

        internal static string IDS_TXT_STANDARD2 {
            get {
                return ResourceManager.GetString("IDS_TXT_STANDARD2", resourceCulture);
            }
        }

        internal static string IDS_TXT_STANDARD3 {
            get {
                return ResourceManager.GetString("IDS_TXT_STANDARD3", resourceCulture);
            }
        }

        internal static string IDS_TXT_STD {
            get {
                return ResourceManager.GetString("IDS_TXT_STD", resourceCulture);
            }
        }

        internal static string IDS_TXT_STD_REPORT {
            get {
                return ResourceManager.GetString("IDS_TXT_STD_REPORT", resourceCulture);
            }
        }

        internal static string IDS_TXT_STDEV {
            get {
                return ResourceManager.GetString("IDS_TXT_STDEV", resourceCulture);
            }
        }

        internal static string IDS_TXT_SUM {
            get {
                return ResourceManager.GetString("IDS_TXT_SUM", resourceCulture);
            }
        }

        internal static string IDS_TXT_SUN {
            get {
                return ResourceManager.GetString("IDS_TXT_SUN", resourceCulture);
            }
        }

        internal static string IDS_TXT_TEXTSTRING {
            get {
                return ResourceManager.GetString("IDS_TXT_TEXTSTRING", resourceCulture);
            }
        }

        internal static string IDS_TXT_THU {
            get {
                return ResourceManager.GetString("IDS_TXT_THU", resourceCulture);
            }
        }

        internal static string IDS_TXT_TOTAL {
            get {
                return ResourceManager.GetString("IDS_TXT_TOTAL", resourceCulture);
            }
        }

        internal static string IDS_TXT_TRUE {
            get {
                return ResourceManager.GetString("IDS_TXT_TRUE", resourceCulture);
            }
        }

        internal static string IDS_TXT_TUE {
            get {
                return ResourceManager.GetString("IDS_TXT_TUE", resourceCulture);
            }
        }

        internal static string IDS_TXT_UNIT {
            get {
                return ResourceManager.GetString("IDS_TXT_UNIT", resourceCulture);
            }
        }

        internal static string IDS_TXT_USERDEFINED {
            get {
                return ResourceManager.GetString("IDS_TXT_USERDEFINED", resourceCulture);
            }
        }

        internal static string IDS_TXT_USERDEFINED1 {
            get {
                return ResourceManager.GetString("IDS_TXT_USERDEFINED1", resourceCulture);
            }
        }

        internal static string IDS_TXT_USERDEFINED2 {
            get {
                return ResourceManager.GetString("IDS_TXT_USERDEFINED2", resourceCulture);
            }
        }

        internal static string IDS_TXT_USERDEFINED3 {
            get {
                return ResourceManager.GetString("IDS_TXT_USERDEFINED3", resourceCulture);
            }
        }

        internal static string IDS_TXT_VALUE {
            get {
                return ResourceManager.GetString("IDS_TXT_VALUE", resourceCulture);
            }
        }

        internal static string IDS_TXT_VAR {
            get {
                return ResourceManager.GetString("IDS_TXT_VAR", resourceCulture);
            }
        }

        internal static string IDS_TXT_VARIANCE {
            get {
                return ResourceManager.GetString("IDS_TXT_VARIANCE", resourceCulture);
            }
        }

        internal static string IDS_TXT_WED {
            get {
                return ResourceManager.GetString("IDS_TXT_WED", resourceCulture);
            }
        }

        internal static string IDS_TXT_WEEKLY {
            get {
                return ResourceManager.GetString("IDS_TXT_WEEKLY", resourceCulture);
            }
        }

        internal static string IDS_TXT_XLSFILES_EXTN {
            get {
                return ResourceManager.GetString("IDS_TXT_XLSFILES_EXTN", resourceCulture);
            }
        }

        internal static string IDS_TXT_YEARLY {
            get {
                return ResourceManager.GetString("IDS_TXT_YEARLY", resourceCulture);
            }
        }

        internal static string IDS_TXTFILENAME {
            get {
                return ResourceManager.GetString("IDS_TXTFILENAME", resourceCulture);
            }
        }

        internal static string IDS_VPH_ARG_MISSING {
            get {
                return ResourceManager.GetString("IDS_VPH_ARG_MISSING", resourceCulture);
            }
        }

        internal static string IDS_VPH_ONEARG_SHOULDBE_ENTER {
            get {
                return ResourceManager.GetString("IDS_VPH_ONEARG_SHOULDBE_ENTER", resourceCulture);
            }
        }

        internal static string IDS_WARNING_MESSAGE1 {
            get {
                return ResourceManager.GetString("IDS_WARNING_MESSAGE1", resourceCulture);
            }
        }

        internal static string IDS_WARNING_MESSAGE2 {
            get {
                return ResourceManager.GetString("IDS_WARNING_MESSAGE2", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap open {
            get {
                object obj = ResourceManager.GetObject("open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
