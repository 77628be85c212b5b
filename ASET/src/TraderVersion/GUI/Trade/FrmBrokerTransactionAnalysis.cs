/*
 * Shows, stock by stock, what one broker bought and sold on one board, built from market socket
 * replies. ChangeBroker runs on Enter in the broker box, on a workspace filter, and on a board
 * change once the form has loaded. It sends the stop request for the old broker and board, clears
 * the grid, checks the code against BrokerTable and asks for the new pair. Subscribe and
 * Unsubscribe do nothing until Load sets isLoaded, so a broker set before Load is asked for by
 * Load itself. Replies reach OnMessage, are passed to the UI thread by BeginInvoke, and are drawn
 * by UpdateData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Config;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Data.Broker;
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
    /// One broker's trades on one board by stock (brta): what the broker bought and sold of each
    /// stock, net and in all.
    /// </summary>
    public partial class FrmBrokerTransactionAnalysis : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;

        private delegate void DelBrokerTransAna(BrokerTransactionAnalysisRespond data);

        private Form mdiParent;
        private string msg;
        /// <summary>
        /// Empty means no broker is asked for, and Subscribe and Unsubscribe then do nothing.
        /// </summary>
        private string broker = "";
        /// <summary>
        /// "RG" is used until a board is chosen, and again whenever the combo has no selection.
        /// </summary>
        private string board = "RG";
        /// <summary>
        /// Set in Load and cleared on close; it gates every request and the board-change handler.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Set once the listener is removed on close, so replies still arriving are not passed to
        /// BeginInvoke.
        /// </summary>
        private bool isDisposed = false;
        /// <summary>
        /// The label's starting colour, kept so ChangeBroker can restore it after the red not-found
        /// text.
        /// </summary>
        private Color nameColor;

        public FrmBrokerTransactionAnalysis(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.nameColor = lblBrokerName.ForeColor;
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
            // This fires SelectedIndexChanged, but isLoaded is still false, so nothing is asked.
            cboBoard.SelectedItem = board;
        }

        /// <summary>
        /// Workspace filter: Broker and Board (XmlConst keys).
        /// </summary>
        public void SetSubscribeForm(Dictionary<string, string> dictionary)
        {
            // A Board value the combo does not list is ignored and the current board stays;
            // ChangeBroker then runs once with both values.
            foreach (KeyValuePair<string, string> entry in dictionary)
            {
                if (entry.Key.Equals("Broker"))
                {
                    txtBroker.Text = entry.Value;
                }
                else if (entry.Key.Equals("Board") && cboBoard.Items.Contains(entry.Value))
                {
                    cboBoard.SelectedItem = entry.Value;
                }
            }
            ChangeBroker();
        }

        private void FrmBrokerTransactionAnalysis_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridBrokerTransAna);
            // The listener is added before Subscribe sends anything, so the first replies have
            // somewhere to go.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            isLoaded = true;
            Subscribe();
        }

        private void FrmBrokerTransactionAnalysis_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // This must come before isLoaded is cleared, because Unsubscribe sends nothing
                // once isLoaded is false.
                Unsubscribe();
                // The board box may still change while the form is taken down; nothing is asked
                // after this.
                isLoaded = false;
                SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
                isDisposed = true;
            }
            catch (Exception) { }
        }

        private void txtBroker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ChangeBroker();
            }
        }

        private void cboBoard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
            {
                ChangeBroker();
            }
        }

        /// <summary>
        /// Clears the stocks shown and asks for the broker in the box; an unknown code is reported
        /// beside the box and nothing is asked.
        /// </summary>
        private void ChangeBroker()
        {
            // Input is trimmed and upper-cased, so " ab " looks up "AB".
            string newBroker = txtBroker.Text.Trim().ToUpper();
            // Unsubscribe reads the old broker and board fields, so it must run before the next
            // two lines replace them.
            Unsubscribe();
            broker = "";
            // The board is read even when the broker turns out empty or unknown, so the field
            // always follows the combo.
            board = cboBoard.SelectedItem == null ? "RG" : cboBoard.SelectedItem.ToString();
            gridBrokerTransAna.Rows.Clear();
            this.Text = "Broker Transaction Analysis";
            lblBrokerName.ForeColor = nameColor;
            lblBrokerName.Text = "";
            if (newBroker.Length == 0)
            {
                return;
            }

            BrokerData data = BrokerTable.Instance.GetBroker(newBroker);
            // On an unknown code the broker stays empty, so later replies and board changes ask
            // for nothing until a valid code is entered.
            if (data == null)
            {
                lblBrokerName.ForeColor = Color.Red;
                lblBrokerName.Text = "Broker code not found";
                return;
            }
            broker = newBroker;
            lblBrokerName.Text = data.GetBrokerName();
            this.Text = "Broker Transaction Analysis - " + broker;
            Subscribe();
        }

        private void Subscribe()
        {
            if (!isLoaded || broker.Length == 0)
            {
                return;
            }
            // Two requests for the same pair go out, first "l" and then "s"; msg only keeps the
            // last text built.
            msg = MarketMessageWrapper.GetRequestMsgBrokerTransAna("l", broker, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
            msg = MarketMessageWrapper.GetRequestMsgBrokerTransAna("s", broker, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        private void Unsubscribe()
        {
            if (!isLoaded || broker.Length == 0)
            {
                return;
            }
            msg = MarketMessageWrapper.GetRequestMsgBrokerTransAna("u", broker, board);
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType) { }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            // The type must match exactly; other message types are ignored here.
            if (data.GetType() == typeof(BrokerTransactionAnalysisRespond))
            {
                // BeginInvoke on a closed form throws, so late messages are dropped.
                if (isDisposed)
                    return;
                this.BeginInvoke(new DelBrokerTransAna(UpdateData), new object[] { data });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }

        #endregion

        /// <summary>
        /// One row per stock, replaced by each later reply on it. Volumes in lots of that stock;
        /// net and total lots from the bought and sold volume.
        /// </summary>
        private void UpdateData(BrokerTransactionAnalysisRespond data)
        {
            // Replies for a pair no longer shown, such as ones already sent before a change, are
            // dropped.
            if (data.GetBrokerCode() != broker || data.GetBoardCode() != board)
            {
                return;
            }
            string stock = data.GetStockCode();
            // Every lot column divides a volume by this count. For example, with 100 shares per
            // lot, 2,500 bought and 1,000 sold give BLot 25, SLot 10, NLot 15 and TLot 35.
            int shares = StockTable.Instance.GetSharePerLotFromStock(stock);
            // Rows are keyed by stock code, so a later reply for a stock overwrites its row
            // instead of adding a second one.
            iGRow row = gridBrokerTransAna.Rows.KeyExists(stock) ? gridBrokerTransAna.Rows[stock] : gridBrokerTransAna.Rows.Add(stock);
            row.Cells["Stock"].Value = stock;
            row.Cells["BFreq"].Value = data.GetBuyFreq();
            row.Cells["BLot"].Value = data.GetBuyVolume() / shares;
            row.Cells["BVal"].Value = data.GetBuyValue();
            row.Cells["BAvg"].Value = data.GetBuyAveragePrice();
            row.Cells["SFreq"].Value = data.GetSellFreq();
            row.Cells["SLot"].Value = data.GetSellVolume() / shares;
            row.Cells["SVal"].Value = data.GetSellValue();
            row.Cells["SAvg"].Value = data.GetSellAveragePrice();
            // Net lots and net value go through IGridHelper with the POSITIVE style; the other
            // cells are plain values.
            IGridHelper.SetCellValueAndBackColor(row.Cells["NLot"], (data.GetBuyVolume() - data.GetSellVolume()) / shares, ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE);
            IGridHelper.SetCellValueAndBackColor(row.Cells["NVal"], data.GetnValue(), ControlsColor.CELLSTYLE_FORECOLOR_TYPE.POSITIVE);
            row.Cells["TLot"].Value = (data.GetBuyVolume() + data.GetSellVolume()) / shares;
            row.Cells["TVal"].Value = data.GetTotalValue();
        }

        private void FrmBrokerTransactionAnalysis_LocationChanged(object sender, EventArgs e)
        {
            // The form is only repositioned against the parent when the FormMagnify setting is on.
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Escape closes the form, which runs the same close steps as any other close.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
