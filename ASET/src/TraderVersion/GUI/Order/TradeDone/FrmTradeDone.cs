/*
 * Shows one stock's trades on one board, grouped by price. Enter in the stock box or a board
 * change runs ChangeStock, which withdraws the old request, clears the view, checks the code
 * against StockTable and sends new "l" and "s" requests over MarketInfoConnection. Replies arrive
 * through OnMessage on the socket side and are passed to the UI thread, where UpdateData keeps one
 * reply per price and redraws the grid. Requests go out only once Load has set isLoaded and a
 * known stock is held, so the order is constructor, optional SetSubscribeForm, Load, then closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using SyreFen.GUI.Helper;
using TraderVersion.Code.Config;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.StockSummary;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.GUI.Order.TradeDone
{
    /// <summary>
    /// The day's trades of one stock on one board summed by price (trdn): buy and sell count and
    /// lots at each price, highest price first.
    /// </summary>
    public partial class FrmTradeDone : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;

        private delegate void DelTradeDone(TradeDoneRespond data);

        private Form mdiParent;
        private string msg;
        private string stock = "";
        private string board = "RG";
        private bool isLoaded = false;
        private bool isDisposed = false;
        private Color nameColor;

        /// <summary>
        /// Reversed comparer sorts keys descending, so prices 1040, 1050 and 1045 list as 1050,
        /// 1045, 1040, which is the row order UpdateData draws.
        /// </summary>
        private SortedDictionary<double, TradeDoneRespond> prices = new SortedDictionary<double, TradeDoneRespond>(Comparer<double>.Create((a, b) => b.CompareTo(a)));

        public FrmTradeDone(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            // Kept so ChangeStock can restore the label colour after showing the red not-found
            // message.
            this.nameColor = lblStockName.ForeColor;
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            // This fires SelectedIndexChanged, but isLoaded is still false, so ChangeStock does
            // not run from the constructor.
            cboBoard.SelectedItem = board;
        }

        /// <summary>
        /// Workspace filter: Stock and Board (XmlConst keys).
        /// </summary>
        public void SetSubscribeForm(Dictionary<string, string> dictionary)
        {
            // A Board value not among the combo items is ignored and the current board stays
            // selected.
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
            // Runs once after all entries, so the key order does not matter. Before Load,
            // Subscribe returns early and Load sends the request for the stock set here.
            ChangeStock();
        }

        private void FrmTradeDone_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridTradeDone);
            new FrmSearchStock2(this, this.txtStock);
            // The listener is added before isLoaded and Subscribe, so it is in place before any
            // request is sent.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            isLoaded = true;
            Subscribe();
        }

        private void FrmTradeDone_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Must come before isLoaded is cleared, because Unsubscribe does nothing while
                // isLoaded is false.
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
                ChangeStock();
            }
        }

        private void cboBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Board changes before Load or after closing send no requests.
            if (isLoaded)
            {
                ChangeStock();
            }
        }

        /// <summary>
        /// Clears the prices shown and asks for the stock in the box; an unknown code is reported
        /// beside the box and nothing is asked.
        /// </summary>
        private void ChangeStock()
        {
            // Unsubscribe below still sees the old stock and board, so the withdrawal names what
            // was asked before; resetting them first would skip it.
            string newStock = txtStock.Text.Trim().ToUpper();
            Unsubscribe();
            stock = "";
            // With no selection the board falls back to RG.
            board = cboBoard.SelectedItem == null ? "RG" : cboBoard.SelectedItem.ToString();
            prices.Clear();
            gridTradeDone.Rows.Clear();
            this.Text = "Trade Done";
            lblStockName.ForeColor = nameColor;
            lblStockName.Text = "";
            // An empty box leaves stock empty, so later Subscribe and Unsubscribe calls do
            // nothing.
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
            stock = newStock;
            lblStockName.Text = data.GetStockName();
            this.Text = "Trade Done - " + stock;
            Subscribe();
        }

        private void Subscribe()
        {
            if (!isLoaded || stock.Length == 0)
            {
                return;
            }
            // Two requests, "l" then "s", for the same stock and board, both built by
            // MarketMessageWrapper.
            msg = MarketMessageWrapper.GetRequestMsgTradeDone("l", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
            msg = MarketMessageWrapper.GetRequestMsgTradeDone("s", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        private void Unsubscribe()
        {
            if (!isLoaded || stock.Length == 0)
            {
                return;
            }
            // One "u" request for the stock and board currently held.
            msg = MarketMessageWrapper.GetRequestMsgTradeDone("u", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType) { }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            // Replies of any other type are ignored.
            if (data.GetType() == typeof(TradeDoneRespond))
            {
                // BeginInvoke on a closed form throws, so late messages are dropped.
                if (isDisposed)
                    return;
                // Runs UpdateData on the form's UI thread without waiting for it to finish.
                this.BeginInvoke(new DelTradeDone(UpdateData), new object[] { data });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }

        #endregion

        /// <summary>
        /// Each reply carries the whole figures of one price, so it replaces that price's row.
        /// </summary>
        private void UpdateData(TradeDoneRespond data)
        {
            // Drops replies for a stock or board the form has since left, including ones queued
            // before ChangeStock ran.
            if (data.GetStock() != stock || data.GetBoard() != board)
            {
                return;
            }
            // A second reply for the same price overwrites the first.
            prices[data.GetPrice()] = data;

            // Volumes are shown in lots: 25,000 shares at 100 shares per lot gives 250.
            int shares = StockTable.Instance.GetSharePerLotFromStock(stock);
            StockSummaryData summary = StockSummaryTable.Instance.GetStockSummary(stock, board);
            gridTradeDone.BeginUpdate();
            // The whole grid is rebuilt from prices on every reply, inside BeginUpdate and
            // EndUpdate.
            gridTradeDone.Rows.Clear();
            foreach (TradeDoneRespond price in prices.Values)
            {
                iGRow row = gridTradeDone.Rows.Add();
                // The price is coloured against the summary's previous price; with no summary it
                // is compared with itself.
                IGridHelper.SetCellValueAndBackColor(row.Cells["Price"], summary == null ? price.GetPrice() : summary.GetPrevPrice(), price.GetPrice(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);
                row.Cells["BFreq"].Value = price.GetBuyFreq();
                row.Cells["BLot"].Value = price.GetBuyVol() / shares;
                row.Cells["SFreq"].Value = price.GetSellFreq();
                row.Cells["SLot"].Value = price.GetSellVol() / shares;
                row.Cells["TLot"].Value = price.GetTotalVol() / shares;
                row.Cells["Value"].Value = price.GetValue();
            }
            gridTradeDone.EndUpdate();
        }

        private void FrmTradeDone_LocationChanged(object sender, EventArgs e)
        {
            // Runs only when the FormMagnify setting is on.
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                // Returning true marks Escape as handled, so it goes no further.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
