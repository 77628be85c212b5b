using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JalsaNor.Code.Config;
using JalsaNor.Code.Utility;
using SyreFen.Properties;
using TraderVersion.Code.Config;
using TraderVersion.Code.Consts;
using TraderVersion.GUI;

namespace TraderVersion
{
    internal static class Program
    {
        /// <summary>
        /// Starts the client with the login window. The first argument may name the app type
        /// (OL, DRIVE_THRU for the online client; RT, RADIO_MANDIRI for the dealer); it is
        /// remembered, so a start without arguments (as Logout restarts the program) keeps it.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // config.xml, setting.xml and the logs are relative paths.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Prices are parsed and shown the same way on every thread, the socket threads too.
            CultureInfo culture = CultureInfo.CreateSpecificCulture("en-US");
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            AppLogger.Instance.StartLogThread();
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => LogError(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => LogError(e.ExceptionObject as Exception);

            AppConfig.Instance.ReloadConfig(AppConst.DEFAULT_CONFIG_XML);
            AppSetting.Instance.ReloadConfig(AppConst.DEFAULT_SETTING_XML);
            AppType.AppTypeVersion = GetAppType(args);
            AppLogger.Instance.AddLog("INFO-Application", "Application start, type " + Settings.Default.AppType);

            Application.Run(new FrmLogin());
        }

        /// <summary>
        /// The type the first argument names, remembered in the settings; without one, the type
        /// remembered last (the online client at first).
        /// </summary>
        internal static ApplicationTypeVersion GetAppType(string[] args)
        {
            string name = args.Length > 0 ? Enum.GetNames(typeof(ApplicationTypeVersion)).FirstOrDefault(n => n.Equals(args[0], StringComparison.OrdinalIgnoreCase)) : null;
            if (name != null && name != Settings.Default.AppType)
            {
                Settings.Default.AppType = name;
                Settings.Default.Save();
            }
            ApplicationTypeVersion type;
            return Enum.TryParse(Settings.Default.AppType, out type) ? type : ApplicationTypeVersion.OL;
        }

        private static void LogError(Exception ex)
        {
            string text = ex == null ? "unknown error" : ex.ToString();
            Console.Error.WriteLine(text);
            AppLogger.Instance.AddLog("ERROR-Application", text);
        }
    }
}
