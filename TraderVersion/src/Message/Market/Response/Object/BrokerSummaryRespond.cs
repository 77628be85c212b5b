/*
 * Turns one split broker summary row into an object. AssignValue passes the array to the inherited
 * header step, then stores the broker code and board as strings and nine numeric fields as longs
 * converted by StringUtil.ToLong. Each figure comes from a fixed index, so the fields match the
 * feed positions one to one. The getters return the stored values unchanged, and nothing here
 * derives one figure from another.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    /// <summary>
    /// Parses a broker summary reply. The order differs from the ranking reply: buy, sell and total
    /// volume come first, then the frequencies, then the values.
    /// </summary>
    public class BrokerSummaryRespond : MarketMessage
    {

        private string brokerCode;
        private string board;
        /// <summary>
        /// Volumes, frequencies and values are all longs, so a fractional value cannot be held
        /// here.
        /// </summary>
        private long buyerVol;
        private long sellerVol;
        private long totalVol;
        private long buyerFreq;
        private long sellerFreq;
        private long totalFreq;
        private long buyerVal;
        private long sellerVal;
        /// <summary>
        /// There is no total value field; the value group has only buyer, seller and net.
        /// </summary>
        private long netVal;



        public BrokerSummaryRespond()
        {
        }

        public string GetBrokerCode() { return brokerCode; }
        public void SetBrokerCode(string brokerCode) { this.brokerCode = brokerCode; }
        public string GetBoard() { return board; }
        public void SetBoard(string board) { this.board = board; }
        public long GetBuyerVol() { return buyerVol; }
        public void SetBuyerVol(long buyerVol) { this.buyerVol = buyerVol; }
        public long GetSellerVol() { return sellerVol; }
        public void SetSellerVol(long sellerVol) { this.sellerVol = sellerVol; }
        public long GetTotalVol() { return totalVol; }
        public void SetTotalVol(long totalVol) { this.totalVol = totalVol; }
        public long GetBuyerFreq() { return buyerFreq; }
        public void SetBuyerFreq(long buyerFreq) { this.buyerFreq = buyerFreq; }
        public long GetSellerFreq() { return sellerFreq; }
        public void SetSellerFreq(long sellerFreq) { this.sellerFreq = sellerFreq; }
        public long GetTotalFreq() { return totalFreq; }
        public void SetTotalFreq(long totalFreq) { this.totalFreq = totalFreq; }
        public long GetBuyerVal() { return buyerVal; }
        public void SetBuyerVal(long buyerVal) { this.buyerVal = buyerVal; }
        public long GetSellerVal() { return sellerVal; }
        public void SetSellerVal(long sellerVal) { this.sellerVal = sellerVal; }
        public long GetNetVal() { return netVal; }
        public void SetNetVal(long netVal) { this.netVal = netVal; }

        /// <summary>
        /// The array must hold at least 14 entries. Total and net figures are read as sent, not
        /// recalculated from the buy and sell fields.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetBrokerCode(arrData[3]);
            this.SetBoard(arrData[4]);
            // Indices 5 to 7 are buy, sell and total volume, and 8 to 10 are the same three for
            // frequency. Indices 11 to 13 are buyer value, seller value and net value.
            this.SetBuyerVol(StringUtil.ToLong(arrData[5]));
            this.SetSellerVol(StringUtil.ToLong(arrData[6]));
            // For example, buyer 500 and seller 200 with 650 at index 7 stores a total of 650; the
            // setters never check that the parts add up.
            this.SetTotalVol(StringUtil.ToLong(arrData[7]));
            this.SetBuyerFreq(StringUtil.ToLong(arrData[8]));
            this.SetSellerFreq(StringUtil.ToLong(arrData[9]));
            this.SetTotalFreq(StringUtil.ToLong(arrData[10]));
            this.SetBuyerVal(StringUtil.ToLong(arrData[11]));
            this.SetSellerVal(StringUtil.ToLong(arrData[12]));
            this.SetNetVal(StringUtil.ToLong(arrData[13]));
            return true;
        }
    }

}
