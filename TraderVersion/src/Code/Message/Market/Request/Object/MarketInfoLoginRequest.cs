/*
 * Builds the login request for the market-info connection. The constructor fixes the command to
 * lgin, and callers fill in the user request, user ID and session. MsgToString joins reference,
 * type, command and those three values with | in that order, reading the reference and type from
 * the MarketMessage base class.
 */
using TraderVersion.Message.Market;
using TraderVersion.Message.Util;

namespace TraderVersion.Code.Message.Market.Request.Object
{
    public class MarketInfoLoginRequest : MarketMessage
    {
        private const string LOGIN_COMMAND = "lgin";

        private string userReq;
        private string userID;
        private string userSession;


        public MarketInfoLoginRequest()
        {
            SetMsgCommand(LOGIN_COMMAND);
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
        /// The order of the AddData calls is the order of fields in the message, so reordering them
        /// changes the serialised text.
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
