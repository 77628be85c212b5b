/*
 * Shows the orders that the order-list request returns and sends the focused one over the
 * transaction connection. Load registers the form as a transaction listener and writes the
 * request; replies arrive on the socket side in OnMessage, which passes only order-list records
 * and gateway messages for the latest send to UpdateData on the UI thread. UpdateData keeps one
 * grid row per order ID, adding, refreshing or removing it, and puts gateway text in the status
 * label. The listener added in Load is removed in FormClosed.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.Message.Trans.Response.Object;

namespace TraderVersion.GUI.Transaction.Order
{
    /// <summary>
    /// The orders kept in the basket (status "o"), from the order list; Send sends the chosen one
    /// to the exchange (odrs). An order leaves the list once the order list reports it in another
    /// status; the gateway's message to the request is shown beside the buttons.
    /// </summary>
    public partial class FrmOrderSendList : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Lets BeginInvoke call UpdateData with its single argument.
        /// </summary>
        private delegate void DelUpdateData(object data);

        /// <summary>
        /// Reference of the most recent send. Each send overwrites it, so a late gateway reply to
        /// an earlier send no longer reaches the status label.
        /// </summary>
        private string lastMsgRef = "";

        public FrmOrderSendList(Form mdiParent)
        {
            InitializeComponent();
            this.MdiParent = mdiParent;
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
        }

        private void FrmOrderSendList_Load(object sender, EventArgs e)
        {
            // Registered before the request, so that no reply comes unheard.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            new ColumnSelector(gridOrderSend);
            RequestOrderList();
        }

        private void RequestOrderList()
        {
            OrderListRequest request = new OrderListRequest();
            // A fresh reference for each request.
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Cleared first, so orders that the new reply no longer lists do not linger; the
            // replies rebuild the grid.
            gridOrderSend.Rows.Clear();
            RequestOrderList();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // The focused row; its Key is the order ID set in UpdateData.
            iGRow row = gridOrderSend.CurRow;
            if (row == null)
            {
                lblStatus.Text = "Choose an order first";
                return;
            }
            string msg = TransMessageWrapper.GetOrderSendRequestMessage(row.Key);
            // The gateway's message carries the request's reference, its first field.
            lastMsgRef = msg.Split('|')[0];
            lblStatus.Text = "Sending..";
            TransactionConnection.Instance.WriteSocketData(msg);
        }

        private void UpdateData(object data)
        {
            if (data is OrderListRespond order)
            {
                OrderListRespondField field = order.GetFieldData();
                string key = field.GetOrderID();
                // The status code becomes its text before the filter; a filtered-out order loses
                // its row if it has one and is otherwise ignored.
                if (!MsgConst.OrderStatusFilter.filterStatusAllowSend(MsgConst.OrderStatus.GetOrderStatusText(field.GetOrderStatus())))
                {
                    if (gridOrderSend.Rows.KeyExists(key))
                    {
                        gridOrderSend.Rows.RemoveAt(key);
                    }
                    return;
                }
                // A row is reused by key, so a repeated report updates it in place instead of
                // adding a duplicate.
                iGRow row = gridOrderSend.Rows.KeyExists(key) ? gridOrderSend.Rows[key] : gridOrderSend.Rows.Add();
                row.Cells["OrderID"].Value = key;
                row.Cells["OrderTime"].Value = field.GetOrderTime();
                row.Cells["Client"].Value = field.GetClientUsername();
                row.Cells["Account"].Value = field.GetUserAccountID();
                // Only side 1 shows as Buy; every other value shows as Sell.
                row.Cells["Side"].Value = field.GetSide() == 1 ? "Buy" : "Sell";
                row.Cells["Stock"].Value = field.GetSecurityCode();
                row.Cells["Board"].Value = field.GetBoardCode();
                row.Cells["Price"].Value = field.GetPrice();
                row.Cells["Volume"].Value = field.GetQtyShares();
                // For example, price 1500 and volume 200 give 300000, which the number style
                // formats with group separators.
                row.Cells["Amount"].Value = field.GetPrice() * field.GetQtyShares();
                // A row from Add has no key until here, so later KeyExists lookups depend on this
                // line.
                row.Key = key;
            }
            else if (data is MessageFromTsServer message)
            {
                lblStatus.Text = message.GetFieldData().GetMessage();
            }
        }

        private void FrmOrderSendList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the socket side calling into a closed form.
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            MessageFromTsServer message = data as MessageFromTsServer;
            // BeginInvoke needs a window handle, so messages that come before it exists are
            // dropped.
            if (this.IsHandleCreated && (data is OrderListRespond || (message != null && message.GetMsgRef() == lastMsgRef)))
            {
                // Queues the update on the UI thread without blocking the socket thread.
                this.BeginInvoke(new DelUpdateData(this.UpdateData), data);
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
