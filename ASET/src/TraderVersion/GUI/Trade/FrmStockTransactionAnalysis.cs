/*
 * Shows a live breakdown, for one stock on one board, of what each broker bought and sold, with
 * net and total figures built from replies on the market socket. The stock box, the board combo or
 * a workspace filter leads to ChangeStock. ChangeStock withdraws the old request, clears the grid
 * and, when the code is known, calls Subscribe, which writes two requests for the stock and board.
 * Replies reach OnMessage on the socket thread and are passed to UpdateData on the UI thread,
 * which keeps one keyed row per broker. The stock and board fields describe the live request, so
 * they may change only after Unsubscribe has used them. isLoaded keeps every request from being
 * written before Load or after close.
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

namespace TraderVersion.GUI.Trade
{
    /// <summary>
    /// One stock's trades on one board by broker (stta): what each broker bought and sold, net
    /// and in all.
    /// </summary>
    public partial class FrmStockTransactionAnalysis : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;

        /// <summary>
        /// Signature used to move a reply from the socket thread to UpdateData through BeginInvoke.
        /// </summary>
        private delegate void DelStockTransAna(StockTransactionAnalysisRespond data);

        /// <summary>
        /// Kept both to set MdiParent and for placing the form against its parent in
        /// LocationChanged.
        /// </summary>
        private Form mdiParent;
        /// <summary>
        /// Holds the last request text built; Subscribe and Unsubscribe both reuse it.
        /// </summary>
        private string msg;
        /// <summary>
        /// Code of the live request; empty means none, and then Subscribe and Unsubscribe write
        /// nothing.
        /// </summary>
        private string stock = "";
        /// <summary>
        /// Board of the live request; UpdateData drops replies for any other board.
        /// </summary>
        private string board = "RG";
        /// <summary>
        /// False until Load has registered the listener, and false again once closing begins; while
        /// false, board changes are ignored and no request is written.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Set last in FormClosed and read by OnMessage on the socket thread.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// The label's normal colour, so the red not-found text can be undone on the next change.
        /// </summary>
        private Color nameColor;

        public FrmStockTransactionAnalysis(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            // Read after the theme is applied, so restoring it gives the themed colour rather than
            // the designer one.
            this.nameColor = lblStockName.ForeColor;
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            // isLoaded is still false here, so selecting the default board starts no request.
            cboBoard.SelectedItem = board;
        }

        /// <summary>
        /// Workspace filter: Stock and Board (XmlConst keys).
        /// </summary>
        public void SetSubscribeForm(Dictionary<string, string> dictionary)
        {
            // Keys other than Stock and Board are ignored, and a board missing from the combo
            // leaves the current one selected.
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
            // Runs even for an empty dictionary. Before Load it sets the stock field but writes
            // nothing, and Load's Subscribe then sends the request.
            ChangeStock();
        }

        private void FrmStockTransactionAnalysis_Load(object sender, EventArgs e)
        {
            // Both helpers are built for their effect on the grid and the stock box; no reference
            // is kept.
            new ColumnSelector(gridStockTransAna);
            new FrmSearchStock2(this, this.txtStock);
            // The listener is registered before isLoaded is set and Subscribe runs, so replies to
            // the first request are not missed.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            isLoaded = true;
            Subscribe();
        }

        private void FrmStockTransactionAnalysis_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Must run while isLoaded is still true; if isLoaded were cleared first,
                // Unsubscribe would write nothing.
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
                // Only Enter commits a typed code; typing alone asks for nothing.
                ChangeStock();
            }
        }

        private void cboBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                // A board change reruns all of ChangeStock, so the grid is cleared and the code is
                // looked up again.
                ChangeStock();
            }
        }

        /// <summary>
        /// Clears the brokers shown and asks for the stock in the box; an unknown code is reported
        /// beside the box and nothing is asked.
        /// </summary>
        private void ChangeStock()
        {
            // Trimmed and upper-cased, so " abc " and "ABC" name the same stock.
            string newStock = txtStock.Text.Trim().ToUpper();
            // Unsubscribe reads the old stock and board fields, so it must run before they are
            // overwritten below.
            Unsubscribe();
            // Cleared first, so a failed lookup leaves no live stock and UpdateData drops late
            // replies for the old code.
            stock = "";
            board = cboBoard.SelectedItem == null ? "RG" : cboBoard.SelectedItem.ToString();
            gridStockTransAna.Rows.Clear();
            this.Text = "Stock Transaction Analysis";
            lblStockName.ForeColor = nameColor;
            lblStockName.Text = "";
            // An empty box leaves the form blank and sends no request.
            if (newStock.Length == 0)
            {
                return;
            }

            StockData data = StockTable.Instance.GetStock(newStock);
            // An unknown code stops here with stock still empty, so neither Subscribe nor a later
            // Unsubscribe writes anything.
            if (data == null)
            {
                lblStockName.ForeColor = Color.Red;
                lblStockName.Text = "Stock code not found";
                return;
            }
            // Set before Subscribe, which builds its requests from this field.
            stock = newStock;
            lblStockName.Text = data.GetStockName();
            this.Text = "Stock Transaction Analysis - " + stock;
            Subscribe();
        }

        private void Subscribe()
        {
            if (!isLoaded || stock.Length == 0)
            {
                return;
            }
            // Both requests carry the current stock and board fields.
            msg = MarketMessageWrapper.GetRequestMsgStockTransAna("l", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
            msg = MarketMessageWrapper.GetRequestMsgStockTransAna("s", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        private void Unsubscribe()
        {
            if (!isLoaded || stock.Length == 0)
            {
                return;
            }
            // Withdraws the request for the stock and board held in the fields, which is why
            // callers change those fields only afterwards.
            msg = MarketMessageWrapper.GetRequestMsgStockTransAna("u", stock, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType) { }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            // Exact type test, so other message types, including subclasses, are ignored.
            if (data.GetType() == typeof(StockTransactionAnalysisRespond))
            {
                // BeginInvoke on a closed form throws, so late messages are dropped.
                if (isDisposed)
                    return;
                // The grid is touched only on the UI thread; the reply is queued and UpdateData
                // runs later.
                this.BeginInvoke(new DelStockTransAna(UpdateData), new object[] { data });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }

        #endregion

        /// <summary>
        /// One row per broker, replaced by each later reply on it. Volumes in lots; net and total
        /// lots from the bought and sold volume.
        /// </summary>
        private void UpdateData(StockTransactionAnalysisRespond data)
        {
            // Replies still in flight for a stock or board no longer asked for are discarded here.
            if (data.GetStockCode() != stock || data.GetBoardCode() != board)
            {
                return;
            }
            int shares = StockTable.Instance.GetSharePerLotFromStock(stock);
            string broker = data.GetBrokerCode();
            // Rows are keyed by broker code, so a repeat reply for the same broker overwrites its
            // row instead of adding one.
            iGRow row = gridStockTransAna.Rows.KeyExists(broker) ? gridStockTransAna.Rows[broker] : gridStockTransAna.Rows.Add(broker);
            row.Cells["Broker"].Value = broker;
            row.Cells["BFreq"].Value = data.GetBuyFreq();
            // Volume divided by shares per lot; for example, 2,500 shares at 100 per lot shows 25.
            row.Cells["BLot"].Value = data.GetBuyVolume() / shares;
            row.Cells["BVal"].Value = data.GetBuyValue();
            row.Cells["BAvg"].Value = data.GetBuyAveragePrice();
            row.Cells["SFreq"].Value = data.GetSellFreq();
            row.Cells["SLot"].Value = data.GetSellVolume() / shares;
            row.Cells["SVal"].Value = data.GetSellValue();
            row.Cells["SAvg"].Value = data.GetSellAveragePrice();
            // Net lots are bought minus sold, so a net seller is negative; 3,000 bought and 5,000
            // sold at 100 per lot gives -20. The helper sets both the value and the cell colour.
            IGridHelper.SetCellValueAndBackColor(row.Cells["NLot"], (data.GetBuyVolume() - data.GetSellVolume()) / shares, ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE);
            IGridHelper.SetCellValueAndBackColor(row.Cells["NVal"], data.GetnValue(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE);
            // Total lots are bought plus sold; the same figures give 8,000 / 100 = 80.
            row.Cells["TLot"].Value = (data.GetBuyVolume() + data.GetSellVolume()) / shares;
            row.Cells["TVal"].Value = data.GetTotalValue();
        }

        private void FrmStockTransactionAnalysis_LocationChanged(object sender, EventArgs e)
        {
            // The form is repositioned against the parent only when the magnify setting is on.
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Returning true keeps Escape from also reaching the focused control.
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
