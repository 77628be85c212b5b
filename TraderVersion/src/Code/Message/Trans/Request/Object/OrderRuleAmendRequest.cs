/*
 * Builds and reads the "odua" request line, which changes an existing order rule.
 * OrderRuleAmendRequestField holds the rule id, quantity, price, price rule and expiry date.
 * MsgToString writes them as five keyed pairs in slot 5, and ParseField, called from AssignValue,
 * reads the same keys back. Both methods must agree on keys 0 to 4 and on the U+0004 and U+0003
 * separators.
 */
using System;
using TraderVersion.Message.Util;
using Newtonsoft.Json;
using TraderVersion.Utililty;


namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// New values for an existing order rule, picked out by its rule id.
    /// </summary>
    public class OrderRuleAmendRequestField
    {
        private string orderRuleId;
        /// <summary>
        /// Sent at key 2 and read back with StringUtil.ToLong.
        /// </summary>
        private long orderQuantity;
        private double orderPrice;
        /// <summary>
        /// Key 3, passed through as text.
        /// </summary>
        private string priceRule;
        /// <summary>
        /// Key 4. It is kept as the text received, and no date parsing happens here.
        /// </summary>
        private string expiredDate;

        public string GetOrderRuleId()
        {
            return this.orderRuleId;
        }

        public void SetOrderRuleId(string orderRuleId)
        {
            this.orderRuleId = orderRuleId;
        }

        public long GetOrderQuantity()
        {
            return this.orderQuantity;
        }

        public void SetOrderQuantity(long orderQuantity)
        {
            this.orderQuantity = orderQuantity;
        }

        public double GetOrderPrice()
        {
            return this.orderPrice;
        }

        public void SetOrderPrice(double orderPrice)
        {
            this.orderPrice = orderPrice;
        }

        public string GetPriceRule()
        {
            return this.priceRule;
        }

        public void SetPriceRule(string priceRule)
        {
            this.priceRule = priceRule;
        }

        public string GetExpiredDate()
        {
            return this.expiredDate;
        }

        public void SetExpiredDate(string expiredDate)
        {
            this.expiredDate = expiredDate;
        }

        public OrderRuleAmendRequestField()
        {
        }

    }

    /// <summary>
    /// Request with command "odua": amends one order rule.
    /// </summary>
    public class OrderRuleAmendRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        /// <summary>
        /// Each AssignValue replaces this with a new object, so a reference taken earlier from
        /// GetFieldData keeps the old values.
        /// </summary>
        private OrderRuleAmendRequestField field;

        public OrderRuleAmendRequest()
            : base()
        {
            this.SetMsgCommand("odua");
            this.field = new OrderRuleAmendRequestField();
        }

        public void SetRequestType(string reqType)
        {
            this.requestType = reqType;
        }
        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }
        public string GetRequestType()
        {
            return this.requestType;
        }
        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public OrderRuleAmendRequestField GetFieldData()
        {
            return this.field;
        }
        /// <summary>
        /// Null here makes the next MsgToString throw when it calls GetOrderRuleId.
        /// </summary>
        public void SetFieldData(OrderRuleAmendRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Slot 4 is the request type and slot 5 the keyed fields. A line shorter than six slots
        /// throws.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());

            // Always returns true. A failed field parse shows up only as default values in
            // GetFieldData.
            return true;
        }

        public string MsgToString()
        {
            // The header values go in first, so the request type is slot 4 and the field block
            // slot 5, which matches AssignValue.
            MsgBuilder _msg = new MsgBuilder("|");
            _msg.AddData(this.GetMsgRef());
            _msg.AddData(this.GetMsgType());
            _msg.AddData(this.GetMsgCommand());
            _msg.AddData(this.GetUserRequest());
            _msg.AddData(this.GetRequestType());

            string strField = "";

            MsgFieldBuilder fieldStrBuilder;
            // A value containing U+0004 or U+0003 is cut at that character when ParseField reads
            // it back.
            fieldStrBuilder = new MsgFieldBuilder('\u0004'.ToString(), '\u0003'.ToString());
            // Key order differs from field order: key 1 is price and key 2 is quantity. ParseField
            // uses the same mapping, so swapping either side breaks the round trip.
            fieldStrBuilder.AddData("0",
                                    GetFieldData().GetOrderRuleId());
            fieldStrBuilder.AddData("1",
                                    GetFieldData().GetOrderPrice());
            fieldStrBuilder.AddData("2",
                                    GetFieldData().GetOrderQuantity());
            fieldStrBuilder.AddData("3",
                                    GetFieldData().GetPriceRule());
            fieldStrBuilder.AddData("4",
                                    GetFieldData().GetExpiredDate());
            strField = fieldStrBuilder.ToString();
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Missing keys leave the defaults: null strings, and 0 for price and quantity.
                this.field = new OrderRuleAmendRequestField();

                // A null raw throws here and is caught, so every field stays at its default.
                string[] arrField = raw.Split('\u0004');
                string[] arrData;

                foreach (string item in arrField)
                {
                    arrData = item.Split('\u0003');

                    // Segments without a U+0003 are skipped, such as the single empty one an empty
                    // string gives. Text after a second U+0003 is dropped.
                    if (arrData.Length > 1)
                    {
                        // Keys must match exactly, and unknown keys are ignored. If a key appears
                        // twice, its last value is kept.
                        switch (arrData[0])
                        {
                            case "0":
                                this.field.SetOrderRuleId(arrData[1]);
                                break;
                            case "1":
                                // Parsed through StringUtil. If it throws, the catch ends parsing
                                // and keeps only the keys read before.
                                this.field.SetOrderPrice(StringUtil.ToDouble(arrData[1]));
                                break;
                            case "2":
                                // As with key 1, a throw here stops the loop, and pairs later in
                                // the line are not read.
                                this.field.SetOrderQuantity(StringUtil.ToLong(arrData[1]));
                                break;
                            case "3":
                                this.field.SetPriceRule(arrData[1]);
                                break;
                            case "4":
                                this.field.SetExpiredDate(arrData[1]);
                                break;
                            
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
