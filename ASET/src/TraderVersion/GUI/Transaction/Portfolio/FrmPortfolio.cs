/*
 * Shows one client account's portfolio in an MDI child window. Picking a client and then an
 * account sends three transaction requests that share one fresh message reference. Replies arrive
 * through the socket listener, which drops any reply whose reference is stale. The rest are passed
 * to the UI thread, where they fill the stock grid and the text boxes and recompute the stock
 * summary from every stock received so far. The simple layout and the Advance tabs both get the
 * values they share, and the check box only chooses which of the two is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using EvteRio.Windows.iGridLib;
using TraderVersion.Connectivity.Socket.Management;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.Connectivity.Socket.Management.Interface;
using TraderVersion.Code.Message;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Utililty;
using Timer = System.Timers.Timer;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utility;
using TraderVersion.Utililty;

namespace TraderVersion.GUI.Transaction.Portfolio
{
    /// <summary>
    /// A client account's portfolio: the client and account chosen above; the stocks held in the
    /// grid ("prsi"); cash, stock summary, trading limit and client detail in the simple layout or
    /// the Advance tabs ("prdt", "prtl", "caid").
    /// </summary>
    public partial class FrmPortfolio : Form, IGeneralSocket
    {
        /// <summary>
        /// Static, so every portfolio window shares one instance for applying attributes on
        /// construction and saving them on close.
        /// </summary>
        private static FormAttribute formAttribute = new FormAttribute();

        private Form mdiParent;

        /// <summary>
        /// Only replies to the last request are shown; another account's late replies are dropped.
        /// </summary>
        private string lastMsgRef = "";
        /// <summary>
        /// Starts empty, so the first ChangeClient call with any non-empty client always counts as
        /// a change.
        /// </summary>
        private string selectedClientID = "";
        private string selectedClientAccID = "";

        /// <summary>
        /// The stocks of the shown account, summed for the stock summary.
        /// </summary>
        private readonly Dictionary<string, PortfolioStockInfoRespondField> stocks = new Dictionary<string, PortfolioStockInfoRespondField>();

        /// <summary>
        /// Builds the form, docks and styles its parts, and registers for transaction socket
        /// events; FormClosed is the only place that registration is removed.
        /// </summary>
        public FrmPortfolio(Form mdiParent)
        {
            InitializeComponent();
            this.Icon = SyreFen.Properties.Resources.Icon;
            this.mdiParent = mdiParent;
            this.MdiParent = mdiParent;
            formAttribute.ApplyAttributeOnConstructor(this);
            // The grid fills the Stock box; the simple layout or the Advance tabs take the rows under
            // the input line.
            gridPortfolioStock.Dock = DockStyle.Fill;
            panelSimpleLayout.Dock = DockStyle.Fill;
            tcAdvance.Dock = DockStyle.Fill;
            ShowLayout();
            ApplyGridStyle();
            // The selector object is not stored; it is only built over the grid here.
            new Code.Utililty.ColumnSelector.ColumnSelector(gridPortfolioStock);
            // Registering last means no reply can reach OnMessage before the grid and layout
            // exist.
            SocketEvent.Instance.AddEventListener(SocketConnType.TRANSACTION, this);
        }

        #region Layout

        /// <summary>
        /// One layout stands in the rows under the input line at a time; the other waits hidden in
        /// the Stock box, where the designer keeps both.
        /// </summary>
        private void ShowLayout()
        {
            // Both controls are picked from the same check state, so exactly one is shown and the
            // other is hidden.
            Control shown = chkAdvance.Checked ? (Control)tcAdvance : panelSimpleLayout;
            Control hidden = chkAdvance.Checked ? (Control)panelSimpleLayout : tcAdvance;
            hidden.Visible = false;
            // Adding a control to a new parent takes it out of its old one, so this moves the
            // hidden layout out of the table and back into the Stock box.
            gbStock.Controls.Add(hidden);
            tlpMain.Controls.Add(shown, 0, 1);
            tlpMain.SetColumnSpan(shown, tlpMain.ColumnCount);
            // Starting at row 1 and spanning RowCount - 1 rows covers every row below the input
            // line; with 3 rows, the shown layout spans rows 1 and 2.
            tlpMain.SetRowSpan(shown, tlpMain.RowCount - 1);
            shown.Visible = true;
        }

        /// <summary>
        /// Formats every grid column except Stock as a right-aligned number, with two decimals for
        /// percentage-like columns and none for the rest.
        /// </summary>
        private void ApplyGridStyle()
        {
            iGCellStyle styleNumber = new iGCellStyle();
            styleNumber.FormatString = "{0:n0}";
            styleNumber.TextAlign = iGContentAlignment.MiddleRight;
            iGCellStyle styleDecimal = new iGCellStyle();
            styleDecimal.FormatString = "{0:n2}";
            styleDecimal.TextAlign = iGContentAlignment.MiddleRight;
            foreach (iGCol col in gridPortfolioStock.Cols)
            {
                if (col.Key != "Stock")
                {
                    // The two style objects are shared by the columns they are given to, so
                    // changing one later restyles all of those columns.
                    col.CellStyle = col.Key == "UnrealizedPerc" || col.Key == "Liquidity" || col.Key == "Haircut" ? styleDecimal : styleNumber;
                }
            }
        }

        private void chkAdvance_CheckedChanged(object sender, EventArgs e)
        {
            ShowLayout();
        }

        #endregion

        #region Client and account

        /// <summary>
        /// Binds the combo to the active clients, showing UserName and storing UserID as the value
        /// that ChangeClient reads.
        /// </summary>
        private void RefreshComboBoxClient()
        {
            cboClient.DisplayMember = "UserName";
            cboClient.ValueMember = "UserID";
            cboClient.DataSource = UserMemberTable.Instance.GetActiveClientTable();
        }

        /// <summary>
        /// Rebinding the account combo replaces its list with the given client's accounts;
        /// ChangeClientAcc then reads whichever value the combo now holds.
        /// </summary>
        private void RefreshComboBoxClientAcc(string userID)
        {
            cboClientAcc.DisplayMember = "AccountName";
            cboClientAcc.ValueMember = "AccountID";
            cboClientAcc.DataSource = UserMemberTable.Instance.GetUserAccTable(userID);
        }

        /// <summary>
        /// Another client lists that client's accounts and shows the first one.
        /// </summary>
        private void ChangeClient()
        {
            // Three events call this method for one user action (commit, drop-down close, leave).
            // Comparing with the stored ID turns the repeat calls into no-ops.
            string userID = StringUtil.CastToString(cboClient.GetValue);
            if (userID == selectedClientID)
            {
                return;
            }
            selectedClientID = userID;
            RefreshComboBoxClientAcc(userID);
            ChangeClientAcc();
        }

        private void ChangeClientAcc()
        {
            // No request goes out if the new client's current account ID equals the previous
            // account ID.
            string accountID = StringUtil.CastToString(cboClientAcc.GetValue);
            if (accountID != selectedClientAccID)
            {
                selectedClientAccID = accountID;
                RequestPortfolio();
            }
        }

        private void cboClient_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeClient();
        }

        private void cboClient_DropDownClosed(object sender, EventArgs e)
        {
            ChangeClient();
        }

        private void cboClient_Leave(object sender, EventArgs e)
        {
            ChangeClient();
        }

        private void cboClientAcc_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeClientAcc();
        }

        private void cboClientAcc_DropDownClosed(object sender, EventArgs e)
        {
            ChangeClientAcc();
        }

        private void cboClientAcc_Leave(object sender, EventArgs e)
        {
            ChangeClientAcc();
        }

        #endregion

        #region Request

        /// <summary>
        /// Clears the window and asks for the chosen account's cash and stocks ("pgif"), trading
        /// limit and details under one reference.
        /// </summary>
        private void RequestPortfolio()
        {
            // Clearing runs before the empty check, so an empty client or account still blanks the
            // window.
            ClearData();
            if (string.IsNullOrEmpty(selectedClientID) || string.IsNullOrEmpty(selectedClientAccID))
            {
                return;
            }
            // A new reference makes OnMessage ignore replies to every earlier request, including
            // late ones for the same account.
            lastMsgRef = AppUtil.GenerateNumber();
            TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetPortfolioGroupInfoRequestMessage(selectedClientID, selectedClientAccID, lastMsgRef));
            TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetPortfolioTradingLimitRequestMessage(selectedClientID, selectedClientAccID, lastMsgRef));
            // The detail request is built field by field here, unlike the two wrapper calls above,
            // and it carries the logged-in user's ID as the requester.
            ClientAccountInformationDetailRequest infoReq = new ClientAccountInformationDetailRequest();
            infoReq.SetMsgRef(lastMsgRef);
            infoReq.SetUserRequest(UserData.Instance.GetUserID());
            infoReq.SetRequestType("r");
            ClientAccountInformationDetailRequestField infoField = new ClientAccountInformationDetailRequestField();
            infoField.SetClientID(selectedClientID);
            infoField.SetClientAccID(selectedClientAccID);
            infoReq.SetFieldData(infoField);
            TransactionConnection.Instance.WriteSocketData(infoReq.MsgToString());
        }

        /// <summary>
        /// Resetting the dictionary matters because FillPortfolioStockInfo sums all of its values;
        /// leftover stocks from the last account would inflate the summary.
        /// </summary>
        private void ClearData()
        {
            stocks.Clear();
            gridPortfolioStock.Rows.Clear();
            // Only controls that are WinForms TextBox instances are found, at any depth, in both
            // the shown layout and the hidden one.
            foreach (TextBox text in GetTextBoxes(this))
            {
                text.Text = "";
            }
        }

        /// <summary>
        /// Walks the control tree depth first and yields a TextBox before any TextBoxes nested
        /// inside it.
        /// </summary>
        private static IEnumerable<TextBox> GetTextBoxes(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is TextBox)
                {
                    yield return (TextBox)control;
                }
                foreach (TextBox text in GetTextBoxes(control))
                {
                    yield return text;
                }
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RequestPortfolio();
        }

        /// <summary>
        /// Each tick with auto refresh on clears the window and re-requests, so the grid is empty
        /// until the new replies arrive.
        /// </summary>
        private void tmrAutoRefresh_Tick(object sender, EventArgs e)
        {
            if (chkAutoRefresh.Checked)
            {
                RequestPortfolio();
            }
        }

        #endregion

        #region Fill

        /// <summary>
        /// Uses the current culture's group separator with no decimals; for example, 1234567.6
        /// becomes "1,234,568" under an English culture.
        /// </summary>
        private static string Number(double value)
        {
            return value.ToString("N0");
        }

        /// <summary>
        /// Two decimals; for example, 7.5 becomes "7.50".
        /// </summary>
        private static string Ratio(double value)
        {
            return value.ToString("N2");
        }

        /// <summary>
        /// Copies the client's identity, contact, status, office and bank account details into
        /// their text boxes as plain strings.
        /// </summary>
        private void FillClientAccInfoDetail(ClientAccountInformationDetailRespond caidRespond)
        {
            ClientAccountInformationDetailRespondField field = caidRespond.GetFieldData();
            txtFullName.Text = field.GetUserfullname();
            txtSID.Text = field.GetInvestorID();
            txtClientID.Text = field.GetUserid();
            txtPhone.Text = field.GetFixphone();
            txtHP.Text = field.GetMobilephone();
            txtFax.Text = field.GetFax();
            txtEmail.Text = field.GetEmail();
            txtUserStatus.Text = field.GetUserAccStatus();
            txtOffice.Text = field.GetOffice();
            txtSP.Text = field.GetSp();
            txtBankName.Text = field.GetBankRDNInfo_BankName();
            txtBankAccNo.Text = field.GetBankRDNInfo_BankAccount();
            txtNamaPenerima.Text = field.GetBankRDNInfo_BeneficiaryName();
        }

        private void FillPortfolioDetail(PortfolioDetailRespond portDetailRespond)
        {
            PortfolioDetailRespondField field = portDetailRespond.GetFieldData();
            // Each chained assignment writes the same value to the simple layout box and to its
            // Advance twin, so the two layouts agree whichever is shown.
            txtBeginingBalance.Text = txtBeginningBalanceA.Text = Number(field.BeginBalance);
            txtDebit.Text = txtDebitA.Text = Number(field.Debet);
            txtNetBeginingBalance.Text = txtNetBeginningBalanceA.Text = Number(field.NetBeginBalc);
            txtCredit.Text = txtCreditA.Text = Number(field.Credit);
            txtBuyWithFeeToday.Text = txtBuyWithFeeA.Text = Number(field.BuyTodayWFee);
            txtSellWithFeeToday.Text = txtSellWithFeeA.Text = Number(field.SellTodayWFee);
            txtEndingBalance.Text = txtEndingBalanceA.Text = Number(field.EndingBalc);
            txtBidToday.Text = txtBidTodayA.Text = Number(field.BidToday);
            txtOfferToday.Text = txtOfferTodayA.Text = Number(field.OfferToday);
            // The T0 to T2 movement and balance values have only one box each.
            txtMutasiT0.Text = Number(field.MutasiT0);
            txtMutasiT1.Text = Number(field.MutasiT1);
            txtMutasiT2.Text = Number(field.MutasiT2);
            txtSaldoT0.Text = Number(field.SaldoT0);
            txtSaldoT1.Text = Number(field.SaldoT1);
            txtSaldoT2.Text = Number(field.SaldoT2);
        }

        /// <summary>
        /// One row a stock; the stock summary sums the rows.
        /// </summary>
        private void FillPortfolioStockInfo(PortfolioStockInfoRespond psiRespond)
        {
            // Replies are keyed by stock code, so a second reply for the same stock replaces its
            // entry instead of being counted twice in the sums below.
            PortfolioStockInfoRespondField field = psiRespond.GetFieldData();
            stocks[field.fStock] = field;
            // Reuses the row keyed by this stock, or adds a new row; the key is set only at the
            // end, so a new row becomes findable once it is filled.
            iGRow row = gridPortfolioStock.Rows.KeyExists(field.fStock) ? gridPortfolioStock.Rows[field.fStock] : gridPortfolioStock.Rows.Add();
            row.Cells["Stock"].Value = field.fStock;
            row.Cells["BeginingBalanceShare"].Value = field.BeginBalanceShares;
            row.Cells["BeginingBalanceLot"].Value = field.BeginBalanceLot;
            row.Cells["Buy"].Value = field.BuyTodayShares;
            row.Cells["Sell"].Value = field.SellTodayShares;
            row.Cells["Bid"].Value = field.BidToday;
            row.Cells["Offer"].Value = field.OfferToday;
            row.Cells["EndingBalanceShare"].Value = field.EndingBalanceShares;
            row.Cells["EndingBalanceLot"].Value = field.EndingBalanceLot;
            row.Cells["AvailableShare"].Value = field.AvalaibleShares;
            row.Cells["AvailableLot"].Value = field.AvalaibleLot;
            row.Cells["MarketPrice"].Value = field.MarketPrice;
            row.Cells["ClosePrice"].Value = field.ClosePrice;
            row.Cells["AvgPrice"].Value = field.AvgPrice;
            row.Cells["Liquidity"].Value = field.Liquidity;
            row.Cells["Haircut"].Value = field.Haircut;
            row.Cells["MarketValue"].Value = field.MarketValue;
            row.Cells["AvgValue"].Value = field.AvgValue;
            row.Cells["LqValue"].Value = field.LqMPValue;
            row.Cells["CPValue"].Value = field.CPValue;
            row.Cells["Unrealized"].Value = field.Unrealized;
            row.Cells["UnrealizedPerc"].Value = field.UnrealizedPercent;
            row.Cells["ShortOffer"].Value = field.ShortOffer;
            row.Cells["ShortSell"].Value = field.ShortSell;
            row.Cells["AvalaibleTNShare"].Value = field.AvalaibleTNShares;
            row.Cells["AvalaibleTNLot"].Value = field.AvalaibleTNLot;
            row.Key = field.fStock;

            // The summary is recomputed from every stored stock on each reply, so it stays correct
            // however many stock replies arrive and in any order.
            double avgValue = stocks.Values.Sum(s => s.AvgValue);
            double unrealized = stocks.Values.Sum(s => s.Unrealized);
            txtMPValue.Text = txtMPValueA.Text = Number(stocks.Values.Sum(s => s.MarketValue));
            txtCPValueA.Text = Number(stocks.Values.Sum(s => s.CPValue));
            txtAvgValueA.Text = Number(avgValue);
            txtLqValueA.Text = Number(stocks.Values.Sum(s => s.LqMPValue));
            txtUnrealizedA.Text = Number(unrealized);
            // The percentage is total unrealized over total average value; for example, 150,000
            // over 2,000,000 gives 7.50. A zero total gives 0 instead of dividing by zero.
            txtUnrealizedPerc.Text = Ratio(avgValue == 0 ? 0 : unrealized / avgValue * 100);
            txtShortSellValueA.Text = Number(stocks.Values.Sum(s => s.ShortSellValueWFee));
            txtShortOfferValueA.Text = Number(stocks.Values.Sum(s => s.ShortOfferValueWFee));
        }

        private void FillPortfolioTrade(PortfolioTradingLimitRespond ptlRespond)
        {
            PortfolioTradingLimitRespondField field = ptlRespond.GetFieldData();
            // The method value is shown as text, not formatted as a number.
            txtTradingLimitMethod.Text = field.TradeLimitMethod.ToString();
            txtTradingLimit.Text = txtTradingLimitA.Text = Number(field.TradingLimit);
            txtCashMargin.Text = Number(field.CashMargin);
            txtStockMargin.Text = Number(field.StockMargin);
            txtMinTradeLimit.Text = Number(field.MinTradeLimit);
            txtMaxTradeLimit.Text = Number(field.fMaxTradeLimit);
            txtAdjustedLimit.Text = Number(field.AdjustedLimit);
            txtCreditLimit.Text = Number(field.CreditLimit);
            txtMarginRatio.Text = Ratio(field.MarginRatio);
            txtTopupRatio.Text = Ratio(field.TopupRatio);
            txtForcedSellRatio.Text = Ratio(field.ForcedSellRatio);
            // Only the MP and LQ ratios and the trading limit are copied into both layouts; the
            // other limits and ratios appear once.
            txtRatioMp.Text = txtRatioMPA.Text = Ratio(field.RatioMP);
            txtRatioLq.Text = txtRatioLQA.Text = Ratio(field.RatioLQ);
            txtTopupLq.Text = Ratio(field.TopupLQ);
            txtForcedSellLq.Text = Ratio(field.ForcedSellLQ);
            txtPotRatioMPA.Text = Ratio(field.PotentialRatio);
        }

        #endregion

        #region Form events

        /// <summary>
        /// Opens on the first client and its first account.
        /// </summary>
        private void FrmPortfolio_Load(object sender, EventArgs e)
        {
            // Only binds the client list; the first request waits for Shown, after the form is
            // fully up.
            RefreshComboBoxClient();
        }

        private void FrmPortfolio_Shown(object sender, EventArgs e)
        {
            // selectedClientID is still empty here, so any bound client counts as a change and
            // loads its first account.
            ChangeClient();
        }

        private void FrmPortfolioB_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer and unsubscribing prevent new requests and queued fills from
            // reaching a window that is going away.
            tmrAutoRefresh.Enabled = false;
            SocketEvent.Instance.RemoveEventListener(SocketConnType.TRANSACTION, this);
            formAttribute.UpdateAttributeOnClosed(this);
        }

        private void FrmPortfolioB_LocationChanged(object sender, EventArgs e)
        {
            // Repositioning happens only when the FormMagnify setting is on.
            if (AppSetting.SettingOrder.FormMagnify)
            {
                FormUtil.MagnifyFormLocation(this.mdiParent, this);
            }
        }

        /// <summary>
        /// A maximize toggles between filling the MDI parent and the free-floating layout.
        /// </summary>
        private void FrmPortfolioB_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                // Setting Normal raises SizeChanged again, but the state is no longer Maximized,
                // so there is no loop.
                this.WindowState = FormWindowState.Normal;
                // Maximizing docks the window into the parent. Maximizing it again while it is
                // docked undocks it.
                this.Dock = this.Dock == DockStyle.None ? DockStyle.Fill : DockStyle.None;
            }
        }

        private void FrmPortfolioB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        #endregion

        /// <summary>
        /// Each delegate matches one server response type, used to fill that part of the window.
        /// </summary>
        private delegate void ControlFillClientAccInfoDetailConsumer(ClientAccountInformationDetailRespond caidRespond);

        private delegate void ControlFillPortfolioDetailConsumer(PortfolioDetailRespond portDetailRespond);

        private delegate void ControlFillPortfolioStockInfoConsumer(PortfolioStockInfoRespond psiRespond);

        private delegate void ControlFillPortfolioTradeConsumer(PortfolioTradingLimitRespond ptlRespond);

        /// <summary>
        /// Estimates sale proceeds after deducting a default commission and capital gains tax from
        /// the gross sell value.
        /// </summary>
        private class DefaultCommission
        {
            /// <summary>
            /// These rates are public static and mutable, so a change made anywhere alters every
            /// later SellWithCommission result.
            /// </summary>
            public static double fCapitalGainTax = 0.001;
            public static double fCommisionPercent = 0.0011;

            public static double SellWithCommission(double originalSellValue)
            {
                // Both rates are applied to the gross value and summed, so 1,000,000 yields
                // 1,000,000 - 0.0021*1,000,000 = 997,900. A negative input gives a negative
                // result.
                return originalSellValue - ((fCommisionPercent + fCapitalGainTax)*originalSellValue);
            }
        }

        #region IGeneralSocket Members

        public void OnConnected(object data, SocketConnType sockType)
        {
        }

        public void OnMessage(object data, SocketConnType sockType)
        {
            // Anything that is not a TransactionMessage, or that carries another request's
            // reference, is dropped before any type check.
            TransactionMessage message = data as TransactionMessage;
            // BeginInvoke needs a window handle, so replies that come before the handle exists or
            // after disposal are skipped.
            if (message == null || message.GetMsgRef() != lastMsgRef || !this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            if (data is ClientAccountInformationDetailRespond)
            {
                // BeginInvoke queues the fill on the form's UI thread and returns at once. The
                // reply object is passed as the fill method's only argument.
                this.BeginInvoke(new ControlFillClientAccInfoDetailConsumer(FillClientAccInfoDetail), data);
            }
            else if (data is PortfolioDetailRespond)
            {
                // The four type tests are exclusive. A reply that matches none of them is ignored
                // without error.
                this.BeginInvoke(new ControlFillPortfolioDetailConsumer(FillPortfolioDetail), data);
            }
            else if (data is PortfolioStockInfoRespond)
            {
                this.BeginInvoke(new ControlFillPortfolioStockInfoConsumer(FillPortfolioStockInfo), data);
            }
            else if (data is PortfolioTradingLimitRespond)
            {
                this.BeginInvoke(new ControlFillPortfolioTradeConsumer(FillPortfolioTrade), data);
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
