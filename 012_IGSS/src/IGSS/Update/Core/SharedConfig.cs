using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace IGSS.Update.Core
{
    /// <summary>
    /// The update settings shared by all users of an installation: web service, proxy and the
    /// language filters. One instance serves the process; Config.ReadConfig loads it from
    /// ConfigFile and Save writes it back.
    /// </summary>
    public class SharedConfig
    {
        private static SharedConfig instance;

        public string WebserviceUrl = "";
        public string ProxyHost = "";
        public int ProxyPort = 80;
        public string ProxyUsername = "";
        public string ProxyPassword = "";
        /// <summary>
        /// One entry per language folder met on the server; a disabled one filters its files out.
        /// </summary>
        public List<LangOpt> Languages = new List<LangOpt>();

        [XmlIgnore]
        public string ConfigFile;

        public static SharedConfig GetInstance()
        {
            if (instance == null)
                instance = new SharedConfig();
            return instance;
        }

        /// <summary>
        /// New languages are added enabled, so nothing is filtered until a user turns one off.
        /// </summary>
        public void AddLanguageFilter(string lang)
        {
            foreach (LangOpt opt in Languages)
                if (string.Compare(opt.lang, lang, StringComparison.OrdinalIgnoreCase) == 0)
                    return;

            LangOpt newopt = new LangOpt();
            newopt.lang = lang;
            newopt.enabled = true;
            Languages.Add(newopt);
        }

        public bool IsLanguageFiltered(string path)
        {
            string lang = path.Trim();
            foreach (LangOpt opt in Languages)
                if (string.Compare(opt.lang, lang, StringComparison.OrdinalIgnoreCase) == 0)
                    return !opt.enabled;
            return false;
        }

        internal void Load(string file)
        {
            SharedConfig read;
            using (StreamReader r = new StreamReader(file))
                read = (SharedConfig)new XmlSerializer(typeof(SharedConfig)).Deserialize(r);

            WebserviceUrl = read.WebserviceUrl;
            ProxyHost = read.ProxyHost;
            ProxyPort = read.ProxyPort;
            ProxyUsername = read.ProxyUsername;
            ProxyPassword = read.ProxyPassword;
            Languages = read.Languages;
        }

        /// <summary>
        /// Does nothing while no config file has been named (no Config was made).
        /// </summary>
        public void Save()
        {
            if (ConfigFile == null || ConfigFile.Length == 0)
                return;

            using (StreamWriter w = new StreamWriter(ConfigFile, false))
                new XmlSerializer(typeof(SharedConfig)).Serialize(w, this);
        }

        /// <summary>
        /// The current user's folder for the updater's own files (log, user options).
        /// </summary>
        public static string MakeApplicationDataDirectory()
        {
            string dir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IGSS"), "Update");
            IOHelper.CreateDir(dir);
            return dir;
        }

        /// <summary>
        /// The folder shared by all users, where the .mde files are placed.
        /// </summary>
        public static string MakeAllUsersApplicationDataDirectory()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "IGSS");
            IOHelper.CreateDir(dir);
            return dir;
        }
    }
}
