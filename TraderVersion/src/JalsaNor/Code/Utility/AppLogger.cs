/*
 * Writes timestamped log lines to a daily file in a Logs folder under the application's startup
 * path, through one shared instance. AddLog only formats a line and queues it under a lock.
 * StartLogThread starts a background thread that drains the queue in order and appends each line
 * to the current day's file, until StopThread ends the loop. Lines queued before the thread starts
 * wait in the queue until it runs.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace JalsaNor.Code.Utility
{
    public class AppLogger
    {

        /// <summary>
        /// Shared instance, created on the first read of Instance.
        /// </summary>
        private static AppLogger cls;
        private Thread thrLogs;
        /// <summary>
        /// Queue of formatted lines: AddLog appends to the end and the writer loop takes from the
        /// front, both while holding a lock on this list.
        /// </summary>
        private ArrayList listQueueLogs = new ArrayList();
        /// <summary>
        /// True while no writer loop is running. StartLog sets it to false on entry and loops until
        /// StopThread sets it back to true; it is volatile so the loop sees that change made on
        /// another thread.
        /// </summary>
        private volatile bool stopLog = true;

        #region Function | Constructor

        /// <summary>
        /// Builds a tab-separated line of local time in yyyy-MM-dd HH:mm:ss form, then logType,
        /// then logStr. Any failure is swallowed, so logging never throws to the caller.
        /// </summary>
        public void AddLog(string logType, string logStr)
        {
            try
            {
                string time;
                DateTime curtime = DateTime.Now;
                time = curtime.ToString("yyyy-MM-dd HH:mm:ss");
                time += "\t" + logType + "\t" + logStr;
                lock (listQueueLogs)
                {
                    listQueueLogs.Add(time);
                }
            }
            catch
            {

            }
        }

        #endregion
        public AppLogger()
        {
        }

        public static AppLogger Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new AppLogger();
                }
                return cls;
            }
        }

        /// <summary>
        /// Builds the path for today's file, named LOG_ plus yyyyMMdd plus .log. Because the date
        /// is read on each call, writing moves to a new file when the day changes. Returns null if
        /// the Logs folder cannot be created, and a newly created file gets a header line before
        /// its first entry.
        /// </summary>
        private string GetFileLogPath()
        {
            string szLogPath = null;
            string fileName = "LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
            if (!Directory.Exists(Path.Combine(Application.StartupPath, "Logs")))
            {
                try
                {
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Logs"));
                    szLogPath = Path.Combine(Application.StartupPath, "Logs", fileName);
                }
                catch
                {

                }
            }
            else
            {
                szLogPath = Path.Combine(Application.StartupPath, "Logs", fileName);
            }

            if (!string.IsNullOrEmpty(szLogPath) && !File.Exists(szLogPath))
            {
                using (StreamWriter sw = File.CreateText(szLogPath))
                {
                    sw.WriteLine("---- QUALEFENTradingClient Logs ----");
                }
            }
            return szLogPath;

        }

        private void StartLog()
        {
            // Returns at once if the loop is already marked as running.
            if (!stopLog)
                return;
            stopLog = false;
            Console.WriteLine("Thread ID: " + Thread.CurrentThread.ManagedThreadId + ". AppLogger.StartLogTread Start");
            while (!stopLog)
            {
                // Empties the queue before pausing. Each line opens and closes the file again, and
                // a line that fails to write is dropped.
                while (listQueueLogs.Count > 0)
                {
                    try
                    {
                        string str;
                        lock (listQueueLogs)
                        {
                            str = (string)listQueueLogs[0];
                            listQueueLogs.RemoveAt(0);
                        }
                        string path = GetFileLogPath();
                        if (!String.IsNullOrEmpty(path))
                        {
                            using (StreamWriter w = File.AppendText(path))
                            {
                                w.WriteLine(str);

                            }

                        }
                    }
                    catch (Exception)
                    {

                    }
                }

                // Brief pause between checks of the queue, so the loop does not spin.
                Thread.Sleep(10);
            }
            Console.WriteLine("Thread ID: " + Thread.CurrentThread.ManagedThreadId + ". AppLogger.StartLogTread END");
        }
        public void StopThread()
        {
            stopLog = true;
        }
        /// <summary>
        /// Each call creates a new thread. It runs in the background, so it does not keep the
        /// process alive, and lines still queued at exit are not written.
        /// </summary>
        public void StartLogThread()
        {
            thrLogs = new Thread(StartLog);
            thrLogs.IsBackground = true;
            thrLogs.Start();
        }
    }
}
