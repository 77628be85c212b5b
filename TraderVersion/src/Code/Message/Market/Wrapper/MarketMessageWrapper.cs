/*
 * Builds the text of market information request messages, one static method per request kind.
 * Every method follows the same path: it creates a fresh MarketInfoRequest, stamps it with a
 * number from AppUtil.GenerateNumber as the message reference, sets a four-letter request command
 * and a request type, attaches the user ID from UserData.Instance, fills the fields that request
 * needs, and returns MsgToString(). Overloads with a ref or out lastMsgRef parameter also hand the
 * generated reference back to the caller. Only the GetRequestMsgHist methods,
 * GetRequestMsgTradingSummaryHistorical and GetRequestMsgIndicesTick pass true to the
 * MarketInfoRequest constructor.
 */
using System;
using TraderVersion.Code.Utililty;
using TraderVersion.Message.Market.Request.Object;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Response.Object;

namespace TraderVersion.Code.Message.Market.Wrapper
{
    /// <summary>
    /// Keeps no state that matters between calls. Every builder either replaces the shared static
    /// field or uses its own local before setting any field, so the output depends only on the
    /// arguments, the generated number and the user ID at the moment of the call.
    /// </summary>
    public class MarketMessageWrapper
    {
        /// <summary>
        /// Holds the last request object any builder created. It is reassigned at the start of each
        /// builder that uses it and read only within that same call, so the code here never uses
        /// its value from an earlier call.
        /// </summary>
        static MarketInfoRequest mir;

        /// <summary>
        /// Sends command "stsm" with the caller's request type, stock and board. The generated
        /// reference is written into the message but not returned, so the caller keeps nothing to
        /// match a reply by reference.
        /// </summary>
        public static String GetRequestMsgStockSummary(String reqType, String stock, String board)
        {
            mir = new MarketInfoRequest();
            // A new number is generated for every message, so two identical calls still produce
            // messages that differ in their reference.
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("stsm");
            mir.SetReqType(reqType);
            // The user ID is read from the UserData singleton at build time, so the message
            // carries whichever ID is current when this method runs.
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            // MsgToString is the last step and its string is the only output, so every field must
            // be set before it.
            return mir.MsgToString();
        }

        /// <summary>
        /// Same fields as the stock summary request plus a time value, sent under command "ssbt";
        /// the time string is passed through unchanged with no format check here.
        /// </summary>
        public static String GetRequestMsgStockSummaryByTime(String reqType, String stock, String board, String time)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("ssbt");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetTime(time);
            return mir.MsgToString();
        }

        /// <summary>
        /// Identifies the subject through SetBrokerCode instead of SetStock, so no stock field is
        /// set by this method.
        /// </summary>
        public static String GetRequestMsgBrokerSummary(String reqType, String broker, String board)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("brsm");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBrokerCode(broker);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Builds the "bdof" request without returning its reference; the overload below is
        /// identical except that it also returns the reference.
        /// </summary>
        public static String GetRequestMsgBidOffer(String reqType, String stock, String board)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("bdof");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// lastMsgRef is overwritten with the generated number first, and that same string is
        /// written into the message, so the caller's variable equals the reference carried by the
        /// returned text. Because it is ref, the caller must assign the variable before the call
        /// even though its old value is ignored.
        /// </summary>
        public static String GetRequestMsgBidOffer(String reqType, String stock, String board, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("bdof");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Takes no request type or stock from the caller: it always sends type "l" and stock "*",
        /// sets no board, and returns the reference through lastMsgRef.
        /// </summary>
        public static String GetRequestMsgRemark2(ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("rmk2");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock("*");
            return mir.MsgToString();
        }

        /// <summary>
        /// Same shape as GetRequestMsgBidOffer without the reference, differing only in command
        /// "trdn".
        /// </summary>
        public static String GetRequestMsgTradeDone(String reqType, String stock, String board)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("trdn");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// stock_broker is written into the stock field, not the broker code field, so whatever
        /// value the caller supplies travels as the stock.
        /// </summary>
        public static String GetRequestMsgTradeDoneByBroker(String reqType, String stock_broker, String board)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("trdb");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock_broker);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Sets only a stock, with no board, under command "stnm".
        /// </summary>
        public static String GetRequestMsgStockName(String reqType, String stock)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("stnm");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// Sets only a broker code, with no board, under command "brnm".
        /// </summary>
        public static String GetRequestMsgBrokerName(String reqType, String broker)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("brnm");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBrokerCode(broker);
            return mir.MsgToString();
        }

        /// <summary>
        /// Sets only a stock, with no board, under command "rntd".
        /// </summary>
        public static String GetRequestMsgRunningTrade(String reqType, String stock)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("rntd");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// Adds time, trade number and row count to stock and board. All three are strings passed
        /// through unchanged; nothing here parses or validates them, and the reference is returned
        /// through lastMsgRef.
        /// </summary>
        public static String GetRequestMsgTradeDoneByStock(String reqType, String stock, String board, String time, String tradeno, String rows, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("tdbs");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetTime(time);
            mir.SetTradeNo(tradeno);
            mir.SetRows(rows);
            return mir.MsgToString();
        }

        /// <summary>
        /// The news argument goes into the news field; no stock, broker or board is set.
        /// </summary>
        public static String GetRequestMsgMarketNews(String reqType, String news)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("news");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetNews(news);
            return mir.MsgToString();
        }

        /// <summary>
        /// Builds "stta" without returning the reference; the ref overload further down sets the
        /// same fields.
        /// </summary>
        public static String GetRequestMsgStockTransAna(String reqType, String stock, String board)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("stta");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Sets stock and board under command "sbss" and returns the reference through lastMsgRef.
        /// </summary>
        public static String GetRequestMsgStockBrokerSummary(String reqType, String stock, String board, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("sbss");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Identical to the other "stta" builder except that the generated reference is also
        /// written to lastMsgRef.
        /// </summary>
        public static String GetRequestMsgStockTransAna(String reqType, String stock, String board, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("stta");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Broker counterpart of the stock transaction request: broker code and board under command
        /// "brta".
        /// </summary>
        public static String GetRequestMsgBrokerTransAna(String reqType, String broker, String board)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("brta");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBrokerCode(broker);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Identical to the preceding "brta" builder except that the reference is also returned.
        /// </summary>
        public static String GetRequestMsgBrokerTransAna(String reqType, String broker, String board, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("brta");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBrokerCode(broker);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Stock and board under command "strk", with no reference returned.
        /// </summary>
        public static String GetRequestMsgStockRank(String reqType, String stock, String board)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("strk");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Identical to the preceding "strk" builder except that the reference is also returned.
        /// </summary>
        public static String GetRequestMsgStockRank(String reqType, String stock, String board, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("strk");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Broker code and board under command "brra", with no reference returned.
        /// </summary>
        public static String GetRequestMsgBrokerRankAll(String reqType, String broker, String board)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("brra");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBrokerCode(broker);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Identical to the preceding "brra" builder except that the reference is also returned.
        /// </summary>
        public static String GetRequestMsgBrokerRankAll(String reqType, String broker, String board, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("brra");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBrokerCode(broker);
            mir.SetBoard(board);
            return mir.MsgToString();
        }

        /// <summary>
        /// Adds time, an order number and a row count to stock and board; the order number goes
        /// through SetOrderNumber, unlike the trade number used by "tdbs".
        /// </summary>
        public static String GetRequestMsgTimeOrderByStock(String reqType, String stock, String board, string time, string orderno, string rows)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("tobs");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetTime(time);
            mir.SetOrderNumber(orderno);
            mir.SetRows(rows);
            return mir.MsgToString();
        }

        /// <summary>
        /// Identical to the preceding "tobs" builder except that the reference is also written to
        /// lastMsgRef.
        /// </summary>
        public static String GetRequestMsgTimeOrderByStock(String reqType, String stock, String board, string time, string orderno, string rows, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("tobs");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetTime(time);
            mir.SetOrderNumber(orderno);
            mir.SetRows(rows);
            return mir.MsgToString();
        }

        /// <summary>
        /// Declares a local mir that hides the static field, so the shared field keeps its previous
        /// value while the output is built the same way. The parameter named stock is written into
        /// the index code field.
        /// </summary>
        public static String GetRequestMsgIndexTicker(String reqType, String stock)
        {
            MarketInfoRequest mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("idxt");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetIndexCode(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// Sends only an order number under command "orth"; no stock or board is set.
        /// </summary>
        public static String GetRequestMsgOrderTracking(String reqType, String orderno)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("orth");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetOrderNumber(orderno);
            return mir.MsgToString();
        }

        /// <summary>
        /// Sends only a board under command "trsm".
        /// </summary>
        public static String GetRequestMsgTradingSummary(String reqType, String board)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("trsm");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBoard(board);
            return mir.MsgToString();
        }
        /// <summary>
        /// Sends only an index code under command "idxu".
        /// </summary>
        public static String GetRequestMsgIndexUpdate(String reqType, String indexcode)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("idxu");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetIndexCode(indexcode);
            return mir.MsgToString();
        }

        /// <summary>
        /// Same shape as GetRequestMsgIndexUpdate, differing only in command "idxl".
        /// </summary>
        public static String GetRequestMsgFixedList(String reqType, String indexcode)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("idxl");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetIndexCode(indexcode);
            return mir.MsgToString();
        }

        /// <summary>
        /// Chooses the command from the enum value instead of taking a command or request type from
        /// the caller; type "l" and stock "*" are fixed as in GetRequestMsgRemark2, but no
        /// reference is returned.
        /// </summary>
        public static String GetRequestMsgRemarkInfo(ERemarkInfoType remarkType)
        {
            String REMARK_INFO_MARGINABLE_STOCK = "rims";
            String REMARK_INFO_UNMARGINABLE_STOCK = "rius";
            String REMARK_INFO_FIRST_BOARD = "rifb";
            String REMARK_INFO_SECONDARY_BOARD = "risb";

            // Starts empty so the variable is always assigned before use, even when no case below
            // matches.
            String reqCommand = "";

            // There is no default branch: any value other than the four listed leaves reqCommand
            // empty, and the message is still built and returned.
            switch (remarkType)
            {
                case ERemarkInfoType.REMARK_INFO_MARGINABLE_STOCK:
                    reqCommand = REMARK_INFO_MARGINABLE_STOCK;
                    break;
                case ERemarkInfoType.REMARK_INFO_UNMARGINABLE_STOCK:
                    reqCommand = REMARK_INFO_UNMARGINABLE_STOCK;
                    break;
                case ERemarkInfoType.REMARK_INFO_FIRST_BOARD:
                    reqCommand = REMARK_INFO_FIRST_BOARD;
                    break;
                case ERemarkInfoType.REMARK_INFO_SECONDARY_BOARD:
                    reqCommand = REMARK_INFO_SECONDARY_BOARD;
                    break;
            }

            // Construction comes after the switch so all four cases share one build path and
            // differ only in the command.
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand(reqCommand);
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock("*");
            return mir.MsgToString();
        }

        /// <summary>
        /// The signature takes board before stock, the reverse of GetRequestMsgBidOffer, so callers
        /// passing both positionally must not swap them.
        /// </summary>
        public static String GetRequestMsgBidOrder(String reqType, String board, String stock)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("bdor");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBoard(board);
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// Uses out rather than ref, so the caller need not assign lastMsgRef beforehand; the
        /// method assigns it first.
        /// </summary>
        public static String GetRequestMsgBidOrder(String reqType, String board, String stock, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("bdor");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBoard(board);
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// Same argument order as GetRequestMsgBidOrder (board, then stock), under command "ofor".
        /// </summary>
        public static String GetRequestMsgOfferOrder(String reqType, String board, String stock)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("ofor");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBoard(board);
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// Identical to the preceding "ofor" builder except that the reference is returned through
        /// out.
        /// </summary>
        public static String GetRequestMsgOfferOrder(String reqType, String board, String stock, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("ofor");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBoard(board);
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// Sends only a stock, with no board, under command "nrol".
        /// </summary>
        public static String GetRequestMsgNonRegularOrderList(String reqType, String stock)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("nrol");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// Identical to the preceding "nrol" builder except that the reference is returned through
        /// out.
        /// </summary>
        public static String GetRequestMsgNonRegularOrderList(String reqType, String stock, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("nrol");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// The news argument goes into the news field under command "brnw".
        /// </summary>
        public static String GetRequestMsgBrokerNews(String reqType, String news)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("brnw");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetNews(news);
            return mir.MsgToString();
        }

        /// <summary>
        /// Identical to the preceding "brnw" builder except that the reference is returned through
        /// out.
        /// </summary>
        public static String GetRequestMsgBrokerNews(String reqType, String news, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("brnw");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetNews(news);
            return mir.MsgToString();
        }

        /// <summary>
        /// Stock only, under command "cpat", with no reference returned.
        /// </summary>
        public static String GetRequestMsgCorporateAction(String reqType, String stock)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("cpat");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// Stock only, under command "cppf", with no reference returned.
        /// </summary>
        public static String GetRequestMsgCompanyProfile(String reqType, String stock)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("cppf");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// Stock only, under command "rsac", with no reference returned.
        /// </summary>
        public static String GetRequestMsgResearch(String reqType, String stock)
        {
            mir = new MarketInfoRequest();
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("rsac");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            return mir.MsgToString();
        }


        /// <summary>
        /// out overload of the "cpat" builder above; the fields are the same.
        /// </summary>
        public static String GetRequestMsgCorporateAction(String reqType, String stock, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("cpat");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// out overload of the "cppf" builder above; the fields are the same.
        /// </summary>
        public static String GetRequestMsgCompanyProfile(String reqType, String stock, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("cppf");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            return mir.MsgToString();
        }

        /// <summary>
        /// out overload of the "rsac" builder above; the fields are the same.
        /// </summary>
        public static String GetRequestMsgResearch(String reqType, String stock, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("rsac");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            return mir.MsgToString();
        }
        /// <summary>
        /// Takes the price as a double and hands it to SetPrice, so its text form in the message is
        /// decided inside MarketInfoRequest, not here.
        /// </summary>
        public static String GetRequestTimeOrderByBidPrice(String reqType, String stock, String board, double price, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("tobp");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetPrice(price);

            return mir.MsgToString();
        }

        /// <summary>
        /// Same fields as the "tobp" builder above, sent under command "toop".
        /// </summary>
        public static String GetRequestTimeOrderByOfferPrice(String reqType, String stock, String board, double price, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("toop");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetPrice(price);
            return mir.MsgToString();
        }

        /// <summary>
        /// News request under command "iqns"; its shape matches the broker news builder apart from
        /// the command.
        /// </summary>
        public static String GetRequestMsgIQPlusNews(String reqType, String news, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("iqns");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetNews(news);
            return mir.MsgToString();
        }

        /// <summary>
        /// Index code only, under command "icur", with the reference returned through out.
        /// </summary>
        public static String GetRequestMsgIndexAndCurrency(String reqType, String indexcode, out String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest();
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("icur");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetIndexCode(indexcode);
            return mir.MsgToString();
        }

        /// <summary>
        /// Passes true to the constructor, sets a board and a date string as given, keeps the
        /// caller's request type, and returns no reference.
        /// </summary>
        public static String GetRequestMsgTradingSummaryHistorical(String reqType, String board, String date)
        {
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("htrs");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBoard(board);
            mir.SetDate(date);
            return mir.MsgToString();
        }

        /// <summary>
        /// Has no request type parameter: type is fixed to "l", as in every builder named
        /// GetRequestMsgHist.
        /// </summary>
        public static String GetRequestMsgHistBrokerRank(String brokerCode, String board, String date, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hbrk");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBrokerCode(brokerCode);
            mir.SetBoard(board);
            mir.SetDate(date);
            return mir.MsgToString();
        }

        /// <summary>
        /// Stock counterpart of the historical broker rank request: stock, board and date under
        /// command "hsrk".
        /// </summary>
        public static String GetRequestMsgHistStockRank(String stock, String board, String date, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hsrk");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetDate(date);
            return mir.MsgToString();
        }

        /// <summary>
        /// Sends a single date and never calls SetToDate; the next overload adds an end date under
        /// the same command "hsta".
        /// </summary>
        public static String GetRequestMsgHistStockTrans(String stock, String board, String date, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hsta");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetDate(date);
            return mir.MsgToString();
        }

        /// <summary>
        /// Same as the previous overload, plus dateTo written through SetToDate, so the message
        /// carries both a start and an end date.
        /// </summary>
        public static String GetRequestMsgHistStockTrans(String stock, String board, String date,String dateTo, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hsta");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetDate(date);
            mir.SetToDate(dateTo);
            return mir.MsgToString();
        }

        /// <summary>
        /// Single-date stock request under command "hsts"; unlike most historical builders it does
        /// not return the reference.
        /// </summary>
        public static String GetRequestMsgHistStockSum(String stock, String board, String date)
        {
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("hsts");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetDate(date);
            return mir.MsgToString();
        }

        /// <summary>
        /// Broker version of the single-date transaction request under command "hbta", with no end
        /// date set.
        /// </summary>
        public static String GetRequestMsgHistBrokerTrans(String brokerCode, String board, String date, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hbta");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBrokerCode(brokerCode);
            mir.SetBoard(board);
            mir.SetDate(date);
            return mir.MsgToString();
        }

        /// <summary>
        /// Same as the previous overload, plus dateTo through SetToDate.
        /// </summary>
        public static String GetRequestMsgHistBrokerTrans(String brokerCode, String board, String date, String dateTo, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hbta");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBrokerCode(brokerCode);
            mir.SetBoard(board);
            mir.SetDate(date);
            mir.SetToDate(dateTo);
            return mir.MsgToString();
        }

        /// <summary>
        /// Single-date broker request under command "hbrs", with no reference returned.
        /// </summary>
        public static String GetRequestMsgHistBrokerSum(String brokerCode, String board, String date)
        {
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(AppUtil.GenerateNumber());
            mir.SetReqCommand("hbrs");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetBrokerCode(brokerCode);
            mir.SetBoard(board);
            mir.SetDate(date);
            return mir.MsgToString();
        }

        /// <summary>
        /// fromDate and toDate go through SetDate and SetToDate, the same setters the other range
        /// requests use for their start and end.
        /// </summary>
        public static String GetRequestMsgHistIndex(String indexCode, String fromDate, String toDate, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hidx");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetIndexCode(indexCode);
            mir.SetDate(fromDate);
            mir.SetToDate(toDate);
            return mir.MsgToString();
        }

        /// <summary>
        /// Passes true to the constructor like the historical builders, but takes its request type
        /// from the caller instead of fixing it to "l".
        /// </summary>
        public static string GetRequestMsgIndicesTick(String reqType, String indexCode, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("intk");
            mir.SetReqType(reqType);
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetIndexCode(indexCode);
            return mir.MsgToString();
        }

        /// <summary>
        /// Stock date range request: fromDate through SetDate and toDate through SetToDate, under
        /// command "hstd".
        /// </summary>
        public static String GetRequestMsgHistStock(String stock, String board, String fromDate, String toDate, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hstd");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetDate(fromDate);
            mir.SetToDate(toDate);
            return mir.MsgToString();
        }

        /// <summary>
        /// Single date for a stock and board under command "htrd".
        /// </summary>
        public static String GetRequestMsgHistTrade(String stock, String board, String date, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("htrd");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetDate(date);
            return mir.MsgToString();
        }

        /// <summary>
        /// Same fields as GetRequestMsgHistTrade, differing only in command "hord".
        /// </summary>
        public static String GetRequestMsgHistOrder(String stock, String board, String date, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hord");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetDate(date);
            return mir.MsgToString();
        }

        /// <summary>
        /// Sends only a start date, with no end date, under command "hsfc".
        /// </summary>
        public static String GetRequestMsgHistStockForChart(String stock, String board, String fromDate, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hsfc");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetDate(fromDate);
            return mir.MsgToString();
        }

        /// <summary>
        /// The optional toDate and datatype come after the ref parameter, so callers can omit them.
        /// timegroup is written into the time field, and datatype is sent as given, "S" when
        /// omitted.
        /// </summary>
        public static String GetRequestMsgHistStockForChart2(String stock, String board, String fromDate, String timegroup, ref String lastMsgRef, String toDate = null, String datatype = "S")
        {
            lastMsgRef = AppUtil.GenerateNumber();
            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hsf2");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetStock(stock);
            mir.SetBoard(board);
            mir.SetDate(fromDate);
            mir.SetTime(timegroup);
            // Only a null toDate is replaced; any non-null string, including an empty one, is sent
            // unchanged.
            if (toDate == null)
            {
                // DateTime.Now gives local time, and the "yyyyMMdd" pattern turns it into eight
                // digits with no separators: four for the year, two for the month, two for the
                // day.
                mir.SetToDate(DateTime.Now.ToString("yyyyMMdd"));
            }
            else
            {
                mir.SetToDate(toDate);
            }
            mir.SetDatatype(datatype);
            return mir.MsgToString();
        }

        /// <summary>
        /// Index counterpart of GetRequestMsgHistStockForChart: an index code and a start date
        /// under command "hifc".
        /// </summary>
        public static String GetRequestMsgHistIndiceForChart(String indexCode, String fromDate, ref String lastMsgRef)
        {
            lastMsgRef = AppUtil.GenerateNumber();

            mir = new MarketInfoRequest(true);
            mir.SetMessageRef(lastMsgRef);
            mir.SetReqCommand("hifc");
            mir.SetReqType("l");
            mir.SetUserReq(UserData.Instance.GetUserID());
            mir.SetIndexCode(indexCode);
            mir.SetDate(fromDate);
            return mir.MsgToString();
        }

    }
}
