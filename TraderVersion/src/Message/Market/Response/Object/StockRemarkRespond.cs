using System;

namespace TraderVersion.Message.Market.Response.Object
{
    /// <summary>
    /// Holds a stock code and remark type but is not a MarketMessage and has no AssignValue, so it
    /// is filled only through its setters.
    /// </summary>
    public class StockRemarkRespond
    {
        private String stockCode;
        private String remarkType;

        /// <summary>
        /// Both fields stay null until the setters are called.
        /// </summary>
        public StockRemarkRespond()
        {
        }

        /// <summary>
        /// Request/Respon - Stock Code
        /// </summary>
        public String GetStockCode()
        {
            return this.stockCode;
        }

        /// <summary>
        /// Request/Respon - Stock Code
        /// </summary>
        public void SetStockCode(String stockCode)
        {
            this.stockCode = stockCode;
        }

        /// <summary>
        /// <br>Respon - For Stoping Order Preparation</br>
        /// <br>- M = Multiple Remarks</br>
        /// <br>- F = Final Remark</br>
        /// <br>- G = Good Remarks</br>
        /// <br>- S = Scrip Remarks</br>
        /// <br>- Z = Replaced(Board)</br>
        /// 
        /// </summary>
        public String GetRemarkType()
        {
            return this.remarkType;
        }

        /// <summary>
        /// <br>Respon - For Stoping Order Preparation</br> 
        /// <br>- M = Multiple Remarks</br>
        /// <br>- F = Final Remark</br>
        /// <br>- G = Good Remarks</br>
        /// <br>- S = Scrip Remarks</br>
        /// <br>- Z = Replaced(Board)</br>
        /// 
        /// </summary>
        public void SetRemarkType(String remarkType)
        {
            this.remarkType = remarkType;
        }


    }
}
