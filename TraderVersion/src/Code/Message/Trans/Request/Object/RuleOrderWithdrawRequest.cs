/*
 * Carries a request to withdraw a rule order by its ID. The constructor sets the command code, and
 * AssignValue takes the request type from index 4 and the field block from index 5, where
 * ParseField decodes key "0" into RuleOrderWithdrawField. MsgToString writes the header, the
 * request type and a block holding only that key. Pairs inside the block are split on char 4, and
 * key from value on char 3.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Holds the one value exchanged in the field block, the order ID under key "0".
    /// </summary>
    public class RuleOrderWithdrawField
    {
        private long orderId;
        
        public long GetOrderId() { return orderId; }
        public void SetOrderId(Int64 orderId) { this.orderId = orderId; }
    }

    public class RuleOrderWithdrawRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;

        private RuleOrderWithdrawField field;

        public RuleOrderWithdrawRequest()
        {
            SetMsgCommand("oduw");
            field = new RuleOrderWithdrawField();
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

        public RuleOrderWithdrawField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(RuleOrderWithdrawField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// arrData needs at least six entries, or indexing throws before ParseField runs. Index 5
        /// must be the field block in the char 4 / char 3 layout for the order ID to be found.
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
            // Same separators as ParseField, so the order ID written under key "0" reads back
            // through AssignValue.
            MsgFieldBuilder msgFieldbuilder = new MsgFieldBuilder(((char)4).ToString(), ((char)3).ToString());
            msgFieldbuilder.AddData("0", GetFieldData().GetOrderId());

            msgField = msgFieldbuilder.ToString();
            builder.AddData(msgField);

            return builder.ToString();
        }

        /// <summary>
        /// Example: raw "0", char 3, "55", char 4, "9", char 3, "x" gives the pairs ["0","55"] and
        /// ["9","x"]. Only the first matches a case, so "55" goes through StringUtil.ToLong into
        /// the order ID. A pair with no char 3 is skipped, and a later "0" pair overwrites an
        /// earlier one.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // The field is reset before splitting. If Split or the conversion throws, the
                // exception is caught, and the field keeps whatever was set before the failure.
                field = new RuleOrderWithdrawField();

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
