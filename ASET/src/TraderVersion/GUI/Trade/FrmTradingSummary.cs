/*
 * Shows a live trading summary in two grids: one row per board plus a market-wide total, and buy,
 * sell, total and net rows for foreign and domestic investors. On load the form registers as a
 * market socket listener and sends two summary requests, "l" then "s"; on close it unregisters and
 * sends a "u" request. Replies arrive through OnMessage, which uses BeginInvoke to hand them to
 * UpdateData on the UI thread. The isDisposed flag, set on close, stops later replies from being
 * queued for the form.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.GUI.Trade
{
    /// <summary>
    /// Trade > Trading Summary: the day's volume, value and frequency of each board and of the
    /// whole market (trsm), and the foreign and domestic investors' buying, selling, total and
    /// net.
    /// </summary>
    public partial class FrmTradingSummary : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Row key and label of the whole-market row. UpdateData removes and re-adds it so that it
        /// stays the last row of gridBoard.
        /// </summary>
        private const string ALL_BOARDS = "Total";

        private delegate void DelUpdateData(TradingSummaryRespond data);

        /// <summary>
        /// Set in FormClosed before the listener is removed, so that a reply arriving during the
        /// close is not invoked onto a closed form.
        /// </summary>
        private bool isDisposed = false;

        public FrmTradingSummary(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
            this.MdiParent = mdiParent;
        }

        private void FrmTradingSummary_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridBoard);
            new ColumnSelector(gridInvestor);
            // The listener is added before the requests are written, so no reply can arrive before
            // the form is listening.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgTradingSummary("l", MsgConst.MSG_FIELD_ALL));
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgTradingSummary("s", MsgConst.MSG_FIELD_ALL));
        }

        private void FrmTradingSummary_FormClosed(object sender, FormClosedEventArgs e)
        {
            isDisposed = true;
            SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgTradingSummary("u", MsgConst.MSG_FIELD_ALL));
        }

        private static void SetRow(iGrid grid, string key, long volume, long value, long freq)
        {
            // Upsert by key: an existing row is overwritten in place, otherwise a new row is
            // appended. The key and first cell are always set to the key, so the row label equals
            // its key.
            iGRow row = grid.Rows.KeyExists(key) ? grid.Rows[key] : grid.Rows.Add();
            row.Key = key;
            row.Cells[0].Value = key;
            row.Cells["Volume"].Value = volume;
            row.Cells["Value"].Value = value;
            row.Cells["Freq"].Value = freq;
        }

        /// <summary>
        /// Each reply holds one board, and the whole market's figures, which stay last.
        /// </summary>
        private void UpdateData(TradingSummaryRespond data)
        {
            // Removing the total first means the board row added next lands above it, and the
            // total is then appended again at the end. For example, rows A and Total, followed by
            // a reply for B, give A, B, Total.
            if (gridBoard.Rows.KeyExists(ALL_BOARDS))
            {
                gridBoard.Rows.RemoveAt(ALL_BOARDS);
            }
            SetRow(gridBoard, data.GetBoardCode(), data.GetVolume(), data.GetValue(), data.GetFreq());
            SetRow(gridBoard, ALL_BOARDS, data.GetAllVolume(), data.GetAllValue(), data.GetAllFreq());
            SetRow(gridInvestor, "Foreign Buy", data.GetAllForeignBuyVol(), data.GetAllForeignBuyVal(), data.GetAllForeignBuyFreq());
            SetRow(gridInvestor, "Foreign Sell", data.GetAllForeignSellVol(), data.GetAllForeignSellVal(), data.GetAllForeignSellFreq());
            SetRow(gridInvestor, "Foreign Total", data.GetAllForeignTotalVol(), data.GetAllForeignTotalVal(), data.GetAllForeignTotalFreq());
            SetRow(gridInvestor, "Foreign Net", data.GetAllForeignNetVol(), data.GetAllForeignNetVal(), data.GetAllForeignNetFreq());
            SetRow(gridInvestor, "Domestic Buy", data.GetAllDomesticBuyVol(), data.GetAllDomesticBuyVal(), data.GetAllDomesticBuyFreq());
            SetRow(gridInvestor, "Domestic Sell", data.GetAllDomesticSellVol(), data.GetAllDomesticSellVal(), data.GetAllDomesticSellFreq());
            SetRow(gridInvestor, "Domestic Total", data.GetAllDomesticTotalVol(), data.GetAllDomesticTotalVal(), data.GetAllDomesticTotalFreq());
            SetRow(gridInvestor, "Domestic Net", data.GetAllDomesticNetVol(), data.GetAllDomesticNetVal(), data.GetAllDomesticNetFreq());
            foreach (string net in new[] { "Foreign Net", "Domestic Net" })
            {
                IGridHelper.SetIGVCellPositiveColor(gridInvestor.Rows[net].Cells["Value"], Convert.ToDouble(gridInvestor.Rows[net].Cells["Value"].Value));
            }
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            TradingSummaryRespond summary = data as TradingSummaryRespond;
            // The cast yields null for other message types, and those are dropped. BeginInvoke
            // needs a window handle, so replies that come before the handle exists are skipped.
            if (summary != null && !isDisposed && this.IsHandleCreated)
            {
                this.BeginInvoke(new DelUpdateData(this.UpdateData), summary);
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
            // Escape closes the form, which runs the FormClosed cleanup. Returning true marks the
            // key as handled.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
