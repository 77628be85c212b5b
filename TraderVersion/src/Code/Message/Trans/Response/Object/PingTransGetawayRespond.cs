/*
 * Tracks the gateway ping link. AssignValue records the ping interval, and GetCalculatedSignal
 * grades each ping's lateness against it. ShouldClosed and GetLastMsgSpanInMs measure time since
 * ResetLastTime was last called. LastReceived, LastReceivedMessage and ConfigInterval are static,
 * so all instances share them.
 */
using System;
using TraderVersion.Code.Message.Trans.Request;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class PingTransGetawayRespond : TransactionMessage
    {
        public const int TransMaxTimeout = 5000;
        /// <summary>
        /// Twice TransMaxTimeout, 10000 ms, the limit ShouldClosed compares against.
        /// </summary>
        private const int connectionTimeOutMs = TransMaxTimeout * 2;
        public static int ConfigInterval;

        public static DateTime? LastReceived { get; set; }
        public static DateTime? LastReceivedMessage { get; set; }
        
        public int Interval { get; set; }

        /// <summary>
        /// Reads the interval from element 1 and does not call AssignHeaderValue; the value is also
        /// copied into the static ConfigInterval.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.Interval = StringUtil.ToInt(arrData[1]);
            ConfigInterval = this.Interval;
            return true;
        }

        public static void ResetLastTime()
        {
            LastReceivedMessage = DateTime.Now;
        }

        /// <summary>
        /// Lateness is the time since the previous call minus Interval. With Interval 1000, a call
        /// 1040 ms later gives 40 and scores 4; an early call goes negative and scores 5, and over
        /// 150 scores 1. The first call only stamps LastReceived and returns 0, and each call moves
        /// the stamp to now.
        /// </summary>
        public int GetCalculatedSignal()
        {
            if (LastReceived != null)
            {
                var SpanTime = DateTime.Now - LastReceived.Value;
                double SpanTimeDiff = SpanTime.TotalMilliseconds - Interval;

                LastReceived = DateTime.Now;

                if (SpanTimeDiff <= 5)
                {
                    return 5;
                }
                else if (SpanTimeDiff <= 50)
                {
                    return 4;
                }
                else if (SpanTimeDiff <= 100)
                {
                    return 3;
                }
                else if (SpanTimeDiff <= 150)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }

            }
            else
            {
                LastReceived = DateTime.Now;
                return 0;
            }
        }

        /// <summary>
        /// True once more than 10000 ms have passed since ResetLastTime, false if it was never
        /// called; also prints the elapsed time.
        /// </summary>
        public static Boolean ShouldClosed()
        {
            if (LastReceivedMessage != null)
            {
                var SpanTime = DateTime.Now - LastReceivedMessage.Value;
                double SpanTimeDiff = SpanTime.TotalMilliseconds;



                System.Console.WriteLine("PingTransGetawayRespond.ShouldClosed = " + SpanTimeDiff);
                if (SpanTimeDiff > connectionTimeOutMs)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Milliseconds since ResetLastTime minus ConfigInterval, negative while still inside the
        /// interval; 0 if ResetLastTime was never called.
        /// </summary>
        public static Double GetLastMsgSpanInMs()
        {
            if (LastReceivedMessage != null)
            {
                var SpanTime = DateTime.Now - LastReceivedMessage.Value;
                double SpanTimeDiffInMs = SpanTime.TotalMilliseconds-ConfigInterval;

                return SpanTimeDiffInMs;



            }
            else
            {
                return 0;
            }
        }




    }
}
