/*
 * Sends a change-password request to the transaction connection and shows the matching reply
 * through the base form's ShowStatus. SendChange builds the request with GetRequestMessage, keeps
 * the reference at its start and writes it out. OnMessage, a listener on the transaction socket,
 * passes on only replies that carry that reference. From construction until the form closes, the
 * form stays registered for socket events.
 */
using System.Windows.Forms;
using TraderVersion.Code.Connectivity.LoginCenter;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;

namespace TraderVersion.GUI.File.ChangePassword
{
    /// <summary>
    /// File > Change Password: the password is changed on the transaction gateway (chp1), and the
    /// reply to this form's request is shown.
    /// </summary>
    public class FrmChgPassword1 : FrmChgPassword, IGeneralSocket
    {
        /// <summary>
        /// Matches the base form's ShowStatus, so BeginInvoke can queue it onto the form's UI
        /// thread.
        /// </summary>
        private delegate void DelShowStatus(LoginCenterConnection.ChangePasswordStatus status, string message);

        /// <summary>
        /// Empty until the first request is sent; only replies carrying this reference are shown.
        /// </summary>
        private string lastMsgRef = "";

        public FrmChgPassword1(Form mdiParent)
            : base(null)
        {
            this.Name = "FrmChgPassword1";
            this.MdiParent = mdiParent;
            ControlsColor.ApplyColorToControls(this);
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            // Unregisters on close, so a closed form no longer gets transaction messages.
            this.FormClosed += (sender, e) => SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        /// <summary>
        /// Virtual so a derived form can send a different change-password request; the result must
        /// begin with its reference, followed by '|'.
        /// </summary>
        protected virtual string GetRequestMessage(string oldPassword, string newPassword)
        {
            return TransMessageWrapper.GetChangePassword1RequestMessage(UserData.Instance.GetUserSession(), oldPassword, newPassword);
        }

        protected override void SendChange(string oldPassword, string newPassword)
        {
            string msg = this.GetRequestMessage(oldPassword, newPassword);
            // The reply carries the request's reference, its first field.
            this.lastMsgRef = msg.Split('|')[0];
            TransactionConnection.Instance.WriteSocketData(msg);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Takes the chp1 reply, or the chp2 reply of FrmChgPassword2, to this form's request.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            ChangePassword1Respond reply1 = data as ChangePassword1Respond;
            ChangePassword2Respond reply2 = data as ChangePassword2Respond;
            // BeginInvoke needs a window handle, and it moves ShowStatus off the socket callback
            // onto the UI thread. The status number is cast to the login center's status enum.
            if (this.IsHandleCreated && reply1 != null && reply1.GetMsgRef() == this.lastMsgRef)
            {
                this.BeginInvoke(new DelShowStatus(this.ShowStatus), (LoginCenterConnection.ChangePasswordStatus)reply1.GetFieldData().GetChpwStatus(),
                    reply1.GetFieldData().GetMessage());
            }
            else if (this.IsHandleCreated && reply2 != null && reply2.GetMsgRef() == this.lastMsgRef)
            {
                this.BeginInvoke(new DelShowStatus(this.ShowStatus), (LoginCenterConnection.ChangePasswordStatus)reply2.GetFieldData().GetChpwStatus(),
                    reply2.GetFieldData().GetMessage());
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion
    }
}
