using System;
using System.Collections;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Threading;
using Microsoft.Win32;
using PortalUtilServerWorker;
using Xunit;

// One stand-in SCADA host and one worker host for the whole run; the settings are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PortalUtilServerWorker.Tests
{
    /// <summary>
    /// A fresh stand-in SCADA host (stubs/setup.sh in a temporary IGSS_HOME, users of the COM
    /// server stand-in in a file there) and the worker's host program PortalUtilServer.exe on a free
    /// port (setting UtilServerPort), reached the way the portal reaches it: the worker type
    /// registered as a well-known client type on an http client channel with the binary formatter.
    /// </summary>
    public sealed class WorkerHost : IDisposable
    {
        public readonly string Home;
        public readonly int Port;
        public readonly string PortalDir;
        private readonly Process host;
        private static bool clientRegistered;

        public WorkerHost()
        {
            Home = Path.Combine(Path.GetTempPath(), "portalworker-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
            ProcessStartInfo psi = new ProcessStartInfo("bash", "\"" + Path.Combine(RepoRoot, "stubs", "setup.sh") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["IGSS_HOME"] = Home;
            using (Process p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, "stubs/setup.sh failed: " + err);
            }
            string ini = Path.Combine(Home, "igss.ini");
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("UtilServerPort=8080", "UtilServerPort=" + Port));
            File.WriteAllText(Path.Combine(Home, "users.txt"),
                "# name;password;number;system rights;object rights\n" +
                "Administrator;admin;1;SA_ACT;OA_ALACK,OA_ARNORM,OA_RESTSTART,OA_RESTMANUAL,OA_ACQ,OA_RED,OA_FUNC1\n" +
                "Operator;oper;2;SA_ACT;OA_ALACK\n" +
                "Tech;tech;3;SA_ACT;OA_RESTSTART\n" +
                "Guest;guest;4;;OA_ALACK\n");
            Environment.SetEnvironmentVariable("IGSS_HOME", Home);
            Environment.SetEnvironmentVariable("IGSS_INI", ini);
            Environment.SetEnvironmentVariable("ODBCSYSINI", Home);
            Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(Home, "odbc.ini"));
            Environment.SetEnvironmentVariable("IGSSONLINE_USERS", Path.Combine(Home, "users.txt"));

            // The programs the worker starts: the report tool's host by the registry's App Paths
            // (a registry of this run), the graph program in IGSSWORK.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Home, "registry"));
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey("software\\microsoft\\windows\\currentversion\\app paths\\msaccess.exe"))
                k.SetValue(null, "mono " + Path.Combine(bin, "msaccess.exe"));
            foreach (string f in new[] { "def.exe", "libmsacsupp7.so" })
                File.Copy(Path.Combine(bin, f), Path.Combine(Home, "work", f));
            PortalDir = Path.Combine(Home, "portal") + "/";
            Directory.CreateDirectory(PortalDir + "ReportOutput");

            psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PortalUtilServer.exe") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            ManualResetEvent up = new ManualResetEvent(false);
            host = new Process();
            host.StartInfo = psi;
            host.OutputDataReceived += delegate(object s, DataReceivedEventArgs e)
            {
                if (e.Data != null && e.Data.Contains("/workerUri"))
                    up.Set();
            };
            host.ErrorDataReceived += delegate {};
            host.Start();
            host.BeginOutputReadLine();
            host.BeginErrorReadLine();
            Assert.True(up.WaitOne(30000), "PortalUtilServer.exe did not start");

            if (!clientRegistered)
            {
                // The portal's client side: binary formatter, then the sink that frees each
                // answer's connection.
                BinaryClientFormatterSinkProvider binary = new BinaryClientFormatterSinkProvider();
                binary.Next = new ResponseReadingSinkProvider();
                ChannelServices.RegisterChannel(new HttpClientChannel((IDictionary)null, binary), false);
                RemotingConfiguration.RegisterWellKnownClientType(typeof(CPortalUtilServerWorker),
                    "http://localhost:" + Port + "/workerUri");
                clientRegistered = true;
            }
        }

        /// <summary>The worker as the portal gets it (IgssAccess.getWorker): a remoting proxy.</summary>
        public CPortalUtilServerWorker Worker()
        {
            return new CPortalUtilServerWorker();
        }

        public static string RepoRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs", "setup.sh")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        public string CfgPath { get { return Path.Combine(Home, "config") + "/"; } }

        /// <summary>First column of the first row of a query with ? parameters.</summary>
        public object Scalar(string connect, string sql, params object[] values)
        {
            using (OdbcConnection con = new OdbcConnection(connect))
            using (OdbcCommand cmd = new OdbcCommand(sql, con))
            {
                con.Open();
                foreach (object v in values)
                    cmd.Parameters.AddWithValue("?", v);
                return cmd.ExecuteScalar();
            }
        }

        public string Genhdm { get { return "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + Path.Combine(Home, "report", "GenHdm.mdb"); } }

        public void Dispose()
        {
            try
            {
                host.Kill();
                host.WaitForExit(5000);
            }
            catch
            {
            }
            try
            {
                Directory.Delete(Home, true);
            }
            catch
            {
            }
        }
    }

    [CollectionDefinition("worker")]
    public class WorkerCollection : ICollectionFixture<WorkerHost>
    {
    }
}
