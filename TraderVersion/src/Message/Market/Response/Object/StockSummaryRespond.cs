/*
 * Holds a per-stock, per-board summary parsed from a split market message: prices, trading totals,
 * change, best bid and offer, and optional extra figures. AssignValue lets the inherited
 * AssignHeaderValue handle the array first, then reads indices 3 to 19 unconditionally. Three
 * nested groups of later indices are read only when the array is long enough, so shorter messages
 * still parse. Every value is written through the setters or the IEP and IEV properties, and the
 * getters return the stored value without conversion. Fields in an absent optional group are left
 * untouched, so they stay 0 on a new instance.
 */
using System;
using TraderVersion.Utililty;


namespace TraderVersion.Message.Market.Response.Object
{
    public class StockSummaryRespond : MarketMessage
    {



        /// <summary>
        /// Stock Code
        /// </summary>
        private String stockCode;

        /// <summary>
        /// Board Code
        /// </summary>
        private String boardCode;

        /// <summary>
        /// Close Price
        /// </summary>
        private double prev;

        /// <summary>
        /// Open Price
        /// </summary>
        private double open;

        /// <summary>
        /// Last Traded Price
        /// </summary>
        private double last;

        /// <summary>
        /// High Price
        /// </summary>
        private double high;

        /// <summary>
        /// Low Price
        /// </summary>
        private double low;

        /// <summary>
        /// Average Price
        /// </summary>
        private double avg;

        /// <summary>
        /// TransactionFrequency
        /// </summary>
        private double freq;

        /// <summary>
        /// Transaction Volume
        /// </summary>
        private double vol;

        /// <summary>
        /// Transaction Value
        /// </summary>
        private double val;

        /// <summary>
        /// Price Chg
        /// </summary>
        private double Chg;

        /// <summary>
        /// Percentage Chg
        /// </summary>
        private double ChgPercent;

        /// <summary>
        /// Best Bid Price
        /// </summary>
        private double bestBidPrice;

        /// <summary>
        /// Best Offer Price
        /// </summary>
        private double bestOfferPrice;

        /// <summary>
        /// Best Bid Volume (lot)
        /// </summary>
        private double bestBidVolume;

        /// <summary>
        /// Best Offer Volume (lot)
        /// </summary>
        private double bestOfferVolume;

        /// <summary>
        /// Set by AssignValue from index 20 only when the array has more than 21 elements. Unlike
        /// the other figures it is an auto-property, so callers can also read and write it
        /// directly.
        /// </summary>
        public double IEP { get; set; }

        /// <summary>
        /// Read from index 21 under the same length condition as IEP, so AssignValue always assigns
        /// the two together.
        /// </summary>
        public double IEV { get; set; }

        /// <summary>
        /// Total Bid Volume (lot)
        /// </summary>
        private double totalBid;

        /// <summary>
        /// Total Offer Volume (lot)
        /// </summary>
        private double totalOffer;

        /// <summary>
        /// Theoretical Bid Price
        /// </summary>
        private double theoreticalBidPrice;

        /// <summary>
        /// Theoretical Offer Price
        /// </summary>
        private double theoreticalOfferPrice;

        /// <summary>
        /// Theoretical Bid Volume (Lot)
        /// </summary>
        private double theoreticalBidVolume;

        /// <summary>
        /// Theoretical Offer Volume (Lot)
        /// </summary>
        private double theoreticalOfferVolume;

        /// <summary>
        /// Leaves every field at its default until AssignValue or the setters fill them: null for
        /// the two codes and 0 for all figures.
        /// </summary>
        public StockSummaryRespond()
        {

        }

        /// <summary>
        /// Exposed as Stock while the field is stockCode; AssignValue fills it from index 3.
        /// </summary>
        public String GetStock()
        {
            return this.stockCode;
        }

        public void SetStock(String Stock)
        {
            this.stockCode = Stock;
        }

        public String Getboard()
        {
            return this.boardCode;
        }

        public void SetBoard(String board)
        {
            this.boardCode = board;
        }

        public double GetPrev()
        {
            return this.prev;
        }

        public void SetPrev(double prev)
        {
            this.prev = prev;
        }

        public double GetOpen()
        {
            return this.open;
        }

        public void SetOpen(double open)
        {
            this.open = open;
        }

        public double GetLast()
        {
            return this.last;
        }

        public void SetLast(double last)
        {
            this.last = last;
        }

        public double GetHigh()
        {
            return this.high;
        }

        public void SetHigh(double high)
        {
            this.high = high;
        }

        public double GetLow()
        {
            return this.low;
        }

        public void SetLow(double low)
        {
            this.low = low;
        }

        public double GetAvg()
        {
            return this.avg;
        }

        public void SetAvg(double avg)
        {
            this.avg = avg;
        }

        public double GetFreq()
        {
            return this.freq;
        }

        public void SetFreq(double freq)
        {
            this.freq = freq;
        }

        public double GetVol()
        {
            return this.vol;
        }

        public void SetVol(double vol)
        {
            this.vol = vol;
        }

        public double GetVal()
        {
            return this.val;
        }

        public void SetVal(double val)
        {
            this.val = val;
        }

        public double GetChg()
        {
            return this.Chg;
        }

        public void SetChg(double Chg)
        {
            this.Chg = Chg;
        }

        public double GetChgPercent()
        {
            return this.ChgPercent;
        }

        public void SetChgPercent(double ChgPercent)
        {
            this.ChgPercent = ChgPercent;
        }

        public double GetBestBidPrice()
        {
            return this.bestBidPrice;
        }

        public void SetBestBidPrice(double bestBidPrice)
        {
            this.bestBidPrice = bestBidPrice;
        }

        public double GetBestOfferPrice()
        {
            return this.bestOfferPrice;
        }

        public void SetBestOfferPrice(double bestOfferPrice)
        {
            this.bestOfferPrice = bestOfferPrice;
        }

        public double GetBestBidVolume()
        {
            return this.bestBidVolume;
        }

        public void SetBestBidVolume(double bestBidVolume)
        {
            this.bestBidVolume = bestBidVolume;
        }

        public double GetBestOfferVolume()
        {
            return this.bestOfferVolume;
        }

        public void SetBestOfferVolume(double bestOfferVolume)
        {
            this.bestOfferVolume = bestOfferVolume;
        }

        /// <summary>
        /// Total bid and offer volumes are set only when the array has more than 23 elements, so a
        /// 0 here on a fresh instance can mean either a zero value or a shorter message.
        /// </summary>
        public double GetTotalBid()
        {
            return this.totalBid;
        }

        public void SetTotalBid(double totalBid)
        {
            this.totalBid = totalBid;
        }

        public double GetTotalOffer()
        {
            return this.totalOffer;
        }

        public void SetTotalOffer(double totalOffer)
        {
            this.totalOffer = totalOffer;
        }

        /// <summary>
        /// The four theoretical figures are filled only by arrays of 28 or more elements; otherwise
        /// they keep their previous values.
        /// </summary>
        public double GetTheoreticalBidPrice()
        {
            return this.theoreticalBidPrice;
        }

        public void SetTheoreticalBidPrice(double theoreticalBidPrice)
        {
            this.theoreticalBidPrice = theoreticalBidPrice;
        }

        public double GetTheoreticalOfferPrice()
        {
            return this.theoreticalOfferPrice;
        }

        public void SetTheoreticalOfferPrice(double theoreticalOfferPrice)
        {
            this.theoreticalOfferPrice = theoreticalOfferPrice;
        }

        public double GetTheoreticalBidVolume()
        {
            return this.theoreticalBidVolume;
        }

        public void SetTheoreticalBidVolume(double theoreticalBidVolume)
        {
            this.theoreticalBidVolume = theoreticalBidVolume;
        }

        public double GetTheoreticalOfferVolume()
        {
            return this.theoreticalOfferVolume;
        }

        public void SetTheoreticalOfferVolume(double theoreticalOfferVolume)
        {
            this.theoreticalOfferVolume = theoreticalOfferVolume;
        }

        /// <summary>
        /// Always returns true once it finishes. An array with fewer than 20 elements throws
        /// IndexOutOfRangeException at the first unconditional read past its end, after some fields
        /// have already been overwritten.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            AssignHeaderValue(arrData);
            SetStock(StringUtil.ToString(arrData[3]));
            SetBoard(StringUtil.ToString(arrData[4]));
            SetPrev(StringUtil.ToDouble(arrData[5]));
            SetOpen(StringUtil.ToDouble(arrData[6]));
            // Positions are fixed: index 7 is the last price, and 8 and 9 are high and low.
            // Shifting any index moves every later value into the wrong field.
            SetLast(StringUtil.ToDouble(arrData[7]));
            SetHigh(StringUtil.ToDouble(arrData[8]));
            SetLow(StringUtil.ToDouble(arrData[9]));
            SetAvg(StringUtil.ToDouble(arrData[10]));
            SetFreq(StringUtil.ToDouble(arrData[11]));
            SetVol(StringUtil.ToDouble(arrData[12]));
            SetVal(StringUtil.ToDouble(arrData[13]));
            SetChg(StringUtil.ToDouble(arrData[14]));
            SetChgPercent(StringUtil.ToDouble(arrData[15]));
            SetBestBidPrice(StringUtil.ToDouble(arrData[16]));
            SetBestOfferPrice(StringUtil.ToDouble(arrData[17]));
            SetBestBidVolume(StringUtil.ToDouble(arrData[18]));
            SetBestOfferVolume(StringUtil.ToDouble(arrData[19]));

            // Each optional group is nested inside the previous one, so a later group is read only
            // if every earlier one was. Length > 21 means index 21 exists. For example, 22
            // elements read IEP and IEV only, 24 elements add total bid and offer, and 28 or more
            // add the four theoretical figures. An array of 21 elements has index 20 but fails
            // this check, so IEP is not read.
            if (arrData.Length > 21)
            {
                this.IEP = StringUtil.ToDouble(arrData[20]); ;
                this.IEV = StringUtil.ToDouble(arrData[21]); ;

                // Length > 23 guarantees that indices 22 and 23 exist for the total bid and offer
                // volumes.
                if (arrData.Length > 23)
                {
                    SetTotalBid(StringUtil.ToDouble(arrData[22]));
                    SetTotalOffer(StringUtil.ToDouble(arrData[23]));
                    // Length > 27 guarantees indices 24 to 27. Arrays of 25 to 27 elements leave
                    // all four theoretical fields unchanged rather than filling some of them.
                    if (arrData.Length > 27)
                    {
                        SetTheoreticalBidPrice(StringUtil.ToDouble(arrData[24]));
                        SetTheoreticalOfferPrice(StringUtil.ToDouble(arrData[25]));
                        SetTheoreticalBidVolume(StringUtil.ToDouble(arrData[26]));
                        SetTheoreticalOfferVolume(StringUtil.ToDouble(arrData[27]));
                    }

                }
            }

            return true;
        }
    }
}
