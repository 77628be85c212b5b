/*
 * Follows the same layout as the login request, but the constructor sets the command to rlgn, so
 * the message asks to log in again over the market-info connection with the given user request, ID
 * and session. MsgToString emits reference, type, command, user request, user ID and session
 * joined by |. The reference and type are taken from the MarketMessage base class.
 */
using TraderVersion.Message.Market;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Market.Request.Object
{
    public class MarketInfoReloginRequest : MarketMessage
    {
        private const string RELOGIN_COMMAND = "rlgn";

        private string userReq;
        private string userID;
        private string userSession;


        public MarketInfoReloginRequest()
        {
            SetMsgCommand(RELOGIN_COMMAND);
        }

        public string getUserReq()
        {
            return userReq;
        }

        public void setUserReq(string userReq)
        {
            this.userReq = userReq;
        }

        public string getUserID()
        {
            return userID;
        }

        public void setUserID(string userID)
        {
            this.userID = userID;
        }

        public string getUserSession()
        {
            return userSession;
        }

        public void setUserSession(string userSession)
        {
            this.userSession = userSession;
        }

        /// <summary>
        /// Fields are appended in a fixed order, so reordering these calls changes the serialised
        /// message.
        /// </summary>
        public string MsgToString()
        {
            MsgBuilder msgBuilder = new MsgBuilder("|");
            msgBuilder.AddData(GetMsgRef());
            msgBuilder.AddData(GetMsgType());
            msgBuilder.AddData(GetMsgCommand());
            msgBuilder.AddData(getUserReq());
            msgBuilder.AddData(getUserID());
            msgBuilder.AddData(getUserSession());
            return msgBuilder.ToString();
        }
    }
}
