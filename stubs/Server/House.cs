// Stand-in for the broker's back office behind the login center and the transaction gateway:
// users, sessions, client accounts, holdings and cash from the seed data, and what the client
// keeps there (orders, withdrawals, favourites, shortcuts, PIN2, passwords, preferences).
using System;
using System.Collections.Generic;
using System.Linq;

namespace StandInServer
{
    public class User
    {
        public string Login, Password, Pin2, Id, Name, FullName, Type, Level, Concurrent;
        public bool Active, Mock;
        public DateTime Until, PasswordUntil;
        public List<string> Accounts;
        public readonly List<string> UsedPasswords = new List<string>();
        public string[] Preferences = { "0", "1", "1" };
    }

    public class Account
    {
        public string Id, UserId, Name, Type, Office, Sales, Bank, BankAccount, Email, Phone;
        public double Cash, Limit;
    }

    public class Session
    {
        public string Key;
        public User User;
        public bool Pin2;
        public readonly List<Peer> Gateways = new List<Peer>();
    }

    /// <summary>
    /// Something the client asked the back office to keep: the request's keyed fields plus the
    /// back office's own (id, user, status, date).
    /// </summary>
    public class Record : Dictionary<string, string>
    {
        public Record(Dictionary<string, string> body) : base(body)
        {
        }
    }

    /// <summary>
    /// What an order request changed: orders to show again, trades made, and a message for the user.
    /// </summary>
    public class Outcome
    {
        public readonly List<Order> Changed = new List<Order>();
        public readonly List<Trade> Trades = new List<Trade>();
        public string Level = "i";
        public string Message;

        public Outcome Fail(string message)
        {
            this.Level = "e";
            this.Message = message;
            return this;
        }
    }

    public class House
    {
        public readonly Exchange Exchange;
        public readonly Dictionary<string, User> Users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
        public readonly Dictionary<string, Session> Sessions = new Dictionary<string, Session>();
        public readonly Dictionary<string, Dictionary<string, double[]>> Holdings = new Dictionary<string, Dictionary<string, double[]>>();
        public readonly List<Order> Orders = new List<Order>();
        private readonly Dictionary<string, List<Record>> kept = new Dictionary<string, List<Record>>();
        private long lastId = 5000;

        public House(Seed seed, Exchange exchange)
        {
            this.Exchange = exchange;
            foreach (Row r in seed.Table("users"))
            {
                this.Users[r["login"]] = new User
                {
                    Login = r["login"], Password = r["password"], Pin2 = r["pin2"], Id = r["id"], Name = r["name"], FullName = r["fullName"],
                    Type = r["type"], Level = r["level"], Active = r["active"] == "y", Until = DateTime.Parse(r["until"]),
                    PasswordUntil = DateTime.Parse(r["passwordUntil"]), Concurrent = r["concurrent"], Mock = r["mock"] == "y",
                    Accounts = r["accounts"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList()
                };
            }
            foreach (Row r in seed.Table("accounts"))
            {
                this.Accounts[r["id"]] = new Account
                {
                    Id = r["id"], UserId = r["user"], Name = r["name"], Type = r["type"], Cash = r.Number("cash"), Limit = r.Number("limit"),
                    Office = r["office"], Sales = r["sales"], Bank = r["bank"], BankAccount = r["bankAccount"], Email = r["email"], Phone = r["phone"]
                };
                this.Holdings[r["id"]] = new Dictionary<string, double[]>();
            }
            foreach (Row r in seed.Table("portfolio"))
            {
                this.Holdings[r["account"]][r["stock"]] = new[] { r.Number("shares"), r.Number("avg") };
            }
            foreach (Row r in seed.Table("orders"))
            {
                // The house's side of the seed's trade in the stock at that time, done in full, and its splits.
                Trade t = exchange.Trades.First(x => x.Time == r["time"] && x.Stock == r["stock"]);
                Order o = new Order
                {
                    Id = ++this.lastId, No = exchange.NextNo(), Date = DateTime.Today.ToString("yyyy-MM-dd"), Time = t.Time, Stock = t.Stock,
                    Board = t.Board, Side = t.Buyer == exchange.House ? 1 : 2, Price = t.Price, Volume = t.Volume, Done = t.Volume, Status = "2",
                    Account = r["account"], UserId = this.Users[r["input"]].Id, InputBy = this.Users[r["input"]].Id, Broker = exchange.House,
                    InvestorType = "D", LastUpdate = t.Time
                };
                t.Buy = o.Side == 1 ? o : t.Buy;
                t.Sell = o.Side == 2 ? o : t.Sell;
                this.Orders.Add(o);
                string[] splits = r["splits"].Split(',');
                for (int i = 0; i < splits.Length; i++)
                {
                    this.Kept("split").Add(new Record(new Dictionary<string, string>())
                    {
                        ["id"] = this.NextId(), ["1"] = o.Id.ToString(), ["account"] = splits[i].Split(':')[0], ["qty"] = splits[i].Split(':')[1],
                        ["user"] = o.InputBy, ["done"] = o.Done.ToString(), ["total"] = o.Volume.ToString(), ["n"] = (i + 1).ToString()
                    });
                }
            }
        }

        public long LastId
        {
            get { return this.lastId; }
        }

        public string NextId()
        {
            return (++this.lastId).ToString();
        }

        public List<Record> Kept(string kind)
        {
            if (!this.kept.ContainsKey(kind))
            {
                this.kept[kind] = new List<Record>();
            }
            return this.kept[kind];
        }

        public User UserById(string id)
        {
            return this.Users.Values.FirstOrDefault(u => u.Id == id);
        }

        public bool Live(User user)
        {
            return this.Sessions.Values.Any(s => s.User == user && s.Gateways.Any(g => !g.Closed));
        }

        public Session Open(User user)
        {
            Session session = new Session { Key = Guid.NewGuid().ToString("N").Substring(0, 16), User = user };
            this.Sessions[session.Key] = session;
            return session;
        }

        public IEnumerable<Account> AccountsOf(User user)
        {
            return user.Accounts.Where(a => this.Accounts.ContainsKey(a)).Select(a => this.Accounts[a]);
        }

        public bool Sees(User user, string account)
        {
            return user.Accounts.Contains(account);
        }

        /// <summary>
        /// A new password must have six characters or more, with letters and digits, and must not
        /// have been used before. Returns the change-password status the client knows.
        /// </summary>
        public int ChangePassword(User user, string old, string fresh, bool pin)
        {
            string current = pin ? user.Pin2 : user.Password;
            if (old != current)
            {
                return 1;
            }
            if (fresh.Length < 6 || (!pin && (!fresh.Any(char.IsLetter) || !fresh.Any(char.IsDigit))) || (pin && !fresh.All(char.IsDigit)))
            {
                return 2;
            }
            if (fresh == current || (!pin && user.UsedPasswords.Contains(fresh)))
            {
                return 3;
            }
            if (pin)
            {
                user.Pin2 = fresh;
            }
            else
            {
                user.UsedPasswords.Add(current);
                user.Password = fresh;
                user.PasswordUntil = DateTime.Today.AddDays(90);
            }
            return 0;
        }

        #region Positions

        public IEnumerable<Order> OrdersOf(string account, string stock, int side)
        {
            return this.Orders.Where(o => o.Account == account && o.Side == side && (stock == null || o.Stock == stock));
        }

        /// <summary>
        /// Today's traded value of an account's orders on one side, or of its open remainder.
        /// </summary>
        public double Value(string account, int side, bool open)
        {
            return this.OrdersOf(account, null, side).Sum(o => open ? (o.Open ? o.Remaining * o.Price : 0) : this.DoneValue(o));
        }

        public double DoneValue(Order order)
        {
            return this.Exchange.Trades.Where(t => t.Buy == order || t.Sell == order).Sum(t => t.Price * t.Volume);
        }

        /// <summary>
        /// Shares of one stock: start of day, bought, sold, open buy, open sell, average buy price.
        /// </summary>
        public double[] Position(string account, string stock)
        {
            double[] held = this.Holdings[account].ContainsKey(stock) ? this.Holdings[account][stock] : new double[] { 0, 0 };
            double bought = this.OrdersOf(account, stock, 1).Sum(o => o.Done);
            double sold = this.OrdersOf(account, stock, 2).Sum(o => o.Done);
            double openBuy = this.OrdersOf(account, stock, 1).Where(o => o.Open || o.Status == "10" || o.Status == "16").Sum(o => o.Remaining);
            double openSell = this.OrdersOf(account, stock, 2).Where(o => o.Open || o.Status == "10" || o.Status == "16").Sum(o => o.Remaining);
            double boughtValue = this.OrdersOf(account, stock, 1).Sum(o => this.DoneValue(o));
            double average = held[0] + bought == 0 ? 0 : Math.Round((held[0] * held[1] + boughtValue) / (held[0] + bought), 2);
            return new[] { held[0], bought, sold, openBuy, openSell, average };
        }

        public IEnumerable<string> StocksOf(string account)
        {
            return this.Holdings[account].Keys.Union(this.Orders.Where(o => o.Account == account).Select(o => o.Stock)).Distinct();
        }

        /// <summary>
        /// Market value and its lending value (margin stocks count at 70 percent) of an account's shares.
        /// </summary>
        public double[] Portfolio(string account)
        {
            double market = 0;
            double lending = 0;
            foreach (string stock in this.StocksOf(account))
            {
                double[] p = this.Position(account, stock);
                double value = (p[0] + p[1] - p[2]) * this.Exchange.Sum(stock, "RG").Last;
                market += value;
                lending += this.Exchange.Stocks[stock].Margin == "M" ? value * 0.7 : 0;
            }
            return new[] { market, lending };
        }

        /// <summary>
        /// Trading limit left: the limit less today's bought and bid values, plus what was sold.
        /// </summary>
        public double LimitLeft(Account account)
        {
            return account.Limit - this.Value(account.Id, 1, false) - this.Value(account.Id, 1, true) + this.Value(account.Id, 2, false);
        }

        /// <summary>
        /// Cash after today's trades settle (T+2), less submitted withdrawals.
        /// </summary>
        public double CashDue(Account account)
        {
            double withdrawn = this.Kept("withdrawal").Where(w => w["2"] == account.Id && w["status"] == "0").Sum(w => Wire.Number(w["3"]));
            return account.Cash - this.Value(account.Id, 1, false) * 1.0015 + this.Value(account.Id, 2, false) * 0.9975 - withdrawn;
        }

        /// <summary>
        /// Debt against the portfolio's market value, in percent; 0 without debt.
        /// </summary>
        public double MarginRatio(Account account)
        {
            double due = this.CashDue(account);
            double market = this.Portfolio(account.Id)[0];
            return due >= 0 || market == 0 ? 0 : Math.Round(-due * 100 / market, 2);
        }

        #endregion

        #region Orders

        public Order FindOrder(User user, string id)
        {
            return this.Orders.FirstOrDefault(o => o.Id.ToString() == id && this.Sees(user, o.Account));
        }

        /// <summary>
        /// Checks a new order and sends it on: rejected when the account or stock is unknown or the
        /// account lacks the shares to sell; kept in the basket when asked; held for a dealer's
        /// approval when a buy goes over the trading limit; else put on the exchange's book.
        /// </summary>
        public Outcome Place(User user, Order order, bool basket)
        {
            Outcome outcome = new Outcome();
            order.Id = ++this.lastId;
            order.Date = DateTime.Today.ToString("yyyy-MM-dd");
            order.Time = DateTime.Now.ToString("HH:mm:ss");
            order.InputBy = user.Id;
            order.Broker = this.Exchange.House;
            order.InvestorType = "D";
            outcome.Changed.Add(order);
            if (!this.Sees(user, order.Account) || !this.Exchange.Stocks.ContainsKey(order.Stock) || order.Volume <= 0)
            {
                order.Status = "8";
                this.Orders.Add(order);
                return outcome.Fail("Order rejected: unknown account, stock or quantity");
            }
            double[] p = this.Position(order.Account, order.Stock);
            this.Orders.Add(order);
            if (order.Type >= 200)
            {
                double best = this.Exchange.Best(order.Stock, order.Board, 3 - order.Side);
                order.Price = best > 0 ? best : this.Exchange.Sum(order.Stock, "RG").Last;
            }
            if (order.Side == 2 && p[0] + p[1] - p[2] - p[4] < order.Volume)
            {
                order.Status = "8";
                return outcome.Fail("Order rejected: not enough " + order.Stock + " shares to sell");
            }
            if (basket)
            {
                order.Status = "16";
                outcome.Message = "Order " + order.Id + " kept in the basket";
                return outcome;
            }
            if (order.Side == 1 && order.Volume * order.Price > this.LimitLeft(this.Accounts[order.Account]))
            {
                order.Status = "10";
                outcome.Level = "w";
                outcome.Message = "Order " + order.Id + " is over the trading limit and waits for approval";
                return outcome;
            }
            return this.Send(order, outcome);
        }

        public Outcome Send(Order order, Outcome outcome)
        {
            order.Status = "0";
            outcome.Trades.AddRange(this.Exchange.Enter(order));
            outcome.Changed.AddRange(outcome.Trades.SelectMany(t => new[] { t.Buy, t.Sell }).Where(o => o.Id > 0 && o != order).Distinct());
            if (!outcome.Changed.Contains(order))
            {
                outcome.Changed.Add(order);
            }
            outcome.Message = outcome.Message ?? "Order " + order.Id + " sent, exchange number " + order.No;
            return outcome;
        }

        /// <summary>
        /// An order not yet on the exchange changes in place; one on the book is replaced by a new
        /// order for the new quantity less what was already done.
        /// </summary>
        public Outcome Amend(User user, string id, long lots, double price)
        {
            Outcome outcome = new Outcome();
            Order order = this.FindOrder(user, id);
            if (order == null || !(order.Open || order.Status == "10" || order.Status == "16"))
            {
                return outcome.Fail("Order " + id + " can't be amended");
            }
            long volume = lots * this.Exchange.Stocks[order.Stock].Lot;
            outcome.Changed.Add(order);
            order.Amender = user.Id;
            order.LastUpdate = DateTime.Now.ToString("HH:mm:ss");
            if (!order.Open)
            {
                order.Volume = volume;
                order.Price = price;
                outcome.Message = "Order " + id + " amended";
                return outcome;
            }
            if (volume <= order.Done)
            {
                return outcome.Fail("Order " + id + " has " + order.Done + " shares done already");
            }
            order.Status = "5";
            Order next = new Order
            {
                Id = ++this.lastId, Date = order.Date, Stock = order.Stock, Board = order.Board, Side = order.Side, Type = order.Type,
                Price = price, Volume = volume - order.Done, Account = order.Account, UserId = order.UserId, InputBy = user.Id, PrevId = id,
                Broker = order.Broker, InvestorType = order.InvestorType, Kind = order.Kind, Source = order.Source
            };
            this.Orders.Add(next);
            outcome.Message = "Order " + id + " amended as order " + next.Id;
            return this.Send(next, outcome);
        }

        public Outcome Withdraw(User user, string id)
        {
            Outcome outcome = new Outcome();
            Order order = this.FindOrder(user, id);
            if (order == null || !(order.Open || order.Status == "10" || order.Status == "16"))
            {
                return outcome.Fail("Order " + id + " can't be withdrawn");
            }
            order.Status = "4";
            order.Withdrawer = user.Id;
            order.LastUpdate = DateTime.Now.ToString("HH:mm:ss");
            outcome.Changed.Add(order);
            outcome.Message = "Order " + id + " withdrawn";
            return outcome;
        }

        #endregion
    }
}
