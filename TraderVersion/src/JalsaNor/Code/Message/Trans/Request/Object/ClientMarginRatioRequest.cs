/*
 * Represents the "clmn" request, which carries only the header and a request type. The constructor
 * creates an empty ClientMarginRatioRequestField, ParseField has an empty body, and MsgToString
 * always adds an empty string as the field part, so no field data travels in either direction.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Trans;

namespace JalsaNor.Code.Message.Trans.Request.Object
{
    public class ClientMarginRatioRequest : TraderVersion.Code.Message.Trans.TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private ClientMarginRatioRequestField field;

        public ClientMarginRatioRequest() {
            this.SetMsgCommand("clmn");
            field = new ClientMarginRatioRequestField();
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
        
        public ClientMarginRatioRequestField GetFieldData() {
            return this.field;
        }

        public void SetFieldData(ClientMarginRatioRequestField _field) {
            this.field = _field;
        }

        /// <summary>
        /// Reads the request type from index 4 and stores index 5 as the raw text. A shorter array
        /// throws; otherwise the method returns true.
        /// </summary>
        public override Boolean AssignValue(String[] arrData) {
            AssignHeaderValue(arrData);
            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());
            return true;
        }

        /// <summary>
        /// Adds four header values, then the request type, then the empty field string, so the
        /// output keeps the same six positions as the other requests.
        /// </summary>
        public String MsgToString() {
            MsgBuilder builder = new MsgBuilder("|");

            builder.AddData(GetMsgRef());
            builder.AddData(GetMsgType());
            builder.AddData(GetMsgCommand());
            builder.AddData(GetUserRequest());
            builder.AddData(GetRequestType());
            String field = "";

            builder.AddData(field);
            return builder.ToString();
        }

        private void ParseField(String raw) {
        }
    }
}
