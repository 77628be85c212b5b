/*
 * Maps single-character or integer codes to display text for order status, side and order type.
 * Each method is a plain switch and returns "-" for any code it does not list, including a null
 * string.
 */
using static TraderVersion.Consts.MsgConst;

namespace TraderVersion.Code.Utililty.Helper
{
    public class ConverterHelper
    {
        /// <summary>
        /// Codes are matched case-sensitively, so "P" gives "Partial Match" while "p" falls to the
        /// default "-".
        /// </summary>
        public static string ConvertStatusInOrderTrackingToDesc(string status)
        {
            switch(status)
            {
                case "Q":
                    return "Open";
                case "D":
                    return "Full Match";
                case "P":
                    return "Partial Match";
                case "C":
                    return "Cancel";
                default:
                    return "-" ;
            }
        }
        
        /// <summary>
        /// Lowercase and uppercase letters are distinct codes here: "B" is Buy but "b" is Bid.
        /// Unlisted codes and null break out of the switch and reach the final "-".
        /// </summary>
        public static string ConvertToBSType(string type)
        {
            switch(type)
            {
                case "B":
                    return "Buy";
                case "S":
                    return "Sell";
                case "b":
                    return "Bid";
                case "o":
                    return "Offer";
                case "-":
                    return "-";
                default:
                    break;
            }

            return "-";
        }

        /// <summary>
        /// Numeric counterpart of the string overload: 1 to 4 give Buy, Sell, Bid and Offer, while
        /// 0 and any other value give "-".
        /// </summary>
        public static string ConvertToBSType(int type)
        {
            switch(type)
            {
                case 1:
                    return "Buy";
                case 2:
                    return "Sell";
                case 3:
                    return "Bid";
                case 4:
                    return "Offer";
                case 0:
                    return "-";
                default:
                    return "-";
            }
        }

        public static string ConvertOrderTypeToString(int type)
        {
            switch (type)
            {
                case 1: //Session
                    return "Session";
                case 0: //Day
                    return "Day";
                case 2: //Nego
                    return "Nego";
                default:
                    return "-";
            }
        }
    }
}
