namespace IGSS.Update.Core.Properties {
    /// <summary>
    ///  En stronginntastet ressursklasse for oppslag av lokalisert strenger osb.
    /// </summary>
    // Denne klassen ble generert automatisk av klassen StronglyTypedResourceBuilder
    // via et verktøy, for eksempel ResGen eller Visual Studio.
    // For å legge til eller fjerne et medlem, må du redigere .ResX-filen og deretter kjøre ResGen
    // med /str-alternativet, eller gjenoppbygge VS-prosjektet.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returnerer den bufrede ResourceManager-forekomsten som brukes av denne klassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IGSS.Update.Core.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overstyr gjeldende trådes CurrentUICulture-egenskap for alle
        ///   ressursoppslag som bruker denne stronginntastede ressursklassen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Failed to backup {0} to {1}.
        /// </summary>
        internal static string IDS_BACKUP_FAILED {
            get {
                return ResourceManager.GetString("IDS_BACKUP_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Backed up {0} to {1}.
        /// </summary>
        internal static string IDS_BACKUP_MADE {
            get {
                return ResourceManager.GetString("IDS_BACKUP_MADE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Backup stopped by user.
        /// </summary>
        internal static string IDS_BACKUPSTOPPEDBYUSER {
            get {
                return ResourceManager.GetString("IDS_BACKUPSTOPPEDBYUSER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Copied to {1}.
        /// </summary>
        internal static string IDS_COPY_MSG {
            get {
                return ResourceManager.GetString("IDS_COPY_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på File {0} is not found on the update server
        ///and therefore could not be fixed..
        /// </summary>
        internal static string IDS_CRFILEFAILED {
            get {
                return ResourceManager.GetString("IDS_CRFILEFAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på File downloaded to {0}.
        /// </summary>
        internal static string IDS_DOWNLOADING_FILE {
            get {
                return ResourceManager.GetString("IDS_DOWNLOADING_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Could not set the date and time on file {0}.
        /// </summary>
        internal static string IDS_ERR_SETDATE {
            get {
                return ResourceManager.GetString("IDS_ERR_SETDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på {0} parameter is missing from config file...install the latest release of igss to fix this issue..
        /// </summary>
        internal static string IDS_ERROR_IN_CONFIG {
            get {
                return ResourceManager.GetString("IDS_ERROR_IN_CONFIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på {0} is not a valid URL set in {1}.
        /// </summary>
        internal static string IDS_ERROR_IN_PROXYURL {
            get {
                return ResourceManager.GetString("IDS_ERROR_IN_PROXYURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på File {1} is not up to date. Attempt to copy from {0}.
        /// </summary>
        internal static string IDS_FILE_MSG {
            get {
                return ResourceManager.GetString("IDS_FILE_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Overwrite locked file failed.
        /// </summary>
        internal static string IDS_IGNOREREADONLY {
            get {
                return ResourceManager.GetString("IDS_IGNOREREADONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på IGSS is running - file {0} is locked..
        /// </summary>
        internal static string IDS_IGSS_IS_RUNNING {
            get {
                return ResourceManager.GetString("IDS_IGSS_IS_RUNNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Downloading file {0}.
        /// </summary>
        internal static string IDS_LOG_DL {
            get {
                return ResourceManager.GetString("IDS_LOG_DL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Copying file {0} to {1}.
        /// </summary>
        internal static string IDS_LOG_DL_LOC {
            get {
                return ResourceManager.GetString("IDS_LOG_DL_LOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på MD5Actual: {0}.
        /// </summary>
        internal static string IDS_MD5SUMACT {
            get {
                return ResourceManager.GetString("IDS_MD5SUMACT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på MD5 sum does not match.
        /// </summary>
        internal static string IDS_MD5SUMERROR {
            get {
                return ResourceManager.GetString("IDS_MD5SUMERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på MD5Expect: {0}.
        /// </summary>
        internal static string IDS_MD5SUMEXPECT {
            get {
                return ResourceManager.GetString("IDS_MD5SUMEXPECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på File:{0} is not up-to-date: MD5 sum:{1}, Expect:{2}.
        /// </summary>
        internal static string IDS_MD5SUMMISMATCH {
            get {
                return ResourceManager.GetString("IDS_MD5SUMMISMATCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på No release note for this release..
        /// </summary>
        internal static string IDS_NORELEASENOTE {
            get {
                return ResourceManager.GetString("IDS_NORELEASENOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Overwrite locked file failed. Further investigations are requierd..
        /// </summary>
        internal static string IDS_OVERWRITE_FAILED {
            get {
                return ResourceManager.GetString("IDS_OVERWRITE_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Release notes for {0}.
        /// </summary>
        internal static string IDS_RELEASENOTE {
            get {
                return ResourceManager.GetString("IDS_RELEASENOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Server responded.
        /// </summary>
        internal static string IDS_RESP_SERVER {
            get {
                return ResourceManager.GetString("IDS_RESP_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søker etter en lokalisert streng som ligner på Download stoppped by user.
        /// </summary>
        internal static string IDS_TRANSFERSTOPPEDBYUSER {
            get {
                return ResourceManager.GetString("IDS_TRANSFERSTOPPEDBYUSER", resourceCulture);
            }
        }
    }
}
