/*
 * Holds string codes "0" to "10" for order and trading-session states. They run from order reject
 * and order open through pre-open, session, break, pre-closing and post-trading to close, and then
 * outside the trading day.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class TsTradingStatus
    {
        public const String ORDER_REJECT = "0";
        public const String ORDER_OPEN = "1";
        public const String TRADING_PRE_OPEN = "2";
        public const String TRADING_AFTER_PRE_OPEN = "3";
        public const String TRADING_SESSION = "4";
        public const String TRADING_BREAK = "5";
        public const String TRADING_PRE_CLOSING = "6";
        public const String TRADING_AFTER_PRE_CLOSING = "7";
        public const String TRADING_POST_TRADING = "8";
        public const String TRADING_CLOSE = "9";
        public const String OUTSIDE_TRADING_DAY = "10";
    }
}
