/*
 * Pairs a list-identity reply with its TsListIdentityField. AssignValue reads the shared header,
 * takes element 4 as the request type and element 5 as raw field text, and passes that text to
 * ParseField. ParseField splits the text on 0x04 into entries and each entry on 0x03 into key and
 * value. Key 0 gives a start or end flag and key 1 a command ID. MsgToString goes the other way:
 * it joins the header and request type with "|" and appends a field string built with the same two
 * separators.
 */
using System;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class TsListIdentityField
    {
        /// <summary>
        /// Parsing maps value "0" to START and "1" to END.
        /// </summary>
        public enum EIdentityFlag { START, END }

        /// <summary>
        /// Holds START, the enum's first member, until a parse sets it.
        /// </summary>
        private EIdentityFlag identityFlag;
        private String msgCommandID;

        public EIdentityFlag GetIdentityFlag()
        {
            return identityFlag;
        }

        public void SetIdentityFlag(EIdentityFlag identityFlag)
        {
            this.identityFlag = identityFlag;
        }

        public String GetMsgCommandID()
        {
            return msgCommandID;
        }

        public void SetMsgCommandID(String msgCommand)
        {
            msgCommandID = msgCommand;
        }
    }

    public class TsListIdentityRespond : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;

        /// <summary>
        /// Replaced by a new instance on each parse.
        /// </summary>
        private TsListIdentityField field; 

        public TsListIdentityRespond()
        {
            field = new TsListIdentityField();
        }

        public void SetRequestType(String reqType)
        {
            requestType = reqType;
        }

        public void SetMsgFieldRaw(String raw)
        {
            msgFieldRaw = raw;
        }

        public String GetRequestType()
        {
            return requestType;
        }

        public String GetMsgFieldRaw()
        {
            return msgFieldRaw;
        }

        public TsListIdentityField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(TsListIdentityField _field)
        {
            this.field = _field;
        }

        public override Boolean AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);
            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());
            return true;
        }

        public String MsgToString()
        {
            MsgBuilder build = new MsgBuilder("|");

            build.AddData(GetMsgRef());
            build.AddData(GetMsgType());
            build.AddData(GetMsgCommand());
            build.AddData(GetUserRequest());
            // Header values go in this order with the request type last, so the field string lands
            // after it, where AssignValue reads index 5.
            build.AddData(GetRequestType());

            // This local string hides the member field inside the method; the member is reached
            // through GetFieldData.
            String field = "";
            MsgFieldBuilder fieldBuild;

            fieldBuild = new MsgFieldBuilder(((char)0x04).ToString(), ((char)0x03).ToString());
            // Writes the identity flag under key 0, using 0x04 between entries and 0x03 between
            // key and value, the separators ParseField splits on.
            fieldBuild.AddData("0", (object)GetFieldData().GetIdentityFlag());
            field = fieldBuild.ToString();

            build.AddData(field);

            return build.ToString();
        }

        private void ParseField(String raw)
        {
            // An exception here, such as from a null raw string, is discarded, leaving field with
            // whatever was set before it.
            try
            {
                field = new TsListIdentityField();
                String[] arrRaw = raw.Split((char)0x04);
                String[] arrRaw1;

                foreach (String msg in arrRaw)
                {
                    arrRaw1 = msg.Split((char)0x03);
                    if (arrRaw1.Length > 1)
                    {
                        switch (arrRaw1[0])
                        {
                            case "0":
                                // Other values leave the flag at START on the fresh field.
                                // Example: "0" 0x03 "1" 0x04 "1" 0x03 "X" sets END and command ID
                                // X.
                                if (arrRaw1[1] == "0")
                                {
                                    field.SetIdentityFlag(TsListIdentityField.EIdentityFlag.START);
                                }
                                else if (arrRaw1[1] == "1")
                                {
                                    field.SetIdentityFlag(TsListIdentityField.EIdentityFlag.END);
                                }
                                break;
                            case "1":
                                field.SetMsgCommandID(arrRaw1[1]);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
