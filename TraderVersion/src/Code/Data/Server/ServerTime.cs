/*
 * Holds the application clock as a Time value in a single instance created on first access, and
 * accepts a new time only when it differs enough from the current one. Time parses "HH:mm:ss"
 * text, advances one second per Tick with wrap-around at midnight, and formats itself back with
 * two-digit parts.
 */
using System;
using TraderVersion.Code.Message.Market.Response.Object;

namespace TraderVersion.Code.Data.Server
{
   public class ServerTime
    {
       private Time appTime;

       private static ServerTime cls;
       public Time AppTime
       {
           get { return appTime; }
           // The first value is always taken. After that, a new time replaces the stored one only
           // when they differ by more than 2 seconds: a stored 10:00:00 stays against 10:00:02 but
           // is replaced by 10:00:03.
           set {
               if (appTime != null)
               {
                   if (GetTimeDiff(value) > 2)
                   {
                       appTime = value; 
                   } 
               }
               else
               {
                   appTime = value; 
               }
               
           }
       }

       private ServerTime()
       {}
       public static ServerTime Instance
       {
           get
           {
               if (cls == null)
               {
                   cls = new ServerTime();
               }
               return ServerTime.cls;
           }
       }

       private int GetTimeDiff(Time newTime)
       {
           // Compares seconds since midnight and ignores the date, so 23:59:59 against 00:00:00
           // differs by 86399, not 1.
           int diff = Math.Abs((appTime.Hour*3600) + (appTime.Minute * 60) + appTime.Second 
                     - 
                     ((newTime.Hour*3600) + (newTime.Minute * 60) + newTime.Second));
           return diff;
       }
    }

    public class Time
    {
        private int hour;
        private int minute;
        private int second;

        public int Hour
        {
            get { return hour; }
            set { hour = value; }
        }
        
        public int Minute
        {
            get { return minute; }
            set { minute = value; }
        }
        
        public int Second
        {
            get { return second; }
            set { second = value; }
        }

        public Time(string time)
        {
            try
            {
                // Parts are parsed in order, and a failure stops parsing without error, leaving
                // later parts at 0: "09:30" gives 09:30:00.
                string[] strs = time.Split(':');
                Hour = Int32.Parse(strs[0]);
                Minute = Int32.Parse(strs[1]);
                Second = Int32.Parse(strs[2]);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Carries overflow upward in one call, so 23:59:59 becomes 00:00:00.
        /// </summary>
        public void Tick()
        {
            Second++;
            if (Second > 59)
            {
                Minute++;
                Second = 0; 
            }
            if (Minute > 59)
            {
                Hour++;
                Minute = 0;
            }
            if (Hour > 23)
            {
                Hour = 0;
            }
        }

        public string GetTime()
        {
            string time = Hour.ToString("00") + ":" + Minute.ToString("00") + ":" + Second.ToString("00"); 
            return time;
        }
    }
}
