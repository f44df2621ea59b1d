/*
 * Tests the update core: comparing a server's file list with an installation, downloading and
 * installing files with backups, reading the language and menu settings, deciding when to check,
 * and running the starter script end to end. Each test gets its own temporary root holding an
 * IGSSWORK folder and a folder of files to serve. StartService runs an UpdateServiceHost on a free
 * loopback port over the served folder and points an UpdateIgssService client at it. Check runs
 * the Updater's background version check and waits for it, and Transfer repeats the download step
 * with HttpUrlBackup, so a test can alter the list between the two. SharedConfig and UserConfig
 * are process-wide instances, which is why parallel runs are switched off and the constructor
 * clears the shared languages and config file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;
using IGSS;
using IGSS.Update.Core;
using IGSS.Update.Core.localhost;
using IGSS.Utilities;
using MenuListNS;
using UpdateServiceStub;
using Xunit;

// The update core keeps its configuration in process-wide instances: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IgssUpdateStarter.Tests
{
    public class UpdateCoreTests : IDisposable
    {
        /// <summary>
        /// Temporary root of one test, deleted with everything under it in Dispose.
        /// </summary>
        private readonly string root;
        private readonly string gss;
        private readonly string served;
        /// <summary>
        /// Messages passed to handleError, searched by the MD5 test.
        /// </summary>
        private readonly List<string> errors = new List<string>();
        /// <summary>
        /// Messages passed to showContent; the MD5 test counts them without clearing.
        /// </summary>
        private readonly List<string> contents = new List<string>();
        /// <summary>
        /// Stays null unless StartService ran, and is stopped in Dispose.
        /// </summary>
        private UpdateServiceHost host;

        public UpdateCoreTests()
        {
            // The Guid keeps runs from sharing folders.
            root = Path.Combine(Path.GetTempPath(), "igssupdate-" + Guid.NewGuid().ToString("N"));
            // IGSSWORK ends with its separator, as the core appends to it.
            gss = Path.Combine(root, "igsswork") + Path.DirectorySeparatorChar;
            served = Path.Combine(root, "served");
            Directory.CreateDirectory(gss);
            // de is the language folder used for the missing and unchanged files.
            Directory.CreateDirectory(Path.Combine(served, "de"));
            // Nothing read by an earlier test stays in the shared options.
            SharedConfig.GetInstance().Languages.Clear();
            SharedConfig.GetInstance().ConfigFile = null;
        }

        public void Dispose()
        {
            if (host != null)
                host.Stop();
            // A read-only file, as the MD5 test leaves, would make Directory.Delete fail, so every
            // file is set to Normal first.
            foreach (string f in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                File.SetAttributes(f, FileAttributes.Normal);
            Directory.Delete(root, true);
        }

        private UpdateIgssService StartService()
        {
            // Port 0 lets the system pick a free port; the listener stops at once so the host can
            // bind the same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The host serves this file as the release notes, read back in the client test.
            File.WriteAllText(Path.Combine(root, "notes.rtf"), @"{\rtf1 notes}");
            host = new UpdateServiceHost(port, served, Path.Combine(root, "notes.rtf"));
            host.Start();
            UpdateIgssService service = new UpdateIgssService();
            service.Url = host.ServiceUrl;
            return service;
        }

        private Callbacks MakeCallbacks()
        {
            Callbacks callbacks = new Callbacks();
            // Label updates are ignored, while errors and shown content are recorded for the
            // assertions.
            callbacks.updatelabel = delegate { };
            callbacks.handleError = delegate (string msg) { errors.Add(msg); };
            callbacks.showContent = delegate (string msg, bool erase) { contents.Add(msg); };
            return callbacks;
        }

        private static void Write(string folder, string name, string text)
        {
            File.WriteAllText(Path.Combine(folder, name), text);
        }

        /// <summary>The starter's check: the server list against the installation.</summary>
        private Updater Check(object[] updates)
        {
            // StartCheckVersion works in the background with an empty second list; the loop waits
            // up to 100 polls of 100 ms, about 10 s, and quits early if the updater stops, so a
            // stopped or slow check fails the assertion.
            Updater updater = new Updater(MakeCallbacks(), gss);
            updater.StartCheckVersion(updates, new List<UpdateList>());
            for (int i = 0; i < 100 && !updater.DoneCheck && !updater.Stopped; i++)
                Thread.Sleep(100);
            Assert.True(updater.DoneCheck);
            return updater;
        }

        /// <summary>Form1.Transfer: the URL from the service, a backup folder, then the files.</summary>
        private bool Transfer(UpdateIgssService service, List<UpdateList> list)
        {
            // The URL comes from the service for the same version string as the list, and the
            // backup folder is made before TransferFiles so replaced files can be copied there;
            // downloads go to the updates folder and sleep starts at 0.
            string url = service.GetURL("V8.00.00Client");
            HttpUrlBackup http = new HttpUrlBackup(gss, MakeCallbacks(), service);
            http.CreateBackupDir();
            int sleep = 0;
            return http.TransferFiles(list, Path.Combine(gss, "updates"), url, ref sleep);
        }

        /// <summary>
        /// Sets up three cases: changed.txt differs at top level, de/missing.txt exists only on the
        /// server, and de/same.txt is identical on both sides.
        /// </summary>
        private void ServeChangedMissingAndUnchanged()
        {
            Write(served, "changed.txt", "new text");
            Write(gss, "changed.txt", "old text");
            Write(Path.Combine(served, "de"), "missing.txt", "german text");
            Write(Path.Combine(served, "de"), "same.txt", "same text");
            Directory.CreateDirectory(Path.Combine(gss, "de"));
            Write(Path.Combine(gss, "de"), "same.txt", "same text");
        }

        [Fact]
        public void StarterInstallsTheUpdatesAndRunsTheClient()
        {
            ServeChangedMissingAndUnchanged();
            // the README's start command, with IGSSWORK and the served folder of this test
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("bash",
                "\"" + Path.Combine(RepoRoot(), "008_IgssUpdateStarter", "start.sh") + "\" --quiet");
            // Without the shell the output can be redirected; XDG_CONFIG_HOME keeps the script's
            // user settings inside the test root.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["IGSSWORK"] = gss;
            psi.EnvironmentVariables["UPDATE_FILES"] = served;
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(root, "appdata");
            string output;
            int rc;
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(psi))
            {
                // Stderr is read asynchronously while stdout is read to the end, so a full stderr
                // pipe cannot block the script while the test waits on stdout.
                System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
                output = p.StandardOutput.ReadToEnd() + err.Result;
                p.WaitForExit();
                rc = p.ExitCode;
            }

            Assert.True(rc == 0, output);
            Assert.Equal("new text", File.ReadAllText(Path.Combine(gss, "changed.txt")));
            Assert.Equal("german text", File.ReadAllText(Path.Combine(gss, "de", "missing.txt")));
            // The identical file is not downloaded; downloads land as .zip under updates,
            // mirroring their folder.
            Assert.False(File.Exists(Path.Combine(gss, "updates", "de", "same.txt.zip")));
            // Single demands exactly one backup folder, and it must hold the replaced text.
            string backup = Directory.GetDirectories(Path.Combine(gss, "backup")).Single();
            Assert.Equal("old text", File.ReadAllText(Path.Combine(backup, "changed.txt")));
            // The marker file shows that the client was run after the update.
            Assert.True(File.Exists(Path.Combine(gss, "UpdateIGSSClient.ran")), output);
        }

        private static string RepoRoot()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(repo, "stubs")))
                repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
            return repo;
        }

        [Fact]
        public void Md5MismatchAbortsTheTransferAndReadOnlyTargetsAreKept()
        {
            ServeChangedMissingAndUnchanged();
            UpdateIgssService service = StartService();
            // Sorted by name, list[0] is changed.txt, and it gets a checksum that cannot match the
            // served file.
            List<UpdateList> list = Check(service.GetUpdateList("V8.00.00Client")).UpdateList.OrderBy(u => u.name).ToList();
            list[0].strMd5sum = "0123456789abcdef0123456789abcdef";

            // A failed checksum makes the whole transfer fail with an MD5 error, and neither
            // listed file is installed.
            Assert.False(Transfer(service, list));
            Assert.Contains(errors, e => e.Contains("MD5"));
            Assert.Equal("old text", File.ReadAllText(Path.Combine(gss, "changed.txt")));
            Assert.False(File.Exists(Path.Combine(gss, "de", "missing.txt")));

            list = Check(service.GetUpdateList("V8.00.00Client")).UpdateList;
            // A fresh list is checked, and changed.txt is made read-only before the second
            // transfer.
            File.SetAttributes(Path.Combine(gss, "changed.txt"), FileAttributes.ReadOnly);
            errors.Clear();

            // The transfer still succeeds, the read-only target keeps its text, missing.txt is
            // installed, and exactly one showContent message has come across both transfers.
            Assert.True(Transfer(service, list));
            Assert.Single(contents);
            Assert.Equal("old text", File.ReadAllText(Path.Combine(gss, "changed.txt")));
            Assert.Equal("german text", File.ReadAllText(Path.Combine(gss, "de", "missing.txt")));
        }

        [Fact]
        public void FilesInNestedFoldersAreTransferredAndBackedUp()
        {
            string deep = Path.Combine("sub", "deep");
            Directory.CreateDirectory(Path.Combine(served, deep));
            Directory.CreateDirectory(Path.Combine(gss, deep));
            Write(Path.Combine(served, deep), "x.txt", "new text");
            Write(Path.Combine(gss, deep), "x.txt", "old text");
            // the service lists first-level folders only, so the entry is made here
            UpdateList entry = Entry("x.txt", -1, "sub\\deep\\");
            // The real checksum of the served file lets the transfer pass its check.
            entry.strMd5sum = Util.MD5sum(Path.Combine(served, deep, "x.txt"));

            Assert.True(Transfer(StartService(), new List<UpdateList> { entry }));
            Assert.Equal("new text", File.ReadAllText(Path.Combine(gss, deep, "x.txt")));
            string backup = Directory.GetDirectories(Path.Combine(gss, "backup")).Single();
            // The backup keeps the nested path of the replaced file.
            Assert.Equal("old text", File.ReadAllText(Path.Combine(backup, deep, "x.txt")));
        }

        [Fact]
        public void ClientChecksDownloadsAndSavesTheReleaseNotes()
        {
            ServeChangedMissingAndUnchanged();
            // A downloaded .reg file is imported by regedit.exe, whose stand-in is put on PATH.
            string key = @"SOFTWARE\dalroRa\IGSS32\UpdateTest" + Guid.NewGuid().ToString("N");
            Write(served, "settings.reg", "Windows Registry Editor Version 5.00\r\n\r\n[HKEY_CURRENT_USER\\" + key + "]\r\n\"Imported\"=\"yes\"\r\n");
            // The regedit folder under stubs goes first on PATH, so the regedit.exe the core runs
            // is found there.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(RepoRoot(), "stubs", "regedit", "path") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            UpdateIgssService service = StartService();
            // The config file under IGSSWORK names the service URL that Init reads.
            Write(gss, "igssupdateconfig.xml", "<SharedConfig><WebserviceUrl>" + service.Url + "</WebserviceUrl></SharedConfig>");
            bool? done = null;
            Callbacks callbacks = MakeCallbacks();
            // done stays null until doneTransfer is called, which the loop below waits for, about
            // 10 s at most.
            callbacks.doneTransfer = delegate (bool status) { done = status; };
            Updater updater = new Updater(callbacks, gss);
            updater.Init();

            updater.CheckForUpdates();
            Assert.Equal(3, updater.UpdateList.Count);
            updater.InitiateDownload(updater.UpdateList);
            for (int i = 0; i < 100 && done == null; i++)
                Thread.Sleep(100);

            Assert.True(done);
            Assert.Equal("new text", File.ReadAllText(Path.Combine(gss, "changed.txt")));
            // The imported .reg file must have created the key with Imported set to yes.
            Assert.True(updater.InsertRegfiles());
            Assert.Equal("yes", Microsoft.Win32.Registry.CurrentUser.OpenSubKey(key).GetValue("Imported"));
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key);
            // The release notes are saved under updates as releasenotes.rtf with the served text.
            Assert.True(updater.GetReleaseNotes());
            Assert.Equal(@"{\rtf1 notes}", File.ReadAllText(Path.Combine(gss, "updates", "releasenotes.rtf")));
        }

        [Fact]
        public void MenuListRoundTrip()
        {
            SerMenuList list = new SerMenuList();
            // One entry gets a menu link and one does not; both are written with XmlSerializer and
            // read back by MakeMenuList, keyed by file path.
            list.Add(new MenuList("tools\\tool.exe") { tomenu = true, menupath = "Tools\\Tool.lnk" });
            list.Add(new MenuList("readme.txt") { tomenu = false, menupath = "" });
            string file = Path.Combine(root, "menu.xml");
            using (StreamWriter w = new StreamWriter(file))
                new XmlSerializer(typeof(SerMenuList)).Serialize(w, list);

            MakeMenuList menu = new MakeMenuList(gss);
            Assert.True(menu.Load(file));

            Assert.Equal(2, menu.LoadedList.Count);
            Assert.True(menu.LoadedList["tools\\tool.exe"].tomenu);
            Assert.Equal("Tools\\Tool.lnk", menu.LoadedList["tools\\tool.exe"].menupath);
            Assert.False(menu.LoadedList["readme.txt"].tomenu);
        }

        [Fact]
        public void NewerBuildsAreQueuedAndEqualOrOlderOnesSkipped()
        {
            // The assembly holding Updater serves as a versioned file of build 8.0, whose local
            // build number equals BuildNumber.
            string starter = typeof(Updater).Assembly.Location;
            IgssBuild build = Build.GetVersionInfo(starter);
            Assert.Equal(8, build.Major);
            Assert.Equal(0, build.Minor);
            int local = Build.GetLocalBuildNo(starter);
            Assert.Equal(build.BuildNumber, local);
            File.Copy(starter, Path.Combine(gss, "newer.exe"));
            File.Copy(starter, Path.Combine(gss, "equal.exe"));
            File.Copy(starter, Path.Combine(gss, "older.exe"));
            Write(gss, "plain.dll", "no version");

            // With a local build of 120, the entries offer 121, 120 and 119, and only newer.exe is
            // queued; plain.dll has no version information and is queued with its served version
            // 5.
            Updater updater = Check(new object[] {
                Entry("newer.exe", local + 1, ""), Entry("equal.exe", local, ""),
                Entry("older.exe", local - 1, ""), Entry("plain.dll", 5, "") });

            Assert.Equal(new[] { "newer.exe", "plain.dll" }, updater.UpdateList.Select(u => u.name));
        }

        [Fact]
        public void DisabledLanguagesAreFilteredAndNewOnesRecorded()
        {
            // ReadConfig loads the file, in which de\ is disabled, into the shared configuration
            // that the check uses next.
            Config config = new Config(gss, null);
            Write(gss, "igssupdateconfig.xml", "<SharedConfig><Languages><LangOpt><lang>de\\</lang><enabled>false</enabled></LangOpt></Languages></SharedConfig>");
            SharedConfig shared;
            bool firsttime;
            Assert.True(config.ReadConfig(false, out shared, out firsttime));

            Updater updater = Check(new object[] {
                Entry("a.txt", -1, "de\\"), Entry("b.txt", -1, "en\\"), Entry("c.txt", -1, "help\\") });

            // Dropping de\ sets IsResultFiltered; en\ is written to the config file as a new
            // language, but help\ is not.
            Assert.True(updater.IsResultFiltered);
            Assert.Equal(new[] { "b.txt", "c.txt" }, updater.UpdateList.Select(u => u.name));
            Assert.Contains("<lang>en\\</lang>", File.ReadAllText(Path.Combine(gss, "igssupdateconfig.xml")));
            Assert.DoesNotContain("<lang>help\\</lang>", File.ReadAllText(Path.Combine(gss, "igssupdateconfig.xml")));
        }

        [Fact]
        public void CheckNowIsDueOnceTheIntervalHasPassed()
        {
            Updater updater = new Updater(MakeCallbacks(), gss);
            // UserConfig is a shared instance, so these settings are what CheckNow reads.
            UserConfig user = UserConfig.GetInstance();
            user.UpdateInterval = 2;
            user.LastPoll = DateTime.Now.AddDays(-8);
            // Interval 2 is due after 8 days but not after 6; interval 0 is never due, even with
            // no poll yet; interval 4 throws NotSupportedException.
            Assert.True(updater.CheckNow());
            user.LastPoll = DateTime.Now.AddDays(-6);
            Assert.False(updater.CheckNow());
            user.UpdateInterval = 0;
            user.LastPoll = DateTime.MinValue;
            Assert.False(updater.CheckNow());
            user.UpdateInterval = 4;
            Assert.Throws<NotSupportedException>(() => updater.CheckNow());
        }

        private static UpdateList Entry(string name, int version, string path)
        {
            // Builds a server entry with an empty checksum; tests that check no build number pass
            // -1 as version.
            UpdateList entry = new UpdateList();
            entry.name = name;
            entry.version = version;
            entry.path = path;
            entry.strMd5sum = "";
            return entry;
        }
    }
}
