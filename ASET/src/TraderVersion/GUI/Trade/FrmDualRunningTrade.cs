/*
 * Shows live running trades in two grids fed by one market subscription, each grid with its own
 * stock, buyer and seller filter. On load it registers as a market listener and sends the "l" and
 * "s" requests for "*"; on close it sends "u" for "*" and unregisters. Incoming trades are moved
 * onto the UI thread, added to one shared store, and then inserted into each grid whose filter
 * matches. Editing a filter rebuilds that grid from the whole store, so earlier trades reappear
 * under the new filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TraderVersion.Code.Config;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utility;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.GUI.Trade.RunningTrade;
using TraderVersion.Message.Market.Response.Object;

namespace TraderVersion.GUI.Trade
{
    /// <summary>
    /// Two running trade panes side by side on one subscription, each with its own stock, buyer
    /// and seller filter.
    /// </summary>
    public partial class FrmDualRunningTrade : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private const ControlsColor.COLOR_MODE theme = ControlsColor.COLOR_MODE.Dark;

        private delegate void DelRunningTrade(RunningTradeRespond data);

        private Form mdiParent;
        private string msg;
        /// <summary>
        /// Set when the form closes and read in OnMessage, so trades that arrive late are not
        /// queued to a closed form.
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// Shared by both grids and never cleared by this form, so it keeps growing for as long as
        /// the form is open.
        /// </summary>
        private List<RunningTradeRespond> trades = new List<RunningTradeRespond>();
        /// <summary>
        /// Passed to FrmRunningTrade2.Keep together with trades, so the two must always be updated
        /// as a pair.
        /// </summary>
        private HashSet<string> tradeNos = new HashSet<string>();

        public FrmDualRunningTrade(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this, theme);
            this.mdiParent = mdiParent;
            this.MdiParent = this.mdiParent;
        }

        /// <summary>
        /// Workspace filter of the left pane: Stock ("(ALL)" for every stock), Buyer and Seller
        /// (XmlConst keys).
        /// </summary>
        public void SetSubscribeForm(Dictionary<string, string> dictionary)
        {
            // Only the left grid's filters are filled in here; unknown keys are ignored and the
            // right grid's filters stay as they were.
            foreach (KeyValuePair<string, string> entry in dictionary)
            {
                if (entry.Key.Equals("Stock"))
                {
                    txtStock1.Text = entry.Value;
                }
                else if (entry.Key.Equals("Buyer"))
                {
                    txtBuyer1.Text = entry.Value;
                }
                else if (entry.Key.Equals("Seller"))
                {
                    txtSeller1.Text = entry.Value;
                }
            }
        }

        private void FrmDualRunningTrade_Load(object sender, EventArgs e)
        {
            new ColumnSelector(gridRunningTrade1);
            new ColumnSelector(gridRunningTrade2);
            // The listener is added before the requests are written, so replies that arrive right
            // away still reach OnMessage.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            msg = MarketMessageWrapper.GetRequestMsgRunningTrade("l", "*");
            MarketInfoConnection.Instance.WriteSocketData(msg);
            msg = MarketMessageWrapper.GetRequestMsgRunningTrade("s", "*");
            MarketInfoConnection.Instance.WriteSocketData(msg);
        }

        private void FrmDualRunningTrade_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Any exception is swallowed so that closing the form always completes.
                msg = MarketMessageWrapper.GetRequestMsgRunningTrade("u", "*");
                MarketInfoConnection.Instance.WriteSocketData(msg);
                SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
                isDisposed = true;
            }
            catch (Exception) { }
        }

        private void txtFilter1_TextChanged(object sender, EventArgs e)
        {
            // Rebuilds the left grid from every stored trade, not only the ones that arrive after
            // this edit.
            FrmRunningTrade2.ShowTrades(gridRunningTrade1, trades, txtStock1.Text, txtBuyer1.Text, txtSeller1.Text);
        }

        private void txtFilter2_TextChanged(object sender, EventArgs e)
        {
            FrmRunningTrade2.ShowTrades(gridRunningTrade2, trades, txtStock2.Text, txtBuyer2.Text, txtSeller2.Text);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType) { }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data == null)
                return;

            // An exact type check, so subclasses of RunningTradeRespond are ignored.
            if (data.GetType() == typeof(RunningTradeRespond))
            {
                // BeginInvoke on a closed form throws, so late messages are dropped.
                if (isDisposed)
                    return;
                // BeginInvoke queues UpdateData onto the UI thread, so the shared store and both
                // grids are only changed there.
                this.BeginInvoke(new DelRunningTrade(UpdateData), new object[] { data });
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType) { }
        public void OnError(object data, SocketConnType sockType) { }

        #endregion

        private void UpdateData(RunningTradeRespond data)
        {
            // If Keep returns false, neither grid gets the trade.
            if (!FrmRunningTrade2.Keep(trades, tradeNos, data))
            {
                return;
            }
            // The checks are independent, so a trade that matches both filters goes into both
            // grids.
            if (FrmRunningTrade2.Match(data, txtStock1.Text, txtBuyer1.Text, txtSeller1.Text))
            {
                FrmRunningTrade2.InsertRow(gridRunningTrade1, data);
            }
            if (FrmRunningTrade2.Match(data, txtStock2.Text, txtBuyer2.Text, txtSeller2.Text))
            {
                FrmRunningTrade2.InsertRow(gridRunningTrade2, data);
            }
        }

        private void FrmDualRunningTrade_LocationChanged(object sender, EventArgs e)
        {
            if (AppSetting.SettingOrder.FormMagnify)
                FormUtil.MagnifyFormLocation(mdiParent, this);
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // Returning true marks Escape as handled, so it is not passed on to the focused
            // control.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
