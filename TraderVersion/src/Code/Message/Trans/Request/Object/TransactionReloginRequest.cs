/*
 * Builds the relogin message. The constructor fixes the command code from RELOGIN_COMMAND, the
 * caller sets the user ID and session, and MsgToString joins the header values and those two
 * strings with "|".
 */
using System;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class TransactionReloginRequest : TransactionMessage
    {
        private const string RELOGIN_COMMAND = "rlgn";
        private string userID;
        private string userSession;

        public TransactionReloginRequest()
        {
            SetMsgCommand(TransactionReloginRequest.RELOGIN_COMMAND);
        }

        public string GetUserID()
        {
            return userID;
        }

        public void SetUserID(string userID)
        {
            this.userID = userID;
        }

        public string GetUserSession()
        {
            return userSession;
        }

        public void SetUserSession(string userSession)
        {
            this.userSession = userSession;
        }

        /// <summary>
        /// Six positions in order: message ref, type, command, user request, user ID, session.
        /// There is no field block and no request type position.
        /// </summary>
        public string MsgToString()
        {
            MsgBuilder builder = new MsgBuilder("|");
            builder.AddData(GetMsgRef());
            builder.AddData(this.GetMsgType());
            builder.AddData(this.GetMsgCommand());
            builder.AddData(GetUserRequest());
            builder.AddData(this.GetUserID());
            builder.AddData(this.GetUserSession());

            return builder.ToString();
        }
    }
}
