/*
 * Turns price changes, side numbers and account type codes into the arrows and words shown in grid
 * cells. Each method is a stateless lookup with a fallback: null or an empty string for unknown
 * input, or the input itself in the case of account types.
 */
using System;

namespace TraderVersion.Code.Utililty
{
    using Config;
    using Consts;

    public class ControlsValue
    {
        /// <summary>
        /// Returned boxed as char inside an object, not as a string.
        /// </summary>
        private const char UP_ARROW_UNICODE = '▲';
        private const char DOWN_ARROW_UNICODE = '▼';

        /// <summary>
        /// A positive change gives the up arrow and a negative one the down arrow. Zero and NaN
        /// fail both comparisons and give null.
        /// </summary>
        public static object GetDataGridViewCellSymbol(double inputChange)
        {
            object ouputChange = null;
            try
            {
                if (inputChange > 0)
                {
                    ouputChange = UP_ARROW_UNICODE;
                }
                else
                    if (inputChange < 0)
                {
                    ouputChange = DOWN_ARROW_UNICODE;
                }
            }
            catch (Exception)
            {
            }

            return ouputChange;
        }

        /// <summary>
        /// Only exact "+" and "-" give arrows; other strings give null, and a null input throws
        /// inside the try, is caught, and also gives null.
        /// </summary>
        public static object GetDataGridViewCellSymbol(string inputChange)
        {
            object ouputChange = null;
            try
            {
                if (inputChange.Equals("+"))
                {
                    ouputChange = UP_ARROW_UNICODE;
                }
                else
                    if (inputChange.Equals("-"))
                {
                    ouputChange = DOWN_ARROW_UNICODE;
                }
            }
            catch (Exception)
            {
            }

            return ouputChange;
        }

        /// <summary>
        /// Side codes 1 to 4 match the ones GetColorBSType(int) colours; any other code gives an
        /// empty string.
        /// </summary>
        public static string GetBidOfferOrderTypeString(int side)
        {
            string BidOfferTypeString = "";

            switch (side)
            {
                case 1:
                    BidOfferTypeString = "Bid";
                    break;

                case 2:
                    BidOfferTypeString = "Offer";
                    break;

                case 3:
                    BidOfferTypeString = "Cancel/Amend Bid";
                    break;

                case 4:
                    BidOfferTypeString = "Cancel/Amend Offer";
                    break;

                default:
                    break;
            }

            return BidOfferTypeString;
        }

        /// <summary>
        /// "R", "N" and "M" are matched ignoring case; any other code is returned unchanged. A null
        /// code throws, because Equals is called on it outside any try.
        /// </summary>
        public static string GetCategoryFromAccountType(string accountType)
        {
            string category = accountType;

            if (accountType.Equals("R", StringComparison.InvariantCultureIgnoreCase))
            {
                category = "Regular";
            }
            else
                if (accountType.Equals("N", StringComparison.InvariantCultureIgnoreCase))
            {
                category = "Netting";
            }
            else
                if (accountType.Equals("M", StringComparison.InvariantCultureIgnoreCase))
            {
                category = "Margin";
            }
            return category;
        }
    }
}
