using System;
using System.IO;
using System.Text;

namespace IGSS.Update.Core
{
    /// <summary>
    /// Reads and writes the update configuration: the shared settings in the installation
    /// folder (igssupdateconfig.xml) and the user's options in the user's application data
    /// folder (igssuserconfig.xml).
    /// </summary>
    public class Config
    {
        private HandleErrorCallback m_handleError;
        private SharedConfig m_shared;
        private UserConfig m_user;

        public SharedConfig SharedConfig { get { return m_shared; } }

        public UserConfig UserOptions { get { return m_user; } }

        public Config(string gssPath, HandleErrorCallback handleError)
        {
            m_handleError = handleError;
            m_shared = SharedConfig.GetInstance();
            m_shared.ConfigFile = Path.Combine(gssPath, "igssupdateconfig.xml");
            m_user = UserConfig.GetInstance();
            m_user.ConfigFile = Path.Combine(SharedConfig.MakeApplicationDataDirectory(), "igssuserconfig.xml");
        }

        /// <summary>
        /// Reads both config files. A missing shared file fails the read unless create is true;
        /// then it is written with the defaults (the web service URL from the application
        /// settings). A missing user file is written with the defaults. firsttime tells that a
        /// file was written; a file that cannot be read fails the read.
        /// </summary>
        public bool ReadConfig(bool create, out SharedConfig shared, out bool firsttime)
        {
            shared = m_shared;
            firsttime = false;
            try
            {
                if (File.Exists(m_shared.ConfigFile))
                    m_shared.Load(m_shared.ConfigFile);
                else if (create)
                {
                    m_shared.WebserviceUrl = Properties.Settings.Default.updatecore_localhost_UpdateIgssService;
                    m_shared.Save();
                    firsttime = true;
                }
                else
                    return false;

                if (File.Exists(m_user.ConfigFile))
                    m_user.Load(m_user.ConfigFile);
                else
                {
                    m_user.Save();
                    firsttime = true;
                }
            }
            catch (Exception e)
            {
                Log.GetLogger().WriteLogFile((int)LOGLEVEL.FATAL_ERROR, e.Message);
                if (m_handleError != null)
                    m_handleError(e.Message);
                return false;
            }
            return true;
        }

        public void WriteLastPoll(DateTime lastPoll)
        {
            m_user.LastPoll = lastPoll;
            m_user.Save();
        }

        /// <summary>
        /// The product's program folder in the all-users start menu, made if missing. Where the platform has
        /// no start menu (Mono on Linux), a "Start Menu\Programs" folder under the all-users
        /// application data.
        /// </summary>
        public static string GetIgssStartMenuPath()
        {
            string programs = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
            if (programs.Length == 0)
                programs = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Start Menu"), "Programs");
            string path = Path.Combine(programs, "IGSS");
            IOHelper.CreateDir(path);
            return path;
        }

        /// <summary>
        /// Writes a shell link (.lnk) at shortcutFile that starts target with arguments, in its
        /// folder as working directory.
        /// </summary>
        public static void CreateShortcut(string target, string shortcutFile, string arguments)
        {
            string fullTarget = Path.GetFullPath(target);
            byte[] basePath = Encoding.Default.GetBytes(fullTarget + "\0");
            const int linkInfoHeaderSize = 0x1C;
            const int volumeIdSize = 0x11;

            using (BinaryWriter w = new BinaryWriter(File.Create(shortcutFile)))
            {
                // ShellLinkHeader: size, CLSID 00021401-0000-0000-C000-000000000046, flags
                // HasLinkInfo | HasWorkingDir | IsUnicode (| HasArguments), attributes, three
                // times, file size, icon index, SW_SHOWNORMAL, hot key and three reserved fields.
                int flags = 0x02 | 0x10 | 0x80 | (arguments.Length > 0 ? 0x20 : 0);
                w.Write(0x4C);
                w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                w.Write(flags);
                w.Write(File.Exists(fullTarget) ? 0x20 : 0x10);
                w.Write(0L); w.Write(0L); w.Write(0L);
                w.Write(File.Exists(fullTarget) ? (int)new FileInfo(fullTarget).Length : 0);
                w.Write(0);
                w.Write(1);
                w.Write((short)0); w.Write((short)0); w.Write(0); w.Write(0);

                // LinkInfo with a VolumeID (fixed drive, empty label), the local base path and
                // an empty common path suffix.
                int linkInfoSize = linkInfoHeaderSize + volumeIdSize + basePath.Length + 1;
                w.Write(linkInfoSize);
                w.Write(linkInfoHeaderSize);
                w.Write(1);
                w.Write(linkInfoHeaderSize);
                w.Write(linkInfoHeaderSize + volumeIdSize);
                w.Write(0);
                w.Write(linkInfoHeaderSize + volumeIdSize + basePath.Length);
                w.Write(volumeIdSize); w.Write(3); w.Write(0); w.Write(0x10); w.Write((byte)0);
                w.Write(basePath);
                w.Write((byte)0);

                // StringData in UTF-16: working directory, then the arguments.
                WriteLinkString(w, Path.GetDirectoryName(fullTarget));
                if (arguments.Length > 0)
                    WriteLinkString(w, arguments);
                // Terminal block of the (empty) ExtraData.
                w.Write(0);
            }
        }

        private static void WriteLinkString(BinaryWriter w, string s)
        {
            w.Write((short)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }
    }
}
