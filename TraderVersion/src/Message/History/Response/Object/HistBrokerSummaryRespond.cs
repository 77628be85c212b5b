/*
 * Parses one broker buy and sell summary row from a split feed reply. The caller passes the field
 * array to AssignValue, which lets the MarketMessage base read the header from fields 0 to 2 and
 * then fills this row from fields 3 to 16. The getters then return those values. Each accessor
 * only reads or writes its own field, so nothing here checks that a total matches its buy and sell
 * parts.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.History.Response.Object
{
    /// <summary>
    /// One broker's buy and sell summary for a date and board, parsed from a feed reply.
    /// </summary>
    public class HistBrokerSummaryRespond : MarketMessage
    {

        /// <summary>
        /// Raw text of field 3; no date parsing is done.
        /// </summary>
        private String date;

        private String userID;

        private String brokerCode;

        private String board;

        private String brokerName;

        private long buyerVol;

        private long sellerVol;

        /// <summary>
        /// Read from field 10 as sent, not computed as buyerVol plus sellerVol.
        /// </summary>
        private long totalVol;

        private long buyerFreq;

        private long sellerFreq;

        /// <summary>
        /// Likewise read from field 13 as sent, not as the sum of buyerFreq and sellerFreq.
        /// </summary>
        private long totalFreq;

        private long buyerVal;

        private long sellerVal;

        private long netVal;

        public String GetDate() {
            return date;
        }

        public void SetDate(String date) {
            this.date = date;
        }

        public String GetUserID() {
            return userID;
        }

        public void SetUserID(String userID) {
            this.userID = userID;
        }

        public String GetBrokerCode() {
            return brokerCode;
        }

        public void SetBrokerCode(String brokerCode) {
            this.brokerCode = brokerCode;
        }

        public String GetBoard() {
            return board;
        }

        public void SetBoard(String board) {
            this.board = board;
        }

        public String GetBrokerName() {
            return brokerName;
        }

        public void SetBrokerName(String brokerName) {
            this.brokerName = brokerName;
        }

        public long GetBuyerVol() {
            return buyerVol;
        }

        public void SetBuyerVol(long buyerVol) {
            this.buyerVol = buyerVol;
        }

        public long GetSellerVol() {
            return sellerVol;
        }

        public void SetSellerVol(long sellerVol) {
            this.sellerVol = sellerVol;
        }

        public long GetTotalVol() {
            return totalVol;
        }

        public void SetTotalVol(long totalVol) {
            this.totalVol = totalVol;
        }

        public long GetBuyerFreq() {
            return buyerFreq;
        }

        public void SetBuyerFreq(long buyerFreq) {
            this.buyerFreq = buyerFreq;
        }

        public long GetSellerFreq() {
            return sellerFreq;
        }

        public void SetSellerFreq(long sellerFreq) {
            this.sellerFreq = sellerFreq;
        }

        public long GetTotalFreq() {
            return totalFreq;
        }

        public void SetTotalFreq(long totalFreq) {
            this.totalFreq = totalFreq;
        }

        public long GetBuyerVal() {
            return buyerVal;
        }

        public void SetBuyerVal(long buyerVal) {
            this.buyerVal = buyerVal;
        }

        public long GetSellerVal() {
            return sellerVal;
        }

        public void SetSellerVal(long sellerVal) {
            this.sellerVal = sellerVal;
        }

        public long GetNetVal() {
            return netVal;
        }

        public void SetNetVal(long netVal) {
            this.netVal = netVal;
        }
        
        /// <summary>
        /// Needs at least 17 fields. The order is volumes, then frequencies, then values, which
        /// differs from HistBrokerRankRespond. Net value is read from field 16, not derived.
        /// </summary>
        public override bool AssignValue(String[] arrData) {
            // Must run first, because it takes fields 0 to 2, which is why the row data begins at
            // index 3.
            AssignHeaderValue(arrData);
            SetDate(arrData[3]);
            SetUserID(arrData[4]);            
            SetBrokerCode(arrData[5]);
            SetBoard(arrData[6]);
            // Only the broker name goes through StringUtil.ToString; the date, user, broker code
            // and board are stored as the raw array elements.
            SetBrokerName(StringUtil.ToString(arrData[7]));            
            // Fields 8 to 16 come in groups of three: buy, sell and total volume, then buy, sell
            // and total frequency, then buy value, sell value and net value.
            SetBuyerVol(StringUtil.ToLong(arrData[8]));
            SetSellerVol(StringUtil.ToLong(arrData[9]));
            SetTotalVol(StringUtil.ToLong(arrData[10]));
            SetBuyerFreq(StringUtil.ToLong(arrData[11]));
            SetSellerFreq(StringUtil.ToLong(arrData[12]));
            SetTotalFreq(StringUtil.ToLong(arrData[13]));
            SetBuyerVal(StringUtil.ToLong(arrData[14]));
            SetSellerVal(StringUtil.ToLong(arrData[15]));
            SetNetVal(StringUtil.ToLong(arrData[16]));
            // Always true on completion. An array shorter than 17 elements throws
            // IndexOutOfRangeException once a read passes its end, after the earlier setters have
            // already stored their values.
            return true;
        }
    }
}
