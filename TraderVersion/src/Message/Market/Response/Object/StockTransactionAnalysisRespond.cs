/*
 * Turns one split market message into a record of one broker's activity in one stock and board.
 * AssignValue hands the array to the inherited header parser, then copies the body from index 3
 * onward into the fields through the setters, and callers read the values back through the
 * getters. No value is computed here: the totals and average prices are taken from the message as
 * they are, not derived from the buy, sell and n groups.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    /// <summary>
    /// Activity for one broker in one stock and board, split into buy, sell, the n values and
    /// totals.
    /// </summary>
    public class StockTransactionAnalysisRespond : MarketMessage
    {
        private String stockCode;
        private String boardCode;
        private String brokerCode;
        /// <summary>
        /// The buy group comes from indexes 6 to 9, in the order frequency, volume, value, then
        /// average price.
        /// </summary>
        private long buyFreq;
        private long buyVolume;
        private long buyValue;
        private double buyAveragePrice;
        /// <summary>
        /// The sell group repeats the buy layout at indexes 10 to 13.
        /// </summary>
        private long sellFreq;
        private long sellVolume;
        private long sellValue;
        private double sellAveragePrice;
        /// <summary>
        /// The n group has no frequency field, so it takes only three indexes, 14 to 16: lot,
        /// value, then average price.
        /// </summary>
        private long nLot;
        private long nValue;
        private double nAveragePrice;
        /// <summary>
        /// The totals come from indexes 17 to 19 in the order lot, value, frequency, which is not
        /// the frequency-first order of the buy and sell groups.
        /// </summary>
        private long totalLot;
        private long totalValue;
        private long totalFreq;

        /// <summary>
        /// Until AssignValue or a setter runs, the three codes are null and every numeric field is
        /// 0.
        /// </summary>
        public StockTransactionAnalysisRespond()
        {
        }

        public String GetStockCode()
        {
            return this.stockCode;
        }

        public void SetStockCode(String stockCode)
        {
            this.stockCode = stockCode;
        }

        public String GetBoardCode()
        {
            return this.boardCode;
        }

        public void SetBoardCode(String boardCode)
        {
            this.boardCode = boardCode;
        }

        public String GetBrokerCode()
        {
            return this.brokerCode;
        }

        public void SetBrokerCode(String brokerCode)
        {
            this.brokerCode = brokerCode;
        }

        public long GetBuyFreq()
        {
            return this.buyFreq;
        }

        public void SetBuyFreq(long buyFreq)
        {
            this.buyFreq = buyFreq;
        }

        public long GetBuyVolume()
        {
            return this.buyVolume;
        }

        public void SetBuyVolume(long buyVolume)
        {
            this.buyVolume = buyVolume;
        }

        public long GetBuyValue()
        {
            return this.buyValue;
        }

        public void SetBuyValue(long buyValue)
        {
            this.buyValue = buyValue;
        }

        public double GetBuyAveragePrice()
        {
            return this.buyAveragePrice;
        }

        public void SetBuyAveragePrice(double buyAveragePrice)
        {
            this.buyAveragePrice = buyAveragePrice;
        }

        public long GetSellFreq()
        {
            return this.sellFreq;
        }

        public void SetSellFreq(long sellFreq)
        {
            this.sellFreq = sellFreq;
        }

        public long GetSellVolume()
        {
            return this.sellVolume;
        }

        public void SetSellVolume(long sellVolume)
        {
            this.sellVolume = sellVolume;
        }

        public long GetSellValue()
        {
            return this.sellValue;
        }

        public void SetSellValue(long sellValue)
        {
            this.sellValue = sellValue;
        }

        public double GetSellAveragePrice()
        {
            return this.sellAveragePrice;
        }

        public void SetSellAveragePrice(double sellAveragePrice)
        {
            this.sellAveragePrice = sellAveragePrice;
        }

        public long GetnLot()
        {
            return this.nLot;
        }

        public void SetnLot(long nLot)
        {
            this.nLot = nLot;
        }

        public long GetnValue()
        {
            return this.nValue;
        }

        public void SetnValue(long nValue)
        {
            this.nValue = nValue;
        }

        public double GetnAveragePrice()
        {
            return this.nAveragePrice;
        }

        public void SetnAveragePrice(double nAveragePrice)
        {
            this.nAveragePrice = nAveragePrice;
        }

        public long GetTotalLot()
        {
            return this.totalLot;
        }

        public void SetTotalLot(long totalLot)
        {
            this.totalLot = totalLot;
        }

        public long GetTotalValue()
        {
            return this.totalValue;
        }

        public void SetTotalValue(long totalValue)
        {
            this.totalValue = totalValue;
        }

        public long GetTotalFreq()
        {
            return this.totalFreq;
        }

        public void SetTotalFreq(long totalFreq)
        {
            this.totalFreq = totalFreq;
        }



        /// <summary>
        /// Hides the base AssignValue with new. It reads indexes 3 to 19 with no length check, so a
        /// message of fewer than 20 fields throws.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            // The header is parsed from the same array before the body, and the body reads begin
            // at index 3.
            AssignHeaderValue(arrData);
            // The stock, board and broker codes are stored as they arrive, without going through
            // StringUtil, so no null or empty conversion is applied to them.
            SetStockCode(arrData[3]);
            SetBoardCode(arrData[4]);
            SetBrokerCode(arrData[5]);
            // Counts and values are parsed as long while the average prices are parsed as double,
            // so a value with a fraction in a long field depends on how StringUtil.ToLong handles
            // it.
            SetBuyFreq(StringUtil.ToLong(arrData[6]));
            // Index 7 is a volume and index 8 is a value. Both are long, so swapping them would
            // still compile and would fail silently.
            SetBuyVolume(StringUtil.ToLong(arrData[7]));
            SetBuyValue(StringUtil.ToLong(arrData[8]));
            SetBuyAveragePrice(StringUtil.ToDouble(arrData[9]));
            SetSellFreq(StringUtil.ToLong(arrData[10]));
            SetSellVolume(StringUtil.ToLong(arrData[11]));
            SetSellValue(StringUtil.ToLong(arrData[12]));
            SetSellAveragePrice(StringUtil.ToDouble(arrData[13]));
            // The n group switches to lot naming at index 14, and the fields that follow it are
            // off by one from the buy and sell pattern.
            SetnLot(StringUtil.ToLong(arrData[14]));
            SetnValue(StringUtil.ToLong(arrData[15]));
            SetnAveragePrice(StringUtil.ToDouble(arrData[16]));
            // Because all three totals are long, a mistake in this reversed order would put a
            // frequency into TotalLot without any error.
            SetTotalLot(StringUtil.ToLong(arrData[17]));
            SetTotalValue(StringUtil.ToLong(arrData[18]));
            SetTotalFreq(StringUtil.ToLong(arrData[19]));
            // A short array throws before this line is reached, so the method returns true
            // whenever it returns at all.
            return true;
        }
    }
}
