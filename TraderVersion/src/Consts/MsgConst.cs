/*
 * Holds the string, char and int codes used to build and read message fields, along with a few
 * lookups that turn those codes into display text. Every field is a compile-time constant, grouped
 * by topic into nested classes. GetIndexCodeDes, GetRemarkInfoTypeFormText, GetOrderStatusText and
 * GetTradeBSTypeText translate codes, and each returns an empty string for any non-null input it
 * does not recognise. OrderStatusFilter tests the text codes that GetOrderStatusText produces, so
 * a numeric status must be converted to its text before it is checked for amend, withdraw or send.
 * No state is kept, and every method shown is static.
 */
using System;
using System.Collections.Generic;

namespace TraderVersion.Consts
{
    /// <summary>
    /// Every field is const, so its value is copied into each calling assembly when that assembly
    /// compiles. Changing a value here therefore means rebuilding those assemblies as well. Related
    /// codes live in nested classes and are reached by two-part names such as
    /// MsgConst.OrderStatus.ORDER_STATUS_NEW.
    /// </summary>
    public class MsgConst
    {
        /// <summary>
        /// Separators
        /// </summary>
        public const String MESSAGE_MAIN_SEPARATOR = "|";
        /// <summary>
        /// The char twin carries the same '|' for APIs that take a char, such as
        /// String.Split(char[]). It must stay equal to the string form, or joining and splitting
        /// would disagree. For example, "A|B|C" split on it gives three fields.
        /// </summary>
        public const char MESSAGE_MAIN_SEPARATOR_CHAR = '|';

        /// <summary>
        /// Message App Identity
        /// </summary>
        public const String LOGIN_CENTER_APP_IDENTITY = "lc";

        /// <summary>
        /// Stock Broker Summary List Type Summary FlagType
        /// </summary>
        public const String MSG_STOCK_BROKER_SUMMARY_TYPE_BUY = "B";
        /// <summary>
        /// The buy and sell flags use the same "B" and "S" letters as the order-side export values
        /// and the TradeBSType texts below. Each group is a separate constant, so changing one does
        /// not change the others.
        /// </summary>
        public const String MSG_STOCK_BROKER_SUMMARY_TYPE_SELL = "S";

        /// <summary>
        /// Stock Bid Offer Type
        /// </summary>
        public const String MSG_BID_OFFER_TYPE_BID = "BD";
        /// <summary>
        /// Bid and offer are two-letter codes, unlike the one-letter side flags, so a field holding
        /// them has to be compared as a whole string.
        /// </summary>
        public const String MSG_BID_OFFER_TYPE_OFFER = "OF";

        /// <summary>
        /// Flag Type
        /// </summary>
        public const String MSG_FLAG_TYPE_INSERT = "I";
        /// <summary>
        /// The insert, update and delete flags are single upper-case letters. "D" also appears as
        /// an export order status below, so the meaning of a letter depends on which field it came
        /// from.
        /// </summary>
        public const String MSG_FLAG_TYPE_UPDATE = "U";
        public const String MSG_FLAG_TYPE_DELETE = "D";

        /// <summary>
        /// List indentity
        /// </summary>
        public const String MSG_LIST_IDENTITY_START = "0";
        /// <summary>
        /// The start and end markers are the strings "0" and "1", not ints, so they compare against
        /// the raw text of a field.
        /// </summary>
        public const String MSG_LIST_IDENTITY_END = "1";

        /// <summary>
        /// Message Market type
        /// </summary>
        public const String MSG_MARKET_TYPE_REGULAR = "RG";	// Regular
        public const String MSG_MARKET_TYPE_TUNAI = "TN";	// Tunai
        public const String MSG_MARKET_TYPE_NEGOTIATION = "NG";	// Negotiation
        /// <summary>
        /// "ALL" has three letters while the market types above have two, so a check on this field
        /// must not assume a fixed width.
        /// </summary>
        public const String MSG_MARKET_TYPE_ALL = "ALL";		// All Market Type
        /// <summary>
        /// The wildcard "*" and the market-type value "ALL" above are distinct strings, and neither
        /// matches the other.
        /// </summary>
        public const String MSG_FIELD_ALL = "*";             // Symbol for All Command

        /// <summary>
        /// Reference Value for Export
        /// </summary>
        public const String SZREF_IDX_RECORDFMTVALUE_ORDER_STATUS_INQUEUE = "Q";
        /// <summary>
        /// The export order statuses are single upper-case letters and form their own set, separate
        /// from the OrderStatus texts below. "P" and "C" occur in both sets, while "Q" and "D"
        /// occur only here.
        /// </summary>
        public const String SZREF_IDX_RECORDFMTVALUE_ORDER_STATUS_DONE = "D";
        public const String SZREF_IDX_RECORDFMTVALUE_ORDER_STATUS_PARTIALMATCH = "P";
        public const String SZREF_IDX_RECORDFMTVALUE_ORDER_STATUS_CANCEL = "C";

        /// <summary>
        /// Upper-case "B" and "S" and lower-case "b" and "o" below differ only by case. These codes
        /// must therefore be compared case-sensitively, which String.Equals and a string switch do
        /// by default.
        /// </summary>
        public const String SZREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_BUY = "B";
        public const String SZREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_SELL = "S";
        public const String SZREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_STILL_BID = "b";
        public const String SZREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_STILL_OFFER = "o";
        /// <summary>
        /// "-" marks the undefined side and is also the string value of MSG_CHANGE_PRICE_DOWN
        /// below.
        /// </summary>
        public const String SZREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_UNDEFINED = "-";

        /// <summary>
        /// The int side codes pair one for one with the string codes above: 1 with "B", 2 with "S",
        /// 3 with "b", 4 with "o", and 0 with "-". Buy and sell share the values 1 and 2 with
        /// TradeBSType.
        /// </summary>
        public const int IREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_BUY = 1;
        public const int IREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_SELL = 2;
        public const int IREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_STILL_BID = 3;
        public const int IREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_STILL_OFFER = 4;
        public const int IREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_UNDEFINED = 0;

        /// <summary>
        /// Remark Info
        /// </summary>
        public const String REMARK_INFO_MARGINABLE_DESCRIPTION = "Marginable Securities";
        /// <summary>
        /// These descriptions differ from the form texts in RemarkInfoList; for example,
        /// "Marginable Securities" here against "Marginable Stock" there. The two sets are
        /// separate, so editing one does not carry over to the other.
        /// </summary>
        public const String REMARK_INFO_UNMARGINABLE_DESCRIPTION = "Unmarginable Securities";
        public const String REMARK_INFO_FIRST_BOARD_DESCRIPTION = "Traded on the Primary Board";
        public const String REMARK_INFO_SECONDARY_BOARD_DESCRIPTION = "Traded on the Secondary Board";
        public const String REMARK_2_DESCRIPTION = "Remark 2 Description";

        /// <summary>
        /// Share Per Lot Type
        /// </summary>
        public const int DEFAULT_SHARE_PER_LOT_VALUE = 100;

        /// <summary>
        /// Symbol for Order Nego Request Order
        /// </summary>
        public const String ORDER_NEGO_REQUEST_ORDER_FLAG_INPUT = "0";
        /// <summary>
        /// Input and confirm are the strings "0" and "1", compared by exact text.
        /// </summary>
        public const String ORDER_NEGO_REQUEST_ORDER_FLAG_CONFIRM = "1";

        /// <summary>
        /// BROKER INFO NEWS TYPE
        /// </summary>
        public const String BROKER_NEWS_TYPE_NEWS = "n";
        /// <summary>
        /// News and announcement are single lower-case letters.
        /// </summary>
        public const String BROKER_NEWS_TYPE_ANNOUNCEMENT = "a";


        /// Word 
        public const String FAVOURITE_STOCK_COMBOBOX_TEXT_ALL = "(ALL)";
        public const String FAVOURITE_STOCK_COMBOBOX_TEXT_PORTFOLIO = "(PORTFOLIO)";

        /// <summary>
        /// The up and down signs are one-character strings. "-" equals the undefined order side
        /// above.
        /// </summary>
        public const string MSG_CHANGE_PRICE_UP = "+";
        public const string MSG_CHANGE_PRICE_DOWN = "-";

        /// <summary>
        /// (char)94 is the caret '^', the same character as
        /// BANK_INFO_CASH_DEPOSIT_CONFIRM_BASIC_SEPARATOR below, typed as a char instead of a
        /// string. If a value is joined with one and split with the other, the two must stay equal.
        /// </summary>
        public const char USER_DETAIL_INFO_SEPARATOR_BANK_INFO = (char)94;

        public const string BANK_INFO_CASH_DEPOSIT_CONFIRM_BASIC_SEPARATOR = "^";
        /// <summary>
        /// "~" is a second separator, distinct from "^". A value can therefore carry both levels,
        /// provided neither character appears inside the data itself.
        /// </summary>
        public const string BANK_INFO_CASH_DEPOSIT_CONFIRM_FROM_TO_SEPARATOR = "~";
        /// <summary>
        /// The transfer and cash words and the from and to words are upper-case whole words,
        /// matched by exact text.
        /// </summary>
        public const string BANK_INFO_CASH_DEPOSIT_CONFIRM_TRANSFER = "TRANSFER";
        public const string BANK_INFO_CASH_DEPOSIT_CONFIRM_CASH = "CASH";
        public const string BANK_INFO_CASH_DEPOSIT_FROM = "FROM";
        public const string BANK_INFO_CASH_DEPOSIT_TO = "TO";

        /// <summary>
        /// Report
        /// </summary>
        public const String REPORT_FILE = "rptf";

        /// <summary>
        /// The inter-field and inner-field separators are the non-printing control characters
        /// U+0004 and U+0003, unlike the visible '|' above.
        /// </summary>
        public const char MESSAGE_TRANS_INTER_FIELD_SPEARATOR = '\u0004';
        public const char MESSAGE_TRANS_INNER_FIELD_SPEARATOR = '\u0003';
        /// <summary>
        /// The favourite-stock list is comma-separated, so an entry containing a comma would be
        /// split in two.
        /// </summary>
        public const char MESSAGE_TRANS_FAV_STOCK_LIST_SEPARATOR = ',';

        /// <summary>
        /// Groups the index codes that GetIndexCodeDes turns into display names. No code is longer
        /// than ten characters. Codes use upper-case letters, digits, '-' and '_'.
        /// </summary>
        public static class IndexCodeList
        {
            public const String COMPOSITE_INDEX = "COMPOSITE";
            public const String AGRICULTURE = "AGRI";
            public const String MINING = "MINING";
            public const String BASIC_INDUSTRY_CHEMICALS = "BASIC-IND";
            public const String MISCELLANEOUS_INDUSTRY = "MISC-IND";
            public const String CONSUMER_GOODS = "CONSUMER";
            public const String PROPERTY_CONSTRUCTION = "PROPERTY";
            public const String INFRASTRUCTURE_UTIL_TRANSPORTATION = "INFRASTRUC";
            public const String FINANCE = "FINANCE";
            public const String TRADE_AND_SERVICE = "TRADE";
            public const String MANUFACTURE = "MANUFACTUR";

            public const String LQ45 = "LQ45";

            public const String JAKARTA_ISLAMIC_INDEX = "JII";

            public const String MAIN_BOARD_INDEX = "MBX";
            public const String DEVELOPMENT_BOARD_INDEX = "DBX";
            /// <summary>
            /// ACCELARATION_BOARD_INDEX holds "ABX", the same value as ABX below. The two names are
            /// interchangeable, and GetIndexCodeDes answers both through its ABX branch.
            /// </summary>
            public const String ACCELARATION_BOARD_INDEX = "ABX";

            public const String KOMPAS100 = "KOMPAS100";

            public const String BISNIS_27 = "BISNIS-27";

            public const String PEFINDO25 = "PEFINDO25";

            public const String SRI_KEHATI = "SRI-KEHATI";

            public const String INDONESIA_SHARIA_STOCK_INDEX = "ISSI";

            public const String ALL_REGULAR_STOCK = "ALLREGULAR";

            /// <summary>
            /// "RGHI", "MUTI" and "WARI" sit in this list alongside the indices. GetIndexCodeDes
            /// names them Right, Mutual Fund and Warrant.
            /// </summary>
            public const String RIGHT = "RGHI";

            public const String MUTUAL_FUND = "MUTI";

            public const String WARRANT = "WARI";

            public const String ABX = "ABX";

            public const String JCI = "JCI";

            public const String IDX30 = "IDX30";

            public const String INFOBANK15 = "INFOBANK15";

            public const String SMINFRA18 = "SMINFRA18";

            public const String MNC36 = "MNC36";

            public const String INVESTOR33 = "INVESTOR33";

            public const String I_GRADE = "I_GRADE";

            public const String IDXSMC_COM = "IDXSMC_COM";

            public const String IDXSMC_LIQ = "IDXSMC_LIQ";

            public const String IDXHIDIV20 = "IDXHIDIV20";

            public const String IDXBUMN20 = "IDXBUMN20";

            public const String JII70 = "JII70";

            public const String IDX80 = "IDX80";

            public const String IDXV30 = "IDXV30";

            public const String IDXG30 = "IDXG30";

            /// <summary>
            /// IDXQ30 has no branch in GetIndexCodeDes, so its description comes back empty.
            /// IDX_ESG_LEADERS below behaves the same way.
            /// </summary>
            public const String IDXQ30 = "IDXQ30";

            public const String IDX_ESG_LEADERS = "IDXESGL";

            public const String IDX_BASIC = "IDXBASIC";

            public const String IDX_CONSUMER_CYCLICALS = "IDXCYCLIC";

            public const String IDX_ENERGY = "IDXENERGY";

            public const String IDX_FINANCIALS = "IDXFINANCE";

            public const String IDX_HEALTHCARE = "IDXHEALTH";

            public const String IDX_INDUSTRIALS = "IDXINDUST";

            public const String IDX_INFRASTRUCTURES = "IDXINFRA";

            public const String IDX_CONSUMER_NON_CYCLICALS = "IDXNONCYC";

            public const String IDX_PROPERTIES_REAL_ESTATE = "IDXPROPERT";

            public const String IDX_TECHNOLOGRY = "IDXTECHNO";

            public const String IDX_TRANSPORTATION_LOGISTIC = "IDXTRANS";

            /// <summary>
            /// Walks an if-else chain, comparing indexCode with each constant using ordinal,
            /// case-sensitive String.Equals, and returns the display name of the first match.
            /// Lower-case "composite" or any unlisted code gives "". A null indexCode throws
            /// NullReferenceException at the first Equals, because Equals is called on the
            /// argument. Some branches return the code itself (ISSI, JII, LQ45, JCI, IDX30 and
            /// others), while others return a reworded name; for example, "I_GRADE" gives
            /// "I-GRADE".
            /// </summary>
            public static String GetIndexCodeDes(String indexCode)
            {
                // Starting from "" means an unmatched code returns an empty string rather than
                // null, so the result can be displayed without a null check.
                String retVal = "";
                
                // The order of the branches does not change any result, because every value tested
                // is distinct. ABX is tested once, and that test also covers
                // ACCELARATION_BOARD_INDEX.
                if (indexCode.Equals(COMPOSITE_INDEX))
                {
                    retVal = "Composite";
                }
                else if (indexCode.Equals(AGRICULTURE))
                {
                    retVal = "Agriculture";
                }
                else if (indexCode.Equals(MINING))
                {
                    retVal = "Mining";
                }
                else if (indexCode.Equals(BASIC_INDUSTRY_CHEMICALS))
                {
                    retVal = "Basic Industry";
                }
                else if (indexCode.Equals(MISCELLANEOUS_INDUSTRY))
                {
                    retVal = "Miscellaneous Industry";
                }
                else if (indexCode.Equals(CONSUMER_GOODS))
                {
                    retVal = "Consumer";
                }
                else if (indexCode.Equals(PROPERTY_CONSTRUCTION))
                {
                    retVal = "Property";
                }
                else if (indexCode.Equals(INFRASTRUCTURE_UTIL_TRANSPORTATION))
                {
                    retVal = "Infrastucture";
                }
                else if (indexCode.Equals(FINANCE))
                {
                    retVal = "Finance";
                }
                else if (indexCode.Equals(ALL_REGULAR_STOCK))
                {
                    retVal = "All Regular";
                }
                else if (indexCode.Equals(INDONESIA_SHARIA_STOCK_INDEX))
                {
                    // This branch returns the constant instead of a literal, so changing the code
                    // also changes the text shown. JII, LQ45, JCI, IDX30 and several later
                    // branches work the same way.
                    retVal = INDONESIA_SHARIA_STOCK_INDEX;
                }
                else if (indexCode.Equals(SRI_KEHATI))
                {
                    retVal = "Sri Kehati";
                }
                else if (indexCode.Equals(PEFINDO25))
                {
                    retVal = "Pefindo25";
                }
                else if (indexCode.Equals(BISNIS_27))
                {
                    retVal = "Bisnis-27";
                }
                else if (indexCode.Equals(KOMPAS100))
                {
                    retVal = "Kompas 100";
                }
                else if (indexCode.Equals(DEVELOPMENT_BOARD_INDEX))
                {
                    retVal = "Development Board";
                }
                else if (indexCode.Equals(ABX))
                {
                    // This tests ABX. Because ACCELARATION_BOARD_INDEX holds the same "ABX", that
                    // name is answered here too.
                    retVal = "Accelaration Board";
                }
                else if (indexCode.Equals(MAIN_BOARD_INDEX))
                {
                    retVal = "Main Board";
                }
                else if (indexCode.Equals(JAKARTA_ISLAMIC_INDEX))
                {
                    retVal = JAKARTA_ISLAMIC_INDEX;
                }
                else if (indexCode.Equals(LQ45))
                {
                    retVal = LQ45;
                }
                else if (indexCode.Equals(MANUFACTURE))
                {
                    retVal = "Manufacture";
                }
                else if (indexCode.Equals(TRADE_AND_SERVICE))
                {
                    retVal = "Trade";
                }
                else if (indexCode.Equals(WARRANT))
                {
                    retVal = "Warrant";
                }
                else if (indexCode.Equals(MUTUAL_FUND))
                {
                    retVal = "Mutual Fund";
                }
                else if (indexCode.Equals(RIGHT))
                {
                    retVal = "Right";
                }
                else if (indexCode.Equals(JCI))
                {
                    retVal = JCI;
                }
                else if (indexCode.Equals(IDX30))
                {
                    retVal = IDX30;
                }
                else if (indexCode.Equals(INFOBANK15))
                {
                    retVal = INFOBANK15;
                }
                else if (indexCode.Equals(SMINFRA18))
                {
                    // The display differs from the code only in case: "SMINFRA18" is shown as
                    // "SMinfra18".
                    retVal = "SMinfra18";
                }
                else if (indexCode.Equals(MNC36))
                {
                    retVal = MNC36;
                }
                else if (indexCode.Equals(INVESTOR33))
                {
                    retVal = "Investor33";
                }
                else if (indexCode.Equals(I_GRADE))
                {
                    retVal = "I-GRADE";
                }
                else if (indexCode.Equals(IDXSMC_COM))
                {
                    retVal = "IDXSMC-COM";
                }
                else if (indexCode.Equals(IDXSMC_LIQ))
                {
                    retVal = "IDXSMC-LIQ";
                }
                else if (indexCode.Equals(IDXHIDIV20))
                {
                    // The returned text "IDXHIDV20" is not equal to the code "IDXHIDIV20", so this
                    // result cannot be passed back in as an index code.
                    retVal = "IDXHIDV20";
                }
                else if (indexCode.Equals(IDXBUMN20))
                {
                    retVal = IDXBUMN20;
                }
                else if (indexCode.Equals(JII70))
                {
                    retVal = JII70;
                }
                else if (indexCode.Equals(IDX80))
                {
                    retVal = IDX80;
                }
                else if (indexCode.Equals(IDXV30))
                {
                    retVal = IDXV30;
                }
                else if (indexCode.Equals(IDXG30))
                {
                    retVal = IDXG30;
                }
                else if (indexCode.Equals(IDX_BASIC))
                {
                    // From here on, the sector codes get a spelled-out name with an "IDX " prefix;
                    // for example, "IDXNONCYC" gives "IDX Consumer Non-Cyclicals".
                    retVal = "IDX Basic Materials";
                }
                else if (indexCode.Equals(IDX_CONSUMER_CYCLICALS))
                {
                    retVal = "IDX Consumer Cyclicals";
                }
                else if (indexCode.Equals(IDX_ENERGY))
                {
                    retVal = "IDX Energy";
                }
                else if (indexCode.Equals(IDX_FINANCIALS))
                {
                    retVal = "IDX Financials";
                }
                else if (indexCode.Equals(IDX_HEALTHCARE))
                {
                    retVal = "IDX Healthcare";
                }
                else if (indexCode.Equals(IDX_INDUSTRIALS))
                {
                    retVal = "IDX Industrials";
                }
                else if (indexCode.Equals(IDX_INFRASTRUCTURES))
                {
                    retVal = "IDX Infrastructures";
                }
                else if (indexCode.Equals(IDX_CONSUMER_NON_CYCLICALS))
                {
                    retVal = "IDX Consumer Non-Cyclicals";
                }
                else if (indexCode.Equals(IDX_PROPERTIES_REAL_ESTATE))
                {
                    retVal = "IDX Properties & Real Estate";
                }
                else if (indexCode.Equals(IDX_TECHNOLOGRY))
                {
                    retVal = "IDX Technology";
                }
                else if (indexCode.Equals(IDX_TRANSPORTATION_LOGISTIC))
                {
                    retVal = "IDX Transportation & Logistic";
                }

                // Every path reaches this return, and with no match retVal is still "".
                return retVal;
            }
        }

        /// <summary>
        /// Turns a remark enum value into form text. These texts differ from the
        /// REMARK_INFO_*_DESCRIPTION strings in the outer class.
        /// </summary>
        public static class RemarkInfoList
        {
            public const String REMARK_INFO_MARGINABLE_FORM_TEXT = "Marginable Stock";
            public const String REMARK_INFO_UNMARGINABLE_FORM_TEXT = "Unmarginable Stock";
            public const String REMARK_INFO_FIRST_BOARD_FORM_TEXT = "First Board Shares";
            public const String REMARK_INFO_SECOND_BOARD_FORM_TEXT = "Second Board Shares";

            /// <summary>
            /// Switches on the enum. The four listed values map to the four form texts. Any other
            /// value, including an int cast to the enum that names no member, falls through to "".
            /// An enum is a value type, so there is no null case.
            /// </summary>
            public static String GetRemarkInfoTypeFormText(TraderVersion.Code.Message.Market.Response.Object.ERemarkInfoType remarkType)
            {
                String retVal = "";

                switch (remarkType)
                {
                    case TraderVersion.Code.Message.Market.Response.Object.ERemarkInfoType.REMARK_INFO_MARGINABLE_STOCK:
                        retVal = REMARK_INFO_MARGINABLE_FORM_TEXT;
                        break;

                    case TraderVersion.Code.Message.Market.Response.Object.ERemarkInfoType.REMARK_INFO_UNMARGINABLE_STOCK:
                        retVal = REMARK_INFO_UNMARGINABLE_FORM_TEXT;
                        break;

                    case TraderVersion.Code.Message.Market.Response.Object.ERemarkInfoType.REMARK_INFO_FIRST_BOARD:
                        retVal = REMARK_INFO_FIRST_BOARD_FORM_TEXT;
                        break;

                    case TraderVersion.Code.Message.Market.Response.Object.ERemarkInfoType.REMARK_INFO_SECONDARY_BOARD:
                        retVal = REMARK_INFO_SECOND_BOARD_FORM_TEXT;
                        break;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Each status has a numeric string code and, for most, a short text code. PENDING "6" and
        /// SPLIT "12" have no text constant, so GetOrderStatusText returns "" for them. The numbers
        /// run from 0 to 22, with 3 and 9 unused.
        /// </summary>
        public static class OrderStatus
        {
            public const String ORDER_STATUS_NEW = "0";
            /// <summary>
            /// Upper- and lower-case texts name different statuses: "O" is new while "o" is basket
            /// open, "W" is cancel while "w" is basket withdrawn, and "A" is amend while "a" is
            /// basket amend. Comparisons of these texts must stay case-sensitive.
            /// </summary>
            public const String ORDER_STATUS_NEW_TEXT = "O";
            public const String ORDER_STATUS_PARTIAL_MATCH = "1";
            public const String ORDER_STATUS_PARTIAL_MATCH_TEXT = "P";
            public const String ORDER_STATUS_FULL_MATCH = "2";
            public const String ORDER_STATUS_FULL_MATCH_TEXT = "M";
            public const String ORDER_STATUS_CANCEL = "4";
            public const String ORDER_STATUS_CANCEL_TEXT = "W";
            public const String ORDER_STATUS_AMEND = "5";
            public const String ORDER_STATUS_AMEND_TEXT = "A";
            public const String ORDER_STATUS_PENDING = "6";
            public const String ORDER_STATUS_CLOSE = "7";
            public const String ORDER_STATUS_CLOSE_TEXT = "C";
            public const String ORDER_STATUS_REJECT = "8";
            public const String ORDER_STATUS_REJECT_TEXT = "R";
            public const String ORDER_STATUS_NEED_APPROVE = "10";
            public const String ORDER_STATUS_NEED_APPROVE_TEXT = "E";
            public const String ORDER_STATUS_APPROVED = "11";
            /// <summary>
            /// Need-approve "10" and approved "11" share the text "E", so the two cannot be told
            /// apart once converted. Every OrderStatusFilter test treats them alike.
            /// </summary>
            public const String ORDER_STATUS_APPROVED_TEXT = "E";
            public const String ORDER_STATUS_SPLIT = "12";
            public const String ORDER_STATUS_WAIT_OPEN = "13";
            /// <summary>
            /// The suffixes mark families over the letters o, w and a. "*" marks the wait states,
            /// "~" the pending-until states, and a bare lower-case letter the basket states.
            /// </summary>
            public const String ORDER_STATUS_WAIT_OPEN_TEXT = "o*";
            public const String ORDER_STATUS_WAIT_WITHDRAWN = "14";
            public const String ORDER_STATUS_WAIT_WITHDRAWN_TEXT = "w*";
            public const String ORDER_STATUS_WAIT_AMEND = "15";
            public const String ORDER_STATUS_WAIT_AMEND_TEXT = "a*";
            public const String ORDER_STATUS_BASKET_OPEN = "16";
            public const String ORDER_STATUS_BASKET_OPEN_TEXT = "o";
            public const String ORDER_STATUS_BASKET_WITHDRAWN = "17";
            public const String ORDER_STATUS_BASKET_WITHDRAWN_TEXT = "w";
            public const String ORDER_STATUS_BASKET_AMEND = "18";
            public const String ORDER_STATUS_BASKET_AMEND_TEXT = "a";
            public const String ORDER_STATUS_APPROVE_GIVE_UP = "19";
            public const String ORDER_STATUS_APPROVE_GIVE_UP_TEXT = "E-";
            public const String ORDER_STATUS_PENDING_UNTIL_TRADING = "20";
            public const String ORDER_STATUS_PENDING_UNTIL_TRADING_TEXT = "o~";
            public const String ORDER_STATUS_PENDING_UNTIL_AMEND = "21";
            public const String ORDER_STATUS_PENDING_UNTIL_AMEND_TEXT = "a~";
            public const String ORDER_STATUS_PENDING_UNTIL_WITHDRAW = "22";
            public const String ORDER_STATUS_PENDING_UNTIL_WITHDRAW_TEXT = "w~";

            /// <summary>
            /// Switches on the numeric status string with ordinal matching; for example, "2" gives
            /// "M" and "13" gives "o*". Input padded with spaces or zeros, such as " 2" or "02",
            /// matches nothing and gives "". A null orderStatus also gives "", because a C# string
            /// switch does not throw on null. Statuses "6" and "12" give "" as well.
            /// </summary>
            public static String GetOrderStatusText(String orderStatus)
            {
                String retVal = "";

                switch (orderStatus)
                {
                    case ORDER_STATUS_NEW:
                        retVal = ORDER_STATUS_NEW_TEXT;
                        break;

                    case ORDER_STATUS_PARTIAL_MATCH:
                        retVal = ORDER_STATUS_PARTIAL_MATCH_TEXT;
                        break;

                    case ORDER_STATUS_FULL_MATCH:
                        retVal = ORDER_STATUS_FULL_MATCH_TEXT;
                        break;

                    case ORDER_STATUS_CANCEL:
                        retVal = ORDER_STATUS_CANCEL_TEXT;
                        break;

                    case ORDER_STATUS_AMEND:
                        retVal = ORDER_STATUS_AMEND_TEXT;
                        break;

                    case ORDER_STATUS_CLOSE:
                        retVal = ORDER_STATUS_CLOSE_TEXT;
                        break;

                    case ORDER_STATUS_REJECT:
                        retVal = ORDER_STATUS_REJECT_TEXT;
                        break;

                    case ORDER_STATUS_NEED_APPROVE:
                        retVal = ORDER_STATUS_NEED_APPROVE_TEXT;
                        break;

                    case ORDER_STATUS_APPROVED:
                        retVal = ORDER_STATUS_APPROVED_TEXT;
                        break;

                    case ORDER_STATUS_WAIT_OPEN:
                        retVal = ORDER_STATUS_WAIT_OPEN_TEXT;
                        break;

                    case ORDER_STATUS_WAIT_WITHDRAWN:
                        retVal = ORDER_STATUS_WAIT_WITHDRAWN_TEXT;
                        break;

                    case ORDER_STATUS_WAIT_AMEND:
                        retVal = ORDER_STATUS_WAIT_AMEND_TEXT;
                        break;

                    case ORDER_STATUS_BASKET_OPEN:
                        retVal = ORDER_STATUS_BASKET_OPEN_TEXT;
                        break;

                    case ORDER_STATUS_BASKET_WITHDRAWN:
                        retVal = ORDER_STATUS_BASKET_WITHDRAWN_TEXT;
                        break;

                    case ORDER_STATUS_BASKET_AMEND:
                        retVal = ORDER_STATUS_BASKET_AMEND_TEXT;
                        break;

                    case ORDER_STATUS_APPROVE_GIVE_UP:
                        retVal = ORDER_STATUS_APPROVE_GIVE_UP_TEXT;
                        break;

                    case ORDER_STATUS_PENDING_UNTIL_TRADING:
                        retVal = ORDER_STATUS_PENDING_UNTIL_TRADING_TEXT;
                        break;

                    case ORDER_STATUS_PENDING_UNTIL_AMEND:
                        retVal = ORDER_STATUS_PENDING_UNTIL_AMEND_TEXT;
                        break;

                    case ORDER_STATUS_PENDING_UNTIL_WITHDRAW:
                        retVal = ORDER_STATUS_PENDING_UNTIL_WITHDRAW_TEXT;
                        break;
                }

                return retVal;
            }
        }

        /// <summary>
        /// The int sides 1 and 2 have the same values as
        /// IREF_IDX_RECORDFMTVALUE_ORDER_SIDE_ORDER_FOR_BUY and _SELL above.
        /// </summary>
        public static class TradeBSType
        {
            public const int TRADE_BUY_SELL_TYPE_BUY = 1;
            public const String TRADE_BUY_SELL_TYPE_BUY_TEXT = "B";
            public const int TRADE_BUY_SELL_TYPE_SELL = 2;
            public const String TRADE_BUY_SELL_TYPE_SELL_TEXT = "S";

            /// <summary>
            /// Maps side 1 to "B" and side 2 to "S". Zero, negative numbers and every other int
            /// give ""; for example, GetTradeBSTypeText(2) returns "S" and GetTradeBSTypeText(3)
            /// returns "".
            /// </summary>
            public static String GetTradeBSTypeText(int side)
            {
                String retVal = "";

                switch (side)
                {
                    case TRADE_BUY_SELL_TYPE_BUY:
                        retVal = TRADE_BUY_SELL_TYPE_BUY_TEXT;
                        break;

                    case TRADE_BUY_SELL_TYPE_SELL:
                        retVal = TRADE_BUY_SELL_TYPE_SELL_TEXT;
                        break;
                }

                return retVal;
            }
        }

        /// <summary>
        /// The status tests take OrderStatus text codes, not numeric ones, so a raw status such as
        /// "2" must go through GetOrderStatusText first. Passed directly, "2" returns false from
        /// all three status tests. All four methods throw NullReferenceException on null, because
        /// Equals is called on the argument.
        /// </summary>
        public class OrderStatusFilter
        {
            /// <summary>
            /// Returns true for eight texts: "M", "R", "W", "E", "w*", "a*", "A" and "o*".
            /// Everything else, including "O", "P" and the basket codes, returns false. For
            /// example, status "5" becomes "A" and returns true, while status "1" becomes "P" and
            /// returns false.
            /// </summary>
            public static bool filterStatusNotAllowAmend(String orderStatus)
            {
                if (orderStatus.Equals(OrderStatus.ORDER_STATUS_FULL_MATCH_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_REJECT_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_CANCEL_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_NEED_APPROVE_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_WAIT_WITHDRAWN_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_WAIT_AMEND_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_AMEND_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_WAIT_OPEN_TEXT))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Returns true for "O", "P", "o", "o~" and "E". "E" is true here and also true in
            /// filterStatusNotAllowAmend, so an order in either approval status counts as
            /// withdrawable while amend is barred. Wait texts such as "w*" and "a*" return false.
            /// </summary>
            public static bool filterStatusAllowWithdraw(String orderStatus)
            {
                if (orderStatus.Equals(OrderStatus.ORDER_STATUS_NEW_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_PARTIAL_MATCH_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_BASKET_OPEN_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_PENDING_UNTIL_TRADING_TEXT))
                    return true;
                else if (orderStatus.Equals(OrderStatus.ORDER_STATUS_NEED_APPROVE_TEXT))
                    return true;
                else
                    return false;

            }


            /// <summary>
            /// Returns true only for basket-open "o"; upper-case "O", the new-order text, returns
            /// false.
            /// </summary>
            public static bool filterStatusAllowSend(String orderStatus)
            {
                if (orderStatus.Equals(OrderStatus.ORDER_STATUS_BASKET_OPEN_TEXT))
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Returns true only for the exact string "1"; "01", " 1" or "true" all return false.
            /// </summary>
            public static bool filterSendBasketAllowSend(String basket)
            {
                if (basket.Equals("1"))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// The shortcut type is "C" for client or "S" for stock. The index and request-index values
        /// are the strings "0" to "3" and "0" to "2", so using them as positions needs a conversion
        /// such as int.Parse. The separators are ';' for rows and '#' for data.
        /// </summary>
        public class UserShortcut
        {
            public const String SHORTCUT_TYPE_CLIENT = "C";

            public const String SHORTCUT_TYPE_STOCK = "S";

            public const String SHORTCUT_INDEX_ID = "0";
            public const String SHORTCUT_INDEX_USERID = "1";
            public const String SHORTCUT_INDEX_TYPE = "2";
            public const String SHORTCUT_INDEX_DATA = "3";

            public const String SHORTCUT_REQUEST_INDEX_SHORTCUTTYPE = "0";
            public const String SHORTCUT_REQUEST_INDEX_SHORTCUTDATA = "1";
            public const String SHORTCUT_REQUEST_INDEX_OPERATIONTYPE = "2";

            public const char SEPARATOR_ROW = ';';
            public const char SEPARATOR_DATA = '#';
        }

        /// <summary>
        /// Response indexes "0" to "17", one per column. The values equal the first eighteen of
        /// ShareClientPosition exactly, so if both read the same layout, a change here needs the
        /// same change there.
        /// </summary>
        public class ClientStockPosition
        {
            public const String RES_INDEX_ACCOUNTID = "0";
            public const String RES_INDEX_CLIENT_FULL_NAME = "1";
            public const String RES_INDEX_STOCK_ID = "2";
            public const String RES_INDEX_BEGIN_BALANCE = "3";
            public const String RES_INDEX_QTY_DONE = "4";
            public const String RES_INDEX_NET_BALANCE = "5";
            public const String RES_INDEX_OPEN_BUY = "6";
            public const String RES_INDEX_OPEN_SELL = "7";
            public const String RES_INDEX_AVAILABLE = "8";
            public const String RES_INDEX_AVG_BUY = "9";
            public const String RES_INDEX_LAST_PRICE = "10";
            public const String RES_INDEX_LQ = "11";
            public const String RES_INDEX_MARKET_VALUE = "12";
            public const String RES_INDEX_LQ_VALUE = "13";
            public const String RES_INDEX_UNREALIZED_GL = "14";
            public const String RES_INDEX_SCRIPT = "15";
            public const String RES_INDEX_ACCOUNT_NAME = "16";
            public const String RES_INDEX_ACCOUNT_TYPE = "17";
        }

        /// <summary>
        /// Extends the same "0" to "17" response layout with stock type at "18" and stock name at
        /// "19". Also adds a separate request layout, "0" to "6".
        /// </summary>
        public class ShareClientPosition
        {
            public const String RES_INDEX_ACCOUNTID = "0";
            public const String RES_INDEX_CLIENT_FULL_NAME = "1";
            public const String RES_INDEX_STOCK_ID = "2";
            public const String RES_INDEX_BEGIN_BALANCE = "3";
            public const String RES_INDEX_QTY_DONE = "4";
            public const String RES_INDEX_NET_BALANCE = "5";
            public const String RES_INDEX_OPEN_BUY = "6";
            public const String RES_INDEX_OPEN_SELL = "7";
            public const String RES_INDEX_AVAILABLE = "8";
            public const String RES_INDEX_AVG_BUY = "9";
            public const String RES_INDEX_LAST_PRICE = "10";
            public const String RES_INDEX_LQ = "11";
            public const String RES_INDEX_MARKET_VALUE = "12";
            public const String RES_INDEX_LQ_VALUE = "13";
            public const String RES_INDEX_UNREALIZED_GL = "14";
            public const String RES_INDEX_SCRIPT = "15";
            public const String RES_INDEX_ACCOUNT_NAME = "16";
            public const String RES_INDEX_ACCOUNT_TYPE = "17";
            public const String RES_INDEX_STOCK_TYPE = "18";
            public const String RES_INDEX_STOCK_NAME = "19";

            /// <summary>
            /// Request indexes restart at "0" and describe a different message from the RES_
            /// indexes, so "3" here is account type while "3" above is begin balance.
            /// </summary>
            public const String REQ_INDEX_USER_ACCOUNT_ID = "0";
            public const String REQ_INDEX_SUB_BRANCH = "1";
            public const String REQ_INDEX_SALES_ID = "2";
            public const String REQ_INDEX_ACCOUNT_TYPE = "3";
            public const String REQ_INDEX_STOCK_TYPE = "4";
            public const String REQ_INDEX_STOCK_CODE = "5";
            public const String REQ_INDEX_REPORT_STATUS = "6";
        }

        /// <summary>
        /// Single upper-case letters. "D" and "F" are the same values that InvestorType uses, so a
        /// bare letter does not show which of the two groups it belongs to.
        /// </summary>
        public static class BrokerType
        {
            public const String BROKER_TYPE_DOMESTIC = "D";

            public const String BROKER_TYPE_FOREIGN = "F";

            public const String BROKER_TYPE_UNDERWRITER = "U";

            public const String BROKER_TYPE_UNKNOWN = "X";
        }

        public static class InvestorType
        {
            public const String INVESTOR_TYPE_DOMESTIC = "D";

            public const String INVESTOR_TYPE_FOREIGN = "F";
        }

        /// <summary>
        /// Five single lower-case letters. "w" here and the basket-withdrawn status text "w" are
        /// equal strings used in different fields.
        /// </summary>
        public static class MessageLevelType
        {
            public const String ERROR = "e";
            public const String INFO = "i";
            public const String WARNING = "w";
            public const String BACKGROUND = "b";
            public const String CONSOLE = "c";
        }

        /// <summary>
        /// TS COMMAND IDENTITY
        /// </summary>
        public static class MessageTsCommandList
        {
            /// <summary>
            /// The command codes are mostly four lower-case letters, but TS_TIME_UPDATE is the
            /// two-letter "tm", so matching must compare the whole string rather than a fixed-width
            /// prefix. REPORT_FILE here repeats the outer MsgConst.REPORT_FILE value "rptf", as a
            /// separate constant.
            /// </summary>
            public const String TS_STATUS = "tsst";
            public const String TRANSACTION_MESSAGE = "tmsg";
            public const String ORDER_REGULAR_REQUEST = "odrr";
            public const String ORDER_SEND_REQUEST = "odrs";
            public const String ORDER_APPROVAL_REQUEST = "odap";
            public const String ORDER_APPROVAL_LIST_REQUEST = "odal";
            public const String ORDER_REGULAR_AMEND_REQUEST = "odra";
            public const String ORDER_REGULAR_WITHDRAW_REQUEST = "odrw";
            public const String ORDER_NEGO_REQUEST = "odnr";
            public const String NEGDEAL_LIST_REQUEST = "nglr";
            public const String RULE_ORDER_LIST_REQUEST = "rolr";
            public const String ORDER_RULE_AMEND_REQUEST = "odua";
            public const String ORDER_ADVERT_REQUEST = "odar";
            public const String ORDER_LIST_REQUEST = "odlr";
            public const String TRADE_LIST_REQUEST = "tdlr";
            public const String TS_LIST_IDENTITY = "lsst";
            public const String CLIENT_STOCK_POSITION_REQUEST = "cspr";
            public const String CLIENT_MARGIN_RATIO_REQUEST = "clmn";
            public const String SHARE_CLIENT_POSITION_REQUEST = "scpr";
            public const String MEMBER_LIST = "mlst";
            public const String TS_TIME_UPDATE = "tm";
            public const String NON_REGULAR_ORDER_LIST = "nrol";
            public const String TS_STOCK_DATA = "tstk";
            public const String FAVOURITE_STOCK = "stkg";
            public const String USER_SHORTCUT = "ussc";
            public const String CHANGE_PASSWORD_ONE = "chp1";
            public const String CHANGE_PASSWORD_TWO = "chp2";
            public const String ORDER_RULE_WITHDRAW = "oduw";
            public const String HIST_ORDER_RULE = "horu";
            public const String HIST_ORDER_LIST = "horl";
            public const String TRADING_LIMIT = "btlm";
            public const String PIN2_LOGIN = "pin2";
            public const String DEPOSIT_CONFIRMATION = "dpsc";
            public const String CASH_WITDRAWAL = "cwdr";
            public const String BROKER_BANK_LIST = "brbl";
            public const String CURRENT_USER_DETAIL_INFO = "cudi";
            public const String CURRENT_USER_PARAMETER = "cupi";
            public const String REPORT_FILE = "rptf";
            public const String PORTFOLIO_TRADING_LIMIT = "prtl";
            public const String PORTFOLIO_STOCK_INFO = "prsi";
            public const String PORTFOLIO_DETAIL = "prdt";
            public const String CLIENT_ACCOUNT_INFORMATION_DETAIL = "caid";
            public const String PORTFOLIO_GROUP_INFO = "pgif";
            public const String TS_LINK = "urdt";
            public const String HOLIDAY_LIST = "hols";
            public const String CLIENT_POSITION = "clps";
            public const String CLIENT_NOTIFICATION = "clnf";
            public const String ORDER_MATCH_SPLIT = "spmo";
            public const String CASH_WITHDRAWAL_LIST = "cwls";
            public const String CASH_WITHDRAWAL_CANCEL = "cwdc";
            public const String ORDER_SPLIT_LIST = "osls";
            public const String USER_ACCESS_LEVEL = "uacl";
            public const String DATA_NOTIFICATION = "dtnf";
            public const String PREFERENCE = "svpf";

            public const String ORDER_NORMALIZE = "odrz";

			public const String KNOCK_CLIENT_CONNECTION = "knok";
        }

        /// <summary>
        /// Action Confirm Order Approval
        /// </summary>
        public static class OrderApprovalConfirmAction
        {
            /// <summary>
            /// The approve, reject and promote actions are single lower-case letters, distinct from
            /// the upper-case "A" and "R" order status texts.
            /// </summary>
            public const String APPROVE = "a";
            public const String REJECT = "r";
            public const String PROMOTE = "p";
        }

        /// <summary>
        /// Server Status ID
        /// </summary>
        public static class ServerStatusID
        {
            /// <summary>
            /// The status IDs are the strings "0", "1" and "2". Any other value, including "",
            /// matches none of them, not even UNKNOWN.
            /// </summary>
            public const String DISCONNECTED = "0";
            public const String CONNECTED = "1";
            public const String UNKNOWN = "2";
        }

        public static class UserType
        {
            /// <summary>
            /// "C" equals UserShortcut.SHORTCUT_TYPE_CLIENT in value, but the two are separate
            /// constants, and changing one leaves the other as it is.
            /// </summary>
            public const String USER_TYPE_AS_CLIENT = "C";
            public const String USER_TYPE_AS_USER = "U";
        }
    }
}
