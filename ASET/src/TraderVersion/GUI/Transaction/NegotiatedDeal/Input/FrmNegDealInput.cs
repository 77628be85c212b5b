using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyreFen.GUI.Helper;
using SyreFen.Properties;
using TraderVersion.Code.Data.Broker;
using TraderVersion.Code.Data.Stock;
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

namespace TraderVersion.GUI.Transaction.NegotiatedDeal.Input
{
    /// <summary>
    /// Enters a negotiated deal for one client account with a counterpart broker's trader; param 1
    /// is a buy, 2 a sell. The quantity is in shares. The gateway's answer shows under Send.
    /// </summary>
    public partial class FrmNegDealInput : XtraForm, IGeneralSocket
    {
        private delegate void DelShowMessage(MessageFromTsServer msg);

        private int orderSide;
        private string lastMsgRef = "";

        public FrmNegDealInput(Form mdiParent, int param)
        {
            InitializeComponent();

            this.Icon = Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            this.MdiParent = mdiParent;
            SetParam(param);
        }

        /// <summary>
        /// Shows the side of param: 1 buy, 2 sell.
        /// </summary>
        public void SetParam(int param)
        {
            this.orderSide = param;
            // Buy is shown in red and sell in lime, as the order forms do.
            if (this.orderSide == 1)
            {
                this.Text = "Negotiation Buy";
                this.lblSide.BackColor = Color.Red;
                this.lblSide.Text = "NEGOTIATED DEAL BUY";
            }
            else
            {
                this.Text = "Negotiation Sell";
                this.lblSide.BackColor = Color.Lime;
                this.lblSide.Text = "NEGOTIATED DEAL SELL";
            }
        }

        private void FrmNegDealInput_Load(object sender, EventArgs e)
        {
            cboClient.DisplayMember = "AccountID";
            cboClient.ValueMember = "AccountID";
            cboClient.DataSource = UserMemberTable.Instance.GetUserMemberAccountTable();
            cboStock.DisplayMember = "Code";
            cboStock.ValueMember = "Code";
            cboStock.DataSource = StockTable.Instance.GetStockDataTable2();
            cboContraTrader.DisplayMember = "BrokerCode";
            cboContraTrader.ValueMember = "BrokerCode";
            cboContraTrader.DataSource = BrokerTable.Instance.GetBrokerDataTableForNego();
            // Nothing is chosen for the user: a deal goes out only for what was picked.
            cboClient.SelectedIndex = -1;
            cboStock.SelectedIndex = -1;
            cboContraTrader.SelectedIndex = -1;
            cboInstruction.SelectedIndex = 0;
            new FrmSearchClient(this, this.txtContraAccount);

            // The listener is registered after the handle exists, so answers can be marshalled.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
        }

        #region Transaction

        /// <summary>
        /// The checks run in this order, and the first failure decides the message.
        /// </summary>
        private bool ValidateOrderData(ref string msgInvalid)
        {
            if (cboClient.GetValue == null)
            {
                msgInvalid = "Please Select Client Account";
                cboClient.Focus();
                return false;
            }
            if (cboStock.GetValue == null)
            {
                msgInvalid = "Invalid Stock";
                cboStock.Focus();
                return false;
            }
            if (numPrice.Value <= 0)
            {
                msgInvalid = "Invalid price";
                numPrice.Focus();
                return false;
            }
            if (numQty.Value <= 0)
            {
                msgInvalid = "Invalid Quantity";
                numQty.Focus();
                return false;
            }
            if (cboContraTrader.GetValue == null)
            {
                msgInvalid = "Please Select Counterpart Trader";
                cboContraTrader.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true once the request is written to the transaction socket.
        /// </summary>
        private bool SendNegDealRequest()
        {
            string msgInvalid = "";
            if (!ValidateOrderData(ref msgInvalid))
            {
                MessageBox.Show(msgInvalid, "Invalid");
                return false;
            }

            string accountID = cboClient.GetValue.ToString();
            string contraTrader = cboContraTrader.GetValue.ToString();
            UserMemberData member = UserMemberTable.Instance.GetMemberDataByAccountID(accountID);

            NegDealRequest request = new NegDealRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");

            NegDealRequestField field = new NegDealRequestField();
            field.SetOrderFlag(MsgConst.ORDER_NEGO_REQUEST_ORDER_FLAG_INPUT);
            field.SetOrderCode(cboStock.GetValue.ToString());
            field.SetOrderSide(this.orderSide);
            field.SetOrderQuantity(Convert.ToInt64(numQty.Value));
            field.SetOrderPrice(Convert.ToDouble(numPrice.Value));
            field.SetUserID(member == null ? "" : member.GetUserid());
            field.SetUserAccount(accountID);
            field.SetAccount(member == null ? "" : member.GetAccount());
            field.SetCounterPartyUserID(contraTrader);
            field.SetJATSCounterPart(GetBrokerOfTrader(contraTrader));
            field.SetCounterPartAcc(StringUtil.ReplacePipeLine(txtContraAccount.Text.Trim()));
            field.SetSettleDate(dateSettle.Value.ToString("yyyy-MM-dd"));
            // Instruction 0 is VP and 1 is FOP, in the order of the combo box.
            field.SetInstruction(cboInstruction.SelectedIndex.ToString());
            request.SetFieldData(field);

            // The ref is kept before the write, so the answer that echoes it is known.
            this.lastMsgRef = request.GetMsgRef();
            lblStatus.ForeColor = Color.White;
            lblStatus.Text = "Sent, waiting for the gateway";
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
            return true;
        }

        /// <summary>
        /// The counterpart traders are the broker code followed by "tr1001" or "tr1002"
        /// (BrokerTable.GetBrokerDataTableForNego); the broker is what comes before, in capitals.
        /// </summary>
        private static string GetBrokerOfTrader(string traderID)
        {
            int at = traderID.LastIndexOf("tr", StringComparison.OrdinalIgnoreCase);
            return (at > 0 ? traderID.Substring(0, at) : traderID).ToUpper();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            SendNegDealRequest();
        }

        #endregion

        private void FrmNegDealInput_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        private void FrmNegDealInput_LocationChanged(object sender, EventArgs e)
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
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// Only the gateway's message that answers this form's last request is shown; it comes
        /// on the socket thread and is shown on the form's own.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            MessageFromTsServer msg = data as MessageFromTsServer;
            if (msg != null && msg.GetMsgRef() == this.lastMsgRef && this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new DelShowMessage(ShowMessage), msg);
            }
        }

        private void ShowMessage(MessageFromTsServer msg)
        {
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
