/*
 * Holds traded-volume figures for one stock on one board at a given price, parsed from a split
 * market message: value, buy and sell frequency and volume, and total volume. AssignValue lets the
 * inherited AssignHeaderValue process the array, then reads indices 3 to 11 in fixed order through
 * the setters. The getters return the stored values.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    public class TradeDoneRespond : MarketMessage
    {



        /// <summary>
        /// Stock Code
        /// </summary>
        private String stock;

        /// <summary>
        /// Board Code
        /// </summary>
        private String board;

        /// <summary>
        /// Last Done Price
        /// </summary>
        private double price;

        /// <summary>
        /// Value
        /// </summary>
        private double value;

        /// <summary>
        /// Buy Frequency
        /// </summary>
        private double buyFreq;

        /// <summary>
        /// Buy Volume
        /// </summary>
        private double buyVol;

        /// <summary>
        /// Sell Frequency
        /// </summary>
        private double sellFreq;

        /// <summary>
        /// Sell Volume
        /// </summary>
        private double sellVol;

        /// <summary>
        /// Total Volume
        /// </summary>
        private double totalVol;

        public string GetStock()
        {
            return this.stock;
        }

        public void SetStock(string stock)
        {
            this.stock = stock;
        }

        public string GetBoard()
        {
            return this.board;
        }

        public void SetBoard(string board)
        {
            this.board = board;
        }

        public double GetPrice()
        {
            return this.price;
        }

        public void SetPrice(double price)
        {
            this.price = price;
        }

        public double GetValue()
        {
            return this.value;
        }

        public void SetValue(double value)
        {
            this.value = value;
        }

        public double GetBuyFreq()
        {
            return this.buyFreq;
        }

        public void SetBuyFreq(double buyFreq)
        {
            this.buyFreq = buyFreq;
        }

        public double GetBuyVol()
        {
            return this.buyVol;
        }

        public void SetBuyVol(double buyVol)
        {
            this.buyVol = buyVol;
        }

        public double GetSellFreq()
        {
            return this.sellFreq;
        }

        public void SetSellFreq(double sellFreq)
        {
            this.sellFreq = sellFreq;
        }

        public double GetSellVol()
        {
            return this.sellVol;
        }

        public void SetSellVol(double sellVol)
        {
            this.sellVol = sellVol;
        }

        public double GetTotalVol()
        {
            return this.totalVol;
        }

        public void SetTotalVol(double totalVol)
        {
            this.totalVol = totalVol;
        }

        public override bool AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);
            SetStock(arrData[3]);
            SetBoard(arrData[4]);
            // Index 5 is the price. The buy pair at 7 and 8 precedes the sell pair at 9 and 10,
            // each frequency before its volume.
            SetPrice(StringUtil.ToDouble(arrData[5]));
            SetValue(StringUtil.ToDouble(arrData[6]));
            SetBuyFreq(StringUtil.ToDouble(arrData[7]));
            SetBuyVol(StringUtil.ToDouble(arrData[8]));
            SetSellFreq(StringUtil.ToDouble(arrData[9]));
            SetSellVol(StringUtil.ToDouble(arrData[10]));
            // Total volume is read from index 11 as sent, not summed from buy and sell volume, so
            // it holds whatever the message carries.
            SetTotalVol(StringUtil.ToDouble(arrData[11]));
            return true;
        }
    }
}
