/*
 * Holds the three string values of a chp1 request: user session, old password and new password.
 * ChangePassword1Request.ParseField fills them, or a caller sets them before MsgToString. No value
 * is checked. Each one stays null until it is set, and ParseField sets only those whose key
 * appears in the raw text.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class ChangePassword1RequestField
    {
        private String userSession;
        private String oldPassword;
        private String newPassword;

        public ChangePassword1RequestField() {
        }

        public String GetUserSession() {
            return userSession;
        }

        public void SetUserSession(String userSession) {
            this.userSession = userSession;
        }

        public String GetOldPassword() {
            return oldPassword;
        }

        public void SetOldPassword(String oldPassword) {
            this.oldPassword = oldPassword;
        }

        public String GetNewPassword() {
            return newPassword;
        }

        public void SetNewPassword(String newPassword) {
            this.newPassword = newPassword;
        }
    }
}
