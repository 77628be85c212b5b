/*
 * Holds one bid or offer order record parsed from a split market message. AssignValue hands the
 * array to the inherited header step, then fills order type, board, stock, time, order number,
 * price, volume and investor type from positions 3 to 10, and the getters return them afterward.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    public class BidOfferOrderRespond : MarketMessage
    {
        private string orderType;
        private string time;
        private string orderNo;
        private string board;
        private string stock;
        private string investorType;
        private double price;
        /// <summary>
        /// Declared as double but filled from StringUtil.ToLong, so the whole-number volume is
        /// widened to double when assigned.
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

        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetOrderType(arrData[3]);
            this.SetBoard(arrData[4]);
            this.SetStock(arrData[5]);
            this.SetTime(arrData[6]);
            this.SetOrderNo(arrData[7]);
            this.SetPrice(StringUtil.ToDouble(arrData[8]));
            this.SetVolume(StringUtil.ToLong(arrData[9]));
            this.SetInvestorType(arrData[10]);
            return true;
        }

        public BidOfferOrderRespond()
            : base()
        {

        }
    }
}
