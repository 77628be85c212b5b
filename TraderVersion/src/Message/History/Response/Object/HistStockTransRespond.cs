using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.History.Response.Object
{
    /// <summary>
    /// One historical broker-summary record for a stock, filled from a pipe-split server line by
    /// AssignValue.
    /// </summary>
    public class HistStockTransRespond : MarketMessage
    {
        /// <summary>
        /// Kept as the raw text of field 3; no date parsing or format check happens here.
        /// </summary>
        private string date;
        private string userID;
        private string stockCode;
        private string boardCode;
        private string brokerCode;
        private string brokerName;
        /// <summary>
        /// Buy-side counts and amounts come from fields 8 to 10, each converted with
        /// StringUtil.ToLong.
        /// </summary>
        private long buyFreq;
        private long buyVolume;
        private long buyValue;
        private double buyAveragePrice;
        /// <summary>
        /// Sell-side values mirror the buy side four fields later, in fields 12 to 15.
        /// </summary>
        private long sellFreq;
        private long sellVolume;
        private long sellValue;
        private double sellAveragePrice;
        /// <summary>
        /// The n-prefixed fields come from their own wire columns and are never computed here from
        /// the buy and sell fields.
        /// </summary>
        private long nLot;
        private long nValue;
        private double nAveragePrice;
        /// <summary>
        /// Totals come from fields 19 to 21 as sent, not summed from the buy and sell fields.
        /// </summary>
        private long totalLot;
        private long totalValue;
        private long totalFreq;
        private long domesticBuy;
        private long domesticSell;
        private long domesticNet;
        /// <summary>
        /// Set from fields 24 and 25 only when the optional block is present; otherwise both stay 0
        /// and GetForeignNet returns 0.
        /// </summary>
        private long foreignBuy;
        private long foreignSell;
        private long foreignNet;

        /// <summary>
        /// Leaves every string null and every number 0 until AssignValue or the setters run.
        /// </summary>
        public HistStockTransRespond()
        {
        }

        public string GetDate()
        {
            return date;
        }

        public void SetDate(string date)
        {
            this.date = date;
        }

        public string GetUserID()
        {
            return userID;
        }

        public void SetUserID(string userID)
        {
            this.userID = userID;
        }

        public string GetStockCode()
        {
            return stockCode;
        }

        public void SetStockCode(string stockCode)
        {
            this.stockCode = stockCode;
        }

        public string GetBoardCode()
        {
            return boardCode;
        }

        public void SetBoardCode(string boardCode)
        {
            this.boardCode = boardCode;
        }

        public string GetBrokerCode()
        {
            return brokerCode;
        }

        public void SetBrokerCode(string brokerCode)
        {
            this.brokerCode = brokerCode;
        }

        public string GetBrokerName()
        {
            return brokerName;
        }

        /// <summary>
        /// AssignValue writes date, user, stock, board and broker code but not this, so a caller
        /// that needs a broker name must set it after parsing.
        /// </summary>
        public void SetBrokerName(string brokerName)
        {
            this.brokerName = brokerName;
        }

        public long GetBuyFreq()
        {
            return buyFreq;
        }

        public void SetBuyFreq(long buyFreq)
        {
            this.buyFreq = buyFreq;
        }

        public long GetBuyVolume()
        {
            return buyVolume;
        }

        public void SetBuyVolume(long buyVolume)
        {
            this.buyVolume = buyVolume;
        }

        public long GetBuyValue()
        {
            return buyValue;
        }

        public void SetBuyValue(long buyValue)
        {
            this.buyValue = buyValue;
        }

        public double GetBuyAveragePrice()
        {
            return buyAveragePrice;
        }

        public void SetBuyAveragePrice(double buyAveragePrice)
        {
            this.buyAveragePrice = buyAveragePrice;
        }

        public long GetSellFreq()
        {
            return sellFreq;
        }

        public void SetSellFreq(long sellFreq)
        {
            this.sellFreq = sellFreq;
        }

        public long GetSellVolume()
        {
            return sellVolume;
        }

        public void SetSellVolume(long sellVolume)
        {
            this.sellVolume = sellVolume;
        }

        public long GetSellValue()
        {
            return sellValue;
        }

        public void SetSellValue(long sellValue)
        {
            this.sellValue = sellValue;
        }

        public double GetSellAveragePrice()
        {
            return sellAveragePrice;
        }

        public void SetSellAveragePrice(double sellAveragePrice)
        {
            this.sellAveragePrice = sellAveragePrice;
        }

        /// <summary>
        /// The n-prefixed accessors keep the lowercase n in their names: GetnLot, GetnValue,
        /// GetnAveragePrice.
        /// </summary>
        public long GetnLot()
        {
            return nLot;
        }

        public void SetnLot(long nLot)
        {
            this.nLot = nLot;
        }

        public long GetnValue()
        {
            return nValue;
        }

        public void SetnValue(long nValue)
        {
            this.nValue = nValue;
        }

        public double GetnAveragePrice()
        {
            return nAveragePrice;
        }

        public void SetnAveragePrice(double nAveragePrice)
        {
            this.nAveragePrice = nAveragePrice;
        }

        public long GetTotalLot()
        {
            return totalLot;
        }

        public void SetTotalLot(long totalLot)
        {
            this.totalLot = totalLot;
        }

        public long GetTotalValue()
        {
            return totalValue;
        }

        public void SetTotalValue(long totalValue)
        {
            this.totalValue = totalValue;
        }

        public long GetTotalFreq()
        {
            return totalFreq;
        }

        public void SetTotalFreq(long totalFreq)
        {
            this.totalFreq = totalFreq;
        }

        public long GetDomesticBuy()
        {
            return domesticBuy;
        }

        public void SetDomesticBuy(long domesticBuy)
        {
            this.domesticBuy = domesticBuy;
        }

        public long GetDomesticSell()
        {
            return domesticSell;
        }

        public void SetDomesticSell(long domesticSell)
        {
            this.domesticSell = domesticSell;
        }

        /// <summary>
        /// Derived on every call rather than stored; there is no setter for the net. With a buy of
        /// 500 and a sell of 200 this returns 300.
        /// </summary>
        public long GetDomesticNet()
        {
            // If the record had 22 fields or fewer, both sides keep their default of 0 and the net
            // is 0.
            return GetDomesticBuy() - GetDomesticSell();
        }

        public long GetForeignBuy()
        {
            return foreignBuy;
        }

        public void SetForeignBuy(long foreignBuy)
        {
            this.foreignBuy = foreignBuy;
        }

        public long GetForeignSell()
        {
            return foreignSell;
        }

        public void SetForeignSell(long foreignSell)
        {
            this.foreignSell = foreignSell;
        }

        /// <summary>
        /// Derived like the domestic net, for example 1000 bought minus 1500 sold gives -500.
        /// </summary>
        public long GetForeignNet()
        {
            return GetForeignBuy() - GetForeignSell();
        }

        /// <summary>
        /// Fields 0 to 2 are the header; fields 3 to 21 are required, so a shorter array throws
        /// IndexOutOfRangeException. Always returns true; failure surfaces only as an exception.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            // Runs before any body field is read, so if it throws, none of this record's own
            // fields change.
            AssignHeaderValue(arrData);
            // Fields 3 to 7 are copied without conversion, so an empty column is stored as an
            // empty string.
            SetDate(arrData[3]);
            SetUserID(arrData[4]);
            SetStockCode(arrData[5]);
            SetBoardCode(arrData[6]);
            // Broker name is not on the wire; it stays null unless set separately.
            SetBrokerCode(arrData[7]);

            // Whatever StringUtil.ToLong returns for the column text is stored as is; no range or
            // sign check follows.
            SetBuyFreq(StringUtil.ToLong(arrData[8]));
            SetBuyVolume(StringUtil.ToLong(arrData[9]));
            SetBuyValue(StringUtil.ToLong(arrData[10]));
            // Each side reads three longs and then one double, so field 11 is the buy average and
            // field 15 the sell average.
            SetBuyAveragePrice(StringUtil.ToDouble(arrData[11]));
            SetSellFreq(StringUtil.ToLong(arrData[12]));
            SetSellVolume(StringUtil.ToLong(arrData[13]));
            SetSellValue(StringUtil.ToLong(arrData[14]));
            SetSellAveragePrice(StringUtil.ToDouble(arrData[15]));
            // The n block follows the same long, long, double pattern over fields 16 to 18.
            SetnLot(StringUtil.ToLong(arrData[16]));
            SetnValue(StringUtil.ToLong(arrData[17]));
            SetnAveragePrice(StringUtil.ToDouble(arrData[18]));

            SetTotalLot(StringUtil.ToLong(arrData[19]));
            SetTotalValue(StringUtil.ToLong(arrData[20]));
            SetTotalFreq(StringUtil.ToLong(arrData[21]));

            // The domestic and foreign columns are optional. Once a 23rd field exists, indexes 22
            // to 25 are all read, so a line with 23 to 25 fields throws.
            if (arrData.Length > 22)
            {
                // A 26-field line sets all four values; a 22-field line skips this block, leaving
                // all four at 0.
                SetDomesticBuy(StringUtil.ToLong(arrData[22]));
                SetDomesticSell(StringUtil.ToLong(arrData[23]));
                SetForeignBuy(StringUtil.ToLong(arrData[24]));
                SetForeignSell(StringUtil.ToLong(arrData[25]));
            }

            // No field is checked for content, so reaching this line only means every required
            // index existed.
            return true;
        }

    }

}
