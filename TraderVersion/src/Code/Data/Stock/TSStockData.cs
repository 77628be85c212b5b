/*
 * Holds reference data for one stock in StockTable's secondary list, behind get/set method pairs
 * with no validation. It has the same six fields as StockData plus three board strings in place of
 * the notation pair. When StockTable.GetStock falls back to this list, it copies only the six
 * shared fields into a new StockData. The board values are therefore reachable only through
 * StockTable.GetTSStock.
 */
using System;

namespace TraderVersion.Code.Data.Stock
{
    public class TSStockData
    {
        private string stockCode;
        private string stockName;
        private string securityStatus;
        private string securityType;
        private string sectorType;
        /// <summary>
        /// StockTable.GetSharePerLotFromStock reads this value and turns 0 into 1; a stock missing
        /// from this list gets 100 there.
        /// </summary>
        private int sharePerLot;
        /// <summary>
        /// These three board strings carry the same RG, TN and NG codes that StockSummaryTable uses
        /// for routing; nothing in StockTable reads them.
        /// </summary>
        private string boardRG;
        private string boardTN;
        private string boardNG;

        public string GetStockCode()
        {
            return stockCode;
        }

        public void SetStockCode(String stockCode)
        {
            this.stockCode = stockCode;
        }

        public string GetStockName()
        {
            return stockName;
        }

        public void SetStockName(String stockName)
        {
            this.stockName = stockName;
        }

        public string GetSecurityStatus()
        {
            return securityStatus;
        }

        public void SetSecurityStatus(String securityStatus)
        {
            this.securityStatus = securityStatus;
        }

        public string GetSecurityType()
        {
            return securityType;
        }

        public void SetSecurityType(String securityType)
        {
            this.securityType = securityType;
        }

        public string GetSectorType()
        {
            return this.sectorType;
        }

        public void SetSectorType(String sectorType)
        {
            this.sectorType = sectorType;
        }

        public int GetSharePerLot()
        {
            return sharePerLot;
        }
        public void SetSharePerLot(int sharePerLot)
        {
            this.sharePerLot = sharePerLot;
        }

        public string GetBoardRG()
        {
            return boardRG;
        }

        public void SetBoardRG(String boardRG)
        {
            this.boardRG = boardRG;
        }

        public string GetBoardTN()
        {
            return boardTN;
        }

        public void SetBoardTN(String boardTN)
        {
            this.boardTN = boardTN;
        }

        public string GetBoardNG()
        {
            return boardNG;
        }

        public void SetBoardNG(String boardNG)
        {
            this.boardNG = boardNG;
        }

    }
}
