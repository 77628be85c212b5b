/*
 * Carries one stock-ranking record parsed from a split market message. A caller passes the field
 * array to AssignValue. AssignValue first hands the array to the inherited AssignHeaderValue, then
 * copies the stock code and up to fourteen numeric figures from fixed positions into private
 * fields through the setters. The getters return those values unchanged. Price, change, frequency,
 * volume and value figures are always read, while best bid and offer volume and price are read
 * only when the array reaches index 18.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    public class StockRankRespond : MarketMessage
    {

        private String stock;
        private String name;
        private double prev;
        private double open;
        private double high;
        private double low;
        private double last;
        private double change;
        private double changePersen;
        private double freq;
        private double vol;
        private double val;
        private double bidVol;
        private double bidPrice;
        private double offerVol;
        private double offerPrice;

        public String GetStock()
        {
            return this.stock;
        }

        public void SetStock(String stock)
        {
            this.stock = stock;
        }

        public String GetName()
        {
            return this.name;
        }

        public void SetName(String name)
        {
            this.name = name;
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

        public double GetLast()
        {
            return this.last;
        }

        public void SetLast(double last)
        {
            this.last = last;
        }

        public double GetChange()
        {
            return this.change;
        }

        public void SetChange(double change)
        {
            this.change = change;
        }

        public double GetChangePersen()
        {
            return this.changePersen;
        }

        public void SetChangePersen(double changePersen)
        {
            this.changePersen = changePersen;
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

        public double GetBidVol()
        {
            return this.bidVol;
        }

        public void SetBidVol(double bidVol)
        {
            this.bidVol = bidVol;
        }

        public double GetBidPrice()
        {
            return this.bidPrice;
        }

        public void SetBidPrice(double bidPrice)
        {
            this.bidPrice = bidPrice;
        }

        public double GetOfferVol()
        {
            return this.offerVol;
        }

        public void SetOfferVol(double offerVol)
        {
            this.offerVol = offerVol;
        }

        public double GetOfferPrice()
        {
            return this.offerPrice;
        }

        public void SetOfferPrice(double offerPrice)
        {
            this.offerPrice = offerPrice;
        }

        /// <summary>
        /// Returns true whenever it completes. No length check guards the reads up to index 14, so
        /// an array with fewer than 15 elements throws IndexOutOfRangeException partway through,
        /// after the earlier setters have already overwritten their fields.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);
            // The stock code is stored as the raw string at index 3, without passing through
            // StringUtil.
            SetStock(arrData[3]);
            SetPrev(StringUtil.ToDouble(arrData[5]));
            SetOpen(StringUtil.ToDouble(arrData[6]));
            SetHigh(StringUtil.ToDouble(arrData[7]));
            SetLow(StringUtil.ToDouble(arrData[8]));
            SetLast(StringUtil.ToDouble(arrData[9]));
            SetChange(StringUtil.ToDouble(arrData[10]));
            SetChangePersen(StringUtil.ToDouble(arrData[11]));
            SetFreq(StringUtil.ToDouble(arrData[12]));
            SetVol(StringUtil.ToDouble(arrData[13]));
            SetVal(StringUtil.ToDouble(arrData[14]));
            // Length greater than 18 guarantees that index 18 exists. For a 15 to 18 element array
            // the four bid and offer fields are skipped and keep whatever they held before, which
            // is 0 on a new instance. For example, 19 elements read indices 15 to 18, but 18
            // elements read none of them.
            if (arrData.Length > 18)
            {
                SetBidVol(StringUtil.ToDouble(arrData[15]));
                SetBidPrice(StringUtil.ToDouble(arrData[16]));
                SetOfferVol(StringUtil.ToDouble(arrData[17]));
                SetOfferPrice(StringUtil.ToDouble(arrData[18]));
            }
            return true;
        }
    }
}
