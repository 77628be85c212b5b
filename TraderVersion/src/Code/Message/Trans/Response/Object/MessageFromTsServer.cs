/*
 * Turns one server transaction record, already split into an array, into header values, a request
 * type and a raw field block. It then splits that block into a message level, message text and
 * title held in a MessageTsServerField. MsgToString goes the other way, joining the header
 * getters, the request type and a rebuilt field block with "|". AssignValue has to run, or the
 * setters be called, before the getters return parsed data. ParseField replaces the field object
 * on every parse, so a reference taken earlier through GetFieldData keeps the old values.
 */
using System;
using TraderVersion.Utililty;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class MessageTsServerField
    {

        private string messageLevel;
        private string message;
        private string title;

        public string GetMessageLevel()
        {
            return this.messageLevel;
        }

        public void SetMessageLevel(string messageLevel)
        {
            this.messageLevel = messageLevel;
        }

        public string GetMessage()
        {
            // The pattern is a verbatim string, so each pair of literal backslash characters
            // becomes a line break: stored text a\\b comes back as "a", a newline, then "b".
            return StringUtil.CastToString(message).Replace(@"\\", Environment.NewLine);
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        public string GetTitle()
        {
            return this.title;
        }

        public void SetTitle(string title)
        {
            this.title = title;
        }
    }

    public class MessageFromTsServer : TraderVersion.Code.Message.Trans.TransactionMessage
    {
        string requestType;
        string msgFieldRaw;
        /// <summary>
        /// Created in the constructor, so GetFieldData is never null before the first parse.
        /// </summary>
        MessageTsServerField field;
        public MessageFromTsServer()
            : base()
        {
            field = new MessageTsServerField();
        }
        public void SetRequestType(string reqType)
        {
            this.requestType = reqType;
        }

        public void SetMsgFieldRaw(string raw)
        {
            msgFieldRaw = raw;
        }

        public string GetRequestType()
        {
            return requestType;

        }
        public string GetMsgFieldRaw()
        {
            return msgFieldRaw;

        }
        public MessageTsServerField GetFieldData()
        {
            return field;

        }
        public void SetFieldData(MessageTsServerField _field)
        {
            this.field = _field;

        }

        public override bool AssignValue(string[] arrData)
        {
            AssignHeaderValue(arrData);

            // Index 4 holds the request type and index 5 the raw field block, so arrData needs at
            // least six entries or this line or the next throws IndexOutOfRangeException.
            this.SetRequestType(arrData[3 + 1]);

            this.SetMsgFieldRaw(arrData[3 + 2]);
            ParseField(GetMsgFieldRaw());

            return true;
        }

        public string MsgToString()
        {
            TraderVersion.Message.Util.MsgBuilder builder = new TraderVersion.Message.Util.MsgBuilder("|");
            builder.AddData(GetMsgRef());
            builder.AddData(GetMsgType());
            builder.AddData(GetMsgCommand());
            builder.AddData(GetUserRequest());
            builder.AddData(GetRequestType());

            string msgBody = "";
            // Keys "0", "1" and "2" are the ones ParseField reads back. The message is taken
            // through GetMessage, so its \\ pairs are written out as line breaks rather than as
            // the stored text.
            MsgFieldBuilder msgField = new MsgFieldBuilder(HOPSROW_DELIMITER.ToString(), HOPSCOL_DELIMITER.ToString());
            msgField.AddData("0", GetFieldData().GetMessageLevel());
            msgField.AddData("1", GetFieldData().GetMessage());
            msgField.AddData("2", GetFieldData().GetTitle());
            msgBody = msgField.ToString();

            builder.AddData(msgBody);
            return builder.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Starting from a new object keeps values from an earlier record from carrying
                // over. Keys absent from raw leave their property null.
                field = new MessageTsServerField();

                string[] raws = raw.Split(HOPSROW_DELIMITER);
                foreach (string row in raws)
                {
                    string[] fields = row.Split(HOPSCOL_DELIMITER);
                    // A row with no column delimiter is skipped and only the first two columns are
                    // used. A repeated key lets the later row overwrite the earlier one, and keys
                    // other than 0, 1 and 2 fall through the switch unused.
                    if (fields.Length > 1)
                    {
                        switch (fields[0])
                        {
                            case "0":
                                field.SetMessageLevel(fields[1]);
                                break;
                            case "1":
                                field.SetMessage(fields[1]);
                                break;
                            case "2":
                                field.SetTitle(fields[1]);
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
