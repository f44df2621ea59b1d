/*
 * Breaks one part of a fresh host, then shows MainForm and expects exactly one dialog whose text
 * contains the expected message, with the form left uninitialised and hidden. The first case gives
 * its own message; the other four all give the same configuration-read failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AuditTrailLib;
using Xunit;

namespace AuditTrail.Tests
{
    /// <summary>
    /// A start-up check that fails shows its message and closes the program.
    /// </summary>
    public class StartUpFailureTests : IDisposable
    {
        private readonly IgssHost m_host = new IgssHost();

        public void Dispose()
        {
            m_host.Dispose();
        }

        [Theory]
        [InlineData("no audit database", "The audit trail database is not set")]
        [InlineData("table length of a non-table", "Failed to read the configuration.")]
        [InlineData("atom beyond the type's atoms", "Failed to read the configuration.")]
        [InlineData("no users", "Failed to read the configuration.")]
        [InlineData("no configuration", "Failed to read the configuration.")]
        public void FailingCheckShowsItsMessageAndCloses(string fault, string message)
        {
            switch (fault)
            {
                case "no audit database":
                    // An empty audit connection string in the system INI leaves the audit trail
                    // database unset.
                    Win32.myWritePrivateProfileString("Environment", "SqlServerAuditConnectString", "", Win32.REGISTRY_DESTINATION.INI_SYSTEM);
                    break;
                case "table length of a non-table":
                    m_host.Sql("INSERT INTO TABLEOBJ VALUES (10, 4)");
                    break;
                case "atom beyond the type's atoms":
                    m_host.Sql("INSERT INTO ATOM VALUES (20, 5, 'Plant', 'P101')");
                    break;
                case "no users":
                    File.Delete(Path.Combine(IgssHost.Home, "config", "Plant.MDB"));
                    break;
                case "no configuration":
                    m_host.Sql("DROP TABLE SUPERCONF");
                    break;
            }

            MainForm form = new MainForm();
            // Show runs the start-up checks; the error dialog they raise is answered OK.
            List<string> shown = Ui.Answering(Ui.Close(DialogResult.OK), () => form.Show());

            // On a wrong count the failure message lists every dialog seen, joined with " /// ".
            Assert.True(shown.Count == 1, string.Join(" /// ", shown.ToArray()));
            Assert.Contains(message, shown[0]);
            Assert.False(Ui.Get<bool>(form, "m_initialised"));
            Assert.False(form.Visible);
        }
    }
}
