/*
 * Builds the "cspr" request from a user account ID, a sub-branch, a sales ID and an operation
 * type. MsgToString writes these four under keys "0" to "3", boxing the two long IDs to object.
 * AssignValue keeps the request type and raw text from an incoming array, but ParseField only
 * installs an empty field object, so afterwards both IDs read as 0 and both strings as null.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Trans;

namespace JalsaNor.Code.Message.Trans.Request.Object
{
    public class ClientStockPositionRequest : TraderVersion.Code.Message.Trans.TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private ClientStockPositionRequestField field;

        public ClientStockPositionRequest() {
            this.SetMsgCommand("cspr");
            field = new ClientStockPositionRequestField();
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
        
        public ClientStockPositionRequestField GetFieldData() {
            return this.field;
        }

        public void SetFieldData(ClientStockPositionRequestField _field) {
            this.field = _field;
        }

        /// <summary>
        /// Index 4 is the request type and index 5 is the raw field text; an array that is too
        /// short throws. Otherwise the method returns true.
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

            // Key "0" is the user account ID, "1" the sub-branch, "2" the sales ID and "3" the
            // operation type. The two long values are boxed to object before they are added.
            MsgFieldBuilder fieldBuilder = new MsgFieldBuilder('\u0004'.ToString(), '\u0003'.ToString());
            fieldBuilder.AddData("0", (object)GetFieldData().GetUserAccountID());
            fieldBuilder.AddData("1", GetFieldData().GetSubBranch());
            fieldBuilder.AddData("2", (object)GetFieldData().GetSalesID());
            fieldBuilder.AddData("3", GetFieldData().GetOperationType());
            field = fieldBuilder.ToString();

            builder.AddData(field);
            return builder.ToString();
        }

        /// <summary>
        /// Replaces the field object with an empty one and does not read the raw text.
        /// </summary>
        private void ParseField(String raw) {
            try {
                field = new ClientStockPositionRequestField();
            
            }catch (Exception e){
            }
        }
    }
}
