/*
 * Shows, for one stock on one board, what each broker bought and sold at each traded price,
 * updated from market socket replies. Pressing Enter in the stock box or changing the board runs
 * ChangeStock. ChangeStock withdraws the old request, clears the grid, checks the code and writes
 * two requests for the new stock and board. Replies reach OnMessage on the socket thread and are
 * passed to UpdateData on the UI thread, which keeps one row per price and broker and re-sorts.
 * Nothing is requested on Load; a request starts only when a code is entered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.StockSummary;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.GUI.Trade
{
    /// <summary>
    /// Trade > Trade Book: the day's trades of one stock on one board at each price by broker
    /// (trdb): what each broker bought and sold at that price, highest price first.
    /// </summary>
    public partial class FrmTradeBook : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Signature used to move a reply from the socket thread to UpdateData through BeginInvoke.
        /// </summary>
        private delegate void DelTradeBook(TradeDoneByBrokerRespond data);

        /// <summary>
        /// Code of the live request; empty means none, and then Unsubscribe writes nothing.
        /// </summary>
        private string stock = "";
        private string board = "RG";
        /// <summary>
        /// Blocks board-change handling before Load and blocks Unsubscribe once closing has begun.
        /// </summary>
        private bool isLoaded = false;
        private bool isDisposed = false;
        /// <summary>
        /// The label's colour after theming, restored when a new code is entered after a not-found
        /// message.
        /// </summary>
        private Color nameColor;

        public FrmTradeBook(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
            this.nameColor = lblStockName.ForeColor;
            this.MdiParent = mdiParent;
            // isLoaded is still false, so the SelectedIndexChanged raised here does not run
            // ChangeStock.
            cboBoard.SelectedItem = board;
        }

        private void FrmTradeBook_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridTradeBook);
            // Sorts by price from high to low, then by broker from A to Z; UpdateData reapplies
            // this after each reply.
            gridTradeBook.SortObject.Add("Price", iGSortOrder.Descending);
            gridTradeBook.SortObject.Add("Broker", iGSortOrder.Ascending);
            // Registered before isLoaded is set, so the board handler cannot request data before
            // replies can be received.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            isLoaded = true;
        }

        private void FrmTradeBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Must run before isLoaded is cleared, or no withdrawal is written.
            Unsubscribe();
            isLoaded = false;
            SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
            isDisposed = true;
        }

        private void txtStock_KeyDown(object sender, KeyEventArgs e)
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
                ChangeStock();
            }
        }

        /// <summary>
        /// Clears the book shown and asks for the stock in the box; an unknown code is reported
        /// beside the box and nothing is asked.
        /// </summary>
        private void ChangeStock()
        {
            // Trimmed and upper-cased, so " abc " and "ABC" name the same stock.
            string newStock = txtStock.Text.Trim().ToUpper();
            // Unsubscribe uses the old stock and board, so it must run before they are
            // overwritten.
            Unsubscribe();
            stock = "";
            board = cboBoard.SelectedItem == null ? "RG" : cboBoard.SelectedItem.ToString();
            gridTradeBook.Rows.Clear();
            this.Text = "Trade Book";
            lblStockName.ForeColor = nameColor;
            lblStockName.Text = "";
            if (newStock.Length == 0)
            {
                return;
            }
            // An unknown code stops here with stock empty, so no request is written and later
            // replies are dropped.
            StockData data = StockTable.Instance.GetStock(newStock);
            if (data == null)
            {
                lblStockName.ForeColor = Color.Red;
                lblStockName.Text = "Stock code not found";
                return;
            }
            stock = newStock;
            lblStockName.Text = data.GetStockName();
            this.Text = "Trade Book - " + stock;
            // Both requests carry the new stock and board; their replies feed UpdateData.
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgTradeDoneByBroker("l", stock, board));
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgTradeDoneByBroker("s", stock, board));
        }

        private void Unsubscribe()
        {
            if (isLoaded && stock.Length > 0)
            {
                MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgTradeDoneByBroker("u", stock, board));
            }
        }

        /// <summary>
        /// Each reply carries the whole figures of one broker at one price, so it replaces that
        /// row.
        /// </summary>
        private void UpdateData(TradeDoneByBrokerRespond data)
        {
            // Replies for a stock or board no longer shown, such as ones still in flight after a
            // change, are dropped.
            if (data.GetStock() != stock || data.GetBoard() != board)
            {
                return;
            }
            // Price and broker are joined with a bar, so price 1500 and broker XX give "1500|XX":
            // one row per broker per price.
            string key = data.GetPrice() + "|" + data.GetBroker();
            iGRow row = gridTradeBook.Rows.KeyExists(key) ? gridTradeBook.Rows[key] : gridTradeBook.Rows.Add();
            // A new row is added without a key and gets it here; an existing row is given the same
            // key again.
            row.Key = key;
            int shares = StockTable.Instance.GetSharePerLotFromStock(stock);
            StockSummaryData summary = StockSummaryTable.Instance.GetStockSummary(stock, board);
            row.Cells["Price"].Value = data.GetPrice();
            // Price is coloured against the previous price from the summary; with no summary, the
            // price is compared with itself.
            IGridHelper.SetIGVCellPositiveColor(row.Cells["Price"], summary == null ? data.GetPrice() : summary.GetPrevPrice(), data.GetPrice());
            row.Cells["Broker"].Value = data.GetBroker();
            row.Cells["BFreq"].Value = data.GetBuyFreq();
            // Volume divided by shares per lot; for example, 2,500 shares at 100 per lot shows 25.
            row.Cells["BLot"].Value = data.GetBuyVol() / shares;
            row.Cells["SFreq"].Value = data.GetSellFreq();
            row.Cells["SLot"].Value = data.GetSellVol() / shares;
            // Uses the reply's own total volume, not the sum of the two columns above.
            row.Cells["TLot"].Value = data.GetTotalVol() / shares;
            row.Cells["Value"].Value = data.GetValue();
            // Re-sorted after every reply, so a new price or broker row lands in order.
            gridTradeBook.Sort();
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            TradeDoneByBrokerRespond book = data as TradeDoneByBrokerRespond;
            // Also skips replies until the window handle exists, since BeginInvoke needs one, and
            // skips them after close.
            if (book != null && !isDisposed && this.IsHandleCreated)
            {
                this.BeginInvoke(new DelTradeBook(UpdateData), book);
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion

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
