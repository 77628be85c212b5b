/*
 * Carries a user shortcut request. ShortcutRequestField holds the shortcut data, its type and an
 * operation type, and MsgToString writes them into a field block under keys "0" to "2".
 * AssignValue copies the request type and the raw block from a split message. ParseField walks the
 * pairs but sets no values, so after it runs the field is a fresh instance.
 */
using System;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace JalsaNor.Code.Message.Trans.Request.Object
{
    public class ShortcutRequestField
    {
        /// <summary>
        /// The message order differs from the declaration order here: the type goes under key "0",
        /// the data under "1" and the operation type under "2".
        /// </summary>
        private string shortcutData;
        private string shortcutType;
        private string operationType;

        public string GetShortcutData()
        {
            return shortcutData;
        }

        public void SetShortcutData(string data)
        {
            this.shortcutData = data;
        }

        public string GetShortcutType()
        {
            return shortcutType;
        }

        public void SetShortcutType(string shortcutType)
        {
            this.shortcutType = shortcutType;
        }

        public string GetOperationType()
        {
            return operationType;
        }

        public void SetOperationType(string operationType)
        {
            this.operationType = operationType;
        }
    }

    public class ShortcutRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;

        private ShortcutRequestField field;

        public ShortcutRequest()
        {
            SetMsgCommand("ussc");
            field = new ShortcutRequestField();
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

        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public ShortcutRequestField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(ShortcutRequestField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// arrData needs at least six entries; index 4 becomes the request type and index 5 the raw
        /// block, which GetMsgFieldRaw keeps.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            this.AssignHeaderValue(arrData);
            this.SetRequestType(arrData[4]);
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(GetMsgFieldRaw());
            return true;
        }

        public string MsgToString()
        {
            MsgBuilder builder = new MsgBuilder("|");
            builder.AddData(this.GetMsgRef());
            builder.AddData(this.GetMsgType());
            builder.AddData(this.GetMsgCommand());
            builder.AddData(this.GetUserRequest());
            builder.AddData(this.GetRequestType());

            string msgField = "";
            MsgFieldBuilder msgFieldbuilder = new MsgFieldBuilder(((char)4).ToString(), ((char)3).ToString());
            // Pairs are joined with char 4 and key from value with char 3. A null value from an
            // unset property is handed to AddData as it is.
            msgFieldbuilder.AddData("0", GetFieldData().GetShortcutType());
            msgFieldbuilder.AddData("1", GetFieldData().GetShortcutData());
            msgFieldbuilder.AddData("2", GetFieldData().GetOperationType());
            msgField = msgFieldbuilder.ToString();
            builder.AddData(msgField);
            return builder.ToString();
        }

        private void ParseField(string raw)
        {
            try
            {
                // Reset before splitting. A null raw throws on Split and is caught, leaving this
                // empty field.
                field = new ShortcutRequestField();
                string[] allFields = raw.Split((char)4);
                foreach (string fieldPairs in allFields)
                {
                    string[] singleField = fieldPairs.Split((char)3);

                    if (singleField.Length > 1)
                    {
                        string key = singleField[0];
                    }
                }
            }
            catch (Exception ex) { }
        }
    }
}
