/*
 * Keeps a live order book for one stock on one board and shows it as rows that pair the i-th best
 * bid with the i-th best offer. Each BidOfferRespond is one price level. UpdateData files it under
 * bids or offers by price, replacing or removing the entry, and RefreshGrid then rebuilds the
 * whole grid from both maps. The stock is chosen and checked in ChangeStock, which withdraws the
 * old request, clears both maps and the grid, and subscribes the new pair. Messages reach
 * UpdateData on the UI thread through BeginInvoke from the socket listener registered on Load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using SyreFen.Code.Utility;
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

namespace TraderVersion.GUI.Order.BidOffer
{
    /// <summary>
    /// Order book of one stock on one board: the bid levels beside the offer levels, best price
    /// first, kept live from the bdof feed.
    /// </summary>
    public partial class FrmBidOffer : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;

        private delegate void DelBidOffer(BidOfferRespond data);

        private Form mdiParent;
        private string msg;
        /// <summary>
        /// Empty means no subscription; it also makes UpdateData ignore every level until a valid
        /// code is set.
        /// </summary>
        private string stock = "";
        private string board = "RG";
        /// <summary>
        /// False until Load registers the listener. Subscribe and Unsubscribe do nothing before
        /// then, so a filter set early only fills the fields and Load sends the request.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Set after the listener is removed, so OnMessage queues nothing for the closed form.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// Captured after the theme is applied, so the red not-found colour can be undone.
        /// </summary>
        private Color nameColor;

        // Levels by price: bids highest first, offers lowest first.
        private SortedDictionary<double, BidOfferRespond> bids = new SortedDictionary<double, BidOfferRespond>(Comparer<double>.Create((a, b) => b.CompareTo(a)));
        /// <summary>
        /// For example, bid levels at 99, 101 and 100 are read out as 101, 100, 99 through the
        /// reversed comparer, and offers at 104 and 102 as 102, 104. There is one entry per price,
        /// so a later level at the same price replaces the earlier one.
        /// </summary>
        private SortedDictionary<double, BidOfferRespond> offers = new SortedDictionary<double, BidOfferRespond>();

        public FrmBidOffer(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.nameColor = lblStockName.ForeColor;
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            // Raises SelectedIndexChanged while isLoaded is false, so ChangeStock is skipped.
            cboBoard.SelectedItem = board;
        }

        /// <summary>
        /// Workspace filter: Stock and Board (XmlConst keys). An empty stock leaves the book empty.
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
            // Runs after both keys are read, so the request uses the final pair. A board chosen
            // after Load also triggers ChangeStock through the combo event.
            ChangeStock();
        }

        private void FrmBidOffer_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridBidOffer);
            new FrmSearchStock2(this, this.txtStock);
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            isLoaded = true;
            Subscribe();
        }

        private void FrmBidOffer_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Must come before isLoaded is cleared, because Unsubscribe does nothing once it
                // is false.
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
            if (isLoaded)
            {
                ChangeStock();
            }
        }

        /// <summary>
        /// Drops the book shown, then asks for the stock in the box on the chosen board. A code
        /// the stock list doesn't hold is reported beside the box and nothing is asked.
        /// </summary>
        private void ChangeStock()
        {
            string newStock = txtStock.Text.Trim().ToUpper();
            // Uses the old stock and board, so it has to run before they are overwritten below.
            Unsubscribe();
            stock = "";
            board = cboBoard.SelectedItem == null ? "RG" : cboBoard.SelectedItem.ToString();
            // Both sides are emptied so levels of the previous pair never mix into the new book.
            bids.Clear();
            offers.Clear();
            gridBidOffer.Rows.Clear();
            this.Text = "Order Book";
            lblStockName.ForeColor = nameColor;
            lblStockName.Text = "";
            // Called with the raw code before the checks below, so it also runs for empty and
            // unknown codes.
            TooltipUtil.SetNotationToolTip(newStock, lblNotation, toolTipNotation);
            if (newStock.Length == 0)
            {
                return;
            }

            // On an unknown code, stock stays empty, so no request goes out and UpdateData ignores
            // every level.
            StockData data = StockTable.Instance.GetStock(newStock);
            if (data == null)
            {
                lblStockName.ForeColor = Color.Red;
                lblStockName.Text = "Stock code not found";
                return;
            }
            stock = newStock;
            lblStockName.Text = data.GetStockName();
            this.Text = "Order Book - " + stock;
            Subscribe();
        }

        private void Subscribe()
        {
            if (!isLoaded || stock.Length == 0)
            {
                return;
            }
            // Mode l and then s for the pair; Unsubscribe sends mode u.
            msg = MarketMessageWrapper.GetRequestMsgBidOffer("l", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
            msg = MarketMessageWrapper.GetRequestMsgBidOffer("s", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        private void Unsubscribe()
        {
            if (!isLoaded || stock.Length == 0)
            {
                return;
            }
            msg = MarketMessageWrapper.GetRequestMsgBidOffer("u", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType) { }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            // Exact type match: a type derived from BidOfferRespond would not be handled.
            if (data.GetType() == typeof(BidOfferRespond))
            {
                // BeginInvoke on a closed form throws, so late messages are dropped.
                if (isDisposed)
                    return;
                // Queues UpdateData on the form's UI thread, so the maps and the grid are changed
                // there and the socket caller doesn't wait.
                this.BeginInvoke(new DelBidOffer(UpdateData), new object[] { data });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }

        #endregion

        /// <summary>
        /// Flag I or U puts the level's volume and count at its price, D takes the price away.
        /// Levels of another stock or board are ignored.
        /// </summary>
        private void UpdateData(BidOfferRespond data)
        {
            // Also drops levels queued before a stock or board change, since the fields already
            // hold the new pair.
            if (data.GetStock() != stock || data.GetBoard() != board)
            {
                return;
            }
            // Type BD goes to bids; any other type is treated as an offer.
            SortedDictionary<double, BidOfferRespond> side = data.GetBidOfferType() == "BD" ? bids : offers;
            if (data.GetFlag() == "D")
            {
                // Removing a price the side doesn't hold changes nothing.
                side.Remove(data.GetPrice());
            }
            else
            {
                // Any flag but D inserts or overwrites. For example, U at 100 with volume 5,000
                // replaces the level held at 100.
                side[data.GetPrice()] = data;
            }
            // The grid is rebuilt from the maps on every level message.
            RefreshGrid();
        }

        private void RefreshGrid()
        {
            int shares = StockTable.Instance.GetSharePerLotFromStock(stock);
            StockSummaryData summary = StockSummaryTable.Instance.GetStockSummary(stock, board);
            // No summary for the pair gives 0, which SetLevel treats as an unknown previous price.
            double prev = summary == null ? 0 : summary.GetPrevPrice();
            // Copied to lists so the i-th level of each side can be read by index.
            List<BidOfferRespond> bidList = new List<BidOfferRespond>(bids.Values);
            List<BidOfferRespond> offerList = new List<BidOfferRespond>(offers.Values);
            // For example, 3 bids and 5 offers give 5 rows, and rows 3 and 4 get blank bid cells.
            // Both sides empty gives 0, and every row is removed.
            int count = Math.Max(bidList.Count, offerList.Count);

            // BeginUpdate and EndUpdate wrap all row changes so the grid is not redrawn part way
            // through.
            gridBidOffer.BeginUpdate();
            // Rows are added or trimmed at the end to match count, so existing rows are reused
            // rather than cleared.
            while (gridBidOffer.Rows.Count < count)
            {
                gridBidOffer.Rows.Add();
            }
            while (gridBidOffer.Rows.Count > count)
            {
                gridBidOffer.Rows.RemoveAt(gridBidOffer.Rows.Count - 1);
            }
            for (int i = 0; i < count; i++)
            {
                SetLevel(gridBidOffer.Rows[i], "BFreq", "BLot", "Bid", i < bidList.Count ? bidList[i] : null, shares, prev);
                SetLevel(gridBidOffer.Rows[i], "OFreq", "OLot", "Offer", i < offerList.Count ? offerList[i] : null, shares, prev);
            }
            gridBidOffer.EndUpdate();
        }

        /// <summary>
        /// Volume is shown in lots; the price is coloured against the previous close when known.
        /// </summary>
        private static void SetLevel(iGRow row, string freqKey, string lotKey, string priceKey, BidOfferRespond level, int shares, double prev)
        {
            // A missing level blanks all three cells, so values from an earlier, longer book don't
            // linger.
            if (level == null)
            {
                row.Cells[freqKey].Value = null;
                row.Cells[lotKey].Value = null;
                row.Cells[priceKey].Value = null;
                return;
            }
            row.Cells[freqKey].Value = level.GetFreq();
            // For example, 25,000 shares at 100 per lot shows as 250.
            row.Cells[lotKey].Value = level.GetVol() / shares;
            // With the previous price unknown (0), the price is compared with itself instead of
            // with zero.
            IGridHelper.SetCellValueAndBackColor(row.Cells[priceKey], prev == 0 ? level.GetPrice() : prev, level.GetPrice(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);
        }

        private void FrmBidOffer_LocationChanged(object sender, EventArgs e)
        {
            // FormUtil adjusts the position only when FormMagnify is on.
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                // Returning true marks Escape as handled, so the base processing is skipped.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
