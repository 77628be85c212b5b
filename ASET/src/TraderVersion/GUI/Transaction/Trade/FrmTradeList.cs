/*
 * Shows the day's trades in a grid and keeps a process-wide store of every trade message, keyed by
 * trade ID. When the form is built it subscribes to the transaction socket, styles the grid and
 * sends a trade-list request. Each TradeListRespond from OnMessage is first written to allData by
 * KeepTrade under a lock. If the window has a handle, the trade is then queued with BeginInvoke to
 * UpdateData on the UI thread, which adds, overwrites or removes the row keyed by the same trade
 * ID. Load replays the store for trades that arrived before the handle existed, Detail groups a
 * snapshot of the store, and closing the form unsubscribes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;

namespace TraderVersion.GUI.Transaction.Trade
{
    /// <summary>
    /// Today's trades ("tdlr") with the ones the gateway pushes as orders match. Every trade is
    /// also kept in allData from login to logout, which the net summary and top clients forms read.
    /// </summary>
    public partial class FrmTradeList : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// The day's trades by trade ID, shared by every form; lock it while writing or copying.
        /// </summary>
        public static Dictionary<string, TradeListRespond> allData = new Dictionary<string, TradeListRespond>();

        /// <summary>
        /// Signature used with BeginInvoke to run UpdateData on the UI thread with one trade.
        /// </summary>
        private delegate void DelUpdateData(TradeListRespond obj);

        /// <summary>
        /// The MDI parent is set before FirstLoad, so the listener is registered and the request
        /// sent while the form is still being built. Answers that arrive before the window handle
        /// exists are stored only, and Load draws them later.
        /// </summary>
        public FrmTradeList(Form mdiParent)
            : base()
        {
            InitializeComponent();

            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.LIGHT);
            this.MdiParent = mdiParent;
            FirstLoad();
        }

        /// <summary>
        /// Only the rows are cleared, not allData, so the answers re-enter the store through
        /// KeepTrade and overwrite entries by trade ID, while UpdateData re-adds every row to the
        /// empty grid.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            gridTradeList.Rows.Clear();
            RequestTradeList();
        }

        /// <summary>
        /// The trade recap of the day's trades, grouped by client account, stock, side and price.
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            // A copy is taken under the lock, so the grouping below neither holds the lock nor
            // enumerates a dictionary the socket side may be changing.
            List<TradeListRespond> trades;
            lock (allData)
            {
                trades = allData.Values.ToList();
            }
            // Nesting order is client, stock, side, price, and a null client name is grouped under
            // "". For example, two buys of one stock by one client at 1000 end up in the same list
            // at grouped[client][stock][side][1000].
            Dictionary<string, Dictionary<string, Dictionary<int, Dictionary<double, List<TradeListRespond>>>>> grouped = trades
                .GroupBy(t => t.GetFieldData().GetClientAccName() ?? "")
                .ToDictionary(a => a.Key, a => a.GroupBy(t => t.GetFieldData().GetStock())
                    .ToDictionary(s => s.Key, s => s.GroupBy(t => t.GetFieldData().GetSide())
                        .ToDictionary(d => d.Key, d => d.GroupBy(t => t.GetFieldData().GetPrice())
                            .ToDictionary(p => p.Key, p => p.ToList()))));
            new FrmTradeListDetail(this.MdiParent, grouped).Show();
        }

        /// <summary>
        /// One style object is shared by Price, Lot and Value: right aligned, with thousands
        /// separators and no decimal places shown.
        /// </summary>
        private void ApplyGridStyle()
        {
            iGCellStyle styleNumber = new iGCellStyle();
            styleNumber.FormatString = "{0:n0}";
            styleNumber.TextAlign = iGContentAlignment.MiddleRight;
            gridTradeList.Cols["Price"].CellStyle = styleNumber;
            gridTradeList.Cols["Lot"].CellStyle = styleNumber;
            gridTradeList.Cols["Value"].CellStyle = styleNumber;
            // Runs after the shared style is assigned, so ReadOnly also lands on that shared style
            // through each of the three number columns.
            foreach (iGCol col in gridTradeList.Cols)
            {
                col.CellStyle.ReadOnly = iGBool.True;
            }
        }

        /// <summary>
        /// Order ID "0" asks for the trades of every order.
        /// </summary>
        public static void RequestTradeList()
        {
            // Builds the request from a generated message reference, the current user and type
            // "r", then writes it to the socket without waiting; the answers come back later as
            // TradeListRespond messages through OnMessage.
            TradeListRequest objReq = new TradeListRequest();
            objReq.SetMsgRef(AppUtil.GenerateNumber());
            objReq.SetUserRequest(UserData.Instance.GetUserID());
            objReq.SetRequestType("r");
            TradeListRequestField field = new TradeListRequestField();
            field.SetOrderID("0");
            objReq.SetFieldData(field);
            TransactionConnection.Instance.WriteSocketData(objReq.MsgToString());
        }

        /// <summary>
        /// Takes a trade answer or push into allData; the main window calls it for every one from
        /// login to logout, whether or not a list window is open.
        /// </summary>
        public static void KeepTrade(TradeListRespond trade)
        {
            lock (allData)
            {
                // A DELETE for a trade ID that is not stored does nothing, because
                // Dictionary.Remove just returns false.
                if (trade.GetResponseType() == TransactionMessage.ResponseFlagType.DELETE)
                {
                    allData.Remove(trade.GetFieldData().GetTradeID());
                }
                else
                {
                    // Any other response type inserts or replaces, so the last message received
                    // for a trade ID wins.
                    allData[trade.GetFieldData().GetTradeID()] = trade;
                }
            }
        }

        private void FirstLoad()
        {
            // The listener is added before the request is sent, so this form cannot miss the
            // answers to its own request.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            ApplyGridStyle();
            RequestTradeList();
            new Code.Utililty.ColumnSelector.ColumnSelector(gridTradeList);
        }

        /// <summary>
        /// Runs on the UI thread; the trade ID is both the store key and the grid row key, which
        /// keeps the grid and allData in step.
        /// </summary>
        private void UpdateData(TradeListRespond data)
        {
            TradeListRespondField field = data.GetFieldData();
            string key = field.GetTradeID();
            if (data.GetResponseType() == TransactionMessage.ResponseFlagType.DELETE)
            {
                if (gridTradeList.Rows.KeyExists(key))
                {
                    gridTradeList.Rows.RemoveAt(gridTradeList.Rows[key].Index);
                }
                return;
            }
            // The row is looked up by trade ID, so repeated messages for one trade update the same
            // row instead of adding another.
            iGRow row = gridTradeList.Rows.KeyExists(key) ? gridTradeList.Rows[key] : gridTradeList.Rows.Add();
            int lot = StockTable.Instance.GetSharePerLotFromStock(field.GetStock());
            row.Cells["TradeID"].Value = key;
            row.Cells["Time"].Value = field.GetTradeTime();
            row.Cells["JATS"].Value = field.GetJatsTradeNo();
            row.Cells["OrderID"].Value = field.GetOrderID();
            row.Cells["Client"].Value = field.GetClientAccName();
            row.Cells["BS"].Value = MsgConst.TradeBSType.GetTradeBSTypeText(field.GetSide());
            row.Cells["Stock"].Value = field.GetStock();
            row.Cells["Board"].Value = field.GetBoardCode();
            row.Cells["Price"].Value = field.GetPrice();
            // Lot divides the share quantity by the stock's shares per lot: 500 shares at 100 per
            // lot shows 5.
            row.Cells["Lot"].Value = field.GetQtyShares() / lot;
            // Value multiplies price by shares, not by lots: 500 shares at 1,000 gives 500,000.
            row.Cells["Value"].Value = field.GetPrice() * field.GetQtyShares();
            // Setting the key after the cells are filled lets later updates and deletes find a
            // newly added row through KeyExists.
            row.Key = key;
            IGridHelper.SetRowForeColorByBSType(row, field.GetSide());
        }

        private void FrmTradeList_Load(object sender, EventArgs e)
        {
            // What arrived before the window had a handle is in the shared store only.
            List<TradeListRespond> trades;
            lock (allData)
            {
                trades = allData.Values.ToList();
            }
            // UpdateData overwrites by key, so a trade that also comes in through a queued
            // BeginInvoke still shows as one row.
            trades.ForEach(UpdateData);
        }

        /// <summary>
        /// Removing the listener stops messages to the closed form; allData keeps being filled by
        /// other callers of KeepTrade.
        /// </summary>
        private void FrmTradeList_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        /// <summary>
        /// Maximizing inside the MDI parent is undone and turned into a toggle of Dock between None
        /// and Fill, so each maximize flips the docking.
        /// </summary>
        private void FrmTradeList_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.Dock = this.Dock == DockStyle.None ? DockStyle.Fill : DockStyle.None;
            }
        }

        #region IGeneralSocket Members

        /// <summary>
        /// The connection events required by IGeneralSocket are ignored by this form.
        /// </summary>
        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            // Exact type match: other message types, and any subclass of TradeListRespond, are
            // ignored here and never reach KeepTrade from this form.
            if (data == null || data.GetType() != typeof(TradeListRespond))
            {
                return;
            }
            TradeListRespond trade = (TradeListRespond)data;
            KeepTrade(trade);
            // BeginInvoke needs a window handle and an undisposed form; without them the trade is
            // still stored and appears when Load replays the store.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // BeginInvoke queues the update instead of waiting for it, so the socket side is
                // not blocked by the grid; the trade is passed as the single argument.
                this.BeginInvoke(new DelUpdateData(UpdateData), new object[] { trade });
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
