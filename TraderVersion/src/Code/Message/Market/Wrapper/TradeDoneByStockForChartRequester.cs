/*
 * Keeps one stock and board selection for a chart's trade-done feed and turns each change into
 * socket messages. MarketMessageWrapper builds the messages and the shared MarketInfoConnection
 * instance writes them. SetStock and SetBoard store the value and call
 * RequestTradeDoneByStockForChart, which sends nothing until both are non-empty. A subscribe
 * records its pair, so the next full-data request first sends a "u" message for that recorded
 * pair. That request does not subscribe again.
 */
using System;

namespace TraderVersion.Code.Message.Market.Wrapper
{
    public class TradeDoneByStockForChartRequester
    {
        /// <summary>
        /// True from a subscribe until the next unsubscribe or full-data request; only while it is
        /// true does a full-data request send the extra "u" message.
        /// </summary>
        private bool isSubscribe = false;
        private string stock;
        private string prevStock;
        private string board;
        private string prevBoard;
        private string lastMessageRef;

        private string msg = "";

        private string time = "";
        private string tradeNo = "";
        private string rows = "";

        public string Stock
        {
            get { return stock; }            
        }

        public bool SetStock(string newStock)
        {
            // Every branch below stores the new stock and sends a full-data request, whether or
            // not it differs from the current one. The result is that request's, so it is false
            // when the new stock is null or empty, or when the board is.
            if (string.IsNullOrEmpty(stock))
            {

                stock = newStock;
                return RequestTradeDoneByStockForChart();
            }
            else
            {
                if (!stock.Equals(newStock))
                {
                    stock = newStock;
                    return RequestTradeDoneByStockForChart();
                }
                else if (stock.Equals(newStock))
                {
                    stock = newStock;
                    return RequestTradeDoneByStockForChart();
                }

                return false;
            }
        } 

        public string Board
        {
            get { return board; }            
        }
        public bool SetBoard(string newBoard)
        {
            // Boards are compared ignoring case, so SetBoard("rg") after "RG" returns false, sends
            // nothing and keeps "RG" as stored.
            if (string.IsNullOrEmpty(board))
            {
                board = newBoard;                

                return RequestTradeDoneByStockForChart();
            }
            else
            {
                if (!board.Equals(newBoard, StringComparison.InvariantCultureIgnoreCase))
                {
                    board = newBoard;

                    return RequestTradeDoneByStockForChart();
                }

                return false;
            }
        } 

        /// <summary>
        /// The default board is set while stock is still null, so this SetBoard call sends nothing
        /// and returns false.
        /// </summary>
        public TradeDoneByStockForChartRequester()
        {
            //Set Default Board as RG
            SetBoard("RG");
        }

        public string LastMessageRef
        {
            get { return lastMessageRef; }            
        }
        
        //Request for FullData
        public bool RequestTradeDoneByStockForChart()
        {
            if (!string.IsNullOrEmpty(stock) && !string.IsNullOrEmpty(board))
            {
                if (isSubscribe && !string.IsNullOrEmpty(prevStock) && !string.IsNullOrEmpty(prevBoard))
                {
                    msg = MarketMessageWrapper.GetRequestMsgTradeDoneByStock("u", prevStock, prevBoard, time, tradeNo, rows, ref lastMessageRef);
                    TraderVersion.Code.Connectivity.MarketInfo.MarketInfoConnection.Instance.WriteSocketData(msg); //need unsubscribe first

                    isSubscribe = false;
                }

                // Unlike the other messages built here, this one carries "-" as its time. It
                // leaves isSubscribe false, so a new subscription needs another
                // SubscribeTradeDoneByStockForChart call.
                msg = MarketMessageWrapper.GetRequestMsgTradeDoneByStock("l", stock, board, "-", tradeNo, rows, ref lastMessageRef);
                TraderVersion.Code.Connectivity.MarketInfo.MarketInfoConnection.Instance.WriteSocketData(msg);

                return true;
            }

            return false;
        }

        public bool SubscribeTradeDoneByStockForChart()
        {
            if (!string.IsNullOrEmpty(stock) && !string.IsNullOrEmpty(board))
            {
                msg = MarketMessageWrapper.GetRequestMsgTradeDoneByStock("s", stock, board, time, tradeNo, rows, ref lastMessageRef);
                TraderVersion.Code.Connectivity.MarketInfo.MarketInfoConnection.Instance.WriteSocketData(msg);

                // Recorded so that a later stock or board change sends its "u" for this pair, not
                // for the new one.
                prevBoard = board;
                prevStock = stock;

                isSubscribe = true;

                return true;
            }

            return false;
        }

        public bool UnsubscribeTradeDoneByStockForChart()
        {
            if (!string.IsNullOrEmpty(stock) && !string.IsNullOrEmpty(board))
            {
                // Uses the current stock and board, not prevStock and prevBoard, and leaves those
                // two as they were.
                msg = MarketMessageWrapper.GetRequestMsgTradeDoneByStock("u", stock, board, time, tradeNo, rows, ref lastMessageRef);
                TraderVersion.Code.Connectivity.MarketInfo.MarketInfoConnection.Instance.WriteSocketData(msg);

                isSubscribe = false;

                return true;
            }

            return false;
        }
    }
}
