using System;
using System.IO;
using System.Xml.Serialization;

namespace IGSS.Update.Core
{
    /// <summary>
    /// The current user's update options: how often to check (0 never, 1 daily, 2 weekly,
    /// 3 every 14 days) and when the last check was made.
    /// </summary>
    public class UserConfig
    {
        private static UserConfig instance;

        public int UpdateInterval = 1;
        public DateTime LastPoll = DateTime.MinValue;

        [XmlIgnore]
        public string ConfigFile;

        public static UserConfig GetInstance()
        {
            if (instance == null)
                instance = new UserConfig();
            return instance;
        }

        /// <summary>
        /// Loads into this instance, so holders of GetInstance see the values read.
        /// </summary>
        internal void Load(string file)
        {
            UserConfig read;
            using (StreamReader r = new StreamReader(file))
                read = (UserConfig)new XmlSerializer(typeof(UserConfig)).Deserialize(r);

            UpdateInterval = read.UpdateInterval;
            LastPoll = read.LastPoll;
        }

        internal void Save()
        {
            using (StreamWriter w = new StreamWriter(ConfigFile, false))
                new XmlSerializer(typeof(UserConfig)).Serialize(w, this);
        }
    }
}
