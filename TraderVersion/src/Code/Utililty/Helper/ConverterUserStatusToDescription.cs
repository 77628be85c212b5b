/*
 * Turns a user status code held as a string into its display label, with each code constant
 * declared next to its label.
 */
namespace TraderVersion.Code.Utililty.Helper
{
    public class ConverterUserStatusToDescription
    {
        public const string Active = "0";
        public const string Active_Text = "Active";

        public const string SuspendBuy = "1";
        public const string SuspendBuy_Text = "Suspend Buy";

        public const string SuspendSell = "2";
        public const string SuspendSell_Text = "Suspend Sell";

        public const string SuspendAll = "3";
        public const string SuspendAll_Text = "Suspend All";

        /// <summary>
        /// Only the exact strings "0" to "3" match, so "4", " 0" or null all return "-".
        /// </summary>
        public static string GetDescription(string userStatus)
        {
            switch (userStatus)
            { 
                case ConverterUserStatusToDescription.Active:
                    return Active_Text;
                case ConverterUserStatusToDescription.SuspendBuy:
                    return SuspendBuy_Text;
                case ConverterUserStatusToDescription.SuspendSell:
                    return SuspendSell_Text;
                case ConverterUserStatusToDescription.SuspendAll:
                    return SuspendAll_Text;
                default:
                    break;  
            }
            return "-";
        }
    }
}
