/*
 * Holds one offer order row parsed from a split message: the header, then board, stock, time,
 * order number, price, volume and investor type from positions 3 to 9. orderType is not read from
 * the message and stays null unless SetOrderType is called.
 */
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Market.Response.Object
{
	public class OfferOrderRespond : MarketMessage
	{
		private string orderType;

		private string time;

		private string orderNo;

		private string board;

		private string stock;

		private string investorType;

		private double price;

		private double volume;

		public string GetOrderType()
		{
			return orderType;
		}

		public void SetOrderType(string orderType)
		{
			this.orderType = orderType;
		}

		public string GetTime()
		{
			return time;
		}

		public void SetTime(string time)
		{
			this.time = time;
		}

		public string GetOrderNo()
		{
			return orderNo;
		}

		public void SetOrderNo(string orderNo)
		{
			this.orderNo = orderNo;
		}

		public string GetBoard()
		{
			return board;
		}

		public void SetBoard(string board)
		{
			this.board = board;
		}

		public string GetStock()
		{
			return stock;
		}

		public void SetStock(string stock)
		{
			this.stock = stock;
		}

		public string GetInvestorType()
		{
			return investorType;
		}

		public void SetInvestorType(string investorType)
		{
			this.investorType = investorType;
		}

		public double GetPrice()
		{
			return price;
		}

		public void SetPrice(double price)
		{
			this.price = price;
		}

		public double GetVolume()
		{
			return volume;
		}

		public void SetVolume(double volume)
		{
			this.volume = volume;
		}

		public override bool AssignValue(string[] arrData)
		{
			// arrData needs at least ten elements. Note the layout differs from the non-regular
			// order list, where investor type comes before price.
			AssignHeaderValue(arrData);
			SetBoard(arrData[3]);
			SetStock(arrData[4]);
			SetTime(arrData[5]);
			SetOrderNo(arrData[6]);
			SetPrice(StringUtil.ToDouble(arrData[7]));
			// Volume is parsed with ToLong, and the long widens to double implicitly, so the
			// stored volume is a whole number.
			SetVolume(StringUtil.ToLong(arrData[8]));
			SetInvestorType(arrData[9]);
			return true;
		}
	}
}
