/*
 * Shows one grid row of margin figures per client, filled from replies on the transaction
 * connection. On load the form subscribes to socket events and sends a request. Each
 * ClientMarginRatioRespond that arrives in OnMessage is marshalled to the UI thread and merged
 * into the grid by client ID. Refresh clears the grid and requests again. Closing the form ends
 * the subscription made on load.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Message.Trans.Request.Object;
using JalsaNor.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using static TraderVersion.Code.Message.Trans.TransactionMessage;

namespace SyreFen.GUI.Report
{
    /// <summary>
    /// Report > Client Margin Ratio: the margin ratio of each client account the user sees (clmn),
    /// one row per client, kept up to date by the gateway's later changes.
    /// </summary>
    public partial class FrmListofClientMarginRatio : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Lets BeginInvoke carry a reply from the socket thread to UpdateData on the UI thread.
        /// </summary>
        private delegate void DelUpdateData(ClientMarginRatioRespond data);

        public FrmListofClientMarginRatio(Form mdiParent)
        {
            InitializeComponent();
            this.MdiParent = mdiParent;
            this.Icon = SyreFen.Properties.Resources.Icon;
            ControlsColor.ApplyColorToControls(this);
        }

        private void FrmListofClientMarginRatio_Load(object sender, EventArgs e)
        {
            // Registered before the request, so that no reply comes unheard.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            new ColumnSelector(gridMarginRatio);
            RequestMarginRatio();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // UpdateData removes rows only on DELETE replies, so without this clear a client
            // missing from the new answer would keep its old row.
            gridMarginRatio.Rows.Clear();
            RequestMarginRatio();
        }

        private void RequestMarginRatio()
        {
            ClientMarginRatioRequest request = new ClientMarginRatioRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        private void UpdateData(ClientMarginRatioRespond data)
        {
            ClientMarginRatioRespondField field = data.GetFieldData();
            string key = field.ClientID;
            // A DELETE for a client with no row does nothing, so a repeated delete for the same
            // client is ignored.
            if (data.GetResponseType() == ResponseFlagType.DELETE)
            {
                if (gridMarginRatio.Rows.KeyExists(key))
                {
                    gridMarginRatio.Rows.RemoveAt(key);
                }
                return;
            }
            iGRow row = gridMarginRatio.Rows.KeyExists(key) ? gridMarginRatio.Rows[key] : gridMarginRatio.Rows.Add();
            row.Cells["ClientID"].Value = field.ClientID;
            row.Cells["ClientName"].Value = field.ClientName;
            row.Cells["RunningBalance"].Value = field.RunningBalance;
            row.Cells["MarketPortfolio"].Value = field.MarketPortfolio;
            row.Cells["LqPortfolio"].Value = field.LqPortfolio;
            row.Cells["CurrentRatio"].Value = field.CurrentRatio;
            row.Cells["MarginRatio"].Value = field.MarginRatio;
            row.Cells["MarginDays"].Value = field.MarginDays;
            // Any positive ForceSell value shows "Yes"; zero or a negative value shows "No".
            row.Cells["ForceSell"].Value = field.ForceSell > 0 ? "Yes" : "No";
            row.Key = key;
        }

        private void FrmListofClientMarginRatio_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without this, the shared SocketEvent instance would keep calling OnMessage on a
            // closed form.
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            ClientMarginRatioRespond reply = data as ClientMarginRatioRespond;
            // Other message types are ignored. BeginInvoke needs a window handle, so a reply that
            // comes before the handle exists or after it is destroyed is dropped.
            if (reply != null && this.IsHandleCreated)
            {
                this.BeginInvoke(new DelUpdateData(this.UpdateData), reply);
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
