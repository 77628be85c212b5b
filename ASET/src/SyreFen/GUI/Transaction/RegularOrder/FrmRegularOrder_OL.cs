/*
 * Drives the amend and withdraw tabs of a regular-order form and resets its buy, sell, amend and
 * withdraw panels. Clicking a row in the amend grid loads that order into the amend fields and
 * sets `ORDER_SIDE`. Sending validates the input, asks for confirmation, then writes a
 * `RegularOrderAmendRequest` to the shared `TransactionConnection`. Withdraw collects the checked
 * rows and writes one withdraw message per order ID after one confirmation. `selectedRowAmend`,
 * `amendFromOrderList` and `ORDER_SIDE` carry state from the grid click to the send step, and the
 * amend reset clears the first two.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using SnapFormExtender;
using STOCKCHARTXLib;
using EvteRio.Windows.iGridLib;
using TraderVersion.Utililty;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Code.Data.User;
using System.Globalization;
using TraderVersion.Code.Message.Trans.Request.Object;
using MaterialSkin;

#endregion

namespace SyreFen.GUI.Transaction.RegularOrder
{
    public partial class FrmRegularOrder_OL : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Loads the clicked row into the amend panel. Setting `amendFromOrderList` to false makes
        /// `SendOrderAmendRequest` run validation and the connection check, and read the order ID
        /// from this row rather than from `selectedRowAmendFromOrderList`.
        /// </summary>
        private void gridOrderListAment_CellClick(object sender, iGCellClickEventArgs e)
        {
            this.selectedRowAmend = this.gridOrderListAmend.Rows[e.RowIndex];
            this.amendFromOrderList = false;
            string zBS = StringUtil.CastToString(this.selectedRowAmend.Cells["BS"].Value);
            string zStock = StringUtil.CastToString(this.selectedRowAmend.Cells["Code"].Value);
            decimal zPrice = StringUtil.ToDecimal(this.selectedRowAmend.Cells["Price"].Value);
            long zQty = StringUtil.ToLong(this.selectedRowAmend.Cells["Qty"].Value.ToString());
            string zBoard = StringUtil.CastToString(this.selectedRowAmend.Cells["Board"].Value);
            string zOrderID = StringUtil.CastToString(this.selectedRowAmend.Cells["OrderID"].Value);

            // Only "B" counts as a buy, and any other value is handled as a sell. `ORDER_SIDE` 1
            // or 2 is what `SendOrderAmendRequest` later turns into the "BUY " or "SELL " label in
            // the confirmation text.
            if (zBS == "B")
            {
                panelAmend.BackColor = Color.Red;
                lblAmendCodeBS.Text = "BUY";
                ORDER_SIDE = 1;
            }
            else
            {
                panelAmend.BackColor = Color.Lime;
                lblAmendCodeBS.Text = "SELL";
                ORDER_SIDE = 2;
            }

            // Keeps the chosen stock and board in fields that the amend reset clears again.
            zStockNew_A = zStock;
            zMTypeNew_A = zBoard;

            this.txtABoard.Text = zBoard;
            this.txtACode.Text = zStock;
            // The new price and quantity start equal to the current ones, so the user only edits
            // the value that should change. Focus then goes to the new price.
            this.numAPrice.Value = zPrice;
            this.numAQty.Value = zQty;
            this.numANewPrice.Value = zPrice;
            this.numANewQty.Value = zQty;

            this.numANewPrice.Focus();
        }

        /// <summary>
        /// The amend panel is reset through the button's own click handler, and `isAfterAmend` is
        /// set, only when a request was actually written. Any exception is only written to the
        /// console, so the user gets no message for it.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                if (SendOrderAmendRequest())
                {
                    btnAReset.PerformClick();
                    isAfterAmend = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns true only after the amend message has been written to the socket. It returns
        /// false when validation fails, when the connection check fails, or when the user answers
        /// No.
        /// </summary>
        private bool SendOrderAmendRequest()
        {
            string msgInvalid = "";
            // Orders picked from the order list skip both validation and the connection check
            // here, because `selectedRowAmend` may be null in that path.
            if (!amendFromOrderList)
            {
                if (!ValidateOrderData(ref msgInvalid))
                {
                    MessageBox.Show(msgInvalid, "Invalid");
                    return false;
                }

                if (!ValidateConnection())
                {
                    return false;
                }
            }

            string orderStr = "";

            // If `ORDER_SIDE` is neither 1 nor 2, the BUY/SELL line of the confirmation is left
            // blank.
            if (ORDER_SIDE == 1)
            {
                orderStr = "BUY ";
            }
            else if (ORDER_SIDE == 2)
            {
                orderStr = "SELL ";
            }
            string sMsg = "Amend Confirmation : " + Environment.NewLine + Environment.NewLine;
            sMsg = sMsg + "--------------------------------" + Environment.NewLine;
            sMsg = sMsg + "Order Before Ammend" + Environment.NewLine;
            sMsg = sMsg + "BUY/SELL \t\t : " + orderStr + Environment.NewLine;
            sMsg = sMsg + "Stock \t\t : " + txtACode.Text + Environment.NewLine;
            sMsg = sMsg + "Board \t\t : " + txtABoard.Text + Environment.NewLine;
            // "N0" drops decimals for display only. The request built below uses the full new
            // price and quantity values.
            sMsg = sMsg + "Quantity \t\t : " + numAQty.Value.ToString("N0") + " Lot" + Environment.NewLine;
            sMsg = sMsg + "Price \t\t : " + numAPrice.Value.ToString("N0") + Environment.NewLine;
            sMsg = sMsg + "--------------------------------" + Environment.NewLine;
            sMsg = sMsg + "Order After Ammend" + Environment.NewLine;
            sMsg = sMsg + "Quantity \t\t : " + numANewQty.Value.ToString("N0") + " Lot" + Environment.NewLine;
            sMsg = sMsg + "Price \t\t : " + numANewPrice.Value.ToString("N0") + Environment.NewLine;
            sMsg += "--------------------------------";
            // Button2 (No) is the default button, so pressing Enter on the dialog cancels the
            // amend instead of sending it.
            DialogResult result = MessageBox.Show(
                        sMsg, "Confirmation",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2);

            if (result == DialogResult.No)
            {
                return false;
            }

            // A new message reference from `AppUtil.GenerateNumber` and the current user ID are
            // stamped on every request before the field data is attached.
            RegularOrderAmendRequest message = new RegularOrderAmendRequest();
            message.SetMsgRef(AppUtil.GenerateNumber());
            message.SetUserRequest(UserData.Instance.GetUserID());
            message.SetRequestType("r");

            RegularOrderAmendField fieldData = new RegularOrderAmendField();
            string orderId = "";
            // The order ID source follows the same flag as validation: the clicked grid row, or
            // the object passed in from the order list.
            if (!amendFromOrderList)
            {
                orderId = StringUtil.CastToString(this.selectedRowAmend.Cells["OrderID"].Value);
            }
            else
            {
                orderId = StringUtil.CastToString(this.selectedRowAmendFromOrderList.GetFieldData().GetOrderID());
            }

            fieldData.SetOrderId(StringUtil.ToLong(orderId));
            // Converting through the invariant culture gives a "." decimal separator whatever the
            // UI culture is, before `StringUtil` parses the text into a double or a long.
            fieldData.SetOrderPrice(StringUtil.ToDouble(numANewPrice.Value.ToString(CultureInfo.InvariantCulture)));
            fieldData.SetOrderQuantity(StringUtil.ToLong(numANewQty.Value.ToString(CultureInfo.InvariantCulture)));

            message.SetFieldData(fieldData);

            string msg = message.MsgToString();
            // `lastOrderId` is recorded before the write, so it holds this ID even if the write
            // fails.
            lastOrderId = orderId;

            TransactionConnection.Instance.WriteSocketData(msg);

            return true;
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure sets the message and stops: negative
        /// price, then no selected row, then quantity of zero or less. A price of exactly 0 passes.
        /// Focus moves to the control that failed, where there is one.
        /// </summary>
        private bool ValidateOrderData(ref string msgInvalid)
        {
            if (numANewPrice.Value < 0)
            {
                msgInvalid = "Invalid price";
                numANewPrice.Focus();
                return false;
            }
            else if (this.selectedRowAmend == null)
            {
                msgInvalid = "Please Select One Order";
                return false;
            }
            else if (numANewQty.Value <= 0)
            {
                msgInvalid = "Invalid Quantity";
                numANewQty.Focus();
                return false;
            }
            return true;
        }

        private void cboWBoard_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void textEdit1_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns the buy panel to its empty state: split count 1, no stock, zero price and
        /// quantity, cleared bid/offer, user-control and trade-book grids. Focus then returns to
        /// the stock box for the next entry.
        /// </summary>
        private void ClearBuyComponents()
        {
            numSplitB.Value = 1;
            cboBStock.Text = "";
            cboBStock.SelectedValue = "";
            numPriceB.Value = 0;
            numQtyB.Value = 0;

            ClearBidOfferAndTradeDone_Buy();
            userControlB.ClearGrid();

            gridTradeBookB.Rows.Clear();

            cboBStock.Focus();
        }

        /// <summary>
        /// Mirror of `ClearBuyComponents` for the sell-side controls.
        /// </summary>
        private void ClearSellComponents()
        {
            numSplitS.Value = 1;
            cboSStock.Text = "";
            cboSStock.SelectedValue = "";
            numPriceS.Value = 0;
            numQtyS.Value = 0;

            ClearBidOfferAndTradeDone_Sell();
            userControlS.ClearGrid();

            gridTradeBookS.Rows.Clear();

            cboSStock.Focus();
        }

        private void btnBReset_Click(object sender, EventArgs e)
        {
            ClearBuyComponents();
        }

        private void btnSReset_Click(object sender, EventArgs e)
        {
            ClearSellComponents();
        }

        /// <summary>
        /// Clearing `selectedRowAmend` means a later send without a new row click fails validation
        /// with "Please Select One Order".
        /// </summary>
        private void btnAReset_Click(object sender, EventArgs e)
        {
            this.selectedRowAmend = null;
            this.amendFromOrderList = false;
            this.zMTypeOld_A = "";
            this.zMTypeNew_A = "";
            this.zStockOld_A = "";
            this.zStockNew_A = "";
            this.txtACode.Text = "";
            this.numAPrice.Value = 0;
            this.numAQty.Value = 0;
            this.numANewPrice.Value = 0;
            this.numANewQty.Value = 0;

            userControlAmend.ClearGrid();
        }

        /// <summary>
        /// Checks every row in the withdraw grid. `GetSelectedRow` later reads that check state to
        /// decide what gets withdrawn.
        /// </summary>
        private void btnWSelectAll_Click(object sender, EventArgs e)
        {
            ChangeCheckedAllRow(true, gridOrderListWithdraw);
        }

        private void btnWUnselectAll_Click(object sender, EventArgs e)
        {
            // Unchecking everything also drops the single remembered withdraw row.
            ChangeCheckedAllRow(false, gridOrderListWithdraw);
            selectedRowWithdraw = null;
        }
        
        /// <summary>
        /// Unchecks all rows and blanks the withdraw detail fields, so nothing from the previous
        /// selection stays on screen.
        /// </summary>
        private void btnWReset_Click(object sender, EventArgs e)
        {
            ChangeCheckedAllRow(false, gridOrderListWithdraw);
            this.numWPrice.Value = 0;
            this.numWQty.Value = 0;
            this.txtWCode.Text = "";

            selectedRowWithdraw = null;
        }

        #region OrderWithdraw
        /// <summary>
        /// Returns false without showing any prompt when no row is checked, and also when the user
        /// answers No. Otherwise it returns true once all withdraw messages are written.
        /// </summary>
        public Boolean RegularOrderWithdraw()
        {
            Boolean valid = false;
            List<string> orderIdList = new List<string>();

            List<iGRow> selectedList = GetSelectedRow(gridOrderListWithdraw);
            for (int i = 0; i < selectedList.Count; i++)
            {
                orderIdList.Add(selectedList[i].Cells["OrderID"].Value.ToString());
            }

            if (orderIdList.Count > 0)
            {
                string labelOrderData = "";
                // A single order gets a full detail block in the prompt. Several orders are only
                // counted; for example, three checked rows give the text "3 order".
                if (orderIdList.Count == 1)
                {
                    string orderId = StringUtil.CastToString(selectedList[0].Cells["OrderID"].Value);
                    string BS = StringUtil.CastToString(selectedList[0].Cells["BS"].Value);
                    string code = StringUtil.CastToString(selectedList[0].Cells["Code"].Value);
                    string price = StringUtil.CastToString(selectedList[0].Cells["Price"].Value);
                    string qty = StringUtil.CastToString(selectedList[0].Cells["Qty"].Value);
                    string jats = StringUtil.CastToString(selectedList[0].Cells["JATS"].Value);

                    labelOrderData = "Order Data : " + Environment.NewLine + Environment.NewLine;
                    
                    labelOrderData = labelOrderData + "--------------------------------" + Environment.NewLine;
                    labelOrderData = labelOrderData + "BUY/SELL \t : " + (BS == "B" ? "Buy" : "Sell") + Environment.NewLine;
                    labelOrderData = labelOrderData + "Stock \t\t : " + code + Environment.NewLine;
                    labelOrderData = labelOrderData + "Price \t\t : " + price + Environment.NewLine;
                    labelOrderData = labelOrderData + "Qty \t\t : " + qty + " Lot" + Environment.NewLine;
                    labelOrderData = labelOrderData + "JATS \t\t : " + jats + Environment.NewLine;
                }
                else
                {
                    labelOrderData = orderIdList.Count + " order";
                }
                DialogResult result = MessageBox.Show(
                    "Order Withdraw : " + Environment.NewLine + labelOrderData + Environment.NewLine + "Are You Sure? ",
                    "Confirmation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2);

                if (result == DialogResult.No)
                {
                    return false;
                }
                // Each order is sent as its own withdraw message, in the order the rows were
                // selected. `Int64.Parse` throws on an ID that is not numeric, and that stops the
                // remaining sends.
                for (int i = 0; i < orderIdList.Count; i++)
                {
                    long orderId = Int64.Parse(orderIdList[i]);
                    string msg = TransMessageWrapper.GetOrderWithdrawRequestMessage(orderId);
                    TransactionConnection.Instance.WriteSocketData(msg);
                }

                valid = true;
            }

            return valid;
        }
        #endregion

        /// <summary>
        /// Checks that at least one row is selected and that the transaction socket is connected
        /// before withdrawing. The boolean result of `RegularOrderWithdraw` is not used here.
        /// </summary>
        private void btnWSend_Click(object sender, EventArgs e)
        {
            List<iGRow> selectedList = GetSelectedRow(gridOrderListWithdraw);
            if (selectedList.Count > 0)
            {
                if (IsTransConnected())
                {
                    RegularOrderWithdraw();
                }
                else
                {
                    MessageBox.Show("Connection to Transaction gateway closed, please try again.",
                        "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Can't Withdraw, No Row Selected", "Attention", MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Marks the form as disposed, then unregisters it from transaction-socket events before
        /// disposing, so socket callbacks are not delivered to a disposed form through this
        /// listener.
        /// </summary>
        private void FrmRegularOrder_OL_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.isDisposed = true;

            SocketEvent.Instance.RemoveEventListener(SocketConnType.TransactionSocket, this);

            this.Dispose();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblBDescBoard_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each timer tick asks for the portfolio group again, passing true.
        /// </summary>
        private void timerReqPortfolio_Tick(object sender, EventArgs e)
        {
            RequestPortfolioGroup(true);
        }

        private void txtRatio_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void txtBInputValue_Leave(object sender, EventArgs e)
        {
            if (txtBInputValue.Text != "")
            {
                // Dots and commas are treated as thousands separators and removed before parsing.
                // For example, "1.250.000" becomes 1250000. "N0" then puts the separators back in
                // the current culture's style, so the text reads back the same on the next leave.
                int value = StringUtil.ToInt(txtBInputValue.Text.Replace(".", "").Replace(",", ""));
                txtBInputValue.Text = value.ToString("N0");
            }
        }

        /// <summary>
        /// Same normalisation as the buy-side value box. Dots and commas are removed, the digits
        /// are parsed as an int, and the value is shown again with "N0" grouping.
        /// </summary>
        private void txtSInputValue_Leave(object sender, EventArgs e)
        {
            if (txtSInputValue.Text != "")
            {
                int value = StringUtil.ToInt(txtSInputValue.Text.Replace(".", "").Replace(",", ""));
                txtSInputValue.Text = value.ToString("N0");
            }
        }
    }
}
