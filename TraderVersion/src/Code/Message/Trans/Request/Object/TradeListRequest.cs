/*
 * Request for the trade list of one order. The caller sets the order ID on TradeListRequestField,
 * and MsgToString writes the header, the request type and a field block holding that ID under key
 * "0". AssignValue copies the request type and the raw block from a split message. ParseField only
 * resets the field object, so an incoming order ID is reachable only through GetMsgFieldRaw.
 */
using System;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class TradeListRequestField
    {
        /// <summary>
        /// Kept as a string and written to key "0" as it is, with no numeric conversion.
        /// </summary>
        private string orderID;

        public void SetOrderID(string orderID)
        {
            this.orderID = orderID;
        }

        public string GetOrderID()
        {
            return this.orderID;
        }
    }

    public class TradeListRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;

        private TradeListRequestField field;

        public TradeListRequest()
        {
            SetMsgCommand("tdlr");
            field = new TradeListRequestField();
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

        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public TradeListRequestField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(TradeListRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// arrData must hold at least six entries; index 4 becomes the request type and index 5 the
        /// raw field block.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetRequestType(arrData[4]);
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(GetMsgFieldRaw());
            return true;
        }

        public string MsgToString()
        {
            MsgBuilder builder = new MsgBuilder("|");
            builder.AddData(this.GetMsgRef());
            builder.AddData(this.GetMsgType());
            builder.AddData(this.GetMsgCommand());
            builder.AddData(this.GetUserRequest());
            builder.AddData(this.GetRequestType());

            string msgField = "";
            // Pairs in the block are split on char 4 and key from value on char 3, the separators
            // the other message types here use to parse.
            MsgFieldBuilder msgFieldbuilder = new MsgFieldBuilder(((char)4).ToString(), ((char)3).ToString());
            msgFieldbuilder.AddData("0", GetFieldData().GetOrderID());

            msgField = msgFieldbuilder.ToString();
            builder.AddData(msgField);

            return builder.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Replaces the field with a fresh instance whose order ID is null, whatever was
                // set through SetFieldData before.
                field = new TradeListRequestField();
            }
            catch (Exception ex) { }
        }
    }
}
