/*
 * Requests portfolio information for one stock of a client account under command "prsi".
 * PortfolioStockInfoRequestField holds three strings: client ID, account ID and stock. MsgToString
 * writes them as keys 0, 1 and 2 in a block placed after four header items and the request type,
 * all joined with "|". AssignValue takes a split line in that order, storing elements 4 and 5 as
 * request type and raw block before ParseField resets the field object.
 */
using System;
using TraderVersion.Message.Trans;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Holds the three identifying strings for the request; each is null until its setter runs.
    /// </summary>
    public class PortfolioStockInfoRequestField
    {
        private string fClientID;
        private string fClientAccID;
        private string fStock;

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

        public String GetStock()
        {
            return this.fStock;
        }

        public void SetStock(String fStock)
        {
            this.fStock = fStock;
        }
    }

    public class PortfolioStockInfoRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private PortfolioStockInfoRequestField field;

        public PortfolioStockInfoRequest()
        {
            // The command is set once here, so the header of each instance built this way reads
            // "prsi".
            SetMsgCommand("prsi");
            // Starting with an empty field object lets callers set client, account and stock
            // through GetFieldData without creating one first.
            this.field = new PortfolioStockInfoRequestField();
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

        public PortfolioStockInfoRequestField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(PortfolioStockInfoRequestField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            // Needs an array of six or more elements; indices 4 and 5 throw
            // IndexOutOfRangeException otherwise.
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

            // Char 0x04 separates the three pairs and char 0x03 separates each key from its value.
            MsgFieldBuilder msgFieldBuilder = new MsgFieldBuilder((char)0x04 + "", (char)0x03
                    + "");

            //construct data
            msgFieldBuilder.AddData("0", this.GetFieldData().GetClientID());
            msgFieldBuilder.AddData("1", this.GetFieldData().GetClientAccID());
            // Key 2 carries the stock, after the client ID at key 0 and the account ID at key 1.
            msgFieldBuilder.AddData("2", this.GetFieldData().GetStock());

            msgData = msgFieldBuilder.ToString();
            builder.AddData(msgData);


            return builder.ToString();
        }

        private void ParseField(String raw)
        {
            try
            {
                // Called last in AssignValue, so the field left afterwards is a new object whose
                // client, account and stock are null.
                this.field = new PortfolioStockInfoRequestField();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
