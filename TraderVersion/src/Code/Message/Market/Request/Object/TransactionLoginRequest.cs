/*
 * Builds the outgoing login message. The constructor fixes the command code, the caller fills in
 * the user ID and session, and MsgToString joins the header values and those two strings with "|"
 * in a fixed order.
 */
using System;
using System.Collections.Concurrent;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Market.Request.Object
{
    /// <summary>
    /// The base type is written out in full because its namespace is not imported in this file.
    /// </summary>
    public class TransactionLoginRequest : TraderVersion.Code.Message.Trans.TransactionMessage
    {
        private const string LOGIN_COMMAND = "lgin";
        private string userID;
        private string userSession;

        public TransactionLoginRequest()
        {
            SetMsgCommand(TransactionLoginRequest.LOGIN_COMMAND);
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
        /// The output has six positions: message ref, type, command, user request, user ID and
        /// session. A user ID or session that was never set is handed to MsgBuilder as null.
        /// </summary>
        public string MsgToString()
        {
            MsgBuilder builder = new MsgBuilder("|");
            builder.AddData(this.GetMsgRef());
            builder.AddData(this.GetMsgType());
            builder.AddData(this.GetMsgCommand());
            builder.AddData(this.GetUserRequest());
            builder.AddData(this.GetUserID());
            builder.AddData(this.GetUserSession());

            return builder.ToString();
        }
    }
}
