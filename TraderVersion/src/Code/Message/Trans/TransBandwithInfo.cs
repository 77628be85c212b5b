/*
 * Keeps process-wide counters of uploaded and downloaded data in one lazily created instance
 * reached through Instance; callers set the totals directly.
 */
namespace TraderVersion.Code.Message.Trans
{
    public class TransBandwithInfo
    {
        private long totalUploadData;
        private long totalDownloadData;
        private long totalDownloadDataSeq;

        public long TotalUploadData
        {
            get { return totalUploadData; }
            set{ totalUploadData = value; }
        }

        public long TotalDownloadData
        {
            get { return totalDownloadData; }
            set { totalDownloadData = value; }
        }

        public long TotalDownloadDataSeq
        {
            get { return totalDownloadDataSeq; }
            set{ totalDownloadDataSeq = value; }
        }

        /// <summary>
        /// Sums upload and download only, leaving TotalDownloadDataSeq out: 1000 up and 2500 down
        /// give 3500.
        /// </summary>
        public long TotalTransferData
        {
            get
            {
                return totalUploadData + totalDownloadData;
            }
        }

        private static TransBandwithInfo cls;

        public static TransBandwithInfo Instance
        {
            get
            {
                // Created on first access; the private constructor makes Instance the only way to
                // obtain one.
                if (cls == null)
                {
                    cls = new TransBandwithInfo();
                }
                return cls;
            }
        }

        private TransBandwithInfo() { }
    }
}
