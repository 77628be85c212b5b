/*
 * Drives the main window's history, report, cash withdrawal, preferences, shortcut and about forms
 * through their named controls, against a session opened by StandInSession. Each test logs in,
 * then either opens a form from a main-window item or constructs it directly with a null owner and
 * a kind code. It then types into controls, clicks buttons, waits on the status label, and
 * compares grid rows with the tables the session filled or with replies the session received.
 * Tests that change process-wide state (the current directory, the app type, a saved setting)
 * restore it in finally blocks so later tests start from the same defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Config;
using SyreFen.GUI;
using SyreFen.GUI.Report;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.StockSummary;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.GUI;
using TraderVersion.GUI.Help.About;
using TraderVersion.GUI.History;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.Other;
using TraderVersion.GUI.Preferences;
using TraderVersion.GUI.Transaction.CashManagement.CashWithdrawal;
using TraderVersion.GUI.Transaction.Report;
using TraderVersion.Message.Trans.Response.Object;
using Xunit;

using static TraderVersion.Tests.StandInSession;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The main window's history, report and settings items whose forms no first-commit code
    /// names, against the stand-in servers: the forms opened from their items or built as the
    /// main window builds them, filled in and asked as a user does.
    /// </summary>
    public class MenuHistoryReportTests
    {
        /// <summary>
        /// Searches the whole control tree, because the true argument includes nested containers.
        /// Single throws if the name is missing or repeated, so a renamed or duplicated control
        /// fails the test here rather than at a later assertion.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static object[][] Rows(Form form, string grid)
        {
            // Flattens a grid into one array per row with cells in column order, so tests in this
            // file index columns by position; a column moved on the form shifts every index used
            // below.
            return Find<iGrid>(form, grid).Rows.Cast<iGRow>().Select(r => r.Cells.Cast<iGCell>().Select(c => c.Value).ToArray()).ToArray();
        }

        private static string Status(Form form)
        {
            return Find<Label>(form, "lblStatus").Text;
        }

        private static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Returns the form it showed, so a test can construct, show and keep a typed reference in
        /// one expression.
        /// </summary>
        private static T Show<T>(T form) where T : Form
        {
            form.Show();
            return form;
        }

        [Fact]
        public void HistoryAndReportItemsOpenTheirFormsAndTheManualIsLookedFor()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.RT, "rudi", "rudi123", (session, main) =>
            {
                // One form class serves the history items, each within its own limit of one.
                ClickItem(main, "HistoricalIndex");
                // Index, then stock, then index again: the second index click must not add a
                // window, since only two titles are expected and in this order.
                ClickItem(main, "HistoricalStock");
                ClickItem(main, "HistoricalIndex");
                Assert.Equal(new[] { "Historical Indices", "Historical Stock" }, main.MdiChildren.OfType<FrmHistorical>().Select(f => f.Text).ToArray());

                // Last is the stock window because the MDI children appear in the order asserted
                // just above.
                Form stock = main.MdiChildren.OfType<FrmHistorical>().Last();
                // The code is typed in lower case, yet the checks below expect the BNKA row and
                // name to be found.
                Find<TextBox>(stock, "txtCode").Text = "bnka";
                Click(stock, "btnShow");
                // The history reply arrives asynchronously, so the test waits for the status text
                // rather than reading the grid at once.
                StandInSession.WaitFor(() => Status(stock) == "Rows: 1");
                StockSummaryData day = StockSummaryTable.Instance.GetStockSummary("BNKA", "RG");
                object[] row = Rows(stock, "gridHistory").Single();
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), row[0]);
                // Skip(1) drops the date column; the next five cells must equal previous, open,
                // high, low and last from the day's BNKA summary on the RG board, as doubles.
                Assert.Equal(new[] { day.GetPrevPrice(), day.GetOpen(), day.GetHigh(), day.GetLow(), day.GetLast() }, row.Skip(1).Take(5).Cast<double>());
                Assert.Equal("Bank Nusantara Tbk", Find<Label>(stock, "lblName").Text);

                ClickItem(main, "menuReport_ClientSharePosition_R");
                ClickItem(main, "btnToolbarReportLOE_RT");
                Assert.Equal("Client Share Position", main.MdiChildren.OfType<FrmClientPosition>().Single().Text);
                Assert.Equal("List of Executed", main.MdiChildren.OfType<FrmReportFile>().Single().Text);

                // No user guide is installed beside the test program.
                Func<string> message = StandInSession.AnswerMessageBox();
                // AnswerMessageBox is armed before the click so the box the item raises is
                // answered and its text kept; message() reads that text afterwards.
                ClickItem(main, "menuManual_O");
                Assert.Contains("is not installed", message());
            });
        }

        [Fact]
        public void HistoricalStockRefusesAnUnknownCodeAndSaysWhenNoDayIsGiven()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                // Built directly with kind "hstd", the same form class the history items open.
                FrmHistorical form = Show(new FrmHistorical(null, "hstd"));
                Find<TextBox>(form, "txtCode").Text = "XXXX";
                Click(form, "btnShow");
                Assert.Equal("Stock code not found", Find<Label>(form, "lblName").Text);
                // The status stays empty because an unknown code is refused before any request, so
                // no wait is needed here.
                Assert.Equal("", Status(form));

                // The history holds no day after today.
                Find<TextBox>(form, "txtCode").Text = "BNKA";
                // Both ends of the range are tomorrow, a day the history cannot hold, so the reply
                // is empty.
                Find<DateTimePicker>(form, "dtFrom").Value = DateTime.Today.AddDays(1);
                Find<DateTimePicker>(form, "dtTo").Value = DateTime.Today.AddDays(1);
                Click(form, "btnShow");
                StandInSession.WaitFor(() => Status(form) == "No data for the date given");
                form.Close();
            }
        }

        [Fact]
        public void HistoricalTradingSummaryShowsTheDaysBoards()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmHistorical form = Show(new FrmHistorical(null, "htrs"));
                // Kind "htrs" hides the code box, since the summary covers all stocks of the day.
                Assert.False(Find<TextBox>(form, "txtCode").Visible);
                Click(form, "btnShow");
                StandInSession.WaitFor(() => Status(form).StartsWith("Rows: "));
                // Rows are picked by board code in column 1. The RG row's volume in column 2 is
                // expected as a long equal to the sum of volumes over the RG stock list.
                object[] regular = Rows(form, "gridHistory").Single(r => (string)r[1] == "RG");
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), regular[0]);
                Assert.Equal((long)StockSummaryTable.Instance.GetStockRGList().Values.Sum(s => s.GetVol()), regular[2]);
                form.Close();
            }
        }

        [Fact]
        public void ListOfOrdersShowsTheAccountsOrdersFromTheReportFile()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                // The order is written straight to the transaction connection as a raw message,
                // without going through an order form.
                RegularOrderRequest order = new RegularOrderRequest();
                order.SetMsgRef(AppUtil.GenerateNumber());
                order.SetUserRequest(UserData.Instance.GetUserID());
                order.SetRequestType("r");
                order.GetFieldData().SetOrderCode("TLKA");
                // Side 1 and quantity 5 come back in the report row below as "B" and "500".
                order.GetFieldData().SetOrderSide(1);
                order.GetFieldData().SetOrderQuantity(5);
                order.GetFieldData().SetOrderPrice(3900);
                order.GetFieldData().SetUserAccount("ALC01");
                TransactionConnection.Instance.WriteSocketData(order.MsgToString());
                // Waiting for an order list reply makes sure the server holds the order before the
                // report is asked for.
                StandInSession.WaitFor(() => session.Received<OrderListRespond>().Any());

                // The report kind is passed as the int value of the enum member.
                FrmReportFile form = Show(new FrmReportFile(null, (int)FileReportRequestField.EReportType.RPT_DAFTAR_PESANAN));
                ComboBox account = Find<ComboBox>(form, "cboAccount");
                // Account items begin with the account code followed by more text, so StartsWith
                // picks one.
                account.SelectedItem = account.Items.Cast<string>().First(a => a.StartsWith("ALC01"));
                Click(form, "btnShow");
                // With the seed's done BNKB order of the account.
                StandInSession.WaitFor(() => Status(form) == "Rows: 2");
                // Report cells are strings. The row is picked by stock in column 2, then columns 1
                // to 5 are account, stock, side, price and quantity.
                Assert.Equal(new object[] { "ALC01", "TLKA", "B", "3900", "500" }, Rows(form, "gridReport").Single(r => "TLKA".Equals(r[2])).Skip(1).Take(5).ToArray());

                // The second account has no orders: the file holds the header line alone.
                account.SelectedItem = account.Items.Cast<string>().First(a => a.StartsWith("ALC02"));
                Click(form, "btnShow");
                StandInSession.WaitFor(() => Status(form) == "No data");
                // The grid is cleared when the second account's report holds no rows.
                Assert.Empty(Rows(form, "gridReport"));
                form.Close();
            }
        }

        [Fact]
        public void ClientStockPositionListsEachAccountsShares()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmClientPosition form = Show(new FrmClientPosition(null, "cspr"));
                // The seed's holdings and its done BNKB buy.
                StandInSession.WaitFor(() => Status(form) == "Positions: 4");
                object[][] rows = Rows(form, "gridPosition");
                Assert.Equal(new object[] { "Alice Wijaya", "Alice Wijaya (margin)" }, rows.Select(r => r[0]).Distinct().OrderBy(a => a).ToArray());
                // Column 6 holds the quantity as a decimal.
                Assert.Equal(50000m, rows.Single(r => (string)r[3] == "BNKA")[6]);
                form.Close();
            }
        }

        [Fact]
        public void ClientSharePositionAsksForOneStockAndNamesIt()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                // Kind "scpr" adds a stock box. Before one is entered, it lists the same four
                // positions as "cspr".
                FrmClientPosition form = Show(new FrmClientPosition(null, "scpr"));
                StandInSession.WaitFor(() => Status(form) == "Positions: 4");
                Find<TextBox>(form, "txtStock").Text = "TLKA";
                Click(form, "btnShow");
                StandInSession.WaitFor(() => Status(form) == "Positions: 1");
                // Columns 3 to 6 are stock code, stock name, a type letter and quantity.
                Assert.Equal(new object[] { "TLKA", "Telekom Angkasa Tbk", "O", 20000m }, Rows(form, "gridPosition").Single().Skip(3).Take(4).ToArray());

                Find<TextBox>(form, "txtStock").Text = "XXXX";
                Click(form, "btnShow");
                // No wait: an unknown code is refused at once and the grid is emptied.
                Assert.Equal("Stock code not found", Status(form));
                Assert.Empty(Rows(form, "gridPosition"));
                form.Close();
            }
        }

        [Fact]
        public void CashWithdrawalIsTakenWithThePinAndRefusedWithoutAnAmountOrTheRightPin()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                // The bank accounts the login window keeps for each account.
                foreach (CurrentUserDetailInfoRespond detail in session.Received<CurrentUserDetailInfoRespond>())
                {
                    // The withdrawal form reads bank accounts from UserDetailInfoTable. Only
                    // accounts not already there are inserted, so a repeated reply adds nothing
                    // twice.
                    if (UserDetailInfoTable.Instance.GetData(detail.GetFieldData().GetUserAccountID()) == null)
                    {
                        UserDetailInfoTable.Instance.InsertData(detail.GetFieldData().GetUserAccountID(), detail);
                    }
                }
                FrmCashWithdrawal form = Show(new FrmCashWithdrawal(null));
                ComboBox account = Find<ComboBox>(form, "cboAccount");
                account.SelectedItem = account.Items.Cast<string>().First(a => a.StartsWith("ALC01"));
                // Choosing the account fills the bank box with that account's bank name and
                // number.
                Assert.Equal("Bank Nusantara-1002003001", Find<ComboBox>(form, "cboBank").Text);
                Find<TextBox>(form, "txtPin").Text = "246810";
                Click(form, "btnSubmit");
                // The amount is still zero, so the form refuses before sending anything.
                Assert.Equal("Invalid amount", Status(form));

                Find<NumericUpDown>(form, "numAmount").Value = 1000000;
                Click(form, "btnSubmit");
                StandInSession.WaitFor(() => Status(form).EndsWith(" submitted"));
                // Single checks that exactly one withdrawal reached the server's list, holding the
                // amount sent.
                Assert.Equal(1000000.0, session.Received<CashWithdrawListRespond>().Single().GetFieldData().Amount);

                Find<TextBox>(form, "txtPin").Text = "000000";
                Click(form, "btnSubmit");
                // With a wrong PIN the server refuses, and the form shows the refusal reason in
                // red.
                StandInSession.WaitFor(() => Status(form) == "Withdrawal refused: PIN is wrong");
                Assert.Equal(System.Drawing.Color.Red, Find<Label>(form, "lblStatus").ForeColor);
                form.Close();
            }
        }

        [Fact]
        public void PreferencesAreSavedOnThisComputerAndWithTheTradingServer()
        {
            // The current directory is saved because the preferences form writes setting.xml
            // relative to it.
            string folder = Environment.CurrentDirectory;
            // A fresh folder per run keeps the written file apart from any other.
            string temp = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);
            try
            {
                using (StandInSession session = new StandInSession())
                {
                    session.LogIn("alice", "alice123");
                    // The directory is changed after login, so only the preference save writes
                    // into the temporary folder.
                    Environment.CurrentDirectory = temp;
                    FrmPreferences form = Show(new FrmPreferences(null));
                    Find<CheckBox>(form, "chkSaveLastLot").Checked = true;
                    Find<CheckBox>(form, "chkExitFormAfterOrder").Checked = true;
                    Click(form, "btnSave");
                    StandInSession.WaitFor(() => Status(form) == "Preferences saved");
                    // The lot choice is kept locally as the savelot attribute of the order
                    // element.
                    Assert.Equal("true", (string)XElement.Load(Path.Combine(temp, "setting.xml")).Element("order").Attribute("savelot"));
                    // The exit-after-order choice goes to the trading server, and its parameter
                    // reply carries 1 for checked.
                    Assert.Equal(1, session.Received<CurrentUserParameterRespond>().Last().GetFieldData().ExitFormAfterOrder);
                    form.Close();
                }
            }
            finally
            {
                Environment.CurrentDirectory = folder;
                // Saving set this process-wide setting to true, so it is put back for later tests.
                AppSetting.SettingOrder.SaveLastLot = false;
                Directory.Delete(temp, true);
            }
        }

        [Fact]
        public void ShortcutKeysAreThoseOfTheAppType()
        {
            // AppType.AppTypeVersion is global, so it is saved here and restored in finally
            // whatever the asserts do.
            ApplicationTypeVersion type = AppType.AppTypeVersion;
            try
            {
                // Sets the app type, builds the form without showing it, reads the key names from
                // its list, and disposes the form.
                Func<ApplicationTypeVersion, string[]> keys = t =>
                {
                    AppType.AppTypeVersion = t;
                    using (FrmShortcutKey form = new FrmShortcutKey(null))
                    {
                        return Find<ListView>(form, "lvKeys").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    }
                };
                // For OL the list is exactly these six keys in this order; RT adds F6 among
                // others.
                Assert.Equal(new[] { "F2", "F4", "F9", "F10", "Alt+7", "Alt+X" }, keys(ApplicationTypeVersion.OL));
                Assert.Contains("F6", keys(ApplicationTypeVersion.RT));
            }
            finally
            {
                AppType.AppTypeVersion = type;
            }
        }

        [Fact]
        public void AboutShowsTheUserAndTheServersOfTheSession()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                // The form is disposed by using once its text is read.
                using (FrmAbout form = Show(new FrmAbout(null)))
                {
                    string info = Find<Label>(form, "lblInfo").Text;
                    Assert.Contains("User: U1001 - Alice Wijaya", info);
                    // The market gateway line shows the loopback address with the port the
                    // session's server listens on.
                    Assert.Contains("Market gateway: 127.0.0.1:" + session.Server.MarketPort, info);
                }
            }
        }
    }
}
