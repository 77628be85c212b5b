/*
 * Parses a notification message into a DataNotificationRespondField holding a data type and a
 * message text. The flow matches the other response types: the array's header is handled by the
 * base class, element 4 picks the insert, update or delete flag, and element 5 is split into
 * tagged records by ParseField.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// Plain holder for the two values ParseField extracts: tag 0 sets DataType and tag 1 sets
    /// Message, and either stays null if its tag is absent.
    /// </summary>
    public class DataNotificationRespondField
    {
        public String DataType { get; set; }
        public String Message { get; set; }
    }

    public class DataNotificationRespond : TransactionMessage
    {
        private TransactionMessage.ResponseFlagType responseType;
        private String msgFieldRaw;
        private DataNotificationRespondField field;

        public DataNotificationRespond()
        {
            this.field = new DataNotificationRespondField();
        }

        public void SetResponseType(TransactionMessage.ResponseFlagType reqType)
        {
            this.responseType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            this.msgFieldRaw = raw;
        }

        public TransactionMessage.ResponseFlagType GetResponseType()
        {
            return this.responseType;
        }

        public String GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public DataNotificationRespondField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(DataNotificationRespondField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            AssignHeaderValue(arrData);
            switch (arrData[4])
            {
                case "i":
                    this.SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
                    break;
                case "u":
                    this.SetResponseType(TransactionMessage.ResponseFlagType.UPDATE);
                    break;
                case "d":
                    this.SetResponseType(TransactionMessage.ResponseFlagType.DELETE);
                    break;
                default:
                    this.SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
                    break;
            }
            SetMsgFieldRaw(arrData[5]);
            ParseField(GetMsgFieldRaw());

            return (true);
        }

        /// <summary>
        /// Always yields an empty string; no text is built from the parsed values.
        /// </summary>
        public string MsgToString()
        {
            return ("");
        }

        private void ParseField(string raw)
        {
            // Any exception, such as a null raw string failing in Split, is caught and dropped,
            // leaving the field object with whatever values were set before it.
            try
            {
                this.field = new DataNotificationRespondField();
                String[] tmp = raw.Split((char)4);
                foreach (String content in tmp)
                {
                    String[] endText = content.Split((char)3);
                    // Records without char 3, such as the empty piece after a trailing char 4, are
                    // skipped.
                    if (endText.Length > 1)
                    {
                        // Unknown tags are ignored, and a repeated tag overwrites the earlier
                        // value.
                        switch (endText[0])
                        {
                            case "0":
                                this.field.DataType = endText[1];
                                break;
                            case "1":
                                this.field.Message = endText[1];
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
