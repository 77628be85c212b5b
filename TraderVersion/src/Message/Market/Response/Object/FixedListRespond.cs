using System;
using TraderVersion.Message.Market;

namespace TraderVersion.Message.Market.Response.Object
{
    /// <summary>
    /// One row of a fixed stock list, with the sector, price range, averages, bid and offer, and an
    /// optional sub-sector.
    /// </summary>
    public class FixedListRespond : MarketMessage
    {
        private String sector;
        private String stock;
        /// <summary>
        /// Change is declared first but read from index 15, after every other required field, so
        /// the field order here does not follow the message order.
        /// </summary>
        private double change;
        private double last;
        private double open;
        private double high;
        private double low;
        private double prev;
        private double avg;
        private double bid;
        private double offer;
        /// <summary>
        /// Total frequency and total value are held as double and filled from indexes 12 and 14,
        /// with index 13 between them never read.
        /// </summary>
        private double tfreq;
        private double tval;
        /// <summary>
        /// Stays null unless the message has a twentieth entry, so callers of GetSubSector must
        /// allow for null.
        /// </summary>
        private String subSectorCode;

        public String GetSubSector()
        {
            return subSectorCode;
        }

        public void SetSubSector(String subSectorCode)
        {
            this.subSectorCode = subSectorCode;
        }
        public String GetSector()
        {
            return sector;
        }

        public void SetSector(String sector)
        {
            this.sector = sector;
        }

        public String GetStock()
        {
            return stock;
        }

        public void SetStock(String stock)
        {
            this.stock = stock;
        }

        public double GetChange()
        {
            return change;
        }

        public void SetChange(double change)
        {
            this.change = change;
        }

        public double GetLast()
        {
            return last;
        }

        public void SetLast(double last)
        {
            this.last = last;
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

        public double GetPrev()
        {
            return prev;
        }

        public void SetPrev(double prev)
        {
            this.prev = prev;
        }

        public double GetAvg()
        {
            return avg;
        }

        public void SetAvg(double avg)
        {
            this.avg = avg;
        }

        public double GetBid()
        {
            return bid;
        }

        public void SetBid(double bid)
        {
            this.bid = bid;
        }

        public double GetOffer()
        {
            return offer;
        }

        public void SetOffer(double offer)
        {
            this.offer = offer;
        }

        public double GetTFreq()
        {
            return tfreq;
        }

        public void SetTFreq(double tfreq)
        {
            this.tfreq = tfreq;
        }

        public double GetTVal()
        {
            return tval;
        }

        public void SetTVal(double tval)
        {
            this.tval = tval;
        }

        /// <summary>
        /// Positions 5, 13 and 16 are skipped. At least sixteen entries are always needed, because
        /// the change field is read from index 15.
        /// </summary>
        public override Boolean AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);

            SetSector(arrData[3]);
            SetStock(arrData[4]);
            // The price block at 6 to 11 runs prev, open, last, high, low and avg, which differs
            // from the declaration order. Because every slot is a double, reordering these reads
            // would swap values without any error.
            SetPrev(TraderVersion.Utililty.StringUtil.ToDouble(arrData[6]));
            SetOpen(TraderVersion.Utililty.StringUtil.ToDouble(arrData[7]));
            SetLast(TraderVersion.Utililty.StringUtil.ToDouble(arrData[8]));
            SetHigh(TraderVersion.Utililty.StringUtil.ToDouble(arrData[9]));
            SetLow(TraderVersion.Utililty.StringUtil.ToDouble(arrData[10]));
            SetAvg(TraderVersion.Utililty.StringUtil.ToDouble(arrData[11]));
            SetTFreq(TraderVersion.Utililty.StringUtil.ToDouble(arrData[12]));
            SetTVal(TraderVersion.Utililty.StringUtil.ToDouble(arrData[14]));
            SetChange(TraderVersion.Utililty.StringUtil.ToDouble(arrData[15]));

            // Bid and offer are read only when there are at least nineteen entries, which both
            // need. On shorter messages they stay at 0.
            if (arrData.Length > 18)
            {
                // With a 19-entry array, indexes 17 and 18 exist and both are read, but the next
                // check fails and the sub-sector stays null. With an 18-entry array this block is
                // skipped and bid and offer keep their default of 0.
                SetBid(TraderVersion.Utililty.StringUtil.ToDouble(arrData[17]));
                SetOffer(TraderVersion.Utililty.StringUtil.ToDouble(arrData[18]));
            }

            // The sub-sector at index 19 is read only when there are at least twenty entries.
            // Otherwise it stays null.
            if (arrData.Length > 19)
            {
                SetSubSector(arrData[19]);
            }

            // Returns true on every path that reaches here. An array that is too short fails at an
            // index read before this point rather than returning false.
            return true;
        }
    }
}
