/*
 * Request message for stock data that carries no field values. The constructor fixes the command
 * code, AssignValue copies the request type and the raw field block from a split message, and
 * MsgToString writes the header, the request type and an empty sixth position.
 */
using System;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Empty, so there is nothing to read from or write to the field block.
    /// </summary>
    public class TSStockDataRequestField
    {

    }

    public class TSStockDataRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;

        private TSStockDataRequestField field;

        public TSStockDataRequest()
        {
            SetMsgCommand("tstk");
            field = new TSStockDataRequestField();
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

        public TSStockDataRequestField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(TSStockDataRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// arrData must have at least six entries: index 4 is the request type and index 5 the raw
        /// block, which is kept but not decoded.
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

            // The empty string keeps the sixth position present, so the output still has six "|"
            // separated positions.
            builder.AddData(msgField);

            return builder.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Only replaces the field with a new empty instance.
                field = new TSStockDataRequestField();
            }
            catch (Exception ex) { }
        }
    }
}
