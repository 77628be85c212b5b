/*
 * Amends the price and lot quantity of an open order and sends the change to the transaction
 * gateway. The menu constructor fills the combo from a locked snapshot of the shared
 * FrmOrderList.OrderListData, keeping only amendable statuses. Picking an order looks it up again
 * in that same dictionary and fills the fields through SetOrder. The single-order constructor adds
 * only that order's ID and disables the combo, so the selection handler ignores it. Amend runs
 * validation, a connection check and a Yes/No confirmation before writing the request, and the
 * form closes only after the request is written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Consts;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.RegularOrder.RegularOrderAmend
{
    /// <summary>
    /// Amends the price or quantity (lots) of an open regular order ("odra"). Opened from the menu
    /// it lists the day's amendable orders; opened for one order (order list, order tracking) it
    /// is a dialog for that order alone.
    /// </summary>
    public partial class FrmRegularOrderAmend : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only by SetOrder and null until an order is shown; ValidateOrderData refuses to send
        /// while it is null.
        /// </summary>
        private OrderListRespond selectedOrder;

        public FrmRegularOrderAmend(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.MdiParent = mdiParent;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            // No item is selected here, so the fields stay empty until the user picks an order.
            LoadOrders();
        }

        /// <summary>
        /// For one order (order list, order tracking): the order cannot be changed.
        /// </summary>
        public FrmRegularOrderAmend(Form owner, int side, OrderListRespond order)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.StartPosition = FormStartPosition.CenterParent;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            cboOrder.Items.Add(order.GetFieldData().GetOrderID());
            // Disabled before SelectedIndex is set so the SelectedIndexChanged it raises returns
            // early, keeping the side passed in by the caller instead of the order's own GetSide.
            cboOrder.Enabled = false;
            SetOrder(order, side);
            cboOrder.SelectedIndex = 0;
        }

        private void LoadOrders()
        {
            List<OrderListRespond> orders;
            // The values are copied to a list while the lock is held, so the status filter and
            // combo fill work on a snapshot of the dictionary.
            lock (FrmOrderList.OrderListData)
            {
                orders = FrmOrderList.OrderListData.Values.ToList();
            }
            // Keeps only orders whose status text is not rejected by filterStatusNotAllowAmend.
            foreach (OrderListRespond order in orders.Where(o => !MsgConst.OrderStatusFilter.filterStatusNotAllowAmend(MsgConst.OrderStatus.GetOrderStatusText(o.GetFieldData().GetOrderStatus()))))
            {
                cboOrder.Items.Add(order.GetFieldData().GetOrderID());
            }
        }

        private void cboOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // True only for the single-order dialog, where SetOrder has already run with the
            // caller's side.
            if (!cboOrder.Enabled)
            {
                return;
            }
            OrderListRespond order;
            lock (FrmOrderList.OrderListData)
            {
                // Keyed by the order ID string shown in the combo; if that ID is no longer in the
                // dictionary, order stays null and the fields keep their previous values.
                FrmOrderList.OrderListData.TryGetValue(StringUtil.CastToString(cboOrder.SelectedItem), out order);
            }
            if (order != null)
            {
                SetOrder(order, order.GetFieldData().GetSide());
            }
        }

        private void SetOrder(OrderListRespond order, int side)
        {
            OrderListRespondField field = order.GetFieldData();
            selectedOrder = order;
            // Buy shows on red and sell on green, as the order entry's amend panel does.
            panelSide.BackColor = side == MsgConst.TradeBSType.TRADE_BUY_SELL_TYPE_BUY ? Color.Red : Color.Lime;
            lblSide.Text = side == MsgConst.TradeBSType.TRADE_BUY_SELL_TYPE_BUY ? "BUY" : "SELL";
            txtClient.Text = field.GetClientAccountName();
            txtStock.Text = field.GetSecurityCode();
            txtBoard.Text = field.GetBoardCode();
            // Only the unmatched remainder is amendable, counted in whole lots by integer
            // division: 1000 shares with 300 matched at 100 per lot gives 7; 750 unmatched gives 7
            // as well.
            long lots = (field.GetQtyShares() - field.GetQtySharesMatch()) / field.GetSharePerLot();
            numPrice.Value = (decimal)field.GetPrice();
            numQty.Value = lots;
            // The new values start equal to the current ones, so only the edited field changes.
            numNewPrice.Value = (decimal)field.GetPrice();
            numNewQty.Value = lots;
        }

        /// <summary>
        /// The checks of the order entry's amend, in its order; the first failure is shown.
        /// </summary>
        private bool ValidateOrderData(ref string msgInvalid)
        {
            // Checks run in this order and stop at the first failure, focusing the field at fault
            // where there is one.
            if (numNewPrice.Value < 0)
            {
                msgInvalid = "Invalid price";
                numNewPrice.Focus();
                return false;
            }
            else if (selectedOrder == null)
            {
                msgInvalid = "Please Select One Order";
                return false;
            }
            else if (numNewQty.Value <= 0)
            {
                msgInvalid = "Invalid Quantity";
                numNewQty.Focus();
                return false;
            }
            return true;
        }

        private bool SendOrderAmendRequest()
        {
            string msgInvalid = "";
            if (!ValidateOrderData(ref msgInvalid))
            {
                MessageBox.Show(msgInvalid, "Invalid");
                return false;
            }
            if (!TransactionConnection.Instance.IsConnected())
            {
                MessageBox.Show("Connection to Transaction gateway closed, please try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string sMsg = "Amend Confirmation : " + Environment.NewLine + Environment.NewLine;
            sMsg += "BUY/SELL \t\t : " + lblSide.Text + Environment.NewLine;
            sMsg += "Stock \t\t : " + txtStock.Text + Environment.NewLine;
            sMsg += "Quantity \t\t : " + numQty.Value.ToString("N0") + " -> " + numNewQty.Value.ToString("N0") + " Lot" + Environment.NewLine;
            sMsg += "Price \t\t : " + numPrice.Value.ToString("N0") + " -> " + numNewPrice.Value.ToString("N0");
            // Button2 is the default, so pressing Enter on the confirmation answers No and nothing
            // is sent.
            if (MessageBox.Show(sMsg, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return false;
            }

            RegularOrderAmendRequest message = new RegularOrderAmendRequest();
            message.SetMsgRef(AppUtil.GenerateNumber());
            message.SetUserRequest(UserData.Instance.GetUserID());
            message.SetRequestType("r");
            RegularOrderAmendField fieldData = new RegularOrderAmendField();
            fieldData.SetOrderId(StringUtil.ToLong(selectedOrder.GetFieldData().GetOrderID()));
            // Invariant culture keeps '.' as the decimal separator in the string that StringUtil
            // parses, whatever the machine locale.
            fieldData.SetOrderPrice(StringUtil.ToDouble(numNewPrice.Value.ToString(CultureInfo.InvariantCulture)));
            // The quantity sent is the new lot count exactly as entered, not a share count.
            fieldData.SetOrderQuantity(StringUtil.ToLong(numNewQty.Value.ToString(CultureInfo.InvariantCulture)));
            message.SetFieldData(fieldData);
            // The method returns as soon as the message is written; it does not wait for a gateway
            // reply before the form closes.
            TransactionConnection.Instance.WriteSocketData(message.MsgToString());
            return true;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (SendOrderAmendRequest())
            {
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Escape closes the form in both the menu and the single-order mode.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
