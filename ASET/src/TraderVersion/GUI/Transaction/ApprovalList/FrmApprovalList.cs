/*
 * Keeps a grid of orders awaiting approval in step with the shared ApprovalListTable, using
 * replies from the transaction socket. Load registers the form and requests the list, and
 * OnMessage filters the replies and queues them with BeginInvoke onto UpdateData, which adds,
 * updates or removes rows. SendApproval confirms the current row and records its reference in
 * lastMsgRef, which OnMessage uses to pick out the gateway's answer.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Data.ApprovalList;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.Message.Trans.Response.Object;
using static TraderVersion.Code.Message.Trans.TransactionMessage;

namespace TraderVersion.GUI.Transaction.ApprovalList
{
    /// <summary>
    /// The orders waiting for approval (odal): Approve lets the chosen order go on to the
    /// exchange, Reject refuses it (odap). An order leaves the list when the order list reports it
    /// in another status; the gateway's message to the request is shown beside the buttons.
    /// </summary>
    public partial class FrmApprovalList : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Lets UpdateData be queued onto the form's UI thread by BeginInvoke.
        /// </summary>
        private delegate void DelUpdateData(object data);

        /// <summary>
        /// Set by SendApproval and compared in OnMessage, so only the answer to the last approve or
        /// reject reaches lblStatus.
        /// </summary>
        private string lastMsgRef = "";

        public FrmApprovalList(Form mdiParent)
        {
            InitializeComponent();
            this.MdiParent = mdiParent;
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
        }

        private void FrmApprovalList_Load(object sender, EventArgs e)
        {
            // Registered before the request, so that no reply comes unheard.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            new ColumnSelector(gridApproval);
            RequestApprovalList();
        }

        private void RequestApprovalList()
        {
            // Replies come later through OnMessage, and each approval reply carries one order for
            // UpdateData.
            TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetOrderApprovalListRequestMessage("r"));
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The grid and the shared table are both emptied before asking again, so orders that
            // are no longer pending don't survive the refresh; the replies then rebuild both.
            gridApproval.Rows.Clear();
            ApprovalListTable.Instance.GetOrderApprovalListDict().Clear();
            RequestApprovalList();
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            SendApproval(MsgConst.OrderApprovalConfirmAction.APPROVE);
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
            SendApproval(MsgConst.OrderApprovalConfirmAction.REJECT);
        }

        private void SendApproval(string action)
        {
            // The current row's Key is the order ID stored by UpdateData, and that ID is what goes
            // into the confirmation.
            iGRow row = gridApproval.CurRow;
            if (row == null)
            {
                lblStatus.Text = "Choose an order first";
                return;
            }
            string msg = TransMessageWrapper.GetOrderApproveConfirmMessage(row.Key, action);
            // The gateway's message carries the request's reference, its first field.
            lastMsgRef = msg.Split('|')[0];
            lblStatus.Text = "Sending..";
            TransactionConnection.Instance.WriteSocketData(msg);
        }

        private void UpdateData(object data)
        {
            // The table is updated for every approval reply, even a DELETE, whose row and table
            // entry RemoveRow then drops.
            if (data is OrderApprovalListRespond approval)
            {
                ApprovalListTable.Instance.UpdateListOrderApproval(approval);
                OrderApprovalListResField field = approval.GetFieldData();
                string key = field.GetOrderID().ToString();
                if (approval.GetResponseType() == ResponseFlagType.DELETE)
                {
                    RemoveRow(key);
                    return;
                }
                // Upsert by order ID: a row with that key is overwritten, otherwise a new row is
                // added and keyed on the last line. For example, order 1234 with side 1 fills row
                // "1234" with Side "Buy", and any other side value shows "Sell".
                iGRow row = gridApproval.Rows.KeyExists(key) ? gridApproval.Rows[key] : gridApproval.Rows.Add();
                row.Cells["OrderID"].Value = key;
                row.Cells["OrderTime"].Value = field.GetOrderTime();
                row.Cells["Client"].Value = field.GetClientUsername();
                row.Cells["Account"].Value = field.GetUserAccountID();
                row.Cells["Side"].Value = field.GetSide() == 1 ? "Buy" : "Sell";
                row.Cells["Stock"].Value = field.GetStock();
                row.Cells["Board"].Value = field.GetBoard();
                row.Cells["Price"].Value = field.GetPrice();
                row.Cells["Volume"].Value = field.GetVolume();
                row.Cells["Amount"].Value = field.GetAmount();
                row.Key = key;
            }
            else if (data is OrderListRespond order)
            {
                // Only a status other than need-approve removes the order, and RemoveRow ignores
                // IDs that are not in the grid.
                if (order.GetFieldData().GetOrderStatus() != MsgConst.OrderStatus.ORDER_STATUS_NEED_APPROVE)
                {
                    RemoveRow(order.GetFieldData().GetOrderID());
                }
            }
            else if (data is MessageFromTsServer message)
            {
                lblStatus.Text = message.GetFieldData().GetMessage();
            }
        }

        /// <summary>
        /// Does nothing when the key isn't in the grid. The table is keyed by the numeric order ID,
        /// so the row's string key is converted back before removal.
        /// </summary>
        private void RemoveRow(string key)
        {
            if (gridApproval.Rows.KeyExists(key))
            {
                gridApproval.Rows.RemoveAt(key);
                ApprovalListTable.Instance.GetOrderApprovalListDict().Remove(Convert.ToInt64(key));
            }
        }

        private void FrmApprovalList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Pairs with the registration in Load, so socket messages stop reaching this form
            // after it closes.
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            MessageFromTsServer message = data as MessageFromTsServer;
            // BeginInvoke needs a window handle, hence the IsHandleCreated check. List and order
            // replies always pass, while a server message passes only when its reference equals
            // lastMsgRef.
            if (this.IsHandleCreated && (data is OrderApprovalListRespond || data is OrderListRespond || (message != null && message.GetMsgRef() == lastMsgRef)))
            {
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
