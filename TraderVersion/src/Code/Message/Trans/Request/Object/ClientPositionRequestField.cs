/*
 * Holds the three string settings of a "clps" request as auto-properties. All of them are null
 * until assigned.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class ClientPositionRequestField
    {
        public String AccountType { get; set; }

        public String TradeLimitMethod { get; set; }

        public String RatioLqRule { get; set; }

        public ClientPositionRequestField() {
        }
    }
}
