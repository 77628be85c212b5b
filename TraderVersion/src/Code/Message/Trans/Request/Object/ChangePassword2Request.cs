/*
 * Handles the "chp2" command in the same shape as the chp1 request. AssignValue reads the request
 * type and raw field text from the split array, and ParseField decodes that text into a
 * ChangePassword2RequestField. MsgToString encodes the same object back under keys "0" (user
 * session), "1" (old password) and "2" (new password), so the key numbers in the two methods must
 * stay matched.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class ChangePassword2Request : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private ChangePassword2RequestField field;

        public ChangePassword2Request() {
            this.SetMsgCommand("chp2");
            field = new ChangePassword2RequestField();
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
        
        public ChangePassword2RequestField GetFieldData() {
            return this.field;
        }

        public void SetFieldData(ChangePassword2RequestField _field) {
            this.field = _field;
        }

        /// <summary>
        /// Reads positions 4 and 5 for the request type and the raw field text. Any exception
        /// raised while parsing the field text is caught in ParseField, so only a too-short array
        /// or a failure in AssignHeaderValue stops the method from returning true.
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
            fieldBuilder.AddData("0", GetFieldData().GetUserSession());
            fieldBuilder.AddData("1", GetFieldData().GetOldPassword());
            fieldBuilder.AddData("2", GetFieldData().GetNewPassword());
            field = fieldBuilder.ToString();

            builder.AddData(field);
            return builder.ToString();
        }

        private void ParseField(String raw) {
            try {
                field = new ChangePassword2RequestField();
            
                string[] lfields = raw.Split('\u0004');

                foreach (string f in lfields)
                {
                    string[] fdata = f.Split('\u0003');

                    if (fdata.Length > 1)
                    {
                        switch (fdata[0])
                        {
                            case "0": field.SetUserSession(fdata[1]); break;
            				case "1": field.SetOldPassword(fdata[1]); break;
            				case "2": field.SetNewPassword(fdata[1]); break;
            			}
            		}

        		}
            }catch (Exception e){
            }
        }
    }
}
