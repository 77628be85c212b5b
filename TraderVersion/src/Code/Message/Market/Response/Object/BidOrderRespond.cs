/*
 * Turns one split reply row into a bid order object. AssignValue hands the whole array to the
 * inherited header step, then copies indices 3 to 9 into the fields through the setters. Price and
 * volume are converted with StringUtil, and the other fields are kept as the raw strings. Getters
 * return whatever the last AssignValue or setter call left, so before AssignValue runs the strings
 * are null and the numbers are zero.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Market.Response.Object
{
    /// <summary>
    /// Same fields as the bid/offer order reply, but the row has no order type. Every field sits
    /// one index lower, starting with board at index 3.
    /// </summary>
    public class BidOrderRespond : TraderVersion.Message.Market.MarketMessage
    {
        /// <summary>
        /// AssignValue never fills this, so it stays null unless SetOrderType is called.
        /// </summary>
        private string orderType;
        private string time;
        private string orderNo;
        private string board;
        private string stock;
        private string investorType;
        private double price;
        /// <summary>
        /// Held as double, although AssignValue parses it with StringUtil.ToLong, so after parsing
        /// it holds a whole number.
        /// </summary>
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

        /// <summary>
        /// The array must hold at least 10 entries; index 9 is the investor type. The method always
        /// returns true.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetBoard(arrData[3]);
            this.SetStock(arrData[4]);
            this.SetTime(arrData[5]);
            this.SetOrderNo(arrData[6]);
            this.SetPrice(StringUtil.ToDouble(arrData[7]));
            this.SetVolume(StringUtil.ToLong(arrData[8]));
            this.SetInvestorType(arrData[9]);
            return true;
        }

        /// <summary>
        /// Creates an empty reply; AssignValue fills it.
        /// </summary>
        public BidOrderRespond()
            : base()
        {

        }
    }
}
