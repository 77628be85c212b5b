/*
 * Drives the news, quote, index and report forms of the main window after a login, then reads
 * their grids and fields by name and checks them against the data the session's servers seed. Open
 * clicks a bar item and takes the one MDI child of the wanted type. Rows turns a grid into arrays
 * of chosen cells, and Click raises a control's protected OnClick. BuyBnka writes a matching order
 * straight to the transaction connection, so tests can watch forms react to a trade. Tests that
 * touch the singleton news tables clear them afterwards, because those tables outlive each
 * session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Config;
using JalsaNor.Code.Data.IQPlusNews;
using JalsaNor.Code.Data.RegionalIndexAndCurrency;
using SyreFen.GUI;
using SyreFen.GUI.News.BrokerNews;
using SyreFen.GUI.News.IQPlusNews;
using SyreFen.GUI.Quotes.Currency;
using SyreFen.GUI.Quotes.IndecesTick;
using SyreFen.GUI.Report;
using TraderVersion.Code.Config;
using TraderVersion.Code.Data.BrokerNews;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Message.Trans.Response.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.GUI;
using TraderVersion.GUI.Help.Bandwidth;
using TraderVersion.GUI.Index;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.News.MarketNews;
using TraderVersion.GUI.News.Notification;
using TraderVersion.GUI.News.RenbevexNews;
using TraderVersion.GUI.News.Research;
using TraderVersion.GUI.Quotes.CorporateAction;
using TraderVersion.GUI.Transaction.Trade;
using Xunit;

using static TraderVersion.Tests.StandInSession;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The news, quotes and market list forms the main window opens, driven as a user drives
    /// them after logging in through the login window against the stand-in servers.
    /// </summary>
    public class JoinedMarketNewsTests
    {
        /// <summary>
        /// Each row becomes an array of the named cells' values in the order of cols, so Rows(form,
        /// "g", "A", "B")[i][1] is row i's B cell; an empty grid gives an empty list. The grid is
        /// fetched with Field by its field name.
        /// </summary>
        private static List<object[]> Rows(Form form, string grid, params string[] cols)
        {
            return Field<iGrid>(form, grid).Rows.Cast<iGRow>().Select(r => cols.Select(c => r.Cells[c].Value).ToArray()).ToList();
        }

        /// <summary>
        /// The bar item is clicked as the user would; Single then throws if the menu opened no form
        /// of type T, or if one is already open beside it.
        /// </summary>
        private static T Open<T>(FrmMain main, string menu) where T : Form
        {
            Field<BarItem>(main, menu).PerformClick();
            return main.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Label has no PerformClick, so Control's protected OnClick is invoked by reflection,
        /// which runs the Click handlers the way a mouse click does.
        /// </summary>
        private static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// A regular order of 10 lots of BNKA at 9,275 for Alice's first account, as the order form
        /// sends it once the account list is in: a buy takes the offer at that price.
        /// </summary>
        internal static void BuyBnka(StandInSession session)
        {
            // The order names an account, so it waits until the member list reply has arrived, as
            // the order form does before it can send.
            StandInSession.WaitFor(() => session.Received<MemberListRespond>().Any());
            RegularOrderRequest request = new RegularOrderRequest();
            // Each request gets a fresh message reference from GenerateNumber.
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            RegularOrderField field = new RegularOrderField();
            field.SetOrderCode("BNKA");
            field.SetOrderBoard(0);
            // Side 1 is the buy the summary describes; 10 lots at 9275 meet the seeded offer.
            field.SetOrderSide(1);
            field.SetOrderQuantity(10);
            field.SetOrderPrice(9275);
            field.SetUserAccount("ALC01");
            request.SetFieldData(field);
            // Writing to the socket skips the order form entirely; replies and trades come back
            // asynchronously, so callers wait on whatever they expect to change.
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        [Fact]
        public void MarketNewsListsTheExchangesNewsAndShowsTheChosenStory()
        {
            // WithMainWindow logs in through the login window and hands the callback the session
            // and the main window.
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                FrmMarketNews form = Open<FrmMarketNews>(main, "menuIdxNews_O");
                // The news arrives after the form opens, so it waits for both seeded stories
                // before reading headlines.
                StandInSession.WaitFor(() => Field<iGrid>(form, "gridMarketNews").Rows.Count == 2);
                Assert.Equal(new[] { "Bank Nusantara books record third-quarter profit", "Tambang Jaya placed under special monitoring" },
                    Rows(form, "gridMarketNews", "Headline").Select(r => r[0]));

                // Setting CurRow is what makes the form fill txtContent with the selected story;
                // row 1 is the second story.
                Field<iGrid>(form, "gridMarketNews").CurRow = Field<iGrid>(form, "gridMarketNews").Rows[1];
                Assert.Equal("The exchange asked the company to explain unusual price moves.", Field<TextBox>(form, "txtContent").Text);
            });
        }

        /// <summary>
        /// A trading server's notice kept before the window opens stays the first row, and each
        /// story that arrives after it gets a row of its own.
        /// </summary>
        [Fact]
        public void MarketNewsKeepsTheTradingServersNoticeBesideTheStories()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // The notice is put in the shared BrokerNewsTable under key "1" before the form
                // opens, so the form must pick it up from the table rather than from a live
                // message.
                MessageTsServerField notice = new MessageTsServerField();
                notice.SetMessageLevel("c");
                notice.SetTitle("TRDI");
                notice.SetMessage("Trading halt BNKA");
                MessageFromTsServer message = new MessageFromTsServer();
                message.SetFieldData(notice);
                BrokerNewsTable.Instance.GetMessageList().Add("1", message);
                // The finally block empties the message list, because the singleton table would
                // otherwise hand this notice to later tests' forms.
                try
                {
                    FrmMarketNews form = Open<FrmMarketNews>(main, "menuIdxNews_O");
                    // Only rows whose headline is set are counted, rather than all rows, while the
                    // grid fills.
                    StandInSession.WaitFor(() => Rows(form, "gridMarketNews", "Headline").Count(r => r[0] != null) == 3);
                    Assert.Equal(new[] { "BEI Info: Trading halt BNKA", "Bank Nusantara books record third-quarter profit", "Tambang Jaya placed under special monitoring" },
                        Rows(form, "gridMarketNews", "Headline").Select(r => r[0]));

                    // The notice takes the first row, so the second story has moved from row 1 to
                    // row 2.
                    Field<iGrid>(form, "gridMarketNews").CurRow = Field<iGrid>(form, "gridMarketNews").Rows[2];
                    Assert.Equal("The exchange asked the company to explain unusual price moves.", Field<TextBox>(form, "txtContent").Text);
                }
                finally
                {
                    BrokerNewsTable.Instance.GetMessageList().Clear();
                }
            });
        }

        [Fact]
        public void BrokerNewsListsTheBrokersNews()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // Waiting until the table holds the one "n" entry before opening means the form
                // lists it as it opens, so the grid is read at once without a wait.
                StandInSession.WaitFor(() => BrokerNewsTable.Instance.GetBrokerList("n").Count == 1);
                FrmBrokerNews form = Open<FrmBrokerNews>(main, "menuDailyNews_O");
                // Assert.Equal on object arrays compares element types too, so the ID must be the
                // int 3, not 3L.
                Assert.Equal(new object[] { "2026-12-14", "08:00:00", "Morning brief: banks to lead", 3 }, Rows(form, "gridBrokerNews", "Date", "Time", "Headline", "NewsID").Single());
            });
        }

        [Fact]
        public void IQPlusNewsListsTodaysStories()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // The IQPlus table is filled after login; the form is opened only once the story
                // is in.
                StandInSession.WaitFor(() => IQPlusNewsTable.Instance.GetIQPlusNewsList().Count == 1);
                FrmIQPlusNews form = Open<FrmIQPlusNews>(main, "menuIQPlusNews_O");
                // The date column holds today's date as yyyy-MM-dd, and the ID here is a long.
                Assert.Equal(new object[] { DateTime.Today.ToString("yyyy-MM-dd"), "Telekom Angkasa plans tower sale", 4L }, Rows(form, "gridIQPlusNews", "Date", "Headline", "NewsID").Single());
            });
        }

        /// <summary>
        /// The news tables keep what the news windows list: IQPlus stories of today with the
        /// vendor's dateline, broker news of type "n" (other types are announcements).
        /// </summary>
        [Fact]
        public void NewsTablesKeepTodaysIQPlusStoriesAndBrokerNewsApartFromAnnouncements()
        {
            // Clearing first drops stories a previous session may have left in the singleton.
            IQPlusNewsTable.Instance.ClearTable();
            // The three stories are: A, yesterday's and with the dateline; B, today's with none;
            // and C, today's with the dateline. Only C passes both checks.
            foreach (string[] story in new[] { new[] { "A", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), "JAKARTA\tIQPlus, old" },
                new[] { "B", DateTime.Today.ToString("yyyy-MM-dd"), "no dateline" }, new[] { "C", DateTime.Today.ToString("yyyy-MM-dd"), "JAKARTA\tIQPlus, new" } })
            {
                IQPlusNewsData data = new IQPlusNewsData();
                data.SetNewsKey(story[0]);
                data.SetDate(story[1]);
                data.SetContent(story[2]);
                IQPlusNewsTable.Instance.AddIQPlusNews(data);
            }
            // The list is keyed by news key, so its keys name the stories the table kept.
            Assert.Equal(new[] { "C" }, IQPlusNewsTable.Instance.GetIQPlusNewsList().Keys);
            IQPlusNewsTable.Instance.ClearTable();

            BrokerNewsTable.Instance.ClearTable();
            // An entry of type "a" with ID 7 is listed under "a" and not under "n".
            BrokerNewsData announcement = new BrokerNewsData();
            announcement.SetNewsType("a");
            announcement.SetNewsID(7);
            BrokerNewsTable.Instance.AddBrokerNews(announcement);
            Assert.Empty(BrokerNewsTable.Instance.GetBrokerList("n"));
            Assert.Single(BrokerNewsTable.Instance.GetBrokerList("a"));
            // Cleared again so later tests don't see the announcement.
            BrokerNewsTable.Instance.ClearTable();
        }

        [Fact]
        public void NewBrokerNewsLabelOpensTheBrokerNewsWindow()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                Label label = Field<Label>(main, "lblImageNewRenbevexNews");
                // The label shows up once new broker news has come in after login.
                StandInSession.WaitFor(() => label.Visible);
                // Clicking hides the label and opens the news window as an MDI child.
                Click(label);
                FrmRenbevexNews form = main.MdiChildren.OfType<FrmRenbevexNews>().Single();
                Assert.False(label.Visible);
                StandInSession.WaitFor(() => Field<iGrid>(form, "gridMarketNews").Rows.Count == 1);
                // This is the same seeded broker story as in BrokerNewsListsTheBrokersNews, here
                // with its ID column named "ID".
                Assert.Equal(new object[] { "Morning brief: banks to lead", 3 }, Rows(form, "gridMarketNews", "Headline", "ID").Single());
            });
        }

        [Fact]
        public void ResearchOffersTheStocksToAskResearchFor()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                FrmResearch form = Open<FrmResearch>(main, "menuResearch_O");
                ComboBox stock = Field<ComboBox>(form, "cboStock");
                // The combo is bound to a data table, so its items are DataRowViews read by their
                // StockCode column.
                Assert.Contains("BNKA", stock.Items.Cast<System.Data.DataRowView>().Select(r => r["StockCode"]));
                // The gateway's link is opened in the form's browser, which Mono leaves blank.
                stock.Text = "BNKA";
                Field<Button>(form, "btnReload").PerformClick();
                // Only the research reply's arrival in the session's received messages is checked,
                // because what it leads to is a page in the form's browser.
                StandInSession.WaitFor(() => session.Received<TraderVersion.Code.Message.Market.Response.Object.ResearchRespond>().Any());
            });
        }

        [Fact]
        public void TradeNotificationOpensTheOrderHistoryLink()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // The trade of this buy makes the notification list pop up on its own, outside the
                // MDI children, so it is looked for among the application's open forms.
                BuyBnka(session);
                FrmNotificationList list = null;
                // The assignment inside the lambda keeps the form that was found for the steps
                // below.
                StandInSession.WaitFor(() => (list = Application.OpenForms.OfType<FrmNotificationList>().FirstOrDefault(f => f.Visible)) != null);
                StandInSession.WaitFor(() => Field<iGrid>(list, "gridNotification").Rows.Count > 0);
                object[] row = Rows(list, "gridNotification", "DataType", "Message")[0];
                Assert.Equal("1", row[0]);
                // The order number varies by session, so only its digits are matched.
                Assert.Matches("^Order \\d+ bought 10 lots BNKA at 9275$", (string)row[1]);
                // Refreshed while hidden, the list is shown with each notification once.
                int count = Field<iGrid>(list, "gridNotification").Rows.Count;
                list.Hide();
                list.RefreshDataMemory();
                // If the same row count comes back after a hidden refresh, the refresh replaced
                // the rows rather than appending them again.
                list.Show();
                Assert.Equal(count, Field<iGrid>(list, "gridNotification").Rows.Count);

                // No browser is installed here: the main window shows the page's address.
                Func<string> told = StandInSession.AnswerMessageBox();
                // iGrid's protected OnCellClick is invoked with row 0 and column 0, which acts as
                // a click on the first notification.
                typeof(iGrid).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<iGrid>(list, "gridNotification"),
                    new object[] { new iGCellClickEventArgs(0, 0, System.Drawing.Rectangle.Empty, Keys.None, iGElemControl.None) });
                // The address is built on the session server's feed port, so it changes with each
                // run.
                Assert.Equal("Order history: http://127.0.0.1:" + session.Server.FeedPort + "/order-history", told());
            });
        }

        [Fact]
        public void BandwidthShowsTheGatewaysTraffic()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // The menu field's name is spelled as it stands in the main window.
                FrmBandwidth form = Open<FrmBandwidth>(main, "manuAboutBandwith");
                iGrid grid = Field<iGrid>(form, "gridBandwidth");
                // Market download, transaction download.
                Assert.NotEqual("0 KB", grid.Rows[5].Cells[2].Value);
                // A non-zero value in both rows shows that traffic was counted on both
                // connections.
                Assert.NotEqual("0 KB", grid.Rows[9].Cells[2].Value);
            });
        }

        [Fact]
        public void SectorIndexListsTheIndicesAndFollowsTheirTrades()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                FrmSectorIndex form = Open<FrmSectorIndex>(main, "menuSectoralIndices_O");
                // Six sector indices are seeded.
                StandInSession.WaitFor(() => Field<iGrid>(form, "gridSectorIndex").Rows.Count == 6);
                Assert.Equal(new[] { "COMPOSITE", "LQ45", "FINANCE", "INFRASTRUC", "MINING", "KOMPAS100" }, Rows(form, "gridSectorIndex", "Index").Select(r => r[0]));
                // The volume of the FINANCE row (row 2) is kept from before the trade; the BNKA
                // buy must change it, so BNKA is counted in that index.
                object finance = Rows(form, "gridSectorIndex", "Volume")[2][0];

                BuyBnka(session);
                // The boxed value is compared with Equals, because != on objects would compare
                // references.
                StandInSession.WaitFor(() => !finance.Equals(Rows(form, "gridSectorIndex", "Volume")[2][0]));
                // The change in percent is taken against the previous close.
                double[] change = Rows(form, "gridSectorIndex", "Prev", "Change", "Chg2")[2].Select(Convert.ToDouble).ToArray();
                // A non-zero change keeps the ratio check below from passing trivially as 0 = 0.
                Assert.NotEqual(0, change[1]);
                // The check is Chg2 = Change / Prev × 100 to six decimals; for example, Prev 1000
                // and Change 5 give 0.5.
                Assert.Equal(change[1] / change[0] * 100, change[2], 6);
            });
        }

        /// <summary>
        /// The chosen index's ticks are listed; another index ends the feed of the one shown
        /// before, so a trade of an LQ45 stock adds no tick to the list of an index without it.
        /// </summary>
        [Fact]
        public void IndicesTickListsTheChosenIndexsTicksOnly()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                FrmIndecesTick form = Open<FrmIndecesTick>(main, "menuIndicesTick_O");
                ComboBox index = Field<ComboBox>(form, "cboIndex");
                index.SelectedItem = "LQ45";
                // LQ45 has 27 seeded ticks; row 0 is checked for its time, change and value, with
                // the value as a long.
                StandInSession.WaitFor(() => Field<iGrid>(form, "gridIndicesTick").Rows.Count == 27);
                Assert.Equal(new object[] { "15:49:59", 6.52, 2906000000L }, Rows(form, "gridIndicesTick", "Time", "Chg", "Value")[0]);

                index.SelectedItem = "IDXG30";
                // Choosing an index stores its code in indexCodeNew at once.
                Assert.Equal("IDXG30", Field<string>(form, "indexCodeNew"));
                index.SelectedItem = "JCI";
                // Switching to another index empties the list straight away.
                Assert.Equal(0, Field<iGrid>(form, "gridIndicesTick").Rows.Count);
                BuyBnka(session);
                StandInSession.WaitFor(() => session.Received<TradeListRespond>().Any());
                // The list takes what came in at its next second.
                DateTime end = DateTime.Now.AddMilliseconds(2000);
                // Waiting two seconds after the trade reply covers the list's next one-second
                // refresh, so the empty grid below shows the trade was not listed rather than not
                // yet read.
                StandInSession.WaitFor(() => DateTime.Now > end);
                Assert.Equal(0, Field<iGrid>(form, "gridIndicesTick").Rows.Count);
            });
        }

        [Fact]
        public void CurrencyShowsTheExchangeRates()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                // The three seeded rates must be in the table before the form opens and reads it.
                StandInSession.WaitFor(() => RegionalIndexAndCurrencyTable.Instance.GetCurrencyList().Count == 3);
                FrmCurrency form = Open<FrmCurrency>(main, "menuQuotesCurrency_O");
                // Rows are keyed by currency code, and the rate is shown as formatted text with
                // thousands separators.
                Assert.Equal(new[] { "16,250", "12,080.5", "108.35" }, new[] { "USD-IDR", "SGD-IDR", "JPY-IDR" }
                    .Select(code => Field<iGrid>(form, "gridCurrency").Rows[code].Cells["Rate"].Value));
                Assert.Equal("USD/IDR", Field<iGrid>(form, "gridCurrency").Rows["USD-IDR"].Cells["Name"].Value);
            });
        }

        [Fact]
        public void CorporateActionListsTheActionsOfTheChosenGroup()
        {
            StandInSession.WithMainWindow(ApplicationTypeVersion.OL, "alice", "alice123", (session, main) =>
            {
                FrmCorporateAction form = Open<FrmCorporateAction>(main, "menuCorporateAction_O");
                // The form asks for its stock list first; this waits until the list reply for
                // "cpat" reports status "1".
                StandInSession.WaitFor(() => session.Received<TraderVersion.Code.Message.Market.Response.Object.ListIdentityRespond>().Any(l => l.GetMsg_command_request() == "cpat" && l.GetStatus_list() == "1"));
                // The user picks the group: the rows of its stocks show.
                ComboBox group = Field<ComboBox>(form, "cboFavStock");
                group.SelectedItem = "(ALL)";
                // Setting SelectedItem in code doesn't raise SelectionChangeCommitted, so the
                // protected method is invoked as a user's pick would raise it.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(group, new object[] { EventArgs.Empty });
                StandInSession.WaitFor(() => Field<iGrid>(form, "gridCorpAction").Rows.Count == 3);
                // Assert.Contains compares the arrays element by element, so the order and types
                // of the cells matter.
                Assert.Contains(new object[] { "BNKA", "DIVIDEND", "2026-12-20", "2026-12-21" }, Rows(form, "gridCorpAction", "Code", "Type", "CumDate", "ExDate"));
            });
        }

        [Fact]
        public void TopClientsRanksTheClientsByTradedValue()
        {
            // This report is reached from the RT application type, so the login is with that type
            // and another user.
            StandInSession.WithMainWindow(ApplicationTypeVersion.RT, "rudi", "rudi123", (session, main) =>
            {
                FrmTopClients form = Open<FrmTopClients>(main, "barButtonItem8");
                BuyBnka(session);
                // The buy is taken at the tick after its trade comes in, which may follow the tick that lists her first.
                StandInSession.WaitFor(() => Field<iGrid>(form, "gridTradeList").Rows.Cast<iGRow>().Any(r => "Alice Wijaya".Equals(r.Cells["ClientID"].Value)
                    && (9275.0 * 1000 + 4870.0 * 10000).Equals(r.Cells["BuyValue"].Value)));
                // Rows of this grid are keyed by the client's name.
                iGRow alice = Field<iGrid>(form, "gridTradeList").Rows["Alice Wijaya"];
                // With the seed's BNKB buy of hers.
                Assert.Equal(new object[] { 9275.0 * 1000 + 4870.0 * 10000, 0.0 }, new[] { alice.Cells["BuyValue"].Value, alice.Cells["SellValue"].Value });
            });
        }
    }
}
