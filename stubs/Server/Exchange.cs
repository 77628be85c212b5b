// Stand-in for the stock exchange behind the gateways: the listed stocks, member brokers and
// indices, the day's trades and the order book from the seed data, and a matching engine that
// fills the orders the stand-in transaction gateway sends in (price, then time priority).
using System;
using System.Collections.Generic;
using System.Linq;

namespace StandInServer
{
    public class Stock
    {
        public string Code, Name, Sector, Status, Type, Notation, Note, Margin, Listing, Groups;
        public int Lot;
        public double Prev, Listed;
    }

    public class Member
    {
        public string Code, Name, Type, Status;

        public string InvestorType
        {
            get { return this.Type == "F" ? "F" : "D"; }
        }
    }

    public class Order
    {
        public long Id, No, Done, Volume;
        public int Side, Type;
        public double Price;
        public string Time, Stock, Board, Broker, InvestorType, Date = "";
        public string Status = "0", Account, UserId, InputBy = "", PrevId = "", LastUpdate = "", Amender = "", Withdrawer = "",
            Approver = "", Source = "", Kind = "";

        public long Remaining
        {
            get { return this.Volume - this.Done; }
        }

        public bool Open
        {
            get { return this.No > 0 && (this.Status == "0" || this.Status == "1") && this.Remaining > 0; }
        }
    }

    public class Trade
    {
        public long No;
        public string Time, Stock, Board, Buyer, Seller, BuyerType, SellerType, Side;
        public double Price;
        public long Volume;
        public Order Buy, Sell;
    }

    public class Summary
    {
        public double Prev, Open, Last, High, Low, Value, Change, Percent;
        public long Freq, Volume;

        public double Average
        {
            get { return this.Volume == 0 ? 0 : Math.Round(this.Value / this.Volume, 2); }
        }

        public Summary(double prev, IEnumerable<Trade> trades)
        {
            this.Prev = prev;
            foreach (Trade t in trades)
            {
                this.Open = this.Freq == 0 ? t.Price : this.Open;
                this.High = this.Freq == 0 ? t.Price : Math.Max(this.High, t.Price);
                this.Low = this.Freq == 0 ? t.Price : Math.Min(this.Low, t.Price);
                this.Last = t.Price;
                this.Freq++;
                this.Volume += t.Volume;
                this.Value += t.Price * t.Volume;
            }
            this.Change = this.Freq == 0 ? 0 : this.Last - prev;
            this.Last = this.Freq == 0 ? prev : this.Last;
            this.Percent = prev == 0 ? 0 : Math.Round(this.Change * 100 / prev, 2);
        }
    }

    public class Exchange
    {
        public readonly Dictionary<string, Stock> Stocks = new Dictionary<string, Stock>();
        public readonly Dictionary<string, Member> Members = new Dictionary<string, Member>();
        public readonly Dictionary<string, double> IndexPrev = new Dictionary<string, double>();
        public readonly Dictionary<string, string[]> IndexMembers = new Dictionary<string, string[]>();
        public readonly List<Trade> Trades = new List<Trade>();
        public readonly List<Order> Orders = new List<Order>();
        public readonly string House;
        private long lastOrderNo = 100000;

        public Exchange(Seed seed)
        {
            foreach (Row r in seed.Table("stocks"))
            {
                this.Stocks[r["code"]] = new Stock
                {
                    Code = r["code"], Name = r["name"], Sector = r["sector"], Lot = (int)r.Number("lot"), Prev = r.Number("prev"),
                    Listed = r.Number("listed"), Status = r["status"], Type = r["type"], Notation = r["notation"], Note = r["note"],
                    Margin = r["margin"], Listing = r["listing"], Groups = r["groups"]
                };
            }
            foreach (Row r in seed.Table("brokers"))
            {
                this.Members[r["code"]] = new Member { Code = r["code"], Name = r["name"], Type = r["type"], Status = r["status"] };
                this.House = r["house"] == "y" ? r["code"] : this.House;
            }
            foreach (Row r in seed.Table("indices"))
            {
                this.IndexPrev[r["code"]] = r.Number("prev");
                this.IndexMembers[r["code"]] = r["members"] == "*" ? this.Stocks.Keys.ToArray() : r["members"].Split(',');
            }
            foreach (Row r in seed.Table("book"))
            {
                string broker = r["broker"];
                this.Orders.Add(new Order
                {
                    No = ++this.lastOrderNo, Time = r["time"], Stock = r["stock"], Board = r["board"], Side = r["side"] == "B" ? 1 : 2,
                    Price = r.Number("price"), Volume = (long)r.Number("volume"), Broker = broker, InvestorType = this.Members[broker].InvestorType
                });
            }
            foreach (Row r in seed.Table("trades"))
            {
                Trade previous = this.Trades.LastOrDefault(t => t.Stock == r["stock"] && t.Board == r["board"]);
                double price = r.Number("price");
                // The side that took liquidity is not in the seed: a rise counts as a buy, a fall as a sell.
                string side = previous == null ? (price >= this.Stocks[r["stock"]].Prev ? "B" : "S")
                    : price > previous.Price ? "B" : price < previous.Price ? "S" : previous.Side;
                this.Trades.Add(new Trade
                {
                    No = this.Trades.Count + 1, Time = r["time"], Stock = r["stock"], Board = r["board"], Price = price,
                    Volume = (long)r.Number("volume"), Buyer = r["buyer"], Seller = r["seller"], Side = side,
                    BuyerType = this.Members[r["buyer"]].InvestorType, SellerType = this.Members[r["seller"]].InvestorType
                });
            }
        }

        public static bool Match(string filter, string value)
        {
            return string.IsNullOrEmpty(filter) || filter == "*" || filter.Equals("ALL", StringComparison.OrdinalIgnoreCase)
                || filter.Equals(value, StringComparison.OrdinalIgnoreCase);
        }

        public IEnumerable<Trade> TradesOf(string stock, string board)
        {
            return this.Trades.Where(t => Match(stock, t.Stock) && Match(board, t.Board));
        }

        public long NextNo()
        {
            return ++this.lastOrderNo;
        }

        public Summary Sum(string stock, string board)
        {
            return new Summary(this.Stocks[stock].Prev, this.TradesOf(stock, board));
        }

        /// <summary>
        /// Open orders of one side in priority order: best price first, then earliest.
        /// </summary>
        public List<Order> Book(string stock, string board, int side)
        {
            IEnumerable<Order> open = this.Orders.Where(o => o.Open && o.Side == side && o.Stock == stock && Match(board, o.Board));
            return (side == 1 ? open.OrderByDescending(o => o.Price) : open.OrderBy(o => o.Price)).ThenBy(o => o.No).ToList();
        }

        public double Best(string stock, string board, int side)
        {
            Order best = this.Book(stock, board, side).FirstOrDefault();
            return best == null ? 0 : best.Price;
        }

        /// <summary>
        /// Puts an order on the book and fills it against the other side as far as its price reaches.
        /// </summary>
        public List<Trade> Enter(Order order)
        {
            order.No = this.NextNo();
            order.Time = DateTime.Now.ToString("HH:mm:ss");
            this.Orders.Add(order);
            List<Trade> trades = new List<Trade>();
            foreach (Order other in this.Book(order.Stock, order.Board, 3 - order.Side))
            {
                if (order.Remaining == 0 || (order.Side == 1 ? other.Price > order.Price : other.Price < order.Price))
                {
                    break;
                }
                long volume = Math.Min(order.Remaining, other.Remaining);
                Order buy = order.Side == 1 ? order : other;
                Order sell = order.Side == 1 ? other : order;
                Trade trade = new Trade
                {
                    No = this.Trades.Count + 1, Time = order.Time, Stock = order.Stock, Board = order.Board, Price = other.Price,
                    Volume = volume, Buyer = buy.Broker, Seller = sell.Broker, BuyerType = buy.InvestorType,
                    SellerType = sell.InvestorType, Side = order.Side == 1 ? "B" : "S", Buy = buy, Sell = sell
                };
                foreach (Order filled in new[] { order, other })
                {
                    filled.Done += volume;
                    filled.Status = filled.Remaining == 0 ? "2" : "1";
                    filled.LastUpdate = order.Time;
                }
                this.Trades.Add(trade);
                trades.Add(trade);
            }
            return trades;
        }

        /// <summary>
        /// An index moves with the market value of its members against their previous close.
        /// </summary>
        public double IndexValue(string index, Func<Summary, double> price)
        {
            double before = 0;
            double now = 0;
            foreach (string code in this.IndexMembers[index])
            {
                Summary s = this.Sum(code, "RG");
                before += s.Prev * this.Stocks[code].Listed;
                now += (price(s) == 0 ? s.Last : price(s)) * this.Stocks[code].Listed;
            }
            return Math.Round(this.IndexPrev[index] * now / before, 2);
        }
    }
}
