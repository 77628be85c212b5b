/*
 * Shows the live order queue at one price of one stock on one board, on the bid or offer side
 * chosen by the protected constructor. ChangeStock reads the stock, board and price boxes and
 * checks them. It then unsubscribes the old choice and subscribes the new one. Subscribe sends an
 * "l" then an "s" request, and Unsubscribe sends "u". OnMessage keeps only this side's response
 * type and hands it through BeginInvoke to UpdateData, which writes one grid row per order number.
 * isLoaded holds back requests until the Load handler has registered the listener, and isDisposed
 * stops handing messages on after close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using SyreFen.GUI.Helper;
using TraderVersion.Code.Config;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.StockSummary;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Market;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.GUI.Order.TimeOrderBid
{
    /// <summary>
    /// Time and order queue at one bid price of a stock (tobp): every order at that price in the
    /// order the exchange matches them. FrmTimeOrderOfferAll is the same form on the offer side.
    /// </summary>
    public partial class FrmTimeOrderBidAll : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;

        private delegate void DelTimeOrder(MarketMessage data);

        private Form mdiParent;
        private string msg;
        /// <summary>
        /// Written through the out parameter on each request built by GetRequest.
        /// </summary>
        private string lastMsgRef;
        /// <summary>
        /// An empty string means nothing is subscribed: Subscribe and Unsubscribe then send
        /// nothing, and UpdateRow drops every order because no message has an empty code.
        /// </summary>
        private string stock = "";
        /// <summary>
        /// "RG" is the starting board and the fallback in ChangeStock when the board box has no
        /// selection.
        /// </summary>
        private string board = "RG";
        /// <summary>
        /// The price subscribed; UpdateRow keeps only orders whose price equals it exactly.
        /// </summary>
        private double price;
        /// <summary>
        /// False until Load. SetSubscribeForm can run before that: ChangeStock then stores stock
        /// and price but Subscribe returns early, and the Load handler sends the request later.
        /// </summary>
        private bool isLoaded = false;
        private bool isDisposed = false;
        /// <summary>
        /// Captured after ApplyColorToControls so it holds the themed colour; ChangeStock puts it
        /// back after a red error message.
        /// </summary>
        private Color nameColor;

        /// <summary>
        /// OrderConst.ORDER_SIDE_CODE: SIDE_BUY for the bid queue, SIDE_SELL for the offer queue.
        /// </summary>
        private readonly int side;
        private readonly string title;

        /// <summary>
        /// The public constructor always builds the bid queue.
        /// </summary>
        public FrmTimeOrderBidAll(Form mdiParent)
            : this(mdiParent, OrderConst.ORDER_SIDE_CODE.SIDE_BUY)
        {
        }

        protected FrmTimeOrderBidAll(Form mdiParent, int side)
        {
            InitializeComponent();
            this.side = side;
            this.title = side == OrderConst.ORDER_SIDE_CODE.SIDE_BUY ? "Time And Order Bid" : "Time And Order Offer";
            this.Text = title;
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.nameColor = lblStockName.ForeColor;
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            // This fires SelectedIndexChanged, but isLoaded is still false, so the handler does
            // nothing.
            cboBoard.SelectedItem = board;
        }

        /// <summary>
        /// Workspace filter: Stock and Board (XmlConst keys); the price is the stock's best one on
        /// this side.
        /// </summary>
        public void SetSubscribeForm(Dictionary<string, string> dictionary)
        {
            foreach (KeyValuePair<string, string> entry in dictionary)
            {
                if (entry.Key.Equals("Stock"))
                {
                    txtStock.Text = entry.Value;
                }
                else if (entry.Key.Equals("Board") && cboBoard.Items.Contains(entry.Value))
                {
                    cboBoard.SelectedItem = entry.Value;
                }
            }
            // With the price box empty, ChangeStock takes the stock's best price on this side.
            txtPrice.Text = "";
            ChangeStock();
        }

        private void FrmTimeOrderBidAll_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridTimeOrder);
            new FrmSearchStock2(this, this.txtStock);
            // The listener is registered and isLoaded set before Subscribe, so the answer to the
            // first request reaches OnMessage.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            isLoaded = true;
            Subscribe();
        }

        private void FrmTimeOrderBidAll_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // This runs while isLoaded is still true; afterwards Unsubscribe would return
                // without sending "u".
                Unsubscribe();
                // The board box may still change while the form is taken down; nothing is asked
                // after this.
                isLoaded = false;
                SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
                isDisposed = true;
            }
            catch (Exception) { }
        }

        private void txtStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A new stock starts at its own best price.
                if (txtStock.Text.Trim().ToUpper() != stock)
                {
                    txtPrice.Text = "";
                }
                ChangeStock();
            }
        }

        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ChangeStock();
            }
        }

        private void cboBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                // A new board has its own prices, so the best price is taken again.
                txtPrice.Text = "";
                ChangeStock();
            }
        }

        /// <summary>
        /// Clears the queue and asks for the stock and price in the boxes. An empty price box
        /// takes the best price of this side (the best bid for the bid queue). An unknown code or
        /// a price that is not a positive number is reported beside the boxes and nothing is asked.
        /// </summary>
        private void ChangeStock()
        {
            string newStock = txtStock.Text.Trim().ToUpper();
            // This must come before stock and board are overwritten, because GetRequest builds the
            // "u" request from the old stock, board and price.
            Unsubscribe();
            // Cleared before the checks, so a failure leaves nothing subscribed and nothing to
            // unsubscribe later.
            stock = "";
            board = cboBoard.SelectedItem == null ? "RG" : cboBoard.SelectedItem.ToString();
            gridTimeOrder.Rows.Clear();
            this.Text = title;
            lblStockName.ForeColor = nameColor;
            lblStockName.Text = "";
            if (newStock.Length == 0)
            {
                return;
            }

            StockData data = StockTable.Instance.GetStock(newStock);
            if (data == null)
            {
                lblStockName.ForeColor = Color.Red;
                lblStockName.Text = "Stock code not found";
                return;
            }
            if (txtPrice.Text.Trim().Length == 0)
            {
                // GetBestPrice gives a buy the best offer and a sell the best bid.
                double best = StockSummaryTable.Instance.GetBestPrice(newStock, board, side == OrderConst.ORDER_SIDE_CODE.SIDE_BUY ? OrderConst.ORDER_SIDE_CODE.SIDE_SELL : OrderConst.ORDER_SIDE_CODE.SIDE_BUY);
                // A best price of 0 leaves the box empty, which fails the parse below and shows
                // "Invalid price".
                txtPrice.Text = best == 0 ? "" : best.ToString(CultureInfo.InvariantCulture);
            }
            double newPrice;
            // NumberStyles.Number accepts a sign, group separators and decimals in the invariant
            // culture: "1,500" gives 1500, "-5" parses but is rejected by the check for a positive
            // value, and 0 is rejected.
            if (!double.TryParse(txtPrice.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out newPrice) || newPrice <= 0)
            {
                lblStockName.ForeColor = Color.Red;
                lblStockName.Text = "Invalid price";
                return;
            }
            stock = newStock;
            price = newPrice;
            lblStockName.Text = data.GetStockName();
            // "n0" uses the current culture's group separator with no decimals, so 1500 shows as
            // "1,500" in an en-US culture.
            this.Text = title + " - " + stock + " @ " + price.ToString("n0");
            Subscribe();
        }

        /// <summary>
        /// The side picks the request builder; the bid and offer builders take the same arguments.
        /// </summary>
        private string GetRequest(string reqType)
        {
            if (side == OrderConst.ORDER_SIDE_CODE.SIDE_BUY)
            {
                return MarketMessageWrapper.GetRequestTimeOrderByBidPrice(reqType, stock, board, price, out lastMsgRef);
            }
            return MarketMessageWrapper.GetRequestTimeOrderByOfferPrice(reqType, stock, board, price, out lastMsgRef);
        }

        private void Subscribe()
        {
            if (!isLoaded || stock.Length == 0)
            {
                return;
            }
            // Both requests are sent on every subscribe, the "l" request before the "s" request.
            msg = GetRequest("l");
            MarketInfoConnection.Instance.WriteSocketData(msg);
            msg = GetRequest("s");
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        private void Unsubscribe()
        {
            if (!isLoaded || stock.Length == 0)
            {
                return;
            }
            msg = GetRequest("u");
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType) { }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            // The exact type comparison also keeps out the other side's responses, so the bid and
            // offer forms can listen on the same market connection.
            if ((side == OrderConst.ORDER_SIDE_CODE.SIDE_BUY && data.GetType() == typeof(TimeAndOrderByBidPriceRespond))
                || (side == OrderConst.ORDER_SIDE_CODE.SIDE_SELL && data.GetType() == typeof(TimeAndOrderByOfferPriceRespond)))
            {
                // BeginInvoke on a closed form throws, so late messages are dropped.
                if (isDisposed)
                    return;
                // BeginInvoke queues UpdateData on the form's UI thread, where the grid may be
                // touched.
                this.BeginInvoke(new DelTimeOrder(UpdateData), new object[] { data });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }

        #endregion

        private void UpdateData(MarketMessage data)
        {
            TimeAndOrderByBidPriceRespond bid = data as TimeAndOrderByBidPriceRespond;
            if (bid != null)
            {
                UpdateRow(bid.GetStockCode(), bid.GetBoardCode(), bid.GetPrice(), bid.GetOrderNumberID(), bid.GetOrderTime(), bid.GetBrokerCode(),
                    bid.GetInvestorType(), bid.GetVolume(), bid.GetBalance());
                return;
            }
            // OnMessage passes only the offer type when the side is not a buy, so the cast holds.
            TimeAndOrderByOfferPriceRespond offer = (TimeAndOrderByOfferPriceRespond)data;
            UpdateRow(offer.GetStockCode(), offer.GetBoardCode(), offer.GetPrice(), offer.GetOrderNumberID(), offer.GetOrderTime(), offer.GetBrokerCode(),
                offer.GetInvestorType(), offer.GetVolume(), offer.GetBalance());
        }

        /// <summary>
        /// One row per order number, in the order the orders arrive (the queue's order); volume
        /// and the balance left in lots. Orders of another stock, board or price are ignored.
        /// </summary>
        private void UpdateRow(string orderStock, string orderBoard, double orderPrice, string orderNo, string time, string broker, string investorType, long volume, long balance)
        {
            // This drops messages still arriving for a previous stock, board or price after
            // ChangeStock has switched.
            if (orderStock != stock || orderBoard != board || orderPrice != price)
            {
                return;
            }
            int shares = StockTable.Instance.GetSharePerLotFromStock(stock);
            // Keyed by order number: an update to a listed order rewrites its row in place, and a
            // new order is added at the bottom.
            iGRow row = gridTimeOrder.Rows.KeyExists(orderNo) ? gridTimeOrder.Rows[orderNo] : gridTimeOrder.Rows.Add(orderNo);
            // The position shown is the row index plus one, so the first order shows 1.
            row.Cells["No"].Value = row.Index + 1;
            row.Cells["Time"].Value = time;
            row.Cells["OrderNo"].Value = orderNo;
            row.Cells["Broker"].Value = broker;
            row.Cells["Type"].Value = investorType;
            // Both divisions are integer divisions and drop any remainder: 1250 shares at 100 per
            // lot shows 12.
            row.Cells["Lot"].Value = volume / shares;
            row.Cells["Balance"].Value = balance / shares;
        }

        private void FrmTimeOrderBidAll_LocationChanged(object sender, EventArgs e)
        {
            // Only when the FormMagnify setting is on.
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form; returning true stops the key from being handled further.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
