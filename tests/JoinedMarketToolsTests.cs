/*
 * Drives the main window's trading tools against the session's servers and checks their grids,
 * boxes, dialogs and saved layout. Windows are found as MDI children opened from menu items or
 * among Application.OpenForms, and controls anywhere under a form are found by name with Find.
 * Modal dialogs and message boxes are handled by When, which polls on a WinForms timer so its
 * handler runs on the UI thread while the test sits blocked in the call that showed the dialog.
 * PlaceOrder writes orders straight to the transaction connection to make the server push order
 * and board updates. Some tests build a session and a form directly, to try that form on its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Config;
using SyreFen.GUI;
using SyreFen.GUI.Helper;
using SyreFen.GUI.Transaction.Portfolio.OLT;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.FavouriteStock;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.Code.Utililty.ColumnSelector;
using TraderVersion.Connectivity.Socket.Management.Event;
using TraderVersion.GUI;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.Order.BidOffer;
using TraderVersion.GUI.Order.NonRegularOrder;
using TraderVersion.GUI.Order.OrderTracking;
using TraderVersion.GUI.Quotes.FavoriteStock;
using TraderVersion.GUI.Transaction.NegotiatedDeal.Input;
using TraderVersion.GUI.Transaction.Order;
using TraderVersion.Message.Market.Response.Object;
using Xunit;

using static TraderVersion.Tests.StandInSession;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The main window's market tools against the stand-in servers: the non-regular order list,
    /// order tracking, the stock interest list with its group editor and notation window, the
    /// stock and client search of the code boxes, the grids' export, the notation tooltip and the
    /// windows' remembered size and grid layout.
    /// </summary>
    public class JoinedMarketToolsTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches the whole control tree under the form. Single throws if the name is missing
            // or used twice.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Key(Control control, string method, Keys key)
        {
            // Raises the named non-public key handler, OnKeyDown or OnKeyUp, with the given key,
            // so the control's key events run without real input.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        private static IEnumerable<Control> AllControls(Control c)
        {
            // Lists every descendant depth-first, each control before its own children, for
            // dialogs whose controls have no known names.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
        }

        private static List<object[]> Rows(Form form, string grid, params string[] cols)
        {
            // One array per grid row holding the asked columns' values, in the order given.
            return Find<iGrid>(form, grid).Rows.Cast<iGRow>().Select(r => cols.Select(c => r.Cells[c].Value).ToArray()).ToList();
        }

        /// <summary>
        /// Does what the form in front asks for, once it shows up, while the caller waits for it.
        /// </summary>
        private static void When<T>(Func<T, bool> ready, Action<T> act) where T : Form
        {
            // The timer ticks on the UI thread, including inside the message loop of a modal
            // dialog the caller is blocked in. That is how act can reach a dialog shown by
            // ShowDialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form that passes ready counts, so hidden or unrelated instances
                // are passed over.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && ready(f));
                if (form != null)
                {
                    // The timer is disposed before act runs, so a later tick can't act on the same
                    // form again while act pumps messages.
                    timer.Dispose();
                    act(form);
                }
            };
            // Returns at once. The caller must then do what shows the form, and if none ever
            // appears the timer keeps polling.
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box with its first button and keeps what it said.
        /// </summary>
        private static Func<string> AnswerMessageBox()
        {
            string text = null;
            // The box is matched by its type's name, since its type is not referenced here.
            When<Form>(f => f.GetType().Name == "MessageBoxForm", box =>
            {
                // Reads the box's private msgbox_text before clicking its first button. The
                // returned function gives null until a box has been answered.
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Controls.OfType<Button>().First().PerformClick();
            });
            return () => text;
        }

        private static T Open<T>(FrmMain main, string item) where T : Form
        {
            // Clicks the named bar item and returns the one MDI child of type T that it opened.
            Field<BarItem>(main, item).PerformClick();
            return main.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// A regular order of alice's first account, as the order form sends it.
        /// </summary>
        private static void PlaceOrder(string stock, int board, int side, long lots, double price)
        {
            // Same message shape as the order form's regular order: a fresh reference, the
            // logged-in user and account ALC01. Board and side pass through as given, and the
            // tests use board 0 or 2 with side 1.
            RegularOrderRequest request = new RegularOrderRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            RegularOrderField field = new RegularOrderField();
            field.SetOrderCode(stock);
            field.SetOrderBoard(board);
            field.SetOrderSide(side);
            field.SetOrderQuantity(lots);
            field.SetOrderPrice(price);
            field.SetUserAccount("ALC01");
            request.SetFieldData(field);
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        [Fact]
        public void NonRegularOrderListOpensFromTheOrderMenuAndFollowsTheBoard()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                FrmNonRegularOrderList form = Open<FrmNonRegularOrderList>(main, "menuNonRegularOrderList_O");
                // The server's seed holds two non-regular orders. Prices and volumes are doubles,
                // volumes in shares.
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridNonRegOrderList").Rows.Count == 2);
                string[] cols = { "Board", "Code", "Price", "Vol", "BrokerCode", "Side" };
                Assert.Equal(new object[] { "NG", "BNKA", 9150.0, 500000.0, "FG", "Sell" }, Rows(form, "gridNonRegOrderList", cols)[0]);

                // A negotiated-board buy of 10 lots is pushed to the open list.
                PlaceOrder("TLKA", 2, 1, 10, 3900);
                // The pushed order is appended as the third row without the window asking again.
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridNonRegOrderList").Rows.Count == 3);
                Assert.Equal(new object[] { "NG", "TLKA", 3900.0, 1000.0, "AB", "Buy" }, Rows(form, "gridNonRegOrderList", cols)[2]);
                form.Close();
            });
        }

        [Fact]
        public void OrderTrackingShowsWhereAnAccountsOpenOrdersQueue()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // The main window keeps the day's orders that tracking reads; no order list is open.
                PlaceOrder("BNKA", 0, 1, 10, 9250);
                string orderNo = null;
                // The list also holds the seed's done BNKB order.
                StandInSession.WaitFor(() => (orderNo = FrmOrderList.OrderListData.Values.Select(o => o.GetFieldData()).Where(o => o.GetSecurityCode() == "BNKA")
                    .Select(o => o.GetJatsOrderNo()).FirstOrDefault(n => n != "")) != null);

                FrmOrderTracking form = Open<FrmOrderTracking>(main, "menuOrderTracking_O");
                // An account is chosen by its name in the box.
                Find<LookUpEdit>(form, "cboAccount").EditValue = "Alice Wijaya";
                string[] cols = { "OrderNo", "Code", "Price", "OrderLot", "OrderQueue", "QLot", "TOrderQueue", "TQLot" };
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridOrderTracking").Rows.Count == 1);
                // Behind the 200 lots bid at 9250 before it.
                Assert.Equal(new object[] { orderNo, "BNKA", 9250.0, 10L, 2L, 10L, 2L, 210L }, Rows(form, "gridOrderTracking", cols).Single());

                // Cleared, then an order number typed: one nobody has shows nothing, the order's own comes back.
                Find<Button>(form, "btnClear").PerformClick();
                // Counts the "orth" answers with status "1". An unknown number leaves the grid
                // empty either way, so a rise in this count is what proves the server replied.
                Func<int> answered = () => session.Received<ListIdentityRespond>().Count(l => l.GetMsg_command_request() == "orth" && l.GetStatus_list() == "1");
                int before = answered();
                TextBox number = Find<TextBox>(form, "txtOrderNo");
                number.Text = "1";
                // Enter in the box sends the search for the typed number.
                Key(number, "OnKeyDown", Keys.Return);
                StandInSession.WaitFor(() => answered() > before);
                // Order number 1 matches no order, so the reply fills nothing.
                Assert.Equal(0, Find<iGrid>(form, "gridOrderTracking").Rows.Count);
                number.Text = orderNo;
                Key(number, "OnKeyDown", Keys.Return);
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridOrderTracking").Rows.Count == 1);
                form.Close();
            });
        }

        [Fact]
        public void StockInterestKeepsAGroupAndShowsItsQuotesAndNotations()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                FrmFavoriteStock form = Open<FrmFavoriteStock>(main, "menuStockInterest_O");
                ComboBoxEdit groups = Find<ComboBoxEdit>(form, "cboFavStock");
                // With no saved group, only (ALL) is offered.
                Assert.Equal(new object[] { "(ALL)" }, groups.Properties.Items.Cast<object>());

                // Add New: a name and two stocks picked from the list, then Save.
                When<FrmAddStockGroup>(f => true, dialog =>
                {
                    Find<TextBox>(dialog, "txtGroupName").Text = "mybank";
                    foreach (string stock in new[] { "BNKA", "TAMB" })
                    {
                        // SelectedValue picks each stock by its code from the combo's bound list.
                        Find<ComboBox>(dialog, "cboStock").SelectedValue = stock;
                        Find<Button>(dialog, "btnAdd").PerformClick();
                    }
                    Find<Button>(dialog, "btnSave").PerformClick();
                });
                Find<Button>(form, "btnAdd").PerformClick();
                // The list of groups is read again every 5 seconds.
                StandInSession.WaitFor(() => groups.Properties.Items.Contains("MYBANK"));
                groups.SelectedItem = "MYBANK";
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridFavoriteStock").Rows.Count == 2);
                // Remark holds the stock's notation, null when it has none. Prev is a double.
                Assert.Equal(new[] { new object[] { "BNKA", null, 9150.0 }, new object[] { "TAMB", "X", 2640.0 } }, Rows(form, "gridFavoriteStock", "Code", "Remark", "Prev"));

                // A click on a notation opens the list of the stock's notations.
                iGrid grid = Find<iGrid>(form, "gridFavoriteStock");
                grid.CurRow = grid.Rows[1];
                typeof(iGrid).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new iGCellClickEventArgs(1, grid.Cols["Remark"].Index, System.Drawing.Rectangle.Empty, Keys.None, iGElemControl.None) });
                FrmPortfolio_OLT_Remark remark = Application.OpenForms.OfType<FrmPortfolio_OLT_Remark>().Single(f => f.Visible);
                Assert.Equal(new object[] { "X", "Special monitoring" }, Rows(remark, "gridRemark", "Not", "Description").Single());
                remark.Close();

                // Delete, confirmed, drops the group.
                Func<string> asked = AnswerMessageBox();
                Find<Button>(form, "btnDelete").PerformClick();
                Assert.Equal("Are you sure?", asked());
                // The delete reaches the shared table, and GetFavStock then returns null for the
                // name.
                StandInSession.WaitFor(() => FavouriteStockTable.Instance.GetFavStock("MYBANK") == null);
                form.Close();
            });
        }

        [Fact]
        public void GroupEditorSavesOnlyANamedGroupOfStocksUnderAFreeName()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                // The dialog is built directly with "i" and a null second argument, outside the
                // main window.
                FrmAddStockGroup dialog = new FrmAddStockGroup("i", null);
                dialog.Show();
                Func<int> saved = () => session.Received<ListIdentityRespond>().Count;
                TextBox name = Find<TextBox>(dialog, "txtGroupName");
                // No stock yet, then the reserved names: Save does nothing.
                name.Text = "BANKS";
                Find<Button>(dialog, "btnSave").PerformClick();
                Find<ComboBox>(dialog, "cboStock").SelectedValue = "BNKB";
                Find<Button>(dialog, "btnAdd").PerformClick();
                // Adding BNKB twice keeps a single row, so a stock can't appear in a group twice.
                Find<Button>(dialog, "btnAdd").PerformClick();
                Assert.Single(Find<iGrid>(dialog, "gridStockGroup").Rows.Cast<iGRow>());
                // (ALL) in lower case, [Portfolio] padded with spaces, and a blank name are all
                // refused. Going by these cases, the check ignores case and surrounding spaces.
                foreach (string reserved in new[] { "(all)", " [Portfolio] ", " " })
                {
                    name.Text = reserved;
                    Find<Button>(dialog, "btnSave").PerformClick();
                    Assert.False(dialog.IsDisposed);
                }
                name.Text = "banks";
                // A name clear of the reserved ones, with one stock, saves and disposes the
                // dialog.
                Find<Button>(dialog, "btnSave").PerformClick();
                Assert.True(dialog.IsDisposed);
            }
        }

        [Fact]
        public void StockSearchUnderTheCodeBoxFindsAStockByName()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // The stocks the trading server lists, which the login window keeps.
                StandInSession.WaitFor(() => TraderVersion.Code.Data.Stock.StockTable.Instance.GetTSStockList().Count > 0);
                FrmBidOffer book = Open<FrmBidOffer>(main, "menuOrderOrderBook_O");
                TextBox code = Find<TextBox>(book, "txtStock");
                code.Text = "BANK";
                Key(code, "OnKeyDown", Keys.Return);
                // Enter down then up looks the text up. An unknown code shows the not-found text
                // and brings up the search window.
                Key(code, "OnKeyUp", Keys.Return);
                Assert.Equal("Stock code not found", Find<Label>(book, "lblStockName").Text);

                // Not a code: the search shows the stocks whose name holds it.
                FrmSearchStock2 search = Application.OpenForms.OfType<FrmSearchStock2>().Single(f => f.Visible);
                // Only rows left visible match. Names holding the text give the two bank stocks.
                Assert.Equal(new[] { "BNKA", "BNKB" }, Find<iGrid>(search, "gridStock").Rows.Cast<iGRow>().Where(r => r.Visible).Select(r => r.Cells["Stock"].Value));
                TextBox box = Find<TextBox>(search, "txtSearch");
                Key(box, "OnKeyDown", Keys.Down);
                // Two Down presses land on the second match, BNKB.
                Key(box, "OnKeyDown", Keys.Down);
                System.Windows.Forms.Message enter = new System.Windows.Forms.Message();
                // Enter is handled in the search form's ProcessCmdKey, so that method is called
                // directly with an empty message. It puts the chosen code in the box and hides the
                // search.
                typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, new object[] { enter, Keys.Return });
                Assert.False(search.Visible);
                Assert.Equal("BNKB", code.Text);

                // With a real code in the box, Enter shows the stock's name.
                Key(code, "OnKeyDown", Keys.Return);
                Assert.Equal("Bank Bahari Tbk", Find<Label>(book, "lblStockName").Text);
                book.Close();
                // The search under the code box goes with the window it belongs to.
                Assert.True(search.IsDisposed);
            });
        }

        [Fact]
        public void ClientSearchUnderTheAccountBoxFindsAClientByNameOrCode()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("rudi", "rudi123");
                FrmNegDealInput deal = new FrmNegDealInput(null, 1);
                deal.Show();
                TextBox account = Find<TextBox>(deal, "txtContraAccount");
                // The form is built directly for the RT user. Focusing the contra account box
                // brings up the client search.
                account.Focus();
                FrmSearchClient search = null;
                StandInSession.WaitFor(() => (search = Application.OpenForms.OfType<FrmSearchClient>().FirstOrDefault(f => f.Visible)) != null);
                iGrid clients = Find<iGrid>(search, "gridClient");
                // Returns the Code cells of the rows still visible after filtering. That cell
                // holds the account's display name.
                Func<object[]> shown = () => clients.Rows.Cast<iGRow>().Where(r => r.Visible).Select(r => r.Cells["Code"].Value).ToArray();

                // A part of a name shows the clients holding it; the whole account name picks it.
                account.Text = "wijaya";
                // Any key up filters on the text without regard to case. A partial name leaves no
                // client chosen.
                Key(account, "OnKeyUp", Keys.A);
                Assert.Equal(new object[] { "Alice Wijaya", "Alice Wijaya (margin)" }, shown());
                Assert.Null(search.SelectedClientAccount);
                account.Text = "alice wijaya (margin)";
                // The whole name, in any case, chooses that account, sets its ID and rewrites the
                // box in the name's own case.
                Key(account, "OnKeyUp", Keys.A);
                Assert.Equal("ALC02", search.SelectedClientAccountID);
                Assert.Equal("Alice Wijaya (margin)", account.Text);
                // Return closes the search by hiding it.
                Key(account, "OnKeyUp", Keys.Return);
                Assert.False(search.Visible);
                deal.Close();
            }
        }

        [Fact]
        public void GridExportWritesTheGridToTheFileChosen()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                // The list's first column, the row number, has no title.
                FrmNonRegularOrderList list = new FrmNonRegularOrderList(null);
                list.Show();
                iGrid grid = Find<iGrid>(list, "gridNonRegOrderList");
                // The list is built directly with a null argument, and its two seeded rows are
                // awaited.
                StandInSession.WaitFor(() => grid.Rows.Count == 2);

                // A unique temp file per run, so runs never share an export file.
                string path = Path.Combine(Path.GetTempPath(), "orders-" + Guid.NewGuid().ToString("N") + ".csv");
                // The save dialog offers the grid's name; the user types a path and saves.
                When<Form>(f => f.Modal, dialog =>
                {
                    AllControls(dialog).OfType<ComboBox>().Single(c => c.Text == "gridNonRegOrderList.csv").Text = path;
                    AllControls(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                });
                Func<string> told = AnswerMessageBox();
                // A right mouse down on the header of column 0 is raised through the non-public
                // handler, so the grid shows its column menu.
                typeof(iGrid).GetMethod("OnColHdrMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[]
                {
                    new iGColHdrMouseDownEventArgs(0, 0, iGColHdrKind.Normal, MouseButtons.Right, System.Drawing.Rectangle.Empty, new System.Drawing.Point(5, 5), Keys.None, iGElemControl.None)
                });
                // The menu belongs to the ColumnSelector subscribed to the grid's private cp
                // event, found among that delegate's targets.
                ColumnSelector header = Field<Delegate>(grid, "cp").GetInvocationList().Select(d => d.Target).OfType<ColumnSelector>().Single();
                // The last menu item exports, showing the save dialog that When answers.
                header.fMenu.Items.OfType<ToolStripMenuItem>().Last().PerformClick();
                header.fMenu.Close();

                Assert.Equal("Success export file " + path, told());
                // The header line opens with an empty title for the row-number column. Prices and
                // volumes are written as plain numbers, without decimals or separators.
                Assert.Equal(new[] { ",Time,Order #,Board,Code,Inv.,Price,Vol(Shares),BrokerCode,Side", "1,10:30:00,100030,NG,BNKA,F,9150,500000,FG,Sell",
                    "2,11:00:00,100031,NG,TLKA,F,3900,1000000,CS,Buy" }, File.ReadAllLines(path));
                File.Delete(path);
                list.Close();
            }
        }

        [Fact]
        public void OrderBookShowsTheStocksNotationsWithTheirMeaning()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                FrmBidOffer book = Open<FrmBidOffer>(main, "menuOrderOrderBook_O");
                TextBox code = Find<TextBox>(book, "txtStock");
                Label notation = Find<Label>(book, "lblNotation");
                // The tooltip text is read from the ToolTip inside the form's tooltip controller.
                ToolTip tip = Field<ToolTip>(Field<ToolTipController>(book, "toolTipNotation"), "toolTip");
                code.Text = "TAMB";
                Key(code, "OnKeyDown", Keys.Return);
                Assert.True(notation.Visible);
                Assert.Equal("X", notation.Text);
                // TAMB's notation shows on the label, and the tooltip gives one line per notation:
                // code, " : " and its meaning, ending in a newline.
                Assert.Equal("X : Special monitoring\n", tip.GetToolTip(notation));

                // A stock without notations, and then a code the market doesn't list, hide it.
                code.Text = "BNKA";
                Key(code, "OnKeyDown", Keys.Return);
                // A stock without notations hides the label.
                Assert.False(notation.Visible);
                code.Text = "TAMB";
                Key(code, "OnKeyDown", Keys.Return);
                code.Text = "NONE";
                Key(code, "OnKeyDown", Keys.Return);
                Assert.False(notation.Visible);
                // After TAMB, an unknown code hides the label and empties the tooltip, so the
                // previous stock's notation isn't left behind.
                Assert.Equal("", tip.GetToolTip(notation));
                book.Close();
            });
        }

        [Fact]
        public void WindowsOpenAgainWhereTheyWereWithTheirGridLayout()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                FrmOrderTracking form = Open<FrmOrderTracking>(main, "menuOrderTracking_O");
                form.Bounds = new System.Drawing.Rectangle(40, 30, 700, 300);
                Find<iGrid>(form, "gridOrderTracking").Cols["Code"].Width = 99;
                // Closing after moving the window and widening a column stores both for the next
                // opening.
                form.Close();

                form = Open<FrmOrderTracking>(main, "menuOrderTracking_O");
                // The reopened window gets the same bounds and column width back.
                Assert.Equal(new System.Drawing.Rectangle(40, 30, 700, 300), form.Bounds);
                Assert.Equal(99, Find<iGrid>(form, "gridOrderTracking").Cols["Code"].Width);
                form.Close();
            });
        }
    }
}
