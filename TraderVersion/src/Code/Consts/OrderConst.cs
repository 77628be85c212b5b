/*
 * Groups the constants the trading client uses for orders and account data into nested classes,
 * one family of values per class. Most families map field names to decimal-string keys numbered
 * from "0" with no gaps, so each key is unique inside its class. The same key string recurs across
 * classes with unrelated meanings. A few families instead hold int codes for order side, board,
 * session type and send target, and one holds single-letter account codes. Every member is const,
 * so each value is copied into the calling code when that code compiles.
 */
namespace TraderVersion.Code.Consts
{
    /// <summary>
    /// Only an outer container with no members of its own. Each family must be reached through its
    /// nested class name, for example OrderConst.ORDER_LIST_FIELD_NO.PRICE, because the same member
    /// name carries different values in different families.
    /// </summary>
    public class OrderConst
    {
        /// <summary>
        /// Nine keys, "0" through "8". The two bank groups are laid out in parallel: name, account
        /// number and beneficiary name are "3" to "5" for bank 1 and "6" to "8" for bank 2, so each
        /// bank 2 key is the bank 1 key plus 3.
        /// </summary>
        public class UClientDetailMessage
        {
            public const string Z_TAG_USER_ID = "0";
            public const string Z_TAG_USER_ACCOUNT_ID = "1";
            public const string Z_TAG_EMAIL = "2";
            public const string Z_TAG_BANK_1_NAME = "3";
            public const string Z_TAG_BANK_1_ACCOUNT_NO = "4";
            public const string Z_TAG_BANK_1_BENEFICIARY_NAME = "5";
            public const string Z_TAG_BANK_2_NAME = "6";
            public const string Z_TAG_BANK_2_ACCOUNT_NO = "7";
            public const string Z_TAG_BANK_2_BENEFICIARY_NAME = "8";
        }

        /// <summary>
        /// Eighteen keys, "0" through "17". Like the other U-prefixed classes this is a plain
        /// non-static class, but it holds only constants, so creating an instance gives access to
        /// nothing.
        /// </summary>
        public class UClientParameterMessage
        {
            public const string Z_TAG_USER_ID = "0";
            public const string Z_TAG_ALLOW_LOGIN_MOCK = "1";
            public const string Z_TAG_SESSION_MINUTE_TIME = "2";
            public const string Z_TAG_APPROVE_OFFLINE_ACTION = "3";
            public const string Z_TAG_ALLOW_NOTIF_MARGIN = "4";
            public const string Z_TAG_CAN_SPLIT_MATCH_ORDER = "5";
            public const string Z_TAG_MAX_SPLIT_ORDER = "6";
            public const string Z_TAG_ALLOW_AUTO_SPLIT = "7";
            public const string Z_TAG_MAX_ORDER_AUTO_SPLIT = "8";
            public const string Z_TAG_MAX_ORDER_RG_SHARES = "9";
            public const string Z_TAG_EXIT_ORDER_AFTER_CONFIRM = "10";
            public const string Z_TAG_CONFIRM_ORDER_AFTER_INPUT = "11";
            public const string Z_TAG_CONFIRM_AFTER_SENT = "12";
            public const string Z_TAG_MAX_LOT_PER_ORDER = "13";
            public const string Z_TAG_MAX_VALUE_PER_ORDER = "14";
            public const string Z_TAG_ALLOW_BOARD_TN = "15";
            public const string Z_TAG_ALLOW_NORMALIZE_ORDER = "16";
            public const string Z_TAG_TS_MODE = "17";
        }

        /// <summary>
        /// Fifteen keys, "0" through "14". Z_TAG_EMAIL here is "11", while the same name in
        /// UClientDetailMessage is "2", so the class name decides which field is meant.
        /// </summary>
        public class UClientAccountInfoDetailMessage
        {
            public const string Z_TAG_USER_ID = "0";
            public const string Z_TAG_USER_NAME = "1";
            public const string Z_TAG_USER_FULL_NAME = "2";
            public const string Z_TAG_ACCOUNT_ID = "3";
            public const string Z_TAG_ACCOUNT_TYPE = "4";
            public const string Z_TAG_USER_STATUS = "5";
            public const string Z_TAG_SALES_PERSON = "6";
            public const string Z_TAG_OFFICE = "7";
            public const string Z_TAG_FIXPHONE = "8";
            public const string Z_TAG_MOBILEPHONE = "9";
            public const string Z_TAG_FAX = "10";
            public const string Z_TAG_EMAIL = "11";
            public const string Z_TAG_INVESTOR = "12";
            public const string Z_TAG_BANK_RDN_INFO = "13";
            public const string Z_TAG_SALES_FULL_NAME = "14";
        }

        /// <summary>
        /// Twenty-eight keys, "0" through "27". Several names recur in UPortfolioDetailMessageB
        /// with other numbers: Z_TAG_DEPOSIT is "2" here but "10" there, Z_TAG_AC_TX is "22" here
        /// but "9" there, and Z_TAG_BUY_TODAY is "26" here but "5" there.
        /// </summary>
        public class UPortfolioDetailMessage
        {
            public const string Z_TAG_USER_ID = "0";
            public const string Z_TAG_ACCOUNT_ID = "1";
            public const string Z_TAG_DEPOSIT = "2";
            public const string Z_TAG_AC = "3";
            public const string Z_TAG_BUY = "4";
            public const string Z_TAG_SELL = "5";
            public const string Z_TAG_NET_AC = "6";
            public const string Z_TAG_BID = "7";
            public const string Z_TAG_OFFER = "8";
            public const string Z_TAG_SHORT_OFFER = "9";
            public const string Z_TAG_SHORT_SELL = "10";
            public const string Z_TAG_PROFIT = "11";
            public const string Z_TAG_STOCK_VAL = "12";
            public const string Z_TAG_HAIRCUT_VAL = "13";
            public const string Z_TAG_UNREALIZED = "14";
            public const string Z_TAG_LQVALMP = "15";
            public const string Z_TAG_LQVALCP = "16";
            public const string Z_TAG_OVER_LIMIT = "17";
            public const string Z_TAG_TOPUP = "18";
            public const string Z_TAG_FORCE_SELL = "19";
            public const string Z_TAG_TRADE_LIMIT = "20";
            public const string Z_TAG_BANK_INFO = "21";
            public const string Z_TAG_AC_TX = "22";
            public const string Z_TAG_BANK_COMPANY = "23";
            public const string Z_TAG_MARKET_VALUE = "24";
            public const string Z_TAG_VALCP = "25";
            public const string Z_TAG_BUY_TODAY = "26";
            public const string Z_TAG_SELL_TODAY = "27";
        }

        /// <summary>
        /// Twenty-one keys, "0" through "20". Only user ID "0" and account ID "1" match
        /// UPortfolioDetailMessage; from "2" on, each number names a different field in the two
        /// classes.
        /// </summary>
        public class UPortfolioDetailMessageB
        {
            public const string Z_TAG_USER_ID = "0";
            public const string Z_TAG_ACCOUNT_ID = "1";
            public const string Z_TAG_BEGIN_BALANCE_AC = "2";
            public const string Z_TAG_BID_TODAY = "3";
            public const string Z_TAG_OFFER_TODAY = "4";
            public const string Z_TAG_BUY_TODAY = "5";
            public const string Z_TAG_SELL_TODAY = "6";
            public const string Z_TAG_COMMISSION = "7";
            public const string Z_TAG_CAPITAL_TAX = "8";
            public const string Z_TAG_AC_TX = "9";
            public const string Z_TAG_DEPOSIT = "10";
            public const string Z_TAG_SALDO_RDI = "11";
            public const string Z_TAG_T1BUY = "12";
            public const string Z_TAG_T2BUY = "13";
            public const string Z_TAG_TOPUP_DAYS = "14";
            public const string Z_TAG_T1SELL = "15";
            public const string Z_TAG_T2SELL = "16";
            public const string Z_TAG_WITHDRAW = "17";
            public const string Z_TAG_T2DUE = "18";
            public const string Z_TAG_OPEN_SHORT = "19";
            public const string Z_TAG_DONE_SHORT = "20";
        }

        /// <summary>
        /// Eleven keys, "0" through "10". The owner is keyed as Z_TAG_CLIENT_ID rather than
        /// Z_TAG_USER_ID. The margin, top-up and forced-sell ratios sit at "8" to "10" here, but
        /// the same three names sit at "7" to "9" in UPortfolioTradingLimitMessage.
        /// </summary>
        public class UPortfolioClientPositionMessage
        {
            public const string Z_TAG_CLIENT_ID = "0";
            public const string Z_TAG_CLIENT_ACCOUNT_ID = "1";
            public const string Z_TAG_CLIENT_ACCOUNT_NAME = "2";
            public const string Z_TAG_OFFICE_ID = "3";
            public const string Z_TAG_CASH_END_BALANCE = "4";
            public const string Z_TAG_LQ_VALUE = "5";
            public const string Z_TAG_MP_VALUE = "6";
            public const string Z_TAG_CLIENT_NAME = "7";
            public const string Z_TAG_MARGIN_RATIO = "8";
            public const string Z_TAG_TOPUP_RATIO = "9";
            public const string Z_TAG_FORCED_SELL_RATIO = "10";
        }

        /// <summary>
        /// Twenty-two keys, "0" through "21". Keys "15" to "18" hold TN-named counterparts of the
        /// share counts at "4" to "7". They come in the order bid, offer, buy, sell, not buy, sell,
        /// bid, offer, so the offset between a field and its counterpart is not constant.
        /// </summary>
        public class UPortfolioStockInfoMessage
        {
            public const string Z_TAG_USER_ID = "0";
            public const string Z_TAG_ACCOUNT_ID = "1";
            public const string Z_TAG_STOCK_CODE = "2";
            public const string Z_TAG_BALANCE_SHARES = "3";
            public const string Z_TAG_BUY_TODAY_SHARES = "4";
            public const string Z_TAG_SELL_TODAY_SHARES = "5";
            public const string Z_TAG_BID_TODAY_SHARES = "6";
            public const string Z_TAG_OFFER_TODAY_SHARES = "7";
            public const string Z_TAG_MARKET_PRICE = "8";
            public const string Z_TAG_CLOSE_PRICE = "9";
            public const string Z_TAG_AVG_PRICE = "10";
            public const string Z_TAG_LIQUIDITY = "11";
            public const string Z_TAG_HAIRCUT = "12";
            public const string Z_TAG_SHARE_PER_LOT = "13";
            public const string Z_TAG_LPP = "14";
            public const string Z_TAG_BID_TN_TODAY_SHARES = "15";
            public const string Z_TAG_OFFER_TN_TODAY_SHARES = "16";
            public const string Z_TAG_BUY_TN_TODAY_SHARES = "17";
            public const string Z_TAG_SELL_TN_TODAY_SHARES = "18";
            public const string Z_TAG_COMMISSION = "19";
            public const string Z_TAG_CAPITAL_GAIN_TAX = "20";
            public const string Z_TAG_SCRIPT = "21";
        }

        /// <summary>
        /// Twenty-one keys, "0" through "20". Z_TAG_RATIO_MP is "12" both here and in
        /// UPortfolioClientNotificationMessage. Z_TAG_RATIO_LQ, however, is "13" here and "11"
        /// there, so it follows MP in this class and precedes it in the other.
        /// </summary>
        public class UPortfolioTradingLimitMessage
        {
            public const string Z_TAG_USER_ID = "0";
            public const string Z_TAG_ACCOUNT_ID = "1";
            public const string Z_TAG_TRADING_LIMIT_METHOD = "2";
            public const string Z_TAG_CASH_MARGIN = "3";
            public const string Z_TAG_STOCK_MARGIN = "4";
            public const string Z_TAG_MIN_TRADE_LIMIT = "5";
            public const string Z_TAG_ADJUSTED_LIMIT = "6";
            public const string Z_TAG_MARGIN_RATIO = "7";
            public const string Z_TAG_TOPUP_RATIO = "8";
            public const string Z_TAG_FORCED_SELL_RATIO = "9";
            public const string Z_TAG_CREDIT_LIMIT = "10";
            public const string Z_TAG_TRADING_LIMIT = "11";
            public const string Z_TAG_RATIO_MP = "12";
            public const string Z_TAG_RATIO_LQ = "13";
            public const string Z_TAG_FORCED_SELL = "14";
            public const string Z_TAG_MAX_TRADE_LIMIT = "15";
            public const string Z_TAG_TOPUP_LQ = "16";
            public const string Z_TAG_FORCED_SELL_LQ = "17";
            public const string Z_TAG_CURRENT_RATIO = "18";
            public const string Z_TAG_POTENSIAL_RATIO = "19";
            public const string Z_TAG_LQ_VALUE = "20";
        }

        /// <summary>
        /// Thirteen keys, "0" through "12". The client ID "0" and client name "1" come before the
        /// account fields "2" to "4", while in UPortfolioClientPositionMessage the client name sits
        /// at "7".
        /// </summary>
        public class UPortfolioClientNotificationMessage
        {
            public const string Z_TAG_CLIENT_ID = "0";
            public const string Z_TAG_CLIENT_NAME = "1";
            public const string Z_TAG_CLIENT_ACCOUNT_ID = "2";
            public const string Z_TAG_CLIENT_ACCOUNT_NAME = "3";
            public const string Z_TAG_CLIENT_ACCOUNT_TYPE = "4";
            public const string Z_TAG_NOTIFICATION_TYPE = "5";
            public const string Z_TAG_NOTIFICATION_LEVEL = "6";
            public const string Z_TAG_NOTIFICATION_MESSAGE = "7";
            public const string Z_TAG_CASH_ENDING_BALANCE = "8";
            public const string Z_TAG_MARKET_VALUE = "9";
            public const string Z_TAG_LQ_VALUE = "10";
            public const string Z_TAG_RATIO_LQ = "11";
            public const string Z_TAG_RATIO_MP = "12";
        }

        /// <summary>
        /// This and every family below it is a static class, so it cannot be instantiated, unlike
        /// the U-prefixed classes above. Its nine keys run "0" through "8" without the Z_TAG_
        /// prefix.
        /// </summary>
        public static class CLIENT_MARGIN_RATIO_FIELD_NO
        {
            public const string CLIENT_ID = "0";
            public const string CLIENT_NAME = "1";
            public const string RUNNING_BALANCE = "2";
            public const string LQ_PORTFOLIO = "3";
            public const string CURRENT_RATIO = "4";
            public const string MARGIN_DAYS = "5";
            public const string MARKET_PORTFOLIO = "6";
            public const string FORCE_SELL = "7";
            public const string MARGIN_RATIO = "8";
        }

        /// <summary>
        /// Four keys, "0" through "3", with mixed-case member names.
        /// </summary>
        public static class FAVOURITE_STOCK_FIELD_NO
        {
            public const string FavID = "0";
            public const string UserID = "1";
            public const string GroupName = "2";
            public const string StockList = "3";
        }

        /// <summary>
        /// Int codes 1 to 4. Buy 1 and sell 2 equal ORDER_SIDE_CODE's values, so those two sides
        /// compare equal across the classes. Amend 3 and withdraw 4 have no member in
        /// ORDER_SIDE_CODE.
        /// </summary>
        public static class FORM_ORDER_SIDE
        {
            public const int SIDE_BUY = 1;
            public const int SIDE_SELL = 2;
            public const int SIDE_AMEND = 3;
            public const int SIDE_WITHDRAW = 4;
        }

        /// <summary>
        /// Int codes 0, 1 and 2. ORDER_LIST_FIELD_NO.BOARD_CODE is the string key "13", a different
        /// kind of constant from these int values.
        /// </summary>
        public static class ORDER_BOARD_CODE
        {
            public const int BOARD_RG = 0;
            public const int BOARD_TN = 1;
            public const int BOARD_NG = 2;
        }

        /// <summary>
        /// Each int code has a matching display string: DAY 0 with "Day", SESSION 1 with "Session"
        /// and NEGO 2 with "Nego". The class has no lookup between them, so code that turns a code
        /// into text must pair them itself.
        /// </summary>
        public static class ORDER_TYPE_SESSION
        {
            public const int DAY = 0;
            public const string DAY_TEXT = "Day";
            public const int SESSION = 1;
            public const string SESSION_TEXT = "Session";
            public const int NEGO = 2;
            public const string NEGO_TEXT = "Nego";
        }

        /// <summary>
        /// Codes start at 200 and skip 202: DAY 200, SESSION 201, FAK 203, FOK 204. None overlaps
        /// the 0 to 2 values of ORDER_TYPE_LIMIT or ORDER_TYPE_SESSION, so an int from this class
        /// is distinct from theirs by value alone.
        /// </summary>
        public static class ORDER_TYPE_MARKET
        {
            public const int DAY = 200;
            public const int SESSION = 201;
            public const int FAK = 203;
            public const int FOK = 204;
        }

        /// <summary>
        /// DAY 0 and SESSION 1 equal ORDER_TYPE_SESSION.DAY and ORDER_TYPE_SESSION.SESSION, so the
        /// two classes cannot be told apart by value. There is no member here matching NEGO 2.
        /// </summary>
        public static class ORDER_TYPE_LIMIT
        {
            public const int DAY = 0;
            public const int SESSION = 1;
        }

        public static class ORDER_SIDE_CODE
        {
            public const int SIDE_BUY = 1;
            public const int SIDE_SELL = 2;

        }

        /// <summary>
        /// Two int codes, 0 and 1. ORDER_LIST_FIELD_NO.IN_BASKET is the string key "34", not this
        /// int value 1, despite the shared name.
        /// </summary>
        public static class ORDER_SEND_TO
        {
            public const int JONEC = 0;
            public const int IN_BASKET = 1;

        }

        /// <summary>
        /// Twenty keys, "0" through "19", each used once.
        /// </summary>
        public static class HIST_ORDER_RULE_FIELD_NO
        {
            public const string Id = "0";
            public const string Stock = "1";
            public const string Side = "2";
            public const string Price = "3";
            public const string PriceRule = "4";
            public const string QtyLot = "5";
            public const string CustomerName = "6";
            public const string InputBy = "7";
            /// <summary>
            /// Declared out of numeric order: OrderSession is "9" and the next line's Board is "8",
            /// so counting lines top-down would swap these two.
            /// </summary>
            public const string OrderSession = "9";
            public const string Board = "8";
            public const string QtySplit = "10";
            public const string RuleDate = "11";
            public const string RuleExpiredDate = "12";
            public const string MatchTime = "13";
            /// <summary>
            /// The same kind of swap: WithdrawTime "15" is listed before UserWithdrawName "14".
            /// </summary>
            public const string WithdrawTime = "15";
            public const string UserWithdrawName = "14";
            public const string ClientAccountID = "16";
            public const string AmendTime = "17";
            public const string UserAmendName = "18";
            public const string NextOrderRuleID = "19";
        }

        /// <summary>
        /// Two keys: "0" for the date and "1" for its description.
        /// </summary>
        public static class HOLIDAY_LIST_FIELD_NO
        {
            public const string DATE = "0";
            public const string HOLIDAY_DESCRIPTION = "1";
        }

        /// <summary>
        /// Single lower-case letters rather than numeric keys. String == in C# compares ordinally
        /// and case-sensitively, so "I" would not equal INDONESIA.
        /// </summary>
        public static class ORDER_ACCOUNT
        {
            public const string INDONESIA = "i";
            public const string ASING = "a";
            public const string SENDIRI = "s";
        }

        /// <summary>
        /// Seventy-nine keys, "0" through "78", with no gaps, so the next free key is "79". Because
        /// the keys are strings, sorting them as text puts "10" ahead of "2"; ordering by position
        /// needs the value parsed as a number first.
        /// </summary>
        public static class ORDER_LIST_FIELD_NO
        {
            public const string ORDER_ID = "0";
            public const string CLIENT_USERNAME = "1";
            public const string SECURITY_CODE = "2";
            public const string BROKER_CODE = "3";
            public const string ORDER_GROUP_ID = "4";
            public const string SALES_CODE = "5";
            public const string ORDER_DATE = "6";
            public const string ORDER_TIME = "7";
            public const string JATS_ORDER_TIME = "8";
            public const string JATS_ORDER_NO = "9";
            public const string SIDE = "10";
            public const string ORDER_STATUS = "11";
            public const string ORDER_SESSION = "12";
            public const string BOARD_CODE = "13";
            public const string QTY_SHARES = "14";
            public const string PRICE = "15";
            public const string HANDL_INST = "16";
            public const string BROKER_REF = "17";
            public const string LAST_UPDATE = "18";
            public const string PREV_ORDER_ID = "19";
            public const string MSG_STATUS = "20";
            public const string QTY_SHARES_MATCH = "21";
            public const string APPROVED_BY = "22";
            public const string APPROVED_DATE = "23";
            public const string APPROVED_TIME = "24";
            public const string USER_AMEND = "25";
            public const string USER_WITHDRAW = "26";
            public const string USER_SPLIT = "27";
            public const string TRADING_LIMIT = "28";
            public const string STOCK_BALANCE = "29";
            public const string PRICE_MATCH = "30";
            public const string SHORT_SELL = "31";
            public const string PREV_JATS_ORDER_NO = "32";
            public const string ORDER_ID_PARTNER = "33";
            public const string IN_BASKET = "34";
            public const string WITHDRAW_SENDTIME = "35";
            public const string WITHDRAW_ARRIVETIME = "36";
            public const string AMEND_SENDTIME = "37";
            public const string AMEND_ARRIVETIME = "38";
            public const string LAST_MATCH_TIME = "39";
            public const string SPLIT_QTY = "40";
            public const string USER_TYPE = "41";
            public const string NEXT_JATS_ORDER_NO = "42";
            public const string NEXT_ORDER_ID = "43";
            public const string SHARE_PER_LOT = "44";
            public const string MARKET_TYPE = "45";
            public const string CURRENCY = "46";
            public const string PREV_DONE_VOL = "47";
            public const string LIQUIDITY = "48";
            public const string CURRENT_RATIO = "49";
            public const string OFFICE_ID = "50";
            public const string SALES_PERSON_ID = "51";
            public const string CONTROLLER_ID = "52";
            public const string DEALER_ID = "53";
            public const string SEND_TIME = "54";
            public const string CLIENT_IP = "55";
            public const string CLIENT_LOCAL_IP = "56";
            public const string CLIENT_COMP_INFO = "57";
            public const string INPUT_BY = "58";
            public const string PREOPENING = "59";
            public const string GLOBAL_ORDER_ID = "60";
            public const string OPEN_TIME = "61";
            public const string MARKET_REF = "62";
            public const string NEED_APPROVE_BY = "63";
            public const string INVESTOR_ID = "64";
            public const string ORDER_RULE_ID = "65";
            public const string USER_ACCOUNT_ID = "66";
            public const string ACCOUNT = "67";
            public const string USER_REJECT = "68";
            public const string USER_EXECUTOR = "69";
            public const string CLIENT_ID = "70";
            public const string QTY_SHARES_TRADE_DONE = "71";
            public const string SETTLE_DATE = "72";
            public const string INSTRUCTION = "73";
            public const string CLIENT_ACCOUNT_NAME = "74";
            public const string FLAG_1 = "75";
            public const string ORDER_SOURCE = "76";
            public const string CLIENT_FULL_NAME = "77";
            public const string TS_MODE = "78";
        }

        /// <summary>
        /// Shares many field names with HIST_ORDER_RULE_FIELD_NO but not their numbers.
        /// OrderSession is "5" here and "9" there, and BoardCode is "6" here while Board is "8"
        /// there. WithdrawTime and UserWithdrawName are "14" and "15" here, the reverse of that
        /// class. Both agree from ClientAccountID "16" through NextOrderRuleID "19".
        /// </summary>
        public static class RULE_ORDER_LIST_FIELD_NO
        {
            public const string OrderRuleID = "0";
            public const string CustomerName = "1";
            public const string SecurityCode = "2";
            public const string InputBy = "3";
            public const string Side = "4";
            public const string OrderSession = "5";
            public const string BoardCode = "6";
            public const string QtyLot = "7";
            public const string Price = "8";
            public const string SplitQty = "9";
            public const string PriceRule = "10";
            public const string RuleDate = "11";
            public const string RuleExpDate = "12";
            public const string RuleMatchTime = "13";
            public const string WithdrawTime = "14";
            public const string UserWithdrawName = "15";
            public const string ClientAccountID = "16";
            public const string AmendTime = "17";
            public const string UserAmendName = "18";
            public const string NextOrderRuleID = "19";
        }

        /// <summary>
        /// Twenty-five keys, "0" through "24". Names shared with ORDER_LIST_FIELD_NO take other
        /// numbers here: ORDER_ID is "11" rather than "0", PRICE "8" rather than "15", SIDE "13"
        /// rather than "10", and JATS_ORDER_NO "6" rather than "9".
        /// </summary>
        public static class TRADE_LIST_FIELD_NO
        {
            public const string TRADE_ID = "0";
            public const string TRADE_DATE = "1";
            public const string TRADE_TIME = "2";
            public const string JATS_TRADE_TIME = "3";
            public const string TRADE_STATUS = "4";
            public const string JATS_TRADE_NO = "5";
            public const string JATS_ORDER_NO = "6";
            public const string REF_BROKER_CODE = "7";
            public const string PRICE = "8";
            public const string QTY_SHARES = "9";
            public const string QTY_LEAVES = "10";
            public const string ORDER_ID = "11";
            public const string CUSTOMER_ID = "12";
            public const string SIDE = "13";
            public const string BOARD_CODE = "14";
            public const string INPUT_BY = "15";
            public const string STOCK = "16";
            public const string TYPE = "17";
            public const string USER_EXECUTOR = "18";
            public const string CUSTOMER_ID_NAME = "19";
            public const string INPUT_BY_NAME = "20";
            public const string USER_EXEC_NAME = "21";
            public const string CLIENT_ACC_NAME = "22";
            public const string CLIENT_ACC_TYPE = "23";
            public const string USER_FULL_NAME = "24";
        }

        /// <summary>
        /// Eleven keys, "0" through "10". The two limits follow one pattern, each Z_TAG_LIMIT_n
        /// directly followed by its Z_TAG_USE_LIMIT_n, at "7"/"8" and "9"/"10".
        /// </summary>
        public static class TRADING_LIMIT_FIELD_NO
        {
            public const string Z_TAG_BROKER_ID = "0";
            public const string Z_TAG_SEQUENCE_NUM = "1";
            public const string Z_TAG_CURRENCY = "2";
            public const string Z_TAG_DESCRIPTION = "3";
            public const string Z_TAG_OPEN_CASH_BALANCE = "4";
            public const string Z_TAG_CURRENT_CASH_POSITION = "5";
            public const string Z_TAG_PLANNED_CASH_POSITION = "6";
            public const string Z_TAG_LIMIT_1 = "7";
            public const string Z_TAG_USE_LIMIT_1 = "8";
            public const string Z_TAG_LIMIT_2 = "9";
            public const string Z_TAG_USE_LIMIT_2 = "10";
        }
    }
}
