using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
	/// <summary>
	/// One running-trade entry.
	/// </summary>
	public class RunningTradeRespond : MarketMessage
	{
		private string time;

		private string tradeNo;

		private string stock;

		private double price;

		/// <summary>
		/// Change is held as an int, while price is a double.
		/// </summary>
		private int chg;

		private int chgSymbol;

		private long vol;

		private string buyerType;

		private string buyer;

		private string seller;

		private string sellerType;

		private string board;

		private string buySell;

		public string GetTime()
		{
			return time;
		}

		public void SetTime(string time)
		{
			this.time = time;
		}

		public string GetTradeNo()
		{
			return tradeNo;
		}

		public void SetTradeNo(string tradeNo)
		{
			this.tradeNo = tradeNo;
		}

		public string GetStock()
		{
			return stock;
		}

		public void SetStock(string stock)
		{
			this.stock = stock;
		}

		public double GetPrice()
		{
			return price;
		}

		public void SetPrice(double price)
		{
			this.price = price;
		}

		public int GetChg()
		{
			return chg;
		}

		public void SetChg(int chg)
		{
			this.chg = chg;
		}

		public int GetChgSymbol()
		{
			return chgSymbol;
		}

		public void SetChgSymbol(int chgSymbol)
		{
			this.chgSymbol = chgSymbol;
		}

		public long GetVol()
		{
			return vol;
		}

		public void SetVol(long vol)
		{
			this.vol = vol;
		}

		public string GetBuyerType()
		{
			return buyerType;
		}

		public void SetBuyerType(string buyerType)
		{
			this.buyerType = buyerType;
		}

		public string GetBuyer()
		{
			return buyer;
		}

		public void SetBuyer(string buyer)
		{
			this.buyer = buyer;
		}

		public string GetSeller()
		{
			return seller;
		}

		public void SetSeller(string seller)
		{
			this.seller = seller;
		}

		public string GetSellerType()
		{
			return sellerType;
		}

		public void SetSellerType(string sellerType)
		{
			this.sellerType = sellerType;
		}

		public string GetBoard()
		{
			return board;
		}

		public void SetBoard(string board)
		{
			this.board = board;
		}

		public string GetBuySell()
		{
			return buySell;
		}

		/// <summary>
		/// Stores the value unchanged, with no check against any set of allowed buy/sell markers.
		/// </summary>
		public void SetBuySell(string bs)
		{
			buySell = bs;
		}

		/// <summary>
		/// Needs at least 15 fields. buySell is in 13 and board is in 14.
		/// </summary>
		public override bool AssignValue(string[] arrData)
		{
			AssignHeaderValue(arrData);
			SetTime(arrData[3]);
			SetTradeNo(arrData[4]);
			SetStock(arrData[5]);
			SetPrice(StringUtil.ToDouble(arrData[6]));
			// Only chg is parsed. chgSymbol is never assigned here, so it keeps its default of 0.
			SetChg(StringUtil.ToInt(arrData[7]));
			// Volume is read with ToLong, so it is kept as a whole number, unlike the double
			// volume in the non-regular order list.
			SetVol(StringUtil.ToLong(arrData[8]));
			// The fields run buyerType, buyer, seller, sellerType, with the two type fields
			// bracketing the pair, so keep the indices in that order when editing.
			SetBuyerType(arrData[9]);
			SetBuyer(arrData[10]);
			SetSeller(arrData[11]);
			SetSellerType(arrData[12]);
			SetBuySell(arrData[13]);
			SetBoard(arrData[14]);
			// Returns true on every path, and the result does not report whether any conversion
			// succeeded.
			return true;
		}
	}
}
