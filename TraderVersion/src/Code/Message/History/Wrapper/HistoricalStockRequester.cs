/*
 * Tracks the stock code, board and date range for a historical stock chart request, and writes a
 * new request to the market-info socket each time one of them changes. The constructor defaults
 * the start date to two years before now (yyyyMMdd) and the board to RG, so the first SetStock
 * call is enough to trigger a send. RequestHistoricalStock needs start date, stock and board to be
 * non-empty, and builds the message from those three values.
 */
using System;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Message.History.Response.Object;

namespace TraderVersion.Code.Message.History.Wrapper
{
    public class HistoricalStockRequester
    {
        private string stock;
        public string Stock
        {
            get { return stock; }
        }
        public bool SetStock(string newStock)
        {
            if (string.IsNullOrEmpty(stock))
            {
                stock = newStock;
                return RequestHistoricalStock();
            }

            if (!stock.Equals(newStock))
            {
                stock = newStock;
                return RequestHistoricalStock();
            }

            return false;
        }

        private string board;
        public string Board
        {
            get { return board; }
        }
        public bool SetBoard(string newBoard)
        {
            if (string.IsNullOrEmpty(board))
            {
                board = newBoard;
                return RequestHistoricalStock();
            }

            // The board comparison ignores case, so a change only in letter case is ignored and no
            // request is sent. The other fields are compared case-sensitively.
            if (!board.Equals(newBoard, StringComparison.InvariantCultureIgnoreCase))
            {
                board = newBoard;
                return RequestHistoricalStock();
            }

            return false;
        }

        private string fromDate;
        public string FromDate
        {
            get { return fromDate; }
        }
        public bool SetFromDate(string newFromDate)
        {
            if (string.IsNullOrEmpty(fromDate))
            {
                fromDate = newFromDate;
                return RequestHistoricalStock();
            }

            if (!fromDate.Equals(newFromDate))
            {
                fromDate = newFromDate;
                return RequestHistoricalStock();
            }

            return false;
        }

        private string toDate;
        public string ToDate
        {
            get { return toDate; }
        }
        public bool SetToDate(string newToDate)  
        {                                       
            if (string.IsNullOrEmpty(toDate))
            {
                toDate = newToDate;
                return RequestHistoricalStock();
            }

            if (!toDate.Equals(newToDate))
            {
                toDate = newToDate;
                return RequestHistoricalStock();
            }

            return false;
        }

        private string lastMessageRef;
        public string LastMessageRef
        {
            get { return lastMessageRef; }
        }

        public HistoricalStockRequester()
        {
            DateTime dt = DateTime.Now.AddYears(-2);
            fromDate = dt.ToString("yyyyMMdd");
            board = "RG";
        }

        /// <summary>
        /// Returns true once a message is written. lastMessageRef is passed by reference, so
        /// whatever reference the builder assigns becomes visible through LastMessageRef.
        /// </summary>
        public bool RequestHistoricalStock()
        {
            
            if (!String.IsNullOrEmpty(fromDate) && !String.IsNullOrEmpty(stock) && !String.IsNullOrEmpty(board))
            {
                String allMsg = MarketMessageWrapper.GetRequestMsgHistStockForChart(stock, board, fromDate, ref lastMessageRef);
                MarketInfoConnection.Instance.WriteSocketData(allMsg);
                return true;
            }
            return false;
        }
    }
}
