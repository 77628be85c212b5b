/*
 * Builds the password change message. The constructor sets type 0 and the chpw command, and
 * callers supply the session, old password and new password. MsgToString joins reference, type,
 * command, session, old password and new password with | in that order.
 */
using TraderVersion.Message.Util;
using TraderVersion.Utililty;
using System.Net.Sockets;
using System.Security;

namespace TraderVersion.Message.Login.Request
{
    public class ChangePasswordRequest : LoginMessage
    {
        private string userSession;
        private string oldPassword;
        private string newPassword;

        // Setup message property
        public ChangePasswordRequest()
        {
            SetMsgType("0");
            SetMsgCommand(LoginMessage.CHANGEPASS_COMMAND);
        }

        // - Set & Get Property -
        public string GetUserSession()
        {
            return userSession;
        }

        public void SetUserSession(string userSession)
        {
            this.userSession = userSession;
        }

        public string GetOldPassword()
        {
            return oldPassword;
        }

        public void SetOldPassword(string oldPassword)
        {
            this.oldPassword = oldPassword;
        }

        public string GetNewPassword()
        {
            return newPassword;
        }

        public void SetNewPassword(string newPassword)
        {
            this.newPassword = newPassword;
        }

        /// <summary>
        /// The constructor does not set the reference, so the first field is whatever was assigned
        /// through SetMsgRef. Any field left unset is passed to AddData as null.
        /// </summary>
        public string MsgToString()
        {
            MsgBuilder msgBuilder = new MsgBuilder("|");
            msgBuilder.AddData(GetMsgRef());
            msgBuilder.AddData(GetMsgType());
            msgBuilder.AddData(GetMsgCommand());
            msgBuilder.AddData(GetUserSession());
            msgBuilder.AddData(GetOldPassword());
            msgBuilder.AddData(GetNewPassword());
            return msgBuilder.ToString();
        }





    }
}
