/*
 * Amends a live order under command "odra", carrying the order ID, new quantity and new price in a
 * RegularOrderAmendField. MsgToString writes four header items, the request type and a key/value
 * block, joined with "|". The block holds keys 0, 1 and 2 for ID, quantity and price, then key 4
 * naming the order source. AssignValue reads the request type and block from elements 4 and 5, and
 * ParseField maps keys 0 to 2 back into a fresh field object.
 */
using JalsaNor.Code.Config;
using System;
using TraderVersion.Message.Trans;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Order ID and quantity are longs and price is a double; all read 0 until set.
    /// </summary>
    public class RegularOrderAmendField
    {
        private long orderId;
        private long orderQuantity;
        private double orderPrice;
        private string orderSource;

        public long GetOrderId() { return orderId; }
        public void SetOrderId(long orderId) { this.orderId = orderId; }

        public long GetOrderQuantity() { return orderQuantity; }
        public void SetOrderQuantity(long orderQuantity) { this.orderQuantity = orderQuantity; }

        public double GetOrderPrice() { return orderPrice; }
        public void SetOrderPrice(double orderPrice) { this.orderPrice = orderPrice; }
    }

    public class RegularOrderAmendRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private RegularOrderAmendField field;

        public RegularOrderAmendRequest()
        {
            // The command is fixed in the constructor, so each instance built this way carries
            // "odra".
            SetMsgCommand("odra");
            // The field object exists from the start, so callers can set ID, quantity and price
            // through GetFieldData.
            this.field = new RegularOrderAmendField();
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

        public RegularOrderAmendField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(RegularOrderAmendField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            // The split line must have at least six elements, or these index reads throw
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

            // Char 0x04 between pairs and char 0x03 between key and value, matching the splits in
            // ParseField.
            MsgFieldBuilder msgFieldBuilder = new MsgFieldBuilder((char)0x04 + "", (char)0x03
                    + "");

            //construct data
            msgFieldBuilder.AddData("0", this.GetFieldData().GetOrderId());
            msgFieldBuilder.AddData("1", this.GetFieldData().GetOrderQuantity());
            msgFieldBuilder.AddData("2", this.GetFieldData().GetOrderPrice());
            // The source tag comes from the application-wide AppType setting, not from the field:
            // "REMOTE" when AppTypeVersion is FullVersion, "OLT" for every other version.
            if (AppType.AppTypeVersion == ApplicationTypeVersion.FullVersion)
            {
                msgFieldBuilder.AddData("4", "REMOTE");
            }
            else {
                msgFieldBuilder.AddData("4", "OLT");
            }


            msgData = msgFieldBuilder.ToString();
            builder.AddData(msgData);


            return builder.ToString();
        }

        private void ParseField(String raw)
        {
            try
            {
                // Parsing starts from a new object, so a key absent from the block leaves its
                // value at 0.
                this.field = new RegularOrderAmendField();
                String[] objData = raw.Split((char)0x04);
                foreach (String strData in objData)
                {
                    String[] data = strData.Split((char)0x03);
                    if (data.Length > 1)
                    {
                        switch (data[0])
                        {
                            // StringUtil converts each text value to the field's number type. Key
                            // 4, the source tag written by MsgToString, matches no case and is not
                            // kept.
                            case "0": this.field.SetOrderId(StringUtil.ToLong(data[1])); break;
                            case "1": this.field.SetOrderQuantity(StringUtil.ToLong(data[1])); break;
                            case "2": this.field.SetOrderPrice(StringUtil.ToDouble(data[1])); break;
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
