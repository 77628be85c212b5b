using System;
using System.IO;
using System.Linq;
using TraderVersion.Code.Utility;
using TraderVersion.Code.Utility.FileUpdater;
using Updating;
using VersionHistory;

namespace TraderVersion.Tests
{
    /// <summary>
    /// Puts a release on the local update server that GaldaVan/sftp.sh runs from run/sftp, by the updater's
    /// own rules: the files under updatefile/VERSION, the manifest svlite.qualefen with each file's size and hash
    /// (FileUtil.GetHashFile), and the release added to the version history history_svlite.qualefen. The README's
    /// updater command runs it through the csharp shell.
    /// </summary>
    public static class UpdateServer
    {
        public static string Root
        {
            get
            {
                string root = Path.GetDirectoryName(new Uri(typeof(UpdateServer).Assembly.CodeBase).LocalPath);
                while (!File.Exists(Path.Combine(root, "TraderVersion.sln")))
                {
                    root = Path.GetDirectoryName(root);
                }
                return root;
            }
        }

        public static string Folder
        {
            get { return Path.Combine(Root, "run", "sftp", "root", "updatefile"); }
        }

        public static void Publish(string version, string sourceFolder, bool mandatory)
        {
            FileUtil fileUtil = new FileUtil();
            UpdateManifest manifest = new UpdateManifest("");
            manifest.Version = version;
            manifest.SetReleaseDate(DateTime.Today);
            manifest.Log = "Release " + version;
            manifest.SetUpdatePath(version);
            foreach (string source in Directory.GetFiles(sourceFolder, "*", SearchOption.AllDirectories).OrderBy(f => f))
            {
                string name = source.Substring(sourceFolder.TrimEnd('/').Length + 1);
                string target = Path.Combine(Folder, version, name);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(source, target, true);
                string fileVersion = fileUtil.IsFilePE(target) ? fileUtil.GetPEFileVersion(target) : "";
                manifest.GetFiles().Add(new FileUpdate(new[] { name, new FileInfo(target).Length.ToString(), fileUtil.GetHashFile(target), fileVersion, mandatory ? "Y" : "N", DateTime.Today.ToString("yyyy-MM-dd") }));
            }
            manifest.SaveManifest(Path.Combine(Folder, "svlite.qualefen"));

            string historyPath = Path.Combine(Folder, "history_svlite.qualefen");
            HistoryFile history = new HistoryFile(historyPath);
            history.AddEntry(version, mandatory, manifest.Log, DateTime.Today.ToString("yyyyMMdd"));
            history.SaveToFile(historyPath);
        }
    }
}
