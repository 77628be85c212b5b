/*
 * Exercises the market-data forms after a login through StandInSession. Codes are typed and Enter
 * is sent through Enter, filters are handed over with SetSubscribeForm, and grids are read back as
 * plain value arrays with Rows. Orders sent with PlaceOrder over the transaction connection make
 * trades that the market feed then pushes to the forms. MarketRoundTrip is called before each
 * order so that everything a form has asked of the market gateway is handled first. Every check
 * polls with StandInSession.WaitFor, because replies come on the connections' own timing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AxSTOCKCHARTXLib;
using EvteRio.Windows.iGridLib;
using TraderVersion.Code.Connectivity.MarketInfo;
using TraderVersion.Code.Consts;
using TraderVersion.Code.Data.User;
using TraderVersion.Code.Message.Market.Response.Object;
using TraderVersion.Code.Message.Market.Wrapper;
using TraderVersion.Code.Message.Trans.Request.Object;
using TraderVersion.Code.Transaction.Connectivity;
using TraderVersion.Code.Utililty;
using TraderVersion.GUI.Chart;
using TraderVersion.GUI.Order.BestQuote;
using TraderVersion.GUI.Order.BidOffer;
using TraderVersion.GUI.Order.TimeOrderBid;
using TraderVersion.GUI.Order.TradeDone;
using TraderVersion.GUI.Trade;
using TraderVersion.GUI.Trade.RunningTrade;
using TraderVersion.Message.Market.Response.Object;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The market forms against the stand-in servers, driven as a user drives them: a code typed
    /// into the form's box and Enter pressed, or the filter a workspace hands over.
    /// </summary>
    public class MarketFormTests
    {
        /// <summary>
        /// Searches nested containers too; Single fails the test when the name is missing or found
        /// twice.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Enter(Form form, string box, string text)
        {
            // The text is set first so that the handler reads it when Enter arrives.
            TextBox textBox = Find<TextBox>(form, box);
            textBox.Text = text;
            // The key as the box's KeyDown handler gets it.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(textBox, new object[] { new KeyEventArgs(Keys.Return) });
        }

        private static List<object[]> Rows(Form form, string grid, params string[] cols)
        {
            // Each row becomes an array of the named cells' values in the order given, so whole
            // rows can be compared with Assert.Equal or SequenceEqual.
            return Find<iGrid>(form, grid).Rows.Cast<iGRow>().Select(r => cols.Select(c => r.Cells[c].Value).ToArray()).ToList();
        }

        /// <summary>
        /// A regular order of the logged-in user's first account, as the order form sends it.
        /// </summary>
        private static void PlaceOrder(string stock, int side, long lots, double price)
        {
            RegularOrderRequest request = new RegularOrderRequest();
            request.SetMsgRef(AppUtil.GenerateNumber());
            request.SetUserRequest(UserData.Instance.GetUserID());
            request.SetRequestType("r");
            RegularOrderField field = request.GetFieldData();
            field.SetOrderCode(stock);
            field.SetOrderSide(side);
            field.SetOrderQuantity(lots);
            field.SetOrderPrice(price);
            // Always the ALC01 account, whatever stock or side is asked.
            field.SetUserAccount("ALC01");
            TransactionConnection.Instance.WriteSocketData(request.MsgToString());
        }

        /// <summary>
        /// A list asked on the market gateway and its end awaited: what was written before it has
        /// been handled and what the gateway sent before it has arrived.
        /// </summary>
        private static void MarketRoundTrip(StandInSession session)
        {
            // Counts the "stnm" lists whose status list is "1", the ends this helper waits for.
            Func<int> ends = () => session.Received<ListIdentityRespond>().Count(l => l.GetMsg_command_request() == "stnm" && l.GetStatus_list() == "1");
            // Counting before the request means that a list which ended earlier cannot satisfy the
            // wait.
            int before = ends();
            MarketInfoConnection.Instance.WriteSocketData(MarketMessageWrapper.GetRequestMsgStockName("l", "BNKA"));
            StandInSession.WaitFor(() => ends() > before);
        }

        [Fact]
        public void DefaultWorkspacesNameTheFormsTheirFiltersAreHandedTo()
        {
            // Collects, from all three default workspace documents, every form element that
            // carries a filter dictionary.
            XElement[] filtered = new[] { AppConst.DEFAULT_WORKSPACE_1, AppConst.DEFAULT_WORKSPACE_2, AppConst.DEFAULT_WORKSPACE_3 }
                .SelectMany(w => XDocument.Parse(w).Descendants(XmlConst.XML_WORKSPACE_FORM)).Where(f => f.Element(XmlConst.XML_WORKSPACE_FORM_DICT_FILTER) != null).ToArray();

            // Exactly three distinct form types carry filters.
            Assert.Equal(3, filtered.Select(f => (string)f.Attribute(XmlConst.XML_WORKSPACE_FORM_TYPE)).Distinct().Count());
            foreach (XElement form in filtered)
            {
                // The main window opens each by its full name and hands it the filter.
                Type type = Type.GetType((string)form.Attribute(XmlConst.XML_WORKSPACE_FORM_TYPE) + ", ASET");
                Assert.True(type != null && typeof(Form).IsAssignableFrom(type), (string)form.Attribute(XmlConst.XML_WORKSPACE_FORM_TYPE));
                // Opening by name needs a constructor taking a Form and a SetSubscribeForm taking
                // a string dictionary.
                Assert.NotNull(type.GetConstructor(new[] { typeof(Form) }));
                Assert.NotNull(type.GetMethod("SetSubscribeForm", new[] { typeof(Dictionary<string, string>) }));
            }
        }

        [Fact]
        public void OrderBookShowsTheStocksLevelsAndFollowsTheBook()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmBidOffer form = new FrmBidOffer(null);
                form.Show();

                // Typed in lower case, and the form still finds the stock.
                Enter(form, "txtStock", "bnka");
                // Each row: bid frequency, bid lots, bid, offer, offer lots and offer frequency,
                // best level first.
                object[][] levels =
                {
                    new object[] { 1, 200L, 9250.0, 9275.0, 150L, 1 },
                    new object[] { 1, 350L, 9225.0, 9300.0, 400L, 1 },
                    new object[] { 1, 500L, 9200.0, 9325.0, 250L, 1 },
                };
                string[] cols = { "BFreq", "BLot", "Bid", "Offer", "OLot", "OFreq" };
                // The levels come one by one, bids and offers apart.
                StandInSession.WaitFor(() => Rows(form, "gridBidOffer", cols).SelectMany(r => r).SequenceEqual(levels.SelectMany(r => r)));
                // The stock's name is shown beside the levels.
                Assert.Equal("Bank Nusantara Tbk", Find<Label>(form, "lblStockName").Text);

                // A buy of 10 lots at the best offer takes them from the 9275 level.
                MarketRoundTrip(session);
                PlaceOrder("BNKA", OrderConst.ORDER_SIDE_CODE.SIDE_BUY, 10, 9275);
                // The top offer level had 150 lots at 9275; the 10 bought leave 140.
                StandInSession.WaitFor(() => 140L.Equals(Find<iGrid>(form, "gridBidOffer").Rows[0].Cells["OLot"].Value));

                form.Close();
            }
        }

        [Fact]
        public void ClosingTheOrderBookStopsItsFeed()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmBidOffer book = new FrmBidOffer(null);
                book.Show();
                Enter(book, "txtStock", "BNKA");
                // Three levels mean the book's feed has started.
                StandInSession.WaitFor(() => Find<iGrid>(book, "gridBidOffer").Rows.Count == 3);
                FrmRunningTrade2 trades = new FrmRunningTrade2(null);
                trades.Show();
                // 36 rows are the day's trades the running trade list loads.
                StandInSession.WaitFor(() => Find<iGrid>(trades, "gridRunningTrade").Rows.Count == 36);

                // The book is closed before the trade, so a level update after this could come
                // only from a feed still open.
                book.Close();
                MarketRoundTrip(session);
                // The level messages are counted once the round trip shows all earlier ones have
                // arrived.
                int levels = session.Received<BidOfferRespond>().Count;
                PlaceOrder("BNKA", OrderConst.ORDER_SIDE_CODE.SIDE_BUY, 10, 9275);
                // The trade reaches the running trade list, so the book would have changed as
                // well.
                StandInSession.WaitFor(() => Find<iGrid>(trades, "gridRunningTrade").Rows.Count == 37);
                // A second round trip lets any level update sent with the trade arrive before the
                // count is compared.
                MarketRoundTrip(session);

                Assert.Equal(levels, session.Received<BidOfferRespond>().Count);
                trades.Close();
            }
        }

        [Fact]
        public void BestQuoteShowsTheBestBidAndOfferTheWorkspaceNames()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmBestQuote form = new FrmBestQuote(null);
                form.Show();

                // Filtered by stock and board as a workspace hands it over.
                form.SetSubscribeForm(new Dictionary<string, string> { { "Stock", "BNKA" }, { "Board", "RG" } });
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridBestQuote").Rows.Count == 1);

                // Lots are doubles in this grid, unlike the order book's long lots; the last price
                // is 9275 and the change 125.
                Assert.Equal(new object[] { 200.0, 9250.0, 9275.0, 150.0, 9275.0, 125.0 }, Rows(form, "gridBestQuote", "BLot", "Bid", "Offer", "OLot", "Last", "Chg").Single());
                form.Close();
            }
        }

        [Fact]
        public void TradeDoneSumsTheStocksTradesByPrice()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmTradeDone form = new FrmTradeDone(null);
                form.Show();

                Enter(form, "txtStock", "BNKA");
                // Five price rows, highest first.
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridTradeDone").Rows.Count == 5);

                // TLot is BLot plus SLot: at 9225, 300 + 70 = 370.
                Assert.Equal(new[]
                {
                    new object[] { 9275.0, 1.0, 100.0, 0.0, 0.0, 100.0 },
                    new object[] { 9250.0, 2.0, 350.0, 0.0, 0.0, 350.0 },
                    new object[] { 9225.0, 1.0, 300.0, 1.0, 70.0, 370.0 },
                    new object[] { 9200.0, 1.0, 120.0, 1.0, 50.0, 170.0 },
                    new object[] { 9175.0, 1.0, 500.0, 1.0, 80.0, 580.0 },
                }, Rows(form, "gridTradeDone", "Price", "BFreq", "BLot", "SFreq", "SLot", "TLot"));
                form.Close();
            }
        }

        [Fact]
        public void RunningTradeShowsTheFilteredTradesNewestFirstAndEachNewOne()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmRunningTrade2 form = new FrmRunningTrade2(null);
                form.Show();
                // An empty Buyer matches any buyer, so only BNKA trades sold by CS are kept.
                form.SetSubscribeForm(new Dictionary<string, string> { { "Stock", "BNKA" }, { "Buyer", "" }, { "Seller", "CS" } });
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridRunningTrade").Rows.Count == 1);
                Assert.Equal(new object[] { "09:15:30", "BNKA", 9175.0, 80L, "DX", "CS" }, Rows(form, "gridRunningTrade", "Time", "Code", "Price", "Lot", "Buyer", "Seller").Single());

                // The house broker's buy takes the 9275 offer that CS sells.
                MarketRoundTrip(session);
                PlaceOrder("BNKA", OrderConst.ORDER_SIDE_CODE.SIDE_BUY, 10, 9275);
                // The new trade is the second row, since it also matches the filter.
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridRunningTrade").Rows.Count == 2);

                // Newest first: the new trade takes row 0, with AB as buyer.
                Assert.Equal(new object[] { "BNKA", 9275.0, 10L, "AB", "CS" }, Rows(form, "gridRunningTrade", "Code", "Price", "Lot", "Buyer", "Seller")[0]);
                form.Close();
            }
        }

        [Fact]
        public void DualRunningTradeFiltersEachPaneOnItsOwn()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmDualRunningTrade form = new FrmDualRunningTrade(null);
                form.Show();
                // The first pane takes every stock from the filter, while the second gets TLKA in
                // its own box.
                form.SetSubscribeForm(new Dictionary<string, string> { { "Stock", "(ALL)" }, { "Buyer", "" }, { "Seller", "" } });
                Find<TextBox>(form, "txtStock2").Text = "TLKA";

                // The first pane holds all 36 of the day's trades.
                StandInSession.WaitFor(() => Find<iGrid>(form, "gridRunningTrade1").Rows.Count == 36);
                List<object[]> tlka = Rows(form, "gridRunningTrade2", "Code", "Time");
                // TLKA's five trades, newest first.
                Assert.Equal(new[] { "15:10:00", "13:40:00", "10:30:00", "09:45:45", "09:00:09" }, tlka.Select(r => r[1]));
                Assert.All(tlka, r => Assert.Equal("TLKA", r[0]));
                form.Close();
            }
        }

        [Fact]
        public void TimeAndOrderListsTheOrdersQueuedAtABidOrOfferPrice()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmTimeOrderBidAll bid = new FrmTimeOrderBidAll(null);
                bid.Show();
                FrmTimeOrderOfferAll offer = new FrmTimeOrderOfferAll(null);
                offer.Show();

                // The bid queue starts at the best bid; the offer price is typed.
                Enter(bid, "txtStock", "BNKA");
                Find<TextBox>(offer, "txtStock").Text = "BNKA";
                Enter(offer, "txtPrice", "9300");
                StandInSession.WaitFor(() => Find<iGrid>(bid, "gridTimeOrder").Rows.Count == 1 && Find<iGrid>(offer, "gridTimeOrder").Rows.Count == 1);

                // The bid form fills its price box with the best bid, 9250.
                Assert.Equal("9250", Find<TextBox>(bid, "txtPrice").Text);
                // Both queues show a single order at their price, whose balance equals its lots.
                Assert.Equal(new object[] { 1, "09:10:00", "DX", "D", 200L, 200L }, Rows(bid, "gridTimeOrder", "No", "Time", "Broker", "Type", "Lot", "Balance").Single());
                Assert.Equal(new object[] { 1, "09:25:00", "DX", "D", 400L, 400L }, Rows(offer, "gridTimeOrder", "No", "Time", "Broker", "Type", "Lot", "Balance").Single());
                bid.Close();
                offer.Close();
            }
        }

        [Fact]
        public void TransactionAnalysisShowsAStocksBrokersAndABrokersStocks()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmStockTransactionAnalysis byStock = new FrmStockTransactionAnalysis(null);
                byStock.Show();
                FrmBrokerTransactionAnalysis byBroker = new FrmBrokerTransactionAnalysis(null);
                byBroker.Show();

                Enter(byStock, "txtStock", "BNKA");
                byBroker.SetSubscribeForm(new Dictionary<string, string> { { "Broker", "CS" }, { "Board", "RG" } });
                // Five brokers traded BNKA and CS traded six stocks.
                StandInSession.WaitFor(() => Find<iGrid>(byStock, "gridStockTransAna").Rows.Count == 5 && Find<iGrid>(byBroker, "gridBrokerTransAna").Rows.Count == 6);

                string[] cols = { "BFreq", "BLot", "SFreq", "SLot", "NLot", "TLot" };
                // Sorted before comparing, so the brokers' row order does not matter here.
                Assert.Equal(new[] { "AB", "BC", "CS", "DX", "FG" }, Rows(byStock, "gridStockTransAna", "Broker").Select(r => (string)r[0]).OrderBy(b => b));
                // CS in BNKA: NLot 870 is 950 bought less 80 sold, and TLot 1030 is their sum;
                // NLot is a double where the rest are longs.
                Assert.Equal(new object[] { 3L, 950L, 1L, 80L, 870.0, 1030L }, Find<iGrid>(byStock, "gridStockTransAna").Rows["CS"].Cells.Cast<iGCell>().Where(c => cols.Contains(c.ColKey)).Select(c => c.Value));
                // Compared without sorting, so the stocks must come in this order.
                Assert.Equal(new[] { "BNKA", "BNKB", "TLKA", "SMRA", "KNSM", "TAMB" }, Rows(byBroker, "gridBrokerTransAna", "Stock").Select(r => r[0]));
                // The same figures come from the broker side, keyed by the stock.
                Assert.Equal(new object[] { 3L, 950L, 1L, 80L, 870.0, 1030L }, Find<iGrid>(byBroker, "gridBrokerTransAna").Rows["BNKA"].Cells.Cast<iGCell>().Where(c => cols.Contains(c.ColKey)).Select(c => c.Value));
                byStock.Close();
                byBroker.Close();
            }
        }

        [Fact]
        public void IntradayChartDrawsTheDaysTradesAndThenEachNewOne()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmChartStockIntraday form = new FrmChartStockIntraday(null);
                form.Show();
                AxStockChartX chart = Find<AxStockChartX>(form, "intradayChart");

                Enter(form, "txtStock", "BNKA");
                // Nine records: the day's BNKA trades, one per record.
                StandInSession.WaitFor(() => chart.RecordCount == 9);
                // Records are numbered from 1.
                Assert.Equal(new[] { 9175.0, 9200, 9175, 9225, 9200, 9250, 9225, 9250, 9275 }, Enumerable.Range(1, 9).Select(r => chart.GetValue("BNKA.close", r)));
                Assert.Equal(500.0, chart.GetValue("BNKA.volume", 1));

                // The chart subscribes once its list has ended.
                MarketRoundTrip(session);
                // A second round trip makes sure the subscription sent after the list ended is
                // handled before the order is placed.
                MarketRoundTrip(session);
                PlaceOrder("BNKA", OrderConst.ORDER_SIDE_CODE.SIDE_BUY, 10, 9275);
                // The new trade adds a tenth record.
                StandInSession.WaitFor(() => chart.RecordCount == 10);
                // The new record's volume is the 10 lots bought.
                Assert.Equal(10.0, chart.GetValue("BNKA.volume", 10));
                form.Close();
            }
        }

        [Fact]
        public void UnknownCodesAndPricesAreShownAndNothingIsAsked()
        {
            using (StandInSession session = new StandInSession())
            {
                session.LogIn("alice", "alice123");
                FrmBidOffer book = new FrmBidOffer(null);
                book.Show();
                FrmBrokerTransactionAnalysis byBroker = new FrmBrokerTransactionAnalysis(null);
                byBroker.Show();
                FrmTimeOrderBidAll bid = new FrmTimeOrderBidAll(null);
                bid.Show();

                // An unknown stock, an unknown broker and a price that is not a number.
                Enter(book, "txtStock", "XXXX");
                Enter(byBroker, "txtBroker", "ZZ");
                Find<TextBox>(bid, "txtStock").Text = "BNKA";
                Enter(bid, "txtPrice", "92x0");
                // A known code after them is answered, so the three were not.
                Enter(byBroker, "txtBroker", "MU");
                // Waits for the end of the "brta" list asked for MU.
                StandInSession.WaitFor(() => session.Received<ListIdentityRespond>().Any(l => l.GetMsg_command_request() == "brta" && l.GetStatus_list() == "1"));

                Assert.Equal("Stock code not found", Find<Label>(book, "lblStockName").Text);
                Assert.Equal("Invalid price", Find<Label>(bid, "lblStockName").Text);
                // With the "stnm", "brnm" and "stsm" lists left out, the only list that ended is
                // MU's, named by its filter's first field.
                Assert.Equal(new[] { "MU" }, session.Received<ListIdentityRespond>().Where(l => l.GetMsg_command_request() != "stnm" && l.GetMsg_command_request() != "brnm"
                    && l.GetMsg_command_request() != "stsm" && l.GetStatus_list() == "1").Select(l => l.GetFilter_expression().Split(',')[0]));
                // The order book stays empty for the unknown code.
                Assert.Empty(Find<iGrid>(book, "gridBidOffer").Rows.Cast<iGRow>());
                book.Close();
                byBroker.Close();
                bid.Close();
            }
        }
    }
}
