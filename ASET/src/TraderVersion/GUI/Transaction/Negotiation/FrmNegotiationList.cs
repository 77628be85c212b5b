using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvteRio.Windows.iGridLib;
using SyreFen.Properties;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utility;
using TraderVersion.Code.Utility.Trade;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Consts;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.Negotiation
{
    /// <summary>
    /// Today's negotiated deals of the user's accounts, one row per deal, kept up to date from the
    /// gateway's pushes. Amend opens FrmNegDealAmend for the selected deal.
    /// </summary>
    public partial class FrmNegotiationList : XtraForm, IGeneralSocket
    {
        private delegate void DelUpdateData(NegDealListRespond obj);

        /// <summary>
        /// The last data of each deal, by NegDealID, for the amend and confirm forms.
        /// </summary>
        private readonly Dictionary<string, NegDealListRespondField> deals = new Dictionary<string, NegDealListRespondField>();

        public FrmNegotiationList(Form mdiParent)
        {
            InitializeComponent();

            this.Icon = Resources.Icon;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            this.MdiParent = mdiParent;
        }

        private void FrmNegotiationList_Load(object sender, EventArgs e)
        {
            foreach (iGCol col in gridNegDeal.Cols)
            {
                col.CellStyle.ReadOnly = iGBool.True;
            }
            new Code.Utililty.ColumnSelector.ColumnSelector(gridNegDeal);

            // The listener is registered before the first request, so no answer goes unheard.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            RequestNegDealList();
        }

        #region MyMethod

        private void RequestNegDealList()
        {
            NegDealListRequest request = new NegDealListRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            request.SetFieldData(new NegDealListRequestField());
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        /// <summary>
        /// The deal of the current row, or null when no row is selected.
        /// </summary>
        public NegDealListRespondField GetSelectedDeal()
        {
            iGRow row = gridNegDeal.CurRow;
            NegDealListRespondField deal = null;
            if (row != null)
            {
                this.deals.TryGetValue(StringUtil.CastToString(row.Cells["NegDealID"].Value), out deal);
            }
            return deal;
        }

        /// <summary>
        /// The selected deal when it still waits for confirmation (deal status 0), else null; the
        /// main window opens FrmNegDealConfirm with it.
        /// </summary>
        public NegDealListRespondField GetSelectedDealToConfirm()
        {
            NegDealListRespondField deal = GetSelectedDeal();
            return deal != null && deal.GetDealStatus() == "0" ? deal : null;
        }

        #endregion

        #region EventHandle

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The list answers one deal a row, so the grid is emptied first.
            gridNegDeal.Rows.Clear();
            this.deals.Clear();
            RequestNegDealList();
        }

        /// <summary>
        /// A deal can be amended while its status would let an order be amended: not once it is
        /// matched or withdrawn.
        /// </summary>
        private void btnAmend_Click(object sender, EventArgs e)
        {
            NegDealListRespondField deal = GetSelectedDeal();
            if (deal == null)
            {
                MessageBox.Show("Please Select One Negotiated Deal", "Amend");
                return;
            }
            string statusTxt = MsgConst.OrderStatus.GetOrderStatusText(deal.GetOrderStatus());
            if (MsgConst.OrderStatusFilter.filterStatusNotAllowAmend(statusTxt))
            {
                MessageBox.Show("Negotiated Deal can not be Amend", "Amend", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            new FrmNegDealAmend(this.MdiParent, deal).Show();
        }

        #endregion

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            if (data != null && data.GetType() == typeof(NegDealListRespond) && this.IsHandleCreated && !this.IsDisposed)
            {
                // Messages come on the socket thread; the grid is written on the form's own.
                this.BeginInvoke(new DelUpdateData(UpdateData), data);
            }
        }

        /// <summary>
        /// Rows are upserted by NegDealID, so an update of a deal overwrites its row.
        /// </summary>
        private void UpdateData(NegDealListRespond data)
        {
            NegDealListRespondField deal = data.GetFieldData();
            if (deal == null || string.IsNullOrEmpty(deal.GetNegDealID()))
            {
                return;
            }
            string key = deal.GetNegDealID();
            this.deals[key] = deal;
            iGRow row = gridNegDeal.Rows.KeyExists(key) ? gridNegDeal.Rows[key] : gridNegDeal.Rows.Add();
            row.Cells["NegDealID"].Value = key;
            row.Cells["Time"].Value = deal.GetJastNegDealTime();
            row.Cells["Stock"].Value = deal.GetSecurityCode();
            row.Cells["BS"].Value = MsgConst.TradeBSType.GetTradeBSTypeText(StringUtil.ToInt(deal.GetSide()));
            row.Cells["Price"].Value = deal.GetPrice();
            row.Cells["Qty"].Value = deal.GetQtyShares();
            row.Cells["Client"].Value = deal.GetClientAccountName();
            row.Cells["ContraBroker"].Value = deal.GetJatsContraBroker();
            row.Cells["ContraTrader"].Value = deal.GetJatsContraTrader();
            row.Cells["SettleDate"].Value = deal.GetSettleDate();
            row.Cells["Instruction"].Value = deal.GetInstruction();
            row.Cells["Status"].Value = TradeUtil.ConvertNegDealStatusToText(deal.GetDealStatus());
            row.Cells["JatsDealNo"].Value = deal.GetJatsDealNo();
            row.Cells["Message"].Value = deal.GetMsgText();
            row.Key = key;
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion

        private void FrmNegotiationList_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        private void FrmNegotiationList_LocationChanged(object sender, EventArgs e)
        {
            if (Code.Config.AppSetting.SettingOrder.FormMagnify == true)
            {
                FormUtil.MagnifyFormLocation(this.MdiParent, this);
            }
        }

        /// <summary>
        /// A maximize toggles between filling the main window and floating, as the other lists do.
        /// </summary>
        private void FrmNegotiationList_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
                this.Dock = this.Dock == DockStyle.None ? DockStyle.Fill : DockStyle.None;
            }
        }
    }
}
