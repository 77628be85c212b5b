/*
 * Sends regular buy and sell orders over the transaction connection and keeps each side's market
 * data and the chosen client's portfolio figures current. Choosing a stock moves that side's quote
 * and trade-book subscription on the market connection. Choosing a client or page asks the
 * transaction connection for cash, limit and holdings under a fresh reference. Replies come in
 * through OnMessage, which filters them by the subscribed stock and board, or by that reference,
 * and posts them with BeginInvoke to the fill methods. The amend and withdraw grids start from a
 * snapshot of the shared order list and are kept current by order list replies, keyed by order ID.
 * On close, both sides' entries go to the memory slots that the next window's constructor loads,
 * and both subscriptions are released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.QUALEFENComboBox;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Consts;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.Message.Market.Response.Object;
using TraderVersion.Message.Trans.Response.Object;
using TraderVersion.Utililty;

namespace SyreFen.GUI.Transaction.RegularOrder
{
    /// <summary>
    /// The order entry: buy and sell regular orders ("odrr") for a client account, amend
    /// ("odra") and withdraw ("odrw") the day's open orders. It opens on the page of its mode
    /// (OrderConst.FORM_ORDER_SIDE: 1 buy, 2 sell, 3 amend, 4 withdraw), shows the chosen stock's
    /// quote and trade book and the client's cash, limit and shares, and remembers the last order
    /// of each side for the next time it opens.
    /// </summary>
    public partial class FrmRegularOrder_OL
    {
        /// <summary>
        /// Lets OnMessage post an order list reply to UpdateOrderRow through BeginInvoke, so the
        /// grid rows are changed on the window's thread.
        /// </summary>
        private delegate void DelOrderList(OrderListRespond olr);

        private iGRow selectedRowAmend;
        private OrderListRespond selectedRowAmendFromOrderList;
        /// <summary>
        /// The withdraw grid row clicked last, set by gridOrderListWithdraw_CellClick.
        /// </summary>
        private iGRow selectedRowWithdraw;
        private bool amendFromOrderList;
        private bool isAfterAmend;
        /// <summary>
        /// OnMessage drops every message while this is true.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// 1 buy, 2 sell: the side of the order being entered or amended.
        /// </summary>
        private int ORDER_SIDE;
        /// <summary>
        /// SetAmendFromOrderList sets each Old and New pair to the same value: the amended order's
        /// stock and board.
        /// </summary>
        private string zStockOld_A = "";
        private string zStockNew_A = "";
        private string zMTypeOld_A = "";
        private string zMTypeNew_A = "";
        private string lastOrderId = "";

        /// <summary>
        /// Stock and board each side's quote and trade book are subscribed to.
        /// </summary>
        private string subscribedStockB = "", subscribedBoardB = "", subscribedStockS = "", subscribedBoardS = "";
        /// <summary>
        /// Message reference of the latest portfolio request. OnMessage accepts portfolio replies
        /// only when their reference equals it, so replies to an earlier request are dropped, for
        /// example those for the client chosen before.
        /// </summary>
        private string lastPortfolioRef = "";
        /// <summary>
        /// Account of the latest portfolio request. RequestPortfolioGroup(false) skips a new
        /// request while the chosen client's account still equals it. Empty until the first
        /// request.
        /// </summary>
        private string portfolioAccountID = "";

        public FrmRegularOrder_OL(Form mdiParent, int formOrderSide)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.MdiParent = mdiParent;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.LIGHT);
            FillCombos();
            ApplyGridStyle();
            // The listener is registered before the grids load. OnMessage drops messages until the
            // window handle exists, and Load subscribes once it does.
            SocketEvent.Instance.AddEventListener(SocketConnType.TransactionSocket, this);
            // Both pages are filled from memory before SetParam picks the page, so each page
            // starts with the last order of its side whichever page opens.
            LoadMemoryOrder(buyMemoryOrder, cboBStock, cboBClient, numQtyB, numPriceB, txtBInputValue);
            LoadMemoryOrder(sellMemoryOrder, cboSStock, cboSClient, numQtyS, numPriceS, txtSInputValue);
            LoadOrderGrids();
            SetParam(formOrderSide);
            new TraderVersion.Code.Utililty.ColumnSelector.ColumnSelector(gridOrderListAmend);
            new TraderVersion.Code.Utililty.ColumnSelector.ColumnSelector(gridOrderListWithdraw);
        }

        /// <summary>
        /// Buy or sell (1 or 2) with the stock already chosen, e.g. from a quote window.
        /// </summary>
        public FrmRegularOrder_OL(Form mdiParent, int formOrderSide, string stock)
            : this(mdiParent, formOrderSide)
        {
            // This runs after the chained constructor, so this stock replaces the one loaded from
            // memory. Any mode other than sell, including amend and withdraw, puts the stock on
            // the buy page.
            if (!String.IsNullOrEmpty(stock))
            {
                (formOrderSide == OrderConst.FORM_ORDER_SIDE.SIDE_SELL ? cboSStock : cboBStock).Text = stock;
            }
        }

        #region Public

        /// <summary>
        /// Shows the page of formOrderSide: 1 buy, 2 sell, 3 amend, 4 withdraw.
        /// </summary>
        public void SetParam(int formOrderSide)
        {
            // Only the sell mode gives the sell code. Buy, amend and withdraw all leave ORDER_SIDE
            // at buy until SetAmendFromOrderList reads the order's own side.
            ORDER_SIDE = formOrderSide == OrderConst.FORM_ORDER_SIDE.SIDE_SELL ? OrderConst.ORDER_SIDE_CODE.SIDE_SELL : OrderConst.ORDER_SIDE_CODE.SIDE_BUY;
            TabPage[] pages = { tabBuy, tabSell, tabAmend, tabWithdraw };
            // The mode is clamped into the four pages: 4 picks index 3 (withdraw), 0 or a negative
            // value picks buy, and 9 picks withdraw.
            tabOrder.SelectedTab = pages[Math.Max(0, Math.Min(3, formOrderSide - 1))];
        }

        /// <summary>
        /// Opens the amend page on an order of the order list; the order list has checked it may
        /// be amended, so the send skips the page's own checks.
        /// </summary>
        public void SetAmendFromOrderList(OrderListRespond olr)
        {
            OrderListRespondField field = olr.GetFieldData();
            // The reset runs before the fields are filled, so it cannot clear the values set
            // below.
            btnAReset.PerformClick();
            tabOrder.SelectedTab = tabAmend;
            this.amendFromOrderList = true;
            this.selectedRowAmendFromOrderList = olr;
            ORDER_SIDE = field.GetSide();
            // Buy orders show a red panel and sell orders a lime one, matching the BUY or SELL
            // label.
            panelAmend.BackColor = ORDER_SIDE == OrderConst.ORDER_SIDE_CODE.SIDE_BUY ? System.Drawing.Color.Red : System.Drawing.Color.Lime;
            lblAmendCodeBS.Text = ORDER_SIDE == OrderConst.ORDER_SIDE_CODE.SIDE_BUY ? "BUY" : "SELL";
            zStockOld_A = zStockNew_A = field.GetSecurityCode();
            zMTypeOld_A = zMTypeNew_A = field.GetBoardCode();
            txtACode.Text = field.GetSecurityCode();
            txtABoard.Text = field.GetBoardCode();
            // The current and new boxes start equal. The lots are what remains unmatched: 1,000
            // shares with 300 matched at 100 per lot give 7.
            numAPrice.Value = numANewPrice.Value = (decimal)field.GetPrice();
            numAQty.Value = numANewQty.Value = GetRemainingLot(field);
            numANewPrice.Focus();
        }

        /// <summary>
        /// Opens the withdraw page with these orders checked and no other.
        /// </summary>
        public void SetWithdrawOrders(List<string> orderIDs)
        {
            tabOrder.SelectedTab = tabWithdraw;
            for (int i = 0; i < gridOrderListWithdraw.Rows.Count; i++)
            {
                iGRow row = gridOrderListWithdraw.Rows[i];
                // Row keys are order IDs, as SetOrderRow sets them, so a row is checked exactly
                // when its ID is in the list. IDs with no row are ignored, and every other row is
                // unchecked.
                row.Cells["Check"].Value = orderIDs.Contains(StringUtil.CastToString(row.Key));
            }
        }

        #endregion

        #region Helpers

        private void FillCombos()
        {
            foreach (MultiColumnComboBox cbo in new[] { cboBClient, cboSClient })
            {
                // Both client boxes show the account name and hold the account ID, which GetMember
                // and the memory slot use.
                cbo.DisplayMember = "AccountName";
                cbo.ValueMember = "AccountID";
                cbo.DataSource = UserMemberTable.Instance.GetUserMemberAccountTable();
            }
            foreach (MultiColumnComboBox cbo in new[] { cboBStock, cboSStock })
            {
                cbo.DisplayMember = "StockCode";
                cbo.ValueMember = "StockCode";
                cbo.DataSource = StockTable.Instance.GetStockDataTable();
                // No stock is preselected. LoadMemoryOrder or the stock constructor fills the text
                // afterwards.
                cbo.SelectedIndex = -1;
            }
            // Both boards start on the first entry. SendOrder sends this index as the board.
            cboBBoard.SelectedIndex = cboSBoard.SelectedIndex = 0;
        }

        private void ApplyGridStyle()
        {
            // One style object is shared by every price, quantity and lot column, showing whole
            // numbers with the culture's group separators, for example 1250000 as 1,250,000.
            iGCellStyle styleNumber = new iGCellStyle();
            styleNumber.FormatString = "{0:n0}";
            styleNumber.TextAlign = iGContentAlignment.MiddleRight;
            foreach (iGrid grid in new[] { gridOrderListAmend, gridOrderListWithdraw, gridTradeBookB, gridTradeBookS })
            {
                foreach (iGCol col in grid.Cols)
                {
                    if (col.Key == "Price" || col.Key == "Qty" || col.Key.EndsWith("Lot"))
                    {
                        col.CellStyle = styleNumber;
                    }
                    // Every column is made read-only first.
                    col.CellStyle.ReadOnly = iGBool.True;
                }
            }
            // This runs after the loop, so the Check column of the withdraw grid is the only
            // editable cell in all four grids.
            gridOrderListWithdraw.Cols["Check"].CellStyle.ReadOnly = iGBool.False;
            // The trade book runs from the highest price down.
            gridTradeBookB.SortObject.Add("Price", iGSortOrder.Descending);
            gridTradeBookS.SortObject.Add("Price", iGSortOrder.Descending);
        }

        private static void LoadMemoryOrder(MemoryOrder memory, ComboBox cboStock, ComboBox cboClient, NumericUpDown numQty, NumericUpDown numPrice, TextBox txtValue)
        {
            // A null stock or client leaves the box as it is, so a window opened with no memory
            // keeps its defaults.
            if (memory.Stock != null)
            {
                cboStock.Text = memory.Stock;
            }
            if (memory.Client != null)
            {
                cboClient.SelectedValue = memory.Client;
            }
            // The value is capped at the box's Maximum because NumericUpDown.Value throws for a
            // value above it. A remembered 500000 in a box whose maximum is 100000 becomes 100000.
            numQty.Value = Math.Min(memory.Quantity, numQty.Maximum);
            numPrice.Value = Math.Min(memory.Price, numPrice.Maximum);
            txtValue.Text = memory.InputbyValue ?? "";
        }

        /// <summary>
        /// Keeps both sides' last entry in the static memory slots for the next form.
        /// </summary>
        private void SetMemoryStock()
        {
            // The client is stored as the selected account ID, which LoadMemoryOrder writes back
            // through SelectedValue.
            buyMemoryOrder = new MemoryOrder { Stock = cboBStock.Text, Client = StringUtil.CastToString(cboBClient.SelectedValue), Quantity = numQtyB.Value,
                Price = numPriceB.Value, InputbyValue = txtBInputValue.Text };
            sellMemoryOrder = new MemoryOrder { Stock = cboSStock.Text, Client = StringUtil.CastToString(cboSClient.SelectedValue), Quantity = numQtyS.Value,
                Price = numPriceS.Value, InputbyValue = txtSInputValue.Text };
        }

        private bool IsTransConnected()
        {
            return TransactionConnection.Instance.IsConnected();
        }

        private bool ValidateConnection()
        {
            if (!IsTransConnected())
            {
                MessageBox.Show("Connection to Transaction gateway closed, please try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void ChangeCheckedAllRow(bool check, iGrid grid)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                grid.Rows[i].Cells["Check"].Value = check;
            }
        }

        private List<iGRow> GetSelectedRow(iGrid grid)
        {
            List<iGRow> rows = new List<iGRow>();
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // Convert.ToBoolean gives false for a null cell, so rows that were never checked
                // are skipped.
                if (Convert.ToBoolean(grid.Rows[i].Cells["Check"].Value))
                {
                    rows.Add(grid.Rows[i]);
                }
            }
            return rows;
        }

        private static long GetRemainingLot(OrderListRespondField field)
        {
            // Unmatched shares are divided by shares per lot in integer division, so a part lot is
            // dropped: 750 unmatched at 100 per lot gives 7.
            return (field.GetQtyShares() - field.GetQtySharesMatch()) / field.GetSharePerLot();
        }

        private static UserMemberData GetMember(ComboBox cboClient)
        {
            // The member is looked up by the account ID held in the box. SendOrder and
            // RequestPortfolioGroup treat a null result as no client chosen.
            return UserMemberTable.Instance.GetMemberDataByAccountID(StringUtil.CastToString(cboClient.SelectedValue));
        }

        #endregion

        #region Order

        private void btnBSend_Click(object sender, EventArgs e)
        {
            // Each page passes its own controls, so one method serves both sides.
            SendOrder(OrderConst.ORDER_SIDE_CODE.SIDE_BUY, cboBClient, cboBStock, cboBBoard, numPriceB, numQtyB, numSplitB);
        }

        private void btnSSend_Click(object sender, EventArgs e)
        {
            SendOrder(OrderConst.ORDER_SIDE_CODE.SIDE_SELL, cboSClient, cboSStock, cboSBoard, numPriceS, numQtyS, numSplitS);
        }

        /// <summary>
        /// The checks run in this order and the first failure is shown: client, stock, price, lots.
        /// Then the connection, then the user's confirmation; nothing is sent before it.
        /// </summary>
        private bool SendOrder(int side, ComboBox cboClient, ComboBox cboStock, ComboBox cboBoard, NumericUpDown numPrice, NumericUpDown numQty, NumericUpDown numSplit)
        {
            // The code is trimmed and upper-cased, so " abc " finds the same stock as "ABC", and
            // this form is also what the order carries.
            string stock = cboStock.Text.Trim().ToUpper();
            UserMemberData member = GetMember(cboClient);
            string msgInvalid = "";
            Control focus = null;
            if (member == null)
            {
                msgInvalid = "Please select a client";
                focus = cboClient;
            }
            else if (StockTable.Instance.GetStock(stock) == null)
            {
                msgInvalid = "Invalid stock";
                focus = cboStock;
            }
            else if (numPrice.Value <= 0)
            {
                msgInvalid = "Invalid price";
                focus = numPrice;
            }
            else if (numQty.Value <= 0)
            {
                msgInvalid = "Invalid Quantity";
                focus = numQty;
            }
            // Only a failing check sets focus, so focus alone decides whether to stop.
            if (focus != null)
            {
                MessageBox.Show(msgInvalid, "Invalid");
                focus.Focus();
                return false;
            }
            if (!ValidateConnection())
            {
                return false;
            }
            // The quantity is entered in lots, so the value is lots × shares per lot × price: 10
            // lots of 100 shares at 500 is 500,000.
            int lot = StockTable.Instance.GetSharePerLotFromStock(stock);
            string sMsg = "Order Confirmation : " + Environment.NewLine + Environment.NewLine;
            sMsg = sMsg + "BUY/SELL \t\t : " + (side == OrderConst.ORDER_SIDE_CODE.SIDE_BUY ? "BUY" : "SELL") + Environment.NewLine;
            sMsg = sMsg + "Client \t\t : " + member.GetUserAccountName() + Environment.NewLine;
            sMsg = sMsg + "Stock \t\t : " + stock + Environment.NewLine;
            sMsg = sMsg + "Board \t\t : " + cboBoard.Text + Environment.NewLine;
            sMsg = sMsg + "Quantity \t\t : " + numQty.Value.ToString("N0") + " Lot" + Environment.NewLine;
            sMsg = sMsg + "Price \t\t : " + numPrice.Value.ToString("N0") + Environment.NewLine;
            sMsg = sMsg + "Value \t\t : " + (numQty.Value * lot * numPrice.Value).ToString("N0");
            // Button2, No, is the default, so pressing Enter on the dialog cancels the order.
            if (MessageBox.Show(sMsg, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return false;
            }

            RegularOrderRequest message = new RegularOrderRequest();
            message.SetMsgRef(AppUtil.GenerateNumber());
            message.SetUserRequest(UserData.Instance.GetUserID());
            message.SetRequestType("r");
            RegularOrderField field = new RegularOrderField();
            field.SetOrderCode(stock);
            // The board goes out as the combo's index, not its text.
            field.SetOrderBoard(cboBoard.SelectedIndex);
            field.SetOrderSide(side);
            // The quantity goes out in lots as entered, and the price as a double.
            field.SetOrderQuantity((long)numQty.Value);
            field.SetOrderType(OrderConst.ORDER_TYPE_LIMIT.DAY);
            field.SetOrderPrice((double)numPrice.Value);
            field.SetUserID(member.GetUserid());
            field.SetSplit((int)numSplit.Value);
            field.SetSendTo(OrderConst.ORDER_SEND_TO.JONEC);
            field.SetAccount(member.GetAccount());
            field.SetUserAccount(member.GetUserAccountid());
            message.SetFieldData(field);
            TransactionConnection.Instance.WriteSocketData(message.MsgToString());
            // The memory slots are updated only when an order is actually sent, or on close. A
            // cancelled confirmation or a failed check leaves them unchanged.
            SetMemoryStock();
            return true;
        }

        /// <summary>
        /// An amount typed in the value box becomes the lots it buys at the price.
        /// </summary>
        private void SetQtyByValue(TextBox txtValue, ComboBox cboStock, NumericUpDown numPrice, NumericUpDown numQty)
        {
            // Dots and commas are removed before parsing, so "1.500.000" and "1,500,000" both read
            // as 1500000.
            decimal value = StringUtil.ToInt(txtValue.Text.Replace(".", "").Replace(",", ""));
            int lot = StockTable.Instance.GetSharePerLotFromStock(cboStock.Text.Trim().ToUpper());
            // Nothing changes while the value or the price is zero. With 1,500,000 at price 500
            // and 100 shares per lot: 1,500,000 / 50,000 = 30 lots, floored, then capped at the
            // box's Maximum.
            if (value > 0 && numPrice.Value > 0)
            {
                numQty.Value = Math.Min(Math.Floor(value / (numPrice.Value * lot)), numQty.Maximum);
            }
        }

        private void txtBInputValue_LeaveQty(object sender, EventArgs e)
        {
            SetQtyByValue(txtBInputValue, cboBStock, numPriceB, numQtyB);
        }

        private void txtSInputValue_LeaveQty(object sender, EventArgs e)
        {
            SetQtyByValue(txtSInputValue, cboSStock, numPriceS, numQtyS);
        }

        #endregion

        #region Quote and portfolio

        private void cboBStock_Changed(object sender, EventArgs e)
        {
            SubscribeStock(true);
        }

        private void cboSStock_Changed(object sender, EventArgs e)
        {
            SubscribeStock(false);
        }

        /// <summary>
        /// Moves one side's quote and trade book to the stock and board now chosen.
        /// </summary>
        private void SubscribeStock(bool buy)
        {
            string stock = (buy ? cboBStock : cboSStock).Text.Trim().ToUpper();
            string board = (buy ? cboBBoard : cboSBoard).Text;
            // If the stock and board are the ones already subscribed, nothing is resent, so
            // repeated change events cause no traffic.
            if (stock == (buy ? subscribedStockB : subscribedStockS) && board == (buy ? subscribedBoardB : subscribedBoardS))
            {
                return;
            }
            // The old pair is released and the grids emptied before the new stock is checked. An
            // unknown stock therefore leaves the side with no subscription and blank books.
            if (buy)
            {
                ClearBidOfferAndTradeDone_Buy();
                userControlB.ClearGrid();
                gridTradeBookB.Rows.Clear();
                lblBDescBoard.Text = board == "TN" ? "Cash" : "Regular";
            }
            else
            {
                ClearBidOfferAndTradeDone_Sell();
                userControlS.ClearGrid();
                gridTradeBookS.Rows.Clear();
                // The label reads Cash only for board text "TN", and Regular for any other.
                lblSDescBoard.Text = board == "TN" ? "Cash" : "Regular";
                // The available lots belonged to the previous stock, so they are blanked.
                lblSBalance.Text = "";
            }
            if (StockTable.Instance.GetStock(stock) == null)
            {
                return;
            }
            // The subscribed names are set only for a known stock. OnMessage and FillBestPrice
            // match replies against them, so replies for any other pair are ignored.
            if (buy)
            {
                subscribedStockB = stock;
                subscribedBoardB = board;
            }
            else
            {
                subscribedStockS = stock;
                subscribedBoardS = board;
                // The request is forced, so the holdings are asked for again after the stock
                // changes even when the client is unchanged.
                RequestPortfolioGroup(true);
            }
            // The "l" and "s" request types both go out for the summary and for the trade book,
            // four messages in all.
            foreach (string reqType in new[] { "l", "s" })
            {
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockSummary(reqType, stock, board));
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgTradeDone(reqType, stock, board));
            }
        }

        private void ClearBidOfferAndTradeDone_Buy()
        {
            // Only a side that holds a subscription sends the "u" requests. The names are then
            // emptied, so later replies for that pair no longer match.
            if (subscribedStockB != "")
            {
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockSummary("u", subscribedStockB, subscribedBoardB));
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgTradeDone("u", subscribedStockB, subscribedBoardB));
            }
            subscribedStockB = subscribedBoardB = "";
        }

        private void ClearBidOfferAndTradeDone_Sell()
        {
            if (subscribedStockS != "")
            {
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockSummary("u", subscribedStockS, subscribedBoardS));
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgTradeDone("u", subscribedStockS, subscribedBoardS));
            }
            subscribedStockS = subscribedBoardS = "";
        }

        /// <summary>
        /// Asks for the cash, shares ("pgif") and limit ("prtl") of the client on the buy or sell
        /// page; unless bRefresh, only when that client changed since the last request.
        /// </summary>
        private void RequestPortfolioGroup(bool bRefresh)
        {
            // The sell client is used while the sell page is shown, and the buy client for every
            // other page.
            UserMemberData member = GetMember(tabOrder.SelectedTab == tabSell ? cboSClient : cboBClient);
            if (member == null || (!bRefresh && member.GetUserAccountid() == portfolioAccountID))
            {
                return;
            }
            portfolioAccountID = member.GetUserAccountid();
            // Each request gets a fresh reference, shared by both messages. OnMessage drops
            // replies that carry an older one.
            lastPortfolioRef = AppUtil.GenerateNumber();
            TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetPortfolioGroupInfoRequestMessage(member.GetUserid(), portfolioAccountID, lastPortfolioRef));
            TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetPortfolioTradingLimitRequestMessage(member.GetUserid(), portfolioAccountID, lastPortfolioRef));
        }

        private void cboClient_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The previous client's figures are blanked at once, before any reply for the new
            // client arrives.
            lblBCash.Text = lblBLimit.Text = lblSBalance.Text = txtRatio.Text = "";
            RequestPortfolioGroup(false);
        }

        private void tabOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The request is not forced, so switching pages while the same client stays chosen
            // sends nothing.
            RequestPortfolioGroup(false);
        }

        private void FillBestPrice(StockSummaryRespond ssr)
        {
            // A summary may match the buy side, the sell side and the amend page at once, and each
            // is checked on its own.
            int lot = StockTable.Instance.GetSharePerLotFromStock(ssr.GetStock());
            if (ssr.GetStock() == subscribedStockB && ssr.Getboard() == subscribedBoardB)
            {
                userControlB.SetSummary(ssr, lot);
                // An empty price starts at the best offer a buyer meets.
                if (numPriceB.Value == 0)
                {
                    numPriceB.Value = (decimal)(ssr.GetBestOfferPrice() > 0 ? ssr.GetBestOfferPrice() : ssr.GetLast());
                }
            }
            if (ssr.GetStock() == subscribedStockS && ssr.Getboard() == subscribedBoardS)
            {
                userControlS.SetSummary(ssr, lot);
                // An empty sell price starts at the best bid a seller meets, or at the last price
                // when there is no bid.
                if (numPriceS.Value == 0)
                {
                    numPriceS.Value = (decimal)(ssr.GetBestBidPrice() > 0 ? ssr.GetBestBidPrice() : ssr.GetLast());
                }
            }
            // The amend page matches on its code and board boxes, not on a subscription.
            if (ssr.GetStock() == txtACode.Text && ssr.Getboard() == txtABoard.Text)
            {
                userControlAmend.SetSummary(ssr, lot);
            }
        }

        private static void FillTradeDone(iGrid grid, TradeDoneRespond trdn)
        {
            // Rows are keyed by the price in invariant form: 1250.5 becomes "1250.5" and 1250.0
            // becomes "1250". Each price therefore has one row, which later trades at that price
            // update.
            string key = trdn.GetPrice().ToString("0.####", System.Globalization.CultureInfo.InvariantCulture);
            int lot = StockTable.Instance.GetSharePerLotFromStock(trdn.GetStock());
            bool added = !grid.Rows.KeyExists(key);
            iGRow row = added ? grid.Rows.Add() : grid.Rows[key];
            row.Key = key;
            row.Cells["Price"].Value = trdn.GetPrice();
            // Volumes are divided by shares per lot, so the book shows lots.
            row.Cells["BLot"].Value = trdn.GetBuyVol() / lot;
            row.Cells["SLot"].Value = trdn.GetSellVol() / lot;
            row.Cells["TLot"].Value = trdn.GetTotalVol() / lot;
            // Only a new row can change the order, because an existing row keeps its price, so the
            // grid is sorted only then.
            if (added)
            {
                grid.Sort();
            }
        }

        private void FillTradeDoneB(TradeDoneRespond trdn)
        {
            FillTradeDone(gridTradeBookB, trdn);
        }

        private void FillTradeDoneS(TradeDoneRespond trdn)
        {
            FillTradeDone(gridTradeBookS, trdn);
        }

        private void FillPortfolioDetail(PortfolioDetailRespond pdRespond)
        {
            // Cash is shown on the buy page only.
            lblBCash.Text = "Cash : " + pdRespond.GetFieldData().EndingBalc.ToString("N0");
        }

        private void FillPortfolioTrade(PortfolioTradingLimitRespond ptlRespond)
        {
            lblBLimit.Text = "Limit : " + ptlRespond.GetFieldData().TradingLimit.ToString("N0");
            txtRatio.Text = ptlRespond.GetFieldData().CurrentRatio.ToString("N2");
        }

        private void FillPortfolioStockInfo(PortfolioStockInfoRespond psiRespond)
        {
            // The reply is ignored unless it is for the stock now on the sell page, since it may
            // arrive after the stock has changed.
            if (psiRespond.GetFieldData().fStock == subscribedStockS)
            {
                lblSBalance.Text = "Available : " + psiRespond.GetFieldData().AvalaibleLot.ToString("N0") + " Lot";
            }
        }

        #endregion

        #region Amend and withdraw lists

        /// <summary>
        /// The amend page lists the orders that may be amended, the withdraw page those that may
        /// be withdrawn, from the day's order list.
        /// </summary>
        private void LoadOrderGrids()
        {
            List<OrderListRespond> orders;
            // The shared order list is copied under its lock and the rows are built from the copy,
            // so the lock is not held while the grids change.
            lock (FrmOrderList.OrderListData)
            {
                orders = FrmOrderList.OrderListData.Values.ToList();
            }
            orders.ForEach(UpdateOrderRow);
        }

        private void UpdateOrderRow(OrderListRespond olr)
        {
            OrderListRespondField field = olr.GetFieldData();
            string statusText = MsgConst.OrderStatus.GetOrderStatusText(field.GetOrderStatus());
            bool deleted = olr.GetResponseType() == TransactionMessage.ResponseFlagType.DELETE;
            // Each grid decides on its own. An order stays in the amend grid while its status is
            // not filtered out as not amendable, and in the withdraw grid while its status allows
            // withdrawal. A DELETE reply removes it from both.
            SetOrderRow(gridOrderListAmend, field, statusText, !deleted && !MsgConst.OrderStatusFilter.filterStatusNotAllowAmend(statusText));
            SetOrderRow(gridOrderListWithdraw, field, statusText, !deleted && MsgConst.OrderStatusFilter.filterStatusAllowWithdraw(statusText));
        }

        private void SetOrderRow(iGrid grid, OrderListRespondField field, string statusText, bool listed)
        {
            string key = field.GetOrderID();
            // An order no longer listed loses its row, found by its order ID. An order with no row
            // is left alone.
            if (!listed)
            {
                if (grid.Rows.KeyExists(key))
                {
                    grid.Rows.RemoveAt(grid.Rows[key].Index);
                }
                return;
            }
            // Rows are keyed by order ID, so a later reply for the same order updates its row
            // instead of adding another.
            iGRow row = grid.Rows.KeyExists(key) ? grid.Rows[key] : grid.Rows.Add();
            row.Key = key;
            row.Cells["OrderID"].Value = key;
            row.Cells["JATS"].Value = field.GetJatsOrderNo();
            row.Cells["BS"].Value = MsgConst.TradeBSType.GetTradeBSTypeText(field.GetSide());
            row.Cells["Code"].Value = field.GetSecurityCode();
            row.Cells["Board"].Value = field.GetBoardCode();
            row.Cells["Price"].Value = field.GetPrice();
            // The quantity column shows the lots not yet matched, not the lots ordered.
            row.Cells["Qty"].Value = GetRemainingLot(field);
            row.Cells["Status"].Value = statusText;
            TraderVersion.Code.Utililty.Controls.IGridHelper.SetRowForeColorByBSType(row, field.GetSide());
        }

        private void gridOrderListWithdraw_CellClick(object sender, iGCellClickEventArgs e)
        {
            // The clicked row fills the withdraw boxes with its code, its price and its remaining
            // lots as shown in the grid.
            selectedRowWithdraw = gridOrderListWithdraw.Rows[e.RowIndex];
            txtWCode.Text = StringUtil.CastToString(selectedRowWithdraw.Cells["Code"].Value);
            numWPrice.Value = StringUtil.ToDecimal(selectedRowWithdraw.Cells["Price"].Value);
            numWQty.Value = StringUtil.ToDecimal(selectedRowWithdraw.Cells["Qty"].Value);
        }

        private void FrmRegularOrder_OL_Load(object sender, EventArgs e)
        {
            // Subscribed once the window has a handle, for the replies to reach it.
            SubscribeStock(true);
            SubscribeStock(false);
            // The request is forced and uses the client of the page that SetParam opened.
            RequestPortfolioGroup(true);
        }

        private void FrmRegularOrder_OL_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first, so it does not fire while the window closes.
            timerReqPortfolio.Enabled = false;
            // Kept while the boxes still have their handles: under Mono a closed box's text is stale.
            SetMemoryStock();
            // Both sides are released on the market connection before the window goes away.
            ClearBidOfferAndTradeDone_Buy();
            ClearBidOfferAndTradeDone_Sell();
        }

        #endregion

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            // BeginInvoke needs a window handle, so messages that arrive before the handle exists
            // or after disposal are dropped, not queued.
            if (data == null || isDisposed || !this.IsHandleCreated)
            {
                return;
            }
            // Portfolio replies count only for the last request.
            TransactionMessage trans = data as TransactionMessage;
            bool portfolio = trans != null && trans.GetMsgRef() == lastPortfolioRef;
            if (data is OrderListRespond)
            {
                // Every handler is posted with BeginInvoke, so the controls are changed on the
                // window's thread and this call returns at once.
                this.BeginInvoke(new DelOrderList(UpdateOrderRow), data);
            }
            else if (data is StockSummaryRespond)
            {
                this.BeginInvoke(new DelBestPrice(FillBestPrice), data);
            }
            else if (data is TradeDoneRespond)
            {
                TradeDoneRespond trdn = (TradeDoneRespond)data;
                // Trade done replies are filtered here, before posting. If both pages show the
                // same stock and board, one reply posts two updates, one for each book.
                if (trdn.GetStock() == subscribedStockB && trdn.GetBoard() == subscribedBoardB)
                {
                    this.BeginInvoke(new DelTradeDoneB(FillTradeDoneB), data);
                }
                if (trdn.GetStock() == subscribedStockS && trdn.GetBoard() == subscribedBoardS)
                {
                    this.BeginInvoke(new DelTradeDoneS(FillTradeDoneS), data);
                }
            }
            else if (portfolio && data is PortfolioDetailRespond)
            {
                this.BeginInvoke(new ControlFillPortfolioDetailConsumer(FillPortfolioDetail), data);
            }
            else if (portfolio && data is PortfolioTradingLimitRespond)
            {
                this.BeginInvoke(new ControlFillPortfolioTradeConsumer(FillPortfolioTrade), data);
            }
            else if (portfolio && data is PortfolioStockInfoRespond)
            {
                this.BeginInvoke(new ControlFillPortfolioStockInfoConsumer(FillPortfolioStockInfo), data);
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
