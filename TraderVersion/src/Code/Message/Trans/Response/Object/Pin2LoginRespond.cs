/*
 * Reads a PIN2 login response from a message that is already split into an array. The header goes
 * through AssignHeaderValue, element 4 becomes the request type and element 5 the raw field
 * string. ParseField splits that string into key/value pairs: key "0" holds a numeric status code
 * mapped onto Pin2LoginStatus and key "1" holds a message text, both stored in a newly created
 * Pin2LoginRespondField. MsgToString goes the other way, joining the header getters, the request
 * type and both fields into one delimited string. Field parsing errors are caught and printed, so
 * a bad field string leaves an empty or partly filled field object instead of failing AssignValue.
 */
#define TRACE

using System;
using TraderVersion.Message.Util;
using System.Diagnostics;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Holder for the parsed status and message; until they are set, status is UNKNOWN (0) and
    /// message is null.
    /// </summary>
    public class Pin2LoginRespondField
    {
        #region Enum
        /// <summary>
        /// Numeric values match the status codes ParseField accepts. CONFIRM is an alias of ENABLED
        /// (value 2), so the two compare equal and Enum.ToString for that value may return either
        /// name.
        /// </summary>
        public enum Pin2LoginStatus
        {
            UNKNOWN = 0,
            DISABLED = 1,
            ENABLED = 2,
            INVALID_PASSWORD_PIN2 = 3,
            INVALID_DB_NOT_ACCESSIBLE = 4,
            INVALID_USER_NOT_ACCESSIBLE = 5,
            INVALID_SESSION = 6,
            PIN2_EXPIRED = 7,
            /// <summary>
            /// PIN2 entered and accepted.
            /// </summary>
            CONFIRM = ENABLED
        }
        #endregion


        #region DataMember
        private Pin2LoginStatus status;
        private string message;
        #endregion


        #region Get/Set

        public Pin2LoginStatus GetStatus()
        {
            return this.status;
        }

        public void SetStatus(Pin2LoginStatus status)
        {
            this.status = status;
        }

        public string GetMessage()
        {
            return this.message;
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        #endregion
    }

    public class Pin2LoginRespond : TransactionMessage
    {
        #region DataMember
        private string requestType;
        private string msgFieldRaw;
        /// <summary>
        /// Created empty by the constructor and replaced on each ParseField call; SetFieldData
        /// stores the given reference as is.
        /// </summary>
        private Pin2LoginRespondField field;
        #endregion


        #region Constructor
        public Pin2LoginRespond()
        {
            this.field = new Pin2LoginRespondField();
        }
        #endregion


        #region Get/Set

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
            return this.requestType;
        }

        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public Pin2LoginRespondField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(Pin2LoginRespondField _field)
        {
            this.field = _field;
        }

        #endregion


        #region Business Method

        /// <summary>
        /// Reads elements 4 and 5 here, so the array needs at least six entries. A shorter one
        /// throws IndexOutOfRangeException out of this method, while field errors are swallowed
        /// inside ParseField. Returns true whenever it returns.
        /// </summary>
        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);

            SetRequestType(arrData[4]);
            SetMsgFieldRaw(arrData[5]);

            ParseField(this.GetMsgFieldRaw());
            return true;
        }

        /// <summary>
        /// Pieces are added in the order reference, type, command, user request, request type,
        /// field data, so request type and field data take positions 4 and 5, the same indices
        /// AssignValue reads.
        /// </summary>
        public String MsgToString()
        {
            MsgBuilder b = new MsgBuilder(MsgHelper.MSG_DELIMITER);
            b.AddData(this.GetMsgRef());
            b.AddData(this.GetMsgType());
            b.AddData(this.GetMsgCommand());
            b.AddData(this.GetUserRequest());
            b.AddData(this.GetRequestType());

            #region Field
            string fieldData = "";
            MsgFieldBuilder builder = new MsgFieldBuilder(MsgHelper.MSGFIELD_DELIMITER.ToString(), MsgHelper.MSGSUB_DELIMITER.ToString());
            // The status is passed boxed as object, so MsgFieldBuilder decides how it is written
            // out.
            builder.AddData("0", (object)this.GetFieldData().GetStatus());
            builder.AddData("1", this.GetFieldData().GetMessage());

            fieldData = builder.ToString();
            #endregion
            b.AddData(fieldData);
            return b.ToString();
        }

        #endregion


        #region Business Method

        private void ParseField(string raw)
        {

            try
            {
                // A new object is made before splitting, so nothing from an earlier parse
                // survives. A null raw makes the Split below throw; the exception is caught and
                // this empty field stays, with status UNKNOWN.
                this.field = new Pin2LoginRespondField();

                string[] arrField = raw.Split(MsgHelper.MSGFIELD_DELIMITER);
                string[] arrSub;
                foreach (string t in arrField)
                {
                    // An entry with no sub delimiter yields one piece and is skipped. Only pieces
                    // 0 and 1 are read, so text after a second sub delimiter is ignored, and a
                    // repeated key overwrites the earlier value.
                    arrSub = t.Split(MsgHelper.MSGSUB_DELIMITER);
                    if (arrSub.Length > 1)
                    {
                        switch (arrSub[0])
                        {
                            case "0":
                                // Codes "0" to "7" map to the member with that value; anything
                                // else, such as "9" or an empty value, falls back to UNKNOWN. "2"
                                // yields ENABLED, which is also CONFIRM.
                                if (arrSub[1] == "0")
                                    this.field.SetStatus(Pin2LoginRespondField.Pin2LoginStatus.UNKNOWN);
                                else if (arrSub[1] == "1")
                                    this.field.SetStatus(Pin2LoginRespondField.Pin2LoginStatus.DISABLED);
                                else if (arrSub[1] == "2")
                                    this.field.SetStatus(Pin2LoginRespondField.Pin2LoginStatus.ENABLED);
                                else if (arrSub[1] == "3")
                                    this.field.SetStatus(Pin2LoginRespondField.Pin2LoginStatus.INVALID_PASSWORD_PIN2);
                                else if (arrSub[1] == "4")
                                    this.field.SetStatus(Pin2LoginRespondField.Pin2LoginStatus.INVALID_DB_NOT_ACCESSIBLE);
                                else if (arrSub[1] == "5")
                                    this.field.SetStatus(Pin2LoginRespondField.Pin2LoginStatus.INVALID_USER_NOT_ACCESSIBLE);
                                else if (arrSub[1] == "6")
                                    this.field.SetStatus(Pin2LoginRespondField.Pin2LoginStatus.INVALID_SESSION);
                                else if (arrSub[1] == "7")
                                    this.field.SetStatus(Pin2LoginRespondField.Pin2LoginStatus.PIN2_EXPIRED);
                                else
                                    this.field.SetStatus(Pin2LoginRespondField.Pin2LoginStatus.UNKNOWN);
                                break;
                            case "1":
                                this.field.SetMessage(arrSub[1]);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Debug.Print(e.Message);
            }
        }

        #endregion
    }
}
