/*
 * Drives the transaction forms against the session's servers, mostly by building each form with a
 * null owner after a login and filling its controls by name. Trades are produced by SendOrder,
 * which writes orders straight to the transaction connection. Find, Click, Row and Cells find
 * controls, press buttons while an Answer handles the message box and records its text, and pick
 * grid rows by column values. Raise and Opened stand in for user events and for forms that buttons
 * open. NewDay empties the static trade and order collections that outlive a session, and each
 * test closes its forms before its session is disposed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Config;
using SyreFen.GUI.Transaction.Trade_OLT;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.Transaction.CashManagement;
using TraderVersion.GUI.Transaction.CashManagement.CashWithdrawal;
using TraderVersion.GUI.Transaction.Limit;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.GUI.Transaction.Portfolio;
using TraderVersion.GUI.Transaction.RegularOrder;
using TraderVersion.GUI.Transaction.RuleOrder;
using TraderVersion.GUI.Transaction.Trade;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The first-commit transaction forms joined to the program: net summary, cash deposit and
    /// withdrawals, trading limit, split orders, rule order withdraw, trade recap and portfolio,
    /// against the stand-in servers.
    /// </summary>
    public class JoinedTransactionTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // The search descends into nested containers; Single throws if no control, or more
            // than one, has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string Click(Form form, string button, string answer = null)
        {
            // Answer takes the reply to give the message box the click raises, and its Text is
            // read before disposal; when no answer is given, null is passed.
            using (Answer box = new Answer(answer))
            {
                Find<Button>(form, button).PerformClick();
                return box.Text;
            }
        }

        private static iGRow Row(Form form, string grid, Func<iGRow, bool> match)
        {
            // FirstOrDefault returns null when no row matches, which tests use as "not yet there"
            // while they wait.
            return Find<iGrid>(form, grid).Rows.Cast<iGRow>().FirstOrDefault(match);
        }

        private static Func<iGRow, bool> Cells(params object[] keysAndValues)
        {
            // The arguments alternate column name and expected value, so Cells("Stock", "BNKA") is
            // one pair. Equals is called on the expected value, which must have the cell's type
            // (1000000.0, not 1000000). A trailing unpaired argument is dropped by the integer
            // division.
            return r => Enumerable.Range(0, keysAndValues.Length / 2).All(i => keysAndValues[2 * i + 1].Equals(r.Cells[(string)keysAndValues[2 * i]].Value));
        }

        /// <summary>
        /// Raises a control's protected event method as the user's action does.
        /// </summary>
        private static void Raise(Control control, string method)
        {
            // Only an overload taking a single EventArgs is picked; if the control's type has
            // none, GetMethod returns null and Invoke throws.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        private static T Opened<T>() where T : Form
        {
            T form = null;
            // Buttons open forms without handing them back, so the first open form of type T is
            // taken once it appears.
            StandInSession.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault()) != null);
            return form;
        }

        /// <summary>
        /// A regular order as the order entry sends it ("odrr"); the stand-in's book matches a buy at
        /// 9275 and a sell at 9250 of BNKA at once.
        /// </summary>
        private static void SendOrder(string account, int side, string stock, double price, long lots)
        {
            RegularOrderRequest request = new RegularOrderRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            RegularOrderField field = new RegularOrderField();
            field.SetOrderCode(stock);
            field.SetOrderSide(side);
            field.SetOrderQuantity(lots);
            field.SetOrderPrice(price);
            field.SetUserAccount(account);
            request.SetFieldData(field);
            // Unlike BuyBnka, this sets no order board; matching depends only on stock, side and
            // price.
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        /// <summary>
        /// The day's trades and orders kept by the trade and order lists outlive a test's session (and each session's seed
        /// order has the same number): each test starts a day.
        /// </summary>
        private static void NewDay()
        {
            // Each collection is cleared under the same lock the tests take when reading it.
            lock (FrmTradeList.allData)
            {
                FrmTradeList.allData.Clear();
            }
            lock (FrmOrderList.OrderListData)
            {
                FrmOrderList.OrderListData.Clear();
            }
        }

        [Fact]
        public void NetSummaryTotalsTheAccountsTradesByStock()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // No trade list is open: the main window keeps the day's trades.
                SendOrder("ALC01", 1, "BNKA", 9275, 5);
                // The wait checks the main window's trade collection, under its lock, for a BNKA
                // trade before the summary is opened.
                StandInSession.WaitFor(() => { lock (FrmTradeList.allData) { return FrmTradeList.allData.Values.Any(t => t.GetFieldData().GetStock() == "BNKA"); } });
                StandInSession.ClickItem(main, "menuTransNetSummary_O");
                FrmTradeList_Portfolio_OLT summary = main.MdiChildren.OfType<FrmTradeList_Portfolio_OLT>().Single();
                StandInSession.WaitFor(() => Row(summary, "gridTradeList", Cells("Stock", "BNKA")) != null);
                iGRow row = Row(summary, "gridTradeList", Cells("Stock", "BNKA"));
                // For example, 5 lots are 500 shares, so AmountBuy is 9275 × 500 = 4,637,500 as a
                // long; with nothing sold, QtyNet equals QtyBuy.
                Assert.Equal(new object[] { 5L, 0L, 5L, 9275L * 500, 9275.0 }, new[] { "QtyBuy", "QtySell", "QtyNet", "AmountBuy", "AvgPriceBuy" }.Select(c => row.Cells[c].Value));
                // The total holds the seed's BNKB buy of the account too.
                Assert.Equal(9275.0 * 500 + 4870.0 * 10000, Row(summary, "gridTradeList", r => "ROWTOTAL".Equals(r.Key)).Cells["AmountNet"].Value);
                Assert.Equal("Alice Wijaya", Find<Control>(summary, "txtName").Text);
            });
        }

        /// <summary>
        /// The account kept from another user's session is not Alice's, so no account is chosen:
        /// Refresh then lists nothing rather than failing.
        /// </summary>
        [Fact]
        public void NetSummaryRefreshWithNoAccountChosenListsNothing()
        {
            // The account is set to one of another user before login, and the finally block
            // empties it, so later tests start with no stored account.
            TraderVersion.Code.Config.AppConfig.ConfigAccount.Account = "BMA01";
            try
            {
                StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
                {
                    StandInSession.ClickItem(main, "menuTransNetSummary_O");
                    FrmTradeList_Portfolio_OLT summary = main.MdiChildren.OfType<FrmTradeList_Portfolio_OLT>().Single();
                    // The net summary's Refresh is a DevExpress SimpleButton, not a WinForms
                    // Button, so Find asks for that type.
                    Find<DevExpress.XtraEditors.SimpleButton>(summary, "btnRefresh").PerformClick();
                    Assert.Equal(0, Find<iGrid>(summary, "gridTradeList").Rows.Count);
                });
            }
            finally
            {
                TraderVersion.Code.Config.AppConfig.ConfigAccount.Account = "";
            }
        }

        [Fact]
        public void CashDepositConfirmationIsSent()
        {
            // Built without the main window: LogIn alone connects the session, and the form gets a
            // null owner.
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmCashDepositConfirmation deposit = new FrmCashDepositConfirmation(null);
                deposit.Show();
                Find<NumericUpDown>(deposit, "numDepositAmount").Value = 5000000;
                Find<ComboBox>(deposit, "cboFromBank").SelectedItem = "Bank Mandiri";
                Find<TextBox>(deposit, "txtFromAcountNo").Text = "7701";
                // Submit asks for confirmation first; "OK" lets the request go out, and the test
                // then waits for the server's reply ending in " received".
                Assert.StartsWith("Cash Deposit Confirmation", Click(deposit, "btnSubmit", "OK"));
                StandInSession.WaitFor(() => session.Received<MessageFromTsServer>().Any(m => m.GetFieldData().GetMessage().EndsWith(" received")));
                deposit.Close();
            }
        }

        [Fact]
        public void CashDepositRefusesNoAmountAndAnOtherBankWithoutName()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmCashDepositConfirmation deposit = new FrmCashDepositConfirmation(null);
                deposit.Show();
                Find<ComboBox>(deposit, "cboFromBank").SelectedItem = "Bank Mandiri";
                // With no amount entered, Submit is refused with this text.
                Assert.Equal("Invalid price", Click(deposit, "btnSubmit", "OK"));
                Find<NumericUpDown>(deposit, "numDepositAmount").Value = 100000;
                // The "other bank" entry needs a bank name that the test leaves empty.
                Find<ComboBox>(deposit, "cboFromBank").SelectedItem = "--- Lainnya ---";
                Assert.Equal("Please fill other bank name.", Click(deposit, "btnSubmit", "OK"));
                DateTime end = DateTime.Now.AddMilliseconds(500);
                // After half a second with no server message recorded, the test takes it that
                // neither refused submit sent a request.
                StandInSession.WaitFor(() => DateTime.Now > end);
                Assert.Empty(session.Received<MessageFromTsServer>());
                deposit.Close();
            }
        }

        [Fact]
        public void CashWithdrawalIsListedAndCancelled()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                CashWithdrawalRequest request = new CashWithdrawalRequest();
                request.SetMsgRef(AppUtil.GenerateNumber());
                request.SetUserRequest(UserData.Instance.GetUserID());
                request.SetRequestType("r");
                CashWithdrawalRequestField field = new CashWithdrawalRequestField();
                field.SetClientID(UserData.Instance.GetUserID());
                field.SetAccountID("ALC01");
                field.SetAmount(1000000);
                // The bank info holds three fields separated by carets, which the list shows as
                // bank name, account and beneficiary.
                field.SetBankInfo("Bank Nusantara^1002003001^Alice Wijaya");
                field.Password2 = "246810";
                request.SetFieldData(field);
                TransactionConnection.Instance.WriteSocketData(request.MsgToString());

                FrmCashWithdrawalList list = new FrmCashWithdrawalList(null);
                list.Show();
                // The amount is matched as a double, because Cells compares with Equals.
                StandInSession.WaitFor(() => Row(list, "gridCashWithdraw", Cells("Amount", 1000000.0)) != null);
                iGRow row = Row(list, "gridCashWithdraw", Cells("Amount", 1000000.0));
                Assert.Equal(new object[] { "Bank Nusantara", "1002003001", "Alice Wijaya", "Submitted" }, new[] { "BankName", "BankAccount", "Beneficiary", "Status" }.Select(c => row.Cells[c].Value));
                // The row must be selected for Cancel to act on it; the same row object then shows
                // the new status when it changes.
                Find<iGrid>(list, "gridCashWithdraw").SetCurRow(row.Index);
                Assert.StartsWith("Are you sure to cancel CashWitdrawal", Click(list, "btnCancel", "OK"));
                StandInSession.WaitFor(() => "Cancelled".Equals(row.Cells["Status"].Value));
                list.Close();
            }
        }

        [Fact]
        public void TradingLimitFollowsTheBrokersCashAfterATrade()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                // The limit the gateway sends at login, before the trade.
                StandInSession.WaitFor(() => session.Received<TradingLimitRespond>().Count > 0);
                // The last limit reply received at login gives the cash position before the trade.
                double before = session.Received<TradingLimitRespond>().Last().GetFieldData().GetCurrentCashPos();
                FrmLimit limit = new FrmLimit(null);
                limit.Show();
                iGrid grid = Find<iGrid>(limit, "gridLimit");
                SendOrder("BMA01", 1, "BNKA", 9275, 5);
                StandInSession.WaitFor(() =>
                {
                    double pushed = session.Received<TradingLimitRespond>().Last().GetFieldData().GetCurrentCashPos();
                    // It waits for a pushed limit that differs from the earlier one and for grid
                    // row 1, column 1 to show that same value.
                    return pushed != before && pushed.Equals(grid.Rows[1].Cells[1].Value);
                });
                Assert.True(grid.Rows[3].Visible);
                limit.Close();
            }
        }

        [Fact]
        public void SplitListShowsTheSplitsOfAnOrderAndUnsplitsIt()
        {
            using (StandInSession session = new StandInSession())
            {
                // Cleared before login so this session's seed order doesn't meet an entry with the
                // same number from an earlier test.
                NewDay();
                session.LogIn("rudi", "rudi123");
                FrmOrderList orders = new FrmOrderList(null);
                orders.Show();
                // The seed's done BNKB order of Alice's, split over her two accounts.
                string orderID = null;
                // The BNKB row's key is the order ID; ?. leaves it null until the row shows up.
                StandInSession.WaitFor(() => (orderID = (string)Row(orders, "gridOrderList", Cells("Stock", "BNKB"))?.Key) != null);
                lock (FrmOrderList.OrderListData)
                {
                    // A split count of 2 matches the two accounts the order is split over.
                    Assert.Equal(2, FrmOrderList.OrderListData[orderID].GetFieldData().GetSplitQty());
                }

                Click(orders, "btnSplitList");
                FrmOrderSplitList splits = Opened<FrmOrderSplitList>();
                iGrid ordered = Find<iGrid>(splits, "gridOriOrder");
                // For example, 100 lots are 10000 shares.
                Assert.Equal(new object[] { "BNKB", 100L, 10000L }, new[] { "Stock", "QtyDoneLot", "QtyDoneShares" }.Select(c => ordered.Rows[orderID].Cells[c].Value));
                ordered.SetCurRow(orderID);
                // Selecting the order and raising OnClick is what loads its splits into gridSplit.
                Raise(ordered, "OnClick");
                StandInSession.WaitFor(() => Find<iGrid>(splits, "gridSplit").Rows.Count == 2);
                // One of the two splits is 4000 shares on the margin account.
                Assert.NotNull(Row(splits, "gridSplit", Cells("ClientAccName", "Alice Wijaya (margin)", "SplitQtyShares", 4000L)));

                // button1 is the un-split button, and its confirmation names the order ID.
                Assert.StartsWith("Are you sure to un-split order# " + orderID, Click(splits, "button1", "OK"));
                StandInSession.WaitFor(() => Find<iGrid>(splits, "gridSplit").Rows.Count == 0 && ordered.Rows.Count == 0);
                // Un-splitting also resets the split count held in the order list's data to 0.
                StandInSession.WaitFor(() => { lock (FrmOrderList.OrderListData) { return FrmOrderList.OrderListData[orderID].GetFieldData().GetSplitQty() == 0; } });
                splits.Close();
                orders.Close();
            }
        }

        [Fact]
        public void RuleOrderWithdrawListWithdrawsTheChosenRuleOrderOnce()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                FrmRuleOrderList list = new FrmRuleOrderList(null);
                list.Show();
                FrmRegularOrderRule entry = new FrmRegularOrderRule(null, 2);
                entry.Show();
                Find<ComboBox>(entry, "cboClient").SelectedValue = "BMA01";
                Find<ComboBox>(entry, "cboStock").Text = "SMRA";
                Find<NumericUpDown>(entry, "numPrice").Value = 7000;
                Find<NumericUpDown>(entry, "numQty").Value = 10;
                Find<NumericUpDown>(entry, "numRulePrice").Value = 6950;
                // "Yes" confirms the rule order before the entry form is closed.
                Click(entry, "btnSend", "Yes");
                entry.Close();
                StandInSession.WaitFor(() => Row(list, "gridRuleOrderList", Cells("Stock", "SMRA")) != null);
                iGRow row = Row(list, "gridRuleOrderList", Cells("Stock", "SMRA"));

                Find<iGrid>(list, "gridRuleOrderList").SetCurRow(row.Index);
                Click(list, "btnWithdraw");
                FrmRuleOrderWithdrawList withdraw = Opened<FrmRuleOrderWithdrawList>();
                iGRow chosen = Find<iGrid>(withdraw, "gridRuleOrderList").Rows.Cast<iGRow>().Single();
                // The withdraw list opens with just the selected rule order, already checked;
                // qtylot is an int.
                Assert.Equal(new object[] { row.Key, true, "S", 10 }, new[] { "id", "Check", "side", "qtylot" }.Select(c => chosen.Cells[c].Value));
                Click(withdraw, "btnWithdraw");
                // A withdraw that succeeds closes the window and fills the row's Withdrawn cell.
                StandInSession.WaitFor(() => withdraw.IsDisposed && !"".Equals(row.Cells["Withdrawn"].Value));

                // A withdrawn rule order is not sent again: the window stays open.
                Click(list, "btnWithdraw");
                withdraw = Opened<FrmRuleOrderWithdrawList>();
                // The count of server messages before the second withdraw lets the test show that
                // nothing new was sent.
                int before = session.Received<MessageFromTsServer>().Count;
                Click(withdraw, "btnWithdraw");
                Assert.False(withdraw.IsDisposed);
                Assert.Equal(before, session.Received<MessageFromTsServer>().Count);
                withdraw.Close();
                list.Close();
            }
        }

        [Fact]
        public void TradeRecapGroupsTheTradesAndOpensThePrintPreview()
        {
            using (StandInSession session = new StandInSession())
            {
                NewDay();
                session.LogIn("rudi", "rudi123");
                FrmTradeList trades = new FrmTradeList(null);
                trades.Show();
                SendOrder("BMA01", 1, "BNKA", 9275, 5);
                SendOrder("ALC01", 2, "BNKA", 9250, 3);
                // With the seed's BNKB trade, the two orders make three trades: a buy of 5 BNKA at
                // 9275 for BMA01 and a sell of 3 at 9250 for ALC01.
                StandInSession.WaitFor(() => Find<iGrid>(trades, "gridTradeList").Rows.Count == 3);

                Click(trades, "btnDetail");
                FrmTradeListDetail detail = Opened<FrmTradeListDetail>();
                // Each account and stock: its trades, the lots and value at each price, the balance of each side and the net;
                // Alice's account comes first with the seed's BNKB buy, and an account or stock shown above is not repeated.
                iGRow[] rows = Find<iGrid>(detail, "gridTradeListDetail").Rows.Cast<iGRow>().ToArray();
                // Twelve rows come from three groups of four: the first account's BNKB buy, then
                // its BNKA sell, then the second account's BNKA buy. Each group has a trade row, a
                // totals row, a balance row and a net row.
                Assert.Equal(12, rows.Length);
                Assert.Equal(new object[] { "Alice Wijaya", "BNKB", 4870.0, "B" }, new[] { "ClientAccName", "Stock", "Price", "Side" }.Select(c => rows[0].Cells[c].Value));
                Assert.Equal(new object[] { 100L, 4870.0 * 10000 }, new[] { "TotalLotPerPriceSide", "TotalValuePerPriceSide" }.Select(c => rows[1].Cells[c].Value));
                // Balances are signed by side: 100 bought gives 100, while 3 sold gives -3 and "-3
                // Net Sell".
                Assert.Equal(new object[] { 100L, "100 Net Buy", "BNKA", "S", -3L, "-3 Net Sell", "Bima Santoso", 9275.0, 5L, "5 Net Buy" }, new[] { rows[2].Cells["Balance"].Value,
                    rows[3].Cells["NetBalance"].Value, rows[4].Cells["Stock"].Value, rows[4].Cells["Side"].Value, rows[6].Cells["Balance"].Value, rows[7].Cells["NetBalance"].Value,
                    rows[8].Cells["ClientAccName"].Value, rows[8].Cells["Price"].Value, rows[10].Cells["Balance"].Value, rows[11].Cells["NetBalance"].Value });

                // Answer is given the print preview dialog's name, so the preview that Print opens
                // is caught and held in Dialog.
                using (Answer preview = new Answer(null, "iGPrintPreviewDialog"))
                {
                    Find<Button>(detail, "btnPrint").PerformClick();
                    Assert.NotNull(preview.Dialog);
                }
                detail.Close();
                trades.Close();
            }
        }

        [Fact]
        public void PortfolioShowsTheChosenClientsAccount()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                FrmPortfolio portfolio = new FrmPortfolio(null);
                portfolio.Show();
                // Portfolio data comes in several replies, so it waits for the stock grid and all
                // three text boxes to be filled.
                StandInSession.WaitFor(() => Row(portfolio, "gridPortfolioStock", Cells("Stock", "TLKA")) != null && Find<TextBox>(portfolio, "txtBankName").Text != ""
                    && Find<TextBox>(portfolio, "txtTradingLimit").Text != "" && Find<TextBox>(portfolio, "txtBeginingBalance").Text != "");
                // Lq. value: the market value at the last price times the margin stock's liquidity ratio; available TN: the shares
                // settled at the start of the day.
                Assert.Equal(new object[] { 50000L, 500.0, 8800.0, 9275.0 * 50000 * 0.7, 50000L }, new[] { "EndingBalanceShare", "EndingBalanceLot", "AvgPrice", "LqValue",
                    "AvalaibleTNShare" }.Select(c => Row(portfolio, "gridPortfolioStock", Cells("Stock", "BNKA")).Cells[c].Value));
                Assert.Equal(new[] { "Alice Wijaya", "Bank Nusantara", "1002003001", "350,000,000" },
                    new[] { "txtFullName", "txtBankName", "txtBankAccNo", "txtBeginingBalance" }.Select(t => Find<TextBox>(portfolio, t).Text));

                // Another client shows that client's first account; the first client's rows go.
                ComboBox client = Find<ComboBox>(portfolio, "cboClient");
                client.SelectedValue = "U1002";
                // Setting SelectedValue doesn't raise the commit event, so it is raised here as a
                // user's pick would.
                Raise(client, "OnSelectionChangeCommitted");
                StandInSession.WaitFor(() => Row(portfolio, "gridPortfolioStock", Cells("Stock", "SMRA")) != null && Find<TextBox>(portfolio, "txtFullName").Text == "Bima Santoso");
                // The new client's first account is selected, and the previous client's rows are
                // gone.
                Assert.Equal("BMA01", Find<ComboBox>(portfolio, "cboClientAcc").SelectedValue);
                Assert.Null(Row(portfolio, "gridPortfolioStock", Cells("Stock", "BNKA")));

                Find<CheckBox>(portfolio, "chkAdvance").Checked = true;
                Assert.True(Find<TabControl>(portfolio, "tcAdvance").Visible);
                // The advanced tab repeats the beginning balance in its own box.
                Assert.Equal(Find<TextBox>(portfolio, "txtBeginingBalance").Text, Find<TextBox>(portfolio, "txtBeginningBalanceA").Text);
                // Shares held outright are no short position.
                Assert.Equal("0", Find<TextBox>(portfolio, "txtShortSellValueA").Text);
                portfolio.Close();
            }
        }
    }
}
