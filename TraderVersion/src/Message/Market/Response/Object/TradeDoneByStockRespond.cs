/*
 * Holds one executed trade for a stock, parsed from a split market message. AssignValue lets the
 * inherited AssignHeaderValue process the array, then stores time, trade number, stock, price,
 * change, volume, buyer and seller details and board from indices 3 to 14 through the setters. The
 * getters return those values unchanged.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    public class TradeDoneByStockRespond : MarketMessage
    {

        private String tradeTime;
        private String tradeNumber;
        private string stockCode;
        private double price;
        /// <summary>
        /// Change is held as a long and parsed with StringUtil.ToLong, so it is a whole number,
        /// unlike the double price.
        /// </summary>
        private long change;
        private long volume;
        private String buyType;
        private String buyBroker;
        private String sellBroker;
        private String sellType;
        private String buyerSeller;
        private string board;

        /// <summary>
        /// Fields stay null or 0 until AssignValue or the setters fill them.
        /// </summary>
        public TradeDoneByStockRespond()
        {
        }

        public String GetTradeTime()
        {
            return this.tradeTime;
        }

        public void SetTradeTime(String tradeTime)
        {
            this.tradeTime = tradeTime;
        }

        public String GetTradeNumber()
        {
            return this.tradeNumber;
        }

        public void SetTradeNumber(String tradeNumber)
        {
            this.tradeNumber = tradeNumber;
        }

        /// <summary>
        /// For TradeDoneByStockRespond.
        /// </summary>
        public string GetStockCode()
        {
            return this.stockCode;
        }

        /// <summary>
        /// For TradeDoneByStockRespond.
        /// </summary>
        public void SetStockCode(string stockCode)
        {
            this.stockCode = stockCode;
        }

        public double GetPrice()
        {
            return this.price;
        }

        public void SetPrice(double price)
        {
            this.price = price;
        }

        public long GetChange()
        {
            return this.change;
        }

        public void SetChange(long change)
        {
            this.change = change;
        }

        public long GetVolume()
        {
            return this.volume;
        }

        public void SetVolume(long volume)
        {
            this.volume = volume;
        }

        public String GetBuyType()
        {
            return this.buyType;
        }

        public void SetBuyType(String buyType)
        {
            this.buyType = buyType;
        }

        public String GetBuyBroker()
        {
            return this.buyBroker;
        }

        public void SetBuyBroker(String buyBroker)
        {
            this.buyBroker = buyBroker;
        }

        public String GetSellBroker()
        {
            return this.sellBroker;
        }

        public void SetSellBroker(String sellBroker)
        {
            this.sellBroker = sellBroker;
        }

        public String GetSellType()
        {
            return this.sellType;
        }

        public void SetSellType(String sellType)
        {
            this.sellType = sellType;
        }

        public String GetBuyerSeller()
        {
            return this.buyerSeller;
        }

        public void SetBuyerSeller(String buyerSeller)
        {
            this.buyerSeller = buyerSeller;
        }

        public string GetBoard()
        {
            return this.board;
        }

        public void SetBoard(string board)
        {
            this.board = board;
        }


        /// <summary>
        /// Always returns true once it finishes. An array with fewer than 15 elements throws
        /// IndexOutOfRangeException partway through, leaving the earlier fields already
        /// overwritten. Index order is fixed: price at 6, change at 7 and volume at 8, then buy
        /// type, buy broker, sell broker, sell type, buyer-seller and board at 9 to 14.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);
            SetTradeTime(arrData[3]);
            SetTradeNumber(arrData[4]);
            SetStockCode(arrData[5]);
            // Only price, change and volume go through StringUtil conversion; every other field
            // keeps the raw string from the array.
            SetPrice(StringUtil.ToDouble(arrData[6]));
            SetChange(StringUtil.ToLong(arrData[7]));
            SetVolume(StringUtil.ToLong(arrData[8]));
            SetBuyType(arrData[9]);
            SetBuyBroker(arrData[10]);
            SetSellBroker(arrData[11]);
            SetSellType(arrData[12]);
            // Buyer-seller is a single string from index 13, stored as is.
            SetBuyerSeller(arrData[13]);
            SetBoard(arrData[14]);
            return true;
        }
    }
}
