/*
 * Represents the request with command code "cwls" as a TransactionMessage. AssignValue fills it
 * from a message that has already been split into an array, and MsgToString writes it back out
 * through a MsgBuilder delimited by "|". The request carries no keyed field entries: the
 * constructor and ParseField each create an empty CashWithdrawListRequestField, and MsgToString
 * always adds an empty string as the field part.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class CashWithdrawListRequest : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private CashWithdrawListRequestField field;

        public CashWithdrawListRequest() {
            this.SetMsgCommand("cwls");
            field = new CashWithdrawListRequestField();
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
        
        public CashWithdrawListRequestField GetFieldData() {
            return this.field;
        }

        public void SetFieldData(CashWithdrawListRequestField _field) {
            this.field = _field;
        }

        /// <summary>
        /// Takes the request type from index 4 and the raw field text from index 5, after the
        /// header values. An array too short for either index makes the indexer throw
        /// IndexOutOfRangeException; if indexing succeeds, the method returns true.
        /// </summary>
        public override Boolean AssignValue(String[] arrData) {
            AssignHeaderValue(arrData);
            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());
            return true;
        }

        /// <summary>
        /// Adds the four header values, then the request type, then the field text. The last two
        /// items land fifth and sixth, which are the positions AssignValue reads them from.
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
            try {
                field = new CashWithdrawListRequestField();
            
            }catch (Exception e){
            }
        }
    }
}
