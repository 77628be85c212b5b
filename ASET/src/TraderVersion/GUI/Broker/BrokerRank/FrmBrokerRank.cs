/*
 * Shows each broker's traded, bought, sold and net value for one board, largest total value first,
 * and keeps the grid current from market socket pushes. Choosing a board sends a "u" request for
 * the board shown before, then an "l" and an "s" request that share one fresh message reference.
 * OnMessage drops any response carrying another reference, so late replies for an earlier board
 * never reach the grid, and posts the rest to the window's thread. Closing sends a final "u"
 * request and stops listening.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.Broker;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.Message.Market.Request.Object;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.GUI.Broker.BrokerRank
{
    /// <summary>
    /// Ranking > Broker Ranking: what each broker bought and sold today, the largest value first;
    /// the regular market (brrk) or another board or all boards (brra), as chosen.
    /// </summary>
    public partial class FrmBrokerRank : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Lets OnMessage post UpdateData to the window's thread through BeginInvoke.
        /// </summary>
        private delegate void DelUpdateData(BrokerRankRespond data);

        /// <summary>
        /// Empty until the first board is chosen, which is how cboBoard_SelectedIndexChanged knows
        /// there is no earlier board to send "u" for.
        /// </summary>
        private string board = "";
        /// <summary>
        /// The reference of the current board's requests; only responses carrying it are shown.
        /// </summary>
        private string lastMsgRef = "";
        /// <summary>
        /// Set on close so that pushes still arriving are no longer posted to a closed window.
        /// </summary>
        private bool isDisposed = false;

        public FrmBrokerRank(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
            this.MdiParent = mdiParent;
        }

        private void FrmBrokerRank_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridBrokerRank);
            // The listener is added before the board is chosen below, so replies to the first
            // requests are not missed.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            // Setting the item raises SelectedIndexChanged, which sends the first requests; no
            // separate request is needed here.
            cboBoard.SelectedItem = MsgConst.MSG_MARKET_TYPE_REGULAR;
        }

        private void FrmBrokerRank_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Set before the listener is removed, so a message that arrives in between is already
            // ignored.
            isDisposed = true;
            SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
            // Sent while board still holds the board shown, since GetRequest builds the message
            // from it.
            MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("u", AppUtil.GenerateNumber()));
        }

        private void cboBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "u" request must go out before board changes, because GetRequest reads the
            // command and board from it.
            if (this.board.Length > 0)
            {
                MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("u", AppUtil.GenerateNumber()));
            }
            this.board = cboBoard.SelectedItem.ToString();
            // Rows of the earlier board are cleared; the new board's rows are rebuilt from its
            // responses.
            gridBrokerRank.Rows.Clear();
            // Both requests below share this reference, so responses to either pass the filter in
            // OnMessage.
            this.lastMsgRef = AppUtil.GenerateNumber();
            MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("l", this.lastMsgRef));
            MarketInfoConnection.Instance.WriteSocketData(this.GetRequest("s", this.lastMsgRef));
        }

        /// <summary>
        /// The regular market has a ranking of its own; the other boards and all of them together
        /// come from the ranking of all boards.
        /// </summary>
        private string GetRequest(string reqType, string msgRef)
        {
            MarketInfoRequest request = new MarketInfoRequest();
            request.SetMessageRef(msgRef);
            // For example "RG" sends BROKER_RANK_REGULAR, while "TN" or "ALL" send BROKER_RANK_ALL
            // with that board in the board field.
            request.SetReqCommand(this.board == MsgConst.MSG_MARKET_TYPE_REGULAR ? MarketInfoRequest.RequestCommand.BROKER_RANK_REGULAR
                : MarketInfoRequest.RequestCommand.BROKER_RANK_ALL);
            request.SetReqType(reqType);
            request.SetUserReq(UserData.Instance.GetUserID());
            // The broker field asks for all brokers, not one.
            request.SetBrokerCode(MsgConst.MSG_FIELD_ALL);
            request.SetBoard(this.board);
            return request.MsgToString();
        }

        private void UpdateData(BrokerRankRespond data)
        {
            string broker = data.GetBrokerCode();
            // Rows are keyed by broker code, so a repeated update for a broker overwrites its row
            // instead of adding another.
            iGRow row = gridBrokerRank.Rows.KeyExists(broker) ? gridBrokerRank.Rows[broker] : gridBrokerRank.Rows.Add();
            row.Key = broker;
            BrokerData brokerData = BrokerTable.Instance.GetBroker(broker);
            row.Cells["Broker"].Value = broker;
            // A broker code missing from BrokerTable gets an empty name rather than failing.
            row.Cells["Name"].Value = brokerData == null ? "" : brokerData.GetBrokerName();
            row.Cells["TValue"].Value = data.GetTotalValue();
            row.Cells["TVolume"].Value = data.GetTotalVolume();
            row.Cells["TFreq"].Value = data.GetTotalFreq();
            row.Cells["BValue"].Value = data.GetBuyerValue();
            row.Cells["SValue"].Value = data.GetSellerValue();
            row.Cells["NValue"].Value = data.GetNettValue();
            // The net value cell is coloured by its sign through the helper.
            IGridHelper.SetIGVCellPositiveColor(row.Cells["NValue"], data.GetNettValue());
            // The total value descending order is set only while no sort order exists, so an order
            // already in place is kept.
            if (gridBrokerRank.SortObject.Count == 0)
            {
                gridBrokerRank.SortObject.Add("TValue", iGSortOrder.Descending);
            }
            // Sorting after each update keeps the ranking in order as values change.
            gridBrokerRank.Sort();
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            BrokerRankRespond rank = data as BrokerRankRespond;
            // Drops responses of other types, of an earlier reference, or arriving after close;
            // BeginInvoke also needs a created window handle.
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
            // Escape closes the window; returning true marks the key as handled.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
