/*
 * Base header for login-channel messages: a reference, a type and a command, plus the command
 * codes for login, IP list and password change. Requests set the type and command in their
 * constructors. LoginRespond calls AssignHeaderValue to copy the first three split fields into
 * this header.
 */
namespace TraderVersion.Message.Login
{
    public class LoginMessage
    {
        public const string LOGIN_COMMAND = "lgin";
        public const string IPLIST_COMMAND = "ipls";
        public const string CHANGEPASS_COMMAND = "chpw";

        private string msgRef;
        private string msgType;
        private string msgCommand;

        public string GetMsgRef()
        {
            return msgRef;
        }

        public void SetMsgRef(string msgRef)
        {
            this.msgRef = msgRef;
        }

        public string GetMsgType()
        {
            return msgType;
        }

        public void SetMsgType(string msgType)
        {
            this.msgType = msgType;
        }

        public string GetMsgCommand()
        {
            return msgCommand;
        }

        public void SetMsgCommand(string msgCommand)
        {
            this.msgCommand = msgCommand;
        }

        /// <summary>
        /// Expects at least three elements, with indices 0, 1 and 2 mapping to reference, type and
        /// command.
        /// </summary>
        public void AssignHeaderValue(string[] arrData)
        {
            SetMsgRef(arrData[0]);
            SetMsgType(arrData[1]);
            SetMsgCommand(arrData[2]);
        }
    }
}
