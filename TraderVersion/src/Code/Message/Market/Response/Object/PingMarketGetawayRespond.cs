/*
 * Rates ping timing and tracks message silence through static state shared by every instance.
 * GetCalculatedSignal compares the time since its own previous call with the Interval from the
 * latest ping and returns a level from 5 down to 1, or 0 on the first call. ResetLastTime and
 * ShouldClosed form a separate timer: ShouldClosed turns true once more than 20 seconds pass
 * without a reset.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Market.Response.Object
{
	public class PingMarketGetawayRespond : MarketMessage
	{
		private const int connectionTimeOutMs = 20000;

		public static DateTime? LastReceived
		{
			get;
			set;
		}

		public static DateTime? LastReceivedMessage
		{
			get;
			set;
		}

		public int Interval
		{
			get;
			set;
		}

		public override bool AssignValue(string[] arrData)
		{
			// Unlike the other replies, this one skips AssignHeaderValue and reads only position
			// 1.
			Interval = StringUtil.ToInt(arrData[1]);
			return true;
		}

		public int GetCalculatedSignal()
		{
			if (LastReceived.HasValue)
			{
				TimeSpan timeSpan = DateTime.Now - LastReceived.Value;
				// This is the lateness beyond the expected interval: with Interval 1000 and 1080
				// ms elapsed, num is 80, so the level is 3.
				double num = timeSpan.TotalMilliseconds - (double)Interval;
				LastReceived = DateTime.Now;
				if (num <= 5.0)
				{
					return 5;
				}
				if (num <= 50.0)
				{
					return 4;
				}
				if (num <= 100.0)
				{
					return 3;
				}
				if (num <= 150.0)
				{
					return 2;
				}
				return 1;
			}
			LastReceived = DateTime.Now;
			return 0;
		}

		public static void ResetLastTime()
		{
			LastReceivedMessage = DateTime.Now;
		}

		public static bool ShouldClosed()
		{
			if (LastReceivedMessage.HasValue)
			{
				TimeSpan timeSpan = DateTime.Now - LastReceivedMessage.Value;
				double totalMilliseconds = timeSpan.TotalMilliseconds;
				Console.WriteLine("PingMarketGetawayRespond.ShouldClosed = " + totalMilliseconds);
				// Before the first ResetLastTime, LastReceivedMessage is null and this always
				// returns false.
				if (totalMilliseconds > 20000.0)
				{
					return true;
				}
			}
			return false;
		}
	}
}
