/*
 * Reads and writes a time-update reply whose field carries a source under key 0 and a time under
 * key 1, both kept as text. AssignValue stores the shared header, element 4 as the request type
 * and element 5 as raw field text. ParseField then fills a new TsTimeUpdateField from that text.
 * MsgToString rebuilds a "|"-joined message from the header, the request type and a field string
 * of both keys, using the separators ParseField splits on.
 */
using System;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class TsTimeUpdateField
    {
        private String source;
        private String time;

        public String GetSource()
        {
            return source;
        }

        public void SetSource(String source)
        {
            this.source = source;
        }

        public String GetTime()
        {
            return time;
        }

        public void SetTime(String time)
        {
            this.time = time;
        }
    }

    public class TsTimeUpdateRespond : TransactionMessage
    {
        private String requestType;
        private String msgFieldRaw;

        /// <summary>
        /// Each parse swaps in a new instance, so earlier references keep the old values.
        /// </summary>
        private TsTimeUpdateField field;

        public TsTimeUpdateRespond()
        {
            field = new TsTimeUpdateField();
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

        public TsTimeUpdateField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(TsTimeUpdateField _field)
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
            // The request type is added after the four header values, which puts the field string
            // next, at the position AssignValue reads as index 5.
            build.AddData(GetRequestType());

            // This local string hides the member of the same name; GetFieldData reaches the
            // member.
            String field = "";
            MsgFieldBuilder fieldBuild;

            fieldBuild = new MsgFieldBuilder(((char)0x04).ToString(), ((char)0x03).ToString());
            fieldBuild.AddData("0", GetFieldData().GetSource());
            fieldBuild.AddData("1", GetFieldData().GetTime());
            field = fieldBuild.ToString();

            build.AddData(field);

            return build.ToString();
        }

        private void ParseField(String raw)
        {
            try
            {
                // Starting from a new field means a key missing from this message leaves its value
                // null instead of keeping the previous one; any exception is discarded with the
                // values set so far.
                field = new TsTimeUpdateField();
                String[] arrRaw = raw.Split((char)0x04);
                String[] arrRaw1;

                foreach (String msg in arrRaw)
                {
                    arrRaw1 = msg.Split((char)0x03);
                    // Entries lacking a 0x03 are skipped and a repeated key keeps its last value;
                    // for example "0" 0x03 "S" 0x04 "1" 0x03 "09:00" sets source S and time 09:00.
                    if (arrRaw1.Length > 1)
                    {
                        switch (arrRaw1[0])
                        {
                            case "0":
                                field.SetSource(arrRaw1[1]);
                                break;
                            case "1":
                                field.SetTime(arrRaw1[1]);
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
