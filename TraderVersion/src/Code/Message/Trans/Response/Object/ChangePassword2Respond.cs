/*
 * Reads the server's reply to the second password-change step from an array of '|' fields into a
 * status code and a message. AssignValue has the base class read the header, maps the flag at
 * index 4 to a ResponseFlagType, keeps index 5 raw and hands it to ParseField. ParseField splits
 * the body on char 4 into pairs and each pair on char 3 into key and value. An exception while
 * parsing the body is swallowed, leaving whatever was set before it, while too short an array
 * throws from AssignValue itself. The object is receive-only and produces no outgoing text.
 */
using System;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Holds the parsed reply. The status starts at its enum's zero value and the message at null
    /// until ParseField sets them.
    /// </summary>
    public class ChangePassword2RespondField
    {
        private ChangePassword2Status chpwStatus;
        private string message;

        public ChangePassword2Status GetChpwStatus()
        {
            return chpwStatus;
        }

        public void SetChpwStatus(ChangePassword2Status chpwStatus)
        {
            this.chpwStatus = chpwStatus;
        }

        public string GetMessage()
        {
            return message;
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }
    }

    /// <summary>
    /// The reply to the second password-change message. It has the same layout as
    /// ChangePassword1Respond but a different status enum.
    /// </summary>
    public class ChangePassword2Respond : TransactionMessage
    {
        private ResponseFlagType responseType;
        private string msgFieldRaw;

        /// <summary>
        /// Replaced by a new instance on every ParseField call, so a reference taken from
        /// GetFieldData earlier keeps the older values.
        /// </summary>
        private ChangePassword2RespondField field;

        /// <summary>
        /// Creating the field here means GetFieldData returns a usable object even before any
        /// AssignValue call.
        /// </summary>
        public ChangePassword2Respond()
        {
            field = new ChangePassword2RespondField();
        }

        public void SetResponseType(ResponseFlagType reqType)
        {
            this.responseType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }

        public ResponseFlagType GetResponseType()
        {
            return responseType;
        }

        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public ChangePassword2RespondField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(ChangePassword2RespondField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// The flag at index 4 maps i/u/d, and anything else becomes INSERT. The body is at index
        /// 5.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            this.AssignHeaderValue(arrData);
            switch (arrData[4])
            {
                case "i":
                    this.SetResponseType(ResponseFlagType.INSERT);
                    break;
                case "u":
                    this.SetResponseType(ResponseFlagType.UPDATE);
                    break;
                case "d":
                    this.SetResponseType(ResponseFlagType.DELETE);
                    break;
                default:
                    this.SetResponseType(ResponseFlagType.INSERT);
                    break;
            }

            // The raw body is stored before parsing, so it stays available even when ParseField
            // stops partway.
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(GetMsgFieldRaw());
            return true;
        }

        /// <summary>
        /// Response only, so this always returns an empty string.
        /// </summary>
        public string MsgToString()
        {
            return "";
        }

        private void ParseField(string raw)
        {
            try
            {
                // Reset before parsing. When key "0" is missing, the status is the enum's zero
                // value.
                field = new ChangePassword2RespondField();

                // For example, "0", char 3, "1", char 4, "1", char 3, "Done" gives status 1 and
                // message "Done".
                string[] allFields = raw.Split((char)4);
                foreach (string fieldPairs in allFields)
                {
                    string[] singleField = fieldPairs.Split((char)3);

                    // Segments without char 3, such as an empty trailing one, are skipped. Only
                    // the first two parts of a pair are used.
                    if (singleField.Length > 1)
                    {
                        string key = singleField[0];
                        string value = singleField[1];
                        // Each case overwrites its value, so when a key repeats, the last
                        // occurrence wins.
                        switch (key)
                        {
                            case "0":
                                // The cast is unchecked, so an undefined number becomes an unnamed
                                // ChangePassword2Status value.
                                this.field.SetChpwStatus((ChangePassword2Status)StringUtil.ToInt(singleField[1]));
                                break;
                            case "1":
                                this.field.SetMessage(singleField[1]);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }
    }
}
