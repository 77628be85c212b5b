/*
 * Builds the "clps" request, whose field part carries the account type, the trade limit method and
 * the liquidity ratio rule under keys "0", "1" and "2". The values come from
 * ClientPositionRequestField's auto-properties. AssignValue stores the request type and raw field
 * text from an incoming array, but ParseField only swaps in an empty field object, so the three
 * properties read back as null afterwards.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class ClientPositionRequest : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private ClientPositionRequestField field;

        public ClientPositionRequest() {
            this.SetMsgCommand("clps");
            field = new ClientPositionRequestField();
        }

        public void SetRequestType(String reqType) {
            this.requestType = reqType;
        }

        public void SetMsgFieldRaw(String raw) {
            this.msgFieldRaw = raw;
        }

        public String GetRequestType () {
            return requestType;
        }

        public String GetMsgFieldRaw() {
            return msgFieldRaw;
        }
        
        public ClientPositionRequestField GetFieldData() {
            return this.field;
        }

        public void SetFieldData(ClientPositionRequestField _field) {
            this.field = _field;
        }

        /// <summary>
        /// Reads the request type from index 4 and the raw field text from index 5. A shorter array
        /// throws IndexOutOfRangeException; otherwise the method returns true.
        /// </summary>
        public override Boolean AssignValue(String[] arrData) {
            AssignHeaderValue(arrData);
            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());
            return true;
        }

        public String MsgToString() {
            MsgBuilder builder = new MsgBuilder("|");

            builder.AddData(GetMsgRef());
            builder.AddData(GetMsgType());
            builder.AddData(GetMsgCommand());
            builder.AddData(GetUserRequest());
            builder.AddData(GetRequestType());
            String field = "";

            // Three keyed entries, in the order account type, trade limit method, ratio rule. Any
            // property left unset is passed as null.
            MsgFieldBuilder fieldBuilder = new MsgFieldBuilder('\u0004'.ToString(), '\u0003'.ToString());
            fieldBuilder.AddData("0", GetFieldData().AccountType);
            fieldBuilder.AddData("1", GetFieldData().TradeLimitMethod);
            fieldBuilder.AddData("2", GetFieldData().RatioLqRule);
            field = fieldBuilder.ToString();

            builder.AddData(field);
            return builder.ToString();
        }

        /// <summary>
        /// Only resets the field object; the three properties are not read from the raw text.
        /// </summary>
        private void ParseField(String raw) {
            try {
                field = new ClientPositionRequestField();
            
            }catch (Exception e){
            }
        }
    }
}
