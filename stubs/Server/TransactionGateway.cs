// Stand-in for the transaction gateway: the broker's back office for the logged-in user. It pushes
// server status, accounts, limits, banks, links and user parameters after login, answers every
// transaction request the client builds from the stand-in back office, and pushes order, trade and
// cash changes to each user who sees the account.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace StandInServer
{
    public class TransactionGateway : Gateway
    {
        private static readonly string[] Actions = { "odrr", "odar", "odra", "odrw", "odrz", "odrs", "odap", "odnr", "odua", "oduw",
            "dpsc", "cwdr", "cwdc", "spmo", "svpf", "chp1", "chp2", "pin2" };
        private static readonly string[] Boards = { "RG", "TN", "NG" };
        private readonly MarketGateway market;
        private readonly List<Row> holidays, links, banks;
        private readonly Func<string> web;

        public TransactionGateway(House house, Seed seed, MarketGateway market, Func<string> web, int pingInterval) : base(house, "tg", pingInterval)
        {
            this.market = market;
            this.holidays = seed.Table("holidays");
            this.links = seed.Table("links");
            this.banks = seed.Table("banks");
            this.web = web;
        }

        protected override string LoginReply(string[] login, string status, string message)
        {
            return Wire.Join(login[0], "2", login.Length > 2 ? login[2] : "", login.Length > 3 ? login[3] : "", status, message);
        }

        private static string Line(string reference, string cmd, string user, string flag, string body)
        {
            return Wire.Join(reference, "2", cmd, user, flag, body);
        }

        protected override void Welcome(Peer peer, Session session)
        {
            User user = session.User;
            Action<string, string> push = (cmd, body) => peer.Send(Line("0", cmd, user.Id, "i", body));
            foreach (string[] server in new[] { new[] { "TS", "1", "Transaction server" }, new[] { "JT", "1", "Exchange link" },
                new[] { "MI", "1", "Risk server" }, new[] { "TD", "4", "Trading session" } })
            {
                push("tsst", Wire.Keyed(server[0], server[1], server[2]));
            }
            push("tm", Wire.Keyed("TS", DateTime.Now.ToString("HH:mm:ss")));
            push("lsst", Wire.Keyed("0", "mlst"));
            foreach (Account a in this.House.AccountsOf(user))
            {
                User owner = this.House.UserById(a.UserId);
                push("mlst", Wire.Keyed(a.Id, a.UserId, user.Id, owner.Name, owner.FullName, a.Type, owner.Type, owner.Level, owner.Active ? "A" : "I",
                    owner.Active ? "1" : "0", "i", a.Name, owner.Name, a.Office, a.Office));
                push("cudi", Wire.Keyed(user.Id, a.Id, a.Email, a.Bank, a.BankAccount, a.Name, "", "", ""));
            }
            push("lsst", Wire.Keyed("1", "mlst"));
            push("btlm", this.BrokerLimit());
            foreach (Row b in this.banks)
            {
                push("brbl", Wire.Keyed(b["id"], b["code"], b["name"], b["account"], b["holder"]));
            }
            push("cupi", this.Parameters(user));
            foreach (Row l in this.links)
            {
                push("urdt", Wire.Keyed(l["type"], l["name"], this.web() + l["url"]));
            }
            foreach (Account a in this.House.AccountsOf(user).Where(a => this.House.MarginRatio(a) >= 65))
            {
                double[] p = this.House.Portfolio(a.Id);
                double ratio = this.House.MarginRatio(a);
                push("clnf", Wire.Keyed(user.Id, user.Name, a.Id, a.Name, a.Type, ratio >= 80 ? "FS" : "MC", ratio >= 80 ? "e" : "w",
                    ratio >= 80 ? "Forced sell: margin ratio " + ratio + "%" : "Margin call: margin ratio " + ratio + "%",
                    this.House.CashDue(a), p[0], p[1], p[1] == 0 ? 0 : Math.Round(-this.House.CashDue(a) * 100 / p[1], 2), ratio));
            }
        }

        private string BrokerLimit()
        {
            List<Account> all = this.House.Accounts.Values.ToList();
            double used = all.Sum(a => a.Limit - this.House.LimitLeft(a));
            return Wire.Keyed(this.House.Exchange.House, "1", "IDR", "Exchange trading limit", all.Sum(a => a.Cash),
                all.Sum(a => this.House.CashDue(a)), all.Sum(a => this.House.CashDue(a)), all.Sum(a => a.Limit), used, all.Sum(a => a.Limit), used);
        }

        private string Parameters(User user)
        {
            return Wire.Keyed(user.Id, user.Mock ? "1" : "0", 30, 0, 1, 1, 3, 0, 0, 5000000, user.Preferences[0], user.Preferences[1],
                user.Preferences[2], 50000, 10000000000, 1, 1, 0);
        }

        #region Rows

        private string OrderBody(Order o)
        {
            Account a;
            this.House.Accounts.TryGetValue(o.Account ?? "", out a);
            User owner = a == null ? null : this.House.UserById(a.UserId);
            object[] v = new object[79];
            v[0] = o.Id;
            v[1] = owner == null ? "" : owner.Name;
            v[2] = o.Stock;
            v[3] = o.Broker;
            v[5] = a == null ? "" : a.Sales;
            v[6] = o.Date;
            v[7] = o.Time;
            v[8] = o.No > 0 ? o.Time : "";
            v[9] = o.No > 0 ? o.No.ToString() : "";
            v[10] = o.Side;
            v[11] = o.Status;
            v[12] = o.Type;
            v[13] = o.Board;
            v[14] = o.Volume;
            v[15] = o.Price;
            // Orders on the negotiated board come only from advertising requests; the client reads HandlInst 2 as one.
            v[16] = o.Board == "NG" ? "2" : "";
            v[18] = o.LastUpdate;
            v[19] = o.PrevId;
            v[21] = o.Done;
            v[22] = o.Approver;
            v[25] = o.Amender;
            v[26] = o.Withdrawer;
            List<Record> splits = this.House.Kept("split").Where(s => s["1"] == o.Id.ToString()).ToList();
            v[27] = splits.Count == 0 ? "" : splits.Last()["user"];
            v[28] = a == null ? 0 : this.House.LimitLeft(a);
            v[30] = o.Done == 0 ? 0 : Math.Round(this.House.DoneValue(o) / o.Done, 2);
            v[34] = o.Status == "16" ? "1" : "0";
            v[40] = splits.Count;
            v[44] = this.House.Exchange.Stocks.ContainsKey(o.Stock ?? "") ? this.House.Exchange.Stocks[o.Stock].Lot : 0;
            v[46] = "IDR";
            v[58] = o.InputBy;
            v[66] = o.Account;
            v[67] = o.Kind;
            v[70] = a == null ? "" : a.UserId;
            v[71] = o.Done;
            v[74] = a == null ? "" : a.Name;
            v[76] = o.Source;
            v[77] = owner == null ? "" : owner.FullName;
            return Wire.Keyed(v);
        }

        private string TradeBody(Trade t, Order o)
        {
            Account a = this.House.Accounts[o.Account];
            User input = this.House.UserById(o.InputBy);
            User owner = this.House.UserById(a.UserId);
            return Wire.Keyed(t.No * 10 + o.Side, o.Date, t.Time, t.Time, "0", t.No, o.No, o.Side == 1 ? t.Seller : t.Buyer, t.Price, t.Volume,
                o.Remaining, o.Id, owner.Id, o.Side, t.Board, o.InputBy, t.Stock, o.Type, o.InputBy, owner.Name, input == null ? "" : input.FullName,
                input == null ? "" : input.FullName, a.Name, a.Type, owner.FullName);
        }

        /// <summary>
        /// Shares of one stock in an account, in the client stock position layout.
        /// </summary>
        private string PositionBody(Account a, string stock, bool share)
        {
            double[] p = this.House.Position(a.Id, stock);
            Stock s = this.House.Exchange.Stocks[stock];
            double last = this.House.Exchange.Sum(stock, "RG").Last;
            double net = p[0] + p[1] - p[2];
            double lq = s.Margin == "M" ? 70 : 0;
            User owner = this.House.UserById(a.UserId);
            List<object> v = new List<object> { a.Id, owner.FullName, stock, p[0], p[1] - p[2], net, p[3], p[4], net - p[4], p[5], last, lq,
                net * last, net * last * lq / 100, Math.Round((last - p[5]) * net, 2), net, a.Name, a.Type };
            if (share)
            {
                v.AddRange(new object[] { s.Type, s.Name });
            }
            return Wire.Keyed(v.ToArray());
        }

        private string PortfolioStockBody(Account a, string stock)
        {
            double[] p = this.House.Position(a.Id, stock);
            Stock s = this.House.Exchange.Stocks[stock];
            Summary m = this.House.Exchange.Sum(stock, "RG");
            // Shares at the start of the day, then today's bought and sold; liquidity, haircut, commission and tax as rates;
            // the shares settled at the start of the day (LPP) as the base of what may be sold on the cash board.
            return Wire.Keyed(a.UserId, a.Id, stock, p[0], p[1], p[2], p[3], p[4], m.Last, m.Prev, p[5], s.Margin == "M" ? 0.7 : 0,
                s.Margin == "M" ? 0.3 : 1, s.Lot, p[0], 0, 0, 0, 0, 0.0015, 0.001, p[0] + p[1] - p[2]);
        }

        private string DetailBody(Account a)
        {
            double bought = this.House.Value(a.Id, 1, false);
            double sold = this.House.Value(a.Id, 2, false);
            double withdrawn = this.House.Kept("withdrawal").Where(w => w["2"] == a.Id && w["status"] == "0").Sum(w => Wire.Number(w["3"]));
            double due = this.House.CashDue(a);
            return Wire.Keyed(a.UserId, a.Id, a.Cash, this.House.Value(a.Id, 1, true), this.House.Value(a.Id, 2, true), bought, sold,
                0.0015, 0.001, "0;0;" + (due - a.Cash), 0, a.Cash, 0, bought, 0,
                0, sold, withdrawn, due < 0 ? due : 0, 0, 0);
        }

        private string LimitBody(Account a)
        {
            double[] p = this.House.Portfolio(a.Id);
            double ratio = this.House.MarginRatio(a);
            double left = this.House.LimitLeft(a);
            return Wire.Keyed(a.UserId, a.Id, a.Type == "M" ? "MARGIN" : "CASH", a.Cash, p[1], 0, left, a.Type == "M" ? 50 : 0, 65, 80, a.Limit, left,
                ratio, p[1] == 0 ? 0 : Math.Round(-Math.Min(0, this.House.CashDue(a)) * 100 / p[1], 2), ratio >= 80 ? 1 : 0, a.Limit, 65, 80, ratio, ratio, p[1]);
        }

        private string WithdrawalBody(Record w)
        {
            Account a = this.House.Accounts[w["2"]];
            return Wire.Keyed(w["id"], w["time"], w["2"], w["3"], w["4"], w["5"], w["7"], w["6"], w["status"], w["processed"], a.Type, a.Name);
        }

        private string RuleBody(Record r)
        {
            Account a = this.House.Accounts[r["15"]];
            return Wire.Keyed(r["id"], a.Name, r["0"], r["input"], r["2"], r["4"], Boards[(int)Wire.Number(r["1"]) % 3], r["3"], r["5"], r["7"], r["12"],
                r["date"], r["13"], "", r["withdrawn"], r["withdrawer"], r["15"], r["amended"], r["amender"], "");
        }

        #endregion

        /// <summary>
        /// Sends an order request's result: the orders and trades to everyone who sees the account,
        /// the message to the one who asked, the market changes to the market gateway's subscribers.
        /// </summary>
        private void Deliver(Peer peer, string reference, User user, Outcome outcome, long mark)
        {
            List<KeyValuePair<Peer, User>> peers = this.Live().Select(p => new KeyValuePair<Peer, User>(p, this.House.Sessions[p.Session].User)).ToList();
            foreach (KeyValuePair<Peer, User> p in peers)
            {
                string r = p.Key == peer ? reference : "0";
                foreach (Order o in outcome.Changed.Where(o => this.House.Sees(p.Value, o.Account)))
                {
                    p.Key.Send(Line(r, "odlr", p.Value.Id, o.Id > mark ? "i" : "u", this.OrderBody(o)));
                }
                foreach (Trade t in outcome.Trades)
                {
                    foreach (Order o in new[] { t.Buy, t.Sell }.Where(o => o.Id > 0 && this.House.Sees(p.Value, o.Account)))
                    {
                        p.Key.Send(Line(r, "tdlr", p.Value.Id, "i", this.TradeBody(t, o)));
                        // A data notification of type 1 points the user at the order history.
                        p.Key.Send(Line("0", "dtnf", p.Value.Id, "i", Wire.Keyed("1", "Order " + o.No + " " + (o == t.Buy ? "bought " : "sold ")
                            + t.Volume / this.House.Exchange.Stocks[t.Stock].Lot + " lots " + t.Stock + " at " + Wire.Text(t.Price))));
                    }
                }
            }
            if (outcome.Message != null)
            {
                peer.Send(Line(reference, "tmsg", user.Id, "i", Wire.Keyed(outcome.Level, outcome.Message, "Order")));
            }
            if (outcome.Trades.Count > 0)
            {
                peers.ForEach(p => p.Key.Send(Line("0", "btlm", p.Value.Id, "u", this.BrokerLimit())));
            }
            foreach (Order o in outcome.Changed.Where(o => o.No > 0).GroupBy(o => o.Stock + "|" + o.Board).Select(g => g.First()))
            {
                this.market.Publish(o.Stock, o.Board, outcome.Trades.Where(t => t.Stock == o.Stock && t.Board == o.Board).ToList());
            }
        }

        private IEnumerable<Account> Accounts(User user, string filter)
        {
            return this.House.AccountsOf(user).Where(a => Exchange.Match(filter, a.Id));
        }

        protected override void Handle(Peer peer, Session session, string[] f)
        {
            string cmd = f[2].ToLowerInvariant();
            User user = session.User;
            if (f[4] == "u")
            {
                return;
            }
            Dictionary<string, string> b = Wire.Body(f.Length > 5 ? f[5] : "");
            Action<string, string, string> reply = (c, flag, body) => peer.Send(Line(f[0], c, user.Id, flag, body));
            Action<string, string> tell = (level, text) => reply("tmsg", "i", Wire.Keyed(level, text, "Transaction"));
            bool list = !Actions.Contains(cmd);
            if (list)
            {
                reply("lsst", "i", Wire.Keyed("0", cmd));
            }
            long mark = this.House.LastId;
            List<Record> kept;
            Record record;
            Order order;
            Account account;
            switch (cmd)
            {
                case "odlr":
                case "nrol":
                case "odal":
                case "horl":
                    foreach (Order o in this.House.Orders.Where(o => this.House.Sees(user, o.Account) && (cmd != "nrol" || o.Board != "RG")
                        && (cmd != "odal" || o.Status == "10") && (cmd != "horl" || b.Get("1") == "" || o.Date.Replace("-", "") == b.Get("1").Replace("-", ""))))
                    {
                        reply(cmd == "horl" ? "horl" : cmd == "odal" ? "odal" : "odlr", "i", this.OrderBody(o));
                    }
                    break;
                case "tdlr":
                    foreach (Trade t in this.House.Exchange.Trades)
                    {
                        foreach (Order o in new[] { t.Buy, t.Sell }.Where(o => o != null && o.Id > 0 && this.House.Sees(user, o.Account)
                            && (b.Get("0") == "" || b.Get("0") == "0" || b.Get("0") == o.Id.ToString())))
                        {
                            reply("tdlr", "i", this.TradeBody(t, o));
                        }
                    }
                    break;
                case "nglr":
                    foreach (Record n in this.House.Kept("negdeal").Where(n => this.House.Sees(user, n["6"])))
                    {
                        reply("nglr", "i", this.DealBody(n));
                    }
                    break;
                case "rolr":
                case "horu":
                    foreach (Record r in this.House.Kept("rule").Where(r => this.House.Sees(user, r["15"]) && (cmd == "rolr" || Exchange.Match(b.Get("0"), r["0"]))))
                    {
                        reply(cmd, "i", this.RuleBody(r));
                    }
                    break;
                case "cwls":
                    foreach (Record w in this.House.Kept("withdrawal").Where(w => this.House.Sees(user, w["2"])))
                    {
                        reply("cwls", "i", this.WithdrawalBody(w));
                    }
                    break;
                case "hols":
                    this.holidays.ForEach(h => reply("hols", "i", Wire.Keyed(h["date"], h["description"])));
                    break;
                case "urdt":
                    this.links.ForEach(l => reply("urdt", "i", Wire.Keyed(l["type"], l["name"], this.web() + l["url"])));
                    break;
                case "tstk":
                    foreach (Stock s in this.House.Exchange.Stocks.Values)
                    {
                        reply("tstk", "i", Wire.Keyed(s.Code, s.Name, s.Status, s.Type, s.Sector, s.Lot, "1", "1", "1"));
                    }
                    break;
                case "stkg":
                case "ussc":
                    kept = this.House.Kept(cmd);
                    // stkg: 0 group, 1 stocks, 2 operation; ussc: 0 type, 1 data, 2 operation.
                    record = kept.FirstOrDefault(k => k["user"] == user.Id && k["0"] == b.Get("0"));
                    if (b.Get("2") == "i" || b.Get("2") == "u")
                    {
                        if (record == null)
                        {
                            record = new Record(b) { ["id"] = this.House.NextId(), ["user"] = user.Id };
                            kept.Add(record);
                        }
                        record["1"] = b.Get("1");
                    }
                    else if (b.Get("2") == "d" && record != null)
                    {
                        kept.Remove(record);
                    }
                    foreach (Record k in b.Get("2") == "" ? kept.Where(k => k["user"] == user.Id) : new[] { record }.Where(k => k != null))
                    {
                        reply(cmd, b.Get("2") == "" ? "i" : b.Get("2"), Wire.Keyed(k["id"], user.Id, k["0"], k["1"]));
                    }
                    break;
                case "svpf":
                    user.Preferences = new[] { b.Get("0"), b.Get("1"), b.Get("2") };
                    reply("cupi", "u", this.Parameters(user));
                    break;
                case "cspr":
                case "scpr":
                    // User account 0 is every account; the share position request (with a stock type, key 4) is answered as scpr.
                    string position = b.ContainsKey("4") ? "scpr" : cmd;
                    foreach (Account a in this.Accounts(user, b.Get("0") == "0" ? "" : b.Get("0")))
                    {
                        foreach (string s in this.House.StocksOf(a.Id).Where(s => Exchange.Match(b.Get("5"), s)))
                        {
                            reply(position, "i", this.PositionBody(a, s, position == "scpr"));
                        }
                    }
                    break;
                case "clmn":
                case "clps":
                    foreach (Account a in this.House.AccountsOf(user).Where(a => cmd == "clmn" || Exchange.Match(b.Get("0"), a.Type)))
                    {
                        double[] p = this.House.Portfolio(a.Id);
                        double ratio = this.House.MarginRatio(a);
                        reply(cmd, "i", cmd == "clmn"
                            ? Wire.Keyed(a.Id, a.Name, this.House.CashDue(a), p[1], ratio, 0, p[0], ratio >= 80 ? 1 : 0, 65)
                            : Wire.Keyed(a.UserId, a.Id, a.Name, a.Office, this.House.CashDue(a), p[1], p[0], this.House.UserById(a.UserId).FullName, ratio, 65, 80));
                    }
                    break;
                case "caid":
                case "prdt":
                case "prtl":
                case "prsi":
                case "pgif":
                    foreach (Account a in this.Accounts(user, b.Get("1")))
                    {
                        User owner = this.House.UserById(a.UserId);
                        if (cmd == "caid")
                        {
                            reply(cmd, "i", Wire.Keyed(owner.Id, owner.Name, owner.FullName, a.Id, a.Type, owner.Active ? "A" : "I", a.Sales, a.Office, "",
                                a.Phone, "", a.Email, a.Id, a.Bank + "^" + a.BankAccount + "^" + owner.FullName, a.Sales));
                        }
                        if (cmd == "prdt" || cmd == "pgif")
                        {
                            reply("prdt", "i", this.DetailBody(a));
                        }
                        if (cmd == "prtl")
                        {
                            reply(cmd, "i", this.LimitBody(a));
                        }
                        foreach (string s in cmd == "prsi" || cmd == "pgif" ? this.House.StocksOf(a.Id).Where(s => Exchange.Match(b.Get("2"), s)) : new string[0])
                        {
                            reply("prsi", "i", this.PortfolioStockBody(a, s));
                        }
                    }
                    break;
                case "chp1":
                case "chp2":
                    int status = b.Get("0") != session.Key ? 4 : this.House.ChangePassword(user, b.Get("1"), b.Get("2"), cmd == "chp2");
                    string[] messages = { "Changed", "Old value is wrong", "New value does not meet the rules", "New value was used before", "Session is not valid" };
                    reply(cmd, "r", Wire.Keyed(status, (cmd == "chp1" ? "Password: " : "PIN: ") + messages[status]));
                    break;
                case "pin2":
                    int pin = b.Get("0") != session.Key ? 6 : b.Get("2") == "d" ? 1 : b.Get("1") == user.Pin2 ? 2 : 3;
                    session.Pin2 = pin == 2 || (session.Pin2 && pin != 1);
                    reply("pin2", "r", Wire.Keyed(pin, new[] { "", "PIN2 logged out", "PIN2 accepted", "PIN2 is wrong", "", "", "Session is not valid" }[pin]));
                    break;
                case "dpsc":
                    if (!this.House.Sees(user, b.Get("1")) || Wire.Number(b.Get("2")) <= 0)
                    {
                        tell("e", "Deposit confirmation refused: unknown account or amount");
                        break;
                    }
                    record = new Record(b) { ["id"] = this.House.NextId(), ["user"] = user.Id };
                    this.House.Kept("deposit").Add(record);
                    tell("i", "Deposit confirmation " + record["id"] + " received");
                    break;
                case "cwdr":
                    if (!this.House.Accounts.TryGetValue(b.Get("2"), out account) || !this.House.Sees(user, account.Id))
                    {
                        tell("e", "Withdrawal refused: unknown account");
                    }
                    else if (b.Get("8") != user.Pin2)
                    {
                        tell("e", "Withdrawal refused: PIN is wrong");
                    }
                    else if (Wire.Number(b.Get("3")) <= 0 || Wire.Number(b.Get("3")) > this.House.CashDue(account))
                    {
                        tell("e", "Withdrawal refused: the amount is more than the cash available");
                    }
                    else
                    {
                        record = new Record(b) { ["id"] = this.House.NextId(), ["user"] = user.Id, ["status"] = "0", ["processed"] = "",
                            ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
                        record.Remove("8");
                        this.House.Kept("withdrawal").Add(record);
                        this.Notify(p => this.House.Sees(p, account.Id), "cwls", "i", this.WithdrawalBody(record), peer, f[0]);
                        tell("i", "Withdrawal " + record["id"] + " submitted");
                    }
                    break;
                case "cwdc":
                    record = this.House.Kept("withdrawal").FirstOrDefault(w => w["id"] == b.Get("0") && this.House.Sees(user, w["2"]) && w["status"] == "0");
                    if (record == null)
                    {
                        tell("e", "Withdrawal " + b.Get("0") + " can't be cancelled");
                        break;
                    }
                    record["status"] = "3";
                    record["processed"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    this.Notify(p => this.House.Sees(p, record["2"]), "cwls", "u", this.WithdrawalBody(record), peer, f[0]);
                    tell("i", "Withdrawal " + record["id"] + " cancelled");
                    break;
                case "rptf":
                    this.Report(user, b).ForEach(body => reply("rptf", "i", body));
                    break;
                case "osls":
                    foreach (Record s in this.House.Kept("split").Where(s => this.House.Sees(user, s["account"]) && Exchange.Match(b.Get("1"), s["1"])))
                    {
                        reply("osls", "i", this.SplitBody(s));
                    }
                    break;
                case "spmo":
                    order = this.House.FindOrder(user, b.Get("1"));
                    if (order == null || order.Done == 0)
                    {
                        tell("e", "Order " + b.Get("1") + " has nothing done to split");
                        break;
                    }
                    // "D" un-splits the order: its splits are deleted.
                    foreach (Record s in this.House.Kept("split").Where(s => b.Get("0") == "D" && s["1"] == order.Id.ToString()).ToList())
                    {
                        this.House.Kept("split").Remove(s);
                        reply("osls", "d", this.SplitBody(s));
                    }
                    for (int i = 0; i < 3 && b.Get("0") != "D"; i++)
                    {
                        if (this.House.Sees(user, b.Get((2 + i).ToString())) && Wire.Number(b.Get((5 + i).ToString())) > 0)
                        {
                            record = new Record(b) { ["id"] = this.House.NextId(), ["account"] = b.Get((2 + i).ToString()), ["qty"] = b.Get((5 + i).ToString()),
                                ["user"] = user.Id, ["done"] = order.Done.ToString(), ["total"] = order.Volume.ToString(), ["n"] = (i + 1).ToString() };
                            this.House.Kept("split").Add(record);
                            reply("osls", "i", this.SplitBody(record));
                        }
                    }
                    this.Notify(p => this.House.Sees(p, order.Account), "odlr", "u", this.OrderBody(order), peer, f[0]);
                    tell("i", "Order " + order.Id + (b.Get("0") == "D" ? " un-split" : " split"));
                    break;
                case "odrr":
                case "odar":
                    order = cmd == "odrr"
                        ? new Order { Stock = b.Get("0"), Board = Boards[(int)Wire.Number(b.Get("1")) % 3], Side = (int)Wire.Number(b.Get("2")),
                            Type = (int)Wire.Number(b.Get("4")), Price = Wire.Number(b.Get("5")), Kind = b.Get("14"), Account = b.Get("15"), Source = b.Get("16") }
                        : new Order { Stock = b.Get("0"), Board = "NG", Side = (int)Wire.Number(b.Get("1")), Type = (int)Wire.Number(b.Get("3")),
                            Price = Wire.Number(b.Get("4")), Kind = b.Get("6"), Account = b.Get("7") };
                    order.UserId = user.Id;
                    order.Volume = (long)Wire.Number(b.Get(cmd == "odrr" ? "3" : "2")) * (this.House.Exchange.Stocks.ContainsKey(order.Stock) ? this.House.Exchange.Stocks[order.Stock].Lot : 0);
                    if (cmd == "odrr" && b.Get("12") != "")
                    {
                        record = new Record(b) { ["id"] = this.House.NextId(), ["input"] = user.Id, ["date"] = DateTime.Today.ToString("yyyy-MM-dd"),
                            ["withdrawn"] = "", ["withdrawer"] = "", ["amended"] = "", ["amender"] = "" };
                        if (!this.House.Sees(user, b.Get("15")) || !this.House.Exchange.Stocks.ContainsKey(b.Get("0")))
                        {
                            tell("e", "Rule order refused: unknown account or stock");
                            break;
                        }
                        this.House.Kept("rule").Add(record);
                        this.Notify(p => this.House.Sees(p, record["15"]), "rolr", "i", this.RuleBody(record), peer, f[0]);
                        tell("i", "Rule order " + record["id"] + " kept until " + b.Get("13"));
                        break;
                    }
                    this.Deliver(peer, f[0], user, this.House.Place(user, order, b.Get("10") == "1"), mark);
                    break;
                case "odra":
                    // A negotiated deal is amended in place while unconfirmed; its quantity is in shares.
                    record = this.House.Kept("negdeal").FirstOrDefault(n => n["id"] == b.Get("0") && this.House.Sees(user, n["6"]));
                    if (record != null)
                    {
                        if (record["status"] != "0")
                        {
                            tell("e", "Negotiated deal " + record["id"] + " can't be amended");
                            break;
                        }
                        record["3"] = b.Get("1");
                        record["4"] = b.Get("2");
                        this.Notify(p => this.House.Sees(p, record["6"]), "nglr", "u", this.DealBody(record), peer, f[0]);
                        tell("i", "Negotiated deal " + record["id"] + " amended");
                        break;
                    }
                    this.Deliver(peer, f[0], user, this.House.Amend(user, b.Get("0"), (long)Wire.Number(b.Get("1")), Wire.Number(b.Get("2"))), mark);
                    break;
                case "odrw":
                    this.Deliver(peer, f[0], user, this.House.Withdraw(user, b.Get("0")), mark);
                    break;
                case "odrz":
                case "odrs":
                case "odap":
                    Outcome outcome = new Outcome();
                    order = this.House.FindOrder(user, b.Get("0"));
                    if (order == null || (cmd == "odrs" && order.Status != "16") || (cmd == "odap" && (order.Status != "10" || user.Type != "U")))
                    {
                        outcome.Fail("Order " + b.Get("0") + (cmd == "odap" ? " can't be approved by you" : " can't be sent"));
                    }
                    else if (cmd == "odrz" || (cmd == "odap" && b.Get("1") == "p"))
                    {
                        outcome.Changed.Add(order);
                    }
                    else if (cmd == "odap" && b.Get("1") == "r")
                    {
                        order.Status = "8";
                        order.Approver = user.Id;
                        outcome.Changed.Add(order);
                        outcome.Message = "Order " + order.Id + " rejected";
                    }
                    else
                    {
                        order.Approver = cmd == "odap" ? user.Id : "";
                        this.House.Send(order, outcome);
                    }
                    this.Deliver(peer, f[0], user, outcome, mark);
                    break;
                case "odnr":
                    kept = this.House.Kept("negdeal");
                    // Deal status as the client reads it: 0 unconfirmed, 2 a deal.
                    record = new Record(b) { ["id"] = this.House.NextId(), ["status"] = "0", ["time"] = DateTime.Now.ToString("HH:mm:ss") };
                    if (!this.House.Sees(user, b.Get("6")) || !this.House.Exchange.Stocks.ContainsKey(b.Get("1")))
                    {
                        tell("e", "Negotiated deal refused: unknown account or stock");
                        break;
                    }
                    // A confirmation matches an open deal of the same stock, price and quantity from the other side.
                    Record other = b.Get("0") == "1" ? kept.FirstOrDefault(n => n["status"] == "0" && n["1"] == b.Get("1") && n["3"] == b.Get("3")
                        && n["4"] == b.Get("4") && n["2"] != b.Get("2")) : null;
                    if (b.Get("0") == "1" && other == null)
                    {
                        tell("e", "No open negotiated deal to confirm");
                        break;
                    }
                    kept.Add(record);
                    foreach (Record n in new[] { record, other }.Where(n => n != null))
                    {
                        n["status"] = other == null ? "0" : "2";
                        this.Notify(p => this.House.Sees(p, n["6"]), "nglr", other == null || n == record ? "i" : "u", this.DealBody(n), peer, f[0]);
                    }
                    tell("i", "Negotiated deal " + record["id"] + (other == null ? " entered" : " matched"));
                    break;
                case "odua":
                case "oduw":
                    record = this.House.Kept("rule").FirstOrDefault(r => r["id"] == b.Get("0") && this.House.Sees(user, r["15"]) && r["withdrawn"] == "");
                    if (record == null)
                    {
                        tell("e", "Rule order " + b.Get("0") + " can't be changed");
                        break;
                    }
                    if (cmd == "odua")
                    {
                        record["5"] = b.Get("1");
                        record["3"] = b.Get("2");
                        record["12"] = b.Get("3");
                        record["13"] = b.Get("4");
                        record["amended"] = DateTime.Now.ToString("HH:mm:ss");
                        record["amender"] = user.Id;
                    }
                    else
                    {
                        record["withdrawn"] = DateTime.Now.ToString("HH:mm:ss");
                        record["withdrawer"] = user.Id;
                    }
                    this.Notify(p => this.House.Sees(p, record["15"]), "rolr", "u", this.RuleBody(record), peer, f[0]);
                    tell("i", "Rule order " + record["id"] + (cmd == "odua" ? " amended" : " withdrawn"));
                    break;
            }
            if (list)
            {
                reply("lsst", "i", Wire.Keyed("1", cmd));
            }
        }

        private void Notify(Func<User, bool> sees, string cmd, string flag, string body, Peer asker, string reference)
        {
            foreach (Peer p in this.Live().Where(p => sees(this.House.Sessions[p.Session].User)))
            {
                p.Send(Line(p == asker ? reference : "0", cmd, this.House.Sessions[p.Session].User.Id, flag, body));
            }
        }

        private string DealBody(Record n)
        {
            Account a = this.House.Accounts[n["6"]];
            return Wire.Keyed(n["id"], n["id"], n["time"], n["status"] == "2" ? n["id"] : "", n["9"], n["8"], n["4"], n["3"], n["1"], n["2"], n["7"],
                n["status"], "", a.Name, n["11"], n["12"], a.Name, "NG", n["status"] == "2" ? n["3"] : "0", n["status"] == "2" ? "2" : "0",
                this.House.UserById(a.UserId).FullName);
        }

        private string SplitBody(Record s)
        {
            Account a = this.House.Accounts[s["account"]];
            return Wire.Keyed(s["id"], s["1"], s["total"], s["done"], s["qty"], this.House.UserById(a.UserId).FullName, a.Name, s["user"], s["n"],
                DateTime.Today.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// A report file as comma-separated text, sent Base64-encoded in parts: orders (rpbs),
        /// trades (rtdl), accounts over their limit (rovl) or sells refused for want of shares (rshs).
        /// </summary>
        private List<string> Report(User user, Dictionary<string, string> b)
        {
            StringBuilder text = new StringBuilder();
            IEnumerable<Order> orders = this.House.Orders.Where(o => this.House.Sees(user, o.Account) && Exchange.Match(b.Get("2"), o.Account)
                && (b.Get("6") == "" || b.Get("6") == "a" || o.Side == (b.Get("6") == "b" ? 1 : 2)));
            switch (b.Get("0"))
            {
                case "rpbs":
                    text.AppendLine("Order,Account,Stock,Side,Price,Shares,Done,Status,Time");
                    orders.ToList().ForEach(o => text.AppendLine(string.Join(",", o.Id, o.Account, o.Stock, o.Side == 1 ? "B" : "S", o.Price, o.Volume, o.Done, o.Status, o.Time)));
                    break;
                case "rtdl":
                    text.AppendLine("Trade,Order,Account,Stock,Side,Price,Shares,Time");
                    foreach (Order o in orders)
                    {
                        this.House.Exchange.Trades.Where(t => t.Buy == o || t.Sell == o).ToList()
                            .ForEach(t => text.AppendLine(string.Join(",", t.No, o.Id, o.Account, t.Stock, o.Side == 1 ? "B" : "S", t.Price, t.Volume, t.Time)));
                    }
                    break;
                case "rovl":
                    text.AppendLine("Account,Limit,LimitLeft");
                    this.Accounts(user, b.Get("2")).Where(a => this.House.LimitLeft(a) < 0).ToList().ForEach(a => text.AppendLine(string.Join(",", a.Id, a.Limit, this.House.LimitLeft(a))));
                    break;
                case "rshs":
                    text.AppendLine("Order,Account,Stock,Shares,Time");
                    orders.Where(o => o.Side == 2 && o.Status == "8").ToList().ForEach(o => text.AppendLine(string.Join(",", o.Id, o.Account, o.Stock, o.Volume, o.Time)));
                    break;
            }
            string content = Convert.ToBase64String(Encoding.UTF8.GetBytes(text.ToString()));
            List<string> parts = new List<string>();
            for (int at = 0, n = 1; at < content.Length || n == 1; at += 4000, n++)
            {
                string part = content.Substring(at, Math.Min(4000, content.Length - at));
                parts.Add(Wire.Keyed(b.Get("0"), n, (content.Length + 3999) / 4000, part.Length, content.Length, part));
            }
            return parts;
        }
    }
}
