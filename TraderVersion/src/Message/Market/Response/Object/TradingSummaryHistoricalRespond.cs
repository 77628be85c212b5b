/*
 * Holds one dated board trading summary taken from a market feed message that has already been
 * split into string fields. AssignValue lets the base class read the header, then copies the date,
 * the board code and thirty Int64 figures from fixed positions into private fields through their
 * setters. Callers read the values back with the matching getters. Nothing is computed or
 * cross-checked; each figure is stored as parsed. Until AssignValue or a setter runs, every field
 * keeps its default of zero, null or DateTime.MinValue.
 */
using System;

using TraderVersion.Utililty;
namespace TraderVersion.Message.Market.Response.Object
{
    /// <summary>
    /// Holds one board trading summary for a given date. Its layout is the same as
    /// TradingSummaryRespond, shifted by two fields because of the date.
    /// </summary>
    public class TradingSummaryHistoricalRespond : MarketMessage
    {
        /// <summary>
        /// Filled from field 3 through Convert.ToDateTime; a text that carries only a date gives a
        /// value at midnight.
        /// </summary>
        private DateTime date;
        /// <summary>
        /// Copied from field 5 exactly as the text arrives, with no trimming or check, so an empty
        /// field yields an empty string.
        /// </summary>
        private String boardCode;
        /// <summary>
        /// Board-level volume, value and frequency, read from fields 6, 7 and 8 in that order.
        /// </summary>
        private Int64 volume;
        private Int64 value;
        private Int64 freq;

        /// <summary>
        /// The "All" trio from fields 9 to 11; it is kept apart from the board-level trio above and
        /// never compared with it.
        /// </summary>
        private Int64 allVolume;
        private Int64 allValue;
        private Int64 allFreq;

        /// <summary>
        /// Foreign figures come in four groups of three (buy, sell, total, net), each ordered
        /// volume, value, frequency.
        /// </summary>
        private Int64 allForeignBuyVol;
        private Int64 allForeignBuyVal;
        private Int64 allForeignBuyFreq;

        private Int64 allForeignSellVol;
        private Int64 allForeignSellVal;
        private Int64 allForeignSellFreq;

        private Int64 allForeignTotalVol;
        private Int64 allForeignTotalVal;
        private Int64 allForeignTotalFreq;

        /// <summary>
        /// Net fields are signed Int64, so a value below zero fits if the conversion produces one.
        /// </summary>
        private Int64 allForeignNetVol;
        private Int64 allForeignNetVal;
        private Int64 allForeignNetFreq;

        /// <summary>
        /// Domestic groups mirror the four foreign groups twelve positions later: domestic buy
        /// volume is field 24, foreign buy volume is field 12.
        /// </summary>
        private Int64 allDomesticBuyVol;
        private Int64 allDomesticBuyVal;
        private Int64 allDomesticBuyFreq;

        private Int64 allDomesticSellVol;
        private Int64 allDomesticSellVal;
        private Int64 allDomesticSellFreq;

        private Int64 allDomesticTotalVol;
        private Int64 allDomesticTotalVal;
        private Int64 allDomesticTotalFreq;

        private Int64 allDomesticNetVol;
        private Int64 allDomesticNetVal;
        private Int64 allDomesticNetFreq;

        /// <summary>
        /// Sets nothing, so a new object holds only defaults until AssignValue fills it from a
        /// message.
        /// </summary>
        public TradingSummaryHistoricalRespond()
        {
        }
        /// <summary>
        /// Returns default(DateTime), that is DateTime.MinValue, before any date has been set.
        /// </summary>
        public DateTime GetDate()
        {
            return this.date;
        }

        /// <summary>
        /// Spelled with a lowercase s, unlike every other setter here, so callers must use this
        /// exact name.
        /// </summary>
        public void setDate(DateTime date)
        {
            this.date = date;
        }

        /// <summary>
        /// Null until AssignValue or SetBoardCode has run.
        /// </summary>
        public String GetBoardCode()
        {
            return this.boardCode;
        }

        public void SetBoardCode(String boardCode)
        {
            this.boardCode = boardCode;
        }

        /// <summary>
        /// Board-level volume from field 6; the "All" volume is a separate value returned by
        /// GetAllVolume.
        /// </summary>
        public Int64 GetVolume()
        {
            return this.volume;
        }

        /// <summary>
        /// Like every setter here, it only assigns, so any Int64, including zero or a negative, is
        /// kept as given.
        /// </summary>
        public void SetVolume(Int64 volume)
        {
            this.volume = volume;
        }

        /// <summary>
        /// Board-level value from field 7, distinct from GetAllValue, which returns field 10.
        /// </summary>
        public Int64 GetValue()
        {
            return this.value;
        }

        public void SetValue(Int64 value)
        {
            this.value = value;
        }

        public Int64 GetFreq()
        {
            return this.freq;
        }

        public void SetFreq(Int64 freq)
        {
            this.freq = freq;
        }

        public Int64 GetAllVolume()
        {
            return this.allVolume;
        }

        public void SetAllVolume(Int64 allVolume)
        {
            this.allVolume = allVolume;
        }

        public Int64 GetAllValue()
        {
            return this.allValue;
        }

        public void SetAllValue(Int64 allValue)
        {
            this.allValue = allValue;
        }

        public Int64 GetAllFreq()
        {
            return this.allFreq;
        }

        public void SetAllFreq(Int64 allFreq)
        {
            this.allFreq = allFreq;
        }

        public Int64 GetAllForeignBuyVol()
        {
            return this.allForeignBuyVol;
        }

        public void SetAllForeignBuyVol(Int64 allForeignBuyVol)
        {
            this.allForeignBuyVol = allForeignBuyVol;
        }

        public Int64 GetAllForeignBuyVal()
        {
            return this.allForeignBuyVal;
        }

        public void SetAllForeignBuyVal(Int64 allForeignBuyVal)
        {
            this.allForeignBuyVal = allForeignBuyVal;
        }

        public Int64 GetAllForeignBuyFreq()
        {
            return this.allForeignBuyFreq;
        }

        public void SetAllForeignBuyFreq(Int64 allForeignBuyFreq)
        {
            this.allForeignBuyFreq = allForeignBuyFreq;
        }

        public Int64 GetAllForeignSellVol()
        {
            return this.allForeignSellVol;
        }

        public void SetAllForeignSellVol(Int64 allForeignSellVol)
        {
            this.allForeignSellVol = allForeignSellVol;
        }

        public Int64 GetAllForeignSellVal()
        {
            return this.allForeignSellVal;
        }

        public void SetAllForeignSellVal(Int64 allForeignSellVal)
        {
            this.allForeignSellVal = allForeignSellVal;
        }

        public Int64 GetAllForeignSellFreq()
        {
            return this.allForeignSellFreq;
        }

        public void SetAllForeignSellFreq(Int64 allForeignSellFreq)
        {
            this.allForeignSellFreq = allForeignSellFreq;
        }

        public Int64 GetAllForeignTotalVol()
        {
            return this.allForeignTotalVol;
        }

        public void SetAllForeignTotalVol(Int64 allForeignTotalVol)
        {
            this.allForeignTotalVol = allForeignTotalVol;
        }

        public Int64 GetAllForeignTotalVal()
        {
            return this.allForeignTotalVal;
        }

        public void SetAllForeignTotalVal(Int64 allForeignTotalVal)
        {
            this.allForeignTotalVal = allForeignTotalVal;
        }

        public Int64 GetAllForeignTotalFreq()
        {
            return this.allForeignTotalFreq;
        }

        public void SetAllForeignTotalFreq(Int64 allForeignTotalFreq)
        {
            this.allForeignTotalFreq = allForeignTotalFreq;
        }

        /// <summary>
        /// Field 21 in a parsed message; the domestic counterpart, GetAllDomesticNetVol, returns
        /// field 33.
        /// </summary>
        public Int64 GetAllForeignNetVol()
        {
            return this.allForeignNetVol;
        }

        public void SetAllForeignNetVol(Int64 allForeignNetVol)
        {
            this.allForeignNetVol = allForeignNetVol;
        }

        public Int64 GetAllForeignNetVal()
        {
            return this.allForeignNetVal;
        }

        public void SetAllForeignNetVal(Int64 allForeignNetVal)
        {
            this.allForeignNetVal = allForeignNetVal;
        }

        public Int64 GetAllForeignNetFreq()
        {
            return this.allForeignNetFreq;
        }

        public void SetAllForeignNetFreq(Int64 allForeignNetFreq)
        {
            this.allForeignNetFreq = allForeignNetFreq;
        }

        public Int64 GetAllDomesticBuyVol()
        {
            return this.allDomesticBuyVol;
        }

        public void SetAllDomesticBuyVol(Int64 allDomesticBuyVol)
        {
            this.allDomesticBuyVol = allDomesticBuyVol;
        }

        public Int64 GetAllDomesticBuyVal()
        {
            return this.allDomesticBuyVal;
        }

        public void SetAllDomesticBuyVal(Int64 allDomesticBuyVal)
        {
            this.allDomesticBuyVal = allDomesticBuyVal;
        }

        public Int64 GetAllDomesticBuyFreq()
        {
            return this.allDomesticBuyFreq;
        }

        public void SetAllDomesticBuyFreq(Int64 allDomesticBuyFreq)
        {
            this.allDomesticBuyFreq = allDomesticBuyFreq;
        }

        /// <summary>
        /// Field 27 in a parsed message; the matching foreign sell volume is field 15.
        /// </summary>
        public Int64 GetAllDomesticSellVol()
        {
            return this.allDomesticSellVol;
        }

        public void SetAllDomesticSellVol(Int64 allDomesticSellVol)
        {
            this.allDomesticSellVol = allDomesticSellVol;
        }

        public Int64 GetAllDomesticSellVal()
        {
            return this.allDomesticSellVal;
        }

        public void SetAllDomesticSellVal(Int64 allDomesticSellVal)
        {
            this.allDomesticSellVal = allDomesticSellVal;
        }

        public Int64 GetAllDomesticSellFreq()
        {
            return this.allDomesticSellFreq;
        }

        public void SetAllDomesticSellFreq(Int64 allDomesticSellFreq)
        {
            this.allDomesticSellFreq = allDomesticSellFreq;
        }

        /// <summary>
        /// Field 30 in this layout, the domestic counterpart of the foreign total volume at field
        /// 18.
        /// </summary>
        public Int64 GetAllDomesticTotalVol()
        {
            return this.allDomesticTotalVol;
        }

        public void SetAllDomesticTotalVol(Int64 allDomesticTotalVol)
        {
            this.allDomesticTotalVol = allDomesticTotalVol;
        }

        public Int64 GetAllDomesticTotalVal()
        {
            return this.allDomesticTotalVal;
        }

        public void SetAllDomesticTotalVal(Int64 allDomesticTotalVal)
        {
            this.allDomesticTotalVal = allDomesticTotalVal;
        }

        public Int64 GetAllDomesticTotalFreq()
        {
            return this.allDomesticTotalFreq;
        }

        public void SetAllDomesticTotalFreq(Int64 allDomesticTotalFreq)
        {
            this.allDomesticTotalFreq = allDomesticTotalFreq;
        }

        public Int64 GetAllDomesticNetVol()
        {
            return this.allDomesticNetVol;
        }

        public void SetAllDomesticNetVol(Int64 allDomesticNetVol)
        {
            this.allDomesticNetVol = allDomesticNetVol;
        }

        public Int64 GetAllDomesticNetVal()
        {
            return this.allDomesticNetVal;
        }

        public void SetAllDomesticNetVal(Int64 allDomesticNetVal)
        {
            this.allDomesticNetVal = allDomesticNetVal;
        }

        public Int64 GetAllDomesticNetFreq()
        {
            return this.allDomesticNetFreq;
        }

        /// <summary>
        /// Last setter AssignValue calls, with the value from field 35.
        /// </summary>
        public void SetAllDomesticNetFreq(Int64 allDomesticNetFreq)
        {
            this.allDomesticNetFreq = allDomesticNetFreq;
        }

        /// <summary>
        /// Expects at least 36 fields; a shorter array throws IndexOutOfRangeException partway
        /// through, after the header and earlier fields are already set.
        /// </summary>
        public override Boolean AssignValue(String[] arrData)
        {
            // The header is read first, so fields 0 to 2 belong to it; the body starts at index 3.
            this.AssignHeaderValue(arrData);
            // Convert.ToDateTime uses the current culture, so the date text must match the
            // machine's date format or a FormatException is thrown.
            this.setDate(Convert.ToDateTime(arrData[3]));
            // Field 4 is skipped here: the board code is at index 5, not 4.
            this.SetBoardCode(arrData[5]);
            // Board-level volume, value and frequency take fields 6 to 8. The "All" figures follow
            // at 9 to 11.
            this.SetVolume(StringUtil.ToLong(arrData[6]));
            // Each figure passes through StringUtil.ToLong on its way to its setter, so all thirty
            // Int64 fields share one conversion.
            this.SetValue(StringUtil.ToLong(arrData[7]));
            this.SetFreq(StringUtil.ToLong(arrData[8]));

            // The "All" trio begins right after the board-level trio: 6 + 3 = 9.
            this.SetAllVolume(StringUtil.ToLong(arrData[9]));
            this.SetAllValue(StringUtil.ToLong(arrData[10]));
            this.SetAllFreq(StringUtil.ToLong(arrData[11]));

            // Each group of three fields is volume, value, then frequency. Foreign buy, sell,
            // total and net take 12 to 23. Domestic groups take 24 to 35 in the same order.
            this.SetAllForeignBuyVol(StringUtil.ToLong(arrData[12]));
            this.SetAllForeignBuyVal(StringUtil.ToLong(arrData[13]));
            this.SetAllForeignBuyFreq(StringUtil.ToLong(arrData[14]));

            // Sell follows buy directly: foreign buy takes 12 to 14, so the sell group begins at
            // 12 + 3 × 1 = 15.
            this.SetAllForeignSellVol(StringUtil.ToLong(arrData[15]));
            this.SetAllForeignSellVal(StringUtil.ToLong(arrData[16]));
            this.SetAllForeignSellFreq(StringUtil.ToLong(arrData[17]));

            // Total and net arrive as their own fields and are not derived here. For example, buy
            // 100 and sell 40 may be sent as total 140 and net 60, but the code does not check
            // that.
            this.SetAllForeignTotalVol(StringUtil.ToLong(arrData[18]));
            this.SetAllForeignTotalVal(StringUtil.ToLong(arrData[19]));
            this.SetAllForeignTotalFreq(StringUtil.ToLong(arrData[20]));

            // Each group's first field is 12 plus 3 times its place; net is the fourth group, so
            // 12 + 3 × 3 = 21, with value at 22 and frequency at 23.
            this.SetAllForeignNetVol(StringUtil.ToLong(arrData[21]));
            this.SetAllForeignNetVal(StringUtil.ToLong(arrData[22]));
            this.SetAllForeignNetFreq(StringUtil.ToLong(arrData[23]));

            // Domestic buy begins right after foreign net ends at 23, so it starts at 24, twelve
            // places after foreign buy at 12.
            this.SetAllDomesticBuyVol(StringUtil.ToLong(arrData[24]));
            this.SetAllDomesticBuyVal(StringUtil.ToLong(arrData[25]));
            this.SetAllDomesticBuyFreq(StringUtil.ToLong(arrData[26]));

            // The setters run one after another, so if a conversion throws here on a reused
            // object, the fields above hold the new message and those below keep the previous one.
            this.SetAllDomesticSellVol(StringUtil.ToLong(arrData[27]));
            this.SetAllDomesticSellVal(StringUtil.ToLong(arrData[28]));
            this.SetAllDomesticSellFreq(StringUtil.ToLong(arrData[29]));

            this.SetAllDomesticTotalVol(StringUtil.ToLong(arrData[30]));
            this.SetAllDomesticTotalVal(StringUtil.ToLong(arrData[31]));
            this.SetAllDomesticTotalFreq(StringUtil.ToLong(arrData[32]));

            // Domestic net is the fourth domestic group: 24 + 3 × 3 = 33, then value at 34 and
            // frequency at 35.
            this.SetAllDomesticNetVol(StringUtil.ToLong(arrData[33]));
            this.SetAllDomesticNetVal(StringUtil.ToLong(arrData[34]));
            // Field 35 is the last one read; this method reads nothing past it, so any extra
            // fields are left untouched.
            this.SetAllDomesticNetFreq(StringUtil.ToLong(arrData[35]));

            // Always returns true. Any failure surfaces as an exception, not as false.
            return true;
        }
    }
}
