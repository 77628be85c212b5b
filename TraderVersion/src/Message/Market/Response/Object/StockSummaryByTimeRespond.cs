/*
 * Holds one time-grouped summary of a stock on a board: previous, open, last, high, low and
 * average price, plus frequency, volume and value. AssignValue fills the header, passes the three
 * codes through StringUtil.ToString and converts indices 6 to 14 to doubles. Every field has a
 * public getter and setter.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    public class StockSummaryByTimeRespond : MarketMessage
    {
        private String stockCode;
        private String boardCode;
        /// <summary>
        /// Label of the time bucket this row summarizes, read from index 5 and kept as a string.
        /// </summary>
        private String timeGroup;

        private double prev;
        private double open;
        private double last;
        private double high;
        private double low;
        private double avg;
        private double freq;
        private double vol;
        /// <summary>
        /// Frequency, volume and value are all doubles here. Very large whole numbers keep their
        /// size but can lose their last exact digits.
        /// </summary>
        private double val;

        public StockSummaryByTimeRespond()
        {
            
        }

        public String GetStock()
        {
            return stockCode;
        }

        public void SetStock(string Stock)
        {
            this.stockCode = Stock;
        }

        /// <summary>
        /// The name uses a lowercase "b". It returns what SetBoard stored from index 4.
        /// </summary>
        public String Getboard()
        {
            return boardCode;
        }

        public void SetTimeGroup(string timeGroup)
        {
            this.timeGroup = timeGroup;
        }

        public String GetTimeGroup()
        {
            return timeGroup;
        }

        public void SetBoard(string board)
        {
            this.boardCode = board;
        }

        public double GetPrev()
        {
            return prev;
        }

        public void SetPrev(double prev)
        {
            this.prev = prev;
        }

        public double GetOpen()
        {
            return open;
        }

        public void SetOpen(double open)
        {
            this.open = open;
        }

        public double GetLast()
        {
            return last;
        }

        public void SetLast(double last)
        {
            this.last = last;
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

        public double GetAvg()
        {
            return avg;
        }

        public void SetAvg(double avg)
        {
            this.avg = avg;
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


        public override Boolean AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);

            // Codes sit at 3 to 5, then prev, open, last, high, low, avg, freq, vol and val at 6
            // to 14 in that order, so the array needs fifteen entries. Swapping two indices here
            // would mix up prices with no error.
            SetStock(StringUtil.ToString(arrData[3]));
            SetBoard(StringUtil.ToString(arrData[4]));
            SetTimeGroup(StringUtil.ToString(arrData[5]));
            SetPrev(StringUtil.ToDouble(arrData[6]));
            SetOpen(StringUtil.ToDouble(arrData[7]));
            SetLast(StringUtil.ToDouble(arrData[8]));
            SetHigh(StringUtil.ToDouble(arrData[9]));
            SetLow(StringUtil.ToDouble(arrData[10]));
            SetAvg(StringUtil.ToDouble(arrData[11]));
            SetFreq(StringUtil.ToDouble(arrData[12]));
            SetVol(StringUtil.ToDouble(arrData[13]));
            SetVal(StringUtil.ToDouble(arrData[14]));
            return true;
        }

        
    }
}
