/*
 * Decodes one shortcut message into a ShortcutRespondField of four strings and an insert, update
 * or delete flag. AssignValue has the base class read the header, maps slot 4 to the flag, then
 * stores slot 5 and parses it into a new record. Values are copied as text without conversion, so
 * no pair fails on a bad number. Any exception, such as one from a null slot 5, is caught and
 * dropped, and the record stays empty.
 */
using System;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Utililty;

namespace JalsaNor.Code.Message.Trans.Response.Object
{
    /// <summary>
    /// One user shortcut; all four values are kept as the raw strings from the message.
    /// </summary>
    public class ShortcutRespondField
    {
        /// <summary>
        /// Filled from tag 0, and userId from tag 1. Both stay null when their tags are absent.
        /// </summary>
        private string Id;
        private string userId;
        /// <summary>
        /// shortcutData comes from tag 3 and shortcutType from tag 2, the reverse of their
        /// declaration order.
        /// </summary>
        private string shortcutData;
        private string shortcutType;

        public string GetId()
        {
            return this.Id;
        }

        public void SetId(string Id)
        {
            this.Id = Id;
        }
        public string GetUserId()
        {
            return this.userId;
        }

        public void SetUserId(string userId)
        {
            this.userId = userId;
        }
        public string GetShortcutData()
        {
            return this.shortcutData;
        }

        public void SetShortcutData(string data)
        {
            this.shortcutData = data;
        }

        public string GetShortcutType()
        {
            return this.shortcutType;
        }
        public void SetShortcutType(string shortcutType)
        {
            this.shortcutType = shortcutType;
        }
    }

    /// <summary>
    /// Holds the flag, the raw slot 5 text and the parsed record for one shortcut message, with the
    /// same member layout as the other response classes.
    /// </summary>
    public class ShortcutRespond : TransactionMessage
    {
        /// <summary>
        /// Holds the enum's default value until AssignValue sets INSERT, UPDATE or DELETE.
        /// </summary>
        private TransactionMessage.ResponseFlagType responseType;
        private String msgFieldRaw;

        /// <summary>
        /// Replaced on every parse, so SetFieldData before AssignValue has no lasting effect.
        /// </summary>
        private ShortcutRespondField field;

        public ShortcutRespond()
        {
            this.field = new ShortcutRespondField();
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

        public string GetMsgFieldRaw()
        {
            return this.msgFieldRaw;
        }

        public ShortcutRespondField GetFieldData()
        {
            return this.field;
        }

        public void SetFieldData(ShortcutRespondField _field)
        {
            this.field = _field;
        }

        /// <summary>
        /// Needs at least six slots and always returns true; unknown or missing flags map to
        /// INSERT.
        /// </summary>
        public override bool AssignValue(String[] arrData)
        {
            base.AssignHeaderValue(arrData);

            // Matching is exact and case-sensitive, so any other text, uppercase included, becomes
            // INSERT.
            if (arrData[4] != null)
            {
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

            }
            else
            {
                this.SetResponseType(TransactionMessage.ResponseFlagType.INSERT);
            }

            // A null slot 5 is stored as null. ParseField then throws on Split inside its try,
            // leaving an empty record.
            this.SetMsgFieldRaw(arrData[5]);
            this.ParseField(this.GetMsgFieldRaw());

            return true;
        }


        /// <summary>
        /// Returns an empty string whatever the record holds.
        /// </summary>
        public string MsgToString()
        {

            return "";
        }

        /// <summary>
        /// Tag 2 is the type and tag 3 the data; the cases are listed out of order but matched by
        /// value, so order in the switch does not matter.
        /// </summary>
        private void ParseField(string raw)
        {
            try{
            // A fresh record for each call, so a tag missing from this message never keeps a value
            // from an earlier one.
            this.field = new ShortcutRespondField();

            foreach (string val in raw.Split((char)4))
            {
                String[] token = val.Split((char)3);
                // Pieces without ETX are skipped. For example, "0\x03" + "S1" sets Id to "S1",
                // while a lone "S1" piece is ignored.
                if (token.Length > 1)
                {
                    switch (token[0])
                    {
                        case "0":
                            this.field.SetId(token[1]);
                            break;
                        case "1":
                            this.field.SetUserId(token[1]);
                            break;
                        case "3":
                            this.field.SetShortcutData(token[1]);
                            break;
                        case "2":
                            this.field.SetShortcutType(token[1]);
                            break;
                    }

                }
            }
            }
            catch (Exception){
            }
        }


    }

}
