/*
 * Reads a relogin reply the same way as a login reply: after the shared header, element 4 is kept
 * as the status and element 5 as a message.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Response.Object
{
    public class TransactionReloginRespond : TransactionMessage
    {
        /// <summary>
        /// Expected status values; the received text is stored without being compared to them.
        /// </summary>
        public const String RELOGIN_FAILED = "0";
        public const String RELOGIN_SUCCESS = "1";

        private String loginStatus;
        private String message;

        public TransactionReloginRespond()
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
            // Needs at least six elements in arrData.
            SetLoginStatus(arrData[4]);
            SetMessage(arrData[5]);
            return true;
        }

    }
}
