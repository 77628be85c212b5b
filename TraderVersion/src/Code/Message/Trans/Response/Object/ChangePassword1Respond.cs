/*
 * Decodes the reply to a password change. AssignValue reads the header, maps the flag at index 4
 * to a ResponseFlagType and keeps the raw block from index 5. ParseField then reads key "0" as a
 * numeric status, converted to ChangePassword1Status, and key "1" as message text. MsgToString
 * returns an empty string.
 */
using System;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Holds the status and message from one reply; both start at their type defaults until
    /// ParseField sets them.
    /// </summary>
    public class ChangePassword1RespondField {
        private ChangePassword1Status chpwStatus;
        private string message;

        public ChangePassword1Status GetChpwStatus()
        {
            return chpwStatus;
        }

        public void SetChpwStatus(ChangePassword1Status chpwStatus)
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

    public class ChangePassword1Respond : TransactionMessage
    {
        private ResponseFlagType responseType;
        private string msgFieldRaw;

        private ChangePassword1RespondField field;

        public ChangePassword1Respond()
        {
            field = new ChangePassword1RespondField();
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

        public ChangePassword1RespondField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(ChangePassword1RespondField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// arrData needs at least six entries. "i", "u" and "d" map to INSERT, UPDATE and DELETE;
        /// any other flag, including upper case, becomes INSERT.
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

            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(GetMsgFieldRaw());
            return true;
        }

        public string MsgToString()
        {
            return "";
        }

        /// <summary>
        /// Example: raw "0", char 3, "1", char 4, "1", char 3, "done" stores the status cast from
        /// StringUtil.ToInt("1") and the message "done". If key "0" is absent, the status keeps the
        /// default of the freshly created field.
        /// </summary>
        private void ParseField(string raw)
        {
            try
            {
                // Reset before splitting, so a null raw, which throws and is caught, leaves an
                // empty field and not the previous reply.
                field = new ChangePassword1RespondField();

                string[] allFields = raw.Split((char)4);
                foreach (string fieldPairs in allFields)
                {
                    string[] singleField = fieldPairs.Split((char)3);

                    if (singleField.Length > 1)
                    {
                        string key = singleField[0];
                        string value = singleField[1];
                        switch (key)
                        {
                            case "0":
                                // The integer is cast straight to the enum. C# does not check such
                                // casts, so a number with no named member is still stored.
                                this.field.SetChpwStatus((ChangePassword1Status)StringUtil.ToInt(singleField[1]));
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
