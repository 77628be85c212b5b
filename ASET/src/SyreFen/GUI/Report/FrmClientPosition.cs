using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Message.Trans.Request.Object;
using JalsaNor.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Data.Stock;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;

namespace SyreFen.GUI.Report
{
    /// <summary>
    /// Report > Client Stock Position (cspr) and Client Share Position: the shares each client
    /// account the user sees holds of each stock, with the day's done and open orders, the
    /// available balance and its value. The share position may be asked for one stock and adds
    /// the stock's name and type; the trading server answers it as scpr.
    /// </summary>
    public partial class FrmClientPosition : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        private delegate void DelShowRow(object data);

        private static readonly string[] cols = { "Account", "Type", "Client", "Stock", "Stock Name", "Stock Type", "Begin", "Done", "Net", "Open Buy",
            "Open Sell", "Available", "Avg Buy", "Last", "Market Value", "LQ Value", "Unrealized G/L" };

        private readonly bool share;
        private string lastMsgRef = "";
        private Color textColor;

        /// <summary>
        /// command: cspr for the client stock position, scpr for the client share position.
        /// </summary>
        public FrmClientPosition(Form mdiParent, string command)
        {
            InitializeComponent();
            this.MdiParent = mdiParent;
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.share = command == "scpr";
            this.Text = this.share ? "Client Share Position" : "Client Stock Position";
            lblStock.Visible = txtStock.Visible = this.share;
            for (int i = 0; i < cols.Length; i++)
            {
                iGCol col = gridPosition.Cols.Add("C" + i, cols[i], i < 6 ? 80 : 90);
                col.Visible = this.share || (i != 4 && i != 5);
                if (i >= 6)
                {
                    col.CellStyle = gridPositionNumberCellStyle;
                }
            }
            ControlsColor.ApplyColorToControls(this);
            this.textColor = lblStatus.ForeColor;
        }

        private void FrmClientPosition_Load(object sender, EventArgs e)
        {
            // Registered before the request, so that no reply comes unheard.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            new ColumnSelector(gridPosition);
            btnShow.PerformClick();
        }

        private void txtStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnShow.PerformClick();
            }
        }

        /// <summary>
        /// Asks for every account (user account ID 0); the share position for the stock in the
        /// box, or all when it is empty. A stock the master data doesn't hold is reported and
        /// nothing is asked.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            gridPosition.Rows.Clear();
            lastMsgRef = "";
            lblStatus.ForeColor = textColor;
            string stock = txtStock.Text.Trim().ToUpper();
            if (this.share && stock.Length > 0 && StockTable.Instance.GetStock(stock) == null)
            {
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = "Stock code not found";
                return;
            }
            string msg;
            if (this.share)
            {
                ShareClientPositionRequest request = new ShareClientPositionRequest();
                request.SetMsgRef(AppUtil.GenerateNumber());
                request.SetUserRequest(UserData.Instance.GetUserID());
                request.SetRequestType("r");
                request.GetFieldData().SetStockCode(stock);
                msg = request.MsgToString();
            }
            else
            {
                msg = TransMessageWrapper.GetClientStockPositionRequest("r", new ClientStockPositionRequestField());
            }
            lastMsgRef = msg.Substring(0, msg.IndexOf('|'));
            lblStatus.Text = "Loading...";
            TransactionConnection.Instance.WriteSocketData(msg);
        }

        private void ShowRow(object data)
        {
            ClientStockPositionRespond stock = data as ClientStockPositionRespond;
            object[] values;
            if (stock != null)
            {
                ClientStockPositionRespondField f = stock.GetFieldData();
                values = new object[] { f.AccountName, f.AccountType, f.ClientFullName, f.StockID, "", "", f.BeginBalance, f.QtyDone, f.NetBalance,
                    f.OpenBuy, f.OpenSell, f.Available, f.AvgBuy, f.LastPrice, f.MarketValue, f.LQValue, f.UnrealizedGL };
            }
            else
            {
                ShareClientPositionRespondField f = ((ShareClientPositionRespond)data).GetFieldData();
                values = new object[] { f.AccountName, f.AccountType, f.ClientFullName, f.StockID, f.StockName, f.StockType, f.BeginBalance, f.QtyDone,
                    f.NetBalance, f.OpenBuy, f.OpenSell, f.Available, f.AvgBuy, f.LastPrice, f.MarketValue, f.LQValue, f.UnrealizedGL };
            }
            iGRow row = gridPosition.Rows.Add();
            for (int i = 0; i < values.Length; i++)
            {
                row.Cells[i].Value = values[i];
            }
            lblStatus.Text = "Positions: " + gridPosition.Rows.Count;
        }

        private void FrmClientPosition_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        /// <summary>
        /// The positions that answer this form's last request; the end of the list tells when
        /// there were none.
        /// </summary>
        public void OnMessage(object data, SocketConnType sockType)
        {
            TransactionMessage reply = data as TransactionMessage;
            if (reply == null || reply.GetMsgRef() != lastMsgRef || !this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            if (reply is ClientStockPositionRespond || reply is ShareClientPositionRespond)
            {
                this.BeginInvoke(new DelShowRow(this.ShowRow), reply);
            }
            else if (reply is TsListIdentityRespond list && list.GetFieldData().GetIdentityFlag() == TsListIdentityField.EIdentityFlag.END)
            {
                this.BeginInvoke(new MethodInvoker(this.ShowEnd));
            }
        }

        public void OnDisconnected(object data, SocketConnType sockType)
        {
        }

        public void OnError(object data, SocketConnType sockType)
        {
        }

        #endregion

        private void ShowEnd()
        {
            if (gridPosition.Rows.Count == 0)
            {
                lblStatus.Text = "No positions";
            }
        }
    }
}
