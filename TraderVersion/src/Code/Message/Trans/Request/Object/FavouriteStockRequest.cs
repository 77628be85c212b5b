/*
 * Represents the "stkg" request, which names a favourite stock group, its stock group value and an
 * operation type. AssignValue takes the split message, keeps the request type and the raw field
 * text, and ParseField decodes that text into a FavouriteStockRequestField. MsgToString writes the
 * same three values back under keys "0" (group name), "1" (stock group) and "2" (operation type),
 * so the key numbers in the two methods must stay in step.
 */
using System;
using TraderVersion.Message.Util;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class FavouriteStockRequest : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;
        private FavouriteStockRequestField field;

        public FavouriteStockRequest() {
            this.SetMsgCommand("stkg");
            field = new FavouriteStockRequestField();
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
        
        public FavouriteStockRequestField GetFieldData() {
            return this.field;
        }

        public void SetFieldData(FavouriteStockRequestField _field) {
            this.field = _field;
        }

        /// <summary>
        /// Uses index 4 for the request type and index 5 for the raw field text, and parses only
        /// after the raw text is stored. Exceptions inside ParseField are caught there, so the
        /// method returns true unless indexing or AssignHeaderValue throws.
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
            fieldBuilder.AddData("0", GetFieldData().GetGroupName());
            fieldBuilder.AddData("1", GetFieldData().GetStockGroup());
            fieldBuilder.AddData("2", GetFieldData().GetOperationType());
            field = fieldBuilder.ToString();

            builder.AddData(field);
            return builder.ToString();
        }

        private void ParseField(String raw) {
            try {
                field = new FavouriteStockRequestField();
            
                string[] lfields = raw.Split('\u0004');

                foreach (string f in lfields)
                {
                    string[] fdata = f.Split('\u0003');

                    if (fdata.Length > 1)
                    {
                        switch (fdata[0])
                        {
                            case "0": field.SetGroupName(fdata[1]); break;
            				case "1": field.SetStockGroup(fdata[1]); break;
            				case "2": field.SetOperationType(fdata[1]); break;
            			}
            		}

        		}
            }catch (Exception e){
            }
        }
    }
}
