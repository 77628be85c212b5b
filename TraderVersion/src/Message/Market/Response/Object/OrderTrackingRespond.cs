using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
	/// <summary>
	/// The state of one tracked order. Lot counts are longs, and the two total fields in 15 and 16
	/// sit alongside the per-order queue and remaining values.
	/// </summary>
	public class OrderTrackingRespond : MarketMessage
	{
		private string userID;

		private string orderNo;

		private string stock;

		private string board;

		private string sideType;

		private double price;

		private long lotVolume;

		private long orderQueue;

		private long remainLots;

		private long matchLot;

		private string status;

		private string changeType;

		/// <summary>
		/// Filled from field 15 through SetTotalOrderQueue. The accessors say Total where the field
		/// uses the t prefix.
		/// </summary>
		private long tOrderQueue;

		private long tRemainLots;

		public string GetUserID()
		{
			return userID;
		}

		public void SetUserID(string userID)
		{
			this.userID = userID;
		}

		public string GetOrderNo()
		{
			return orderNo;
		}

		public void SetOrderNo(string orderNo)
		{
			this.orderNo = orderNo;
		}

		public string GetStock()
		{
			return stock;
		}

		public void SetStock(string stock)
		{
			this.stock = stock;
		}

		public string GetBoard()
		{
			return board;
		}

		public void SetBoard(string board)
		{
			this.board = board;
		}

		public string GetSideType()
		{
			return sideType;
		}

		public void SetSideType(string sideType)
		{
			this.sideType = sideType;
		}

		public double GetPrice()
		{
			return price;
		}

		public void SetPrice(double price)
		{
			this.price = price;
		}

		public long GetLotVolume()
		{
			return lotVolume;
		}

		public void SetLotVolume(long lotVolume)
		{
			this.lotVolume = lotVolume;
		}

		public long GetOrderQueue()
		{
			return orderQueue;
		}

		public void SetOrderQueue(long orderQueue)
		{
			this.orderQueue = orderQueue;
		}

		public long GetRemainLots()
		{
			return remainLots;
		}

		public void SetRemainLots(long remainLots)
		{
			this.remainLots = remainLots;
		}

		public long GetMatchLot()
		{
			return matchLot;
		}

		public void SetMatchLot(long matchLot)
		{
			this.matchLot = matchLot;
		}

		public string GetStatus()
		{
			return status;
		}

		public void SetStatus(string status)
		{
			this.status = status;
		}

		public string GetChangeType()
		{
			return changeType;
		}

		public void SetChangeType(string changeType)
		{
			this.changeType = changeType;
		}

		public long GetTotalOrderQueue()
		{
			return tOrderQueue;
		}

		public void SetTotalOrderQueue(long tOrderQueue)
		{
			this.tOrderQueue = tOrderQueue;
		}

		public long GetTotalRemainLots()
		{
			return tRemainLots;
		}

		/// <summary>
		/// The parameter is named remainLots but is written only to tRemainLots, never to the
		/// per-order remainLots field.
		/// </summary>
		public void SetTotalRemainLots(long remainLots)
		{
			tRemainLots = remainLots;
		}

		/// <summary>
		/// Needs at least 17 fields.
		/// </summary>
		public override bool AssignValue(string[] arrData)
		{
			AssignHeaderValue(arrData);
			SetUserID(arrData[3]);
			SetOrderNo(arrData[4]);
			SetStock(arrData[5]);
			SetBoard(arrData[6]);
			SetSideType(arrData[7]);
			// Price is a double, while every lot figure below is a long, so lot counts are held as
			// whole numbers.
			SetPrice(StringUtil.ToDouble(arrData[8]));
			SetLotVolume(StringUtil.ToLong(arrData[9]));
			// Queue and remaining values are parsed independently. Nothing here checks that
			// matchLot plus remainLots equals lotVolume.
			SetOrderQueue(StringUtil.ToLong(arrData[10]));
			SetRemainLots(StringUtil.ToLong(arrData[11]));
			SetMatchLot(StringUtil.ToLong(arrData[12]));
			// Status and change type stay as raw strings. No mapping to codes happens here, so
			// callers compare the text directly.
			SetStatus(arrData[13]);
			SetChangeType(arrData[14]);
			SetTotalOrderQueue(StringUtil.ToLong(arrData[15]));
			SetTotalRemainLots(StringUtil.ToLong(arrData[16]));
			// Returns true on every path, so the result carries no parse outcome for any field.
			return true;
		}
	}
}
