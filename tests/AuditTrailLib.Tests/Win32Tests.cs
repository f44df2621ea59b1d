/*
 * Reads and writes user and system settings through Win32 against an INI file written for each
 * test into its own temporary folder. The constructor points IGSS_INI at that file; Dispose
 * restores the earlier value and deletes the folder. The Environment section sets paths, language
 * and station, from which the host getters derive their values.
 */
using System;
using System.IO;
using AuditTrailLib;
using Xunit;

namespace AuditTrailLib.Tests
{
    // The host settings come through the native stand-ins (stubs/native) from the INI file named by
    // IGSS_INI, a process-wide setting: tests that change it share this collection.
    [Collection("IGSS_INI")]
    public class Win32Tests : IDisposable
    {
        private readonly string m_dir;
        /// <summary>
        /// Kept so Dispose can restore it; a null value removes the variable again.
        /// </summary>
        private readonly string m_ini = Environment.GetEnvironmentVariable("IGSS_INI");

        public Win32Tests()
        {
            // A GUID in "N" form gives each test a unique folder name.
            m_dir = Path.Combine(Path.GetTempPath(), "igss-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            File.WriteAllText(Path.Combine(m_dir, "igss.ini"),
                "[Environment]\n" +
                "IGSSWORK=" + m_dir + "/work\n" +
                "ReportPath=" + m_dir + "/report/\n" +
                "ConfigPath=" + m_dir + "/config/\n" +
                "ConfigName=Plant\n" +
                "Language=ENG\n" +
                "SecLanguage=DAN\n" +
                "ODBCdsn=IGSS\n" +
                "IGSSSTATION=Station A\n" +
                "CurrentUserID=2\n");
            Environment.SetEnvironmentVariable("IGSS_INI", Path.Combine(m_dir, "igss.ini"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("IGSS_INI", m_ini);
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void SettingsAreWrittenAndReadBack()
        {
            Assert.True(Win32.myWritePrivateProfileString("DashBoard", "MRU_1", "plant.DASH", Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.True(Win32.myWritePrivateProfileInt("DashBoard", "WinLeft", -12, Win32.REGISTRY_DESTINATION.INI_USER));
            byte[] devmode = { 0, 1, 0x7f, 0xff };
            Assert.True(Win32.myWritePrivateProfileBinary("DashBoard", "PRINTDEVMODE", devmode, Win32.REGISTRY_DESTINATION.INI_USER));

            // section and key names match in any letter case
            Assert.Equal("plant.DASH", Win32.myGetPrivateProfileString("DASHBOARD", "mru_1", "", Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.Equal(-12, Win32.myGetPrivateProfileInt("dashboard", "WinLeft", -1, Win32.REGISTRY_DESTINATION.INI_USER));
            // The size of the binary value is its byte count, 4 here.
            Assert.Equal(4, Win32.myGetPrivateProfileBinarySize("DashBoard", "PRINTDEVMODE", Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.Equal(devmode, Win32.myGetPrivateProfileBinary("DashBoard", "PRINTDEVMODE", Win32.REGISTRY_DESTINATION.INI_USER));
            // what was never written gives the default, or nothing for binary data
            Assert.Equal("none", Win32.myGetPrivateProfileString("DashBoard", "MRU_2", "none", Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.Equal(38, Win32.myGetPrivateProfileInt("DashBoard", "PRMARGTOP", 38, Win32.REGISTRY_DESTINATION.INI_USER));
            Assert.Empty(Win32.myGetPrivateProfileBinary("DashBoard", "PRINTDEVNAMES", Win32.REGISTRY_DESTINATION.INI_USER));
        }

        [Fact]
        public void HostPathsDsnAndLanguageComeFromTheSettings()
        {
            Assert.Equal("IGSS", Win32.getODBCdsn());
            Assert.Equal(m_dir + "/report/", Win32.getReportPath());
            // ConfigPath joined with ConfigName, without a file extension.
            Assert.Equal(m_dir + "/config/Plant", Win32.getConfigPath_noExt());
            // The three-letter ENG maps to the two-letter EN.
            Assert.Equal("EN", Win32.getLanguage());
            // IGSSWORK, then "/", the Language value and a trailing backslash.
            Assert.Equal(m_dir + "/work/ENG\\", Win32.getHelpLangPath());
            Assert.Equal("Station A", Win32.getCurrentStationName());
            Assert.Equal(2, Win32.getCurrentUserIDEx());
        }

        [Fact]
        public void LanguageFallsBackToTheSecondaryOneAndMapsPolish()
        {
            // With Language empty, SecLanguage DAN is used, giving DA.
            Win32.myWritePrivateProfileString("Environment", "Language", "", Win32.REGISTRY_DESTINATION.INI_SYSTEM);
            Assert.Equal("DA", Win32.getLanguage());
            // POL maps to lower-case pl.
            Win32.myWritePrivateProfileString("Environment", "Language", "POL", Win32.REGISTRY_DESTINATION.INI_SYSTEM);
            Assert.Equal("pl", Win32.getLanguage());
        }
    }
}
