/*
 * Represents the "odrz" request, which carries a single order ID. AssignValue keeps the request
 * type and raw field text from the split array, and ParseField converts the value under key "0"
 * into a long through StringUtil.ToLong. MsgToString writes the stored order ID back under the
 * same key, so an object built from an incoming message can be sent back out with the same ID.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class NormalizeOrderStatusRequest : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private NormalizeOrderStatusRequestField field;

        public NormalizeOrderStatusRequest() {
            this.SetMsgCommand("odrz");
            field = new NormalizeOrderStatusRequestField();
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
        
        public NormalizeOrderStatusRequestField GetFieldData() {
            return this.field;
        }

        public void SetFieldData(NormalizeOrderStatusRequestField _field) {
            this.field = _field;
        }

        /// <summary>
        /// Index 4 supplies the request type and index 5 supplies the raw field text. Because
        /// ParseField swallows its own errors, the method returns true unless indexing or
        /// AssignHeaderValue throws.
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
            // The long order ID is boxed to object before it is handed to the builder. An order ID
            // that was never set is 0.
            fieldBuilder.AddData("0", (object)GetFieldData().GetOrderId());
            field = fieldBuilder.ToString();

            builder.AddData(field);
            return builder.ToString();
        }

        private void ParseField(String raw) {
            try {
                field = new NormalizeOrderStatusRequestField();
            
                string[] lfields = raw.Split('\u0004');

                foreach (string f in lfields)
                {
                    string[] fdata = f.Split('\u0003');

                    if (fdata.Length > 1)
                    {
                        switch (fdata[0])
                        {
                            case "0": field.SetOrderId(TraderVersion.Utililty.StringUtil.ToLong(fdata[1])); break;
            			}
            		}

        		}
            }catch (Exception e){
            }
        }
    }
}
