// Stand-in for the market information gateway: answers every market and history request the
// client builds (message types 1 and 4) from the stand-in exchange, lists framed by list/hlst
// start and end lines, and pushes trades, summaries, bid/offer and index changes to subscribers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace StandInServer
{
    public class MarketGateway : Gateway
    {
        private readonly Exchange x;
        private readonly List<Row> news, actions, world, history, holidays;
        private readonly Dictionary<string, HashSet<string>> levels = new Dictionary<string, HashSet<string>>();
        private readonly Func<string> web;

        public MarketGateway(House house, Seed seed, Func<string> web, int pingInterval) : base(house, "mig", pingInterval)
        {
            this.x = house.Exchange;
            this.web = web;
            this.news = seed.Table("news");
            this.actions = seed.Table("corpactions");
            this.world = seed.Table("world");
            this.history = seed.Table("history");
            this.holidays = seed.Table("holidays");
            foreach (Order o in this.x.Orders)
            {
                this.Levels(o.Stock, o.Board);
            }
        }

        public List<Row> World
        {
            get { return this.world; }
        }

        protected override string LoginReply(string[] login, string status, string message)
        {
            return Wire.Join(login[0], "1", login.Length > 2 ? login[2] : "", status, message);
        }

        protected override void Welcome(Peer peer, Session session)
        {
            peer.Send(Wire.Join("0", "1", "msst", "1", "Market information online"));
            peer.Send(Wire.Join("0", "1", "post", "3"));
            peer.Send(Wire.Join("0", "1", "mhst", "1", "Market history online"));
        }

        protected override void Handle(Peer peer, Session session, string[] f)
        {
            string cmd = f[2].ToLowerInvariant();
            string[] a = f.Skip(5).Concat(Enumerable.Repeat("", 6)).ToArray();
            string key = string.Join("|", new[] { cmd }.Concat(f.Skip(5)));
            if (f[4] == "s" || f[4] == "u")
            {
                peer.Subscriptions.Remove(key);
                if (f[4] == "s")
                {
                    peer.Subscriptions[key] = f[0];
                }
                return;
            }
            // The index tick list is asked as history but answered as a live list.
            bool history = f[1] == "4" && cmd != "intk";
            string filter = string.Join(",", f.Skip(5));
            peer.Send(history ? Wire.Join(f[0], "4", "hlst", cmd, f[3], filter, "0") : Wire.Join(f[0], "1", "list", cmd, filter, "0"));
            if (cmd == "iqns" || cmd == "icur")
            {
                this.Foreign(cmd, a).ForEach(peer.Send);
            }
            else
            {
                foreach (object[] row in history ? this.History(cmd, a, f[3]) : this.Rows(cmd, a))
                {
                    peer.Send(Wire.Join(new object[] { f[0], f[1], cmd }.Concat(row).ToArray()));
                }
            }
            peer.Send(history ? Wire.Join(f[0], "4", "hlst", cmd, f[3], filter, "1") : Wire.Join(f[0], "1", "list", cmd, filter, "1"));
        }

        private static object[] R(params object[] values)
        {
            return values;
        }

        private IEnumerable<Stock> Stocks(string filter)
        {
            return this.x.Stocks.Values.Where(s => Exchange.Match(filter, s.Code));
        }

        private IEnumerable<string> Indices(string filter)
        {
            return this.x.IndexPrev.Keys.Where(i => Exchange.Match(filter, i));
        }

        /// <summary>
        /// The boards a request covers: the one asked for, or every board the stock trades on.
        /// </summary>
        private IEnumerable<string> Boards(string stock, string filter)
        {
            if (!Exchange.Match(filter, "*"))
            {
                return new[] { filter };
            }
            return new[] { "RG" }.Concat(this.x.Trades.Where(t => t.Stock == stock).Select(t => t.Board))
                .Concat(this.x.Orders.Where(o => o.Stock == stock).Select(o => o.Board)).Distinct();
        }

        #region Rows

        private object[] SummaryRow(string code, string board)
        {
            Summary s = this.x.Sum(code, board);
            List<Order> bids = this.x.Book(code, board, 1);
            List<Order> offers = this.x.Book(code, board, 2);
            double bid = bids.Count == 0 ? 0 : bids[0].Price;
            double offer = offers.Count == 0 ? 0 : offers[0].Price;
            return R(code, board, s.Prev, s.Open, s.Last, s.High, s.Low, s.Average, s.Freq, s.Volume, s.Value, s.Change, s.Percent,
                bid, offer, bids.Where(o => o.Price == bid).Sum(o => o.Remaining), offers.Where(o => o.Price == offer).Sum(o => o.Remaining),
                0, 0, bids.Sum(o => o.Remaining), offers.Sum(o => o.Remaining));
        }

        private object[] TradeRow(Trade t)
        {
            return R(t.Time, t.No, t.Stock, t.Price, t.Price - this.x.Stocks[t.Stock].Prev, t.Volume, t.BuyerType, t.Buyer, t.Seller,
                t.SellerType, t.Side, t.Board);
        }

        private object[] OrderRow(Order o)
        {
            return R(o.Stock, o.Board, o.No, o.Time, o.Side == 1 ? "B" : "S", o.InvestorType, o.Price, "", o.Volume, o.Remaining,
                o.Status, o.Broker, o.LastUpdate == "" ? o.Time : o.LastUpdate);
        }

        /// <summary>
        /// Buy and sell frequency, volume and value of one broker in a set of trades.
        /// </summary>
        private static double[] Flow(IEnumerable<Trade> trades, string broker)
        {
            List<Trade> buys = trades.Where(t => t.Buyer == broker).ToList();
            List<Trade> sells = trades.Where(t => t.Seller == broker).ToList();
            return new double[] { buys.Count, buys.Sum(t => t.Volume), buys.Sum(t => t.Volume * t.Price),
                sells.Count, sells.Sum(t => t.Volume), sells.Sum(t => t.Volume * t.Price) };
        }

        private static double Average(double value, double volume)
        {
            return volume == 0 ? 0 : Math.Round(value / volume, 2);
        }

        /// <summary>
        /// Buy, sell, net and total figures in the order the transaction analysis replies use.
        /// </summary>
        private static object[] Analysis(double[] w)
        {
            return R(w[0], w[1], w[2], Average(w[2], w[1]), w[3], w[4], w[5], Average(w[5], w[4]), w[1] - w[4], w[2] - w[5],
                Average(w[2] - w[5], w[1] - w[4]), w[1] + w[4], w[2] + w[5], w[0] + w[3]);
        }

        private static object[] Join(object[] head, params object[][] tails)
        {
            return head.Concat(tails.SelectMany(t => t)).ToArray();
        }

        private IEnumerable<string> Traders(IEnumerable<Trade> trades)
        {
            return trades.SelectMany(t => new[] { t.Buyer, t.Seller }).Distinct().OrderBy(b => b);
        }

        private IEnumerable<object[]> Levels(string stock, string board, string flag)
        {
            foreach (int side in new[] { 1, 2 })
            {
                foreach (IGrouping<double, Order> level in this.x.Book(stock, board, side).GroupBy(o => o.Price))
                {
                    yield return R(stock, board, side == 1 ? "BD" : "OF", flag, level.Key, level.Sum(o => o.Remaining), level.Count());
                }
            }
        }

        private HashSet<string> Levels(string stock, string board)
        {
            HashSet<string> now = new HashSet<string>(this.Levels(stock, board, "I").Select(r => r[2] + "|" + Wire.Text(r[4])));
            HashSet<string> before;
            this.levels.TryGetValue(stock + "|" + board, out before);
            this.levels[stock + "|" + board] = now;
            return before ?? new HashSet<string>();
        }

        /// <summary>
        /// Index figures: prev, open, high, low, last, change, percent, freq, volume, value, up, down, unchanged.
        /// </summary>
        private double[] Index(string code)
        {
            List<Summary> members = this.x.IndexMembers[code].Select(s => this.x.Sum(s, "RG")).ToList();
            double prev = this.x.IndexPrev[code];
            double last = this.x.IndexValue(code, s => s.Last);
            return new[] { prev, this.x.IndexValue(code, s => s.Open), this.x.IndexValue(code, s => s.High), this.x.IndexValue(code, s => s.Low),
                last, Math.Round(last - prev, 2), Math.Round((last - prev) * 100 / prev, 2), members.Sum(s => s.Freq), members.Sum(s => s.Volume),
                members.Sum(s => s.Value), members.Count(s => s.Change > 0), members.Count(s => s.Change < 0), members.Count(s => s.Change == 0) };
        }

        /// <summary>
        /// The index after each trade of its members: time, value, freq, volume, value traded.
        /// </summary>
        private IEnumerable<double[]> Ticks(string code)
        {
            string[] members = this.x.IndexMembers[code];
            Dictionary<string, double> price = members.ToDictionary(m => m, m => this.x.Stocks[m].Prev);
            double before = members.Sum(m => price[m] * this.x.Stocks[m].Listed);
            double freq = 0, volume = 0, value = 0;
            foreach (Trade t in this.x.Trades.Where(t => t.Board == "RG" && members.Contains(t.Stock)).OrderBy(t => t.Time))
            {
                price[t.Stock] = t.Price;
                freq++;
                volume += t.Volume;
                value += t.Volume * t.Price;
                double now = members.Sum(m => price[m] * this.x.Stocks[m].Listed);
                yield return new[] { TimeSpan.Parse(t.Time).TotalSeconds, Math.Round(this.x.IndexPrev[code] * now / before, 2), freq, volume, value };
            }
        }

        private IEnumerable<object[]> Rows(string cmd, string[] a)
        {
            switch (cmd)
            {
                case "stnm":
                    return this.Stocks(a[0]).Select(s => R(s.Code, s.Name, s.Status, s.Type, s.Sector, s.Lot, s.Notation, s.Note));
                case "brnm":
                    return this.x.Members.Values.Where(m => Exchange.Match(a[0], m.Code)).Select(m => R(m.Code, m.Name, m.Type, m.Status, ""));
                case "stsm":
                    return this.Stocks(a[0]).SelectMany(s => this.Boards(s.Code, a[1]).Select(b => this.SummaryRow(s.Code, b)));
                case "strk":
                    return this.Stocks(a[0]).SelectMany(s => this.Boards(s.Code, a[1]).Select(b => this.SummaryRow(s.Code, b)))
                        .Select(r => R(r[0], r[1], r[2], r[3], r[5], r[6], r[4], r[11], r[12], r[8], r[9], r[10], r[15], r[13], r[16], r[14]));
                case "ssbt":
                    int minutes;
                    minutes = int.TryParse(a[2], out minutes) && minutes > 0 ? minutes : 60;
                    return this.Stocks(a[0]).SelectMany(s => this.Boards(s.Code, a[1]).SelectMany(b => this.x.TradesOf(s.Code, b)
                        .GroupBy(t => (int)TimeSpan.Parse(t.Time).TotalMinutes / minutes).Select(g =>
                        {
                            Trade before = this.x.TradesOf(s.Code, b).LastOrDefault(t => (int)TimeSpan.Parse(t.Time).TotalMinutes / minutes < g.Key);
                            Summary m = new Summary(before == null ? s.Prev : before.Price, g);
                            return R(s.Code, b, TimeSpan.FromMinutes(g.Key * minutes).ToString(@"hh\:mm"), m.Prev, m.Open, m.Last, m.High, m.Low,
                                m.Average, m.Freq, m.Volume, m.Value);
                        })));
                case "bdof":
                    return this.Stocks(a[0]).SelectMany(s => this.Boards(s.Code, a[1]).SelectMany(b => this.Levels(s.Code, b, "I")));
                case "trdn":
                case "trdb":
                    return this.Stocks(a[0]).SelectMany(s => this.Boards(s.Code, a[1]).SelectMany(b => this.x.TradesOf(s.Code, b)
                        .GroupBy(t => t.Price).OrderByDescending(g => g.Key).SelectMany(g => (cmd == "trdn" ? new string[] { null } : this.Traders(g).ToArray())
                        .Select(broker =>
                        {
                            List<Trade> buys = g.Where(t => broker == null ? t.Side == "B" : t.Buyer == broker).ToList();
                            List<Trade> sells = g.Where(t => broker == null ? t.Side == "S" : t.Seller == broker).ToList();
                            long total = buys.Sum(t => t.Volume) + sells.Sum(t => t.Volume);
                            return R(s.Code, b, g.Key, g.Key * total, buys.Count, buys.Sum(t => t.Volume), sells.Count, sells.Sum(t => t.Volume), total, broker);
                        }))));
                case "rntd":
                    return this.x.TradesOf(a[0], "*").Select(this.TradeRow);
                case "tdbs":
                    long after;
                    int count;
                    IEnumerable<Trade> trades = this.x.TradesOf(a[0], a[1]).Where(t => string.Compare(t.Time, a[2], StringComparison.Ordinal) >= 0
                        && t.No > (long.TryParse(a[3], out after) ? after : 0));
                    return (int.TryParse(a[4], out count) && count > 0 ? trades.Take(count) : trades).Select(this.TradeRow);
                case "brsm":
                case "brrk":
                case "brra":
                    return this.x.Members.Values.Where(m => Exchange.Match(a[0], m.Code)).Select(m =>
                    {
                        string board = cmd == "brrk" ? "RG" : a[1];
                        double[] w = Flow(this.x.TradesOf("*", board), m.Code);
                        return cmd == "brsm" ? R(m.Code, board, w[1], w[4], w[1] + w[4], w[0], w[3], w[0] + w[3], w[2], w[5], w[2] - w[5])
                            : R(m.Code, board, w[0] + w[3], w[1] + w[4], w[2] + w[5], w[1], w[2], w[4], w[5], w[0], w[3], w[2] - w[5]);
                    });
                case "stta":
                    return this.Stocks(a[0]).SelectMany(s => this.Traders(this.x.TradesOf(s.Code, a[1]))
                        .Select(b => Join(R(s.Code, a[1], b), Analysis(Flow(this.x.TradesOf(s.Code, a[1]), b)))));
                case "brta":
                    return this.x.Members.Values.Where(m => Exchange.Match(a[0], m.Code)).SelectMany(m => this.x.Stocks.Keys
                        .Select(s => new { s, w = Flow(this.x.TradesOf(s, a[1]), m.Code) }).Where(p => p.w[0] + p.w[3] > 0)
                        .Select(p => Join(R(m.Code, a[1], p.s), Analysis(p.w))));
                case "sbss":
                    return this.Stocks(a[0]).SelectMany(s => this.Traders(this.x.TradesOf(s.Code, a[1])).SelectMany(b =>
                    {
                        double[] w = Flow(this.x.TradesOf(s.Code, a[1]), b);
                        return new[] { R(s.Code, a[1], b, "", w[1] / s.Lot, w[2], Average(w[2], w[1]), "B"), R(s.Code, a[1], b, "", w[4] / s.Lot, w[5], Average(w[5], w[4]), "S") }
                            .Where(r => (double)r[4] > 0);
                    }));
                case "tobs":
                case "tobp":
                case "toop":
                    long no;
                    int rows;
                    IEnumerable<Order> orders = this.x.Orders.Where(o => o.No > 0 && Exchange.Match(a[0], o.Stock) && Exchange.Match(a[1], o.Board));
                    orders = cmd == "tobs" ? orders.Where(o => string.Compare(o.Time, a[2], StringComparison.Ordinal) >= 0 && o.No > (long.TryParse(a[3], out no) ? no : 0))
                        : orders.Where(o => o.Open && o.Side == (cmd == "tobp" ? 1 : 2) && o.Price == Wire.Number(a[2]));
                    return (cmd == "tobs" && int.TryParse(a[4], out rows) && rows > 0 ? orders.Take(rows) : orders).Select(this.OrderRow);
                case "bdor":
                case "ofor":
                    return this.Stocks(a[1]).SelectMany(s => this.x.Book(s.Code, a[0], cmd == "bdor" ? 1 : 2))
                        .Select(o => R(o.Board, o.Stock, o.Time, o.No, o.Price, o.Remaining, o.InvestorType));
                case "nrol":
                    return this.x.Orders.Where(o => o.Open && o.Board != "RG" && Exchange.Match(a[0], o.Stock))
                        .Select(o => R(o.Board, o.Stock, o.Time, o.No, o.InvestorType, o.Price, o.Remaining, o.Broker, o.Side == 1 ? "B" : "S"));
                case "orth":
                    return this.x.Orders.Where(o => o.No.ToString() == a[0]).Select(o =>
                    {
                        List<Order> queue = this.x.Book(o.Stock, o.Board, o.Side).Where(q => q.Price == o.Price).ToList();
                        int lot = this.x.Stocks[o.Stock].Lot;
                        // Status as the tracking reads it: Q open, P partly done, D fully done, C cancelled.
                        return R(o.UserId, o.No, o.Stock, o.Board, o.Side == 1 ? "B" : "S", o.Price, o.Volume / lot, queue.IndexOf(o) + 1,
                            o.Remaining / lot, o.Done / lot, o.Open ? (o.Done > 0 ? "P" : "Q") : o.Remaining == 0 ? "D" : "C", "", queue.Count,
                            queue.Sum(q => q.Remaining) / lot);
                    });
                case "idxt":
                    return this.Indices(a[0]).Select(this.Index).Select(i => R(i[4], i[5], i[6], i[1], i[2], i[3], i[0], i[7], i[8], i[9], i[10], i[11], i[12]));
                case "idxu":
                    return this.Indices(a[0]).Select(c => new { c, i = this.Index(c) })
                        .Select(p => R(p.c, p.i[4], p.i[5], p.i[6], p.i[1], p.i[2], p.i[3], p.i[0], p.i[7], p.i[8], p.i[9], p.i[11], p.i[10]));
                case "intk":
                    return this.Indices(a[0]).SelectMany(c => this.Ticks(c).Select((t, n) =>
                    {
                        List<double> upTo = this.Ticks(c).Take(n + 1).Select(k => k[1]).ToList();
                        return R(c, TimeSpan.FromSeconds(t[0]).ToString(@"hh\:mm\:ss"), t[1], upTo[0], upTo.Max(), upTo.Min(), this.x.IndexPrev[c],
                            Math.Round(t[1] - this.x.IndexPrev[c], 2), t[2], t[3], t[4]);
                    }));
                case "idxl":
                    // An index's members, or the stocks of a sector, board or other list named in the stock's seed row.
                    return this.Indices(a[0]).SelectMany(c => this.x.IndexMembers[c]).Concat(this.x.Stocks.Values
                        .Where(s => s.Sector == a[0] || s.Groups.Split(',').Contains(a[0])).Select(s => s.Code)).Distinct().Select(code =>
                    {
                        object[] r = this.SummaryRow(code, "RG");
                        Stock s = this.x.Stocks[code];
                        return R(s.Sector, code, s.Name, r[2], r[3], r[4], r[5], r[6], r[7], r[8], r[9], r[10], r[11], r[12], r[13], r[14], s.Sector);
                    });
                case "trsm":
                    return this.x.Trades.Select(t => t.Board).Distinct().Where(b => Exchange.Match(a[0], b)).Select(b => Join(R(b), this.Market(b)));
                case "rims":
                case "rius":
                case "rifb":
                case "risb":
                    return this.Stocks(a[0]).Where(s => (cmd == "rims" && s.Margin == "M") || (cmd == "rius" && s.Margin == "U")
                        || (cmd == "rifb" && s.Listing == "1") || (cmd == "risb" && s.Listing == "2"))
                        .Select(s => R(s.Code, cmd == "rims" || cmd == "rius" ? s.Margin : s.Listing));
                case "rmk2":
                    return this.Stocks(a[0]).Where(s => s.Notation != "").Select(s => R(s.Code, s.Notation, s.Note));
                case "news":
                    return this.news.Where(n => n["kind"] == "market" && Exchange.Match(a[0], n["id"]))
                        .Select(n => R(n["id"], n["date"], n["time"], n["stock"], n["kind"], n["headline"], n["content"]));
                case "brnw":
                    return this.news.Where(n => n["kind"] == "broker" && Exchange.Match(a[0], n["id"]))
                        .Select(n => R("n", n["id"], n["date"], n["time"], n["headline"], n["content"]));
                case "rsac":
                    return this.Stocks(a[0]).Select(s => R(s.Code, this.web() + "/research/" + s.Code));
                case "cpat":
                case "cppf":
                    return this.actions.Where(c => Exchange.Match(a[0], c["stock"])).Select(c => R(c["id"], c["stock"], c["type"], c["amount"],
                        c["ratio1"], c["ratio2"], c["cum"], c["ex"], c["rec"], c["dist"], c["expired"]));
            }
            return new object[0][];
        }

        /// <summary>
        /// Board volume, value and freq, then all boards, then foreign and domestic buy, sell,
        /// total and net (volume, value, freq each).
        /// </summary>
        private object[] Market(string board)
        {
            List<double> r = new List<double>();
            foreach (IEnumerable<Trade> trades in new[] { this.x.TradesOf("*", board), this.x.Trades })
            {
                r.AddRange(new double[] { trades.Sum(t => t.Volume), trades.Sum(t => t.Volume * t.Price), trades.Count() });
            }
            foreach (string type in new[] { "F", "D" })
            {
                double[] buy = { this.x.Trades.Where(t => t.BuyerType == type).Sum(t => t.Volume), this.x.Trades.Where(t => t.BuyerType == type).Sum(t => t.Volume * t.Price),
                    this.x.Trades.Count(t => t.BuyerType == type) };
                double[] sell = { this.x.Trades.Where(t => t.SellerType == type).Sum(t => t.Volume), this.x.Trades.Where(t => t.SellerType == type).Sum(t => t.Volume * t.Price),
                    this.x.Trades.Count(t => t.SellerType == type) };
                r.AddRange(buy.Concat(sell).Concat(buy.Zip(sell, (b, s) => b + s)).Concat(buy.Zip(sell, (b, s) => b - s)));
            }
            return r.Cast<object>().ToArray();
        }

        /// <summary>
        /// Lines in the news vendor's own format, without the gateway header.
        /// </summary>
        private List<string> Foreign(string cmd, string[] a)
        {
            if (cmd == "iqns")
            {
                // Today's stories, their text after the vendor's dateline.
                return this.news.Where(n => n["kind"] == "iqplus" && Exchange.Match(a[0], n["id"])).Select(n => Wire.Join("IQP", "d", "N" + n["id"], "1", "1",
                    "1", n["id"], DateTime.Today.ToString("yyyy-MM-dd"), n["time"], n["stock"], n["stock"], n["headline"], "JAKARTA\tIQPlus, " + n["content"])).ToList();
            }
            return this.world.Where(w => Exchange.Match(a[0], w["symbol"])).Select(w => Wire.Join("IQP", w["symbol"].IndexOf('-') > 0 ? "1.2" : "1.1",
                w["symbol"], "73;" + w["value"], "83;" + w["change"])).ToList();
        }

        #endregion

        #region History

        private IEnumerable<object[]> History(string cmd, string[] a, string user)
        {
            string today = DateTime.Today.ToString("yyyyMMdd");
            string date = DateTime.Today.ToString("yyyy-MM-dd");
            // One day of history, today's: a request is answered when its dates cover today.
            string from = cmd == "htrs" ? a[0] : cmd == "hidx" || cmd == "hifc" ? a[1] : a[2];
            string to = cmd == "hidx" ? a[2] : cmd == "hsf2" ? a[4] : cmd == "hstd" || cmd == "hsta" || cmd == "hbta" ? a[3] : from;
            int minutes;
            minutes = int.TryParse(a[3], out minutes) && minutes > 0 ? minutes : 24 * 60;
            // The chart's bars of a day or longer reach back into the seed's history; hsfc and hifc run to today.
            if (cmd == "hsfc" || cmd == "hifc" || cmd == "hsf2" && minutes >= 24 * 60)
            {
                return this.ChartBars(cmd, a, user, from, cmd == "hsf2" ? to : today, minutes);
            }
            if (string.Compare(from, today, StringComparison.Ordinal) > 0 || (to != "" && string.Compare(to, today, StringComparison.Ordinal) < 0))
            {
                return new object[0][];
            }
            object[] head = R(date, user);
            switch (cmd)
            {
                case "hsts":
                case "hsrk":
                case "hstd":
                case "hsfc":
                    return this.Stocks(a[0]).SelectMany(s => this.Boards(s.Code, a[1]).Select(b => new { s, b, m = this.x.Sum(s.Code, b) }).Select(p => cmd == "hsts"
                        ? Join(head, R(p.s.Code, p.b, p.s.Name, p.m.Open, p.m.Last, p.m.High, p.m.Low, p.m.Prev))
                        : Join(head, R(p.s.Code, p.b), cmd == "hsrk" ? R(p.s.Name) : R(), R(p.m.Prev, p.m.Open, p.m.High, p.m.Low, p.m.Last, p.m.Change,
                            p.m.Percent, p.m.Freq, p.m.Volume, p.m.Value))));
                case "hsf2":
                    if (a[5] == "I")
                    {
                        return this.Indices(a[0]).Select(this.Index).Select(i => R(date + " 00:00:00.0", user, a[0], a[1], i[0], i[1], i[2], i[3], i[4], i[5],
                            i[6], i[7], i[8], i[9]));
                    }
                    return this.Rows("ssbt", new[] { a[0], a[1], minutes.ToString() }).Select(r => R(date + " " + (minutes < 24 * 60 ? r[2] : "00:00") + ":00.0",
                        user, r[0], r[1], r[3], r[4], r[6], r[7], r[5], (double)r[5] - (double)r[3], Math.Round(((double)r[5] - (double)r[3]) * 100 / (double)r[3], 2),
                        r[9], r[10], r[11]));
                case "hbrs":
                case "hbrk":
                    return this.Rows(cmd == "hbrs" ? "brsm" : "brra", a).Select(r => Join(head, R(r[0], r[1], this.x.Members[(string)r[0]].Name), r.Skip(2).ToArray()));
                case "hidx":
                case "hifc":
                    return this.Indices(a[0]).Select(c => new { c, i = this.Index(c) }).Select(p => cmd == "hidx"
                        ? Join(head, R(p.c, p.i[1], p.i[2], p.i[3], p.i[4], p.i[5], p.i[8], p.i[9]))
                        : Join(head, R(p.c, p.i[0], p.i[1], p.i[2], p.i[3], p.i[4], p.i[5], p.i[7], p.i[8], p.i[9])));
                case "htrd":
                    return this.x.TradesOf(a[0], a[1]).Select(t => Join(head, R(t.Stock, t.Board, t.Time, t.No, t.Price, t.Price - this.x.Stocks[t.Stock].Prev,
                        t.Price > this.x.Stocks[t.Stock].Prev ? "+" : t.Price < this.x.Stocks[t.Stock].Prev ? "-" : "=", t.Volume, t.BuyerType, t.Buyer, t.Seller, t.SellerType)));
                case "hord":
                    return this.x.Orders.Where(o => o.No > 0 && Exchange.Match(a[0], o.Stock) && Exchange.Match(a[1], o.Board)).Select(o => Join(head,
                        R(o.Stock, o.Time, o.Board, o.No, o.Side == 1 ? "B" : "S", o.InvestorType, o.Price, "", o.Volume, o.Status, o.Broker)));
                case "hsta":
                    return this.Rows("stta", a).Select(r =>
                    {
                        double[] w = Flow(this.x.TradesOf((string)r[0], a[1]), (string)r[2]);
                        bool foreign = this.x.Members[(string)r[2]].InvestorType == "F";
                        return Join(head, r, R(foreign ? 0 : w[1], foreign ? 0 : w[4], foreign ? w[1] : 0, foreign ? w[4] : 0));
                    });
                case "hbta":
                    return this.Rows("brta", a).Select(r => Join(head, R(r[0], r[1], r[2], this.x.Stocks[(string)r[2]].Name), r.Skip(3).ToArray()));
                case "htrs":
                    return this.Rows("trsm", new[] { "*" }).Select(r => Join(head, r));
            }
            return new object[0][];
        }

        /// <summary>
        /// The chart's bars of each stock (hsfc, hsf2) or index (hifc, hsf2 of data type I) asked for, between two
        /// dates: one a day, or for a time group of a week (10080 minutes) or a month (43200) one a week or month,
        /// dated by its first day.
        /// </summary>
        private IEnumerable<object[]> ChartBars(string cmd, string[] a, string user, string from, string to, int minutes)
        {
            bool index = cmd == "hifc" || cmd == "hsf2" && a[5] == "I";
            foreach (string code in index ? this.Indices(a[0]) : this.Stocks(a[0]).Select(s => s.Code))
            {
                foreach (IGrouping<DateTime, KeyValuePair<DateTime, double[]>> g in this.Bars(code, index ? "RG" : a[1])
                    .Where(b => string.Compare(b.Key.ToString("yyyyMMdd"), from, StringComparison.Ordinal) >= 0
                        && (to == "" || string.Compare(b.Key.ToString("yyyyMMdd"), to, StringComparison.Ordinal) <= 0))
                    .GroupBy(b => minutes >= 43200 ? new DateTime(b.Key.Year, b.Key.Month, 1) : minutes >= 10080 ? b.Key.AddDays(-(((int)b.Key.DayOfWeek + 6) % 7)) : b.Key))
                {
                    double prev = g.First().Value[0], close = g.Last().Value[4], change = Math.Round(close - prev, 2);
                    object[] bar = R(prev, g.First().Value[1], g.Max(b => b.Value[2]), g.Min(b => b.Value[3]), close, change);
                    object[] traded = R(0, g.Sum(b => b.Value[5]), g.Sum(b => b.Value[6]));
                    string day = g.Key.ToString("yyyy-MM-dd");
                    yield return cmd == "hifc" ? Join(R(day, user, code), bar, traded)
                        : Join(R(cmd == "hsf2" ? day + " 00:00:00.0" : day, user, code, a[1]), bar, R(prev == 0 ? 0 : Math.Round(change * 100 / prev, 2)), traded);
                }
            }
        }

        /// <summary>
        /// Daily bars of a stock on a board or of an index, oldest first: prev, open, high, low, close, volume and
        /// value. The days before today come from the seed's history (regular board), whose "ago" counts trading
        /// days back from today; an index weighs its members' prices by their listed shares as today's index does.
        /// Today's bar follows when there were trades.
        /// </summary>
        private IEnumerable<KeyValuePair<DateTime, double[]>> Bars(string code, string board)
        {
            bool index = this.x.IndexPrev.ContainsKey(code);
            string[] members = index ? this.x.IndexMembers[code] : new[] { code };
            double scale = index ? this.x.IndexPrev[code] / members.Sum(m => this.x.Stocks[m].Prev * this.x.Stocks[m].Listed) : 1;
            double prev = 0;
            foreach (IGrouping<int, Row> day in this.history.Where(r => members.Contains(r["stock"]) && board == "RG")
                .GroupBy(r => (int)r.Number("ago")).OrderByDescending(d => d.Key))
            {
                Func<string, double> price = column => Math.Round(scale * day.Sum(r => r.Number(column) * (index ? this.x.Stocks[r["stock"]].Listed : 1)), 2);
                double[] bar = { prev == 0 ? price("open") : prev, price("open"), price("high"), price("low"), price("close"),
                    day.Sum(r => r.Number("volume")), day.Sum(r => r.Number("volume") * r.Number("close")) };
                prev = bar[4];
                yield return new KeyValuePair<DateTime, double[]>(this.TradingDay(day.Key), bar);
            }
            double[] today = index ? this.Index(code) : null;
            Summary s = index ? null : this.x.Sum(code, board);
            if (index ? today[7] > 0 : s.Freq > 0)
            {
                yield return new KeyValuePair<DateTime, double[]>(DateTime.Today, index ? new[] { today[0], today[1], today[2], today[3], today[4], today[8], today[9] }
                    : new[] { s.Prev, s.Open, s.High, s.Low, s.Last, s.Volume, s.Value });
            }
        }

        /// <summary>
        /// The day that lies a number of trading days before today: weekends and the seed's holidays don't count.
        /// </summary>
        private DateTime TradingDay(int ago)
        {
            DateTime day = DateTime.Today;
            while (ago > 0)
            {
                day = day.AddDays(-1);
                if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday && !this.holidays.Any(h => h["date"] == day.ToString("yyyy-MM-dd")))
                {
                    ago--;
                }
            }
            return day;
        }

        #endregion

        /// <summary>
        /// Sends subscribers what an order or a trade on one stock and board changed.
        /// </summary>
        public void Publish(string stock, string board, List<Trade> trades)
        {
            HashSet<string> before = this.Levels(stock, board);
            List<object[]> levels = this.Levels(stock, board, "I").ToList();
            foreach (object[] level in levels)
            {
                level[3] = before.Contains(level[2] + "|" + Wire.Text(level[4])) ? "U" : "I";
            }
            HashSet<string> now = new HashSet<string>(levels.Select(r => r[2] + "|" + Wire.Text(r[4])));
            levels.AddRange(before.Where(l => !now.Contains(l)).Select(l => R(stock, board, l.Split('|')[0], "D", Wire.Number(l.Split('|')[1]), 0, 0)));
            foreach (Peer peer in this.Live())
            {
                foreach (KeyValuePair<string, string> sub in peer.Subscriptions.ToList())
                {
                    string[] s = sub.Key.Split('|').Concat(Enumerable.Repeat("", 3)).ToArray();
                    IEnumerable<object[]> rows = new object[0][];
                    if ((s[0] == "rntd" || s[0] == "tdbs") && Exchange.Match(s[1], stock) && (s[0] == "rntd" || Exchange.Match(s[2], board)))
                    {
                        rows = trades.Select(this.TradeRow);
                    }
                    else if (s[0] == "stsm" && Exchange.Match(s[1], stock) && Exchange.Match(s[2], board))
                    {
                        rows = new[] { this.SummaryRow(stock, board) };
                    }
                    else if (s[0] == "bdof" && Exchange.Match(s[1], stock) && Exchange.Match(s[2], board))
                    {
                        rows = levels;
                    }
                    else if (s[0] == "nrol" && board != "RG" && Exchange.Match(s[1], stock))
                    {
                        rows = this.Rows(s[0], new[] { stock });
                    }
                    else if ((s[0] == "idxt" || s[0] == "idxu" || s[0] == "intk") && trades.Count > 0 && board == "RG")
                    {
                        rows = this.Indices(s[1]).Where(i => this.x.IndexMembers[i].Contains(stock))
                            .SelectMany(i => s[0] == "intk" ? this.Rows(s[0], new[] { i }).Skip(this.Ticks(i).Count() - 1) : this.Rows(s[0], new[] { i }));
                    }
                    foreach (object[] row in rows.ToList())
                    {
                        peer.Send(Wire.Join(new object[] { sub.Value, "1", s[0] }.Concat(row).ToArray()));
                    }
                }
            }
        }
    }
}
