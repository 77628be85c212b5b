/*
 * Builds and reads the order split list request, sent under command "osls". A sender sets the
 * request type and the field data, then calls MsgToString to get one line joined with "|": four
 * header items, the request type, and a block of key/value pairs holding the client ID and order
 * ID. A receiver passes the split line to AssignValue. AssignValue lets the header helper take its
 * part, reads elements 4 and 5 as request type and raw block, and hands the block to ParseField.
 */
using System;
using TraderVersion.Message.Trans;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class OrderSplitListRequest : TransactionMessage
    {
        private string requestType;
        private String msgFieldRaw;
        private OrderSplitListRequestField field;

        public OrderSplitListRequest()
        {
            // The command code is set here, so each instance made by this constructor carries
            // "osls" in its header without the caller setting it.
            SetMsgCommand("osls");
            // Starting with an empty field object means GetFieldData does not return null before
            // SetFieldData or AssignValue runs.
            this.field = new OrderSplitListRequestField();
        }

        public void SetRequestType(string reqType)
        {
            this.requestType = reqType;
        }

        public void SetMsgFieldRaw(String raw)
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

        public OrderSplitListRequestField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(OrderSplitListRequestField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            // arrData needs at least six elements; a shorter array makes these index reads throw
            // IndexOutOfRangeException before anything is returned.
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

            // Pairs are separated by char 0x04, and each key is set off from its value by char
            // 0x03, the same two separators ParseField splits on.
            MsgFieldBuilder msgFieldBuilder = new MsgFieldBuilder((char)0x04 + "", (char)0x03
                    + "");

            //construct data
            msgFieldBuilder.AddData("0", this.GetFieldData().ClientID);
            msgFieldBuilder.AddData("1", this.GetFieldData().OrderID);

            msgData = msgFieldBuilder.ToString();
            builder.AddData(msgData);


            return builder.ToString();
        }

        private void ParseField(String raw)
        {
            try
            {
                // The field object is replaced before the raw text is split, so data set earlier
                // through SetFieldData does not survive a call to AssignValue.
                this.field = new OrderSplitListRequestField();
                String[] objData = raw.Split((char)0x04);
                foreach (String strData in objData)
                {
                    String[] data = strData.Split((char)0x03);
                    if (data.Length > 1)
                    {
                        switch (data[0])
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
