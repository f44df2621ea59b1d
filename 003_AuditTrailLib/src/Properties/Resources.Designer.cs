namespace AuditTrailLib.Properties {
    
    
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
                    resourceMan = new global::System.Resources.ResourceManager("AuditTrailLib.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string IDS_OPC_BAD_NONSPEC {
            get {
                return ResourceManager.GetString("IDS_OPC_BAD_NONSPEC", resourceCulture);
            }
        }

        internal static string IDS_OPC_BAD_CONFERR {
            get {
                return ResourceManager.GetString("IDS_OPC_BAD_CONFERR", resourceCulture);
            }
        }

        internal static string IDS_OPC_BAD_NOTCONN {
            get {
                return ResourceManager.GetString("IDS_OPC_BAD_NOTCONN", resourceCulture);
            }
        }

        internal static string IDS_OPC_BAD_DEVFAIL {
            get {
                return ResourceManager.GetString("IDS_OPC_BAD_DEVFAIL", resourceCulture);
            }
        }

        internal static string IDS_OPC_BAD_SENFAIL {
            get {
                return ResourceManager.GetString("IDS_OPC_BAD_SENFAIL", resourceCulture);
            }
        }

        internal static string IDS_OPC_BAD_LKVALUE {
            get {
                return ResourceManager.GetString("IDS_OPC_BAD_LKVALUE", resourceCulture);
            }
        }

        internal static string IDS_OPC_BAD_COMMFAIL {
            get {
                return ResourceManager.GetString("IDS_OPC_BAD_COMMFAIL", resourceCulture);
            }
        }

        internal static string IDS_OPC_BAD_OUTOSERV {
            get {
                return ResourceManager.GetString("IDS_OPC_BAD_OUTOSERV", resourceCulture);
            }
        }

        internal static string IDS_OPC_UNCERTAIN_NONSPEC {
            get {
                return ResourceManager.GetString("IDS_OPC_UNCERTAIN_NONSPEC", resourceCulture);
            }
        }

        internal static string IDS_OPC_UNCERTAIN_LUVALUE {
            get {
                return ResourceManager.GetString("IDS_OPC_UNCERTAIN_LUVALUE", resourceCulture);
            }
        }

        internal static string IDS_OPC_UNCERTAIN_SENNOTACC {
            get {
                return ResourceManager.GetString("IDS_OPC_UNCERTAIN_SENNOTACC", resourceCulture);
            }
        }

        internal static string IDS_OPC_UNCERTAIN_EUEXCEED {
            get {
                return ResourceManager.GetString("IDS_OPC_UNCERTAIN_EUEXCEED", resourceCulture);
            }
        }

        internal static string IDS_OPC_UNCERTAIN_SUBNORMAL {
            get {
                return ResourceManager.GetString("IDS_OPC_UNCERTAIN_SUBNORMAL", resourceCulture);
            }
        }

        internal static string IDS_OPC_GOOD_NONSPEC {
            get {
                return ResourceManager.GetString("IDS_OPC_GOOD_NONSPEC", resourceCulture);
            }
        }

        internal static string IDS_OPC_GOOD_LOCALOVERRIDE {
            get {
                return ResourceManager.GetString("IDS_OPC_GOOD_LOCALOVERRIDE", resourceCulture);
            }
        }

        internal static string IDS_OPC_LIMIT_LOWLIMITED {
            get {
                return ResourceManager.GetString("IDS_OPC_LIMIT_LOWLIMITED", resourceCulture);
            }
        }

        internal static string IDS_OPC_LIMIT_HIGHLIMITED {
            get {
                return ResourceManager.GetString("IDS_OPC_LIMIT_HIGHLIMITED", resourceCulture);
            }
        }

        internal static string IDS_OPC_LIMIT_CONSTANT {
            get {
                return ResourceManager.GetString("IDS_OPC_LIMIT_CONSTANT", resourceCulture);
            }
        }
    }
}
