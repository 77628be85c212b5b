/*
 * Clicks the main window's market menu items in a logged-in RT session and checks the rows each
 * opened form fills from the session's servers. Click presses a bar item and returns the newest
 * MDI child of the wanted type. WaitForRows waits until a grid has exactly the expected number of
 * rows, then reads chosen columns by key. Enter types into a text box and runs its Return key
 * handling through reflection. Because rows arrive asynchronously, each test waits for a row count
 * before comparing values, and its later checks rely on that count having settled.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EvteRio.Windows.iGridLib;
using JalsaNor.Code.Config;
using TraderVersion.Code.Config;
using TraderVersion.GUI;
using TraderVersion.GUI.Broker.BrokerRank;
using TraderVersion.GUI.Index;
using TraderVersion.GUI.Main;
using TraderVersion.GUI.Quote.StockListByGroup;
using TraderVersion.GUI.Remarks.StockWarning;
using TraderVersion.GUI.StockRank.StockRank;
using TraderVersion.GUI.Trade;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The main window's market menu items whose forms no first-commit code names: each item
    /// clicked in the main window a dealer logged in to, and its form's rows awaited from the
    /// stand-in servers.
    /// </summary>
    public class MenuMarketFormTests
    {
        /// <summary>
        /// Logs the dealer in through the login window, clicks the main window's menu items in
        /// turn, hands the test the main window, then closes it and the login window.
        /// </summary>
        private static void WithMainWindow(Action<FrmMain> test)
        {
            // The session argument is dropped; the tests only need the main window.
            StandInSession.WithMainWindow(ApplicationTypeVersion.RT, "rudi", "rudi123", (session, main) => test(main));
        }

        private static T Click<T>(FrmMain main, string item) where T : Form
        {
            StandInSession.Field<BarItem>(main, item).PerformClick();
            // Last returns the newest form of the type. When an item reuses an open form, the same
            // instance comes back, which the watchlist test relies on.
            return main.MdiChildren.OfType<T>().Last();
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static object[][] Rows(Form form, string grid, params string[] cols)
        {
            // Cells are read by column key, so each result row follows the order of cols, not the
            // grid's layout.
            return Find<iGrid>(form, grid).Rows.Cast<iGRow>().Select(r => cols.Select(c => r.Cells[c].Value).ToArray()).ToArray();
        }

        private static object[][] WaitForRows(Form form, string grid, int count, params string[] cols)
        {
            // Waits for an exact count, so a grid holding more rows than expected keeps the wait
            // going.
            StandInSession.WaitFor(() => Find<iGrid>(form, grid).Rows.Count == count);
            return Rows(form, grid, cols);
        }

        private static void Enter(Form form, string box, string text)
        {
            TextBox textBox = Find<TextBox>(form, box);
            textBox.Text = text;
            // OnKeyDown is protected, so it is invoked through reflection to run the form's Return
            // handling as a key press would; setting Text alone does not ask for data.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(textBox, new object[] { new KeyEventArgs(Keys.Return) });
        }

        [Fact]
        public void StockGroupListsShowTheirOwnStocksWithTheDaysPrices()
        {
            WithMainWindow(main =>
            {
                FrmStockListByGroup lq45 = Click<FrmStockListByGroup>(main, "menuSectorLQ45_O");
                // Both lists are opened before either is waited on, so two requests are
                // outstanding at once.
                FrmStockListByGroup agriculture = Click<FrmStockListByGroup>(main, "menuSectorAgriculture_O");
                Assert.Equal("Stock List - LQ45", lq45.Text);

                object[][] rows = WaitForRows(lq45, "gridStockList", 6, "Stock", "Name", "Prev", "Last", "Chg", "Freq", "Bid", "Offer");
                // Chg is last minus previous: 9275 - 9150 = 125.
                Assert.Equal(new object[] { "BNKA", "Bank Nusantara Tbk", 9150.0, 9275.0, 125.0, 9.0, 9250.0, 9275.0 }, rows.Single(r => (string)r[0] == "BNKA"));
                // Both lists were asked at once: each keeps the replies to its own request.
                Assert.Equal(new object[] { "AGRS" }, WaitForRows(agriculture, "gridStockList", 1, "Stock").Single());
                // Read again after the second list filled, to show LQ45 took none of its replies
                // and still has six rows.
                Assert.Equal(6, Find<iGrid>(lq45, "gridStockList").Rows.Count);
            });
        }

        [Fact]
        public void WatchlistKeepsTheStocksWithNotationX()
        {
            WithMainWindow(main =>
            {
                FrmStockWarning notation = Click<FrmStockWarning>(main, "menuWarning_RM");
                // The notation list is filled before the watchlist is opened.
                WaitForRows(notation, "gridStockWarning", 2);
                FrmStockWarning watchlist = Click<FrmStockWarning>(main, "mnuStockWarningWatchlist");

                Assert.Equal(new object[] { "TAMB", "Tambang Jaya Tbk", "X: Special monitoring" }, WaitForRows(watchlist, "gridStockWarning", 1, "Stock", "Name", "Remark").Single());
                Assert.Equal(new[] { "PRPT", "TAMB" }, Rows(notation, "gridStockWarning", "Stock").Select(r => (string)r[0]).OrderBy(s => s));
                // Each kind opens once: its menu item brings the open list to the front.
                Assert.Same(watchlist, Click<FrmStockWarning>(main, "menuWatchlistStock_RT"));
                Assert.Equal(2, main.MdiChildren.Length);
            });
        }

        [Fact]
        public void SuspendAndMarginableListsComeFromTheirOwnData()
        {
            WithMainWindow(main =>
            {
                FrmStockWarning suspend = Click<FrmStockWarning>(main, "menuSuspendStock_RT");
                // Read without waiting: the suspend row is present as soon as the item is clicked.
                Assert.Equal(new object[] { "AGRS", "Suspended" }, Rows(suspend, "gridStockWarning", "Stock", "Remark").Single());

                FrmStockWarning marginable = Click<FrmStockWarning>(main, "mnuQuoteStockByGroupMarginableStock");
                object[][] rows = WaitForRows(marginable, "gridStockWarning", 5, "Stock", "Remark");
                Assert.Equal(new[] { "AGRS", "BNKA", "BNKB", "SMRA", "TLKA" }, rows.Select(r => (string)r[0]).OrderBy(s => s));
                // Every marginable stock carries the same remark.
                Assert.All(rows, r => Assert.Equal("Marginable Securities", r[1]));
            });
        }

        [Fact]
        public void RegionalIndicesShowTheWorldIndicesWithoutTheRates()
        {
            WithMainWindow(main =>
            {
                FrmRegionalIndex form = Click<FrmRegionalIndex>(main, "menuRegionalIndices_O");
                // Three rows only: world indices are listed and rates are left out.
                object[][] rows = WaitForRows(form, "gridRegionalIndex", 3, "Index", "Last", "Chg");
                Assert.Equal(new object[] { "Nikkei 225 Osaka", 33420.15, -210.6 }, rows.Single(r => (string)r[0] == "Nikkei 225 Osaka"));
                Assert.Contains(rows, r => (string)r[0] == "Dow Jones Industrial Average");
            });
        }

        [Fact]
        public void StockRankingPutsTheLargestValueFirst()
        {
            WithMainWindow(main =>
            {
                FrmStockRank form = Click<FrmStockRank>(main, "menuStockRanking_O");
                object[][] rows = WaitForRows(form, "gridStockRank", 10, "Stock", "Lot", "Value");
                Assert.Equal(new object[] { "BNKA", 1570.0, 1446375000.0 }, rows[0]);
                // The value column must already be in descending order, so re-sorting it changes
                // nothing.
                Assert.Equal(rows.Select(r => (double)r[2]).OrderByDescending(v => v), rows.Select(r => (double)r[2]));
            });
        }

        [Fact]
        public void BrokerRankingOfAllBoardsAddsTheNegotiatedTrades()
        {
            WithMainWindow(main =>
            {
                FrmBrokerRank form = Click<FrmBrokerRank>(main, "menuBrokerRanking_O");
                object[] regular = WaitForRows(form, "gridBrokerRank", 6, "Broker", "BValue").Single(r => (string)r[0] == "CS");

                Find<ComboBox>(form, "cboBoard").SelectedItem = "ALL";
                // After choosing ALL, the test waits until CS's buy value equals its regular-board
                // value plus 9,200,000,000 from negotiated trades, with the row count still six.
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridBrokerRank").Rows.Count == 6
                    && Rows(form, "gridBrokerRank", "Broker", "BValue").Single(r => (string)r[0] == "CS")[1].Equals((long)regular[1] + 9200000000L));
                // With the negotiated value added, CS becomes the first row.
                Assert.Equal("CS", Rows(form, "gridBrokerRank", "Broker")[0][0]);
            });
        }

        [Fact]
        public void TradeBookShowsEachBrokersTradesAtEachPriceAndRefusesAnUnknownStock()
        {
            WithMainWindow(main =>
            {
                FrmTradeBook form = Click<FrmTradeBook>(main, "menuTradeBook_O");
                Enter(form, "txtStock", "TLKA");
                object[][] rows = WaitForRows(form, "gridTradeBook", 10, "Price", "Broker", "BLot", "SLot");
                // Rows at one price are split per broker. At 3960, AB sold 400 lots and CS bought
                // 400.
                Assert.Equal(new object[] { 3960.0, "AB", 0.0, 400.0 }, rows[0]);
                Assert.Equal(new object[] { 3960.0, "CS", 400.0, 0.0 }, rows[1]);

                Enter(form, "txtStock", "TLKX");
                Assert.Equal("Stock code not found", Find<Label>(form, "lblStockName").Text);
                // An unknown stock empties the grid at once, with no wait.
                Assert.Equal(0, Find<iGrid>(form, "gridTradeBook").Rows.Count);
            });
        }

        [Fact]
        public void BrokerBookShowsEachBrokersBuyingAndSelling()
        {
            WithMainWindow(main =>
            {
                FrmBrokerBook form = Click<FrmBrokerBook>(main, "menuStockBrokerSummary_O");
                Enter(form, "txtStock", "SMRA");
                object[][] rows = WaitForRows(form, "gridBrokerBook", 5, "Broker", "BLot", "BValue", "SLot", "SValue", "NValue");
                // NValue is buy value minus sell value: 67,750,000 - 34,000,000 = 33,750,000.
                Assert.Equal(new object[] { "BC", 100.0, 67750000.0, 50.0, 34000000.0, 33750000.0 }, rows[0]);
            });
        }

        [Fact]
        public void TradingSummaryShowsEachBoardAndTheInvestors()
        {
            WithMainWindow(main =>
            {
                FrmTradingSummary form = Click<FrmTradingSummary>(main, "menuTradingSummary_O");
                object[][] boards = WaitForRows(form, "gridBoard", 3, "Board", "Volume", "Freq");
                Assert.Equal(new[] { "RG", "NG", "Total" }, boards.Select(r => (string)r[0]));
                // The negotiated board's volume and frequency are longs, and the rows come in the
                // order RG, NG, Total.
                Assert.Equal(new object[] { "NG", 1000000L, 1L }, boards[1]);
                // The investor grid is read without its own wait, once the board grid has filled.
                Assert.Equal(8, Find<iGrid>(form, "gridInvestor").Rows.Count);
            });
        }
    }
}
