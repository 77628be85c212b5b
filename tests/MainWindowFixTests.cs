using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Config;
using SyreFen.GUI.Quotes.IndecesTick;
using TraderVersion.Code.Data.ClientNotification;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.GUI;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.Order.BidOffer;
using TraderVersion.GUI.Remarks.StockWarning;
using TraderVersion.GUI.Trade.RunningTrade;
using Xunit;

using static TraderVersion.Tests.StandInSession;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The main window's own jobs as a user meets them after logging in against the stand-in
    /// servers: the index ticker, workspace filters, the IPO menu, margin notifications, a refused
    /// relogin and the indices tick list.
    /// </summary>
    public class MainWindowFixTests
    {
        private static string[] Keys(Form form, string grid)
        {
            return Field<iGrid>(form, grid).Rows.Cast<iGRow>().Select(r => r.Key).OrderBy(k => k).ToArray();
        }

        /// <summary>
        /// The ticker asks for the composite alone, so only the composite answers, also after a
        /// trade of a stock in other indices.
        /// </summary>
        [Fact]
        public void IndexTickerShowsTheCompositeOnly()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                iGRow ticker = Field<iGrid>(main, "gridIndexTicker").Rows[0];
                StandInSession.WaitFor(() => "7,250.450".Equals(ticker.Cells["close"].Value));
                int before = session.Received<IndexTickerRespond>().Count;
                JoinedMarketNewsTests.BuyBnka(session);
                StandInSession.WaitFor(() => session.Received<IndexTickerRespond>().Count > before);
                IndexTickerRespond last = session.Received<IndexTickerRespond>().Last();
                StandInSession.WaitFor(() => last.GetCurrentindex().ToString("#,##0.000").Equals(ticker.Cells["currentindex"].Value));
                Assert.All(session.Received<IndexTickerRespond>(), i => Assert.Equal(7250.45, i.GetPreviousindex()));
                Assert.Equal("7,250.450", ticker.Cells["close"].Value);
            });
        }

        /// <summary>
        /// A workspace saved with an order book and a running trade brings both back, the order
        /// book with its stock.
        /// </summary>
        [Fact]
        public void WorkspaceBringsTheOrderBookBackWithItsStock()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                string path = main.GetWorkspacePath("PERSONAL");
                File.Delete(path);
                Field<BarItem>(main, "menuOrderOrderBook_O").PerformClick();
                Field<BarItem>(main, "menuRunningTrade_O").PerformClick();
                FrmBidOffer book = main.MdiChildren.OfType<FrmBidOffer>().Single();
                TextBox stock = Field<TextBox>(book, "txtStock");
                stock.Text = "BNKA";
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(stock, new object[] { new KeyEventArgs(System.Windows.Forms.Keys.Return) });
                Field<BarItem>(main, "menuFileSavePersonal_O").PerformClick();
                Field<BarItem>(main, "menuCloseAll_O").PerformClick();
                StandInSession.WaitFor(() => main.MdiChildren.Length == 0);

                Field<BarItem>(main, "menuOpenWorkspace1_O").PerformClick();
                File.Delete(path);
                Assert.Single(main.MdiChildren.OfType<FrmRunningTrade2>());
                FrmBidOffer reopened = main.MdiChildren.OfType<FrmBidOffer>().Single();
                Assert.NotSame(book, reopened);
                Assert.Equal("Order Book - BNKA", reopened.Text);
                StandInSession.WaitFor(() => Field<iGrid>(reopened, "gridBidOffer").Rows.Count > 0);
            });
        }

        /// <summary>
        /// Analysis > IPO shows its six items; each list item opens the list of the seed's stocks
        /// of its kind.
        /// </summary>
        [Fact]
        public void IpoItemsOpenTheirStockLists()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                Func<string, string[]> open = item =>
                {
                    Field<BarItem>(main, "menuIPO_O").PerformClick();
                    ToolStripMenuItem view = ((List<ToolStripMenuItem>)typeof(BarItem).GetField("views", BindingFlags.Instance | BindingFlags.NonPublic)
                        .GetValue(Field<BarItem>(main, item))).Last();
                    Assert.Equal(6, view.Owner.Items.Count);
                    view.PerformClick();
                    ((ToolStripDropDown)view.Owner).Close();
                    Form list = main.MdiChildren.OfType<FrmStockWarning>().Last();
                    StandInSession.WaitFor(() => Field<iGrid>(list, "gridStockWarning").Rows.Count > 0);
                    return Keys(list, "gridStockWarning");
                };
                Assert.Equal(new[] { "AGRS", "BNKA", "BNKB", "SMRA", "TLKA" }, open("menuMarginableStock_O"));
                Assert.Equal(new[] { "BNKA-W", "KNSM", "PRPT", "TAMB", "TLKA-R" }, open("menuUnmarginableStock_O"));
                Assert.Equal(new[] { "AGRS" }, open("menuSuspendStock_OLT"));
                Assert.Equal(new[] { "TAMB" }, open("menuWatchlistStock_OLT"));
                Assert.Equal(4, main.MdiChildren.OfType<FrmStockWarning>().Count());
            });
        }

        /// <summary>
        /// The notifications stay in memory for the program's life: the next tests start without them.
        /// </summary>
        private static void ForgetNotifications()
        {
            typeof(ClientNotificationTable).GetField("cls", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        /// <summary>
        /// The margin account's user is told of its margin call after logging in.
        /// </summary>
        [Fact]
        public void MarginCallSentAtLoginIsShown()
        {
            try
            {
                using (Answer answer = new Answer("OK"))
                {
                    StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "bima", "bima123", (session, main) =>
                    {
                        StandInSession.WaitFor(() => answer.Text != "");
                        Assert.StartsWith("BMA02 Bima Santoso (margin) : Margin call: margin ratio ", answer.Text);
                        Assert.Equal("Margin Call", answer.Dialog.Text);
                    });
                }
            }
            finally
            {
                ForgetNotifications();
            }
        }

        /// <summary>
        /// The login window keeps the margin call the gateway sends at login, before the main
        /// window opens and listens.
        /// </summary>
        [Fact]
        public void LoginWindowKeepsTheMarginCallSentAtLogin()
        {
            try
            {
                using (StandInSession session = new StandInSession())
                using (FrmLogin login = new FrmLogin())
                {
                    login.Show();
                    session.LogIn("bima", "bima123");
                    StandInSession.WaitFor(() => ClientNotificationTable.Instance.GetMarginCallNotificationFromAccountID("BMA02") != null);
                }
            }
            finally
            {
                ForgetNotifications();
            }
        }

        /// <summary>
        /// A gateway that answers and refuses the session (as after the servers were restarted) is
        /// not asked again: the user is asked to log in again at once.
        /// </summary>
        [Fact]
        public void RefusedReloginAsksToLogInAgain()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                string text = null;
                using (Answer relogin = new Answer("No"))
                {
                    // No logs in again asks to exit as the window closes: Cancel keeps it open.
                    main.Closing += (sender, e) =>
                    {
                        text = relogin.Text;
                        new Answer("Cancel");
                    };
                    UserData.Instance.SetUserSession("ended");
                    TransactionConnection.Instance.Close();
                    StandInSession.WaitFor(() => text != null);
                }
                Assert.Equal("The connection to the server is lost.\nLog in again?", text);
            });
        }

        /// <summary>
        /// The ticks keep the fraction of the index price, and a second index of the list shows
        /// its own ticks.
        /// </summary>
        [Fact]
        public void IndicesTickShowsThePricesOfTwoIndices()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                Field<BarItem>(main, "menuIndicesTick_O").PerformClick();
                FrmIndecesTick form = main.MdiChildren.OfType<FrmIndecesTick>().Single();
                iGrid grid = Field<iGrid>(form, "gridIndicesTick");
                Field<ComboBox>(form, "cboIndex").SelectedItem = "LQ45";
                StandInSession.WaitFor(() => grid.Rows.Count == 27);
                Assert.Equal(991.84, grid.Rows[0].Cells["Price"].Value);

                Field<ComboBox>(form, "cboIndex").SelectedItem = "KOMPAS100";
                StandInSession.WaitFor(() => grid.Rows.Count > 0);
                Assert.Equal(1188.22, grid.Rows[0].Cells["Price"].Value);
            });
        }
    }
}
