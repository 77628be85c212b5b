using System;
using System.Windows.Forms;
using TraderVersion.Code.Connectivity.LoginCenter;

namespace TraderVersion.GUI.File.ChangePassword
{
    /// <summary>
    /// Changes an expired password on the login center connection the login window leaves open
    /// (chpw). FrmChgPassword1 and FrmChgPassword2 change the password and the PIN on the
    /// transaction gateway with the same fields.
    /// </summary>
    public partial class FrmChgPassword : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// What the form changes, as the labels and status texts name it.
        /// </summary>
        private string itemName = "Password";

        public FrmChgPassword(Form owner)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.Owner = owner;
        }

        protected void SetItemName(string name)
        {
            this.itemName = name;
            this.lblOldPassword.Text = "Old " + name;
            this.lblNewPassword.Text = "New " + name;
            this.lblConfirmPassword.Text = "Confirm " + name;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.txtOldPassword.Text.Length == 0 || this.txtNewPassword.Text.Length == 0)
            {
                this.lblStatus.Text = "Old and new " + this.itemName + " must be filled !";
                return;
            }
            if (this.txtNewPassword.Text != this.txtConfirmPassword.Text)
            {
                this.lblStatus.Text = "New " + this.itemName + " and its confirmation differ !";
                return;
            }
            this.lblStatus.Text = "Sending..";
            this.SendChange(this.txtOldPassword.Text, this.txtNewPassword.Text);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The login center answers on the same connection, so the reply is read here.
        /// </summary>
        protected virtual void SendChange(string oldPassword, string newPassword)
        {
            string message = "";
            LoginCenterConnection.ChangePasswordStatus status;
            try
            {
                status = LoginCenterConnection.Instance.ChangePassword(oldPassword, newPassword, ref message);
            }
            catch (Exception)
            {
                this.lblStatus.Text = "Login Server Connection Fail";
                return;
            }
            this.ShowStatus(status, message);
        }

        /// <summary>
        /// The login center and the transaction gateway number the results alike (0 accepted to 4
        /// invalid session); any other code shows the server's message.
        /// </summary>
        protected void ShowStatus(LoginCenterConnection.ChangePasswordStatus status, string message)
        {
            switch (status)
            {
                case LoginCenterConnection.ChangePasswordStatus.ACCEPTED:
                    this.lblStatus.Text = this.itemName + " has been changed";
                    // Done: only Close is left.
                    this.txtOldPassword.Enabled = this.txtNewPassword.Enabled = this.txtConfirmPassword.Enabled = false;
                    this.btnOK.Enabled = false;
                    this.btnCancel.Text = "Close";
                    break;
                case LoginCenterConnection.ChangePasswordStatus.INVALID_OLD_PASSWORD:
                    this.lblStatus.Text = "Old " + this.itemName + " is wrong";
                    break;
                case LoginCenterConnection.ChangePasswordStatus.NOT_STANDARD_NEW_PASSWORD:
                    this.lblStatus.Text = "New " + this.itemName + " does not meet the rules";
                    break;
                case LoginCenterConnection.ChangePasswordStatus.PASSWORD_CAN_NOT_BE_USED:
                    this.lblStatus.Text = "New " + this.itemName + " can not be used";
                    break;
                case LoginCenterConnection.ChangePasswordStatus.INVALID_SESSION:
                    this.lblStatus.Text = "Session is not valid, please log in again";
                    break;
                default:
                    this.lblStatus.Text = message;
                    break;
            }
        }
    }
}
