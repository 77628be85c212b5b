/*
 * Shows live tracking rows for individual orders in a grid and lets the user amend or withdraw the
 * selected one. Requests go out over the market connection, either one at a time from the
 * order-number box, for every open order of the chosen account, or for every order already in the
 * grid; replies come back through OnMessage and are written into the grid on the UI thread by
 * UpdateData. Changed cells are highlighted, and a short one-shot timer clears the highlight.
 * Account orders, statuses and order IDs are read from the order list held by FrmOrderList, which
 * must already be filled for the account reload, amend and withdraw paths to find anything.
 * Registration with the socket event hub starts in Load and ends in FormClosed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using EvteRio.Windows.iGridLib;
using System.Collections.Generic;
using DevExpress.XtraNavBar;


using TraderVersion.Code.Config;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Code.Utililty.Helper;
using TraderVersion.Code.Utility;
using TraderVersion.Consts;
using TraderVersion.Utililty;

using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.Transaction.RegularOrder.RegularOrderAmend;

namespace TraderVersion.GUI.Order.OrderTracking
{
    public partial class FrmOrderTracking : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Colour theme passed to every colouring helper in this form, so grid backgrounds, stock
        /// colours and control colours all match.
        /// </summary>
        const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;
        /// <summary>
        /// Signature used to hand a tracking reply from OnMessage to UpdateData through
        /// BeginInvoke.
        /// </summary>
        private delegate void DelOrderTracking(OrderTrackingRespond ortk);
        private DelOrderTracking delOrtk;
        private System.Windows.Forms.Form mdiParent;
        /// <summary>
        /// Last request string sent to the market connection; each send path overwrites it before
        /// writing.
        /// </summary>
        private string msg;
        /// <summary>
        /// Account text from the previous EditValueChanged, compared there so that picking the same
        /// account again does not clear and re-request the grid.
        /// </summary>
        private String lastClientID = "";
        /// <summary>
        /// Set in FormClosed; OnMessage checks it before queueing work onto a form that is closing.
        /// </summary>
        private bool isDisposed = false;
        String clientIDNew = UserData.Instance.GetUserID();
        /// <summary>
        /// Static, so one instance is shared by every FrmOrderTracking; it applies saved attributes
        /// in the constructor and records them again on close.
        /// </summary>
        private static FormAttribute formAttribute = new FormAttribute();
        #region + Constructor

        /// <summary>
        /// Makes the form an MDI child of the given parent, then applies theme colours and stored
        /// form attributes after InitializeComponent has created the controls they act on.
        /// </summary>
        public FrmOrderTracking(System.Windows.Forms.Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.mdiParent = mdiParent;

            this.MdiParent = this.mdiParent;

            ControlsColor.ApplyColorToControls(this, theme);
            formAttribute.ApplyAttributeOnConstructor(this);
        }

        #endregion

        #region + Form Events   ==========

        #region - FrmOrderTracking_Load -

        /// <summary>
        /// The designer interval of 600 ms is replaced with 700 ms here, which sets how long a
        /// changed cell stays highlighted. Every column whose cell style is not typed as string
        /// (all but order number, stock, side and status in the designer) gets its own clone of a
        /// right-aligned "{0:n0}" style, so 12500 shows as 12,500 under an en-US culture with no
        /// decimals. Cloning per column keeps each column's style a separate object.
        /// </summary>
        private void FrmOrderTracking_Load(object sender, EventArgs e)
        {
            new ColumnSelector(this.gridOrderTracking);
            this.orderTrackingTimer.Interval = 700;
            iGCellStyle cellStyle = new iGCellStyle();
            cellStyle.FormatString = "{0:n0}";
            cellStyle.TextAlign = iGContentAlignment.TopRight;
            foreach (iGCol col in gridOrderTracking.Cols)
            {
                if (col.CellStyle.ValueType != typeof(string))
                {
                    var style = new iGCellStyle();
                    style.CloneProperties(cellStyle);
                    col.CellStyle = style;
                }
            }

            this.txtOrderNo.Focus();
            // The tracking replies come from the market gateway. FormClosed removes the registration.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, (System.Object)this);
            PrepareForm();
        }

        #endregion

        #region - OnConnected -

        /// <summary>
        /// Required by IGeneralSocket; connection events need no action in this form.
        /// </summary>
        public void OnConnected(System.Object data, SocketConnType sockType)
        {
            /* Do Nothing */
        }

        #endregion

        #region - OnMessage -

        /// <summary>
        /// Only replies whose runtime type is exactly OrderTrackingRespond are handled; everything
        /// else on the market channel is ignored. BeginInvoke posts UpdateData to the thread that
        /// owns the form's handle and returns at once, so the grid is only changed on that thread.
        /// </summary>
        public void OnMessage(System.Object data, SocketConnType sockType)
        {
            if (data == null)
                return;
            if (data.GetType() == typeof(OrderTrackingRespond))
            {
                OrderTrackingRespond ortk = (OrderTrackingRespond)data;
                this.delOrtk = new DelOrderTracking(this.UpdateData);
                if (this.isDisposed)
                    return;

                this.BeginInvoke(this.delOrtk, new object[] { ortk });
            }
        }

        #endregion

        #region - OnDisconnected -

        public void OnDisconnected(System.Object data, SocketConnType sockType)
        {
            /* Do Nothing */
        }

        #endregion

        #region - OnError -

        public void OnError(System.Object data, SocketConnType sockType)
        {
            /* Do Nothing */
        }

        #endregion

        #region - UpdateData -

        /// <summary>
        /// Finds the row whose OrderNo matches the reply, or appends a new row at the end when none
        /// does, so one order number keeps a single row. The old Status, OrderQueue, QLot and Match
        /// values are read before they are overwritten so that changed cells can be flagged.
        /// Balance is derived as ordered lots minus matched lots, e.g. 100 ordered and 30 matched
        /// gives 70. Any exception is written to the console and the row may be left partly
        /// updated.
        /// </summary>
        private void UpdateData(OrderTrackingRespond data)
        {
            try
            {
                double prevPrice = 0;
                Int32 idx = this.GetIndexGridOrderTracking(data.GetOrderNo());
                string lastStatus = "";

                if (idx < 0)
                {
                    idx = this.gridOrderTracking.Rows.Count;
                    this.gridOrderTracking.Rows.Add();
                }
                // If the stock summary lookup fails, prevPrice stays 0 and the price colour is
                // computed against 0.
                try
                {
                    prevPrice = TraderVersion.Code.Data.StockSummary.StockSummaryTable.Instance.GetStockSummary(data.GetStock(), data.GetBoard()).GetPrevPrice();
                }
                catch (Exception)
                {
                }

                #region gridOrderTracking.Rows[idx].Cells

                lastStatus = StringUtil.CastToString(this.gridOrderTracking.Rows[idx].Cells["Status"].Value);
                long lastOrderQueue = StringUtil.ToLong(StringUtil.CastToString(this.gridOrderTracking.Rows[idx].Cells["OrderQueue"].Value));
                long lastRemainLot = StringUtil.ToLong(StringUtil.CastToString(this.gridOrderTracking.Rows[idx].Cells["QLot"].Value));
                long lastMatch = StringUtil.ToLong(StringUtil.CastToString(this.gridOrderTracking.Rows[idx].Cells["Match"].Value));

                this.gridOrderTracking.Rows[idx].Cells["OrderNo"].Value = data.GetOrderNo();
                this.gridOrderTracking.Rows[idx].Cells["Code"].Value = data.GetStock();
                this.gridOrderTracking.Rows[idx].Cells["Board"].Value = data.GetBoard();
                this.gridOrderTracking.Rows[idx].Cells["Price"].Value = data.GetPrice();
                this.gridOrderTracking.Rows[idx].Cells["OrderLot"].Value = data.GetLotVolume();
                this.gridOrderTracking.Rows[idx].Cells["OrderQueue"].Value = data.GetOrderQueue();
                this.gridOrderTracking.Rows[idx].Cells["QLot"].Value = data.GetRemainLots();
                this.gridOrderTracking.Rows[idx].Cells["TOrderQueue"].Value = data.GetTotalOrderQueue();
                this.gridOrderTracking.Rows[idx].Cells["TQLot"].Value = data.GetTotalRemainLots();
                this.gridOrderTracking.Rows[idx].Cells["Match"].Value = data.GetMatchLot();
                this.gridOrderTracking.Rows[idx].Cells["Balance"].Value = data.GetLotVolume() - data.GetMatchLot();
                this.gridOrderTracking.Rows[idx].Cells["Status"].Value = ConverterHelper.ConvertStatusInOrderTrackingToDesc(data.GetStatus());

                IGridHelper.SetIGVCellStyleByStock(this.gridOrderTracking.Rows[idx].Cells["Code"], data.GetStock(), theme);
                IGridHelper.SetIGVCellValueAndColorBSType(this.gridOrderTracking.Rows[idx].Cells["Type"], data.GetSideType(), false);

                // Colours the price cell by comparing the order price with the stock's previous
                // price.
                IGridHelper.SetIGVCellPositiveColor(
                    this.gridOrderTracking.Rows[idx].Cells["Price"],
                    prevPrice,
                    data.GetPrice());

                // Each of the four tracked columns gets the flip background only when its new
                // value differs from the value read above; a newly added row starts with empty
                // cells, so a non-zero first value is highlighted.
                foreach (iGCell cell in gridOrderTracking.Rows[idx].Cells)
                {
                    if (cell.ColKey == "OrderQueue" && lastOrderQueue != data.GetOrderQueue())
                    {
                        cell.BackColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.CellFlip);
                    }

                    if (cell.ColKey == "QLot" && lastRemainLot != data.GetRemainLots())
                    {
                        cell.BackColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.CellFlip);
                    }

                    if (cell.ColKey == "Match" && lastMatch != data.GetMatchLot())
                    {
                        cell.BackColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.CellFlip);
                    }

                    if (cell.ColKey == "Status" && lastStatus != ConverterHelper.ConvertStatusInOrderTrackingToDesc(data.GetStatus()))
                    {
                        cell.BackColor = ColorTranslator.FromHtml(AppConfig.ConfigColor.CellFlip);
                    }
                }

                #endregion

                // Starts the one-shot timer whose tick resets every cell background, so the
                // highlight lasts about one interval.
                this.orderTrackingTimer.Enabled = true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        #endregion

        #region - timRead Control Events -

        /// <summary>
        /// Only the Return key sends, and only for non-empty text; the reply arrives later through
        /// OnMessage rather than from this call.
        /// </summary>
        private void txtOrderNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                String ortkString = this.txtOrderNo.Text;

                if (ortkString.Length > 0)
                {
                    msg = MarketMessageWrapper.GetRequestMsgOrderTracking("l", GetOrderNo(ortkString)); //don't change "l", mean: look up data
                    MarketInfoConnection.Instance.WriteSocketData(msg);
                }
            }
        }

        #endregion

        #region - Custom Methods -

        /// <summary>
        /// In TSMode 1, a number of at most 10 characters is left-padded with zeros to 10 and
        /// prefixed with today's date in yyyyMMdd form, e.g. "123" becomes the date followed by
        /// "0000000123", 18 characters in all. Longer numbers, and any other mode, pass through
        /// unchanged; an exception is logged and the input returned as given.
        /// </summary>
        private string GetOrderNo(string order)
        {
            try
            {
                if (UserData.Instance.TSMode == 1 && order.Length <= 10)
                {
                    String tmp = System.DateTime.Now.ToString("yyyyMMdd");
                    String empty = "0000000000";

                    empty = empty.Remove(empty.Length - order.Length, order.Length) + order;
                    order = tmp + empty;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return order;
        }

        /// <summary>
        /// Linear scan that returns the first row whose OrderNo cell equals the given number, or
        /// -1. The comparison uses string.Equals(object), so it matches only when the cell holds a
        /// string with the same characters.
        /// </summary>
        private Int32 GetIndexGridOrderTracking(String orderNo)
        {
            foreach (iGRow gridRow in this.gridOrderTracking.Rows)
            {
                if (orderNo.Equals(gridRow.Cells["OrderNo"].Value))
                {
                    return gridRow.Index;
                }
            }

            return -1;
        }

        #region

        /// <summary>
        /// isDisposed is set before the listener is removed so that a reply already in flight is
        /// not queued onto the closing form. Errors during cleanup are swallowed.
        /// </summary>
        private void FrmOrderTracking_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                isDisposed = true;
                SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, (System.Object)this);
                formAttribute.UpdateAttributeOnClosed(this);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #endregion

        #endregion

        #region RefreshComboBox

        /// <summary>
        /// Binds the account list first so that ClientChanged has an account to work with, then
        /// fills the interval choices, which also runs SetTimerEnabled through the combo's change
        /// event.
        /// </summary>
        private void PrepareForm()
        {
            RefreshComboBoxClient();
            if (cboAccount.Text != null)
            {
                ClientChanged();
            }
            RefreshComboSeconds();
        }

        /// <summary>
        /// Selecting index 2 picks "30 second(s)"; SetTimerInterval reads the leading number from
        /// the item text, so new entries must keep the "&lt;number&gt; &lt;unit&gt;" form.
        /// </summary>
        private void RefreshComboSeconds()
        {
            cboSecond.Properties.Items.Clear();
            cboSecond.Properties.Items.Add("5 second(s)");
            cboSecond.Properties.Items.Add("15 second(s)");
            cboSecond.Properties.Items.Add("30 second(s)");
            cboSecond.SelectedIndex = 2;
        }

        /// <summary>
        /// Display and value are both the account name, so cboAccount.Text is the name that
        /// ClientChanged compares with each order's client account. A failure leaves the combo
        /// without data.
        /// </summary>
        private void RefreshComboBoxClient()
        {
            try
            {
                cboAccount.Properties.DisplayMember = "AccountName";
                cboAccount.Properties.ValueMember = "AccountName";
                cboAccount.Properties.DataSource = UserMemberTable.Instance.GetUserMemberAccountTable2();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region ListView Header & Items Style

        /// <summary>
        /// Resets the background of every cell in every row, not only the ones that flipped, then
        /// disables itself until the next reply re-enables it.
        /// </summary>
        private void orderTrackingTimer_Tick(object sender, EventArgs e)
        {
            #region SetDefaultColor
            #region gridOrderTracking.Rows

            foreach (iGRow row in gridOrderTracking.Rows)
            {
                foreach (iGCell cell in row.Cells)
                {
                    cell.BackColor = ControlsColor.GetColorGridBG(theme);
                }
            }

            #endregion
            #endregion

            this.orderTrackingTimer.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Removes every row; later replies for those orders add them back as new rows.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            this.gridOrderTracking.Rows.Clear();
        }

        /// <summary>
        /// Repositions the form relative to the MDI parent only while the FormMagnify setting is
        /// on.
        /// </summary>
        private void FrmOrderTracking_LocationChanged(object sender, EventArgs e)
        {
            if (AppSetting.SettingOrder.FormMagnify)
            {
                FormUtil.MagnifyFormLocation(mdiParent, this);
            }
        }

        /// <summary>
        /// Only positive IDs are sent, as a withdraw request over the transaction connection rather
        /// than the market connection.
        /// </summary>
        private void DoWithdrawOrder(Int64 orderID)
        {
            if (orderID > 0)
            {
                #region withdrawing order in transaction

                string msg = TransMessageWrapper.GetOrderWithdrawRequestMessage(orderID);
                TransactionConnection.Instance.WriteSocketData(msg);

                #endregion
            }
        }

        /// <summary>
        /// Does nothing without a selected account. Otherwise it clears the grid and sends one
        /// tracking request for each order in FrmOrderList's data whose client account name equals
        /// the combo text, whose order number is non-empty and whose status code is "0" or "1";
        /// rows reappear as replies arrive. Called on account change, Reload, the auto-reload timer
        /// and form load.
        /// </summary>
        private void ClientChanged()
        {
            if (cboAccount.EditValue == null)
            {
                return;
            }
            this.gridOrderTracking.Rows.Clear();

            List<OrderListRespond> data;

            String clientID = cboAccount.Text;

            if (FrmOrderList.OrderListData != null && FrmOrderList.OrderListData.Count > 0)
            {
                data = FrmOrderList.OrderListData.Values.ToList<OrderListRespond>();

                for (int i = 0; i < data.Count; i++)
                {
                    OrderListRespond olr = data[i];
                    if (olr != null)
                    {
                        if (olr.GetFieldData().GetClientAccountName() == clientID)
                        {
                            String orderNo = olr.GetFieldData().GetJatsOrderNo();

                            if (orderNo.Length > 0)
                            {
                                if (olr.GetFieldData().GetOrderStatus() == "0" || olr.GetFieldData().GetOrderStatus() == "1")
                                {
                                    msg = MarketMessageWrapper.GetRequestMsgOrderTracking("l", GetOrderNo(orderNo)); //don't change "l", mean: look up data
                                    MarketInfoConnection.Instance.WriteSocketData(msg);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the status code to its text and opens the amend dialog modally, owned by this
        /// form, only when the status filter does not forbid amending; otherwise it warns the user.
        /// </summary>
        private void ShowRegularOrderAmend(OrderListRespond olr)
        {
            if (olr != null)
            {
                String orderStatusTxt = MsgConst.OrderStatus.GetOrderStatusText(olr.GetFieldData().GetOrderStatus());
                if (!MsgConst.OrderStatusFilter.filterStatusNotAllowAmend(orderStatusTxt))
                {
                    FrmRegularOrderAmend frm = new FrmRegularOrderAmend(this, olr.GetFieldData().GetSide(), olr);
                    frm.ShowDialog(this);
                }
                else
                {
                    MessageBox.Show("Order can not be Amend", "Amend", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Looks up the selected row's order in FrmOrderList's data by comparing both numbers as
        /// longs, so leading zeros do not prevent a match. A status that the filter forbids for
        /// withdrawal shows a warning and returns at once; an allowed one hands the order ID to the
        /// MDI parent, which must be a FrmMain, to show its withdraw list. If no entry matches, an
        /// error names the order number.
        /// </summary>
        private void btnWithdraw_Click(object sender, EventArgs e)
        {
            iGRow row = this.gridOrderTracking.CurRow;
            bool found = false;
            if (row != null)
            {
                string orderNo = StringUtil.ToString(row.Cells["OrderNo"].Value);
                if (!string.IsNullOrEmpty(orderNo) && StringUtil.ToLong(orderNo) > 0)
                {
                    if (FrmOrderList.OrderListData != null && FrmOrderList.OrderListData.Count > 0)
                    {
                        List<OrderListRespond> data;
                        data = FrmOrderList.OrderListData.Values.ToList<OrderListRespond>();

                        for (int i = 0; i < data.Count; i++)
                        {
                            OrderListRespond olr = data[i];
                            if (olr != null)
                            {
                                if (StringUtil.ToLong(olr.GetFieldData().GetJatsOrderNo()) == StringUtil.ToLong(orderNo))
                                {
                                    String orderStatusTxt = MsgConst.OrderStatus.GetOrderStatusText(olr.GetFieldData().GetOrderStatus());
                                    if (!MsgConst.OrderStatusFilter.filterStatusAllowWithdraw(orderStatusTxt))
                                    {
                                        MessageBox.Show("Order can not be Withdrawn", "Withdraw", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                    else
                                    {
                                        found = true;
                                        string orderBel = olr.GetFieldData().GetOrderID();
                                        List<string> orderListWithdraw = new List<string>() { orderBel };

                                        FrmMain frmMain = (FrmMain)mdiParent;
                                        frmMain.ShowFormOrderWithdrawList(orderListWithdraw);
                                    }
                                }
                            }
                        }
                    }
                }

                if (!found)
                {
                    MessageBox.Show("Order# " + orderNo + " is not present in your order list.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Matches the selected row to FrmOrderList's data the same way as withdraw. Orders on
        /// board "NG" only show a warning, worded by whether HandlInst is "2"; any other board
        /// opens the regular amend dialog. found is set on a match whichever branch runs, so the
        /// not-present error only appears when nothing matched.
        /// </summary>
        private void btnAmend_Click(object sender, EventArgs e)
        {
            iGRow row = this.gridOrderTracking.CurRow;
            bool found = false;
            if (row != null)
            {
                string orderNo = StringUtil.ToString(row.Cells["OrderNo"].Value);
                if (!string.IsNullOrEmpty(orderNo) && StringUtil.ToLong(orderNo) > 0)
                {
                    if (FrmOrderList.OrderListData != null && FrmOrderList.OrderListData.Count > 0)
                    {
                        List<OrderListRespond> data;
                        data = FrmOrderList.OrderListData.Values.ToList<OrderListRespond>();

                        for (int i = 0; i < data.Count; i++)
                        {
                            OrderListRespond olr = data[i];
                            if (olr != null)
                            {
                                if (StringUtil.ToLong(olr.GetFieldData().GetJatsOrderNo()) == StringUtil.ToLong(orderNo))
                                {
                                    found = true;
                                    if (olr.GetFieldData().GetBoardCode() == "NG")
                                    {
                                        if (olr.GetFieldData().GetHandlInst() == "2")
                                        {
                                            MessageBox.Show("Advertising amend not yet implemented from this form.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        else
                                        {
                                            MessageBox.Show("Negdeal amend not yet implemented from this form.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                    }
                                    else
                                    {
                                        ShowRegularOrderAmend(olr);
                                    }
                                }
                            }
                        }

                    }
                }

                if (!found)
                {
                    MessageBox.Show("Order# " + orderNo + " is not present in your order list.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void cboClient_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maximizing is undone at once and used instead as a toggle between docking the form to
        /// fill its parent and floating it undocked.
        /// </summary>
        private void FrmOrderTracking_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                if (this.Dock == DockStyle.None)
                    this.Dock = DockStyle.Fill;
                else if (this.Dock == DockStyle.Fill)
                    this.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Unlike ClientChanged, this keeps the current rows and re-requests every order number
        /// already in the grid; rows whose OrderNo is null or empty are skipped. Numbers are
        /// collected before any send so the loop over rows is finished before replies start
        /// changing the grid.
        /// </summary>
        private void ReloadRequest()
        {
            List<String> orderNoList = new List<string>();

            for (int i = 0; i < gridOrderTracking.Rows.Count; i++)
            {
                iGRow row = gridOrderTracking.Rows[i];
                if (row != null)
                {
                    if (row.Cells["OrderNo"].Value != null)
                    {
                        orderNoList.Add(StringUtil.CastToString(row.Cells["OrderNo"].Value));
                    }
                }
            }

            for (int i = 0; i < orderNoList.Count; i++)
            {
                string orderNo = orderNoList[i];

                if (orderNo.Length > 0)
                {
                    msg = MarketMessageWrapper.GetRequestMsgOrderTracking("l", GetOrderNo(orderNo)); //don't change "l", mean: look up data
                    MarketInfoConnection.Instance.WriteSocketData(msg);
                }
            }

            orderNoList.Clear();
            orderNoList = null;
        }

        /// <summary>
        /// Rebuilds the grid from the account's open orders in the order list, not only from the
        /// rows on screen.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            ClientChanged();
        }

        /// <summary>
        /// Fires every interval chosen in cboSecond while auto reload is on; each tick clears the
        /// grid and re-requests the account's orders.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            ClientChanged();
        }

        /// <summary>
        /// Escape closes the form and Alt+W triggers the withdraw button; returning true marks the
        /// key as handled so it goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if ((keyData == Keys.Escape))
            {
                this.Close();
                return true;
            }
            else if ((keyData == (Keys.W | Keys.Alt)))
            {
                btnWithdraw.PerformClick();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmOrderTracking_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Re-requests only the orders already shown, through ReloadRequest.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ReloadRequest();
        }

        private void ckReload_CheckedChanged(object sender, EventArgs e)
        {
            SetTimerEnabled();
        }

        /// <summary>
        /// Puts focus on the account combo each time the form becomes active.
        /// </summary>
        private void FrmOrderTracking_Activated(object sender, EventArgs e)
        {
            this.cboAccount.Focus();
        }

        private void gridOrderTracking_Leave(object sender, EventArgs e)
        {
        }

        private void cboSecond_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTimerEnabled();
        }

        /// <summary>
        /// The refresh timer runs only while the checkbox is ticked and a positive interval could
        /// be read from the selected item; in every other case it is stopped.
        /// </summary>
        private void SetTimerEnabled()
        {
            if (ckReload.Checked)
            {
                if (SetTimerInterval())
                {
                    this.tmrRefresh.Enabled = true;
                }
                else
                {
                    this.tmrRefresh.Enabled = false;
                }
            }
            else
            {
                this.tmrRefresh.Enabled = false;
            }
        }

        /// <summary>
        /// Takes the text before the first space of the selected item as seconds, e.g. "15
        /// second(s)" gives 15 and an interval of 15000 ms. Returns false, leaving the interval
        /// unchanged, when that number is not positive.
        /// </summary>
        private bool SetTimerInterval()
        {
            if (!string.IsNullOrEmpty(cboSecond.SelectedItem.ToString()))
            {
                string[] second = cboSecond.SelectedItem.ToString().Split(' ');
                if (StringUtil.ToInt(second[0]) > 0)
                {
                    tmrRefresh.Interval = StringUtil.ToInt(second[0]) * 1000;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Disposes the designer container, which owns both timers, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// An empty account clears the grid; a different non-empty account reloads through
        /// ClientChanged; the same account again does nothing. lastClientID is updated in every
        /// case so the next change is compared with this one.
        /// </summary>
        private void cboAccount_Properties_EditValueChanged(object sender, EventArgs e)
        {
            String currentClientID = cboAccount.Text;

            if (string.IsNullOrEmpty(currentClientID))
            {
                if (gridOrderTracking != null)
                {
                    gridOrderTracking.Rows.Clear();
                }
            }
            else
            {
                if (lastClientID != currentClientID)
                {
                    ClientChanged();
                }
            }
            lastClientID = currentClientID;
        }


    }
}
