using System.Windows.Forms;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Wrapper;

namespace TraderVersion.GUI.File.ChangePassword
{
    /// <summary>
    /// File > Change PIN: the PIN (PIN2) is changed on the transaction gateway (chp2).
    /// </summary>
    public class FrmChgPassword2 : FrmChgPassword1
    {
        public FrmChgPassword2(Form mdiParent)
            : base(mdiParent)
        {
            this.Name = "FrmChgPassword2";
            this.Text = "Change PIN";
            this.SetItemName("PIN");
        }

        protected override string GetRequestMessage(string oldPassword, string newPassword)
        {
            return TransMessageWrapper.GetChangePassword2RequestMessage(UserData.Instance.GetUserSession(), oldPassword, newPassword);
        }
    }
}
