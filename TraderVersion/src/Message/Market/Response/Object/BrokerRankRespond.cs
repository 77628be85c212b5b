/*
 * Holds one broker's trading totals parsed from a split market message. AssignValue runs the
 * inherited header step, stores the broker and board codes as text, and converts the ten figures
 * at positions 5 to 14 with StringUtil.ToLong. Net volume is not read from the message;
 * GetNetVolume derives it from the stored buy and sell volumes, while the net value is kept as
 * received.
 */
using System;
using TraderVersion.Utililty;

namespace TraderVersion.Message.Market.Response.Object
{
    public class BrokerRankRespond : MarketMessage
    {
        private string brokerCode;
        private string boardcCode;
        private long totalFreq;
        private long totalVolume;
        private long totalValue;
        private long buyerVolume;
        private long buyerValue;
        private long sellerVolume;
        private long sellerValue;
        private long buyerFreq;
        private long sellerFreq;
        /// <summary>
        /// Read from index 14 as received and never recomputed from buyerValue and sellerValue, so
        /// nothing here keeps the three consistent.
        /// </summary>
        private long nettValue;

        public BrokerRankRespond()
        {

        }

        public string GetBrokerCode() { return brokerCode; }
        public void SetBrokerCode(string brokerCode) { this.brokerCode = brokerCode; }
        public string GetBoardcCode() { return boardcCode; }
        public void SetBoardcCode(string boardcCode) { this.boardcCode = boardcCode; }
        public long GetTotalFreq() { return totalFreq; }
        public void SetTotalFreq(long totalFreq) { this.totalFreq = totalFreq; }
        public long GetTotalVolume() { return totalVolume; }
        public void SetTotalVolume(long totalVolume) { this.totalVolume = totalVolume; }
        public long GetTotalValue() { return totalValue; }
        public void SetTotalValue(long totalValue) { this.totalValue = totalValue; }
        public long GetBuyerVolume() { return buyerVolume; }
        public void SetBuyerVolume(long buyerVolume) { this.buyerVolume = buyerVolume; }
        public long GetBuyerValue() { return buyerValue; }
        public void SetBuyerValue(long buyerValue) { this.buyerValue = buyerValue; }
        public long GetSellerVolume() { return sellerVolume; }
        public void SetSellerVolume(long sellerVolume) { this.sellerVolume = sellerVolume; }
        public long GetSellerValue() { return sellerValue; }
        public void SetSellerValue(long sellerValue) { this.sellerValue = sellerValue; }
        public long GetBuyerFreq() { return buyerFreq; }
        public void SetBuyerFreq(long buyerFreq) { this.buyerFreq = buyerFreq; }
        public long GetSellerFreq() { return sellerFreq; }
        public void SetSellerFreq(long sellerFreq) { this.sellerFreq = sellerFreq; }
        public long GetNettValue() { return nettValue; }
        public void SetNettValue(long nettValue) { this.nettValue = nettValue; }
        /// <summary>
        /// Computed on each call rather than stored. A buyer volume of 5000 and a seller volume of
        /// 3000 give 2000, and a net seller gets a negative result, for example 1000 - 4000 =
        /// -3000.
        /// </summary>
        public long GetNetVolume() { return buyerVolume - sellerVolume; }

        /// <summary>
        /// Needs at least fifteen elements because index 14 is read. The buyer and seller
        /// frequencies come at indices 12 and 13, after all the volumes and values rather than
        /// beside them, and the net value comes last.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetBrokerCode(arrData[3]);
            this.SetBoardcCode(arrData[4]);
            this.SetTotalFreq(StringUtil.ToLong(arrData[5]));
            this.SetTotalVolume(StringUtil.ToLong(arrData[6]));
            this.SetTotalValue(StringUtil.ToLong(arrData[7]));
            this.SetBuyerVolume(StringUtil.ToLong(arrData[8]));
            this.SetBuyerValue(StringUtil.ToLong(arrData[9]));
            this.SetSellerVolume(StringUtil.ToLong(arrData[10]));
            this.SetSellerValue(StringUtil.ToLong(arrData[11]));
            this.SetBuyerFreq(StringUtil.ToLong(arrData[12]));
            this.SetSellerFreq(StringUtil.ToLong(arrData[13]));
            this.SetNettValue(StringUtil.ToLong(arrData[14]));

            return true;
        }

    }
}
