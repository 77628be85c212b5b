/*
 * Enters advertising orders and keeps a live grid of them. Load binds the client and stock lists,
 * makes the grid read-only, subscribes to transaction socket events and asks for the order list.
 * Each order that arrives through OnMessage and passes the advertising test is moved to the UI
 * thread and upserted by OrderID into both the grid and the orders dictionary. Send validates the
 * inputs, builds an AdvertisingOrderRequest and remembers its message reference, so only that
 * reply reaches the status label. Refresh empties the grid and the dictionary together before
 * asking again, and Amend reads the selected row's order from the dictionary to open the amend
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvteRio.Windows.iGridLib;
using SyreFen.Properties;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utility;
using TraderVersion.Code.Utility.Trade;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.GUI.Transaction.AdvertisingOrder.Amend;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.AdvertisingOrder
{
    /// <summary>
    /// Enters an advertising order on the negotiated board for one client account; param 1 is a
    /// buy, 2 a sell. The volume is in lots. Below, today's advertising orders of the user's
    /// accounts; Amend opens FrmAdvOrderAmend for the selected one.
    /// </summary>
    public partial class FrmAdvertisingOrder : XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Matches UpdateData so socket data can be queued onto the UI thread.
        /// </summary>
        private delegate void DelUpdateData(object data);

        /// <summary>
        /// Side sent with every new order; set only by SetParam.
        /// </summary>
        private int orderSide;
        /// <summary>
        /// Reference of the last new order written; a second Send replaces it, so the reply to the
        /// first is no longer shown.
        /// </summary>
        private string lastMsgRef = "";

        /// <summary>
        /// The last data of each advertising order, by OrderID, for the amend form.
        /// </summary>
        private readonly Dictionary<string, OrderListRespond> orders = new Dictionary<string, OrderListRespond>();

        public FrmAdvertisingOrder(Form mdiParent, int param)
        {
            InitializeComponent();

            this.Icon = Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            this.MdiParent = mdiParent;
            // Called after InitializeComponent because it writes to lblSide.
            SetParam(param);
        }

        /// <summary>
        /// Shows the side of param: 1 buy, 2 sell.
        /// </summary>
        public void SetParam(int param)
        {
            // Any value other than 1 is shown as sell but is still sent unchanged as the order
            // side.
            this.orderSide = param;
            if (this.orderSide == 1)
            {
                this.Text = "Advertising Buy";
                this.lblSide.BackColor = Color.Red;
                this.lblSide.Text = "ADVERTISING BUY";
            }
            else
            {
                this.Text = "Advertising Sell";
                this.lblSide.BackColor = Color.Lime;
                this.lblSide.Text = "ADVERTISING SELL";
            }
        }

        private void FrmAdvertisingOrder_Load(object sender, EventArgs e)
        {
            // The account ID is both the shown text and the value, so GetValue returns it directly
            // for the request.
            cboClient.DisplayMember = "AccountID";
            cboClient.ValueMember = "AccountID";
            cboClient.DataSource = UserMemberTable.Instance.GetUserMemberAccountTable();
            // Likewise the stock code is both shown and sent as the order code.
            cboStock.DisplayMember = "Code";
            cboStock.ValueMember = "Code";
            cboStock.DataSource = StockTable.Instance.GetStockDataTable2();
            // Clears whatever selection the binding left, so ValidateOrderData requires an
            // explicit client and stock choice.
            cboClient.SelectedIndex = -1;
            cboStock.SelectedIndex = -1;
            foreach (iGCol col in gridAdvertising.Cols)
            {
                // Every column is locked, so the grid only displays orders and cannot be edited.
                col.CellStyle.ReadOnly = iGBool.True;
            }
            // The instance is not kept; only what its constructor attaches to the grid remains.
            new Code.Utililty.ColumnSelector.ColumnSelector(gridAdvertising);

            // Subscribing before the list request means no reply to it can arrive before the form
            // listens.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            RequestOrderList();
        }

        #region Transaction

        private void RequestOrderList()
        {
            // Sends an empty filter field; replies are not matched by reference but reach the grid
            // through OnMessage's advertising test like any other order message.
            OrderListRequest request = new OrderListRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            request.SetFieldData(new OrderListRequestField());
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        /// <summary>
        /// The checks run in this order, and the first failure decides the message.
        /// </summary>
        private bool ValidateOrderData(ref string msgInvalid)
        {
            // Returns false with msgInvalid set and focus on the first bad input; on success
            // msgInvalid is left untouched.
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
            return true;
        }

        /// <summary>
        /// Returns true once the request is written to the transaction socket.
        /// </summary>
        private bool SendAdvertisingOrderRequest()
        {
            string msgInvalid = "";
            if (!ValidateOrderData(ref msgInvalid))
            {
                MessageBox.Show(msgInvalid, "Invalid");
                return false;
            }

            // GetValue is non-null here because validation passed.
            string accountID = cboClient.GetValue.ToString();
            // When no member matches the account, the user ID and account are sent as empty
            // strings, while the account ID still goes in as the user account.
            UserMemberData member = UserMemberTable.Instance.GetMemberDataByAccountID(accountID);

            AdvertisingOrderRequest request = new AdvertisingOrderRequest();
            // The request class leaves its command to the caller.
            request.SetMsgCommand(MsgConst.MessageTsCommandList.ORDER_ADVERT_REQUEST);
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");

            AdvertisingOrderField field = new AdvertisingOrderField();
            field.SetOrderCode(cboStock.GetValue.ToString());
            field.SetOrderSide(this.orderSide);
            // The quantity goes out in lots as typed, not converted to shares.
            field.SetOrderQuantity(Convert.ToInt64(numQty.Value));
            field.SetOrderType(0);
            field.SetOrderPrice(Convert.ToDouble(numPrice.Value));
            field.SetUserID(member == null ? "" : member.GetUserid());
            field.SetAccount(member == null ? "" : member.GetAccount());
            field.SetUserAccount(accountID);
            request.SetFieldData(field);

            // Set before the write so that an immediate reply on the socket thread already
            // matches.
            this.lastMsgRef = request.GetMsgRef();
            lblStatus.ForeColor = Color.White;
            lblStatus.Text = "Sent, waiting for the gateway";
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
            return true;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            SendAdvertisingOrderRequest();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The grid and the dictionary are cleared together so Amend never finds an order whose
            // row is gone; both refill as replies arrive.
            gridAdvertising.Rows.Clear();
            this.orders.Clear();
            RequestOrderList();
        }

        /// <summary>
        /// The same status rule as an order amend: not once matched, withdrawn or amended.
        /// </summary>
        private void btnAmend_Click(object sender, EventArgs e)
        {
            // CurRow is null when nothing is selected; a row whose OrderID is not in the
            // dictionary is handled the same way.
            iGRow row = gridAdvertising.CurRow;
            OrderListRespond olr = null;
            if (row != null)
            {
                this.orders.TryGetValue(StringUtil.CastToString(row.Cells["OrderID"].Value), out olr);
            }
            if (olr == null)
            {
                MessageBox.Show("Please Select One Order", "Amend");
                return;
            }
            // The status code is turned into its text first because the amend filter works on the
            // text.
            string statusTxt = MsgConst.OrderStatus.GetOrderStatusText(olr.GetFieldData().GetOrderStatus());
            if (MsgConst.OrderStatusFilter.filterStatusNotAllowAmend(statusTxt))
            {
                MessageBox.Show("Order can not be Amend", "Amend", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The amend form gets the order as last stored here; later updates do not refresh it.
            new FrmAdvOrderAmend(this.MdiParent, olr).Show();
        }

        #endregion

        private void FrmAdvertisingOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing on close pairs with the subscription in Load.
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        private void FrmAdvertisingOrder_LocationChanged(object sender, EventArgs e)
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
        /// Orders come on the socket thread and are shown on the form's own: advertising orders
        /// (negotiated board, HandlInst 2) in the grid, and the gateway's answer to this form's
        /// last request under Send.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            // Messages arriving before the window handle exists or after disposal are dropped,
            // since BeginInvoke needs a live handle.
            if (data == null || !this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            OrderListRespond olr = data as OrderListRespond;
            MessageFromTsServer msg = data as MessageFromTsServer;
            // Any order message that passes the advertising test is shown, not only replies to
            // this form's list request, while status messages must carry the last Send's
            // reference.
            if ((olr != null && TradeUtil.IsAdvertising(olr.GetFieldData().GetBoardCode(), olr.GetFieldData().GetHandlInst()) == "Y")
                || (msg != null && msg.GetMsgRef() == this.lastMsgRef))
            {
                this.BeginInvoke(new DelUpdateData(UpdateData), data);
            }
        }

        private void UpdateData(object data)
        {
            // Status replies only change the label and never touch the grid.
            MessageFromTsServer msg = data as MessageFromTsServer;
            if (msg != null)
            {
                lblStatus.ForeColor = msg.GetFieldData().GetMessageLevel() == "e" ? Color.Red : Color.Lime;
                lblStatus.Text = msg.GetFieldData().GetMessage();
                return;
            }
            // The cast holds because OnMessage forwards only OrderListRespond and
            // MessageFromTsServer data.
            OrderListRespond olr = (OrderListRespond)data;
            OrderListRespondField order = olr.GetFieldData();
            string key = order.GetOrderID();
            // Replaces any earlier entry, so Amend always gets the latest data for that OrderID.
            this.orders[key] = olr;
            // Rows are upserted by OrderID, so an update of an order overwrites its row.
            iGRow row = gridAdvertising.Rows.KeyExists(key) ? gridAdvertising.Rows[key] : gridAdvertising.Rows.Add();
            row.Cells["OrderID"].Value = key;
            row.Cells["Time"].Value = order.GetOrderTime();
            row.Cells["Client"].Value = order.GetUserAccountID();
            row.Cells["Stock"].Value = order.GetSecurityCode();
            row.Cells["BS"].Value = MsgConst.TradeBSType.GetTradeBSTypeText(order.GetSide());
            row.Cells["Price"].Value = order.GetPrice();
            // Integer division gives whole lots: 1,250 shares at 100 per lot shows 12.
            row.Cells["Lot"].Value = order.GetQtyShares() / order.GetSharePerLot();
            row.Cells["Status"].Value = MsgConst.OrderStatus.GetOrderStatusText(order.GetOrderStatus());
            row.Cells["JatsOrderNo"].Value = order.GetJatsOrderNo();
            // Setting the key last lets the next update of the same OrderID find this row through
            // KeyExists instead of adding a duplicate.
            row.Key = key;
        }

        /// <summary>
        /// Nothing is cleared on disconnect, so the grid keeps showing the last known orders.
        /// </summary>
        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion
    }
}
