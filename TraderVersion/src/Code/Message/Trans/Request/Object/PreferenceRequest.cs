/*
 * Sends the user's order-entry preferences under command "svpf" and reads them back from a
 * received line. Each of the three settings is an int in PreferenceRequestField. Keys 0, 1 and 2
 * carry exit-form-after-order, confirm-order-after-input and confirm-after-sent. MsgToString lays
 * out four header items, the request type and the key/value block, joined with "|". AssignValue
 * reverses this, and ParseField converts each value through StringUtil.ToInt back into the same
 * field positions.
 */
using System;
using TraderVersion.Message.Trans;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    /// <summary>
    /// All three settings start at 0, the int default, because the empty constructor sets nothing.
    /// </summary>
    public class PreferenceRequestField
    {
        private int exitFormAfterOrder;
        private int confirmOrderAfterInput;
        private int confirmAfterSent;

        public PreferenceRequestField()
        {
        }

        public int GetExitFormAfterOrder()
        {
            return exitFormAfterOrder;
        }

        public void SetExitFormAfterOrder(int exitFormAfterOrder)
        {
            this.exitFormAfterOrder = exitFormAfterOrder;
        }

        public int GetConfirmOrderAfterInput()
        {
            return confirmOrderAfterInput;
        }

        public void SetConfirmOrderAfterInput(int confirmOrderAfterInput)
        {
            this.confirmOrderAfterInput = confirmOrderAfterInput;
        }

        public int GetConfirmAfterSent()
        {
            return confirmAfterSent;
        }

        public void SetConfirmAfterSent(int confirmAfterSent)
        {
            this.confirmAfterSent = confirmAfterSent;
        }
    }

    public class PreferenceRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private PreferenceRequestField field;

        public PreferenceRequest()
        {
            // The command is fixed here, so each instance made by this constructor goes out as
            // "svpf".
            SetMsgCommand("svpf");
            // A field object exists from the start, so the setters can be reached through
            // GetFieldData right away.
            this.field = new PreferenceRequestField();
        }

        public void SetRequestType(string reqType)
        {
            this.requestType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }

        public string GetRequestType()
        {
            return requestType;
        }

        public String GetMsgFieldRaw()
        {
            return msgFieldRaw;
        }

        public PreferenceRequestField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(PreferenceRequestField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            // arrData needs six or more elements; indices 4 and 5 throw IndexOutOfRangeException
            // otherwise.
            this.SetRequestType(arrData[4]);
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(this.GetMsgFieldRaw());
            return true;
        }

        public String MsgToString()
        {
            MsgBuilder builder = new MsgBuilder("|");
            //header
            builder.AddData(this.GetMsgRef());
            builder.AddData(this.GetMsgType());
            builder.AddData(this.GetMsgCommand());
            builder.AddData(this.GetUserRequest());

            builder.AddData(this.GetRequestType());
            String msgData = "";

            // Char 0x04 separates pairs and char 0x03 separates key from value, the same
            // characters ParseField splits on.
            MsgFieldBuilder msgFieldBuilder = new MsgFieldBuilder((char)0x04 + "", (char)0x03
                    + "");

            //construct preference data
            msgFieldBuilder.AddData("0", this.GetFieldData().GetExitFormAfterOrder());
            msgFieldBuilder.AddData("1", this.GetFieldData().GetConfirmOrderAfterInput());
            msgFieldBuilder.AddData("2", this.GetFieldData().GetConfirmAfterSent());

            msgData = msgFieldBuilder.ToString();
            builder.AddData(msgData);


            return builder.ToString();
        }

        private void ParseField(String raw)
        {
            try
            {
                // Each parse starts from a new object, so a setting missing from the block stays 0
                // instead of keeping an earlier value.
                this.field = new PreferenceRequestField();
                String[] objData = raw.Split((char)0x04);
                foreach (String strData in objData)
                {
                    String[] data = strData.Split((char)0x03);
                    // Entries without a key/value separator are passed over, such as the empty
                    // string that a trailing 0x04 leaves after Split.
                    if (data.Length > 1)
                    {
                        // Keys other than 0, 1 and 2 match no case and leave the field unchanged.
                        switch (data[0])
                        {
                            case "0":
                                this.field.SetExitFormAfterOrder(StringUtil.ToInt(data[1]));
                                break;
                            case "1":
                                this.field.SetConfirmOrderAfterInput(StringUtil.ToInt(data[1]));
                                break;
                            case "2":
                                this.field.SetConfirmAfterSent(StringUtil.ToInt(data[1]));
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
