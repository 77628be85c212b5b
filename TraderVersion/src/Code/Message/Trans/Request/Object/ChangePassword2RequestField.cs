/*
 * Holds the user session, old password and new password of a chp2 request as plain strings.
 * ChangePassword2Request.ParseField fills them from keys "0", "1" and "2", and MsgToString reads
 * them back under the same keys. Every value starts as null and is stored exactly as given.
 */
using System;

namespace TraderVersion.Code.Message.Trans.Request.Object
{
    public class ChangePassword2RequestField
    {
        private String userSession;
        private String oldPassword;
        private String newPassword;

        public ChangePassword2RequestField() {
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
