/*
 * Builds and reads the "odlr" request line, which has no field values of its own. MsgToString
 * writes the four header values, the request type and an empty slot 5. AssignValue keeps slot 5
 * raw, and ParseField only puts a fresh OrderListRequestField in place.
 */
using System;
using TraderVersion.Message.Util;
using Newtonsoft.Json;
using TraderVersion.Code.Message;


namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class OrderListRequestField
    {
        public OrderListRequestField()
        {
        }
    }

    /// <summary>
    /// Request with command "odlr". It carries no fields, and its field slot is always empty.
    /// </summary>
    public class OrderListRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        /// <summary>
        /// This object is only ever replaced and never filled. ParseField swaps in a new empty one,
        /// and MsgToString does not read it.
        /// </summary>
        private OrderListRequestField field;

        public OrderListRequest()
            : base()
        {
            this.SetMsgCommand("odlr");
            this.field = new OrderListRequestField();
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

        public OrderListRequestField GetFieldData()
        {
            return this.field;
        }
        public void SetFieldData(OrderListRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Needs six or more slots. Slot 5 is kept raw, and the field object is only reset.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
            // Whatever text arrives in slot 5 is kept unchanged and returned by GetMsgFieldRaw.
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());

            // Returns true for every array long enough to index.
            return true;
        }

        public string MsgToString()
        {
            // The four header values are added before the request type, so it lands in slot 4 and
            // the empty field block in slot 5.
            MsgBuilder _msg = new MsgBuilder("|");
            _msg.AddData(this.GetMsgRef());
            _msg.AddData(this.GetMsgType());
            _msg.AddData(this.GetMsgCommand());
            _msg.AddData(this.GetUserRequest());
            _msg.AddData(this.GetRequestType());

            // Added even when empty, so slot 5 always exists.
            string strField = "";
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                this.field = new OrderListRequestField();
            }
            catch (Exception)
            {
            }
        }
    }
}
