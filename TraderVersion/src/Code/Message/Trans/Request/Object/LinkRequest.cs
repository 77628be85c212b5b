/*
 * Wraps the "urdt" request, whose field class LinkRequestField has no members, so only the header
 * and the request type carry data. Parsing through AssignValue and building through MsgToString
 * use the same six "|"-separated slots, and the last slot is always empty when the message is
 * built here.
 */
using System;
using Newtonsoft.Json;
using TraderVersion.Message.Util;


namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class LinkRequestField
    {
        public LinkRequestField()
        {
        }
    }

    public class LinkRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private LinkRequestField field;

        public LinkRequest()
            : base()
        {
            this.SetMsgCommand("urdt");
            this.field = new LinkRequestField();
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

        public LinkRequestField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(LinkRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Expects indexes 4 and 5 to exist. A shorter array throws IndexOutOfRangeException out of
        /// this method.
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

            // Added even though it is empty, so the output keeps six slots and can be read back by
            // AssignValue.
            string strField = "";
            _msg.AddData(strField);
            return _msg.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Replaces any field object set through SetFieldData. The raw text passed in is
                // ignored.
                this.field = new LinkRequestField();
            }
            catch (Exception)
            {
            }
        }
    }
}
