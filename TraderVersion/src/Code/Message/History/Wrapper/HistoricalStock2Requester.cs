/*
 * Holds the parameters of a historical stock chart request: stock code, board, start date, end
 * date, time grouping and data type. It writes a new request to the market-info socket when these
 * change. Each setter stores the incoming value if nothing was stored or the value differs, and
 * then sends straight away. Request applies up to four values at once and sends a single message
 * if any of them changed. RequestHistoricalStock sends only when stock, board, start date and end
 * date are all non-empty, so nothing goes out until both a stock and an end date have been given.
 */
using System;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Message.History.Response.Object;

namespace TraderVersion.Code.Message.History.Wrapper
{
    public class HistoricalStock2Requester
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
        /// <summary>
        /// Folds four changes into one request. Each field is replaced when it is empty or differs
        /// (case-sensitive), b records whether anything changed, and a single
        /// RequestHistoricalStock call follows. For example, a call with the same stock and dates
        /// but a new time group sends one message, while an identical call returns false and sends
        /// nothing. Board is not part of this call.
        /// </summary>
        public bool Request(string newStock, string newFromDate, string newToDate, string newTimeGroup)
        {
            bool b = false;

            if (string.IsNullOrEmpty(stock))
            {
                stock = newStock;
                b = true;
            }
            else if (!stock.Equals(newStock))
            {
                stock = newStock;
                b = true;
            }

            if (string.IsNullOrEmpty(fromDate))
            {
                fromDate = newFromDate;
                b = true;
            }
            else if (!fromDate.Equals(newFromDate))
            {
                fromDate = newFromDate;
                b = true;
            }

            if (string.IsNullOrEmpty(toDate))
            {
                toDate = newToDate;
                b = true;
            }
            else if (!toDate.Equals(newToDate))
            {
                toDate = newToDate;
                b = true;
            }

            if (string.IsNullOrEmpty(timeGroup))
            {
                timeGroup = newTimeGroup;
                b = true;
            }
            else if (!timeGroup.Equals(newTimeGroup))
            {
                timeGroup = newTimeGroup;
                b = true;
            }

            if (b == true)
                return RequestHistoricalStock();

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

            // Board is the only field compared ignoring case, so changing RG to rg neither stores
            // the new casing nor sends a request.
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

        /// <summary>
        /// Starts as an empty string rather than null. An empty time group does not block sending,
        /// because RequestHistoricalStock does not check it.
        /// </summary>
        private string timeGroup = "";

        public string TimeGroup
        {
            get { return timeGroup; }
        }
        public bool SetTimeGroup(string timeGroup)
        {
            if (string.IsNullOrEmpty(this.timeGroup))
            {
                this.timeGroup = timeGroup;
                return RequestHistoricalStock();
            }

            if (!(this.timeGroup.Equals(timeGroup)))
            {
                this.timeGroup = timeGroup;
                return RequestHistoricalStock();
            }

            return false;
        }

        private string lastMessageRef;
        public string LastMessageRef
        {
            get { return lastMessageRef; }
        }

        private string datatype;
        public string DataType
        {
            get { return datatype; }
        }
        /// <summary>
        /// Only stores the value and never triggers a send. The next request made by another setter
        /// or by Request picks it up.
        /// </summary>
        public void SetDataType(string datatype)
        {
            this.datatype = datatype;
        }

        /// <summary>
        /// Seeds the start date to two years before today in yyyyMMdd form and the board to RG,
        /// leaving the stock and end date for the caller to supply.
        /// </summary>
        public HistoricalStock2Requester(string datatype)
        {
            DateTime dt = DateTime.Now.AddYears(-2);
            fromDate = dt.ToString("yyyyMMdd");
            board = "RG";
            this.datatype = datatype;
        }

        public bool RequestHistoricalStock()
        {

            if (!string.IsNullOrEmpty(fromDate) && !string.IsNullOrEmpty(stock) && !string.IsNullOrEmpty(board) && !string.IsNullOrEmpty(toDate))
            {
                String allMsg = MarketMessageWrapper.GetRequestMsgHistStockForChart2(stock, board, fromDate, timeGroup, ref lastMessageRef, toDate, datatype);
                MarketInfoConnection.Instance.WriteSocketData(allMsg);
                return true;
            }
            return false;
        }
    }
}
