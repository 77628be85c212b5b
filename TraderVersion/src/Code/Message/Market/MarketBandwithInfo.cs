/*
 * Process-wide byte counters for market data traffic, reached through a lazily created single
 * instance. Callers set the upload and download totals, and TotalTransferData is their sum. The
 * sequence download counter is kept separately and is left out of that sum.
 */
using System;

namespace TraderVersion.Code.Message.Market
{
    public class MarketBandwithInfo
    {
        private long totalUploadData; //Byte
        private long totalDownloadData; //Byte
        private long totalDownloadDataSeq; //Byte

        public long TotalUploadData
        {
            get { return totalUploadData; }
            set { totalUploadData = value; }
        }
        public long TotalDownloadData
        {
            get { return totalDownloadData; }
            set { totalDownloadData = value; }
        }
        public long TotalDownloadDataSequence
        {
            get { return totalDownloadDataSeq; }
            set { totalDownloadDataSeq = value; }
        }
        public long TotalTransferData
        {
            get { return totalUploadData + totalDownloadData; }
        }

        private static MarketBandwithInfo cls;

        /// <summary>
        /// Creates the instance on first access and returns the same object on every later access.
        /// </summary>
        public static MarketBandwithInfo Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new MarketBandwithInfo();
                }
                return cls;
            }
        }
        private MarketBandwithInfo()
        {

        }
    }
}
