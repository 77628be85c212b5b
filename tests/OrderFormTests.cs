/*
 * Drives the order entry form, the order, trade and rule order lists, the withdraw and approval
 * lists and the portfolio through StandInSession. Forms are either shown on their own after LogIn
 * or reached as children of a main window opened by WithMainWindow, through its menu items and
 * toolbar buttons. Every click goes through Answer, which answers the message box the click raises
 * and hands back its text, so a test can confirm an order and check what the box said. Results are
 * awaited in grid rows or in the static order, trade and rule order dictionaries that the replies
 * fill. FrmOrderList.OrderListData is always read under its own lock.
 */
using System;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Config;
using SyreFen.GUI.Transaction.Order.OLT;
using SyreFen.GUI.Transaction.Portfolio.OLT;
using SyreFen.GUI.Transaction.RegularOrder;
using TraderVersion.Code.Message.Trans.Wrapper;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.Transaction.ApprovalList;
using TraderVersion.Consts;
using TraderVersion.GUI.Transaction.AdvertisingOrder;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.GUI.Transaction.RegularOrder;
using TraderVersion.GUI.Transaction.RegularOrder.RegularOrderAmend;
using TraderVersion.GUI.Transaction.RuleOrder;
using TraderVersion.GUI.Transaction.Trade;
using TraderVersion.Message.Trans.Response.Object;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The order, trade, rule order and portfolio forms against the stand-in servers, driven as a
    /// dealer or an online client drives them.
    /// </summary>
    public class OrderFormTests
    {
        /// <summary>
        /// Searches nested containers too; Single throws when the name matches no control or more
        /// than one.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Clicks a button that must show no message box (one that shows up is closed, and fails the test).
        /// </summary>
        private static void Click(Form form, string button)
        {
            // Null is passed as the answer, and the empty text expected back is what Answer holds
            // when no box appeared.
            Assert.Equal("", Click(form, button, null));
        }

        /// <summary>
        /// The Answer is set up before the click, because a message box blocks PerformClick until
        /// it is closed; its text is read before the using block disposes it.
        /// </summary>
        private static string Click(Form form, string button, string answer)
        {
            using (Answer box = new Answer(answer))
            {
                Find<Button>(form, button).PerformClick();
                return box.Text;
            }
        }

        /// <summary>
        /// Gives the first row the predicate accepts, or null, so waits can poll on it.
        /// </summary>
        private static iGRow Row(Form form, string grid, Func<iGRow, bool> match)
        {
            return Find<iGrid>(form, grid).Rows.Cast<iGRow>().FirstOrDefault(match);
        }

        /// <summary>
        /// Takes column names and expected values in turn: Cells("Stock", "BNKA", "Price", 9000.0)
        /// checks two cells. Each value is compared with Equals, so 9000.0 matches a double cell
        /// where 9000 would not. Halving the length drops a trailing name that has no value.
        /// </summary>
        private static Func<iGRow, bool> Cells(params object[] keysAndValues)
        {
            return r => Enumerable.Range(0, keysAndValues.Length / 2).All(i => keysAndValues[2 * i + 1].Equals(r.Cells[(string)keysAndValues[2 * i]].Value));
        }

        /// <summary>
        /// Enters an order on the buy or sell page of the order entry and confirms it.
        /// </summary>
        private static void EnterOrder(FrmRegularOrder_OL entry, string side, string account, string stock, decimal price, decimal lots)
        {
            // The side letter builds the control names, as in cboBClient, numPriceB and btnBSend;
            // the stock is typed into the box's text, while the client is picked by value.
            Find<ComboBox>(entry, "cbo" + side + "Client").SelectedValue = account;
            Find<ComboBox>(entry, "cbo" + side + "Stock").Text = stock;
            Find<NumericUpDown>(entry, "numPrice" + side).Value = price;
            Find<NumericUpDown>(entry, "numQty" + side).Value = lots;
            // The answers to the login and to the stock's book come in first: the entry's connection check may take a
            // socket whose data the reader thread is just taking for a closed one.
            DateTime settled = DateTime.Now.AddMilliseconds(500);
            StandInSession.WaitFor(() => DateTime.Now > settled);
            // Yes answers the confirmation box that the send raises.
            Assert.StartsWith("Order Confirmation", Click(entry, "btn" + side + "Send", "Yes"));
        }

        /// <summary>
        /// Enters a rule order of lots at a price, for the last price of the rule, and confirms it.
        /// </summary>
        private static void EnterRuleOrder(FrmRegularOrderRule entry, string account, string stock, decimal price, decimal lots, decimal rulePrice)
        {
            Find<ComboBox>(entry, "cboClient").SelectedValue = account;
            Find<ComboBox>(entry, "cboStock").Text = stock;
            Find<NumericUpDown>(entry, "numPrice").Value = price;
            Find<NumericUpDown>(entry, "numQty").Value = lots;
            Find<NumericUpDown>(entry, "numRulePrice").Value = rulePrice;
            Assert.StartsWith("Rule Order Confirmation", Click(entry, "btnSend", "Yes"));
        }

        /// <summary>
        /// Clicks a main window's menu item or toolbar button and returns the child window of the type it shows.
        /// </summary>
        private static T Menu<T>(FrmMain main, string item) where T : Form
        {
            // Single holds only if the item shows one child of that type, reusing an open one
            // rather than adding a second.
            StandInSession.ClickItem(main, item);
            return main.MdiChildren.OfType<T>().Single();
        }

        [Fact]
        public void OrderEntryOpenedFromTheMenuListsTheDaysOrdersWithNoListWindowOpen()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // The buy item opens the entry on its buy page.
                FrmRegularOrder_OL entry = Menu<FrmRegularOrder_OL>(main, "menuTransBuy_O");
                // The best offer is 300 lots at 3960: the buy trades; the sell at 9400 rests.
                EnterOrder(entry, "B", "ALC01", "TLKA", 3960, 10);
                // Index 1 is the sell page, whose controls carry the S in their names.
                Find<TabControl>(entry, "tabOrder").SelectedIndex = 1;
                EnterOrder(entry, "S", "ALC01", "BNKA", 9400, 5);
                // With the seed's done BNKB order of the account.
                StandInSession.WaitFor(() => { lock (FrmOrderList.OrderListData) { return FrmOrderList.OrderListData.Count == 3; } });
                entry.Close();

                // Only the resting BNKA sell is offered for amending: the TLKA buy traded and the
                // seed's BNKB order is done.
                entry = Menu<FrmRegularOrder_OL>(main, "menuTransAmend_O");
                Assert.Equal(new object[] { "BNKA" }, Find<iGrid>(entry, "gridOrderListAmend").Rows.Cast<iGRow>().Select(r => r.Cells["Code"].Value));
                // The withdraw item brings back the same entry form, now on its withdraw grid.
                Assert.Same(entry, Menu<FrmRegularOrder_OL>(main, "menuTransWithdraw_O"));
                iGRow row = Row(entry, "gridOrderListWithdraw", Cells("Code", "BNKA"));
                row.Cells["Check"].Value = true;
                // The row key is the order ID that OrderListData is keyed by.
                string key = (string)row.Key;
                Assert.StartsWith("Order Withdraw", Click(entry, "btnWSend", "Yes"));
                // The withdrawal shows up as the status text W of that order in OrderListData.
                StandInSession.WaitFor(() => { lock (FrmOrderList.OrderListData) { return "W" == MsgConst.OrderStatus.GetOrderStatusText(FrmOrderList.OrderListData[key].GetFieldData().GetOrderStatus()); } });
                entry.Close();
            });
        }

        [Fact]
        public void DealersWithdrawListShowsEachOrdersCurrentStatus()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.RT, "rudi", "rudi123", (session, main) =>
            {
                // Opened directly, with the main window as the first argument and 1 for the buy
                // page that both orders use.
                FrmRegularOrder_OL entry = new FrmRegularOrder_OL(main, 1);
                entry.Show();
                EnterOrder(entry, "B", "ALC01", "BNKA", 9000, 10);
                EnterOrder(entry, "B", "BMA01", "BNKA", 9100, 10);
                entry.Close();
                // The two BNKA orders, beside the seed's done BNKB order.
                string[] keys = null;
                // Sorting by price makes keys[0] the 9000 order and keys[1] the 9100 one; the
                // array is reassigned on every poll until both orders are in.
                StandInSession.WaitFor(() => { lock (FrmOrderList.OrderListData) { return (keys = FrmOrderList.OrderListData.Values.Where(o => o.GetFieldData().GetSecurityCode() == "BNKA")
                    .OrderBy(o => o.GetFieldData().GetPrice()).Select(o => o.GetFieldData().GetOrderID()).ToArray()).Length == 2; } });
                // The withdrawal goes straight to the connection, with no form involved, so the
                // withdraw list opened next only has to show the statuses.
                TransactionConnection.Instance.WriteSocketData(TransMessageWrapper.GetOrderWithdrawRequestMessage(long.Parse(keys[0])));
                StandInSession.WaitFor(() => { lock (FrmOrderList.OrderListData) { return "W" == MsgConst.OrderStatus.GetOrderStatusText(FrmOrderList.OrderListData[keys[0]].GetFieldData().GetOrderStatus()); } });

                StandInSession.ClickItem(main, "mnuWithdraw_R");
                FrmOrderWithdrawList withdraw = Application.OpenForms.OfType<FrmOrderWithdrawList>().Single();
                // The list holds only the other order, still at O. Keys and statuses are flattened
                // in row order, so any extra row or a different status fails the test.
                Assert.Equal(new object[] { keys[1], "O" }, Find<iGrid>(withdraw, "gridOrderList").Rows.Cast<iGRow>().SelectMany(r => new[] { r.Key, r.Cells["Status"].Value }));
                withdraw.Close();
            });
        }

        [Fact]
        public void OrderEntryOpenFromOneMenuItemShowsThePageAnotherAsksAndKeepsTheStockLastUsed()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                FrmRegularOrder_OL entry = Menu<FrmRegularOrder_OL>(main, "menuTransBuy_O");
                Assert.Equal("tabBuy", Find<TabControl>(entry, "tabOrder").SelectedTab.Name);
                Find<ComboBox>(entry, "cboBStock").Text = "TLKA";
                // The sell item reuses the open form and only turns it to the sell page, keeping
                // the TLKA typed on the buy page.
                Assert.Same(entry, Menu<FrmRegularOrder_OL>(main, "menuTransSell_O"));
                Assert.Equal("tabSell", Find<TabControl>(entry, "tabOrder").SelectedTab.Name);
                // The sell box is left as it was loaded (empty, or an earlier test's stock).
                string[] shown = { "TLKA", Find<ComboBox>(entry, "cboSStock").Text };
                entry.Close();

                entry = Menu<FrmRegularOrder_OL>(main, "menuTransSell_O");
                // A new form opened from the sell item shows the stock last used on each page.
                Assert.Equal(shown, new[] { "cboBStock", "cboSStock" }.Select(c => Find<ComboBox>(entry, c).Text));
                entry.Close();
            });
        }

        [Fact]
        public void AdvertisingOrderOpenOnOneSideShowsTheSideTheOtherMenuItemAsks()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.RT, "rudi", "rudi123", (session, main) =>
            {
                FrmAdvertisingOrder sell = Menu<FrmAdvertisingOrder>(main, "mnuAdvSell_R");
                Assert.Equal("Advertising Sell", sell.Text);
                // The buy item reuses the sell form and switches both its title and its side
                // label.
                Assert.Same(sell, Menu<FrmAdvertisingOrder>(main, "mnuAdvBuy_R"));
                Assert.Equal(new[] { "Advertising Buy", "ADVERTISING BUY" }, new[] { sell.Text, Find<Label>(sell, "lblSide").Text });
                sell.Close();
            });
        }

        [Fact]
        public void DealerEntersAnOrderThatTheOrderListShowsAndAmendsThenWithdrawsIt()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                FrmOrderList list = new FrmOrderList(null);
                list.Show();
                FrmRegularOrder_OL entry = new FrmRegularOrder_OL(null, 1, "BNKA");
                entry.Show();
                EnterOrder(entry, "B", "ALC01", "BNKA", 9000, 10);
                StandInSession.WaitFor(() => Row(list, "gridOrderList", Cells("Stock", "BNKA", "Price", 9000.0, "Status", "O")) != null);
                // Found again without the status, because this same row object is later watched
                // for its status to turn A.
                iGRow row = Row(list, "gridOrderList", Cells("Stock", "BNKA", "Price", 9000.0));
                // Lot is a long here, and the client column shows the account's name, not its
                // code.
                Assert.Equal(new object[] { "Alice Wijaya", "B", "RG", 10L }, new[] { "Client", "BS", "Board", "Lot" }.Select(c => row.Cells[c].Value));
                Assert.True(FrmOrderList.OrderListData.ContainsKey((string)row.Key));

                Find<iGrid>(list, "gridOrderList").SetCurRow((string)row.Key);
                Click(list, "btnAmend");
                FrmRegularOrderAmend amend = Application.OpenForms.OfType<FrmRegularOrderAmend>().Single();
                // The amend form opens with the order's current 10 lots.
                Assert.Equal(10m, Find<NumericUpDown>(amend, "numQty").Value);
                Find<NumericUpDown>(amend, "numNewPrice").Value = 9100;
                Assert.StartsWith("Amend Confirmation", Click(amend, "btnSend", "Yes"));
                // Amending marks the old row A and adds a new open row at 9100, which is the one
                // withdrawn next.
                StandInSession.WaitFor(() => "A".Equals(row.Cells["Status"].Value));
                StandInSession.WaitFor(() => Row(list, "gridOrderList", Cells("Stock", "BNKA", "Price", 9100.0, "Status", "O")) != null);

                iGRow amended = Row(list, "gridOrderList", Cells("Stock", "BNKA", "Price", 9100.0));
                Find<iGrid>(list, "gridOrderList").SetCurRow((string)amended.Key);
                Click(list, "btnWithdraw");
                FrmOrderWithdrawList withdraw = Application.OpenForms.OfType<FrmOrderWithdrawList>().Single();
                // The withdraw list opened from the button holds just the selected order.
                Assert.Equal(amended.Key, Find<iGrid>(withdraw, "gridOrderList").Rows.Cast<iGRow>().Single().Key);
                Assert.StartsWith("Order Withdraw", Click(withdraw, "btnWithdraw", "OK"));
                StandInSession.WaitFor(() => "W".Equals(amended.Cells["Status"].Value));

                // A withdrawn order is no longer amended: the list says so and opens nothing.
                Assert.Equal("Order can not be Amend", Click(list, "btnAmend", "OK"));
                Assert.Empty(Application.OpenForms.OfType<FrmRegularOrderAmend>());
                entry.Close();
                list.Close();
            }
        }

        [Fact]
        public void OrderEntryRefusesAnOrderWithoutPriceAndSendsNothing()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                FrmRegularOrder_OL entry = new FrmRegularOrder_OL(null, 2);
                entry.Show();
                Find<ComboBox>(entry, "cboSClient").SelectedValue = "BMA01";
                Find<ComboBox>(entry, "cboSStock").Text = "SMRA";
                Find<NumericUpDown>(entry, "numPriceS").Value = 0;
                Find<NumericUpDown>(entry, "numQtyS").Value = 5;
                // A zero price is refused first; the price is then corrected and an unknown stock
                // code is tried, which is refused too.
                Assert.Equal("Invalid price", Click(entry, "btnSSend", "OK"));
                Find<NumericUpDown>(entry, "numPriceS").Value = 6800;
                Find<ComboBox>(entry, "cboSStock").Text = "SMRX";
                Assert.Equal("Invalid stock", Click(entry, "btnSSend", "OK"));
                // Messages are pumped for half a second, so that a reply to any order that did get
                // sent would arrive before the check that none did.
                DateTime end = DateTime.Now.AddMilliseconds(500);
                while (DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Empty(session.Received<OrderListRespond>());
                entry.Close();
            }
        }

        [Fact]
        public void OnlineClientAmendsAndWithdrawsFromTheOrderListInTheOrderEntry()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                // The online client's own order list, whose amend and withdraw buttons open the
                // order entry form.
                FrmOrderList_OLT list = new FrmOrderList_OLT(null);
                list.Show();
                FrmRegularOrder_OL entry = new FrmRegularOrder_OL(null, 2);
                entry.Show();
                EnterOrder(entry, "S", "ALC01", "BNKA", 9400, 5);
                StandInSession.WaitFor(() => Row(list, "gridOrderList", Cells("Stock", "BNKA", "Price", 9400.0, "Status", "O")) != null);
                // The entry is closed so that the form the amend button opens is the only
                // FrmRegularOrder_OL open.
                entry.Close();

                Find<iGrid>(list, "gridOrderList").SetCurRow((string)Row(list, "gridOrderList", Cells("Price", 9400.0)).Key);
                Click(list, "btnAmend");
                FrmRegularOrder_OL amend = Application.OpenForms.OfType<FrmRegularOrder_OL>().Single();
                Assert.Equal("SELL", Find<Label>(amend, "lblAmendCodeBS").Text);
                // The amend page changes the quantity from 5 lots to 3 at the same price.
                Find<NumericUpDown>(amend, "numANewQty").Value = 3;
                Assert.StartsWith("Amend Confirmation", Click(amend, "btnSend", "Yes"));
                StandInSession.WaitFor(() => Row(list, "gridOrderList", Cells("Price", 9400.0, "Lot", 3L, "Status", "O")) != null);
                amend.Close();

                iGRow amended = Row(list, "gridOrderList", Cells("Price", 9400.0, "Lot", 3L));
                Find<iGrid>(list, "gridOrderList").SetCurRow((string)amended.Key);
                Click(list, "btnWithdraw");
                FrmRegularOrder_OL withdraw = Application.OpenForms.OfType<FrmRegularOrder_OL>().Single();
                // The withdraw page opens with exactly the selected order checked.
                Assert.Equal(new[] { amended.Key }, Find<iGrid>(withdraw, "gridOrderListWithdraw").Rows.Cast<iGRow>()
                    .Where(r => true.Equals(r.Cells["Check"].Value)).Select(r => r.Key));
                Assert.StartsWith("Order Withdraw", Click(withdraw, "btnWSend", "Yes"));
                StandInSession.WaitFor(() => "W".Equals(amended.Cells["Status"].Value));
                withdraw.Close();
                list.Close();
            }
        }

        [Fact]
        public void TradeListShowsTheTradeOfAMatchedOrder()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                FrmTradeList trades = new FrmTradeList(null);
                trades.Show();
                FrmRegularOrder_OL entry = new FrmRegularOrder_OL(null, 1);
                entry.Show();
                // The best offer is 150 lots at 9275: a buy of 5 lots there matches at once.
                EnterOrder(entry, "B", "BMA01", "BNKA", 9275, 5);
                // The trade row is found by stock and by client name, the buyer being Bima Santoso
                // for BMA01.
                StandInSession.WaitFor(() => Row(trades, "gridTradeList", Cells("Stock", "BNKA", "Client", "Bima Santoso")) != null);
                iGRow row = Row(trades, "gridTradeList", Cells("Stock", "BNKA", "Client", "Bima Santoso"));
                // Value is 9275 × 500 = 4,637,500: the price times the shares, with 5 lots making
                // 500 shares.
                Assert.Equal(new object[] { "B", 9275.0, 5L, 9275.0 * 500 }, new[] { "BS", "Price", "Lot", "Value" }.Select(c => row.Cells[c].Value));
                // The trade row's key is also its key in FrmTradeList.allData.
                Assert.True(FrmTradeList.allData.ContainsKey((string)row.Key));
                entry.Close();
                trades.Close();
            }
        }

        [Fact]
        public void RuleOrderIsEnteredListedAndAmended()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                FrmRuleOrderList list = new FrmRuleOrderList(null);
                list.Show();
                // Page 2 makes the rule order a sell, as the row's BS of S shows.
                FrmRegularOrderRule entry = new FrmRegularOrderRule(null, 2);
                entry.Show();
                EnterRuleOrder(entry, "BMA01", "SMRA", 7000, 10, 6950);
                StandInSession.WaitFor(() => Row(list, "gridRuleOrderList", Cells("Stock", "SMRA", "Price", 7000.0)) != null);
                iGRow row = Row(list, "gridRuleOrderList", Cells("Stock", "SMRA", "Price", 7000.0));
                // A sell's rule reads >= before the rule price, where the buy in a later test
                // reads <=. Lot is an int here, not a long, and Amended starts empty.
                Assert.Equal(new object[] { "S", 10, ">=6950", "" }, new[] { "BS", "Lot", "Rule", "Amended" }.Select(c => row.Cells[c].Value));
                Assert.True(FrmRuleOrderList.OrderRuleListData.ContainsKey((string)row.Key));

                Find<iGrid>(list, "gridRuleOrderList").SetCurRow((string)row.Key);
                Click(list, "btnAmend");
                FrmRegularOrderRule amend = Application.OpenForms.OfType<FrmRegularOrderRule>().Single();
                // The amend form opens with the listed order's rule price.
                Assert.Equal(6950m, Find<NumericUpDown>(amend, "numRulePrice").Value);
                Find<NumericUpDown>(amend, "numPrice").Value = 7100;
                Assert.StartsWith("Amend Rule Order Confirmation", Click(amend, "btnSend", "Yes"));
                // The same row takes the new price and gets an Amended value.
                StandInSession.WaitFor(() => 7100.0.Equals(row.Cells["Price"].Value));
                Assert.NotEqual("", row.Cells["Amended"].Value);
                list.Close();
            }
        }

        [Fact]
        public void DealerApprovesOneOfTwoOrdersOverTheLimitFromTheApprovalButton()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.RT, "rudi", "rudi123", (session, main) =>
            {
                // 1,000 lots at 9,150 are 915,000,000, over ALC01's limit of 500,000,000: each order waits for approval.
                FrmRegularOrder_OL entry = Menu<FrmRegularOrder_OL>(main, "btnToolbarBuy_RT");
                EnterOrder(entry, "B", "ALC01", "BNKA", 9150, 1000);
                EnterOrder(entry, "B", "ALC01", "BNKA", 9150, 1000);
                entry.Close();
                FrmApprovalList approval = Menu<FrmApprovalList>(main, "btnApproval");
                iGrid grid = Find<iGrid>(approval, "gridApproval");
                StandInSession.WaitFor(() => grid.Rows.Count == 2);
                // The keys are taken in grid order, and Approve acts on the current row, here the
                // first.
                string[] keys = grid.Rows.Cast<iGRow>().Select(r => (string)r.Key).ToArray();
                grid.SetCurRow(keys[0]);
                Click(approval, "btnApprove");
                StandInSession.WaitFor(() => grid.Rows.Count == 1);
                // The approved order leaves the approval grid, so only the other one is left.
                Assert.Equal(keys[1], grid.Rows[0].Key);
                lock (FrmOrderList.OrderListData)
                {
                    // The approved order is open as O, while the one still in the approval grid
                    // shows E.
                    Assert.Equal(new[] { "O", "E" }, keys.Select(k => MsgConst.OrderStatus.GetOrderStatusText(FrmOrderList.OrderListData[k].GetFieldData().GetOrderStatus())));
                }
                approval.Close();
            });
        }

        [Fact]
        public void RuleOrderFromTheRuleBuyButtonIsListedAndWithdrawnFromItsWithdrawList()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.RT, "rudi", "rudi123", (session, main) =>
            {
                FrmRegularOrderRule entry = Menu<FrmRegularOrderRule>(main, "btnAdvBuy");
                // The list button opens the rule order list as another child of the main window,
                // beside the entry.
                Click(entry, "btnList");
                FrmRuleOrderList list = main.MdiChildren.OfType<FrmRuleOrderList>().Single();
                EnterRuleOrder(entry, "ALC01", "BNKB", 4800, 10, 4840);
                StandInSession.WaitFor(() => Row(list, "gridRuleOrderList", Cells("Stock", "BNKB", "Price", 4800.0)) != null);
                iGRow row = Row(list, "gridRuleOrderList", Cells("Stock", "BNKB", "Price", 4800.0));
                // A buy rule reads <= before the rule price.
                Assert.Equal(new object[] { "B", 10, "<=4840" }, new[] { "BS", "Lot", "Rule" }.Select(c => row.Cells[c].Value));

                Find<iGrid>(list, "gridRuleOrderList").SetCurRow((string)row.Key);
                Click(list, "btnWithdraw");
                FrmRuleOrderWithdrawList withdraw = main.MdiChildren.OfType<FrmRuleOrderWithdrawList>().Single();
                iGrid grid = Find<iGrid>(withdraw, "gridRuleOrderList");
                // The withdraw list opens with only the selected rule order, already checked.
                iGRow checkedRow = grid.Rows.Cast<iGRow>().Single();
                Assert.Equal(new object[] { row.Key, true }, new[] { checkedRow.Key, checkedRow.Cells["Check"].Value });
                // The buy colour is legible on the list's background.
                Assert.NotEqual(grid.BackColor.ToArgb(), checkedRow.CellStyle.ForeColor.ToArgb());
                Click(withdraw, "btnWithdraw");
                // The Withdrawn cell turns non-empty once the withdrawal is done.
                StandInSession.WaitFor(() => !"".Equals(row.Cells["Withdrawn"].Value));
                list.Close();
            });
        }

        [Fact]
        public void PortfolioShowsTheHoldingsOfTheChosenAccount()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmPortfolio_OLT portfolio = new FrmPortfolio_OLT(null);
                ComboBox account = Find<ComboBox>(portfolio, "cboClientAcc");
                // The account is chosen before Show, so the holdings first shown are ALC01's.
                account.SelectedValue = "ALC01";
                portfolio.Show();
                // The summary's row keyed Limit is awaited along with the holdings.
                StandInSession.WaitFor(() => Row(portfolio, "gridPortfolioStock", Cells("Stock", "TLKA")) != null && Row(portfolio, "gridSummary", r => r.Key == "Limit") != null);
                Assert.Equal(500.0, Row(portfolio, "gridPortfolioStock", Cells("Stock", "BNKA")).Cells["Lot"].Value);
                Assert.Equal(200.0, Row(portfolio, "gridPortfolioStock", Cells("Stock", "TLKA")).Cells["Lot"].Value);
                StandInSession.WaitFor(() => Find<Label>(portfolio, "lblName").Text == "Alice Wijaya");

                account.SelectedValue = "ALC02";
                // After the refresh the grid shows ALC02's holdings only: BNKA, held by ALC01, is
                // gone.
                Click(portfolio, "btnRefresh");
                StandInSession.WaitFor(() => Row(portfolio, "gridPortfolioStock", Cells("Stock", "TAMB")) != null);
                Assert.Equal(1000.0, Row(portfolio, "gridPortfolioStock", Cells("Stock", "TAMB")).Cells["Lot"].Value);
                Assert.Null(Row(portfolio, "gridPortfolioStock", Cells("Stock", "BNKA")));
                portfolio.Close();
            }
        }
    }
}
