/*
 * Request message for the rule order list that carries no field data. The constructor sets the
 * command code, AssignValue copies the request type and the raw field block from a split message,
 * and MsgToString writes the header values, the request type and an empty field block.
 */
using System;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// Has no members, so there is nothing to encode into or decode from the field block.
    /// </summary>
    public class RuleOrderListRequestField
    {

    }

    public class RuleOrderListRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;

        private RuleOrderListRequestField field;

        public RuleOrderListRequest()
        {
            SetMsgCommand("rolr");
            field = new RuleOrderListRequestField();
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

        public RuleOrderListRequestField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(RuleOrderListRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Needs at least six entries in arrData; indices 4 and 5 hold the request type and the raw
        /// field block. The raw text can still be read through GetMsgFieldRaw, but ParseField does
        /// not read it.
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

            // The empty sixth position keeps the output in the same six-position layout that
            // AssignValue reads.
            builder.AddData(msgField);

            return builder.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Only swaps in a new empty field object; raw is not examined.
                field = new RuleOrderListRequestField();
            }
            catch (Exception ex) { }
        }
    }
}
