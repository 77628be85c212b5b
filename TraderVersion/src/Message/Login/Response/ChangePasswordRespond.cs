/*
 * Carries the result of a password change. AssignValue reads the status from index 3 and the
 * message text from index 4 of the split response fields. It skips indices 0 to 2 without storing
 * them, so the array needs at least five elements.
 */
using TraderVersion.Utililty;

namespace TraderVersion.Message.Login.Response
{
    public class ChangePasswordRespond
    {
        private int chpwStatus;
        private string message;

        // | chpw | [Change password status] | [Messages] | 

        public ChangePasswordRespond()
        {

        }

        public int GetChpwStatus()
        {
            return chpwStatus;
        }
        public void SetChpwStatus(int chpwStatus)
        {
            this.chpwStatus = chpwStatus;
        }

        public string GetMessage()
        {
            return message;
        }
        public void SetMessage(string message)
        {
            this.message = message;
        }

        public bool AssignValue(string[] arrData)
        {
            SetChpwStatus(StringUtil.ToInt(arrData[3]));
            SetMessage(arrData[4]);

            return true;
        }
    }
}
