/*
 * Holds the current board trading summary taken from a market feed message that has been split
 * into string fields. AssignValue lets the base class read the header, then copies the board code
 * and thirty Int64 figures from fixed positions into private fields through their setters. Callers
 * read them back with the getters. The figures follow one grouping: board level, then "All", then
 * four foreign and four domestic groups, each of volume, value and frequency. No value is derived
 * or checked against another, and unset fields stay zero or null.
 */
using System;

using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    /// <summary>
    /// Holds the current board trading summary. Its layout matches the historical message, minus
    /// the date and the skipped field, so indices are two lower.
    /// </summary>
    public class TradingSummaryRespond : MarketMessage
    {
        /// <summary>
        /// Copied from field 3 as raw text, with no trimming or check; no date comes before it in
        /// this layout.
        /// </summary>
        private String boardCode;
        /// <summary>
        /// Board-level trio, read from fields 4 to 6 in the order volume, value, frequency.
        /// </summary>
        private Int64 volume;
        private Int64 value;
        private Int64 freq;
        
        /// <summary>
        /// The "All" trio from fields 7 to 9; it is stored separately and never compared with the
        /// board-level trio.
        /// </summary>
        private Int64 allVolume;
        private Int64 allValue;
        private Int64 allFreq;

        /// <summary>
        /// First of four foreign groups; each group is three consecutive fields starting at 10 + 3
        /// × its place (buy 0, sell 1, total 2, net 3).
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
        /// Net fields are signed Int64, so a negative number fits if the conversion produces one.
        /// </summary>
        private Int64 allForeignNetVol;
        private Int64 allForeignNetVal;
        private Int64 allForeignNetFreq;

        /// <summary>
        /// Domestic groups repeat the foreign layout twelve fields later: domestic buy volume is
        /// field 22, foreign buy volume is field 10.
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
        /// Leaves every field at its default; the object carries feed data only after AssignValue
        /// or the setters run.
        /// </summary>
        public TradingSummaryRespond() 
        {
        }

        /// <summary>
        /// Null until SetBoardCode or AssignValue has run.
        /// </summary>
        public String GetBoardCode()
        {
            return this.boardCode;
        }

        /// <summary>
        /// Stores the reference as given, so null or an empty string is kept as well.
        /// </summary>
        public void SetBoardCode(String boardCode)
        {
            this.boardCode = boardCode;
        }

        /// <summary>
        /// Field 4, the board-level figure; GetAllVolume returns the separate value from field 7.
        /// </summary>
        public Int64 GetVolume()
        {
            return this.volume;
        }

        /// <summary>
        /// Like each setter here, it only assigns, so any Int64, zero or negative, is kept as
        /// given.
        /// </summary>
        public void SetVolume(Int64 volume)
        {
            this.volume = volume;
        }

        /// <summary>
        /// Board-level value from field 5, distinct from GetAllValue, which returns field 8.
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

        /// <summary>
        /// Field 16 in a parsed message; the domestic counterpart, GetAllDomesticTotalVol, returns
        /// field 28.
        /// </summary>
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
        /// Field 19 in a parsed message, the first field of the fourth foreign group.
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
        /// Field 25 in a parsed message; the matching foreign sell volume is field 13.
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
        /// Last setter AssignValue calls, with the value from field 33.
        /// </summary>
        public void SetAllDomesticNetFreq(Int64 allDomesticNetFreq)
        {
            this.allDomesticNetFreq = allDomesticNetFreq;
        }

        /// <summary>
        /// Expects at least 34 fields; a shorter array throws IndexOutOfRangeException once part of
        /// the object is already filled.
        /// </summary>
        public override Boolean AssignValue(String[] arrData)
        {
            // The header is filled before any body field, so a message that fails on a later field
            // still leaves the header parsed.
            this.AssignHeaderValue(arrData);
            // The header takes fields 0 to 2; the board code is the first body field.
            this.SetBoardCode(arrData[3]);
            // Board-level volume, value and frequency take fields 4 to 6. The "All" totals take 7
            // to 9.
            this.SetVolume(StringUtil.ToLong(arrData[4]));
            // Each figure passes through StringUtil.ToLong on its way to its setter, so all thirty
            // Int64 fields share one conversion.
            this.SetValue(StringUtil.ToLong(arrData[5]));
            this.SetFreq(StringUtil.ToLong(arrData[6]));

            // The "All" trio begins right after the board-level trio: 4 + 3 = 7.
            this.SetAllVolume(StringUtil.ToLong(arrData[7]));
            this.SetAllValue(StringUtil.ToLong(arrData[8]));
            this.SetAllFreq(StringUtil.ToLong(arrData[9]));

            // Groups of three, in the order volume, value, frequency. Foreign buy, sell, total and
            // net take 10 to 21. Domestic groups take 22 to 33 in the same order.
            this.SetAllForeignBuyVol(StringUtil.ToLong(arrData[10]));
            this.SetAllForeignBuyVal(StringUtil.ToLong(arrData[11]));
            this.SetAllForeignBuyFreq(StringUtil.ToLong(arrData[12]));

            // Sell is the second foreign group: 10 + 3 × 1 = 13, then value at 14 and frequency at
            // 15.
            this.SetAllForeignSellVol(StringUtil.ToLong(arrData[13]));
            this.SetAllForeignSellVal(StringUtil.ToLong(arrData[14]));
            this.SetAllForeignSellFreq(StringUtil.ToLong(arrData[15]));

            // Total and net come from the feed as sent and are not computed from buy and sell.
            this.SetAllForeignTotalVol(StringUtil.ToLong(arrData[16]));
            this.SetAllForeignTotalVal(StringUtil.ToLong(arrData[17]));
            this.SetAllForeignTotalFreq(StringUtil.ToLong(arrData[18]));

            // Net is the fourth foreign group: 10 + 3 × 3 = 19, then value at 20 and frequency at
            // 21.
            this.SetAllForeignNetVol(StringUtil.ToLong(arrData[19]));
            this.SetAllForeignNetVal(StringUtil.ToLong(arrData[20]));
            this.SetAllForeignNetFreq(StringUtil.ToLong(arrData[21]));

            // Domestic buy begins right after foreign net ends at 21, so it starts at 22, twelve
            // places after foreign buy at 10.
            this.SetAllDomesticBuyVol(StringUtil.ToLong(arrData[22]));
            this.SetAllDomesticBuyVal(StringUtil.ToLong(arrData[23]));
            this.SetAllDomesticBuyFreq(StringUtil.ToLong(arrData[24]));

            // Fields are written one after another, so if a conversion throws here on a reused
            // object, the fields above hold the new message and those below keep the old one.
            this.SetAllDomesticSellVol(StringUtil.ToLong(arrData[25]));
            this.SetAllDomesticSellVal(StringUtil.ToLong(arrData[26]));
            this.SetAllDomesticSellFreq(StringUtil.ToLong(arrData[27]));

            this.SetAllDomesticTotalVol(StringUtil.ToLong(arrData[28]));
            this.SetAllDomesticTotalVal(StringUtil.ToLong(arrData[29]));
            this.SetAllDomesticTotalFreq(StringUtil.ToLong(arrData[30]));

            // Domestic net is the fourth domestic group: 22 + 3 × 3 = 31, then value at 32 and
            // frequency at 33.
            this.SetAllDomesticNetVol(StringUtil.ToLong(arrData[31]));
            this.SetAllDomesticNetVal(StringUtil.ToLong(arrData[32]));
            // Field 33 is the last one read; this method reads nothing past it, so any extra
            // fields are left untouched.
            this.SetAllDomesticNetFreq(StringUtil.ToLong(arrData[33]));

            // Always returns true. A parse or index error throws instead.
            return true;
        }
    }
}
