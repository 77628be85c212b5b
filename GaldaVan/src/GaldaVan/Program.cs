using System;
using System.Windows.Forms;
using GaldaVan.GUI.Updater;
using TraderVersion.GUI.Updater;

namespace GaldaVan
{
    static class Program
    {
        /// <summary>
        /// Starts the updater in the folder of the client it updates. The first argument is the
        /// launch key the client passes on: with it the update runs by itself. The plain update key
        /// "$QualefenAppUpdate4teKey$", which both forms take as "no automatic update", opens the
        /// update manager, where the user checks, updates or skips.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string key = args.Length > 0 ? args[0] : "";
            Application.Run("$QualefenAppUpdate4teKey$".Equals(key) ? (Form)new FrmListClientUpdate(key) : new FrmUpdater(key));
        }
    }
}
