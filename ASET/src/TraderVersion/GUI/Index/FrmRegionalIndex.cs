/*
 * Shows one grid row per regional index, keyed by its code, from the market gateway's
 * index-and-currency feed. On load the form registers itself as a market socket listener and then
 * sends an "l" request followed by an "s" request for all codes ("*"); on close it unregisters and
 * sends the same request with "u". Socket threads call OnMessage, which keeps only lines of the
 * regional index type and queues them on the UI thread with BeginInvoke. There UpdateData inserts
 * or updates the row. The isDisposed flag, set on close, stops further lines from being queued.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Message.Market.Response.Object;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Code.Utililty.Controls;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Index
{
    /// <summary>
    /// Quotes > Regional Indices: the world's stock indices from the news vendor's feed on the
    /// market gateway (icur; type 1.1, the rates being 1.2), each with its last value (field 73)
    /// and change (field 83).
    /// </summary>
    public partial class FrmRegionalIndex : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// This is compared with the response's own GetType() string, not with a System.Type;
        /// OnMessage drops lines of every other type.
        /// </summary>
        private const string REGIONAL_INDEX = "1.1";

        /// <summary>
        /// Lets UpdateData be queued on the UI thread through BeginInvoke.
        /// </summary>
        private delegate void DelUpdateData(RegionalIndexAndCurrencyRespond data);

        private string lastMsgRef = "";
        /// <summary>
        /// Set on the UI thread in FormClosed and read on socket threads in OnMessage.
        /// </summary>
        private bool isDisposed = false;

        public FrmRegionalIndex(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
            // Makes the form a child window of the given MDI parent.
            this.MdiParent = mdiParent;
        }

        private void FrmRegionalIndex_Load(object sender, EventArgs e)
        {
            // The selector is built for its effect on the grid; its reference is not kept.
            new ColumnSelector(gridRegionalIndex);
            // The listener is registered before the requests go out, so replies that arrive at
            // once already reach OnMessage.
            SocketEvent.Instance.AddEventListener(SocketConnType.Market, this);
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgIndexAndCurrency("l", "*", out this.lastMsgRef));
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgIndexAndCurrency("s", "*", out this.lastMsgRef));
        }

        private void FrmRegionalIndex_FormClosed(object sender, FormClosedEventArgs e)
        {
            isDisposed = true;
            // Unregistering comes first, so lines still arriving are no longer passed to this
            // form.
            SocketEvent.Instance.RemoveEventListener(SocketConnType.Market, this);
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgIndexAndCurrency("u", "*", out this.lastMsgRef));
        }

        private void UpdateData(RegionalIndexAndCurrencyRespond data)
        {
            string code = data.GetCode();
            // A code seen before updates its row in place and a new code appends a row. For
            // example, two lines for the same code leave one row holding the second line's values.
            iGRow row = gridRegionalIndex.Rows.KeyExists(code) ? gridRegionalIndex.Rows[code] : gridRegionalIndex.Rows.Add();
            row.Key = code;
            // Fields are read by string key, "83" for the change and "73" for the last value; the
            // change is parsed once because it also drives both colours below.
            double change = StringUtil.ToDouble(StringUtil.CastToString(data.GetFields()["83"]));
            row.Cells["Index"].Value = data.GetDescription().Trim();
            row.Cells["Last"].Value = StringUtil.ToDouble(StringUtil.CastToString(data.GetFields()["73"]));
            row.Cells["Chg"].Value = change;
            // Both cells are coloured by the sign of the change, so Last takes the change's colour
            // rather than a colour of its own.
            IGridHelper.SetIGVCellPositiveColor(row.Cells["Last"], change);
            IGridHelper.SetIGVCellPositiveColor(row.Cells["Chg"], change);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// The vendor's lines carry no reference: every regional index line is taken.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            RegionalIndexAndCurrencyRespond index = data as RegionalIndexAndCurrencyRespond;
            // BeginInvoke needs a created window handle, so lines that arrive before the form is
            // shown or after it closes are dropped.
            if (index != null && index.GetType() == REGIONAL_INDEX && !isDisposed && this.IsHandleCreated)
            {
                this.BeginInvoke(new DelUpdateData(this.UpdateData), index);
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
            // Escape closes the form; returning true marks the key as handled, so it is not
            // processed any further.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
