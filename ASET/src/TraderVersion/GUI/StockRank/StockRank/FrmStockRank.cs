/*
 * Shows a live ranking of every stock on one board, fed by the market socket. Load registers the
 * form as a market listener and selects the board MsgConst.MSG_MARKET_TYPE_REGULAR. Each board
 * change sends a "u" request for the previous board, then "l" and "s" requests built by GetRequest
 * under a new message reference. OnMessage keeps only replies carrying that reference and hands
 * them to the UI thread, where UpdateData inserts or refreshes the stock's row and re-sorts.
 * Closing stops listening and sends a final "u" request.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.Message.Market.Request.Object;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.GUI.StockRank.StockRank
{
    /// <summary>
    /// Ranking > Stock Ranking: every stock's day on the board chosen (strk), the most traded
    /// value first; a click on a column header ranks by that column.
    /// </summary>
    public partial class FrmStockRank : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private delegate void DelUpdateData(StockRankRespond data);

        private string board = "";
        /// <summary>
        /// Reference shared by the latest "l" and "s" requests. OnMessage drops replies with any
        /// other reference, so rows from a board already left never reach the grid.
        /// </summary>
        private string lastMsgRef = "";
        /// <summary>
        /// Set on close so OnMessage stops queueing updates to a form that is going away.
        /// </summary>
        private bool isDisposed = false;

        public FrmStockRank(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
            this.MdiParent = mdiParent;
        }

        private void FrmStockRank_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridStockRank);
            // The listener must be registered before the board is selected. Selecting it fires
            // cboBoard_SelectedIndexChanged, which sends the requests at once.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            cboBoard.SelectedItem = MsgConst.MSG_MARKET_TYPE_REGULAR;
        }

        private void FrmStockRank_FormClosed(object sender, FormClosedEventArgs e)
        {
            isDisposed = true;
            SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
            // GetRequest reads the board field, so this "u" request names the board last asked
            // for.
            MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("u", AppUtil.GenerateNumber()));
        }

        /// <summary>
        /// Leaves the board shown and asks for the one chosen.
        /// </summary>
        private void cboBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty only on the first selection, when there is no earlier board to leave. The "u"
            // request goes out before board is overwritten, so it names the old board.
            if (this.board.Length > 0)
            {
                MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("u", AppUtil.GenerateNumber()));
            }
            this.board = cboBoard.SelectedItem.ToString();
            gridStockRank.Rows.Clear();
            // A new reference for each board change, shared by both requests so OnMessage accepts
            // replies to either.
            this.lastMsgRef = AppUtil.GenerateNumber();
            MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("l", this.lastMsgRef));
            MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("s", this.lastMsgRef));
        }

        private string GetRequest(string reqType, string msgRef)
        {
            MarketInfoRequest request = new MarketInfoRequest();
            request.SetMessageRef(msgRef);
            request.SetReqCommand(MarketInfoRequest.RequestCommand.STOCK_RANK);
            request.SetReqType(reqType);
            request.SetUserReq(UserData.Instance.GetUserID());
            request.SetStock(MsgConst.MSG_FIELD_ALL);
            request.SetBoard(this.board);
            return request.MsgToString();
        }

        private void UpdateData(StockRankRespond data)
        {
            string stock = data.GetStock();
            // Rows are keyed by stock code, so a repeated reply for a stock refreshes its row
            // instead of adding another.
            iGRow row = gridStockRank.Rows.KeyExists(stock) ? gridStockRank.Rows[stock] : gridStockRank.Rows.Add();
            row.Key = stock;
            StockData stockData = StockTable.Instance.GetStock(stock);
            row.Cells["Stock"].Value = stock;
            row.Cells["Name"].Value = stockData == null ? "" : stockData.GetStockName();
            row.Cells["Prev"].Value = data.GetPrev();
            row.Cells["Last"].Value = data.GetLast();
            IGridHelper.SetIGVCellPositiveColor(row.Cells["Last"], data.GetPrev(), data.GetLast());
            row.Cells["Chg"].Value = data.GetChange();
            row.Cells["ChgPct"].Value = data.GetChangePersen();
            IGridHelper.SetIGVCellPositiveColor(row.Cells["Chg"], data.GetChange());
            IGridHelper.SetIGVCellPositiveColor(row.Cells["ChgPct"], data.GetChange());
            row.Cells["Freq"].Value = data.GetFreq();
            // Volume is divided by the stock's shares per lot; for example, 25,000 shares at 100
            // per lot shows 250.
            row.Cells["Lot"].Value = data.GetVol() / StockTable.Instance.GetSharePerLotFromStock(stock);
            row.Cells["Value"].Value = data.GetVal();
            // The Value-descending order is added only when no sort is set, so an order chosen by
            // a header click is kept. The grid is re-sorted after every update so the changed row
            // moves to its place.
            if (gridStockRank.SortObject.Count == 0)
            {
                gridStockRank.SortObject.Add("Value", iGSortOrder.Descending);
            }
            gridStockRank.Sort();
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            StockRankRespond rank = data as StockRankRespond;
            // IsHandleCreated is checked because BeginInvoke needs a window handle to post the
            // update to the UI thread.
            if (rank != null && rank.GetMsgRef() == this.lastMsgRef && !isDisposed && this.IsHandleCreated)
            {
                this.BeginInvoke(new DelUpdateData(this.UpdateData), rank);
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
                // Returning true marks Escape as handled so it goes no further.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
