/*
 * Carries a request to withdraw a regular order by its ID, in both directions. AssignValue fills
 * it from an already split "|" message by reading the request type and the raw field block, then
 * decoding the order ID from that block. MsgToString writes the same six positions back out. The
 * order ID travels as key "0" inside a field block whose pairs are split on char 4 and whose key
 * and value are split on char 3.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class RegularOrderWithdrawRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;

        private RegularOrderWithdrawField field;

        public RegularOrderWithdrawRequest()
        {
            SetMsgCommand("odrw");
            field = new RegularOrderWithdrawField();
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

        public RegularOrderWithdrawField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(RegularOrderWithdrawField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// arrData must hold at least six entries: index 4 is the request type and index 5 the raw
        /// field block, the fifth and sixth positions that MsgToString writes. A shorter array
        /// throws here, before any parsing. When it returns, it returns true.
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
            // These are the same two control characters that ParseField splits on, so a message
            // written here can be read back through AssignValue.
            MsgFieldBuilder msgFieldbuilder = new MsgFieldBuilder(((char)4).ToString(), ((char)3).ToString());
            msgFieldbuilder.AddData("0", GetFieldData().GetOrderId());

            msgField = msgFieldbuilder.ToString();
            builder.AddData(msgField);

            return builder.ToString();
        }

        /// <summary>
        /// Example: raw "0", char 3, "812" splits into the single pair ["0","812"], so "812" goes
        /// through StringUtil.ToLong into the order ID. Pairs with no char 3 and keys other than
        /// "0" are skipped, and a repeated "0" overwrites the earlier value.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // The field is replaced before splitting. A null raw throws on Split and is
                // caught, so it leaves this fresh field and not the previous values.
                field = new RegularOrderWithdrawField();

                string[] allFields = raw.Split((char)4);
                foreach (string fieldPairs in allFields)
                {
                    string[] singleField = fieldPairs.Split((char)3);

                    if (singleField.Length > 1)
                    {
                        string key = singleField[0];
                        string value = singleField[1];
                        switch (key)
                        {
                            case "0":
                                this.field.SetOrderId(StringUtil.ToLong(singleField[1]));
                                break;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
    }
}
