namespace AuditTrail.Properties {
    
    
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
                    resourceMan = new global::System.Resources.ResourceManager("AuditTrail.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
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

        internal static string IDS_ERR_SQL_NOT_SET {
            get {
                return ResourceManager.GetString("IDS_ERR_SQL_NOT_SET", resourceCulture);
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

        internal static string IDS_FILTER_ALL {
            get {
                return ResourceManager.GetString("IDS_FILTER_ALL", resourceCulture);
            }
        }

        internal static string IDS_FILTER_DELETE_QUERY {
            get {
                return ResourceManager.GetString("IDS_FILTER_DELETE_QUERY", resourceCulture);
            }
        }

        internal static string IDS_FROZEN_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FROZEN_CAPTION", resourceCulture);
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

        internal static string IDS_USER_NOTE {
            get {
                return ResourceManager.GetString("IDS_USER_NOTE", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap MENU_ADD_NOTE_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_ADD_NOTE_32x32", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_DELETE_16x16 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_DELETE_16x16", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap MENU_PAGE_SETUP_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_PAGE_SETUP_32x32", resourceCulture)));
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

        internal static global::System.Drawing.Bitmap MENU_VIEWS_32x32 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("MENU_VIEWS_32x32", resourceCulture)));
            }
        }
    }
}
