/*
 * Turns a split market message into a trading status. The base class fills the header from the
 * fields, then the single-character code in field 3 selects one ETradingStatus value. Codes "1" to
 * "9" and then "a" to "l" map in order onto the 21 enum members, so each code picks the member at
 * its position in the declaration. GetTradingStatus returns that value after AssignValue has run.
 */
using System;

namespace TraderVersion.Message.Market.Response.Object
{
    public class TradingStatusRespond : MarketMessage
    {
        #region ETradingStatus enum
        /// <summary>
        /// Members are listed in the same order as the codes in AssignValue, so the tenth,
        /// BEGIN_PRE_CLOSING, is code "a". The switch refers to members by name, so their numeric
        /// values play no part in the mapping.
        /// </summary>
        public enum ETradingStatus
        {
            BEGIN_SENDING_RECORD,
            IN_SENDING_RECORD,
            BEGIN_FIRST_SESSION,
            END_FIRST_SESSION,
            BEGIN_SECOND_SESSION,
            END_SECOND_SESSION,
            END_SENDING_RECORD,
            BEGIN_PRE_OPENING,
            END_PRE_OPENING,
            BEGIN_PRE_CLOSING,
            END_PRE_CLOSING,
            BEGIN_POST_TRADING,
            END_POST_TRADING,
            TRADING_SUSPENSION,
            TRADING_ACTIVASION,
            BOARD_SUSPENSION,
            BOARD_ACTIVATION,
            INSTRUMENT_SUSPENSION,
            INSTRUMENT_ACTIVASION,
            MARKET_SUSPENSION,
            MARKET_ACTIVASION
        }
        #endregion

        /// <summary>
        /// Starts as BEGIN_SENDING_RECORD, the member with value 0. It keeps that value until a
        /// recognised code is parsed or SetTradingStatus is called.
        /// </summary>
        private ETradingStatus tradingStatus;

        public ETradingStatus GetTradingStatus()
        {
            return this.tradingStatus;
        }

        public void SetTradingStatus(ETradingStatus tradingStatus)
        {
            this.tradingStatus = tradingStatus;
        }

        /// <summary>
        /// Needs at least four fields, since arrData[3] is read directly, and fewer fields raise
        /// IndexOutOfRangeException. The result is true for every code, unknown ones included.
        /// </summary>
        public override Boolean AssignValue(String[] arrData)
        {
            this.AssignHeaderValue(arrData);

            // Matching is exact and case-sensitive, so "C" or " c" hits no case and tradingStatus
            // keeps its previous value. For example "c" is the twelfth code and gives
            // BEGIN_POST_TRADING.
            switch (arrData[3])
            {
                case "1" :
                    this.SetTradingStatus(ETradingStatus.BEGIN_SENDING_RECORD);
                    break;
                case "2" :
                    this.SetTradingStatus(ETradingStatus.IN_SENDING_RECORD);
                    break;
                case "3":
                    this.SetTradingStatus(ETradingStatus.BEGIN_FIRST_SESSION);
                    break;
                case "4":
                    this.SetTradingStatus(ETradingStatus.END_FIRST_SESSION);
                    break;
                case "5":
                    this.SetTradingStatus(ETradingStatus.BEGIN_SECOND_SESSION);
                    break; 
                case "6":
                    this.SetTradingStatus(ETradingStatus.END_SECOND_SESSION);
                    break;
                case "7":
                    this.SetTradingStatus(ETradingStatus.END_SENDING_RECORD);
                    break;
                case "8":
                    this.SetTradingStatus(ETradingStatus.BEGIN_PRE_OPENING);
                    break;
                case "9":
                    this.SetTradingStatus(ETradingStatus.END_PRE_OPENING);
                    break;
                case "a":
                    this.SetTradingStatus(ETradingStatus.BEGIN_PRE_CLOSING);
                    break;
                case "b":
                    this.SetTradingStatus(ETradingStatus.END_PRE_CLOSING);
                    break;
                case "c":
                    this.SetTradingStatus(ETradingStatus.BEGIN_POST_TRADING);
                    break;
                case "d":
                    this.SetTradingStatus(ETradingStatus.END_POST_TRADING);
                    break;
                case "e":
                    this.SetTradingStatus(ETradingStatus.TRADING_SUSPENSION);
                    break;
                case "f":
                    this.SetTradingStatus(ETradingStatus.TRADING_ACTIVASION);
                    break;
                case "g":
                    this.SetTradingStatus(ETradingStatus.BOARD_SUSPENSION);
                    break;
                case "h":
                    this.SetTradingStatus(ETradingStatus.BOARD_ACTIVATION);
                    break;
                case "i":
                    this.SetTradingStatus(ETradingStatus.INSTRUMENT_SUSPENSION);
                    break;
                case "j":
                    this.SetTradingStatus(ETradingStatus.INSTRUMENT_ACTIVASION);
                    break;
                case "k":
                    this.SetTradingStatus(ETradingStatus.MARKET_SUSPENSION);
                    break;
                case "l":
                    this.SetTradingStatus(ETradingStatus.MARKET_ACTIVASION);
                    break;
            }
            return true;
        }
    }
}
