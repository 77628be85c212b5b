/*
 * Shows one existing order and lets the user send a new price and lot count for it over the
 * transaction socket. The constructor copies the order's fields into the read-only boxes and the
 * editable ones. Load subscribes the form to transaction socket events and FormClosed unsubscribes
 * it, so the listener exists only while the form is open. Send checks the values, records the
 * request's message reference and writes it. OnMessage is called on the socket thread and passes
 * only the reply carrying that reference to ShowMessage on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyreFen.Properties;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Trans.Response.Object;

namespace TraderVersion.GUI.Transaction.AdvertisingOrder.Amend
{
    /// <summary>
    /// Amends the price and volume of one advertising order. The volume is in lots. The gateway's
    /// answer shows under Send.
    /// </summary>
    public partial class FrmAdvOrderAmend : XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Matches ShowMessage so a reply can be queued with BeginInvoke from the socket thread.
        /// </summary>
        private delegate void DelShowMessage(MessageFromTsServer msg);

        /// <summary>
        /// Snapshot taken once in the constructor; later updates to the order never reach this
        /// form, so the shown current values can go stale.
        /// </summary>
        private readonly OrderListRespondField order;
        /// <summary>
        /// Message reference of the last amend written; a new Send replaces it, so only the latest
        /// request's reply is shown.
        /// </summary>
        private string lastMsgRef = "";

        public FrmAdvOrderAmend(Form mdiParent, OrderListRespond olr)
        {
            InitializeComponent();

            this.Icon = Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            this.MdiParent = mdiParent;
            this.order = olr.GetFieldData();
            // Only side 1 counts as a buy; every other value is labelled sell.
            bool buy = this.order.GetSide() == 1;
            this.lblSide.BackColor = buy ? Color.Red : Color.Lime;
            this.lblSide.Text = buy ? "AMEND ADVERTISING BUY" : "AMEND ADVERTISING SELL";

            // Integer division turns shares into whole lots and drops any remainder: 1,250 shares
            // at 100 per lot show as 12.
            long lot = this.order.GetQtyShares() / this.order.GetSharePerLot();
            txtOrderID.Text = this.order.GetOrderID();
            txtStock.Text = this.order.GetSecurityCode();
            txtPrice.Text = this.order.GetPrice().ToString("N0");
            txtQty.Text = lot.ToString("N0");
            // The new values start as the current ones, so changing one sends the other unchanged.
            numNewPrice.Value = Convert.ToDecimal(this.order.GetPrice());
            numNewQty.Value = lot;
        }

        private void FrmAdvOrderAmend_Load(object sender, EventArgs e)
        {
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
        }

        #region Transaction

        /// <summary>
        /// Returns true once the amend is written to the transaction socket.
        /// </summary>
        private bool SendOrderAmendRequest()
        {
            // Price is checked before quantity, so with both at zero only the price message
            // appears and focus goes to the price box.
            if (numNewPrice.Value <= 0)
            {
                MessageBox.Show("Invalid price", "Invalid");
                numNewPrice.Focus();
                return false;
            }
            if (numNewQty.Value <= 0)
            {
                MessageBox.Show("Invalid Quantity", "Invalid");
                numNewQty.Focus();
                return false;
            }

            RegularOrderAmendRequest request = new RegularOrderAmendRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");

            RegularOrderAmendField field = new RegularOrderAmendField();
            field.SetOrderId(TraderVersion.Utililty.StringUtil.ToLong(this.order.GetOrderID()));
            // The quantity goes out in lots as typed, with no conversion back to shares.
            field.SetOrderQuantity(Convert.ToInt64(numNewQty.Value));
            field.SetOrderPrice(Convert.ToDouble(numNewPrice.Value));
            request.SetFieldData(field);

            // Stored before the write so that a reply arriving at once on the socket thread
            // already finds the matching reference.
            this.lastMsgRef = request.GetMsgRef();
            lblStatus.ForeColor = Color.White;
            lblStatus.Text = "Sent, waiting for the gateway";
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
            return true;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // The result is ignored; on a failed check the message box has already told the user.
            SendOrderAmendRequest();
        }

        #endregion

        private void FrmAdvOrderAmend_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removing the listener stops OnMessage calls on a closed form.
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        private void FrmAdvOrderAmend_LocationChanged(object sender, EventArgs e)
        {
            if (Code.Config.AppSetting.SettingOrder.FormMagnify == true)
            {
                FormUtil.MagnifyFormLocation(this.MdiParent, this);
            }
        }

        /// <summary>
        /// Escape closes the form from any control.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                // Returning true marks the key as handled, so the focused control never sees
                // Escape.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Only the gateway's message that answers this form's last request is shown.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            // Any data that is not a MessageFromTsServer gives null here and is ignored.
            MessageFromTsServer msg = data as MessageFromTsServer;
            // BeginInvoke needs a window handle, so a reply arriving before the handle exists or
            // after disposal is dropped instead of queued.
            if (msg != null && msg.GetMsgRef() == this.lastMsgRef && this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new DelShowMessage(ShowMessage), msg);
            }
        }

        private void ShowMessage(MessageFromTsServer msg)
        {
            // Level "e" shows red; any other level shows green.
            lblStatus.ForeColor = msg.GetFieldData().GetMessageLevel() == "e" ? Color.Red : Color.Lime;
            lblStatus.Text = msg.GetFieldData().GetMessage();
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
