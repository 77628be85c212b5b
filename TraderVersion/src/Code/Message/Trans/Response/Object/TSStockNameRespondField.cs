/*
 * Holds one stock-name record that TSStockNameRespond.ParseField fills from keys 0 to 8; its
 * accessors store and return values without checks.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class TSStockNameRespondField
    {
        /// <summary>
        /// Key 0; this and the other strings stay null until their key is parsed.
        /// </summary>
        private String fStock;
        /// <summary>
        /// Keys 1 to 4 fill stock name, security status, security type and sector type in turn.
        /// </summary>
        private String fStockName;
        private String fSecurityStatus;
        private String fSecurityType;
        private String fSectorType;
        /// <summary>
        /// Key 5, converted by StringUtil.ToInt; stays 0 when the key is absent.
        /// </summary>
        private int fSharesPerLot;
        /// <summary>
        /// Keys 6, 7 and 8 fill RG, TN and NG in that order.
        /// </summary>
        private String fBoardRG;
        private String fBoardTN;
        private String fBoardNG;

        /// <summary>
        /// Creates an empty record; the parser makes a new one for each message instead of reusing
        /// an old one.
        /// </summary>
        public TSStockNameRespondField()
        {

        }

        public String GetStock()
        {
            return fStock;
        }

        public void SetStock(String stock)
        {
            fStock = stock;
        }

        public String GetStockName()
        {
            return fStockName;
        }

        public void SetStockName(String stockName)
        {
            fStockName = stockName;
        }

        public String GetSecurityStatus()
        {
            return fSecurityStatus;
        }

        public void SetSecurityStatus(String securityStatus)
        {
            fSecurityStatus = securityStatus;
        }

        public String GetSecurityType()
        {
            return fSecurityType;
        }

        public void SetSecurityType(String securityType)
        {
            fSecurityType = securityType;
        }

        public String GetSectorType()
        {
            return fSectorType;
        }

        public void SetSectorType(String sectorType)
        {
            fSectorType = sectorType;
        }

        public int GetSharesPerLot()
        {
            return fSharesPerLot;
        }

        public void SetSharesPerLot(int sharesPerLot)
        {
            fSharesPerLot = sharesPerLot;
        }

        public String GetBoardRG()
        {
            return fBoardRG;
        }

        public void SetBoardRG(String boardRG)
        {
            fBoardRG = boardRG;
        }

        public String GetBoardTN()
        {
            return fBoardTN;
        }

        public void SetBoardTN(String boardTN)
        {
            fBoardTN = boardTN;
        }

        public String GetBoardNG()
        {
            return fBoardNG;
        }

        public void SetBoardNG(String boardNG)
        {
            fBoardNG = boardNG;
        }

    }
}
