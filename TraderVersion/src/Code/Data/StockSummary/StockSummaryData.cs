/*
 * Holds one market summary snapshot for a stock on one board: prices, traded totals, change
 * figures and best bid and offer. The constructor copies every field from a StockSummaryRespond
 * once, so later changes come only through the setters. StockSummaryTable files each instance
 * under the board returned by GetBoard. It also reads the best prices and last price to choose an
 * order price, and formats Chg and ChgPercent into marquee text.
 */
using System;

namespace TraderVersion.Code.Data.StockSummary
{
    public class StockSummaryData
    {
        private string stockCode;
        /// <summary>
        /// StockSummaryTable.AddStockSum uses this value to pick the RG, TN or NG dictionary; with
        /// any other value the object is not stored.
        /// </summary>
        private string board;
        private double prevPrice;
        private double open;
        private double last;
        private double high;
        private double low;
        private double avg;
        private double freq;
        private double vol;
        private double val;
        private double Chg;
        /// <summary>
        /// StockSummaryTable.GetMarqueeStockText divides this by 100 before percent formatting, so
        /// it is read as percentage points: 2.5 prints as 2.50 percent.
        /// </summary>
        private double ChgPercent;
        private double bestBidPrice;
        private double bestOfferPrice;
        private double bestBidVolume;
        private double bestOfferVolume;
        /// <summary>
        /// IEP and IEV are plain auto-properties copied from the response's properties of the same
        /// names.
        /// </summary>
        public double IEP { get; set; }
       public double IEV { get; set; }



        /// <summary>
        /// The constructor makes no argument checks; a null response throws NullReferenceException
        /// on the first read.
        /// </summary>
        public StockSummaryData(TraderVersion.Message.Market.Response.Object.StockSummaryRespond stockSumRes)
        {
            this.stockCode = stockSumRes.GetStock();
            this.board = stockSumRes.Getboard();
            this.prevPrice = stockSumRes.GetPrev();
            this.open = stockSumRes.GetOpen();
            this.last = stockSumRes.GetLast();
            this.high = stockSumRes.GetHigh();
            this.low = stockSumRes.GetLow();
            this.avg = stockSumRes.GetAvg();
            this.freq = stockSumRes.GetFreq();
            this.vol = stockSumRes.GetVol();
            this.val = stockSumRes.GetVal();
            this.Chg = stockSumRes.GetChg();
            this.ChgPercent = stockSumRes.GetChgPercent();
            this.bestBidPrice = stockSumRes.GetBestBidPrice();
            this.bestOfferPrice = stockSumRes.GetBestOfferPrice();
            this.bestBidVolume = stockSumRes.GetBestBidVolume();
            this.bestOfferVolume = stockSumRes.GetBestOfferVolume();
            this.IEP = stockSumRes.IEP;
            this.IEV = stockSumRes.IEV;

        }

        public string GetStockCode()
        {
            return stockCode;
        }

        public void SetStockCode(String stockCode)
        {
            this.stockCode = stockCode;
        }

        public string GetBoard()
        {
            return board;
        }

        public void SetBoard(String board)
        {
            this.board = board;
        }

        public double GetPrevPrice()
        {
            return prevPrice;
        }

        public void SetPrevPrice(double prevPrice)
        {
            this.prevPrice = prevPrice;
        }

        public double GetOpen()
        {
            return open;
        }

        public void SetOpen(double open)
        {
            this.open = open;
        }

        public double GetHigh()
        {
            return high;
        }

        public void SetHigh(double high)
        {
            this.high = high;
        }

        public double GetLow()
        {
            return low;
        }

        public void SetLow(double low)
        {
            this.low = low;
        }

        /// <summary>
        /// Falls back to the previous price when last is zero or negative, and writes that fallback
        /// into last, so this getter changes state. With last 0 and prevPrice 1250 it returns 1250,
        /// and last stays 1250 even if prevPrice is later set to 1300. If prevPrice is also 0, the
        /// result is 0 and last stays 0, so a later positive prevPrice is picked up on the next
        /// call.
        /// </summary>
        public double GetLast()
        {
            if (last <= 0)
            {
                last = this.prevPrice;
            }
            return last;
        }

        /// <summary>
        /// Setting 0 or a negative value here turns the GetLast fallback back on.
        /// </summary>
        public void SetLast(double last)
        {
            this.last = last;
        }

        public double GetFreq()
        {
            return freq;
        }

        public void SetFreq(double freq)
        {
            this.freq = freq;
        }

        public double GetVol()
        {
            return vol;
        }

        public void SetVol(double vol)
        {
            this.vol = vol;
        }

        public double GetVal()
        {
            return val;
        }

        public void SetVal(double val)
        {
            this.val = val;
        }

        public double GetChg()
        {
            return Chg;
        }

        public void SetChg(double Chg)
        {
            this.Chg = Chg;
        }

        public double GetChgPercent()
        {
            return ChgPercent;
        }

        public void SetChgPercent(double ChgPercent)
        {
            this.ChgPercent = ChgPercent;
        }
        public double GetAvg()
        {
            return this.avg;
        }

        public void SetAvg(double avg)
        {
            this.avg = avg;
        }

        /// <summary>
        /// Best bid and offer default to 0; StockSummaryTable.GetBestPrice treats 0 as no quote and
        /// falls back to the last price.
        /// </summary>
        public double GetBestBidPrice()
        {
            return bestBidPrice;
        }

        public void SetBestBidPrice(double bestBidPrice)
        {
            this.bestBidPrice = bestBidPrice;
        }

        public double GetBestOfferPrice()
        {
            return bestOfferPrice;
        }

        public void SetBestOfferPrice(double bestOfferPrice)
        {
            this.bestOfferPrice = bestOfferPrice;
        }

        public double GetBestBidVolume()
        {
            return bestBidVolume;
        }

        public void SetBestBidVolume(double bestBidVolume)
        {
            this.bestBidVolume = bestBidVolume;
        }

        public double GetBestOfferVolume()
        {
            return bestOfferVolume;
        }

        public void SetBestOfferVolume(double bestOfferVolume)
        {
            this.bestOfferVolume = bestOfferVolume;
        }
    }
}
