using System;
using System.IO;
using System.Threading;

namespace TraderVersion
{
    /// <summary>
    /// One line for a log file: the folder, the file name, the text, how many times to try while
    /// the file is busy, and whether the line starts with the time.
    /// </summary>
    public class MsgWriteLog
    {
        public MsgWriteLog(string path, string fileName, string text, int maxCount, bool withTime)
        {
            this.Path = path;
            this.FileName = fileName;
            this.Text = text;
            this.MaxCount = maxCount;
            this.WithTime = withTime;
        }

        public string Path { get; private set; }
        public string FileName { get; private set; }
        public string Text { get; private set; }
        public int MaxCount { get; private set; }
        public bool WithTime { get; private set; }
    }

    /// <summary>
    /// Appends log lines to their files; WriteLog is a thread-pool work item.
    /// </summary>
    public static class FileWriter
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// Appends the MsgWriteLog given as state to its file, trying again while another writer
        /// holds the file, at most MaxCount times.
        /// </summary>
        public static void WriteLog(object state)
        {
            MsgWriteLog msg = state as MsgWriteLog;
            if (msg == null)
            {
                return;
            }
            string line = (msg.WithTime ? DateTime.Now.ToString("HH:mm:ss.fff") + "\t" : "") + msg.Text + Environment.NewLine;
            for (int i = 0; i < Math.Max(1, msg.MaxCount); i++)
            {
                try
                {
                    lock (fileLock)
                    {
                        File.AppendAllText(System.IO.Path.Combine(msg.Path, msg.FileName), line);
                    }
                    return;
                }
                catch (IOException)
                {
                    Thread.Sleep(10);
                }
            }
        }
    }
}
