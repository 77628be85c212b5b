using System;
using System.Windows.Forms;
using GaldaVan.GUI.Updater;

namespace GaldaVan
{
    static class Program
    {
        /// <summary>
        /// Starts the updater in the folder of the client it updates. The first argument is the
        /// launch key the client passes on.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmUpdater(args.Length > 0 ? args[0] : ""));
        }
    }
}
