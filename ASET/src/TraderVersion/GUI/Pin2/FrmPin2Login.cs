/*
 * Sends the typed PIN2 as a login request over the transaction socket and shows the reply that
 * answers it. The constructor registers the form as a transaction-socket listener, and the
 * FormClosed handler removes it. Each Login press records the request's reference. OnMessage
 * ignores replies with any other reference and passes a match to ShowReply on the UI thread.
 * ShowReply then either stores the reply and closes with OK, or shows why the PIN2 was refused.
 */
using System;
using System.Windows.Forms;
using TraderVersion.Code.Data.Pin2;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;

namespace TraderVersion.GUI.Pin2
{
    /// <summary>
    /// PIN2 login (pin2), shown modal. It ends with DialogResult.OK once the gateway confirms the
    /// PIN2, so that the caller opens the form it was asked for; a refusal is shown and the PIN2
    /// can be typed again.
    /// </summary>
    public partial class FrmPin2Login : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Lets OnMessage hand a reply to ShowReply through BeginInvoke.
        /// </summary>
        private delegate void DelShowReply(Pin2LoginRespond reply);

        /// <summary>
        /// Each Login press overwrites this, so only a reply to the latest request is shown.
        /// </summary>
        private string lastMsgRef = "";

        public FrmPin2Login()
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            // This registration is paired with the removal in FrmPin2Login_FormClosed, so a closed
            // form does not stay registered.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // An empty PIN2 is caught here, and no request is built or sent.
            if (this.txtPin2.Text.Length == 0)
            {
                this.lblStatus.Text = "PIN2 must be filled !";
                this.txtPin2.Focus();
                return;
            }
            string msg = TransMessageWrapper.GetPin2LoginRequestMessage(this.txtPin2.Text, Pin2LoginRequestField.Pin2LoginActionType.INSERT);
            // The reply carries the request's reference, its first field.
            this.lastMsgRef = msg.Split('|')[0];
            this.lblStatus.Text = "Sending..";
            // The outcome is not awaited here; it arrives later through OnMessage.
            TransactionConnection.Instance.WriteSocketData(msg);
        }

        private void ShowReply(Pin2LoginRespond reply)
        {
            Pin2LoginRespondField field = reply.GetFieldData();
            switch (field.GetStatus())
            {
                case Pin2LoginRespondField.Pin2LoginStatus.CONFIRM:
                    // Kept for the idle-session check and the PIN2 menus.
                    Pin2Status.Instance.Data = reply;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                case Pin2LoginRespondField.Pin2LoginStatus.INVALID_PASSWORD_PIN2:
                    this.lblStatus.Text = "Invalid PIN2";
                    break;
                case Pin2LoginRespondField.Pin2LoginStatus.PIN2_EXPIRED:
                    this.lblStatus.Text = "PIN2 has expired";
                    break;
                case Pin2LoginRespondField.Pin2LoginStatus.INVALID_SESSION:
                    this.lblStatus.Text = "Session is not valid, please log in again";
                    break;
                // Any other status shows the message text carried in the reply.
                default:
                    this.lblStatus.Text = field.GetMessage();
                    break;
            }
            // After a refusal the old text is selected, so typing again replaces it.
            this.txtPin2.SelectAll();
            this.txtPin2.Focus();
        }

        private void FrmPin2Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        #region IGeneralSocket Members

        /// <summary>
        /// Connection events are not used by this form; only OnMessage acts.
        /// </summary>
        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            Pin2LoginRespond reply = data as Pin2LoginRespond;
            // BeginInvoke needs a window handle, so a reply is dropped if the handle does not
            // exist. It also moves ShowReply onto the form's UI thread, where the controls can be
            // changed.
            if (reply != null && reply.GetMsgRef() == this.lastMsgRef && this.IsHandleCreated)
            {
                this.BeginInvoke(new DelShowReply(this.ShowReply), reply);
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
