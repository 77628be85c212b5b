/*
 * Carries the "nrol" request, whose field object holds one stock value. AssignValue keeps indexes
 * 4 and 5 of a split message and then resets the field object. MsgToString joins the header, the
 * request type and an empty field block with "|". The stock therefore lives only in the in-memory
 * field object and is neither written into nor read from the message text.
 */
using System;
using TraderVersion.Message.Util;
using Newtonsoft.Json;
using TraderVersion.Code.Message;


namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class NonRegularOrderListRequestField
    {
        /// <summary>
        /// Null until SetStock is called. ParseField creates a fresh object, so any stock set
        /// before AssignValue is dropped.
        /// </summary>
        private string stock;
        public string GetStock()
        {
            return this.stock;
        }

        public void SetStock(string stock)
        {
            this.stock = stock;
        }

        public NonRegularOrderListRequestField()
        {
        }
    }

    public class NonRegularOrderListRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private NonRegularOrderListRequestField field;

        public NonRegularOrderListRequest()
            : base()
        {
            this.SetMsgCommand("nrol");
            this.field = new NonRegularOrderListRequestField();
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

        public NonRegularOrderListRequestField GetFieldData()
        {
            return this.field;
        }
        public void SetFieldData(NonRegularOrderListRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Indexes 4 and 5 are read without a check, so the array needs at least six entries or an
        /// IndexOutOfRangeException escapes.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());

            return true;
        }

        public string MsgToString()
        {
            MsgBuilder _msg = new MsgBuilder("|");
            _msg.AddData(this.GetMsgRef());
            _msg.AddData(this.GetMsgType());
            _msg.AddData(this.GetMsgCommand());
            _msg.AddData(this.GetUserRequest());
            _msg.AddData(this.GetRequestType());

            // Keeps the sixth slot so the built layout matches the positions AssignValue reads.
            string strField = "";
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                this.field = new NonRegularOrderListRequestField();
            }
            catch (Exception)
            {
            }
        }
    }
}
