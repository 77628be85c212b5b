/*
 * Remembers the most recent trading status message in a lazily created single instance and derives
 * two public flags from it whenever a status is assigned.
 */
using System;

namespace JalsaNor.Code.Data.TradingStatus
{
    public class TradingStatusMemory
    {
        public bool isPreClosing = false;
        public bool isPostTrading = false;
        TraderVersion.Message.Market.Response.Object.TradingStatusRespond tradingStatus;
        public static TradingStatusMemory cls;

        public static TradingStatusMemory Instance
        {
            get
            {
                if (cls == null)
                {
                    cls = new TradingStatusMemory();
                }
                return cls;
            }
        }


        /// <summary>
        /// The setter stores the value first and then updates the flags. Post-trading sets
        /// isPostTrading and clears isPreClosing, pre-closing sets isPreClosing, and end of sending
        /// records clears it. Any other status, or null, leaves both flags unchanged. This setter
        /// never resets isPostTrading, and any exception is swallowed after the value has been
        /// stored.
        /// </summary>
        public TraderVersion.Message.Market.Response.Object.TradingStatusRespond TradingStatus
        {
            set
            {
                try
                {
                    tradingStatus = value;
                    if (tradingStatus != null)
                    {
                        if (tradingStatus.GetTradingStatus() == TraderVersion.Message.Market.Response.Object.TradingStatusRespond.ETradingStatus.BEGIN_POST_TRADING)
                        {
                            isPostTrading = true;
                            isPreClosing = false;
                        }
                        if (tradingStatus.GetTradingStatus() == TraderVersion.Message.Market.Response.Object.TradingStatusRespond.ETradingStatus.BEGIN_PRE_CLOSING)
                        {
                            isPreClosing = true;
                        }
                        if (tradingStatus.GetTradingStatus() == TraderVersion.Message.Market.Response.Object.TradingStatusRespond.ETradingStatus.END_SENDING_RECORD)
                        {
                            isPreClosing = false;
                        }
                    }
                }
                catch
                {
                }
            }
            get
            {
                return tradingStatus;
            }
        }
    }
}
