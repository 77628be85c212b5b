/*
 * Keeps a grid of the stocks in one index code, one row per stock, refreshed from market messages.
 * On Load it registers for market socket messages and sends two fixed-list requests for the code,
 * of types "l" and then "s", under one fresh reference. OnMessage passes on only FixedListRespond
 * rows carrying that reference and hands each to UpdateData on the UI thread, which adds or
 * refreshes that stock's row. On close the form stops listening and sends a "u" request for the
 * same code under a new reference.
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

namespace TraderVersion.GUI.Quote.StockListByGroup
{
    /// <summary>
    /// Quotes > Stock By Group, Stock By Sector, Stock By Board, Warrant and Right: the stocks of
    /// one index, sector, board or list (the fixed list, idxl) with the day's prices. The menu
    /// item gives the code (MsgConst.IndexCodeList).
    /// </summary>
    public partial class FrmStockListByGroup : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Signature used with BeginInvoke to run UpdateData on the UI thread.
        /// </summary>
        private delegate void DelUpdateData(FixedListRespond data);

        /// <summary>
        /// Fixed at construction; every request this form sends carries it.
        /// </summary>
        private readonly string indexCode;
        /// <summary>
        /// Shared by both Load requests. Rows under any other reference, such as another list
        /// window's, are dropped.
        /// </summary>
        private string lastMsgRef = "";
        /// <summary>
        /// Set in FormClosed so that messages still arriving are not posted to a closing form.
        /// </summary>
        private bool isDisposed = false;

        public FrmStockListByGroup(Form mdiParent, string indexCode)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
            this.MdiParent = mdiParent;
            this.indexCode = indexCode;
            string name = MsgConst.IndexCodeList.GetIndexCodeDes(indexCode);
            // When the code has no description, the title falls back to the code itself.
            this.Text = "Stock List - " + (name.Length == 0 ? indexCode : name);
        }

        private void FrmStockListByGroup_Load(object sender, EventArgs e)
        {
            // The selector is attached to the grid; the object is not kept in a field.
            new ColumnSelector(gridStockList);
            // Registered before the requests go out, so no reply can arrive unheard.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            // Generated before either request, so the "l" and "s" requests share it and their
            // replies both match.
            this.lastMsgRef = AppUtil.GenerateNumber();
            MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("l", this.lastMsgRef));
            MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("s", this.lastMsgRef));
        }

        private void FrmStockListByGroup_FormClosed(object sender, FormClosedEventArgs e)
        {
            isDisposed = true;
            SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
            // Listening stops before this request is written, so any reply to it is not handled;
            // it uses a new reference rather than lastMsgRef.
            MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("u", AppUtil.GenerateNumber()));
        }

        /// <summary>
        /// The fixed list request of the code; its rows come back under the request's reference,
        /// which tells them from another list's.
        /// </summary>
        private string GetRequest(string reqType, string msgRef)
        {
            // Only the type and reference differ between the Load and close requests; the user ID
            // and index code are always the same.
            MarketInfoRequest request = new MarketInfoRequest();
            request.SetMessageRef(msgRef);
            request.SetReqCommand(MarketInfoRequest.RequestCommand.FIXED_LIST);
            request.SetReqType(reqType);
            request.SetUserReq(UserData.Instance.GetUserID());
            request.SetIndexCode(this.indexCode);
            return request.MsgToString();
        }

        /// <summary>
        /// One row a stock, its last price and change coloured against the previous close.
        /// </summary>
        private void UpdateData(FixedListRespond data)
        {
            string stock = data.GetStock();
            // Rows are keyed by stock code, so a later update for the same stock overwrites its
            // row instead of adding a duplicate.
            iGRow row = gridStockList.Rows.KeyExists(stock) ? gridStockList.Rows[stock] : gridStockList.Rows.Add();
            row.Key = stock;
            StockData stockData = StockTable.Instance.GetStock(stock);
            row.Cells["Stock"].Value = stock;
            // Name stays blank when the stock is not in the stock table.
            row.Cells["Name"].Value = stockData == null ? "" : stockData.GetStockName();
            row.Cells["Prev"].Value = data.GetPrev();
            row.Cells["Last"].Value = data.GetLast();
            // Last is coloured by comparing it with the previous close.
            IGridHelper.SetIGVCellPositiveColor(row.Cells["Last"], data.GetPrev(), data.GetLast());
            row.Cells["Chg"].Value = data.GetChange();
            // Percent is change times 100 divided by the previous close, rounded to 2 places;
            // change 50 on a previous close of 1000 gives 5. A previous close of 0 gives 0 instead
            // of dividing by zero.
            row.Cells["ChgPct"].Value = data.GetPrev() == 0 ? 0 : Math.Round(data.GetChange() * 100 / data.GetPrev(), 2);
            // Chg and % are coloured by the sign of the change alone.
            IGridHelper.SetIGVCellPositiveColor(row.Cells["Chg"], data.GetChange());
            IGridHelper.SetIGVCellPositiveColor(row.Cells["ChgPct"], data.GetChange());
            row.Cells["Open"].Value = data.GetOpen();
            row.Cells["High"].Value = data.GetHigh();
            row.Cells["Low"].Value = data.GetLow();
            row.Cells["Freq"].Value = data.GetTFreq();
            row.Cells["Value"].Value = data.GetTVal();
            row.Cells["Bid"].Value = data.GetBid();
            row.Cells["Offer"].Value = data.GetOffer();
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            FixedListRespond row = data as FixedListRespond;
            // Guards against posting to a closed form or one whose window does not exist yet,
            // since BeginInvoke needs a live handle.
            if (row != null && row.GetMsgRef() == this.lastMsgRef && !isDisposed && this.IsHandleCreated)
            {
                this.BeginInvoke(new DelUpdateData(this.UpdateData), row);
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
            // Escape closes the form, and returning true keeps the key from the focused control.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
