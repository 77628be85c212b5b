/*
 * Shows a grid of orders from the day's shared order list, FrmOrderList.OrderListData, and sends a
 * withdraw request for each checked one. A caller can set ListOrderWillWithdraw and call
 * LoadDataFromListStringOrderID before the form loads. If the grid is still empty at load, the
 * Load handler fills it with every withdrawable order instead. Every read of the shared dictionary
 * takes a lock on it, and rows are keyed by order ID. On Withdraw, the checked rows are looked up
 * again, filtered by status, optionally confirmed, and written one message per order to the
 * transaction connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Consts;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.Order
{
    /// <summary>
    /// Withdraws one or more orders ("odrw"). Given order IDs, it lists those orders checked;
    /// opened without any, it lists every order of the day that can still be withdrawn.
    /// </summary>
    public partial class FrmOrderWithdrawList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Order IDs the caller wants withdrawn; entries that are null, empty or not in the order
        /// list are skipped when loading.
        /// </summary>
        private List<string> listOrderWillWithdraw = new List<string>();

        /// <summary>
        /// The order IDs to list; set it before calling LoadDataFromListStringOrderID.
        /// </summary>
        public List<string> ListOrderWillWithdraw
        {
            get
            {
                return listOrderWillWithdraw;
            }
            set
            {
                listOrderWillWithdraw = value;
            }
        }

        public FrmOrderWithdrawList(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.MdiParent = mdiParent;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.LIGHT);
            // Styles are applied after InitializeComponent because the Price, Lot and Check
            // columns it looks up by key are created there.
            ApplyGridStyle();
            new Code.Utililty.ColumnSelector.ColumnSelector(gridOrderList);
        }

        private void FrmOrderWithdrawList_Load(object sender, EventArgs e)
        {
            // An empty grid here means LoadDataFromListStringOrderID added no row before the form
            // loaded, so the form falls back to the whole day's list.
            if (gridOrderList.Rows.Count == 0)
            {
                // Nothing was given: every withdrawable order, none checked.
                chkAll.Checked = false;
                List<OrderListRespond> orders;
                // The shared dictionary is copied to a list under its lock, so the grid is filled
                // afterwards without holding the lock.
                lock (FrmOrderList.OrderListData)
                {
                    orders = FrmOrderList.OrderListData.Values.ToList();
                }
                foreach (OrderListRespond order in orders.Where(IsAllowWithdraw))
                {
                    UpdateData(order);
                }
                UpdateLabelCheckedCount();
            }
        }

        private void ApplyGridStyle()
        {
            iGCellStyle styleNumber = new iGCellStyle();
            styleNumber.FormatString = "{0:n0}";
            styleNumber.TextAlign = iGContentAlignment.MiddleRight;
            gridOrderList.Cols["Price"].CellStyle = styleNumber;
            gridOrderList.Cols["Lot"].CellStyle = styleNumber;
            // Every column is made read-only first and then Check alone is reopened, so the tick
            // box is the only cell a user can edit.
            foreach (iGCol col in gridOrderList.Cols)
            {
                col.CellStyle.ReadOnly = iGBool.True;
            }
            gridOrderList.Cols["Check"].CellStyle.ReadOnly = iGBool.False;
        }

        public void ClearGrid()
        {
            gridOrderList.Rows.Clear();
        }

        /// <summary>
        /// Lists the orders of ListOrderWillWithdraw found in the day's order list.
        /// </summary>
        public void LoadDataFromListStringOrderID()
        {
            foreach (string orderID in listOrderWillWithdraw)
            {
                OrderListRespond order = null;
                lock (FrmOrderList.OrderListData)
                {
                    if (!String.IsNullOrEmpty(orderID))
                    {
                        // An ID missing from the list leaves order null, and that ID adds no row.
                        FrmOrderList.OrderListData.TryGetValue(orderID, out order);
                    }
                }
                if (order != null)
                {
                    UpdateData(order);
                }
            }
            UpdateLabelCheckedCount();
        }

        private void UpdateData(OrderListRespond data)
        {
            OrderListRespondField field = data.GetFieldData();
            // Rows are keyed by order ID, so a second call for the same order overwrites its row
            // instead of adding another.
            iGRow row = gridOrderList.Rows.KeyExists(field.GetOrderID()) ? gridOrderList.Rows[field.GetOrderID()] : gridOrderList.Rows.Add();
            row.Key = field.GetOrderID();
            // The tick state follows chkAll at the time of the call, so rows added by the Load
            // fallback start unticked.
            row.Cells["Check"].Value = chkAll.Checked;
            row.Cells["OrderID"].Value = field.GetOrderID();
            row.Cells["JATS"].Value = field.GetJatsOrderNo();
            row.Cells["Client"].Value = field.GetClientAccountName();
            row.Cells["BS"].Value = MsgConst.TradeBSType.GetTradeBSTypeText(field.GetSide());
            row.Cells["Stock"].Value = field.GetSecurityCode();
            row.Cells["Board"].Value = field.GetBoardCode();
            row.Cells["Price"].Value = field.GetPrice();
            // Lot shows what is still open, in lots: 1000 shares with 400 matched at 100 shares
            // per lot gives (1000 - 400) / 100 = 6.
            row.Cells["Lot"].Value = (field.GetQtyShares() - field.GetQtySharesMatch()) / field.GetSharePerLot();
            row.Cells["Status"].Value = MsgConst.OrderStatus.GetOrderStatusText(field.GetOrderStatus());
            IGridHelper.SetRowForeColorByBSType(row, field.GetSide());
        }

        private static bool IsAllowWithdraw(OrderListRespond order)
        {
            // The status code is turned into its display text, and the withdraw filter judges that
            // text; a null order is never withdrawable.
            return order != null && MsgConst.OrderStatusFilter.filterStatusAllowWithdraw(MsgConst.OrderStatus.GetOrderStatusText(order.GetFieldData().GetOrderStatus()));
        }

        private List<iGRow> GetCheckedRow()
        {
            List<iGRow> rows = new List<iGRow>();
            for (int i = 0; i < gridOrderList.Rows.Count; i++)
            {
                // Convert.ToBoolean turns a null cell value into false, so rows never ticked count
                // as unchecked.
                if (Convert.ToBoolean(gridOrderList.Rows[i].Cells["Check"].Value))
                {
                    rows.Add(gridOrderList.Rows[i]);
                }
            }
            return rows;
        }

        /// <summary>
        /// Sends a withdraw request for every checked order whose status still allows it.
        /// </summary>
        /// <returns>true if at least one request was sent</returns>
        public bool RegularOrderWithdraw()
        {
            List<string> orderIDs = new List<string>();
            foreach (iGRow row in GetCheckedRow())
            {
                OrderListRespond order;
                lock (FrmOrderList.OrderListData)
                {
                    // Row keys are the order IDs set in UpdateData; an order since gone from the
                    // list yields null and is dropped by IsAllowWithdraw.
                    FrmOrderList.OrderListData.TryGetValue(StringUtil.CastToString(row.Key), out order);
                }
                // The status is read again from the shared list: it may have changed since listing.
                if (IsAllowWithdraw(order))
                {
                    orderIDs.Add(order.GetFieldData().GetOrderID());
                }
            }
            // This branch is also reached when rows were ticked but none of them can still be
            // withdrawn.
            if (orderIDs.Count == 0)
            {
                MessageBox.Show("Can't Withdraw, No Row Selected", "Attention", MessageBoxButtons.OK);
                return false;
            }
            if (chkConfirm.Checked)
            {
                // One order names its ID, as in "Order ID = 123"; three orders give "3 order".
                string text = orderIDs.Count == 1 ? "Order ID = " + orderIDs[0] : orderIDs.Count + " order";
                // Cancel is the default button, so pressing Enter does not withdraw.
                if (MessageBox.Show("Order Withdraw : " + Environment.NewLine + text + Environment.NewLine + "Are You Sure? ", "Confirmation",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    return false;
                }
            }
            // One withdraw message is written per order, in grid order; true is returned once they
            // are written, without waiting for any reply.
            foreach (string orderID in orderIDs)
            {
                TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetOrderWithdrawRequestMessage(StringUtil.ToLong(orderID)));
            }
            return true;
        }

        private void UpdateLabelCheckedCount()
        {
            int checkedCount = GetCheckedRow().Count;
            lblCheckedNumber.Text = checkedCount.ToString();
            // Not checked is the rest of the rows: 10 rows with 3 ticked shows 3 and 7.
            lblNotCheckedNumber.Text = (gridOrderList.Rows.Count - checkedCount).ToString();
        }

        private void chkAll_Click(object sender, EventArgs e)
        {
            // Ticks or unticks every row to match chkAll, then refreshes the counts.
            for (int i = 0; i < gridOrderList.Rows.Count; i++)
            {
                gridOrderList.Rows[i].Cells["Check"].Value = chkAll.Checked;
            }
            UpdateLabelCheckedCount();
        }

        /// <summary>
        /// Runs after a Check cell edit is committed, so the counts follow single-row ticking.
        /// </summary>
        private void gridOrderList_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            UpdateLabelCheckedCount();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form; Alt+W and Alt+C press Withdraw and Cancel, and returning
            // true stops the key going further.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            if (keyData == (Keys.W | Keys.Alt))
            {
                btnWithdraw.PerformClick();
                return true;
            }
            if (keyData == (Keys.C | Keys.Alt))
            {
                btnCancel.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnWithdraw_Click(object sender, EventArgs e)
        {
            // The form stays open when nothing was sent or the user declined, so the selection can
            // be changed.
            if (RegularOrderWithdraw())
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
