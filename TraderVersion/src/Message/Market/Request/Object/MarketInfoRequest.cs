/*
 * Builds an outgoing market-data request as one delimited string. Callers create the object, which
 * gets message type "1", or "4" when the history constructor is given true. They then fill the
 * fields their command needs through the setters and call MsgToString. That method always writes
 * five leading fields, then picks a tail of parameters by matching the request command against
 * string literals equal to the RequestCommand constants. Fields a command does not use are not
 * written, so setting them has no effect on the output.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;
using System.Globalization;

namespace TraderVersion.Message.Market.Request.Object
{
    public class MarketInfoRequest
    {
        /// <summary>
        /// First field of every built message; if left unset it is passed to AddData as null.
        /// </summary>
        private string messageRef;
        private string messageType;
        private string userReq;
        private string stock;
        private string board;
        private string brokerCode;

        private string news;
        private string orderNumber;
        private string indexCode;

        /// <summary>
        /// Selects the tail layout in MsgToString, where it is compared with == against literal
        /// codes, so the match is exact and case-sensitive.
        /// </summary>
        private string reqCommand;
        private string reqType;
        private string userID;
        private string date;
        private string time;
        private string tradeNo;
        /// <summary>
        /// Row count kept as text and passed through unchanged; only the tdbs and tobs tails write
        /// it, after a trade number or an order number.
        /// </summary>
        private string rows;

        /// <summary>
        /// End of a date range. It is sent after the start date by hsta, hbta, hidx and hstd, and
        /// as the fifth tail field of hsf2.
        /// </summary>
        private string toDate;
        /// <summary>
        /// Stored as a number and turned into text only by GetPrice. Only the tobp and toop tails
        /// write it, and a price that was never set goes out as "0".
        /// </summary>
        private double price;

        private double change;
        private int freq;
        private long volume;
        private long value;
        /// <summary>
        /// Written only as the last field of the hsf2 request.
        /// </summary>
        private string datatype;

        /// <summary>
        /// Four-letter command codes that go into the third field of the request. MsgToString
        /// compares against literal copies of these values, so changing a constant here also needs
        /// the matching literal changed there; otherwise that command falls through to the
        /// header-only output.
        /// </summary>
        public static class RequestCommand
        {
            public const string RUNNING_TRADE = "rntd";
            public const string BID_OFFER = "bdof";
            public const string TRADE_DONE = "trdn";
            public const string TRADE_DONE_BY_BROKER = "trdb";
            public const string STOCK_SUMMARY = "stsm";
            public const string STOCK_SUMMARY_BY_TIME = "ssbt";
            public const string BROKER_SUMMARY = "brsm";
            public const string TRADE_DONE_BY_STOCK = "tdbs";
            public const string BROKER_NAME = "brnm";
            public const string STOCK_NAME = "stnm";
            public const string NEWS = "news";
            public const string BROKER_NEWS = "brnw";
            public const string STOCK_TRANSACTION_ANALYSIS = "stta";
            public const string BROKER_TRANSACTION_ANALYSIS = "brta";
            public const string STOCK_RANK = "strk";
            public const string BROKER_RANK_REGULAR = "brrk";
            public const string BROKER_RANK_ALL = "brra";
            public const string TIME_AND_ORDER_BY_STOCK = "tobs";
            public const string TIME_AND_ORDER_BY_BID_PRICE = "tobp";
            public const string TIME_AND_ORDER_BY_OFFER_PRICE = "toop";
            public const string INDEX_TRICKER = "idxt";
            public const string ORDER_TRACKING = "orth";
            public const string TRADING_SUMMARY = "trsm";
            public const string TRADING_SUMMARY_HISTORICAL = "htrs";
            public const string INDEX_UPDATE = "idxu";
            public const string HIST_STOCK_TRANSACTION_ANALYSIS = "hsta";
            public const string HIST_BROKER_TRANSACTION_ANALYSIS = "hbta";
            /// <summary>
            /// This code and LAST_IDENTITY_COMMAND, MIS_STATUS, MHS_STATUS, TRADING_STATUS,
            /// FORCE_CLOSE_CONNECTION, MIG_SIGNAL, ORDER_CLEAR and HIST_LIST_IDENTITY have no
            /// branch in MsgToString, so such requests carry only the five header fields.
            /// </summary>
            public const string LIST_IDENTITY = "list";
            public const string FIXED_LIST = "idxl";
            public const string MIS_STATUS = "msst";
            public const string MHS_STATUS = "mhst";
            public const string TRADING_STATUS = "post";
            public const string REMARK_INFO_MARGINABLE = "rims";
            public const string REMARK_INFO_UNMARGINABLE = "rius";
            public const string REMARK_INFO_FIRST_BOARD = "rifb";
            public const string REMARK_INFO_SECONDARY_BOARD = "risb";
            public const string REMARK_2 = "rmk2";
            public const string BID_ORDER = "bdor";
            public const string OFFER_ORDER = "ofor";
            public const string NON_REGULAR_ORDER_LIST = "nrol";
            public const string CORPORATE_ACTION = "cpat";
            public const string COMPANY_PROFILE = "cppf";
            public const string RESEARCH = "rsac";
            public const string LAST_IDENTITY_COMMAND = "lidy";
            public const string STOCK_BROKER_SUMMARY = "sbss";
            public const string INDICES_TIMER_TICK = "intk";
            public const string IQPLUS_NEWS = "iqns";
            public const string INDEX_AND_CURRENCY = "icur";

            //historical data
            public const string HIST_STOCK_SUMMARY = "hsts";
            public const string HIST_BROKER_SUMMARY = "hbrs";
            public const string HIST_BROKER_RANK = "hbrk";
            public const string HIST_STOCK_RANK = "hsrk";
            public const string HIST_INDEX = "hidx";
            public const string HIST_STOCK_DAILY = "hstd";
            public const string HIST_TRADE = "htrd";
            public const string HIST_ORDER = "hord";
            public const string HIST_LIST_IDENTITY = "hlst";
            public const string HIST_STOCK_FOR_CHART = "hsfc";
            public const string HIST_STOCK_FOR_CHART_2 = "hsf2";
            public const string HIST_INDICE_FOR_CHART = "hifc";
            public const string FORCE_CLOSE_CONNECTION = "fccn";
            public const string MIG_SIGNAL = "misr";
            public const string ORDER_CLEAR = "orcl";
        }
        /// <summary>
        /// Values for the fifth header field: subscribe, unsubscribe, or a one-off list.
        /// MsgToString writes whatever string was set and does not check it against these.
        /// </summary>
        public static class RequestType
        {
            public const string SUBSCRIBE = "s";
            public const string UNSUBSCRIBE = "u";
            public const string LIST = "l";
        }

        /// <summary>
        /// Live requests default to message type "1"; SetMessageType can still override it later.
        /// </summary>
        public MarketInfoRequest()
        {
            this.SetMessageType("1");
        }
        /// <summary>
        /// Sets message type "4" for history requests and "1" otherwise, so new
        /// MarketInfoRequest(false) matches the parameterless constructor.
        /// </summary>
        public MarketInfoRequest(bool isHist)
        {
            if(isHist)
                this.SetMessageType("4");
            else
                this.SetMessageType("1");
        }

        public string GetMessageRef()
        {
            return this.messageRef;
        }
        public void SetMessageRef(string messageRef)
        {
            this.messageRef = messageRef;
        }
        public string GetMessageType()
        {
            return this.messageType;
        }
        public void SetMessageType(string messageType)
        {
            this.messageType = messageType;
        }
        public string GetUserReq()
        {
            return this.userReq;
        }
        public void SetUserReq(string userReq)
        {
            this.userReq = userReq;
        }
        public string GetStock()
        {
            return this.stock;
        }
        public void SetStock(string stock)
        {
            this.stock = stock;
        }
        public string GetBoard()
        {
            return this.board;
        }
        public void SetBoard(string board)
        {
            this.board = board;
        }
        public string GetBrokerCode()
        {
            return this.brokerCode;
        }
        public void SetBrokerCode(string brokerCode)
        {
            this.brokerCode = brokerCode;
        }
        public string GetReqCommand()
        {
            return this.reqCommand;
        }
        public void SetReqCommand(string reqCommand)
        {
            this.reqCommand = reqCommand;
        }
        public string GetReqType()
        {
            return this.reqType;
        }
        public void SetReqType(string reqType)
        {
            this.reqType = reqType;
        }

        public string GetNews()
        {
            return news;
        }
        public void SetNews(string news)
        {
            this.news = news;
        }
        public string GetOrderNumber()
        {
            return orderNumber;
        }
        public void SetOrderNumber(string orderNumber)
        {
            this.orderNumber = orderNumber;
        }
        public string GetIndexCode()
        {
            return indexCode;
        }
        public void SetIndexCode(string indexCode)
        {
            this.indexCode = indexCode;
        }
        public string GetUserID()
        {
            return this.userID;
        }
        public void SetUserID(string userID)
        {
            this.userID = userID;
        }
        public string GetDate()
        {
            return this.date;
        }
        public void SetDate(string date)
        {
            this.date = date;
        }
        public string GetTime()
        {
            return this.time;
        }
        public void SetTime(string time)
        {
            this.time = time;
        }

        public string GetTradeNo()
        {
            return tradeNo;
        }
        public void SetTradeNo(string trno)
        {
            this.tradeNo = trno;
        }
        public string GetRows()
        {
            return rows;
        }
        public void SetRows(string rows)
        {
            this.rows = rows;
        }


        public string GetToDate()
        {
            return toDate;
        }
        public void SetToDate(string toDate)
        {
            this.toDate = toDate;
        }
        /// <summary>
        /// Formats with the invariant culture, so the decimal separator is always a dot: 1250.5
        /// becomes "1250.5" even where the system culture would write "1250,5". Unlike the other
        /// getters, it returns text rather than the stored type.
        /// </summary>
        public string GetPrice()
        {
            return price.ToString(CultureInfo.InvariantCulture);
        }
        public void SetPrice(double price)
        {
            this.price = price;
        }

        public string GetDatatype()
        {
            return datatype;
        }

        public void SetDatatype(string datatype)
        {
            this.datatype = datatype;
        }

        /// <summary>
        /// The header order is message reference, message type, command, requesting user, then
        /// request type, and the command-specific tail follows. String == compares content, so a
        /// null or unknown command matches no branch and the result carries the header only. For
        /// example, a bdof request for stock X on board Y adds X and then Y after the header,
        /// giving seven fields in all.
        /// </summary>
        public string MsgToString()
        {
            // The builder is given "|" as its separator; the order of the AddData calls below is
            // the order of the fields in the result, so reordering calls changes the message
            // layout.
            MsgBuilder msgBuilder = new MsgBuilder("|");
            msgBuilder.AddData(this.GetMessageRef());

            msgBuilder.AddData(this.GetMessageType());
            msgBuilder.AddData(this.GetReqCommand());
            msgBuilder.AddData(this.GetUserReq());
            msgBuilder.AddData(this.GetReqType());
            // Order book request: stock, then board.
            if (this.GetReqCommand() == "bdof")
            {
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(this.GetBoard());
            }
            else if (this.GetReqCommand() == "rntd")
            {
                // Running trade sends the stock code alone, without a board.
                msgBuilder.AddData(this.GetStock());
            }
            else if (this.GetReqCommand() == "sbss")
            {
                // Same stock-then-board tail as bdof, trdn, trdb, stsm, stta and strk.
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(this.GetBoard());
            }
            else if (this.GetReqCommand() == "trdn")
            {
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(this.GetBoard());
            }
            else if (this.GetReqCommand() == "trdb")
            {
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(this.GetBoard());
            }
            else if (this.GetReqCommand() == "stsm")
            {
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(this.GetBoard());
            }
            else if (this.GetReqCommand() == "ssbt")
            {
                // Adds the time after stock and board, making a three-field tail.
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(this.GetTime());
            }
            else if (this.GetReqCommand() == "brsm")
            {
                // Broker-keyed commands (brsm, brta, brrk and brra) put the broker code where
                // stock-keyed ones put the stock, then the board.
                msgBuilder.AddData(this.GetBrokerCode());
                msgBuilder.AddData(GetBoard());
            }
            else if (this.GetReqCommand() == "tdbs")
            {
                // Five-field tail: stock, board, time, then the trade number and row count, both
                // passed as set.
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(this.GetTime());
                msgBuilder.AddData(GetTradeNo());
                msgBuilder.AddData(GetRows());
            }
            else if (this.GetReqCommand() == "brnm")
            {
                // Name lookups send a single code: the broker code here, and the stock code for
                // stnm.
                msgBuilder.AddData(GetBrokerCode());
            }
            else if (this.GetReqCommand() == "stnm")
            {
                msgBuilder.AddData(this.GetStock());
            }
            else if (this.GetReqCommand() == "news")
            {
                // news, brnw and iqns all send only the news field.
                msgBuilder.AddData(this.GetNews());
            }
            else if (this.GetReqCommand() == "stta")
            {
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(GetBoard());
            }
            else if (this.GetReqCommand() == "brta")
            {
                msgBuilder.AddData(this.GetBrokerCode());
                msgBuilder.AddData(GetBoard());
            }
            else if (this.GetReqCommand() == "strk")
            {
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(GetBoard());
            }
            else if (this.GetReqCommand() == "brrk")
            {
                msgBuilder.AddData(this.GetBrokerCode());
                msgBuilder.AddData(GetBoard());
            }

            else if (this.GetReqCommand() == "brra")
            {
                msgBuilder.AddData(this.GetBrokerCode());
                msgBuilder.AddData(GetBoard());
            }

            else if (this.GetReqCommand() == "tobs")
            {
                // Same shape as tdbs, but with the order number in place of the trade number.
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(this.GetTime());
                msgBuilder.AddData(this.GetOrderNumber());
                msgBuilder.AddData(GetRows());
            }
            else if (this.GetReqCommand() == "tobp")
            {
                // tobp and toop both send stock, board and the text from GetPrice, so the price
                // always uses a dot separator.
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(this.GetPrice());
            }
            else if (this.GetReqCommand() == "toop")
            {
                msgBuilder.AddData(this.GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(this.GetPrice());
            }
            else if (this.GetReqCommand() == "idxt")
            {
                // idxt, intk, idxl and icur each send the index code alone.
                msgBuilder.AddData(this.GetIndexCode());
            }
            else if (this.GetReqCommand() == "intk")
            {
                msgBuilder.AddData(this.GetIndexCode());
            }
            else if (this.GetReqCommand() == "orth")
            {
                // Order tracking sends only the order number, with no stock or board.
                msgBuilder.AddData(this.GetOrderNumber());
            }
            else if (this.GetReqCommand() == "trsm")
            {
                // Trading summary is keyed by board alone.
                msgBuilder.AddData(this.GetBoard());
            }
            else if (this.GetReqCommand() == "idxu")
            {
                // The index code is written twice, so an idxu request carries two identical tail
                // fields.
                msgBuilder.AddData(this.GetIndexCode());
                msgBuilder.AddData(this.GetIndexCode());
            }
            else if (this.GetReqCommand() == "hsta")
            {
                // Date-range history tail: stock, board, start date, end date. hbta has the same
                // shape keyed by broker code.
                msgBuilder.AddData(GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(GetDate());
                msgBuilder.AddData(GetToDate());
            }

            else if (this.GetReqCommand() == "hbta")
            {
                msgBuilder.AddData(this.GetBrokerCode());
                msgBuilder.AddData(this.GetBoard());
                msgBuilder.AddData(this.GetDate());
                msgBuilder.AddData(GetToDate());
            }

            else if (this.GetReqCommand() == "idxl")
            {
                msgBuilder.AddData(this.GetIndexCode());
            }

            else if (this.GetReqCommand() == "rifb")
            {
                // The four remark-info commands (rifb, risb, rims and rius) each send just the
                // stock.
                msgBuilder.AddData(this.GetStock());
            }
            else if (this.GetReqCommand() == "risb")
            {
                msgBuilder.AddData(this.GetStock());
            }
            else if (this.GetReqCommand() == "rims")
            {
                msgBuilder.AddData(this.GetStock());
            }
            else if (this.GetReqCommand() == "rius")
            {
                msgBuilder.AddData(this.GetStock());
            }
            else if (this.GetReqCommand() == "hbrk")
            {
                // hbrk and hbrs send the broker code, the board and a single date, with no end
                // date.
                msgBuilder.AddData(GetBrokerCode());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(GetDate());
            }
            else if (this.GetReqCommand() == "hbrs")
            {
                msgBuilder.AddData(GetBrokerCode());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(GetDate());
            }
            else if (this.GetReqCommand() == "hidx")
            {
                // Index history has no board: index code, start date, end date.
                msgBuilder.AddData(GetIndexCode());
                msgBuilder.AddData(GetDate());
                msgBuilder.AddData(GetToDate());
            }
            else if (this.GetReqCommand() == "hord")
            {
                // Single-date stock history; hsrk, hsts, htrd and hsfc share this stock, board,
                // date tail.
                msgBuilder.AddData(GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(GetDate());
            }
            else if (this.GetReqCommand() == "hstd")
            {
                // Adds the end date after the start date, the same layout as hsta.
                msgBuilder.AddData(GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(GetDate());
                msgBuilder.AddData(GetToDate());
            }
            else if (this.GetReqCommand() == "hsrk")
            {
                msgBuilder.AddData(GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(GetDate());
            }
            else if (this.GetReqCommand() == "hsts")
            {
                msgBuilder.AddData(GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(GetDate());
            }
            else if (this.GetReqCommand() == "htrd")
            {
                msgBuilder.AddData(GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(GetDate());
            }
            else if (this.GetReqCommand() == "bdor")
            {
                // Board comes before stock here and for ofor, the reverse of the bdof order, so
                // the two calls must stay in this order for these commands.
                msgBuilder.AddData(this.GetBoard());
                msgBuilder.AddData(this.GetStock());
            }
            else if (this.GetReqCommand() == "ofor")
            {
                msgBuilder.AddData(this.GetBoard());
                msgBuilder.AddData(this.GetStock());
            }
            else if (this.GetReqCommand() == "nrol")
            {
                // nrol, cpat, cppf, rsac and rmk2 each send only the stock code.
                msgBuilder.AddData(GetStock());
            }
            else if (this.GetReqCommand() == "brnw")
            {
                msgBuilder.AddData(this.GetNews());
            }
            else if (this.GetReqCommand() == "cpat")
            {
                msgBuilder.AddData(GetStock());
            }
            else if (this.GetReqCommand() == "cppf")
            {
                msgBuilder.AddData(GetStock());
            }
            else if (this.GetReqCommand() == "rsac")
            {
                msgBuilder.AddData(GetStock());
            }
            else if (this.GetReqCommand() == "hsfc")
            {
                msgBuilder.AddData(GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(GetDate());
            }
            else if (this.GetReqCommand() == "hsf2")
            {
                // Longest tail: stock, board, start date, time, end date and datatype. That is six
                // fields after the five header fields, eleven in all.
                msgBuilder.AddData(GetStock());
                msgBuilder.AddData(GetBoard());
                msgBuilder.AddData(GetDate());
                msgBuilder.AddData(GetTime());
                msgBuilder.AddData(GetToDate());
                msgBuilder.AddData(GetDatatype());
            }
            else if (this.GetReqCommand() == "hifc")
            {
                // Index chart history sends the index code and one date.
                msgBuilder.AddData(GetIndexCode());
                msgBuilder.AddData(GetDate());
            }
            else if (this.GetReqCommand() == "rmk2")
            {
                msgBuilder.AddData(GetStock());
            }
            else if (this.GetReqCommand() == "iqns")
            {
                msgBuilder.AddData(GetNews());
            }

            else if (this.GetReqCommand() == "icur")
            {
                msgBuilder.AddData(this.GetIndexCode());
            }
            else if (this.GetReqCommand() == "htrs")
            {
                // Historical trading summary sends only the date, while trsm sends only the board.
                msgBuilder.AddData(GetDate());
            }

            return msgBuilder.ToString();
        }
    }
}
