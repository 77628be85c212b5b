/*
 * Sleeps the calling thread for ms milliseconds and swallows any exception Thread.Sleep throws,
 * such as for a negative value other than -1.
 */
using System;

namespace TraderVersion.Code.Utililty.Threading
{
    public class ThreadUtil
    {
        public static void SleepThread(int ms)
        {
            try
            {
                System.Threading.Thread.Sleep(ms);
            }
            catch (Exception)
            {

            }
        }
    }
}
