/*
 * Keeps a grid of the day's orders in step with the transaction socket and a static store of them
 * keyed by order ID. The constructor registers the form as a listener, styles the grid and
 * requests the list. Each answer or push reaches OnMessage on the socket thread, which first
 * writes it to the shared store through KeepOrder and then posts UpdateData to the form's thread,
 * where the row is inserted, overwritten or removed by its key. On load, the form replays what the
 * store already holds. Amend and withdraw look up the selected rows in the store under its lock,
 * filter them by order status and pass what is left to the virtual ShowAmend and ShowWithdraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.GUI.Transaction.RegularOrder.RegularOrderAmend;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.Order
{
    /// <summary>
    /// Today's orders ("odlr") with the gateway's live inserts, updates and deletes. Every order is
    /// also kept in OrderListData from login to logout, which the order entry, order tracking,
    /// split and withdraw forms read.
    /// </summary>
    public partial class FrmOrderList : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// The day's orders by order ID, shared by every form; lock it while writing or copying.
        /// </summary>
        public static Dictionary<string, OrderListRespond> OrderListData = new Dictionary<string, OrderListRespond>();

        /// <summary>
        /// Matches UpdateData so that BeginInvoke can run it on the form's thread.
        /// </summary>
        private delegate void DelUpdateData(OrderListRespond obj);

        public FrmOrderList(Form mdiParent)
            : base()
        {
            InitializeComponent();

            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.LIGHT);
            this.MdiParent = mdiParent;
            // FirstLoad runs in the constructor, before Load, so the listener and the request
            // exist even before the window is shown.
            FirstLoad();
        }

        #region EventHandle

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Only the grid is emptied; OrderListData keeps its entries, and the new answers
            // overwrite them by order ID.
            gridOrderList.Rows.Clear();
            RequestOrderList();
        }

        private void btnAmend_Click(object sender, EventArgs e)
        {
            // Null when no row is current or the row's key is no longer in the store.
            OrderListRespond order = GetCurrentOrder();
            if (order == null)
            {
                return;
            }
            // The same status rule as the order tracking's amend.
            string statusText = MsgConst.OrderStatus.GetOrderStatusText(order.GetFieldData().GetOrderStatus());
            if (MsgConst.OrderStatusFilter.filterStatusNotAllowAmend(statusText))
            {
                MessageBox.Show("Order can not be Amend", "Amend", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ShowAmend(order);
        }

        private void btnWithdraw_Click(object sender, EventArgs e)
        {
            // Every selected row (else the current one) whose status allows a withdraw; the
            // others are left out.
            List<iGRow> rows = gridOrderList.SelectedRows.Cast<iGRow>().ToList();
            // The current row is used only when nothing is selected, so a multi-row selection
            // takes precedence over it.
            if (rows.Count == 0 && gridOrderList.CurRow != null)
            {
                rows.Add(gridOrderList.CurRow);
            }
            List<string> orderIDs = new List<string>();
            foreach (iGRow row in rows)
            {
                OrderListRespond order;
                // The store is written on the socket thread by KeepOrder, so reads from this
                // thread take the same lock.
                lock (OrderListData)
                {
                    OrderListData.TryGetValue(StringUtil.CastToString(row.Key), out order);
                }
                // A row whose order has been removed from the store, or whose status text is
                // refused by filterStatusAllowWithdraw, is silently dropped.
                if (order != null && MsgConst.OrderStatusFilter.filterStatusAllowWithdraw(MsgConst.OrderStatus.GetOrderStatusText(order.GetFieldData().GetOrderStatus())))
                {
                    orderIDs.Add(order.GetFieldData().GetOrderID());
                }
            }
            // Reached when no rows are selected or current, or when every row was dropped by the
            // status check.
            if (orderIDs.Count == 0)
            {
                MessageBox.Show("Order can not be Withdrawn", "Withdraw", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ShowWithdraw(orderIDs);
        }

        /// <summary>
        /// The split orders of the day's orders, with their splits and un-split.
        /// </summary>
        private void btnSplitList_Click(object sender, EventArgs e)
        {
            new FrmOrderSplitList(this.MdiParent).Show();
        }

        private void gridOrderList_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            // A double click on any cell goes through the same status check as the Amend button.
            btnAmend.PerformClick();
        }

        private void FrmOrderList_Load(object sender, EventArgs e)
        {
            // What arrived before the window had a handle is in the shared store only.
            List<OrderListRespond> orders;
            lock (OrderListData)
            {
                orders = OrderListData.Values.ToList();
            }
            // UpdateData runs outside the lock, on a copy, so the socket thread is not held up
            // while the grid is filled.
            orders.ForEach(UpdateData);
        }

        private void FrmOrderList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without this, the socket would keep calling a closed form; OnMessage also checks
            // IsDisposed.
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        private void FrmOrderList_SizeChanged(object sender, EventArgs e)
        {
            // A maximize toggles between filling the MDI parent and the free-floating layout.
            if (this.WindowState == FormWindowState.Maximized)
            {
                // The form is set back to Normal first, so it never stays maximized; only the Dock
                // value changes on each maximize.
                this.WindowState = FormWindowState.Normal;
                this.Dock = this.Dock == DockStyle.None ? DockStyle.Fill : DockStyle.None;
            }
        }

        #endregion

        #region MyMethod

        /// <summary>
        /// The dealer's amend window for this order, beside the list.
        /// </summary>
        protected virtual void ShowAmend(OrderListRespond order)
        {
            // The list form itself is passed along with the order's side and the whole order.
            FrmRegularOrderAmend frm = new FrmRegularOrderAmend(this, order.GetFieldData().GetSide(), order);
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        protected virtual void ShowWithdraw(List<string> orderIDs)
        {
            FrmOrderWithdrawList frm = new FrmOrderWithdrawList(this.MdiParent);
            // The IDs are set before LoadDataFromListStringOrderID is called.
            frm.ListOrderWillWithdraw = orderIDs;
            frm.LoadDataFromListStringOrderID();
            frm.Show();
        }

        /// <summary>
        /// Looks up the current row's key, which UpdateData set to the order ID, in the shared
        /// store rather than reading the cells.
        /// </summary>
        private OrderListRespond GetCurrentOrder()
        {
            OrderListRespond order = null;
            if (gridOrderList.CurRow != null)
            {
                lock (OrderListData)
                {
                    OrderListData.TryGetValue(StringUtil.CastToString(gridOrderList.CurRow.Key), out order);
                }
            }
            return order;
        }

        private void ApplyGridStyle()
        {
            iGCellStyle styleNumber = new iGCellStyle();
            // No decimals and group separators, so a price of 12345.6 is shown as 12,346 under the
            // current culture.
            styleNumber.FormatString = "{0:n0}";
            styleNumber.TextAlign = iGContentAlignment.MiddleRight;
            gridOrderList.Cols["Price"].CellStyle = styleNumber;
            gridOrderList.Cols["Lot"].CellStyle = styleNumber;
            gridOrderList.Cols["Done"].CellStyle = styleNumber;
            foreach (iGCol col in gridOrderList.Cols)
            {
                col.CellStyle.ReadOnly = iGBool.True;
            }
        }

        /// <summary>
        /// Static, so it can be called without an open list window; the answers come back through
        /// the socket listeners.
        /// </summary>
        public static void RequestOrderList()
        {
            OrderListRequest objReq = new OrderListRequest();
            objReq.SetMsgRef(AppUtil.GenerateNumber());
            objReq.SetUserRequest(UserData.Instance.GetUserID());
            objReq.SetRequestType("r");
            TransactionConnection.Instance.WriteSocketData(objReq.MsgToString());
        }

        /// <summary>
        /// Takes an order answer or push into OrderListData; the main window calls it for every
        /// one from login to logout, whether or not a list window is open.
        /// </summary>
        public static void KeepOrder(OrderListRespond order)
        {
            // Both inserts and updates replace the entry under the order ID. A DELETE for an ID
            // that is not stored leaves the dictionary unchanged.
            string key = order.GetFieldData().GetOrderID();
            lock (OrderListData)
            {
                if (order.GetResponseType() == TransactionMessage.ResponseFlagType.DELETE)
                {
                    OrderListData.Remove(key);
                }
                else
                {
                    OrderListData[key] = order;
                }
            }
        }

        private void FirstLoad()
        {
            // Registered before the request so that no reply arrives unheard.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            ApplyGridStyle();
            RequestOrderList();
            // The column selector is attached after the style is applied to the columns.
            new Code.Utililty.ColumnSelector.ColumnSelector(gridOrderList);
        }

        private void UpdateData(OrderListRespond data)
        {
            OrderListRespondField field = data.GetFieldData();
            string key = field.GetOrderID();
            // A delete removes the row if one exists and never creates a row.
            if (data.GetResponseType() == TransactionMessage.ResponseFlagType.DELETE)
            {
                if (gridOrderList.Rows.KeyExists(key))
                {
                    // The row is found by its key and removed by its index.
                    gridOrderList.Rows.RemoveAt(gridOrderList.Rows[key].Index);
                }
                return;
            }
            // Upsert: a new row is added without a key and becomes findable only once its key is
            // set below.
            iGRow row = gridOrderList.Rows.KeyExists(key) ? gridOrderList.Rows[key] : gridOrderList.Rows.Add();
            row.Cells["OrderID"].Value = key;
            row.Cells["Time"].Value = field.GetOrderTime();
            row.Cells["JATS"].Value = field.GetJatsOrderNo();
            row.Cells["Client"].Value = field.GetClientAccountName();
            row.Cells["BS"].Value = MsgConst.TradeBSType.GetTradeBSTypeText(field.GetSide());
            row.Cells["Stock"].Value = field.GetSecurityCode();
            row.Cells["Board"].Value = field.GetBoardCode();
            row.Cells["Price"].Value = field.GetPrice();
            // Quantities are shown in lots of the order's own lot size.
            row.Cells["Lot"].Value = field.GetQtyShares() / field.GetSharePerLot();
            // For example, 1,500 shares with 100 shares per lot show as 15 lots, and 300 matched
            // shares show as 3 lots.
            row.Cells["Done"].Value = field.GetQtySharesMatch() / field.GetSharePerLot();
            row.Cells["Status"].Value = MsgConst.OrderStatus.GetOrderStatusText(field.GetOrderStatus());
            row.Key = key;
            // The row's text color follows its buy or sell side.
            IGridHelper.SetRowForeColorByBSType(row, field.GetSide());
        }

        #endregion

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            // Only an exact OrderListRespond is handled; other messages on the transaction
            // connection are ignored.
            if (data == null || data.GetType() != typeof(OrderListRespond))
            {
                return;
            }
            OrderListRespond order = (OrderListRespond)data;
            // The shared store changes here, on the socket thread, before the grid does.
            KeepOrder(order);
            // Before the form has a handle, the order is kept only in the store, and
            // FrmOrderList_Load shows it later.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // BeginInvoke queues UpdateData without blocking the socket thread, so the rows
                // change in the order the messages arrive.
                this.BeginInvoke(new DelUpdateData(UpdateData), new object[] { order });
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
