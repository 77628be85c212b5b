/*
 * Builds the outgoing "caid" request from a client ID and a client account ID. It can also take in
 * an incoming split message through AssignValue. MsgToString writes the client ID under key "0"
 * and the account ID under key "1". ParseField does not read these keys back; it only installs a
 * new, empty field object, so after AssignValue both IDs are null and only the request type and
 * the raw text are kept.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class ClientAccountInformationDetailRequest : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private ClientAccountInformationDetailRequestField field;

        public ClientAccountInformationDetailRequest() {
            this.SetMsgCommand("caid");
            field = new ClientAccountInformationDetailRequestField();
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
        
        public ClientAccountInformationDetailRequestField GetFieldData() {
            return this.field;
        }

        public void SetFieldData(ClientAccountInformationDetailRequestField _field) {
            this.field = _field;
        }

        /// <summary>
        /// Position 4 of the array is the request type and position 5 is the raw field text.
        /// Indexing past the end throws, and otherwise the result is true.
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

            MsgFieldBuilder fieldBuilder = new MsgFieldBuilder('\u0004'.ToString(), '\u0003'.ToString());
            fieldBuilder.AddData("0", GetFieldData().GetClientID());
            fieldBuilder.AddData("1", GetFieldData().GetClientAccID());
            field = fieldBuilder.ToString();

            builder.AddData(field);
            return builder.ToString();
        }

        /// <summary>
        /// Creates a new, empty field object in place of the current one. The raw text is not read,
        /// so both IDs end up null.
        /// </summary>
        private void ParseField(String raw) {
            try {
                field = new ClientAccountInformationDetailRequestField();
            
            }catch (Exception e){
            }
        }
    }
}
