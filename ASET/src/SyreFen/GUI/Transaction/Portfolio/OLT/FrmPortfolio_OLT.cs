/*
 * Shows one client account's portfolio by sending four requests over the transaction socket and
 * filling two grids as the replies arrive. RequestPortfolio clears both grids and stamps every
 * request with a fresh reference kept in lastMsgRef. OnMessage is reached through the listener
 * registered in the constructor; it drops any reply with another reference and hands the rest to
 * UpdateData on the UI thread with BeginInvoke. UpdateData writes rows keyed by item or stock, so
 * repeated replies overwrite rows instead of adding new ones. The listener is removed when the
 * form closes.
 */
using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Utililty;

namespace SyreFen.GUI.Transaction.Portfolio.OLT
{
    /// <summary>
    /// A client account's portfolio: cash and today's transactions ("prdt"), the stocks held
    /// ("prsi"), the trading limit and ratios ("prtl") and the account's details ("caid").
    /// </summary>
    public partial class FrmPortfolio_OLT : DevExpress.XtraEditors.XtraForm, IGeneralSocket
    {
        /// <summary>
        /// Signature used to marshal a socket reply into UpdateData through BeginInvoke.
        /// </summary>
        private delegate void DelUpdateData(object data);

        /// <summary>
        /// Shared by all four requests of the latest RequestPortfolio call, and compared against
        /// every incoming reply in OnMessage.
        /// </summary>
        private string lastMsgRef = "";
        /// <summary>
        /// Account ID of the latest request, copied into the fields of all four requests.
        /// </summary>
        private string clientAccID = "";

        public FrmPortfolio_OLT(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.MdiParent = mdiParent;
            ControlsColor.ApplyColorToControls(this, ControlsColor.COLOR_MODE.DARK);
            ApplyGridStyle();
            new TraderVersion.Code.Utililty.ColumnSelector.ColumnSelector(gridPortfolioStock);
            // Until FormClosed removes this registration, OnMessage receives every transaction
            // message, not only this form's replies.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
            // The list shows AccountName, and SelectedValue yields AccountID, which
            // RequestPortfolio uses to look up the member.
            cboClientAcc.DataSource = UserMemberTable.Instance.GetUserMemberAccountTable();
            cboClientAcc.DisplayMember = "AccountName";
            cboClientAcc.ValueMember = "AccountID";
        }

        private void ApplyGridStyle()
        {
            iGCellStyle styleNumber = new iGCellStyle();
            styleNumber.FormatString = "{0:n0}";
            styleNumber.TextAlign = iGContentAlignment.MiddleRight;
            iGCellStyle stylePercent = new iGCellStyle();
            stylePercent.FormatString = "{0:n2}";
            stylePercent.TextAlign = iGContentAlignment.MiddleRight;
            foreach (iGCol col in gridPortfolioStock.Cols)
            {
                // Stock is left unformatted and UnrealizedPerc gets two decimals (12.5 shows as
                // "12.50"). Every other column is a whole number with separators (1234567.8 shows
                // as "1,234,568").
                col.CellStyle = col.Key == "Stock" ? new iGCellStyle() : col.Key == "UnrealizedPerc" ? stylePercent : styleNumber;
                col.CellStyle.ReadOnly = iGBool.True;
            }
            // Summary values are formatted in SetSummary and UpdateData, so this only sets
            // alignment and read-only.
            gridSummary.Cols["Value"].CellStyle.TextAlign = iGContentAlignment.MiddleRight;
            gridSummary.Cols["Value"].CellStyle.ReadOnly = iGBool.True;
            gridSummary.Cols["Item"].CellStyle.ReadOnly = iGBool.True;
        }

        /// <summary>
        /// Asks for everything about the chosen account under one reference; only replies to the
        /// last request are shown.
        /// </summary>
        private void RequestPortfolio()
        {
            UserMemberData member = UserMemberTable.Instance.GetMemberDataByAccountID(StringUtil.CastToString(cboClientAcc.SelectedValue));
            // Both grids are cleared before the member check, so an account with no member data
            // leaves them empty, and lastMsgRef keeps its previous value.
            gridPortfolioStock.Rows.Clear();
            gridSummary.Rows.Clear();
            if (member == null)
            {
                return;
            }
            clientAccID = member.GetUserAccountid();
            // A new reference makes replies still pending from an earlier request fail the check
            // in OnMessage.
            lastMsgRef = AppUtil.GenerateNumber();
            TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetPortfolioDetailRequestMessage(member.GetUserid(), clientAccID, lastMsgRef));
            TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetPortfolioTradingLimitRequestMessage(member.GetUserid(), clientAccID, lastMsgRef));
            // An empty stock asks for every stock of the account.
            PortfolioStockInfoRequest stockReq = new PortfolioStockInfoRequest();
            stockReq.SetMsgRef(lastMsgRef);
            // The requesting user is the logged-in user, while the client and account fields carry
            // the selected member's IDs.
            stockReq.SetUserRequest(UserData.Instance.GetUserID());
            stockReq.SetRequestType("r");
            PortfolioStockInfoRequestField stockField = new PortfolioStockInfoRequestField();
            stockField.SetClientID(member.GetUserid());
            stockField.SetClientAccID(clientAccID);
            stockField.SetStock("");
            stockReq.SetFieldData(stockField);
            TransactionConnection.Instance.WriteSocketData(stockReq.MsgToString());
            ClientAccountInformationDetailRequest infoReq = new ClientAccountInformationDetailRequest();
            infoReq.SetMsgRef(lastMsgRef);
            infoReq.SetUserRequest(UserData.Instance.GetUserID());
            infoReq.SetRequestType("r");
            ClientAccountInformationDetailRequestField infoField = new ClientAccountInformationDetailRequestField();
            infoField.SetClientID(member.GetUserid());
            infoField.SetClientAccID(clientAccID);
            infoReq.SetFieldData(infoField);
            TransactionConnection.Instance.WriteSocketData(infoReq.MsgToString());
        }

        /// <summary>
        /// Reuses the row with this key if it exists, otherwise appends one. Each item therefore
        /// appears once and keeps the position of its first arrival.
        /// </summary>
        private void SetSummary(string key, string text, object value)
        {
            iGRow row = gridSummary.Rows.KeyExists(key) ? gridSummary.Rows[key] : gridSummary.Rows.Add();
            row.Key = key;
            row.Cells["Item"].Value = text;
            // Only a boxed double is formatted here (1500000.0 shows as "1,500,000"). Other values
            // are shown as given, so the ratio is formatted before it is passed in.
            row.Cells["Value"].Value = value is double ? ((double)value).ToString("n0") : value;
        }

        /// <summary>
        /// Runs on the UI thread because it is only reached through BeginInvoke in OnMessage. The
        /// summary rows are grouped by whichever reply type arrives first.
        /// </summary>
        private void UpdateData(object data)
        {
            if (data is PortfolioDetailRespond)
            {
                PortfolioDetailRespondField field = ((PortfolioDetailRespond)data).GetFieldData();
                SetSummary("Begin", "Beginning Balance", field.BeginBalance);
                SetSummary("Buy", "Buy Today", field.BuyTodayWFee);
                SetSummary("Sell", "Sell Today", field.SellTodayWFee);
                SetSummary("Bid", "Bid Today", field.BidToday);
                SetSummary("Offer", "Offer Today", field.OfferToday);
                SetSummary("Ending", "Ending Balance", field.EndingBalc);
                SetSummary("T2", "Balance T+2", field.SaldoT2);
            }
            else if (data is PortfolioTradingLimitRespond)
            {
                PortfolioTradingLimitRespondField field = ((PortfolioTradingLimitRespond)data).GetFieldData();
                SetSummary("Limit", "Trading Limit", field.TradingLimit);
                // Formatted to two decimals before the call because SetSummary would round a
                // double to a whole number (0.456 shows as "0.46").
                SetSummary("Ratio", "Current Ratio (%)", field.CurrentRatio.ToString("n2"));
            }
            else if (data is ClientAccountInformationDetailRespond)
            {
                ClientAccountInformationDetailRespondField field = ((ClientAccountInformationDetailRespond)data).GetFieldData();
                lblName.Text = field.GetUserfullname();
                SetSummary("Type", "Account Type", field.GetAccountType());
                SetSummary("Sales", "Sales", field.GetSalesFullName());
                SetSummary("Phone", "Phone", field.GetMobilephone());
                SetSummary("Email", "Email", field.GetEmail());
                SetSummary("Bank", "Bank", field.GetBankRDNInfo());
            }
            else if (data is PortfolioStockInfoRespond)
            {
                PortfolioStockInfoRespondField field = ((PortfolioStockInfoRespond)data).GetFieldData();
                // Rows are keyed by stock code, so a second reply for the same stock updates its
                // row. Rows disappear only when RequestPortfolio clears the grid.
                iGRow row = gridPortfolioStock.Rows.KeyExists(field.fStock) ? gridPortfolioStock.Rows[field.fStock] : gridPortfolioStock.Rows.Add();
                row.Key = field.fStock;
                row.Cells["Stock"].Value = field.fStock;
                row.Cells["Lot"].Value = field.EndingBalanceLot;
                row.Cells["Available"].Value = field.AvalaibleLot;
                row.Cells["AvgPrice"].Value = field.AvgPrice;
                row.Cells["MarketPrice"].Value = field.MarketPrice;
                row.Cells["MarketValue"].Value = field.MarketValue;
                row.Cells["Unrealized"].Value = field.Unrealized;
                row.Cells["UnrealizedPerc"].Value = field.UnrealizedPercent;
            }
        }

        private void cboClientAcc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            RequestPortfolio();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RequestPortfolio();
        }

        /// <summary>
        /// Load, account change and Refresh all resend the full set of four requests.
        /// </summary>
        private void FrmPortfolio_OLT_Load(object sender, EventArgs e)
        {
            RequestPortfolio();
        }

        private void FrmPortfolio_OLT_FormClosed(object sender, FormClosedEventArgs e)
        {
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            // Replies to an earlier request (another account) are dropped.
            TransactionMessage message = data as TransactionMessage;
            // Anything that is not a TransactionMessage, or that carries another reference, is
            // ignored.
            if (message == null || message.GetMsgRef() != lastMsgRef)
            {
                return;
            }
            // BeginInvoke needs a live window handle, so replies that arrive before the handle
            // exists or after disposal are dropped.
            if ((data is PortfolioDetailRespond || data is PortfolioStockInfoRespond || data is PortfolioTradingLimitRespond
                || data is ClientAccountInformationDetailRespond) && this.IsHandleCreated && !this.IsDisposed)
            {
                // Queues the update rather than waiting for it, so the caller returns at once.
                this.BeginInvoke(new DelUpdateData(UpdateData), new object[] { data });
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
