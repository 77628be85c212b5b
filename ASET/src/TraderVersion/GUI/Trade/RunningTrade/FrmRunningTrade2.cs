using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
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

namespace TraderVersion.GUI.Trade.RunningTrade
{
    /// <summary>
    /// The market's running trade (rntd): the day's trades and then each new one as it is done,
    /// newest on top, narrowed to a stock, a buying and a selling broker when those boxes are
    /// filled.
    /// </summary>
    public partial class FrmRunningTrade2 : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;

        /// <summary>
        /// Rows a grid shows; older trades drop off the bottom.
        /// </summary>
        internal const int MAX_ROWS = 200;

        /// <summary>
        /// Trades kept for a change of filter.
        /// </summary>
        internal const int MAX_TRADES = 5000;

        private delegate void DelRunningTrade(RunningTradeRespond data);

        private Form mdiParent;
        private string msg;
        private bool isDisposed = false;

        // The trades received, oldest first, and their numbers: a trade listed twice shows once.
        private List<RunningTradeRespond> trades = new List<RunningTradeRespond>();
        private HashSet<string> tradeNos = new HashSet<string>();

        public FrmRunningTrade2(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
        }

        /// <summary>
        /// Workspace filter: Stock ("(ALL)" for every stock), Buyer and Seller (XmlConst keys).
        /// </summary>
        public void SetSubscribeForm(Dictionary<string, string> dictionary)
        {
            foreach (KeyValuePair<string, string> entry in dictionary)
            {
                if (entry.Key.Equals("Stock"))
                {
                    txtStock.Text = entry.Value;
                }
                else if (entry.Key.Equals("Buyer"))
                {
                    txtBuyer.Text = entry.Value;
                }
                else if (entry.Key.Equals("Seller"))
                {
                    txtSeller.Text = entry.Value;
                }
            }
        }

        private void FrmRunningTrade2_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridRunningTrade);
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            msg = MarketMessageWrapper.GetRequestMsgRunningTrade("l", "*");
            MarketInfoConnection.Instance.WriteSocketData(msg);
            msg = MarketMessageWrapper.GetRequestMsgRunningTrade("s", "*");
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        private void FrmRunningTrade2_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                msg = MarketMessageWrapper.GetRequestMsgRunningTrade("u", "*");
                MarketInfoConnection.Instance.WriteSocketData(msg);
                SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
                isDisposed = true;
            }
            catch (Exception) { }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            ShowTrades(gridRunningTrade, trades, txtStock.Text, txtBuyer.Text, txtSeller.Text);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType) { }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            if (data.GetType() == typeof(RunningTradeRespond))
            {
                // BeginInvoke on a closed form throws, so late messages are dropped.
                if (isDisposed)
                    return;
                this.BeginInvoke(new DelRunningTrade(UpdateData), new object[] { data });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }

        #endregion

        private void UpdateData(RunningTradeRespond data)
        {
            if (!Keep(trades, tradeNos, data))
            {
                return;
            }
            if (Match(data, txtStock.Text, txtBuyer.Text, txtSeller.Text))
            {
                InsertRow(gridRunningTrade, data);
            }
        }

        #region Running trade grid

        /// <summary>
        /// Adds a trade not seen before to the kept trades; false for a trade already kept.
        /// </summary>
        internal static bool Keep(List<RunningTradeRespond> trades, HashSet<string> tradeNos, RunningTradeRespond data)
        {
            if (!tradeNos.Add(data.GetBoard() + "|" + data.GetTradeNo()))
            {
                return false;
            }
            trades.Add(data);
            if (trades.Count > MAX_TRADES)
            {
                trades.RemoveAt(0);
            }
            return true;
        }

        /// <summary>
        /// An empty box, "*" or "(ALL)" lets every stock or broker through; codes are compared
        /// without regard to case.
        /// </summary>
        internal static bool Match(RunningTradeRespond data, string stock, string buyer, string seller)
        {
            return MatchCode(stock, data.GetStock()) && MatchCode(buyer, data.GetBuyer()) && MatchCode(seller, data.GetSeller());
        }

        private static bool MatchCode(string filter, string code)
        {
            filter = filter.Trim();
            return filter.Length == 0 || filter == "*" || filter.Equals("(ALL)", StringComparison.OrdinalIgnoreCase)
                || filter.Equals(code, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Whether trade number a came after trade number b: the exchange numbers its trades in
        /// turn.
        /// </summary>
        private static bool After(string noA, string noB)
        {
            return noA.Length != noB.Length ? noA.Length > noB.Length : string.CompareOrdinal(noA, noB) > 0;
        }

        /// <summary>
        /// Puts a trade in its place, newest on top (two lists can come in over each other): the
        /// price coloured against the previous close (price less change), the volume in lots.
        /// </summary>
        internal static void InsertRow(iGrid grid, RunningTradeRespond data)
        {
            int index = 0;
            while (index < grid.Rows.Count && After((string)grid.Rows[index].Cells["TradeNo"].Value, data.GetTradeNo()))
            {
                index++;
            }
            if (index >= MAX_ROWS)
            {
                return;
            }
            iGRow row = grid.Rows.Insert(index);
            row.Cells["Time"].Value = data.GetTime();
            row.Cells["TradeNo"].Value = data.GetTradeNo();
            row.Cells["Code"].Value = data.GetStock();
            row.Cells["Board"].Value = data.GetBoard();
            IGridHelper.SetCellValueAndBackColor(row.Cells["Price"], data.GetPrice() - data.GetChg(), data.GetPrice(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.RELATIVE_TO_FIRST_VALUE);
            IGridHelper.SetCellValueAndBackColor(row.Cells["Chg"], data.GetChg(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE);
            row.Cells["Lot"].Value = data.GetVol() / StockTable.Instance.GetSharePerLotFromStock(data.GetStock());
            row.Cells["BuyerType"].Value = data.GetBuyerType();
            row.Cells["Buyer"].Value = data.GetBuyer();
            row.Cells["Seller"].Value = data.GetSeller();
            row.Cells["SellerType"].Value = data.GetSellerType();
            if (grid.Rows.Count > MAX_ROWS)
            {
                grid.Rows.RemoveAt(grid.Rows.Count - 1);
            }
        }

        /// <summary>
        /// Fills the grid again from the kept trades that pass the filter.
        /// </summary>
        internal static void ShowTrades(iGrid grid, List<RunningTradeRespond> trades, string stock, string buyer, string seller)
        {
            grid.BeginUpdate();
            grid.Rows.Clear();
            foreach (RunningTradeRespond data in trades)
            {
                if (Match(data, stock, buyer, seller))
                {
                    InsertRow(grid, data);
                }
            }
            grid.EndUpdate();
        }

        #endregion

        private void FrmRunningTrade2_LocationChanged(object sender, EventArgs e)
        {
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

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
