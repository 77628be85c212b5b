/*
 * Holds the client and order identifiers of an order split list request as two settable string
 * properties, both null until assigned.
 */
using System;
using TraderVersion.Message.Util;
using Newtonsoft.Json;


namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class OrderSplitListRequestField
    {
        public string ClientID
        {
            get;
            set;
        }

        public string OrderID
        {
            get;
            set;
        }
        public OrderSplitListRequestField()
        {
        }
    }
}
