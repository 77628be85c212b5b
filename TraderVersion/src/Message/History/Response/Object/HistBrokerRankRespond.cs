/*
 * Parses one broker ranking row from a split feed reply into typed fields. A caller creates the
 * object, hands the whole field array to AssignValue, and reads the results through the getters.
 * Each getter and setter only reads or writes its own field, with no checks and no derived values.
 * The MarketMessage base fills the header from fields 0 to 2. This class takes the text fields 3
 * to 7 as given and reads the ten counters in fields 8 to 17 as long.
 */
using System;
using TraderVersion.Message.Market;
using TraderVersion.Utililty;

namespace TraderVersion.Message.History.Response.Object
{
    /// <summary>
    /// One broker's ranking row for a date and board, parsed from a feed reply.
    /// </summary>
    public class HistBrokerRankRespond : MarketMessage
    {

        /// <summary>
        /// Stored as the raw text of field 3, with no parsing.
        /// </summary>
        private String date;

        private String userID;

        private String brokerCode;

        private String boardCode;

        private String brokerName;

        /// <summary>
        /// All counters are long, so a count too large for int still fits; how non-numeric or
        /// out-of-range text is handled is left to StringUtil.ToLong.
        /// </summary>
        private long totalFreq;

        /// <summary>
        /// Volume and value are kept separately for the total, buyer and seller sides, and the
        /// totals are read from the feed rather than summed from the buyer and seller fields.
        /// </summary>
        private long totalVolume;

        private long totalValue;

        private long buyerVolume;

        private long buyerValue;

        private long sellerVolume;

        private long sellerValue;

        private long buyerFreq;

        private long sellerFreq;

        private long nettValue;


        public String GetDate()
        {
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

        public String GetBoardCode() {
            return boardCode;
        }

        public void SetBoardCode(String boardCode) {
            this.boardCode = boardCode;
        }

        public String GetBrokerName() {
            return brokerName;
        }

        public void SetBrokerName(String brokerName) {
            this.brokerName = brokerName;
        }

        public long GetTotalFreq() {
            return totalFreq;
        }

        public void SetTotalFreq(long totalFreq) {
            this.totalFreq = totalFreq;
        }

        public long GetTotalVolume() {
            return totalVolume;
        }

        public void SetTotalVolume(long totalVolume) {
            this.totalVolume = totalVolume;
        }

        public long GetTotalValue() {
            return totalValue;
        }

        public void SetTotalValue(long totalValue) {
            this.totalValue = totalValue;
        }

        public long GetBuyerVolume() {
            return buyerVolume;
        }

        public void SetBuyerVolume(long buyerVolume) {
            this.buyerVolume = buyerVolume;
        }

        public long GetBuyerValue() {
            return buyerValue;
        }

        public void SetBuyerValue(long buyerValue) {
            this.buyerValue = buyerValue;
        }

        public long GetSellerVolume() {
            return sellerVolume;
        }

        public void SetSellerVolume(long sellerVolume) {
            this.sellerVolume = sellerVolume;
        }

        public long GetSellerValue() {
            return sellerValue;
        }

        public void SetSellerValue(long sellerValue) {
            this.sellerValue = sellerValue;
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

        public long GetNettValue() {
            return nettValue;
        }

        public void SetNettValue(long nettValue) {
            this.nettValue = nettValue;
        }

        /// <summary>
        /// Needs at least 18 fields. Fields 8 to 17 are parsed as long using StringUtil.ToLong.
        /// Note the order: the volumes and values come before the buy and sell frequencies, unlike
        /// HistBrokerSummaryRespond.
        /// </summary>
        public override bool AssignValue(String[] arrData) {
            // Runs first so that fields 0 to 2 fill the header, which is why the row data starts
            // at index 3.
            AssignHeaderValue(arrData);
            SetDate(arrData[3]);
            SetUserID(arrData[4]);
            SetBrokerCode(arrData[5]);
            SetBoardCode(arrData[6]);
            // The broker name is copied as is here, while HistBrokerSummaryRespond passes the same
            // field through StringUtil.ToString first.
            SetBrokerName(arrData[7]);
            SetTotalFreq(StringUtil.ToLong(arrData[8]));
            SetTotalVolume(StringUtil.ToLong(arrData[9]));
            SetTotalValue(StringUtil.ToLong(arrData[10]));
            SetBuyerVolume(StringUtil.ToLong(arrData[11]));
            SetBuyerValue(StringUtil.ToLong(arrData[12]));
            SetSellerVolume(StringUtil.ToLong(arrData[13]));
            SetSellerValue(StringUtil.ToLong(arrData[14]));
            SetBuyerFreq(StringUtil.ToLong(arrData[15]));
            SetSellerFreq(StringUtil.ToLong(arrData[16]));
            // Net value is taken as sent by the feed, not computed from buyer and seller value, so
            // it may differ from their difference.
            SetNettValue(StringUtil.ToLong(arrData[17]));            
            // Reached only if all eighteen reads succeed. A 17-element array throws at index 17
            // after every earlier setter has run, which leaves a partly filled object, and false
            // is never returned.
            return true;
        }
    }
}
