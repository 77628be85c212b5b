using System;
using System.IO;

namespace TraderVersion
{
    /// <summary>
    /// Paths and values the whole client shares. The paths are relative to the program's folder.
    /// </summary>
    public static class GlobalVariable
    {
        public static bool USE_PRIVATE_PATH = false;
        public static bool USE_SAME_ROOT_PATH = true;
        public static string BINARY_PATH = AppDomain.CurrentDomain.BaseDirectory;
        public static string APP_DESYNC_LOG_PATH = Path.Combine("Logs", "Desync");
        public static string APP_DESYNC_LOG_EXTENTION = ".log";

        /// <summary>
        /// The logged-in user's ID, set when the main window opens.
        /// </summary>
        public static string USER_ID = "";

        /// <summary>
        /// How many times a log line is tried while its file is busy.
        /// </summary>
        public static int MAX_COUNT_WRITE_LOG = 10;
    }
}
