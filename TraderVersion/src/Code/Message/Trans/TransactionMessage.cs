/*
 * Provides the shared header of transaction messages: reference, type, command and user request,
 * held as strings with get and set methods. The constructor sets the type to "2", and
 * AssignHeaderValue copies indexes 0 to 3 of a split line into those four values. The request
 * classes override AssignValue, call AssignHeaderValue first and then read index 4 onward.
 */
namespace TraderVersion.Code.Message.Trans
{
    public class TransactionMessage
    {
        private string msgRef;
        private string msgType;
        private string msgCommand;
        private string userRequest;

        /// <summary>
        /// Rows and columns of a list body: the same separators as the keyed fields.
        /// </summary>
        protected const char HOPSROW_DELIMITER = TraderVersion.Consts.MsgConst.MESSAGE_TRANS_INTER_FIELD_SPEARATOR;
        protected const char HOPSCOL_DELIMITER = TraderVersion.Consts.MsgConst.MESSAGE_TRANS_INNER_FIELD_SPEARATOR;

        public static class TransactionRequestType
        {
            
            public const string SUBSCRIBE = "s";
            public const string UNSUBSCRIBE = "u";
            public const string REQUEST = "r";

        }

        public static class TransactionResponseType
        {
            public const string INSERT = "i";
            /// <summary>
            /// The same letter "u" means unsubscribe in TransactionRequestType, so the letter alone
            /// does not tell the two apart.
            /// </summary>
            public const string UPDATE = "u";
            public const string DELETE = "d";
        }

        public enum ResponseFlagType
        {
            INSERT = 0,
            UPDATE = 1,
            DELETE = 2,
            /// <summary>
            /// An alias: DELETED and DELETE have the same value, 2.
            /// </summary>
            DELETED = DELETE
        }

        public TransactionMessage()
        {
            this.SetMsgType("2"); //Normal Transaction
        }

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

        public string GetUserRequest()
        {
            return userRequest;
        }

        public void SetUserRequest(string userRequest)
        {
            this.userRequest = userRequest;
        }

        /// <summary>
        /// arrData needs at least four entries; index 1 overwrites the type the constructor set.
        /// </summary>
        protected void AssignHeaderValue(string[] arrData)
        {
            this.SetMsgRef(arrData[0]);
            this.SetMsgType(arrData[1]);
            this.SetMsgCommand(arrData[2]);
            this.SetUserRequest(arrData[3]);
        }

        /// <summary>
        /// Fills the message from a split line; each reply class reads its own fields.
        /// </summary>
        public virtual bool AssignValue(string[] arrData)
        {
            // The base version reads only the header and always returns true.
            this.AssignHeaderValue(arrData);
            return true;
        }
    }

    
}
