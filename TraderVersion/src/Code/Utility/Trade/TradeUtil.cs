/*
 * Static helpers that turn trade codes into display text: a Y/N advertising flag from board and
 * handling instruction, and labels for negotiated-deal statuses and order sessions. Matching is
 * exact and case-sensitive. Any unlisted code, including null, falls to a default of "N" or
 * "Unknown", so callers never get null back.
 */
using System;
namespace TraderVersion.Code.Utility.Trade
{
    public class TradeUtil
    {
        public static String IsAdvertising(String board,String HandlInst)
        {
            // Both values must match: board "NG" with HandlInst "2" gives "Y"; "NG" with "1", or a
            // null board, gives "N".
            if(board == "NG" && HandlInst == "2")
            {
                return "Y";
            }
            return "N";
        }

        public static string ConvertNegDealStatusToText(string status)
        {
            // "D", a letter, is the code for Confirm. For example, "0" gives Unconfirm and "3"
            // gives Unknown.
            switch (status)
            {
                case "0":
                    {
                        return "Unconfirm";
                    }
                case "D":
                    {
                        return "Confirm";
                    }
                case "2":
                    {
                        return "Deal";
                    }
                case "4":
                    {
                        return "Withdrawn";
                    }

                default:
                    {
                        return "Unknown";
                    }
            }
        }

        public static string ConvertSessionToText(string sessionNumber)
        {
            // The 100s give LMT and the 200s give MKT, and the last digit picks Day (0), Session
            // (1), FAK (3) or FOK (4). "102" and "202" give Unknown. "0" and "1" repeat the labels
            // of "100" and "101".
            switch (sessionNumber)
            {
                case "0":
                    {
                        return "LMT-Day";
                    }
                case "1":
                    {
                        return "LMT-Session";
                    }
                case "100":
                    {
                        return "LMT-Day";
                        
                    }
                case "101":
                    {
                        return "LMT-Session";
                        
                    }
                case "103":
                    {
                        return "LMT-FAK";
                      
                    }
                case "104":
                    {
                        return "LMT-FOK";
                    }
                case "200":
                    {
                        return "MKT-Day";
                        
                    }
                case "201":
                    {
                        return "MKT-Session";
                       
                    }
                case "203":
                    {
                        return "MKT-FAK";
                       
                    }
                case "204":
                    {
                        return "MKT-FOK";
                    }

                // "2" stands outside the LMT/MKT pattern and gives the NegDeal label.
                case "2":
                    {
                        return "NegDeal";

                    }
                default:
                    {
                        return "Unknown";
                    }

            }
        }
    }
}
