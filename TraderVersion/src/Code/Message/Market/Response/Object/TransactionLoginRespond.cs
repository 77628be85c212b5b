/*
 * Reads a login reply: after the shared header, element 4 becomes the login status and element 5 a
 * text message.
 */
using System;
using TraderVersion.Code.Message.Trans;

namespace TraderVersion.Code.Message.Market.Response.Object
{
    public class TransactionLoginRespond : TransactionMessage
    {
        /// <summary>
        /// Expected values of the login status; AssignValue stores the received text without
        /// checking it against these.
        /// </summary>
        public const String LOGIN_FAILED = "0";
        public const String LOGIN_SUCCESS = "1";

        private String loginStatus;
        private String message;

        public TransactionLoginRespond()
        {
        }

        public String GetLoginStatus()
        {
            return loginStatus;
        }

        public void SetLoginStatus(String loginStatus)
        {
            this.loginStatus = loginStatus;
        }

        public String GetMessage()
        {
            return message;
        }

        public void SetMessage(String message)
        {
            this.message = message;
        }

        public override Boolean AssignValue(String[] arrData)
        {
            AssignHeaderValue(arrData);
            // arrData needs at least six elements, or this indexing throws.
            SetLoginStatus(arrData[4]);
            SetMessage(arrData[5]);
            return true;
        }
    }
}
