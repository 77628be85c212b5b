/*
 * Represents the "nglr" request, which has an empty field class. A received message goes through
 * AssignValue, which keeps the request type and raw field text from indexes 4 and 5. MsgToString
 * rebuilds a "|"-joined message from the header getters, the request type and an empty field
 * block.
 */
using System;
using Newtonsoft.Json;
using TraderVersion.Message.Util;


namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class NegDealListRequestField
    {
        public NegDealListRequestField()
        {
        }
    }

    public class NegDealListRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private NegDealListRequestField field;

        public NegDealListRequest()
            : base()
        {
            this.SetMsgCommand("nglr");
            this.field = new NegDealListRequestField();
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

        public NegDealListRequestField GetFieldData()
        {
            return this.field;
        }
        public void SetFieldData(NegDealListRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// The base header is assigned first, then both indexes are read without a length check, so
        /// fewer than six entries throw. True is returned on every path that completes.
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

            // This is always empty because the field class has nothing to write. The slot keeps
            // the request type at index 4 on the reading side.
            string strField = "";
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                this.field = new NegDealListRequestField();
            }
            catch (Exception)
            {
            }
        }
    }
}
