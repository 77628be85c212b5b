/*
 * Holds reference data for one ordinary stock as private fields behind get/set method pairs. There
 * is no validation and no defaults, so unset strings stay null and the lot size stays 0.
 * StockTable keeps these in its main list. Its GetStock also builds one on the fly from a
 * TSStockData, filling only the first six fields and leaving notation and notationDesc null.
 */
using System;

namespace TraderVersion.Code.Data.Stock
{
    public class StockData
    {
        private string stockCode;
        private string stockName;
        private string securityStatus;
        private string securityType;
        private string sectorType;
        /// <summary>
        /// Lot size is stored exactly as given; nothing here checks for 0 or negative values.
        /// </summary>
        private int sharePerLot;
        /// <summary>
        /// StockTable.GetStockDataTable2 copies this into its Remark column; it is null on copies
        /// made from a TSStockData.
        /// </summary>
        private string notation;
        private string notationDesc;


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

        public string GetNotation()
        {
            return notation;
        }

        public void SetNotation(String notation)
        {
            this.notation = notation;
        }

        public string GetNotationDesc()
        {
            return notationDesc;
        }

        public void SetNotationDesc(String notationDesc)
        {
            this.notationDesc = notationDesc;
        }

    }
}
