/*
 * Holds one row of a non-regular order list: the header, then board, stock, time, order number,
 * investor type, price, share volume, broker code and side from positions 3 to 11. Price and
 * volume are converted to double, and the other fields stay as raw strings.
 */
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
	public class NonRegularOrderListRespond : MarketMessage
	{
		private string time;

		private string orderNo;

		private string board;

		private string stock;

		private string investorType;

		private double price;

		private double volShare;

		private string brokerCode;

		private string side;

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

		public double GetVolShare()
		{
			return volShare;
		}

		public void SetVolShare(double volShare)
		{
			this.volShare = volShare;
		}

		public string GetBrokerCode()
		{
			return brokerCode;
		}

		public void SetBrokerCode(string brokerCode)
		{
			this.brokerCode = brokerCode;
		}

		public string GetSide()
		{
			return side;
		}

		public void SetSide(string side)
		{
			this.side = side;
		}

		public override bool AssignValue(string[] arrData)
		{
			// arrData needs at least twelve elements. Investor type sits at position 7, before
			// price, unlike the offer order reply, where it follows volume.
			AssignHeaderValue(arrData);
			SetBoard(arrData[3]);
			SetStock(arrData[4]);
			SetTime(arrData[5]);
			SetOrderNo(arrData[6]);
			SetInvestorType(arrData[7]);
			SetPrice(StringUtil.ToDouble(arrData[8]));
			SetVolShare(StringUtil.ToDouble(arrData[9]));
			SetBrokerCode(arrData[10]);
			SetSide(arrData[11]);
			return true;
		}
	}
}
