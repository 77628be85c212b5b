/*
 * Shows a single live row for one stock on one board: best bid and offer with their volumes in
 * lots, the last price and the change. A code comes from the box or the workspace filter and is
 * checked against StockTable in ChangeStock. Only then is it requested through Subscribe. The
 * previous request is always withdrawn first by Unsubscribe, which reads the old stock and board,
 * so it must run before those fields change. Market messages reach the IGeneralSocket listener
 * added on Load. They are passed to the UI thread by BeginInvoke and applied in UpdateData, which
 * drops summaries for any other pair.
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
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.GUI.Order.BestQuote
{
    /// <summary>
    /// Best bid and best offer of one stock on one board, with the last price, kept live from the
    /// stock summary feed (stsm).
    /// </summary>
    public partial class FrmBestQuote : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;

        private delegate void DelBestQuote(StockSummaryRespond data);

        private Form mdiParent;
        private string msg;
        /// <summary>
        /// Empty means nothing is subscribed; Subscribe, Unsubscribe and the filter in UpdateData
        /// all rely on it.
        /// </summary>
        private string stock = "";
        private string board = "RG";
        /// <summary>
        /// Stays false until Load has registered the listener. Requests made through
        /// SetSubscribeForm or the combo box before then only set fields, and Load sends the
        /// request once.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Set once the listener is removed, so OnMessage stops queueing work for a closed form.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// Taken after the theme is applied, so ChangeStock can restore it after the red not-found
        /// text.
        /// </summary>
        private Color nameColor;

        public FrmBestQuote(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.nameColor = lblStockName.ForeColor;
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            // This raises SelectedIndexChanged, but isLoaded is still false, so ChangeStock does
            // not run here.
            cboBoard.SelectedItem = board;
        }

        /// <summary>
        /// Workspace filter: Stock and Board (XmlConst keys).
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
            // Runs once after both keys are applied, so the request uses the final stock and board
            // pair. A board set after Load also calls ChangeStock through the combo event before
            // this call.
            ChangeStock();
        }

        private void FrmBestQuote_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridBestQuote);
            new FrmSearchStock2(this, this.txtStock);
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            isLoaded = true;
            // Picks up a stock that SetSubscribeForm set before the form loaded.
            Subscribe();
        }

        private void FrmBestQuote_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Sent before isLoaded is cleared, because Unsubscribe does nothing once it is
                // false.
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
        /// Clears the quote and asks for the stock in the box; an unknown code is reported beside
        /// the box and nothing is asked.
        /// </summary>
        private void ChangeStock()
        {
            string newStock = txtStock.Text.Trim().ToUpper();
            // Must run while stock and board still hold the old pair, since Unsubscribe builds its
            // request from them.
            Unsubscribe();
            stock = "";
            board = cboBoard.SelectedItem == null ? "RG" : cboBoard.SelectedItem.ToString();
            gridBestQuote.Rows.Clear();
            this.Text = "Best Quote";
            lblStockName.ForeColor = nameColor;
            lblStockName.Text = "";
            if (newStock.Length == 0)
            {
                return;
            }

            // An unknown code leaves stock empty, so no request is sent and messages for the old
            // code no longer match in UpdateData.
            StockData data = StockTable.Instance.GetStock(newStock);
            if (data == null)
            {
                lblStockName.ForeColor = Color.Red;
                lblStockName.Text = "Stock code not found";
                return;
            }
            stock = newStock;
            lblStockName.Text = data.GetStockName();
            this.Text = "Best Quote - " + stock;
            Subscribe();
        }

        private void Subscribe()
        {
            if (!isLoaded || stock.Length == 0)
            {
                return;
            }
            // Two requests go out for the same stock and board, with mode l and then s;
            // Unsubscribe sends mode u for the pair.
            msg = MarketMessageWrapper.GetRequestMsgStockSummary("l", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
            msg = MarketMessageWrapper.GetRequestMsgStockSummary("s", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        private void Unsubscribe()
        {
            if (!isLoaded || stock.Length == 0)
            {
                return;
            }
            msg = MarketMessageWrapper.GetRequestMsgStockSummary("u", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType) { }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            // Exact type match: only StockSummaryRespond itself is handled, not a derived type.
            if (data.GetType() == typeof(StockSummaryRespond))
            {
                // BeginInvoke on a closed form throws, so late messages are dropped.
                if (isDisposed)
                    return;
                // Queues UpdateData onto the form's UI thread, so grid cells are only touched
                // there and the socket caller doesn't wait.
                this.BeginInvoke(new DelBestQuote(UpdateData), new object[] { data });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }

        #endregion

        /// <summary>
        /// One row: volumes in lots, prices coloured against the previous close. Summaries of
        /// other stocks or boards are ignored.
        /// </summary>
        private void UpdateData(StockSummaryRespond data)
        {
            // Also drops summaries queued before a stock or board change, since the fields already
            // hold the new pair.
            if (data.GetStock() != stock || data.Getboard() != board)
            {
                return;
            }
            // Volumes are divided by this lot size. For example, a best bid volume of 12,500 at
            // 100 shares per lot shows as 125.
            int shares = StockTable.Instance.GetSharePerLotFromStock(stock);
            if (gridBestQuote.Rows.Count == 0)
            {
                // ChangeStock clears the grid, so the single row is made again on the first
                // matching summary.
                gridBestQuote.Rows.Add();
            }
            iGRow row = gridBestQuote.Rows[0];
            row.Cells["BLot"].Value = data.GetBestBidVolume() / shares;
            IGridHelper.SetCellValueAndBackColor(row.Cells["Bid"], data.GetPrev(), data.GetBestBidPrice(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);
            IGridHelper.SetCellValueAndBackColor(row.Cells["Offer"], data.GetPrev(), data.GetBestOfferPrice(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);
            row.Cells["OLot"].Value = data.GetBestOfferVolume() / shares;
            IGridHelper.SetCellValueAndBackColor(row.Cells["Last"], data.GetPrev(), data.GetLast(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);
            // Unlike bid, offer and last, which are compared with the previous price, the change
            // is coloured from its own value alone.
            IGridHelper.SetCellValueAndBackColor(row.Cells["Chg"], data.GetChg(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE);
        }

        private void FrmBestQuote_LocationChanged(object sender, EventArgs e)
        {
            // FormUtil adjusts the position only when the order setting FormMagnify is on.
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                // Returning true consumes Escape, so the base handling never sees it.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
