/*
 * Builds the outgoing transaction request strings as static helpers, one per request kind, and
 * keeps no state between calls. The knock message is joined directly with '|'. The request
 * builders create a request object and set its header: a message reference, the user ID read from
 * UserData.Instance at call time, and a request type code. They then attach a field object holding
 * the request's own parameters and return the result of MsgToString. Most builders generate the
 * reference with AppUtil.GenerateNumber, and some hand it back through an out parameter. The
 * portfolio detail, group and trading-limit builders and GetHistOrderListRequestMessage take the
 * reference from the caller instead.
 */
using System;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Utililty;

namespace TraderVersion.Code.Message.Trans.Wrapper
{
    public class TransMessageWrapper
    {
        /// <summary>
        /// Values are joined as given, with no escaping, so a '|' inside msgRef or msgDesc shows up
        /// as an extra separator. A null argument becomes an empty segment: msgRef "7" with msgDesc
        /// null gives "knok|7|".
        /// </summary>
        public static string GetKnockClientConnectionMessage(string msgRef, string msgDesc)
        {
            //"knok|msg_ref|msg_desc"
            return "knok" + "|" + msgRef + "|" + msgDesc;
        }

        /// <summary>
        /// Unlike the change-password builders, the session is not a parameter. It and the user ID
        /// are read from UserData.Instance when the call is made, so they reflect whatever is
        /// stored there at that moment.
        /// </summary>
        public static string GetPin2LoginRequestMessage(string inputPin2, Pin2LoginRequestField.Pin2LoginActionType action)
        {
            Pin2LoginRequest request = new Pin2LoginRequest();
            // A fresh reference is generated on each call and is not returned, so the caller gets
            // back only the finished string.
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            // The type code is fixed here, whereas builders such as GetFavouriteStockRequest take
            // it from the caller.
            request.SetRequestType("r");

            Pin2LoginRequestField pin2LoginRequestField = new Pin2LoginRequestField();
            pin2LoginRequestField.SetAction(action);
            pin2LoginRequestField.SetPin2(inputPin2);
            pin2LoginRequestField.SetUserSession(UserData.Instance.GetUserSession());

            request.SetFieldData(pin2LoginRequestField);

            return request.MsgToString();
        }

        /// <summary>
        /// The order ID arrives as a string and is passed on unchanged, whereas the withdraw and
        /// normalize builders take a long.
        /// </summary>
        public static string GetOrderSendRequestMessage(string orderID)
        {
            OrderSendRequest orderSendReq = new OrderSendRequest();
            orderSendReq.SetMsgRef(AppUtil.GenerateNumber());
            orderSendReq.SetUserRequest(UserData.Instance.GetUserID());
            orderSendReq.SetRequestType("r");

            OrderSendField orderSendField = new OrderSendField();
            orderSendField.SetOrderID(orderID);

            orderSendReq.SetFieldData(orderSendField);

            return orderSendReq.MsgToString();
        }

        /// <summary>
        /// Uses the same header setup as the other fixed-type builders; only the order ID goes into
        /// the field object.
        /// </summary>
        public static string GetOrderWithdrawRequestMessage(long orderID)
        {
            RegularOrderWithdrawRequest orderWithdrawRequest = new RegularOrderWithdrawRequest();
            orderWithdrawRequest.SetMsgRef(AppUtil.GenerateNumber());
            orderWithdrawRequest.SetUserRequest(UserData.Instance.GetUserID());
            orderWithdrawRequest.SetRequestType("r");

            RegularOrderWithdrawField orderWithdrawField = new RegularOrderWithdrawField();
            orderWithdrawField.SetOrderId(orderID);

            orderWithdrawRequest.SetFieldData(orderWithdrawField);

            return orderWithdrawRequest.MsgToString();
        }

        /// <summary>
        /// Carries only the order ID in its field, and the generated reference is not exposed to
        /// the caller.
        /// </summary>
        public static string GetNormalizeOrderRequestMessage(long orderID)
        {
            NormalizeOrderStatusRequest normalizeOrderReq = new NormalizeOrderStatusRequest();
            normalizeOrderReq.SetMsgRef(AppUtil.GenerateNumber());
            normalizeOrderReq.SetUserRequest(UserData.Instance.GetUserID());
            normalizeOrderReq.SetRequestType("r");

            NormalizeOrderStatusRequestField field = new NormalizeOrderStatusRequestField();
            field.SetOrderId(orderID);

            normalizeOrderReq.SetFieldData(field);

            return normalizeOrderReq.MsgToString();
        }

        /// <summary>
        /// The action is a free string passed through unchanged, unlike the PIN2 builder, which
        /// takes a typed enum. No check is made on its value here.
        /// </summary>
        public static string GetOrderApproveConfirmMessage(string orderID, string action)
        {
            OrderApprovalConfirmRequest orderApprovalConfirmRequest = new OrderApprovalConfirmRequest();
            orderApprovalConfirmRequest.SetMsgRef(AppUtil.GenerateNumber());
            orderApprovalConfirmRequest.SetUserRequest(UserData.Instance.GetUserID());
            orderApprovalConfirmRequest.SetRequestType("r");

            OrderApprovalConfirmField field = new OrderApprovalConfirmField();
            field.SetOrderID(orderID);
            field.SetAction(action);

            orderApprovalConfirmRequest.SetFieldData(field);

            return orderApprovalConfirmRequest.MsgToString();

        }

        public static string GetTSStockDataRequest()
        {
            return null;
        }

        /// <summary>
        /// Differs from the other fixed-type builders in two ways: it uses type code "s", and it
        /// attaches a field object with nothing set on it. The payload is therefore whatever a new
        /// TSStockDataRequestField holds by default.
        /// </summary>
        public static string GetTSStockDataSubscribe()
        {
            TSStockDataRequest stockDataReq = new TSStockDataRequest();
            stockDataReq.SetMsgRef(AppUtil.GenerateNumber());
            stockDataReq.SetUserRequest(UserData.Instance.GetUserID());
            stockDataReq.SetRequestType("s");

            TSStockDataRequestField stockDataField = new TSStockDataRequestField();

            stockDataReq.SetFieldData(stockDataField);

            return stockDataReq.MsgToString();
        }

        /// <summary>
        /// Only the header is set here. Both the type code and the whole payload come from the
        /// caller, whose favStockReqField supplies every payload value.
        /// </summary>
        public static string GetFavouriteStockRequest(string req, FavouriteStockRequestField favStockReqField)
        {
            FavouriteStockRequest favStockReq = new FavouriteStockRequest();
            favStockReq.SetMsgRef(AppUtil.GenerateNumber());
            favStockReq.SetUserRequest(UserData.Instance.GetUserID());
            favStockReq.SetRequestType(req);

            favStockReq.SetFieldData(favStockReqField);

            return favStockReq.MsgToString();
        }

        /// <summary>
        /// Uses the JalsaNor shortcut types by their full names, not the TraderVersion namespace
        /// that is imported.
        /// </summary>
        public static string GetUserShortcutRequest(string req, JalsaNor.Code.Message.Trans.Request.Object.ShortcutRequestField shortcutReqField)
        {
            // Follows the same pattern as GetFavouriteStockRequest: the caller's req and
            // shortcutReqField decide the type code and payload, and only the reference and user
            // ID are added.
            JalsaNor.Code.Message.Trans.Request.Object.ShortcutRequest shortcutReq = new JalsaNor.Code.Message.Trans.Request.Object.ShortcutRequest();
            shortcutReq.SetMsgRef(AppUtil.GenerateNumber());
            shortcutReq.SetUserRequest(UserData.Instance.GetUserID());
            shortcutReq.SetRequestType(req);

            shortcutReq.SetFieldData(shortcutReqField);

            return shortcutReq.MsgToString();
        }

        /// <summary>
        /// Takes a caller-chosen type code and a prebuilt field, as the favourite and shortcut
        /// builders do.
        /// </summary>
        public static string GetPreferenceRequest(string req, PreferenceRequestField preferenceReqField)
        {
            PreferenceRequest prefReq = new PreferenceRequest();
            prefReq.SetMsgRef(AppUtil.GenerateNumber());
            prefReq.SetUserRequest(UserData.Instance.GetUserID());
            prefReq.SetRequestType(req);

            prefReq.SetFieldData(preferenceReqField);

            return prefReq.MsgToString();
        }

        /// <summary>
        /// Again the caller supplies the type code and field. The request and field types are named
        /// in full from the JalsaNor namespace.
        /// </summary>
        public static string GetClientStockPositionRequest(string req, JalsaNor.Code.Message.Trans.Request.Object.ClientStockPositionRequestField clientStockPositionField)
        {
            JalsaNor.Code.Message.Trans.Request.Object.ClientStockPositionRequest clientStockPositionReq = new JalsaNor.Code.Message.Trans.Request.Object.ClientStockPositionRequest();
            clientStockPositionReq.SetMsgRef(AppUtil.GenerateNumber());
            clientStockPositionReq.SetUserRequest(UserData.Instance.GetUserID());
            clientStockPositionReq.SetRequestType(req);

            clientStockPositionReq.SetFieldData(clientStockPositionField);

            return clientStockPositionReq.MsgToString();
        }

        /// <summary>
        /// Built the same way as GetOrderWithdrawRequestMessage but with the rule-order request and
        /// field types. Choosing between the two therefore decides which request type goes out for
        /// the same numeric ID.
        /// </summary>
        public static string GetRuleOrderWithdrawRequestMessage(long orderID)
        {
            RuleOrderWithdrawRequest orderWithdrawRequest = new RuleOrderWithdrawRequest();
            orderWithdrawRequest.SetMsgRef(AppUtil.GenerateNumber());
            orderWithdrawRequest.SetUserRequest(UserData.Instance.GetUserID());
            orderWithdrawRequest.SetRequestType("r");

            RuleOrderWithdrawField orderWithdrawField = new RuleOrderWithdrawField();
            orderWithdrawField.SetOrderId(orderID);

            orderWithdrawRequest.SetFieldData(orderWithdrawField);

            return orderWithdrawRequest.MsgToString();
        }

        /// <summary>
        /// The session comes from the argument rather than from UserData, so the caller decides
        /// which session is sent. The header's user ID still comes from UserData.Instance, and the
        /// old and new passwords go into the field as given.
        /// </summary>
        public static string GetChangePassword1RequestMessage(string userSession, string oldPassword, string newPassword)
        {
            ChangePassword1Request request = new ChangePassword1Request();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");

            ChangePassword1RequestField pin1ChgRequestField = new ChangePassword1RequestField();
            pin1ChgRequestField.SetUserSession(userSession);
            pin1ChgRequestField.SetOldPassword(oldPassword);
            pin1ChgRequestField.SetNewPassword(newPassword);
            request.SetFieldData(pin1ChgRequestField);

            return request.MsgToString();
        }

        /// <summary>
        /// Same layout as GetChangePassword1RequestMessage, differing only in the request and field
        /// types used.
        /// </summary>
        public static string GetChangePassword2RequestMessage(string userSession, string oldPassword, string newPassword)
        {
            ChangePassword2Request request = new ChangePassword2Request();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");

            ChangePassword2RequestField pin2ChgRequestField = new ChangePassword2RequestField();
            pin2ChgRequestField.SetUserSession(userSession);
            pin2ChgRequestField.SetOldPassword(oldPassword);
            pin2ChgRequestField.SetNewPassword(newPassword);
            request.SetFieldData(pin2ChgRequestField);

            return request.MsgToString();
        }

        public static string GetHistOrderRuleRequestMessage(string stock, string fromDate, string toDate, out string lastMessageRef)
        {
            // The reference is generated and written to lastMessageRef before the request is
            // built. The value set on the request and the one the caller gets back are therefore
            // the same.
            lastMessageRef = AppUtil.GenerateNumber();

            HistOrderRuleRequest histOrderRuleRequest = new HistOrderRuleRequest();
            histOrderRuleRequest.SetMsgRef(lastMessageRef);
            histOrderRuleRequest.SetUserRequest(UserData.Instance.GetUserID());
            histOrderRuleRequest.SetRequestType("r");

            HistOrderRuleRequestField histOrderRuleRequestField = new HistOrderRuleRequestField();
            // The stock and date strings are stored as received, with no parsing or range check
            // here.
            histOrderRuleRequestField.SetStock(stock);
            histOrderRuleRequestField.SetFromDate(fromDate);
            histOrderRuleRequestField.SetToDate(toDate);

            histOrderRuleRequest.SetFieldData(histOrderRuleRequestField);

            return histOrderRuleRequest.MsgToString();
        }

        public static string GetHistOrderRuleListRequestMessage(string orderRuleID, string orderDate, out string lastMessageRef)
        {
            // Uses the same out-reference pattern as GetHistOrderRuleRequestMessage, with the rule
            // ID and order date as plain strings.
            lastMessageRef = AppUtil.GenerateNumber();

            HistOrderRuleListRequest histOrderRuleListRequest = new HistOrderRuleListRequest();
            histOrderRuleListRequest.SetMsgRef(lastMessageRef);
            histOrderRuleListRequest.SetUserRequest(UserData.Instance.GetUserID());
            histOrderRuleListRequest.SetRequestType("r");

            HistOrderRuleListRequestField histOrderRuleListRequestField = new HistOrderRuleListRequestField();
            histOrderRuleListRequestField.SetOrderRuleID(orderRuleID);
            histOrderRuleListRequestField.SetOrderDate(orderDate);

            histOrderRuleListRequest.SetFieldData(histOrderRuleListRequestField);

            return histOrderRuleListRequest.MsgToString();
        }

        /// <summary>
        /// The caller sets the type code, and the field object is attached with nothing set on it.
        /// </summary>
        public static string GetHolidayListRequestMessage(string reqType)
        {
            HolidayListRequest holidayListRequest = new HolidayListRequest();
            holidayListRequest.SetMsgRef(AppUtil.GenerateNumber());
            holidayListRequest.SetUserRequest(UserData.Instance.GetUserID());
            holidayListRequest.SetRequestType(reqType);

            HolidayListRequestField holidayListField = new HolidayListRequestField();

            holidayListRequest.SetFieldData(holidayListField);

            return holidayListRequest.MsgToString();
        }

        /// <summary>
        /// As with the holiday list, only the header varies with the arguments; the field stays at
        /// its defaults.
        /// </summary>
        public static string GetOrderApprovalListRequestMessage(string reqType)
        {
            OrderApprovalListRequest orderApprovalListRequest = new OrderApprovalListRequest();
            orderApprovalListRequest.SetMsgRef(AppUtil.GenerateNumber());
            orderApprovalListRequest.SetUserRequest(UserData.Instance.GetUserID());
            orderApprovalListRequest.SetRequestType(reqType);

            OrderApprovalListField orderApprovaListField = new OrderApprovalListField();

            orderApprovalListRequest.SetFieldData(orderApprovaListField);

            return orderApprovalListRequest.MsgToString();
        }

        /// <summary>
        /// The reference is not generated here: lastMsgRef is written unchanged, so two calls with
        /// the same value produce requests with the same reference. stockCode defaults to an empty
        /// string, which the field receives when the argument is omitted.
        /// </summary>
        public static string GetPortfolioTradingLimitRequestMessage(string clientID, string clientAccID, string lastMsgRef, string stockCode = "")
        {
            PortfolioTradingLimitRequest tradingLimitReq = new PortfolioTradingLimitRequest();
            tradingLimitReq.SetMsgRef(lastMsgRef);
            tradingLimitReq.SetUserRequest(UserData.Instance.GetUserID());
            tradingLimitReq.SetRequestType("r");

            PortfolioTradingLimitRequestField field = new PortfolioTradingLimitRequestField();
            field.SetClientID(clientID);
            field.SetClientAccID(clientAccID);
            field.SetStockCode(stockCode);

            tradingLimitReq.SetFieldData(field);
            return tradingLimitReq.MsgToString();
        }

        /// <summary>
        /// Takes the caller's reference, like the trading-limit builder, but sends only the client
        /// and account IDs.
        /// </summary>
        public static string GetPortfolioDetailRequestMessage(string clientID, string clientAccID, string lastMsgRef)
        {
            PortfolioDetailRequest req = new PortfolioDetailRequest();
            req.SetMsgRef(lastMsgRef);
            req.SetUserRequest(UserData.Instance.GetUserID());
            req.SetRequestType("r");

            PortfolioDetailRequestField fld = new PortfolioDetailRequestField();
            fld.SetClientID(clientID);
            fld.SetClientAccID(clientAccID);

            req.SetFieldData(fld);

            return req.MsgToString();
        }

        /// <summary>
        /// Same shape as GetPortfolioDetailRequestMessage, differing only in the request and field
        /// types.
        /// </summary>
        public static string GetPortfolioGroupInfoRequestMessage(string clientID, string clientAccID, string lastMsgRef)
        {
            PortfolioGroupInfoRequest req = new PortfolioGroupInfoRequest();
            req.SetMsgRef(lastMsgRef);
            req.SetUserRequest(UserData.Instance.GetUserID());
            req.SetRequestType("r");

            PortfolioGroupInfoRequestField fld = new PortfolioGroupInfoRequestField();
            fld.SetClientID(clientID);
            fld.SetClientAccID(clientAccID);

            req.SetFieldData(fld);

            return req.MsgToString();
        }

        /// <summary>
        /// Produces the same request type and fields as GetHistOrderRuleListRequestMessage. The
        /// difference is that the reference comes from lastMsgRef instead of being generated and
        /// returned.
        /// </summary>
        public static string GetHistOrderListRequestMessage(string orderRuleID, string orderDate, string lastMsgRef)
        {
            HistOrderRuleListRequest histOrderRuleListRequest = new HistOrderRuleListRequest();
            histOrderRuleListRequest.SetMsgRef(lastMsgRef);
            histOrderRuleListRequest.SetUserRequest(UserData.Instance.GetUserID());
            histOrderRuleListRequest.SetRequestType("r");

            HistOrderRuleListRequestField histOrderRuleListRequestField = new HistOrderRuleListRequestField();
            histOrderRuleListRequestField.SetOrderRuleID(orderRuleID);
            histOrderRuleListRequestField.SetOrderDate(orderDate);

            histOrderRuleListRequest.SetFieldData(histOrderRuleListRequestField);

            return histOrderRuleListRequest.MsgToString();
        }

        /// <summary>
        /// Takes no arguments, so the header is the only variable content and the field object is
        /// left empty.
        /// </summary>
        public static string GetLinkRequestMessage()
        {
            LinkRequest request = new LinkRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");

            LinkRequestField linkRequestField = new LinkRequestField();

            request.SetFieldData(linkRequestField);

            return request.MsgToString();
        }

        public static string GetPortfolioStockInfoRequestMessage(string clientID, string clientAccID, string stock, out string lastMsgRef)
        {
            // Generates the reference and returns it through lastMsgRef before building, like the
            // hist-order builders. The client, account and stock strings fill the field.
            lastMsgRef = AppUtil.GenerateNumber();
            PortfolioStockInfoRequest stockInfoReq = new PortfolioStockInfoRequest();
            stockInfoReq.SetMsgRef(lastMsgRef);
            stockInfoReq.SetUserRequest(UserData.Instance.GetUserID());
            stockInfoReq.SetRequestType("r");

            PortfolioStockInfoRequestField field = new PortfolioStockInfoRequestField();
            field.SetClientID(clientID);
            field.SetClientAccID(clientAccID);
            field.SetStock(stock);

            stockInfoReq.SetFieldData(field);
            return stockInfoReq.MsgToString();
        }

        /// <summary>
        /// Here the out reference is the first parameter, unlike the other out-returning builders.
        /// It is still generated before the request is built, so both hold the same value.
        /// </summary>
        public static string GetClientPositionRequestMessage(out string lastMessageRef, string clientAccountType, string strTradingLimitMethod, string lqRatioRule)
        {
            lastMessageRef = AppUtil.GenerateNumber();
            ClientPositionRequest clientPositionRequest = new ClientPositionRequest();
            clientPositionRequest.SetMsgRef(lastMessageRef);
            clientPositionRequest.SetUserRequest(UserData.Instance.GetUserID());
            clientPositionRequest.SetRequestType("r");

            ClientPositionRequestField field = new ClientPositionRequestField();
            // This field type is filled through properties rather than Set methods, and the three
            // strings are passed through without checks.
            field.AccountType = clientAccountType;
            field.TradeLimitMethod = strTradingLimitMethod;
            field.RatioLqRule = lqRatioRule;

            clientPositionRequest.SetFieldData(field);

            return clientPositionRequest.MsgToString();
        }
    }
}
