/*
 * Tests the update pipeline end to end against a local SFTP update server, which a collection
 * fixture makes sure is listening. Each test gets a fresh run folder holding copies of the updater
 * assemblies and server config, plus a release folder that UpdateServer.Publish places under a
 * version. RunUpdater launches GaldaVan.exe under mono beside a freshly compiled ASET.exe that
 * writes its first argument to started.txt, so tests can see whether the client was started and
 * with which key. OpenManager instead shows FrmListClientUpdate in this process and answers its
 * modal boxes from a timer, recording their text. Tests share UpdateServer.Folder and the process
 * current directory, which is why the collection runs serially and Dispose restores the directory.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppSettings;
using EvteRio.Windows.iGridLib;
using Microsoft.CSharp;
using TraderVersion.Code.Utility;
using TraderVersion.GUI.Updater;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// Starts the local update server (GaldaVan/sftp.sh) unless one already listens.
    /// </summary>
    public class SftpServerFixture : IDisposable
    {
        /// <summary>
        /// Null when a server was already listening, so Dispose then has nothing to kill.
        /// </summary>
        private readonly Process server;

        public SftpServerFixture()
        {
            // Probes the loopback port first, so a server that is already running is reused
            // instead of started again.
            if (!FileUtil.TestConnection("127.0.0.1", StringCipher.GetPort(), 1))
            {
                this.server = Process.Start(new ProcessStartInfo("bash", Path.Combine(UpdateServer.Root, "GaldaVan", "sftp.sh")) { UseShellExecute = false });
                // Waits at most 50 × 200 ms, about 10 seconds, for the script's server to accept
                // connections. It does not fail on timeout, so a missing server shows up later as
                // a failed connection.
                for (int i = 0; i < 50 && !FileUtil.TestConnection("127.0.0.1", StringCipher.GetPort(), 1); i++)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public void Dispose()
        {
            if (this.server != null && !this.server.HasExited)
            {
                this.server.Kill();
            }
        }
    }

    /// <summary>
    /// Every class in this collection shares one fixture instance and runs one at a time, because
    /// the tests share UpdateServer.Folder and Environment.CurrentDirectory.
    /// </summary>
    [CollectionDefinition("Update server", DisableParallelization = true)]
    public class UpdateServerCollection : ICollectionFixture<SftpServerFixture>
    {
    }

    /// <summary>
    /// The update pipeline against the local SFTP server: the updater program run as the client starts it, and the
    /// update manager driven in this process as its user does (its message boxes answered Yes/OK).
    /// </summary>
    [Collection("Update server")]
    public class UpdaterPipelineTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps each test's run and release folders apart.
        /// </summary>
        private readonly string run = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
        private readonly string release = Path.Combine(Path.GetTempPath(), "release-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved because OpenManager and several tests change the process-wide current directory;
        /// Dispose puts it back.
        /// </summary>
        private readonly string directory = Environment.CurrentDirectory;
        private readonly List<string> messages = new List<string>();

        public UpdaterPipelineTests()
        {
            // The published folder is wiped and recreated, so each test sees only the versions it
            // publishes itself.
            if (Directory.Exists(UpdateServer.Folder))
            {
                Directory.Delete(UpdateServer.Folder, true);
            }
            Directory.CreateDirectory(UpdateServer.Folder);
            Directory.CreateDirectory(this.run);
            Directory.CreateDirectory(this.release);
            // CodeBase is a file URI of the assembly holding FrmListClientUpdate. Its local folder
            // is the build output that the updater files are copied from.
            string bin = Path.GetDirectoryName(new Uri(typeof(FrmListClientUpdate).Assembly.CodeBase).LocalPath);
            // Copies the GaldaVan.*, System.*, Renci.SshNet and iGridLib files, then the
            // server.config from the SFTP run folder, so GaldaVan.exe can run from the run folder.
            foreach (string file in Directory.GetFiles(bin).Where(f => Path.GetFileName(f).StartsWith("GaldaVan.") || Path.GetFileName(f).StartsWith("System.") || f.EndsWith("Renci.SshNet.dll") || f.EndsWith("iGridLib.dll")))
            {
                File.Copy(file, Path.Combine(this.run, Path.GetFileName(file)));
            }
            File.Copy(Path.Combine(UpdateServer.Root, "run", "sftp", "server.config"), Path.Combine(this.run, "server.config"));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = this.directory;
            Directory.Delete(this.run, true);
            Directory.Delete(this.release, true);
        }

        [Fact]
        public void UpdaterReplacesChangedFilesAddsNewOnesRecordsTheVersionAndStartsTheClient()
        {
            // changed.txt differs between run and release, and data/added.txt exists only in the
            // release. The updater must therefore replace one file and create another in a new
            // subfolder.
            this.Write(this.run, "changed.txt", "old");
            this.Write(this.release, "changed.txt", "new");
            this.Write(this.release, "data/added.txt", "added");
            // Published with false as the last argument, whereas the manager test publishes with
            // true and finds Skip disabled.
            UpdateServer.Publish("2.0.0", this.release, false);
            // Read before the run because the daily key may change if the run crosses a day
            // boundary, so started.txt may hold either value.
            string key = StringCipher.GetDailyKeyHash();

            this.RunUpdater();

            Assert.Equal("new", File.ReadAllText(Path.Combine(this.run, "changed.txt")));
            Assert.Equal("added", File.ReadAllText(Path.Combine(this.run, "data", "added.txt")));
            // ASET.exe writes its first argument to started.txt, so this checks that the updater
            // started the client with the daily key hash.
            Assert.Contains(File.ReadAllText(Path.Combine(this.run, "started.txt")), new[] { key, StringCipher.GetDailyKeyHash() });
            // GetCurrentVersion is evaluated with the run folder as the current directory, which
            // is where the updater recorded the version.
            Environment.CurrentDirectory = this.run;
            Assert.Equal("2.0.0", new UpdateStatus.UpdateInfo().GetCurrentVersion());
        }

        /// <summary>
        /// A file that cannot be replaced keeps the old version recorded, so the next start tries the
        /// update again.
        /// </summary>
        [Fact]
        public void UpdaterKeepsTheOldVersionWhenAFileCannotBeReplaced()
        {
            this.Write(this.run, "changed.txt", "old");
            this.Write(this.release, "changed.txt", "new");
            // A file where the release has a folder: the file in that folder cannot be written.
            this.Write(this.run, "data", "file");
            this.Write(this.release, "data/blocked.txt", "new");
            UpdateServer.Publish("2.0.0", this.release, false);

            this.RunUpdater();

            // changed.txt is still replaced and the client still started, even though
            // data/blocked.txt cannot be written.
            Assert.Equal("new", File.ReadAllText(Path.Combine(this.run, "changed.txt")));
            Assert.True(File.Exists(Path.Combine(this.run, "started.txt")));
            Environment.CurrentDirectory = this.run;
            // NotEqual is used because no earlier version was recorded to compare against.
            Assert.NotEqual("2.0.0", new UpdateStatus.UpdateInfo().GetCurrentVersion());
        }

        [Fact]
        public void UpdateManagerListsFilesWithTheirReasonsAndWillNotSkipOrLeaveOutAMandatoryFile()
        {
            this.Write(this.run, "changed.txt", "old");
            this.Write(this.release, "changed.txt", "new");
            this.Write(this.release, "added.txt", "added");
            this.Write(this.release, "gone.txt", "gone");
            UpdateServer.Publish("2.0.0", this.release, true);
            // Removing gone.txt from the published copy leaves a listed file that has no server
            // copy to download.
            File.Delete(Path.Combine(UpdateServer.Folder, "2.0.0", "gone.txt"));

            using (FrmListClientUpdate manager = this.OpenManager())
            {
                Find<Button>(manager, "btnCheckUpdate").PerformClick();
                iGrid files = Find<iGrid>(manager, "iGridListClientUpdate");
                // Maps each row's File cell to its Reason cell; ToDictionary would throw if a file
                // name were listed twice.
                Dictionary<string, string> reasons = files.Rows.Cast<iGRow>().ToDictionary(r => (string)r.Cells["File"].Value, r => (string)r.Cells["Reason"].Value);
                Assert.Equal(new Dictionary<string, string> { { "added.txt", "New File" }, { "changed.txt", "Different Hash" }, { "gone.txt", "Missing Server File" } }, reasons);
                Assert.False(Find<Button>(manager, "btnSkip").Enabled);

                // Unchecking the mandatory changed.txt makes Update show the refusal box, and the
                // file stays "old".
                files.Rows.Cast<iGRow>().First(r => (string)r.Cells["File"].Value == "changed.txt").Cells["Check"].Value = false;
                Find<Button>(manager, "btnUpdate").PerformClick();
                Assert.Equal("All mandatory file is must be checked to download", this.messages.Last());
                Assert.Equal("old", File.ReadAllText(Path.Combine(this.run, "changed.txt")));

                files.Rows.Cast<iGRow>().First(r => (string)r.Cells["File"].Value == "changed.txt").Cells["Check"].Value = true;
                // With every file checked again, the update runs. The boxes it opens are answered
                // and recorded by the timer.
                Find<Button>(manager, "btnUpdate").PerformClick();
            }

            // Two files are counted, changed.txt and added.txt. gone.txt has no server copy, so it
            // is never created in the run folder.
            Assert.Contains("Update process completed, 2 file(s) updated successfully", this.messages);
            // OpenManager compiles no ASET.exe, so the final box reports the main application as
            // missing.
            Assert.Equal("Can't start main application, because file ASET.exe doesn't exist", this.messages.Last());
            Assert.Equal("new", File.ReadAllText(Path.Combine(this.run, "changed.txt")));
            Assert.Equal("added", File.ReadAllText(Path.Combine(this.run, "added.txt")));
            Assert.False(File.Exists(Path.Combine(this.run, "gone.txt")));
        }

        [Fact]
        public void VersionSkippedInTheUpdateManagerIsNotInstalledByTheUpdater()
        {
            this.Write(this.run, "changed.txt", "old");
            this.Write(this.release, "changed.txt", "new");
            UpdateServer.Publish("2.0.0", this.release, false);

            using (FrmListClientUpdate manager = this.OpenManager())
            {
                Find<Button>(manager, "btnCheckUpdate").PerformClick();
                // Skip first asks for confirmation. The timer answers Yes, so that question is the
                // first recorded message.
                Find<Button>(manager, "btnSkip").PerformClick();
            }
            // The updater process gets the run folder through ProcessStartInfo.WorkingDirectory,
            // not through this process's current directory.
            Environment.CurrentDirectory = this.directory;
            this.RunUpdater();

            Assert.StartsWith("Are you sure to skip update [server_version = 2.0.0]", this.messages[0]);
            // The skipped version is not installed, yet the updater still starts the client.
            Assert.Equal("old", File.ReadAllText(Path.Combine(this.run, "changed.txt")));
            Assert.True(File.Exists(Path.Combine(this.run, "started.txt")));
        }

        private void Write(string folder, string name, string text)
        {
            string path = Path.Combine(folder, name);
            // Creates the parent folders for names like data/added.txt. In the blocked test, the
            // name "data" with no subfolder becomes a plain file in the run folder.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// Runs GaldaVan.exe in the run folder with a launch key, beside a client ASET.exe that notes its argument.
        /// </summary>
        private void RunUpdater()
        {
            // The client is compiled afresh into the run folder on every call. Its Main writes
            // a[0] to started.txt in its own working directory.
            CompilerParameters client = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(this.run, "ASET.exe") };
            CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(client, "class Client { static void Main(string[] a) { System.IO.File.WriteAllText(\"started.txt\", a[0]); } }");
            Assert.Empty(compiled.Errors);
            // Starts GaldaVan.exe under mono with the argument "launch" and waits up to 60
            // seconds. A modal box left open would keep it from exiting, so on timeout it is
            // killed and the test fails.
            using (Process updater = Process.Start(new ProcessStartInfo("mono", "GaldaVan.exe launch") { WorkingDirectory = this.run, UseShellExecute = false }))
            {
                if (!updater.WaitForExit(60000))
                {
                    updater.Kill();
                    Assert.Fail("the updater did not end (a message box is open?)");
                }
            }
            // The client can still be running after the updater exits, so started.txt is polled up
            // to 50 × 100 ms. The tests then check for it themselves.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(this.run, "started.txt")); i++)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Opens the update manager in the run folder with the plain update key, as GaldaVan.exe does, and answers
        /// its message boxes.
        /// </summary>
        private FrmListClientUpdate OpenManager()
        {
            // Set before the form is built; the later asserts on files in the run folder show the
            // manager works on the current directory.
            Environment.CurrentDirectory = this.run;
            FrmListClientUpdate manager = new FrmListClientUpdate("$QualefenAppUpdate4teKey$");
            // A Windows Forms timer ticks on this UI thread even while a modal box runs its own
            // message loop. That lets it close the boxes that button clicks open and that would
            // otherwise block the test.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The text is read from the box's private msgbox_text field by reflection, and
                    // the box is then closed with Yes.
                    this.messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.DialogResult = DialogResult.Yes;
                }
            };
            // The timer is disposed together with the form.
            manager.Disposed += (s, e) => answer.Dispose();
            answer.Start();
            manager.Show();
            PictureBox loading = Find<PictureBox>(manager, "pictureBox1");
            // Pumps messages every 20 ms for up to 10 seconds while pictureBox1 is visible. The
            // form is returned even if it is still showing when time runs out.
            for (DateTime end = DateTime.Now.AddSeconds(10); loading.Visible && DateTime.Now < end; )
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return manager;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too. Single throws when no control, or more than one, has
            // the name.
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}
