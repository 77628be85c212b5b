/*
 * Builds and reads the "odrs" request line, which names one order by its id. MsgToString writes
 * the header, the request type and a field block with a single pair under key 0. AssignValue keeps
 * slot 5 raw, and ParseField rebuilds OrderSendField from it.
 */
using System;
using TraderVersion.Message.Util;
using Newtonsoft.Json;


namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Single order id for a send request.
    /// </summary>
    public class OrderSendField
    {
        private string orderID;

        public string GetOrderID()
        {
            return this.orderID;
        }

        public void SetOrderID(string orderID)
        {
            this.orderID = orderID;
        }
        public OrderSendField()
        {
        }
    }

    /// <summary>
    /// Request with command "odrs": asks to send the order named by key 0.
    /// </summary>
    public class OrderSendRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        /// <summary>
        /// Each AssignValue replaces this with a fresh object, so a reference taken earlier keeps
        /// the old id.
        /// </summary>
        private OrderSendField field;

        public OrderSendRequest()
            : base()
        {
            this.SetMsgCommand("odrs");
            this.field = new OrderSendField();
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

        public OrderSendField GetFieldData()
        {
            return this.field;
        }
        /// <summary>
        /// Null here makes the next MsgToString throw when it calls GetOrderID.
        /// </summary>
        public void SetFieldData(OrderSendField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Slot 5 holds the keyed text, and only key 0 (the order id) is read from it.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            // The parse ignores other pairs in slot 5, but they remain in the text GetMsgFieldRaw
            // returns.
            ParseField(GetMsgFieldRaw());

            // Returns true even when no order id was found.
            return true;
        }

        public string MsgToString()
        {
            // The four header values come before the request type, placing it in slot 4 and the
            // field block in slot 5.
            MsgBuilder _msg = new MsgBuilder("|");
            _msg.AddData(this.GetMsgRef());
            _msg.AddData(this.GetMsgType());
            _msg.AddData(this.GetMsgCommand());
            _msg.AddData(this.GetUserRequest());
            _msg.AddData(this.GetRequestType());

            string strField = "";


            MsgFieldBuilder fieldStrBuilder;
            // U+0004 goes between pairs and U+0003 between key and value, matching the splits in
            // ParseField.
            fieldStrBuilder = new MsgFieldBuilder('\u0004'.ToString(), '\u0003'.ToString());
            fieldStrBuilder.AddData("0",
                                    GetFieldData().GetOrderID());

            strField = fieldStrBuilder.ToString();
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Reset first, so a line without key 0 leaves the order id null.
                this.field = new OrderSendField();

                // A null raw throws here. The catch leaves the order id null.
                string[] arrField = raw.Split('\u0004');
                string[] arrData;

                foreach (string item in arrField)
                {
                    arrData = item.Split('\u0003');

                    if (arrData.Length > 1)
                    {
                        // If key 0 appears twice, the last value is kept.
                        switch (arrData[0])
                        {
                            case "0":
                                this.field.SetOrderID(arrData[1]);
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
