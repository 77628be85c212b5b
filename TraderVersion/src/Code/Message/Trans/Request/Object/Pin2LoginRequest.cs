/*
 * Pin2LoginRequest carries a user session, a second PIN and an action, sent under command "pin2"
 * and held in a Pin2LoginRequestField. MsgToString writes four header items and the request type
 * with "|" between them, then one block where keys 0, 1 and 2 hold the session, the PIN and the
 * action. The action goes out as a single letter: "i", "u" or "d". AssignValue works the other
 * way: it takes the request type and the block from elements 4 and 5 of the split line, and
 * ParseField turns the block back into a field object, mapping the letter back to an action.
 */
using System;
using JalsaNor.Code.Config;
using TraderVersion.Message.Trans;
using TraderVersion.Message.Util;
using TraderVersion.Utililty;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class Pin2LoginRequestField
    {
        private string userSession;
        private string pin2;
        /// <summary>
        /// When left unset, action holds the enum's zero value, INSERT, so MsgToString sends "i"
        /// for a freshly made field.
        /// </summary>
        private Pin2LoginActionType action;

        /// <summary>
        /// Because ASK shares DELETE's underlying value, GetAction cannot tell the two apart, and a
        /// comparison against either one matches both.
        /// </summary>
        public enum Pin2LoginActionType
        {
            INSERT,
            UPDATE,
            DELETE,
            /// <summary>
            /// Asks for the PIN2 again (logout PIN2, idle session): sent as "d", which turns PIN2 off.
            /// </summary>
            ASK = DELETE
        }

        public string GetUserSession()
        {
            return userSession;
        }

        public void SetUserSession(string userSession)
        {
            this.userSession = userSession;
        }

        public string GetPin2()
        {
            return pin2;
        }

        public void SetPin2(string pin2)
        {
            this.pin2 = pin2;
        }

        public Pin2LoginActionType GetAction()
        {
            return action;
        }

        public void SetAction(Pin2LoginActionType action)
        {
            this.action = action;
        }
    }

    public class Pin2LoginRequest : TransactionMessage
    {
        private string requestType;
        private string msgFieldRaw;
        private Pin2LoginRequestField field;

        public Pin2LoginRequest()
        {
            // The command is set here, so each instance built this way goes out as "pin2" without
            // the caller choosing it.
            SetMsgCommand("pin2");
            this.field = new Pin2LoginRequestField();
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

        public Pin2LoginRequestField GetFieldData()
        {
            return field;
        }

        public void SetFieldData(Pin2LoginRequestField _field)
        {
            this.field = _field;
        }

        public override bool AssignValue(string[] arrData)
        {
            this.AssignHeaderValue(arrData);
            // The split line must have at least six elements; with fewer, these reads throw
            // IndexOutOfRangeException and the method does not return.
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

            // Pairs are separated by char 0x04 and key from value by char 0x03, matching the
            // splits in ParseField so a written block can be parsed back.
            MsgFieldBuilder msgFieldBuilder = new MsgFieldBuilder((char)0x04 + "", (char)0x03
                    + "");

            //construct login data
            msgFieldBuilder.AddData("0", this.GetFieldData().GetUserSession());
            msgFieldBuilder.AddData("1", this.GetFieldData().GetPin2());
            // Only INSERT and UPDATE get their own letters; any other action takes the last
            // branch. For example, SetAction(ASK) produces key 2 with value "d".
            if (this.GetFieldData().GetAction() == Pin2LoginRequestField.Pin2LoginActionType.INSERT)
            {
                msgFieldBuilder.AddData("2", "i");
            }
            else if (this.GetFieldData().GetAction() == Pin2LoginRequestField.Pin2LoginActionType.UPDATE)
            {
                msgFieldBuilder.AddData("2", "u");
            }
            else
            {
                msgFieldBuilder.AddData("2", "d");
            }

            msgData = msgFieldBuilder.ToString();
            builder.AddData(msgData);


            return builder.ToString();
        }

        private void ParseField(String raw)
        {
            try
            {
                // The field is replaced before splitting. If raw is null, Split throws, the catch
                // takes it, and the request is left with an empty field: null session and PIN, and
                // action INSERT.
                this.field = new Pin2LoginRequestField();
                String[] objData = raw.Split((char)0x04);
                foreach (String strData in objData)
                {
                    String[] data = strData.Split((char)0x03);
                    // An entry with no 0x03 separator splits into one piece and is skipped. For
                    // example, an entry of "0", then 0x03, then "abc" sets the session to "abc".
                    if (data.Length > 1)
                    {
                        switch (data[0])
                        {
                            case "0":
                                this.field.SetUserSession(data[1]);
                                break;
                            case "1":
                                this.field.SetPin2(data[1]);
                                break;
                            case "2":
                                // Any letter other than "u" or "i", including an empty value,
                                // becomes DELETE. This matches MsgToString, which writes every
                                // action other than INSERT and UPDATE as "d".
                                if (data[1] == "u")
                                {
                                    field.SetAction(Pin2LoginRequestField.Pin2LoginActionType.UPDATE);
                                }
                                else if (data[1] == "i")
                                {
                                    field.SetAction(Pin2LoginRequestField.Pin2LoginActionType.INSERT);
                                }
                                else
                                {
                                    field.SetAction(Pin2LoginRequestField.Pin2LoginActionType.DELETE);
                                }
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
