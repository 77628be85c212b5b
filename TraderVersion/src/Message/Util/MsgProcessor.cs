/*
 * Turns one raw pipe-delimited line from the transaction gateway or the market gateway into a
 * typed response object. Each of the two methods first looks for a few special whole-line forms:
 * gateway pings, knock, logout, and a bare market ping. Otherwise it splits the line on '|' and
 * chooses a response class from the lowercased third field, then hands the whole field array to
 * that object's AssignValue. Logout lines and unrecognised codes give null. An exception is caught
 * and written to the console, and the method returns whatever object it had built so far, which
 * may be null. The class keeps no state between calls, so calls may come in any order.
 */
using System;
using System.Linq;
using TraderVersion.Code.Message.Market;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Response.Object;
using JalsaNor.Code.Utility;
using TraderVersion.Message.History.Response.Object;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Code.Message.History.Response;
using JalsaNor.Code.Message.Market.Response.Object;
using JalsaNor.Code.Message.Trans.Response.Object;


namespace TraderVersion.Message.Util
{
    /// <summary>
    /// Has no fields, so one instance can serve both gateways and any number of calls; each result
    /// depends only on the string passed in.
    /// </summary>
    public class MsgProcessor
    {
        /// <summary>
        /// Maps one transaction-gateway line to a TransactionMessage subtype. For example,
        /// "x|y|TDLR|..." splits into fields, field 2 lowercases to "tdlr", and a TradeListRespond
        /// is filled from the full array, including the first two fields, which this method never
        /// reads itself.
        /// </summary>
        public TransactionMessage DefineMessageTrans(string strMsg)
        {
            // Stays null unless a branch assigns it, and every exit returns this variable, so null
            // is the result on every unmatched path.
            TransactionMessage msgTransRespond = null;

            // Null and empty input skip the special checks and go straight to the try below.
            // There, Split on null throws, and "" splits into a single field, so index 2 is out of
            // range; the catch turns both into a null result.
            if (!string.IsNullOrEmpty(strMsg))
            {
                // The length guard keeps Substring from throwing on lines shorter than seven
                // characters. The comparison is ordinal and case-sensitive, so "PING_GW" is not
                // treated as a ping here.
                if (strMsg.Length >= 7 && strMsg.Substring(0, 7) == "ping_gw") //Direct message from ST Gateway
                {
                    Console.WriteLine(">>>From gateway (trans) : ping_gw");
                    string[] tblMsg = strMsg.Split('|');

                    msgTransRespond = new PingTransGetawayRespond();
                    msgTransRespond.AssignValue(tblMsg);
                    // Returning here means a ping line never reaches the code switch, even if its
                    // third field happens to match one of the codes.
                    return msgTransRespond;
                }

                // Tested only after the ping check and with case-sensitive matching; any line
                // starting with "knok" becomes a KnockClientRespond, whatever follows, and nothing
                // is logged.
                if (strMsg.Length >= 4 && strMsg.Substring(0, 4) == "knok")
                {
                    string[] tblMsg = strMsg.Split('|');

                    msgTransRespond = new KnockClientRespond();
                    msgTransRespond.AssignValue(tblMsg);
                    return msgTransRespond;
                }

                // Matches only a line that is exactly "logout" in any letter case. The event goes
                // to the application log and the caller gets null, so callers must treat null as
                // an ordinary result.
                if (strMsg.Equals("logout", StringComparison.InvariantCultureIgnoreCase))
                {
                    AppLogger.Instance.AddLog("INFO-MESSAGE", "Logout confirmation from Transaction Gateway.");

                    return msgTransRespond;
                }
            }

            // One try covers the split, the field lookup and every AssignValue call, so a short
            // line or a failing parser is reported here instead of reaching the caller.
            try
            {
                // Splitting on a char keeps empty entries, so "a||tsst" yields "" at index 1 and
                // still finds "tsst" at index 2.
                string[] tblMsg = strMsg.Split('|');

                // Field 2 is lowercased before matching, so "ODLR" and "odlr" pick the same class.
                // A line with fewer than three fields throws here and ends as null. A value
                // matching no case leaves the result null and prints nothing.
                switch (tblMsg[2].ToLower())
                    {
                    case "tsst":
                        // In every case the new object is stored before AssignValue runs, so if
                        // AssignValue throws, the catch still returns that partly filled object
                        // rather than null.
                        msgTransRespond = new TsServerStatusRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "tmsg":
                        msgTransRespond = new MessageFromTsServer();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "odlr":
                        msgTransRespond = new OrderListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "tdlr":
                        msgTransRespond = new TradeListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "nglr":
                        msgTransRespond = new NegDealListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "rolr":
                        msgTransRespond = new RuleOrderListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "mlst":
                        msgTransRespond = new MemberListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "lsst":
                        msgTransRespond = new TsListIdentityRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    // Cases compare the whole field, so the two-letter "tm" never collides with
                    // "tmsg" above.
                    case "tm":
                        msgTransRespond = new TsTimeUpdateRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "odal":
                        msgTransRespond = new OrderApprovalListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "tstk":
                        msgTransRespond = new TSStockNameRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "stkg":
                        msgTransRespond = new FavouriteStockRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "ussc":
                        msgTransRespond = new ShortcutRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "cspr":
                        msgTransRespond = new ClientStockPositionRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "scpr":
                        msgTransRespond = new ShareClientPositionRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    // The two password codes give separate classes, so each one's fields are read
                    // by its own AssignValue.
                    case "chp1":
                        msgTransRespond = new ChangePassword1Respond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "chp2":
                        msgTransRespond = new ChangePassword2Respond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "horu":
                        msgTransRespond = new HistOrderRuleRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "btlm":
                        msgTransRespond = new TradingLimitRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "pin2":
                        msgTransRespond = new Pin2LoginRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "brbl":
                        msgTransRespond = new BrokerBankRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "cudi":
                        msgTransRespond = new CurrentUserDetailInfoRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "cupi":
                        msgTransRespond = new CurrentUserParameterRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "rptf":
                        msgTransRespond = new FileReportRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "caid":
                        msgTransRespond = new ClientAccountInformationDetailRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "prdt":
                        msgTransRespond = new PortfolioDetailRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "prsi":
                        msgTransRespond = new PortfolioStockInfoRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "prtl":
                        msgTransRespond = new PortfolioTradingLimitRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "urdt":
                        msgTransRespond = new LinkRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "horl":
                        msgTransRespond = new HistOrderListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "hols":
                        msgTransRespond = new HolidayListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "clps":
                        msgTransRespond = new ClientAccountPositionRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "clnf":
                        msgTransRespond = new ClientNotificationRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "cwls":
                        msgTransRespond = new CashWithdrawListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "osls":
                        msgTransRespond = new OrderSplitListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "uacl":
                        msgTransRespond = new UserAccessLevelListRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "dtnf":
                        msgTransRespond = new DataNotificationRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    case "clmn":
                        msgTransRespond = new ClientMarginRatioRespond();
                        msgTransRespond.AssignValue(tblMsg);
                        break;
                    }
            }
            catch (Exception ex)
            {
                // Only the exception message is printed; the raw line is not. Execution then falls
                // through to return the current value of msgTransRespond.
                Console.WriteLine("DefineMessageTrans error : " + ex.Message);
            }

            // Reached after a matched case, an unmatched code, or a caught exception. Callers
            // cannot tell the last two apart, since both can yield null.
            return msgTransRespond;
        }

        /// <summary>
        /// Market-gateway counterpart of DefineMessageTrans, with two extra paths. A bare "ping"
        /// line yields null, and lines whose first field is "IQP" are first matched on their second
        /// field; the general code switch on field 2 then still runs for every line, IQP lines
        /// included.
        /// </summary>
        public MarketMessage DefineMessageMarket(string strMsg)
        {
            // Null unless a branch below assigns it; the IQP switch can set it before the main
            // switch runs.
            MarketMessage msgMarkRespond = null;

            // As on the transaction side, null or empty input bypasses these checks and is turned
            // into null by the catch below.
            if (!string.IsNullOrEmpty(strMsg))
            {
                // This test must stay ahead of the plain "ping" test below, because "ping_gw" also
                // starts with "ping". If the order were swapped, gateway pings would return null
                // instead of a PingMarketGetawayRespond.
                if (strMsg.Length >= 7 && strMsg.Substring(0, 7) == "ping_gw") //Direct message from MI Gateway
                {
                    Console.WriteLine(">>>From gateway (market) : ping_gw");
                    string[] tblMsg = strMsg.Split('|');

                    msgMarkRespond = new PingMarketGetawayRespond();
                    msgMarkRespond.AssignValue(tblMsg);
                    return msgMarkRespond;
                }

                // Any other line starting with "ping" is dropped with a null result and no log.
                // The transaction method has no such branch and would send "ping|a|tsst" on to its
                // switch.
                if (strMsg.Length >= 4 && strMsg.Substring(0, 4) == "ping")
                {
                    return msgMarkRespond;
                }

                // Exact "logout" in any case: logged as coming from the market gateway, and null
                // is returned.
                if (strMsg.Equals("logout", StringComparison.InvariantCultureIgnoreCase))
                {
                    AppLogger.Instance.AddLog("INFO-MESSAGE", "Logout confirmation from Market Gateway.");

                    return msgMarkRespond;
                }
            }

            // Covers the split, both switches and every AssignValue, so failures anywhere below
            // end in the catch and return the object built so far.
            try
            {
                // Empty fields are kept, so field positions match the count of '|' separators in
                // the raw line.
                string[] tblMsg = strMsg.Split('|');

                if (strMsg.IndexOf("htrs") > -1)
                {
                    int x = 10;
                    Console.WriteLine(x);
                }

                // The header test upper-cases field 0, so "iqp" also qualifies, but field 1 is
                // matched exactly below, so "D" does not hit the "d" case. A line consisting of
                // just "IQP" throws on tblMsg[1] and yields null.
                if (tblMsg[0].ToUpper() == "IQP")
                {
                    string strIQPCommand = tblMsg[1];

                    // A subcode matching none of these cases leaves the result null, and the main
                    // switch below still gets its chance.
                    switch (strIQPCommand)
                    {
                        case "d": //D | MESG | DATE | TIME  | CODE | NEWS_ID | UPDATE | WEBCODE | TITLE | 
                            msgMarkRespond = new IQPlusNewsRespond();
                            msgMarkRespond.AssignValue(tblMsg);
                            break;
                        case "1.1": //1.1 | MESG | DATE | TIME |US_INDEX(DJIA|S&P500|NASDAQ|Nikkei225|FTSE100|Hang Seng) | Value |
                            msgMarkRespond = new RegionalIndexAndCurrencyRespond();
                            msgMarkRespond.AssignValue(tblMsg);
                            break;
                        // Builds the same class as "1.1" from the same full array, with field 1
                        // still holding the subcode.
                        case "1.2":
                            msgMarkRespond = new RegionalIndexAndCurrencyRespond();
                            msgMarkRespond.AssignValue(tblMsg);
                            break;
                    }
                }

                // This switch is not in an else branch, so it runs for IQP lines too. If their
                // field 2 lowercases to one of the codes below, the IQP object is replaced;
                // otherwise it is kept. An IQP line with exactly two fields throws here, and the
                // catch returns the IQP object already built.
                switch (tblMsg[2].ToLower())
                {
                    case "rntd":
                        msgMarkRespond = new RunningTradeRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "bdof":
                        msgMarkRespond = new BidOfferRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "trdn":
                        msgMarkRespond = new TradeDoneRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "trdb":
                        msgMarkRespond = new TradeDoneByBrokerRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "stsm":
                        msgMarkRespond = new StockSummaryRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "ssbt":
                        msgMarkRespond = new StockSummaryByTimeRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "brsm":
                        msgMarkRespond = new BrokerSummaryRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "tdbs":
                        msgMarkRespond = new TradeDoneByStockRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "brnm":
                        msgMarkRespond = new BrokerNameRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "stnm":
                        msgMarkRespond = new StockNameRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "news":
                        msgMarkRespond = new NewsRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "stta":
                        msgMarkRespond = new StockTransactionAnalysisRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "brta":
                        msgMarkRespond = new BrokerTransactionAnalysisRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "strk":
                        msgMarkRespond = new StockRankRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "brrk":
                        msgMarkRespond = new BrokerRankRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    // "brra" and "brrk" both build a BrokerRankRespond from the full array, so
                    // field 2 is still there to tell them apart.
                    case "brra":
                        msgMarkRespond = new BrokerRankRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "tobs":
                        msgMarkRespond = new TimeAndOrderByStockRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "tobp":
                        msgMarkRespond = new TimeAndOrderByBidPriceRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "toop":
                        msgMarkRespond = new TimeAndOrderByOfferPriceRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "orth":
                        msgMarkRespond = new OrderTrackingRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "trsm":
                        msgMarkRespond = new TradingSummaryRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "htrs":
                        msgMarkRespond = new TradingSummaryHistoricalRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "list":
                        msgMarkRespond = new ListIdentityRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "idxt":
                        msgMarkRespond = new IndexTickerRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "idxu":
                        msgMarkRespond = new SectorIndexRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "idxl":
                        msgMarkRespond = new FixedListRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "msst":
                        msgMarkRespond = new MiServerStatusRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "post":
                        msgMarkRespond = new TradingStatusRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    // This is the only market case that also echoes the entire raw line to the
                    // console. The echo runs after AssignValue, so it is skipped if AssignValue
                    // throws, while the object is still returned.
                    case "lidy":
                        msgMarkRespond = new LastIdentityCommandRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        Console.WriteLine("@@ LAST_IDENTITY_COMMAND : " + strMsg);
                        break;
                    case "mhst":
                        msgMarkRespond = new MarketHistoricalServerStatusRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    // Four codes (rims, rius, rifb, risb) share RemarkInfoRespond; field 2 reaches
                    // AssignValue unchanged inside the array.
                    case "rims":
                        msgMarkRespond = new RemarkInfoRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "rius":
                        msgMarkRespond = new RemarkInfoRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "rifb":
                        msgMarkRespond = new RemarkInfoRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "risb":
                        msgMarkRespond = new RemarkInfoRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "bdor":
                        msgMarkRespond = new BidOrderRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "ofor":
                        msgMarkRespond = new OfferOrderRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "nrol":
                        msgMarkRespond = new NonRegularOrderListRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "brnw":
                        msgMarkRespond = new BrokerNewsRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    // cpat and cppf build the same corporate action type from the full field
                    // array; rsac carries a stock's research link.
                    case "cpat":
                        msgMarkRespond = new CorporateActionRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "cppf":
                        msgMarkRespond = new CorporateActionRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "rsac":
                        msgMarkRespond = new ResearchRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "fccn":
                        msgMarkRespond = new ForceCloseConnectionRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "orcl":
                        msgMarkRespond = new OrderClearRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    // The h-prefixed codes each map to their own class; an unlisted h-code such as
                    // "hxyz" falls through every case and leaves the result unchanged.
                    case "hsta":
                        msgMarkRespond = new HistStockTransRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hbta":
                        msgMarkRespond = new HistBrokerTransRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hbrk":
                        msgMarkRespond = new HistBrokerRankRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hbrs":
                        msgMarkRespond = new HistBrokerSummaryRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hidx":
                        msgMarkRespond = new HistIndexRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hord":
                        msgMarkRespond = new HistOrderRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hstd":
                        msgMarkRespond = new HistStockRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hsrk":
                        msgMarkRespond = new HistStockRankRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hsts":
                        msgMarkRespond = new HistStockSummaryRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "htrd":
                        msgMarkRespond = new HistTradeRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hlst":
                        msgMarkRespond = new HistListIdentityRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hsfc":
                        msgMarkRespond = new HistStockForChartRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    // "hsf2" is matched as its own whole-field code and builds a separate class
                    // from "hsfc"; neither is a prefix match for the other.
                    case "hsf2":
                        msgMarkRespond = new HistStockForChart2Respond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "hifc":
                        msgMarkRespond = new HistIndiceForChartRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "sbss":
                        msgMarkRespond = new StockBrokerSummaryRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    case "intk":
                        msgMarkRespond = new IndicesTimeTickRespond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                    // The last case; a code containing a digit is matched exactly like the others,
                    // after lowercasing, so "RMK2" also selects Remark2Respond.
                    case "rmk2":
                        msgMarkRespond = new Remark2Respond();
                        msgMarkRespond.AssignValue(tblMsg);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the console. The method then returns
                // msgMarkRespond, which may hold an IQP object, an object whose AssignValue
                // failed, or null.
                Console.WriteLine("DefineMessageMarket error : " + ex.Message);
            }

            // Null here covers logout, bare pings, unknown codes and early failures alike, so
            // callers must check for null before use.
            return msgMarkRespond;
        }
    }
}
