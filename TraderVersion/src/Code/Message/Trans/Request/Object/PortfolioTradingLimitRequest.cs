/*
 * Requests trading-limit information for a client account and stock code under command "prtl".
 * PortfolioTradingLimitRequestField holds client ID, account ID and stock code. MsgToString sends
 * them as keys 0, 1 and 2 of a block that follows four header items and the request type, each
 * part joined with "|". AssignValue reads elements 4 and 5 of a split line as request type and raw
 * block, then ParseField installs a new, empty field object.
 */
using System;
using TraderVersion.Message.Trans;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Three strings identify the limit being asked for; they remain null until set.
    /// </summary>
    public class PortfolioTradingLimitRequestField
    {
        private string fClientID;
        private string fClientAccID;
        private string fStockCode;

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

        public String GetStockCode()
        {
            return this.fStockCode;
        }

        public void SetStockCode(String fStockCode)
        {
            this.fStockCode = fStockCode;
        }
    }

    public class PortfolioTradingLimitRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private PortfolioTradingLimitRequestField field;

        public PortfolioTradingLimitRequest()
        {
            // Each instance made by this constructor is given command "prtl" in its header.
            SetMsgCommand("prtl");
            // The field object exists from construction, so GetFieldData is not null before
            // SetFieldData or AssignValue.
            this.field = new PortfolioTradingLimitRequestField();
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

        public PortfolioTradingLimitRequestField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(PortfolioTradingLimitRequestField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            // The split line must have at least six elements for these reads, or
            // IndexOutOfRangeException is thrown.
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

            // Char 0x04 between pairs and char 0x03 between key and value build the block that
            // becomes the sixth "|" item.
            MsgFieldBuilder msgFieldBuilder = new MsgFieldBuilder((char)0x04 + "", (char)0x03
                    + "");

            //construct data
            msgFieldBuilder.AddData("0", this.GetFieldData().GetClientID());
            msgFieldBuilder.AddData("1", this.GetFieldData().GetClientAccID());
            // The stock code goes at key 2, after the client ID and account ID at keys 0 and 1.
            msgFieldBuilder.AddData("2", this.GetFieldData().GetStockCode());

            msgData = msgFieldBuilder.ToString();
            builder.AddData(msgData);


            return builder.ToString();
        }

        private void ParseField(String raw)
        {
            try
            {
                // Runs at the end of AssignValue, so afterwards the client ID, account ID and
                // stock code read through GetFieldData are null.
                this.field = new PortfolioTradingLimitRequestField();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
