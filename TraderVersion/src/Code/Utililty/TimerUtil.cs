/*
 * Runs an action on a System.Timers.Timer, either repeatedly or once, and returns the timer so the
 * caller can stop it with Dispose. The action runs on a thread-pool thread, not on the caller's
 * thread.
 */
using System;
using System.Timers;

namespace TraderVersion.Code.Utililty
{
    public class TimerUtil
    {
        //Call object method periodically
        public static IDisposable SetInterval(Action method, int delayInMilliseconds)
        {
            System.Timers.Timer timer = new System.Timers.Timer(delayInMilliseconds);

            timer.Elapsed += (source, e) =>
            {
                method();
            };
            timer.Enabled = true;
            timer.Start();
            return timer;
        }


        //Call object method once
        public static IDisposable SetTimeout(Action method, int delayInMilliseconds)
        {
            System.Timers.Timer timer = new System.Timers.Timer(delayInMilliseconds);

            timer.Elapsed += (source, e) =>
            {
                method();
            };
            // Turning AutoReset off makes Elapsed fire once; SetInterval keeps the default of
            // true, so its action repeats until the timer is disposed.
            timer.AutoReset = false;
            timer.Enabled = true;
            timer.Start();
            return timer;
        }
    }
}
