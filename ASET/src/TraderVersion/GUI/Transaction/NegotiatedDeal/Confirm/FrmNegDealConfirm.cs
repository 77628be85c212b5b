/*
 * Builds a confirmation for one negotiated deal and sends it over the transaction socket, then
 * shows the gateway's reply. The constructor copies the deal into read-only fields and fixes the
 * opposite side. Load binds the account list and registers the form as a transaction-socket
 * listener, and FormClosed removes it. On Confirm, the request's message reference is saved in
 * lastMsgRef before the write. OnMessage then passes only the reply carrying that reference to the
 * UI thread through BeginInvoke.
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
using TraderVersion.Consts;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.NegotiatedDeal.Confirm
{
    /// <summary>
    /// Confirms a negotiated deal a counterpart sent: the other side of the same stock, price and
    /// quantity, for the client account chosen here. The gateway's answer shows under Confirm.
    /// </summary>
    public partial class FrmNegDealConfirm : XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Lets OnMessage marshal ShowMessage onto the form's UI thread with BeginInvoke.
        /// </summary>
        private delegate void DelShowMessage(MessageFromTsServer msg);

        /// <summary>
        /// The deal is the only source of stock, price, quantity, counterpart, settlement date and
        /// instruction in the request; the text boxes are display only.
        /// </summary>
        private readonly NegDealListRespondField deal;
        private readonly int orderSide;
        /// <summary>
        /// Each send overwrites this, so replies to earlier sends stop matching and are no longer
        /// shown.
        /// </summary>
        private string lastMsgRef = "";

        public FrmNegDealConfirm(Form mdiParent, NegDealListRespondField deal)
        {
            InitializeComponent();

            this.Icon = Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            this.MdiParent = mdiParent;
            this.deal = deal;
            // The confirmation takes the side opposite to the counterpart's.
            this.orderSide = StringUtil.ToInt(deal.GetSide()) == 1 ? 2 : 1;
            // Side 1 gets red with BUY and side 2 lime with SELL; for example, a deal side of "1"
            // yields side 2, a lime SELL banner.
            this.lblSide.BackColor = this.orderSide == 1 ? Color.Red : Color.Lime;
            this.lblSide.Text = this.orderSide == 1 ? "CONFIRM NEGOTIATED DEAL BUY" : "CONFIRM NEGOTIATED DEAL SELL";

            txtDealID.Text = deal.GetNegDealID();
            txtStock.Text = deal.GetSecurityCode();
            // N0 adds group separators and drops decimals for display, while the request sends the
            // deal's raw values.
            txtPrice.Text = deal.GetPrice().ToString("N0");
            txtQty.Text = deal.GetQtyShares().ToString("N0");
            txtContraTrader.Text = deal.GetJatsContraBroker() + " / " + deal.GetJatsContraTrader();
            txtSettleDate.Text = deal.GetSettleDate();
            txtInstruction.Text = deal.GetInstruction();
        }

        private void FrmNegDealConfirm_Load(object sender, EventArgs e)
        {
            cboClient.DisplayMember = "AccountID";
            // AccountID as ValueMember makes cboClient.GetValue return the account ID used in the
            // request.
            cboClient.ValueMember = "AccountID";
            cboClient.DataSource = UserMemberTable.Instance.GetUserMemberAccountTable();
            // No account is preselected, so the user must pick one before GetValue is non-null.
            cboClient.SelectedIndex = -1;

            // Paired with RemoveEventListener in FormClosed; without it the closed form would keep
            // receiving socket callbacks.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
        }

        #region Transaction

        /// <summary>
        /// Returns true once the confirmation is written to the transaction socket.
        /// </summary>
        private bool SendNegDealConfirmRequest()
        {
            // A null value means no account was chosen, and nothing is sent.
            if (cboClient.GetValue == null)
            {
                MessageBox.Show("Please Select Client Account", "Invalid");
                cboClient.Focus();
                return false;
            }

            string accountID = cboClient.GetValue.ToString();
            // If no member matches, the user ID and account fields below are sent as empty
            // strings.
            UserMemberData member = UserMemberTable.Instance.GetMemberDataByAccountID(accountID);

            NegDealRequest request = new NegDealRequest();
            // A fresh reference for each send; it is also the key OnMessage matches replies
            // against.
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");

            NegDealRequestField field = new NegDealRequestField();
            field.SetOrderFlag(MsgConst.ORDER_NEGO_REQUEST_ORDER_FLAG_CONFIRM);
            field.SetOrderCode(this.deal.GetSecurityCode());
            field.SetOrderSide(this.orderSide);
            field.SetOrderQuantity(this.deal.GetQtyShares());
            field.SetOrderPrice(this.deal.GetPrice());
            field.SetUserID(member == null ? "" : member.GetUserid());
            field.SetUserAccount(accountID);
            field.SetAccount(member == null ? "" : member.GetAccount());
            field.SetCounterPartyUserID(this.deal.GetJatsContraTrader());
            field.SetJATSCounterPart(this.deal.GetJatsContraBroker());
            field.SetCounterPartAcc("");
            field.SetSettleDate(this.deal.GetSettleDate());
            // The list shows the instruction as VP or FOP; it is sent as 0 or 1.
            field.SetInstruction(this.deal.GetInstruction() == "VP" ? "0" : "1");
            request.SetFieldData(field);

            // Stored before the write, so a fast reply already finds the reference it has to
            // match.
            this.lastMsgRef = request.GetMsgRef();
            lblStatus.ForeColor = Color.White;
            lblStatus.Text = "Sent, waiting for the gateway";
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
            return true;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The result is ignored; a failed validation has already told the user and set focus.
            SendNegDealConfirmRequest();
        }

        #endregion

        private void FrmNegDealConfirm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        private void FrmNegDealConfirm_LocationChanged(object sender, EventArgs e)
        {
            // Magnification applies only when the order setting is on.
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
            MessageFromTsServer msg = data as MessageFromTsServer;
            // Replies to other requests or other forms are dropped, and BeginInvoke is skipped
            // once the form has no handle or is disposed.
            if (msg != null && msg.GetMsgRef() == this.lastMsgRef && this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new DelShowMessage(ShowMessage), msg);
            }
        }

        private void ShowMessage(MessageFromTsServer msg)
        {
            // A message level of "e" shows red; any other level shows lime.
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
