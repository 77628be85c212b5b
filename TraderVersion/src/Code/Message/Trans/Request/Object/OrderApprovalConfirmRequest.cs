/*
 * Builds and reads the "odap" request line, which carries an order id and an action. MsgToString
 * writes the header, the request type and a field block with two pairs. AssignValue stores slot 5
 * and ParseField rebuilds OrderApprovalConfirmField from it. Both sides must agree on keys 0 and 1
 * and on the U+0004 and U+0003 separators.
 */
using System;
using TraderVersion.Message.Util;
using Newtonsoft.Json;


namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Order id and action for an approval reply, sent as keys 0 and 1.
    /// </summary>
    public class OrderApprovalConfirmField
    {
        private string orderID;
        private string action;

        public string GetOrderID()
        {
            return this.orderID;
        }

        public void SetOrderID(string orderID)
        {
            this.orderID = orderID;
        }

        public string GetAction()
        {
            return this.action;
        }

        public void SetAction(string action)
        {
            this.action = action;
        }
        public OrderApprovalConfirmField()
        {
        }
    }

    /// <summary>
    /// Request with command "odap": answers an approval for one order.
    /// </summary>
    public class OrderApprovalConfirmRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        /// <summary>
        /// Each AssignValue replaces this with a new object, so a reference taken earlier from
        /// GetFieldData keeps the old values.
        /// </summary>
        private OrderApprovalConfirmField field;

        public OrderApprovalConfirmRequest()
            : base()
        {
            this.SetMsgCommand("odap");
            this.field = new OrderApprovalConfirmField();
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

        public OrderApprovalConfirmField GetFieldData()
        {
            return this.field;
        }
        /// <summary>
        /// Null here makes the next MsgToString throw when it calls GetOrderID.
        /// </summary>
        public void SetFieldData(OrderApprovalConfirmField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Slot 4 holds the request type and slot 5 the keyed fields. Both must be present, or
        /// indexing throws.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            // The method returns true after this call even when the field block could not be read.
            ParseField(GetMsgFieldRaw());

            return true;
        }

        public string MsgToString()
        {
            // The header values go first, so the request type lands in slot 4 and the field block
            // in slot 5, which is the layout AssignValue reads.
            MsgBuilder _msg = new MsgBuilder("|");
            _msg.AddData(this.GetMsgRef());
            _msg.AddData(this.GetMsgType());
            _msg.AddData(this.GetMsgCommand());
            _msg.AddData(this.GetUserRequest());
            _msg.AddData(this.GetRequestType());

            string strField = "";


            MsgFieldBuilder fieldStrBuilder;
            // Key 0 is the order id and key 1 the action. ParseField reads the same keys.
            fieldStrBuilder = new MsgFieldBuilder('\u0004'.ToString(), '\u0003'.ToString());
            fieldStrBuilder.AddData("0",
                                    GetFieldData().GetOrderID());
            fieldStrBuilder.AddData("1",
                                    GetFieldData().GetAction());
            strField = fieldStrBuilder.ToString();
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Reset first, so a line without a key leaves that value null instead of keeping
                // the old one.
                this.field = new OrderApprovalConfirmField();
                // A null raw throws here and is caught, which leaves the freshly reset field.
                string[] arrField = raw.Split('\u0004');
                string[] arrData;

                foreach (string item in arrField)
                {
                    arrData = item.Split('\u0003');

                    // Segments without a U+0003 are skipped. Text after a second U+0003 in a
                    // segment is dropped.
                    if (arrData.Length > 1)
                    {
                        // Keys must match exactly, and unknown keys are ignored. If a key appears
                        // twice, its last value is kept.
                        switch (arrData[0])
                        {
                            case "0":
                                this.field.SetOrderID(arrData[1]);
                                break;
                            case "1":
                                this.field.SetAction(arrData[1]);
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
