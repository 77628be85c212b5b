/*
 * Requests portfolio detail for a client and a client account under command "prdt". Callers fill a
 * PortfolioDetailRequestField and call MsgToString. It joins four header items, the request type
 * and a key/value block with "|", where key 0 carries the client ID and key 1 the account ID.
 * AssignValue reads the same layout back, taking elements 4 and 5 as request type and block, and
 * then ParseField replaces the field object.
 */
using System;
using TraderVersion.Message.Trans;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Plain holder for the two IDs; both stay null until their setters run.
    /// </summary>
    public class PortfolioDetailRequestField
    {
        private string fClientID;
        private string fClientAccID;

        public String GetClientID()
        {
            return this.fClientID;
        }

        public void SetClientID(String fClientID)
        {
            this.fClientID = fClientID;
        }

        public String GetClientAccID()
        {
            return this.fClientAccID;
        }

        public void SetClientAccID(String fClientAccID)
        {
            this.fClientAccID = fClientAccID;
        }
    }

    public class PortfolioDetailRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private PortfolioDetailRequestField field;

        public PortfolioDetailRequest()
        {
            SetMsgCommand("prdt");
            // Creating the field object here lets callers call GetFieldData().SetClientID directly
            // without a null check.
            this.field = new PortfolioDetailRequestField();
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
            return requestType;
        }

        public String GetMsgFieldRaw()
        {
            return msgFieldRaw;
        }

        public PortfolioDetailRequestField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(PortfolioDetailRequestField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            // arrData must hold at least six elements, or these index reads throw
            // IndexOutOfRangeException.
            this.SetRequestType(arrData[4]);
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(this.GetMsgFieldRaw());
            return true;
        }

        public String MsgToString()
        {
            MsgBuilder builder = new MsgBuilder("|");
            //header
            builder.AddData(this.GetMsgRef());
            builder.AddData(this.GetMsgType());
            builder.AddData(this.GetMsgCommand());
            builder.AddData(this.GetUserRequest());

            builder.AddData(this.GetRequestType());
            String msgData = "";

            // Char 0x04 separates pairs and char 0x03 separates each key from its value inside the
            // block that becomes the sixth "|" item.
            MsgFieldBuilder msgFieldBuilder = new MsgFieldBuilder((char)0x04 + "", (char)0x03
                    + "");

            //construct data
            msgFieldBuilder.AddData("0", this.GetFieldData().GetClientID());
            msgFieldBuilder.AddData("1", this.GetFieldData().GetClientAccID());

            msgData = msgFieldBuilder.ToString();
            builder.AddData(msgData);


            return builder.ToString();
        }

        private void ParseField(String raw)
        {
            try
            {
                // AssignValue calls this after storing the raw block. Afterwards, GetFieldData
                // returns a new object whose client and account IDs are null until set again.
                this.field = new PortfolioDetailRequestField();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
